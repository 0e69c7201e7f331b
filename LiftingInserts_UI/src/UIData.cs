/*
 * Holds the lifting-insert plugin's dialog values as public fields, plus helpers that turn some
 * stored integer indexes into usable values. Tekla Structures fills each StructuresField-tagged
 * field from the attribute named in its tag. GetLiftingHoleDiameter turns the stored hole-size
 * index into a diameter, and the two YesNoEnum properties turn 0/1 flags into Yes or No. The
 * nested enums name the index positions of the integer option fields, so their member order fixes
 * the stored numbers.
 */
namespace LiftingInserts_UI_Namespace
{
    using Common;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// The string in each StructuresField tag, not the field name, is the key that links a field to
    /// its stored attribute. For example, iLiftinPartPosition reads LiftingPartSide, so renaming a
    /// field keeps its values but editing a tag string breaks the link.
    /// </summary>
    public class UIData
    {
        [StructuresField("LiftingPartSide")]
        public int iLiftinPartPosition;
        [StructuresField("LoopDimensionType")]
        public int iLiftingLoopDimensionType;
        [StructuresField("LoopDistanceToCoG")]
        public double dLoopDistanceFromCenterOfGravity;
        [StructuresField("LoopDistToStart")]
        public double dLoopDistanceFromStartOfElement;
        [StructuresField("LoopDistToEnd")]
        public double dLoopDistanceFromEndOfElement;
        [StructuresField("LiftingLoopComp")]
        public int iHorizontalLiftingLoopComponentType;
        [StructuresField("HorCustomComp")]
        public string sHorizontalLiftingLoopCustomComponentName;
        [StructuresField("LoopAttributesFile")]
        public string sHorizontalLiftingLoopStandardFile;
        [StructuresField("LiftingLoopCreate")]
        public int iHorizontalLiftingLoopCreationType;
        [StructuresField("LoopCCOutShotOffst")]
        public double dHorizontalLoopAsCustomComponentOffsetOutsideOfElement;
        [StructuresField("LoopOffsetType")]
        public int iHorizontalLiftingLoopOffsetType;
        [StructuresField("LoopTransverseOff")]
        public double dHorizontalLiftingLoopTransverseOffset;
        [StructuresField("InnerShellClass")]
        public int iInnerShellClass;
        [StructuresField("ColumnLiftType")]
        public int iColumnLiftingType;
        [StructuresField("HoleOffsetFromLoop")]
        public double dLiftingHoleOffsetFromLoopCenterLongitudinalDimension;
        [StructuresField("HoleOffsetType")]
        public int iLiftingHoleOffsetType;
        [StructuresField("LiftHoleOffset")]
        public double dLiftingHoleOffsetFromCoGOrCenterLineVerticalDirection;
        [StructuresField("StudMaterial")]
        public int iLiftingStudMaterial;
        [StructuresField("HolePipeMaterial")]
        public int iLiftingHoleReinforcingPipeMaterial;
        [StructuresField("HolePipeClass")]
        public int iLiftingHolePipeClass;
        /// <summary>
        /// Holds an index, not a length; GetLiftingHoleDiameter converts it.
        /// </summary>
        [StructuresField("LiftingHoleSize")]
        public int iLiftingHoleDiameter;
        /// <summary>
        /// Read through CreateLiftingHoleReinforcing, where 0 means Yes and 1 means No.
        /// </summary>
        [StructuresField("CreatLiftHoleReinf")]
        public int iCreateLiftingHoleReinforcing;
        [StructuresField("StirrupName")]
        public string StirrupName;
        [StructuresField("StirrupPrefix")]
        public string StirrupPrefix;
        [StructuresField("StirrupStartNumber")]
        public int StirrupStartNumber;
        [StructuresField("StirrupClass")]
        public int StirrupClass;
        [StructuresField("StirrupGrade")]
        public string StirrupGrade;
        [StructuresField("AnchorComponent")]
        public int iLiftingAnchorComponentType;
        [StructuresField("AnchorOffsetType")]
        public int iLiftingAnchorOffsetType;
        [StructuresField("VertCustomComp")]
        public string sLiftingAnchorCustomComponentName;
        [StructuresField("AnchorAttributFile")]
        public string sLiftingAnchorAttributeFile;
        [StructuresField("AnchorCreationType")]
        public int iLiftingAnchorCreationType;
        [StructuresField("AnchorOutShotOffst")]
        public double dLiftingAnchorAsCustomComponentOffsetOutsideOfElement;
        [StructuresField("AnchorTransvrseOff")]
        public double dLiftingAnchorDepthWiseOffset;
        [StructuresField("AnchorVertOff")]
        public double dLiftingAnchorVerticalOffset;
        [StructuresField("WallLoopPosition")]
        public int iWallLoopPosition;
        [StructuresField("WallDimensionType")]
        public int iWallLoopDimensionType;
        [StructuresField("WallLoopDistToCoG")]
        public double dWallLoopDistanceToCenterOfGravity;
        [StructuresField("WallLoopDistToTop")]
        public double dWallLoopDistanceToElementTop;
        [StructuresField("WallLoopDistToBttm")]
        public double dWallLoopDistanceToElementBottom;
        [StructuresField("WallLoopComp")]
        public int iWallLoopComponentType;
        [StructuresField("WallLoopCustomComp")]
        public string sWallEndLoopCustomComponentName;
        [StructuresField("WallLoopCreationT")]
        public int iWallEndLoopCreationType;
        [StructuresField("WallLoopAttribFile")]
        public string sWallEndLoopAttributeFile;
        [StructuresField("WallCCOutShotOffst")]
        public double dWallEndLoopAsCustomComponentOffsetOutsideOfElement;
        [StructuresField("WallLoopOffsetType")]
        public int iWallLoopOffsetType;
        [StructuresField("WallLoopTransvOff")]
        public double dWallLoopTransverseOffset;
        [StructuresField("RotateWeightFactor")]
        public double dRotateWeightFactor;
        /// <summary>
        /// Read through MarkCenterOfGravity, with the same 0 = Yes rule as the reinforcing flag.
        /// </summary>
        [StructuresField("MarkCOG")]
        public int iMarkCenterOfGravity;
        [StructuresField("CoGSize")]
        public double dCenteOfGravitySymbolSize;
        [StructuresField("COGPartPos")]
        public string sCenterOfGravityPartPrefx;
        [StructuresField("COGPartStartNumber")]
        public int iCenterOfGravityPartStartNumber;
        [StructuresField("COGPartName")]
        public string sCenterOfGravityPartName;

