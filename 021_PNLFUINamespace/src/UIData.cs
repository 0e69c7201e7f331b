using Tekla.Structures.Plugins;
using Common.Variables;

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
            // Only a stored 1 reads as YES; 0 and any other value read as NO.
            get { return this._createBendingIndex == 1 ? YesNoEnum.YES : this._createBendingIndex == 0 ? YesNoEnum.NO : YesNoEnum.NO; }
            // Setters store the enum's numeric value, so a value reads back unchanged only while
            // each enum member's number equals the index its getter checks.
            set { this._createBendingIndex = (int)value; }
        }

        public LiftingAngleEnum LiftingAngle
        {
            get {
                // Indices 1 to 4 pick an angle; 0 or any other value falls to the enum's default.
                return this._spreadAngleIndex == 1 ? LiftingAngleEnum._0degrees :
                    this._spreadAngleIndex == 2 ? LiftingAngleEnum._30degrees_SHORT :
                    this._spreadAngleIndex == 3 ? LiftingAngleEnum._45degrees_MEDIUM : 
                    this._spreadAngleIndex == 4 ? LiftingAngleEnum._60degrees_LONG : default(LiftingAngleEnum);
            }
            set { this._spreadAngleIndex = (int)value; }
        }

        public DimensionsTypeEnum LoopDimensionsType
        {
            get {
                // Only 1 selects TO_BEND; every other value, including the default 0, gives
                // TO_CENTER.
                return this._loopDimensionsTypeIndex == 1 ? DimensionsTypeEnum.TO_BEND : DimensionsTypeEnum.TO_CENTER;
            }
            set { this._loopDimensionsTypeIndex = (int)value; }
        }

        public LoopTypeEnum LoopType
        {
            get {
                // Indices 1 to 5 pick a material or shape; anything else, including the default 0,
                // gives ROUND_LOOP.
                return this._loopTypeIndex == 1 ? LoopTypeEnum.ROUND_MATERIAL :
                    this._loopTypeIndex == 2 ? LoopTypeEnum.VIERENDEEL :
                    this._loopTypeIndex == 3 ? LoopTypeEnum.OPEN_ARCH :
                    this._loopTypeIndex == 4 ? LoopTypeEnum.SPRING_RING :
                    this._loopTypeIndex == 5 ? LoopTypeEnum.SQUARE_MATERIAL : LoopTypeEnum.ROUND_LOOP;
            }
            set { this._loopTypeIndex = (int)value; }
        }
    }

    /// <summary>
    /// Integer defaults are stored indices, not enum values: LoopLiftingAngle 1 reads as _0degrees,
    /// and LoopType 0 reads as ROUND_LOOP.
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
