/*
 * Fallback values for the lifting loop dialog, kept as compile-time constants.
 * LiftingLoopRoundBar.SetInputDefaultValues copies them into the dialog data before any geometry
 * is built. An enum setting is replaced when it still holds its DEFAULT_VALUE member, and a number
 * or string is replaced when IsDefaultValue reports it unset. The nested CapacityCheck class
 * groups the values that feed the capacity check rather than the loop shape.
 */
namespace LiftingLoopRoundBar_UI_Namespace
{
    public class DefaultUIValues
    {
        public const UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions LoopExtrusionFromConcrete = UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC;
        public const UIData.eLoopTopAngles TopOpeningRotationAngle = UIData.eLoopTopAngles.OPENING_45_ROTATION_22_5;
        public const UIData.eBendingTypes AnchorLeftBendingType = UIData.eBendingTypes.ANCHOR_STRAIGHT;
        public const UIData.eBendingTypes AnchorRightBendingType = UIData.eBendingTypes.ANCHOR_STRAIGHT;
        public const UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions AnchorTopLenghtAutomaticOrCustom = UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC;
        /// <summary>
        /// Becomes dAnchorTopLength and then the loop's extrusion from the concrete surface.
        /// </summary>
        public const double AnchorTopLenght = 100;
        public const double AnchorLeftVerticalLength = 500;
        public const double AnchorLeftVerticalLengthFromOpening = 100;
        public const double AnchorRightVerticalLength = 500;
        public const double AnchorRightVerticalLengthFromOpening = 100;
        public const UIData.eLoopLengthOptions LoopLenghtType = UIData.eLoopLengthOptions.ANCHORING_LENGTH_BY_LIFTING_STRENGTH;
        /// <summary>
        /// Becomes dAnchorLength and then oGeometry.dLength. How the length is read depends on the
        /// length type chosen above it.
        /// </summary>
        public const double LoopLenght = 2000;
        public const UIData.eHookBendingRadiusOptions HookBendingRadiusFactor = UIData.eHookBendingRadiusOptions.BAR_DIAMETER_TIMES_2_5;
        public const UIData.eRecessCreationOptions RecessCreation = UIData.eRecessCreationOptions.NO_RECESS;
        public const double RecessInclinationWidth = 25;
        public const double RecessHeight = 25;
        public const double RecessOffsetFromRoundBar = 20;
        public const UIData.eBarGrades RoundBarGrade = UIData.eBarGrades.INDEX_S235J2N;
        /// <summary>
        /// An automatic size entry, passed through EnumMapper.MapEnumToSizeString like any other
        /// size.
        /// </summary>
        public const UIData.eBarSizes RoundBarSize = UIData.eBarSizes.INDEX_SIZE_AUTOMATIC;
        public const string ProductName = "LIFTING_LOOP";
        public const int StartNumber = 1;
        public const string Prefix = "EB_LLRB";
        public const double ProductWeight = 0;

        /// <summary>
        /// Defaults for the capacity check inputs, applied by the same routine as the outer
        /// constants.
        /// </summary>
        public class CapacityCheck
        {
            /// <summary>
            /// Copied into dAngleOfLifting and then passed through
            /// EnumMapper.GetLiftingAngleInRadiansInLoopCoordinateSystem before it reaches the
            /// capacity check data.
            /// </summary>
            public const double AngleOfLifting = 45;
            public const double DynamicCoeficient = 1.6;
            /// <summary>
            /// Stored as dLoopPercentOfElementWeight in the capacity check data.
            /// </summary>
            public const double PercentOfElementWeight = 50;
            public const UIData.eLiftingStrengths LiftingStrength = UIData.eLiftingStrengths.INDEX_20;
            public const UIData.eConcreteCoverAutomaticOrCustomOptions ConcreteCoverThicknessAutomaticOrCustom = UIData.eConcreteCoverAutomaticOrCustomOptions.AUTOMATIC;
            public const double ConcreteCover = 30;
            public const double ConcreteCoverTolerance = 10;
            public const UIData.eOpenCapacityCheckCalculatorOptions OpenCapacityCheckCalculatorProgram = UIData.eOpenCapacityCheckCalculatorOptions.NO;
        }
    }
}