        // Methods

        internal double GetLiftingHoleDiameter()
        {
            // Stays 0.0 unless index 5 matches, so any index outside 0 to 5, such as 9 or -1,
            // returns 0.0, the same value as the automatic choice.
            double num = 0.0;
            try
            {
                // Index 0 is AUTOMATIC in eLiftingHoleDiameterIndexes and returns the same 0.0 as
                // AUTOMATIC_LIFTING_HOLE_DIAMETER.
                if (this.iLiftingHoleDiameter == 0)
                {
                    return 0.0;
                }
                // Indexes 1 to 5 follow the member order of eLiftingHoleDiameterIndexes; index 3,
                // DIAMETER_100, returns 100.0.
                if (this.iLiftingHoleDiameter == 1)
                {
                    return 70.0;
                }
                if (this.iLiftingHoleDiameter == 2)
                {
                    return 80.0;
                }
                if (this.iLiftingHoleDiameter == 3)
                {
                    return 100.0;
                }
                if (this.iLiftingHoleDiameter == 4)
                {
                    return 120.0;
                }
                if (this.iLiftingHoleDiameter == 5)
                {
                    // This case assigns instead of returning, so 140.0 reaches the return
                    // statement below.
                    num = 140.0;
                }
            }
            catch
            {
            }
            return num;
        }

        /// <summary>
        /// Equals the result of GetLiftingHoleDiameter for index 0, so a caller can compare that
        /// result with this constant to detect the automatic setting.
        /// </summary>
        public const double AUTOMATIC_LIFTING_HOLE_DIAMETER = 0d;

        // Properties

        public Variables.YesNoEnum CreateLiftingHoleReinforcing
        {
            // 0 maps to Yes; 1 and every other number, including out-of-range values, map to No.
            get
            {
                if (this.iCreateLiftingHoleReinforcing == 0)
                {
                    return Variables.YesNoEnum.Yes;
                }
                if (this.iCreateLiftingHoleReinforcing == 1)
                {
                    return Variables.YesNoEnum.No;
                }
                return Variables.YesNoEnum.No;
            }
            set
            {
                // Writes the enum's underlying integer as it is, without the 0 = Yes mapping that
                // the getter applies.
                this.iCreateLiftingHoleReinforcing = (int)value;
            }
        }

        public Variables.YesNoEnum MarkCenterOfGravity
        {
            // Same mapping as CreateLiftingHoleReinforcing: 0 is Yes, anything else is No.
            get
            {
                if (this.iMarkCenterOfGravity == 0)
                {
                    return Variables.YesNoEnum.Yes;
                }
                if (this.iMarkCenterOfGravity == 1)
                {
                    return Variables.YesNoEnum.No;
                }
                return Variables.YesNoEnum.No;
            }
            set
            {
                // Stores the enum's underlying integer directly into the bound field.
                this.iMarkCenterOfGravity = (int)value;
            }
        }

        // Nested Types

        public enum eColumnLiftingTypeIndexes
        {
            /// <summary>
            /// Member order is the stored number: NO_LIFTING_PART is 0, LIFTING_HOLE 1,
            /// LIFTING_ANCHOR 2.
            /// </summary>
            NO_LIFTING_PART,
            LIFTING_HOLE,
            LIFTING_ANCHOR
        }

