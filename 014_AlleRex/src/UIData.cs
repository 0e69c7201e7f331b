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
        /// These indexes apply only when the loop type is SCRLOOP, and the constant names do not
        /// match the sizes they map to: index 2 maps to SIZE_25 and index 3 maps to SIZE_40.
        /// </summary>
        public const int SCRLoopSize12Index = 0;
        public const int SCRLoopSize16LIndex = 1;
        public const int SCRLoopSize20LIndex = 2;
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

        [StructuresField("LoopDimensionsType")]
        public int _loopDimensionsTypeIndex;

        [StructuresField("LoopType")]
        public int _loopTypeIndex;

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
        /// Any index other than INCLINED_30_DEGREES falls back to HORIZONTAL, so out-of-range
        /// stored values are read as horizontal.
        /// </summary>
        public LiftingAngleEnum LiftingAngle
        {
            get
            {
                LiftingAngleEnum liftingAngle = LiftingAngleEnum.HORIZONTAL;
                if (this._liftingAngleIndex == (int)LiftingAngleEnum.INCLINED_30_DEGREES)
                {
                    liftingAngle = LiftingAngleEnum.INCLINED_30_DEGREES;
                }

                return liftingAngle;
            }

            set
            {
                this._liftingAngleIndex = (int)value;
            }
        }

        public DimensionsTypeEnum LoopDimensionsType
        {
            get
            {
                DimensionsTypeEnum loopDimensionsType = DimensionsTypeEnum.DIMENSION;
                if (this._loopDimensionsTypeIndex == (int)DimensionsTypeEnum.OUTSIDE_OUTSIDE)
                {
                    loopDimensionsType = DimensionsTypeEnum.OUTSIDE_OUTSIDE;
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
                LoopTypeEnum loopType = LoopTypeEnum.SMARTELEMENT;
                if (this._loopTypeIndex == (int)LoopTypeEnum.SCRLOOP)
                {
                    loopType = LoopTypeEnum.SCRLOOP;
                }

                return loopType;
            }

            set
            {
                this._loopTypeIndex = (int)value;
            }
        }

        /// <summary>
        /// The same index maps to different sizes depending on the loop type. For example, index 2
        /// gives SIZE_25 for SCRLOOP and SIZE_20 for any other type. Unknown indexes fall back to
        /// SIZE_12.
        /// </summary>
        public LoopSizeEnum LoopSize
        {
            get
            {
                LoopSizeEnum loopSize = LoopSizeEnum.SIZE_12;

                if (this._loopTypeIndex == (int)LoopTypeEnum.SCRLOOP)
                {
                    if (this._loopSizeIndex == SCRLoopSize16LIndex)
                    {
                        loopSize = LoopSizeEnum.SIZE_16;
                    }
                    else if (this._loopSizeIndex == SCRLoopSize20LIndex)
                    {
                        loopSize = LoopSizeEnum.SIZE_25;
                    }
                    else if (this._loopSizeIndex == SCRLoopSize25LXIndex)
                    {
                        loopSize = LoopSizeEnum.SIZE_40;
                    }
                }
                else
                {
                    if (this._loopSizeIndex == 1)
                    {
                        loopSize = LoopSizeEnum.SIZE_16;
                    }
                    else if (this._loopSizeIndex == 2)
                    {
                        loopSize = LoopSizeEnum.SIZE_20;
                    }
                    else if (this._loopSizeIndex == 3)
                    {
                        loopSize = LoopSizeEnum.SIZE_25;
                    }
                    else if (this._loopSizeIndex == 4)
                    {
                        loopSize = LoopSizeEnum.SIZE_32;
                    }
                    else if (this._loopSizeIndex == 5)
                    {
                        loopSize = LoopSizeEnum.SIZE_40;
                    }
                    else if (this._loopSizeIndex == 6)
                    {
                        loopSize = LoopSizeEnum.SIZE_50;
                    }
                    else if (this._loopSizeIndex == 7)
                    {
                        loopSize = LoopSizeEnum.SIZE_63;
                    }
                    else if (this._loopSizeIndex == 8)
                    {
                        loopSize = LoopSizeEnum.SIZE_63L;
                    }
                    else if (this._loopSizeIndex == 9)
                    {
                        loopSize = LoopSizeEnum.SIZE_80;
                    }
                }

                return loopSize;
            }

            // The setter stores the enum value and not the list index, so a value written here may
            // read back as a different size through the getter.
            set
            {
                this._loopSizeIndex = (int)value;
            }
        }
        #endregion Panel
    }
}
