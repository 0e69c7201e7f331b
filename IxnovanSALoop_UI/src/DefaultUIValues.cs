/*
 * Collects compile-time defaults for the loop anchor dialog, grouped by section, with the
 * capacity-check defaults in a nested class. The enum-typed constants use the enums nested in
 * UIData. Every enum default here is its enum's first member, code 0. That is also what a UIData
 * int field reads as through its property while it still holds 0. Because these are const, any
 * assembly that reads one must be rebuilt after it changes.
 */
using System.Windows.Forms;

namespace RalvaDex
{
    public class DefaultUIValues
    {
        #region Goeneral
        /// <summary>
        /// Shares its enum type with AnchorTopLenghtAutomaticOrCustom below, and both default to
        /// AUTOMATIC.
        /// </summary>
        public const UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions LoopExtrusionFromConcrete = UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC;

        //Anchor - General
        public const UIData.eLoopTopAngles TopOpeningRotationAngle = UIData.eLoopTopAngles.OPENING_30_ROTATION_0;

        public const UIData.eBendingTypes AnchorLeftBendingType = UIData.eBendingTypes.ANCHOR_STRAIGHT;
        public const UIData.eBendingTypes AnchorRightBendingType = UIData.eBendingTypes.ANCHOR_STRAIGHT;

        //Anchor - Top
        public const UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions AnchorTopLenghtAutomaticOrCustom = UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC;
        /// <summary>
        /// The misspelling Lenght is part of the constant's name, so references must use it as
        /// written.
        /// </summary>
        public const double AnchorTopLenght = 100.0;

        //Anchor - Left
        public const double AnchorLeftVerticalLength = 500.0;
        /// <summary>
        /// The left and right sides carry the same pair of defaults, 500.0 and 100.0, as separate
        /// constants so that one side can change alone.
        /// </summary>
        public const double AnchorLeftVerticalLengthFromOpening = 100.0;

        //Anchor - Right
        public const double AnchorRightVerticalLength = 500.0;
        public const double AnchorRightVerticalLengthFromOpening = 100.0;

        //Anchor - Recess
        public const UIData.eRecessCreationOptions RecessCreation = UIData.eRecessCreationOptions.NO_RECESS;
        public const double RecessInclinationWidth = 25.0;
        public const double RecessHeight = 25.0;
        public const double RecessOffsetFromRoundBar = 20.0;

        //Anchor - Round Bar
        public const UIData.eBarGrades RoundBarGrade = UIData.eBarGrades.INDEX_S235JR;
        public const UIData.eLoopSizes RoundBarSize = UIData.eLoopSizes.INDEX_SIZE_AUTOMATIC;

        //Anchor - Entry Text
        public const int StartNumber = 1;
        /// <summary>
        /// Paired with StartNumber, in the same way UIData pairs sAnchorPrefix with
        /// iAnchorStartNumber.
        /// </summary>
        public const string Prefix = "EB_SA";

        //Anchor - Product Name
        public const double ProductWeight = 0.0;
        #endregion

        #region Capacity Check
        /// <summary>
        /// Nested so these values are reached as DefaultUIValues.CapacityCheck.Name, apart from the
        /// general anchor defaults.
        /// </summary>
        public class CapacityCheck
        {
            public const double AngleOfLifting = 45.0;
            public const double DynamicCoeficient = 1.6;
            /// <summary>
            /// Written on a 0 to 100 scale, so 50.0 stands for half.
            /// </summary>
            public const double PercentOfElementWeight = 50.0;
            public const UIData.eConcreteCoverAutomaticOrCustomOptions ConcreteCoverThicknessAutomaticOrCustom = UIData.eConcreteCoverAutomaticOrCustomOptions.AUTOMATIC;
            public const double ConcreteCover = 30.0;
            public const double ConcreteCoverTolerance = 10.0;
            public const UIData.eOpenCapacityCheckCalculatorOptions OpenCapacityCheckCalculatorProgram = UIData.eOpenCapacityCheckCalculatorOptions.NO;
        }
        #endregion
    }
}