        /// <summary>
        /// Indexes 5 to 7 differ from eWallEndLiftingComponentTypeIndexes. This list has
        /// RALTETIX_AN_LIFTING_ANCHOR at 5, so a IXNOVAN loop is 6 or 7 here but 5 or 6 for wall ends.
        /// Do not share an index between the two lists.
        /// </summary>
        public enum eHorizontalLiftingComponentTypeIndexes
        {
            LIFTING_LOOP_ROUND_BAR,
            LIFTING_LOOP_STRAND,
            IXNOVAN_SC_LOOP,
            TELRARIA_PNLF_LOOP,
            LIFTING_LOOP_CUSTOM_COMPONENT,
            RALTETIX_AN_LIFTING_ANCHOR,
            IXNOVAN_PB_LOOP,
            IXNOVAN_SA_LOOP
        }

        /// <summary>
        /// Keep this order aligned with the if-chain in GetLiftingHoleDiameter, which tests the raw
        /// numbers 0 to 5 and not these names.
        /// </summary>
        public enum eLiftingHoleDiameterIndexes
        {
            AUTOMATIC,
            DIAMETER_70,
            DIAMETER_80,
            DIAMETER_100,
            DIAMETER_120,
            DIAMETER_140
        }

        public enum eLiftingHoleReinforcingPipeMaterialIndexes
        {
            PLASTIC_3_MM,
            STEEL_5_MM
        }

        /// <summary>
        /// MAINTAIN_ATTRIBUTES is 0 and the attribute-file re-creation is 1.
        /// </summary>
        public enum eLiftingLoopCreationTypes
        {
            MAINTAIN_ATTRIBUTES,
            RE_CREATE_READING_ATTRIBUTES_FROM_ATTRIBUTE_FILE
        }

        /// <summary>
        /// Zero-based, so DIMENSION_FROM_CENTER_OF_GRAVITY is 0; the wall-end list below shifts
        /// these values by one.
        /// </summary>
        public enum eLiftingLoopDimensionTypeIndexes
        {
            DIMENSION_FROM_CENTER_OF_GRAVITY,
            DIMENSION_FROM_END_ONE_LOOP,
            DIMENSION_FROM_END_BOTH_LOOPS
        }

        /// <summary>
        /// Both here and in eOffsetTypeIndexes, 0 is center of gravity and 1 is centerline.
        /// </summary>
        public enum eLiftingOffsetTypeIndexes
        {
            OFFSET_FROM_CENTER_OF_GRAVITY,
            OFFSET_FROM_CENTERLINE
        }

        /// <summary>
        /// AUTOMATIC is 0, so an unset integer field reads as automatic placement.
        /// </summary>
        public enum eLiftingPartPositionIndexes
        {
            AUTOMATIC,
            TOP_IN_FORM,
            FRONT,
            TOP,
            BACK,
            BELOW,
            START_END,
            FINISH_END
        }

        public enum eLiftingStudMaterialIndexes
        {
            S355J2,
            IMACRO
        }

        /// <summary>
        /// Matches eLiftingOffsetTypeIndexes number for number, so a value stored under one list
        /// means the same under the other.
        /// </summary>
        public enum eOffsetTypeIndexes
        {
            FROM_CENTER_OF_GRAVITY,
            FROM_CENTER_LINE
        }

        /// <summary>
        /// LIFTING_PART is 0 here, the reverse of eColumnLiftingTypeIndexes, where 0 is
        /// NO_LIFTING_PART.
        /// </summary>
        public enum eToVerticalPositionLiftingTypeIndexes
        {
            LIFTING_PART,
            NO_LIFTING_PART
        }

        /// <summary>
        /// With one member, the only valid index is 0.
        /// </summary>
        public enum eVerticalLiftingComponentTypeIndexes
        {
            LIFTING_LOOP_CUSTOM_COMPONENT
        }

        public enum eWallEndLiftingComponentTypeIndexes
        {
            LIFTING_LOOP_ROUND_BAR,
            LIFTING_LOOP_STRAND,
            IXNOVAN_SC_LOOP,
            TELRARIA_PNLF_LOOP,
            LIFTING_LOOP_CUSTOM_COMPONENT,
            IXNOVAN_PB_LOOP,
            IXNOVAN_SA_LOOP
        }

        /// <summary>
        /// Unlike eLiftingLoopDimensionTypeIndexes, 0 here means no loops. Each dimension type
        /// therefore sits one higher: DIMENSION_FROM_CENTER_OF_GRAVITY is 1 here but 0 in the other
        /// list.
        /// </summary>
        public enum eWallEndLiftingLoopDimensionTypeIndexes
        {
            NO_LIFTING_LOOPS,
            DIMENSION_FROM_CENTER_OF_GRAVITY,
            DIMENSION_FROM_END_ONE_LOOP,
            DIMENSION_FROM_END_BOTH_LOOPS
        }

        /// <summary>
        /// START is 0 and END is 1.
        /// </summary>
        public enum eWallEndLiftingPartPositionIndexes
        {
            START,
            END
        }
    }
}
