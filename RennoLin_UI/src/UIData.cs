/*
 * Holds the plugin's saved dialog values as public fields bound by their StructuresField names,
 * and offers typed enum properties that turn the stored list indexes into enums and back. Each
 * getter maps a set of known indexes to enum values and reads any other index as a default.
 * LoopSize reads and writes its index according to the current loop type, so the loop type must
 * already hold its final value whenever LoopSize is set or read.
 */
namespace AlleRex
{
    using static Common.Variables;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// Each public field persists under the name given in its StructuresField attribute. That name
    /// must not change, or saved values are lost. For example, LoopShareOfElementWeight is stored
    /// as PercentOfElemWeight.
    /// </summary>
    public class UIData
    {
        #region Constants
        /// <summary>
        /// These indexes apply only when the loop type is SCR.
        /// </summary>
        public const int SCRLoopSize12Index = 0;
        public const int SCRLoopSize16LIndex = 1;
        public const int SCRLoopSize20LIndex = 2;
        /// <summary>
        /// Index 3 is the highest SCR index that maps to a size, so a higher stored index reads as
        /// _12 through the getter's default.
        /// </summary>
        public const int SCRLoopSize25LXIndex = 3;
        #endregion Constants

        #region Panel 
        [StructuresField("RebarOffsetFromTop")]
        public double RebarOffsetFromTop;

        [StructuresField("RebarHeight")]
        public double RebarHeight;

        [StructuresField("LeftCoverThickness")]
        public double LeftCoverThickness;

        [StructuresField("RightCoverThickness")]
        public double RightCoverThickness;

        [StructuresField("PercentOfElemWeight")]
        public double LoopShareOfElementWeight;

        /// <summary>
        /// The four index fields hold dialog list positions, and the properties below convert them
        /// to enums, mapping unmatched values to defaults.
        /// </summary>
        [StructuresField("LoopDimensionsType")]
        public int _loopDimensionsTypeIndex;

        [StructuresField("LoopType")]
        public int _loopTypeIndex;

        /// <summary>
        /// The meaning of this index depends on _loopTypeIndex, so the same stored number names a
        /// different size under SC than under SCR.
        /// </summary>
        [StructuresField("LoopSize")]
        public int _loopSizeIndex;
        
        [StructuresField("LiftingAngle")]
        public int _liftingAngleIndex;

        [StructuresField("ProductDescription")]
        public string ProductDescription;

        [StructuresField("ProductCode")]
        public string ProductCode;

        [StructuresField("Finish")]
        public string Finish;

        [StructuresField("StartNumber")]
        public int StartNumber;

        /// <summary>
        /// Any index other than _30 falls back to _0, so out-of-range stored values are read as
        /// horizontal.
        /// </summary>
        public LiftingAngleEnum LiftingAngle
        {
            get
            {
                LiftingAngleEnum liftingAngle = LiftingAngleEnum._0;
                if (this._liftingAngleIndex == (int)LiftingAngleEnum._30)
                {
                    liftingAngle = LiftingAngleEnum._30;
                }

                return liftingAngle;
            }

            set
            {
                // The setter does no range check: any enum value cast to int is stored, and the
                // getter reads anything but _30 back as _0.
                this._liftingAngleIndex = (int)value;
            }
        }

        public DimensionsTypeEnum LoopDimensionsType
        {
            get
            {
                DimensionsTypeEnum loopDimensionsType = DimensionsTypeEnum.Automatic;
                // Only an exact Custom index gives Custom, and every other stored value, negatives
                // included, reads as Automatic.
                if (this._loopDimensionsTypeIndex == (int)DimensionsTypeEnum.Custom)
                {
                    loopDimensionsType = DimensionsTypeEnum.Custom;
                }

                return loopDimensionsType;
            }

            set
            {
                this._loopDimensionsTypeIndex = (int)value;
            }
        }

