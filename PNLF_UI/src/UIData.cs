using Tekla.Structures.Plugins;
using static Common.Variables;

namespace PNLF_UI_Namespace
{
    public class UIData
    {
        /// <summary>
        /// The attribute string is the key for saved dialog values, so renaming it stops earlier
        /// settings from loading into this field.
        /// </summary>
        [StructuresField("RebarOffsetFromTop")]
        public double RebarOffsetFromTop;

        [StructuresField("PercentOfElemWeight")]
        public double LoopShareOfElementWeight;

        [StructuresField("DimBeforeBend")]
        public double DimensionBeforeBending;

        [StructuresField("LoopDimensionsType")]
        public int _loopDimensionsTypeIndex;

        [StructuresField("LoopType")]
        public int _loopTypeIndex;

        [StructuresField("SpreadAngle")]
        public int _spreadAngleIndex;

        [StructuresField("CreateBending")]
        public int _createBendingIndex;

        [StructuresField("ProductDescription")]
        public string ProductDescription;

        [StructuresField("ProductCode")]
        public string ProductCode;

        [StructuresField("Finish")]
        public string Finish;

        [StructuresField("StartNumber")]
        public int StartNumber;

        public YesNoEnum CreateBending
        {
            // Only a stored 1 reads as Yes; 0 and any other value read as No.
            get { return this._createBendingIndex == 1 ? YesNoEnum.Yes : this._createBendingIndex == 0 ? YesNoEnum.No : YesNoEnum.No; }
            // Setters store the enum's numeric value, which is the index its getter checks.
            set { this._createBendingIndex = (int)value; }
        }

        public SpreadAngleEnum LiftingAngle
        {
            get {
                // Indices 1 to 4 pick an angle; 0 or any other value falls to the enum's default.
                return this._spreadAngleIndex == 1 ? SpreadAngleEnum._45 :
                    this._spreadAngleIndex == 2 ? SpreadAngleEnum._60 :
                    this._spreadAngleIndex == 3 ? SpreadAngleEnum._90 : 
                    this._spreadAngleIndex == 4 ? SpreadAngleEnum._120 : default(SpreadAngleEnum);
            }
            set { this._spreadAngleIndex = (int)value; }
        }

        public DimensionsTypeEnum LoopDimensionsType
        {
            get {
                // Only 1 selects Custom; every other value, including the default 0, gives
                // Automatic.
                return this._loopDimensionsTypeIndex == 1 ? DimensionsTypeEnum.Custom : DimensionsTypeEnum.Automatic;
            }
            set { this._loopDimensionsTypeIndex = (int)value; }
        }

        public LoopTypeEnum LoopType
        {
            get {
                // Indices 1 to 5 pick PNLF2 to PNLF6; anything else, including the default 0,
                // gives PNLF1.
                return this._loopTypeIndex == 1 ? LoopTypeEnum.PNLF2 :
                    this._loopTypeIndex == 2 ? LoopTypeEnum.PNLF3 :
                    this._loopTypeIndex == 3 ? LoopTypeEnum.PNLF4 :
                    this._loopTypeIndex == 4 ? LoopTypeEnum.PNLF5 :
                    this._loopTypeIndex == 5 ? LoopTypeEnum.PNLF6 : LoopTypeEnum.PNLF1;
            }
            set { this._loopTypeIndex = (int)value; }
        }
    }

    /// <summary>
    /// Integer defaults are stored indices: LoopLiftingAngle 1 reads as _45, and LoopType 0 reads
    /// as PNLF1.
    /// </summary>
    public class DefaultUIValues
    {
        public const double RebarOffsetFromTop = 0;

        // recesses
        public const double DimensionBeforeBending = 500;

        // loop lifting
        public const double LoopShareOfElementWeight = 50;

        public const int CreateBending = 0; // false
        public const int LoopDimensionsType = 0;
        public const int LoopType = 0;
        public const int LoopLiftingAngle = 1;

        public const string ProductDescription = "";
        public const string ProductCode = "";
        public const string Finish = "Undefined";
        public const int StartNumber = 1;
    }
}