        public LoopTypeEnum LoopType
        {
            get
            {
                LoopTypeEnum loopType = LoopTypeEnum.SC;
                // Only the SCR index selects SCR and any other value reads as SC, which also
                // decides which branch LoopSize takes.
                if (this._loopTypeIndex == (int)LoopTypeEnum.SCR)
                {
                    loopType = LoopTypeEnum.SCR;
                }

                return loopType;
            }

            set
            {
                // This does not remap _loopSizeIndex, so set LoopType before LoopSize to keep the
                // pair consistent. For example, SCR with index 3 (_25LX) switched to SC reads
                // index 3 as _20L.
                this._loopTypeIndex = (int)value;
            }
        }

        /// <summary>
        /// The same index maps to different sizes depending on the loop type. For example, index 2
        /// gives _20L for SCR and _16 for SC. Unknown indexes fall back to _12.
        /// </summary>
        public LoopSizeEnum LoopSize
        {
            get
            {
                // This default covers index 0 in both branches and any index not matched below.
                LoopSizeEnum loopSize = LoopSizeEnum._12;

                // The SCR branch matches only indexes 1 to 3, so SCR with a stored index of 5
                // falls through to _12.
                if (this._loopTypeIndex == (int)LoopTypeEnum.SCR)
                {
                    if (this._loopSizeIndex == SCRLoopSize16LIndex)
                    {
                        loopSize = LoopSizeEnum._16L;
                    }
                    else if (this._loopSizeIndex == SCRLoopSize20LIndex)
                    {
                        loopSize = LoopSizeEnum._20L;
                    }
                    else if (this._loopSizeIndex == SCRLoopSize25LXIndex)
                    {
                        loopSize = LoopSizeEnum._25LX;
                    }
                }
                else
                {
                    // SC maps indexes 1 to 9 one by one, while index 0 and anything above 9 stay
                    // _12.
                    if (this._loopSizeIndex == 1)
                    {
                        loopSize = LoopSizeEnum._16L;
                    }
                    else if (this._loopSizeIndex == 2)
                    {
                        loopSize = LoopSizeEnum._16;
                    }
                    else if (this._loopSizeIndex == 3)
                    {
                        loopSize = LoopSizeEnum._20L;
                    }
                    else if (this._loopSizeIndex == 4)
                    {
                        loopSize = LoopSizeEnum._20;
                    }
                    else if (this._loopSizeIndex == 5)
                    {
                        loopSize = LoopSizeEnum._25LX;
                    }
                    else if (this._loopSizeIndex == 6)
                    {
                        loopSize = LoopSizeEnum._25L;
                    }
                    else if (this._loopSizeIndex == 7)
                    {
                        loopSize = LoopSizeEnum._25;
                    }
                    else if (this._loopSizeIndex == 8)
                    {
                        loopSize = LoopSizeEnum._32L;
                    }
                    else if (this._loopSizeIndex == 9)
                    {
                        loopSize = LoopSizeEnum._32;
                    }
                }

                return loopSize;
            }

            // For SCR the setter stores the SCR list index. For SC it stores the enum value, which is
            // the SC list index.
            set
            {
                // The branch follows the loop type already stored, so the index written here is
                // only right for that loop type.
                if (this._loopTypeIndex == (int)LoopTypeEnum.SCR)
                {
                    if (value == LoopSizeEnum._16L)
                    {
                        this._loopSizeIndex = SCRLoopSize16LIndex;
                    }
                    else if (value == LoopSizeEnum._20L)
                    {
                        this._loopSizeIndex = SCRLoopSize20LIndex;
                    }
                    else if (value == LoopSizeEnum._25LX)
                    {
                        this._loopSizeIndex = SCRLoopSize25LXIndex;
                    }
                    else
                    {
                        // Any size the SCR branch does not match, _12 included, is stored as index
                        // 0, so a later read returns _12.
                        this._loopSizeIndex = SCRLoopSize12Index;
                    }
                }
                else
                {
                    this._loopSizeIndex = (int)value;
                }
            }
        }
        #endregion Panel
    }
}
