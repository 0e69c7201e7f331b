using System.Linq;

namespace LiftingLoopStrand_UI_Namespace
{
    /// <summary>
    /// Initial values shown in the dialog. Lengths are plain numbers, and the enum defaults must be
    /// members the EnumMappers methods recognise, or the mapped value silently falls back.
    /// </summary>
    public class DefaultUIValues
    {
        /// <summary>
        /// Default bending radius of the upper part of the strand
        /// </summary>
        public const double DefaultBendingRadiusForStrandTopPart = 50;

        /// <summary>
        /// loop extrusion from concrete
        /// </summary>
        public const UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions LoopExtrusionFromConcrete = UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC;

        /// <summary>
        /// rotation angle of the top of the strand
        /// </summary>
        public const UIData.eLoopTopAngles TopOpeningRotationAngle = UIData.eLoopTopAngles.OPENING_45_ROTATION_22_5;

        /// <summary>
        /// left bending type
        /// </summary>
        public const UIData.eBendingTypes LeftBendingType = UIData.eBendingTypes.BENT_BEFORE_OPENING_INSIDE_ELEMENT_TO_OPPOSITE_DIRECTION;

        /// <summary>
        /// right bending type
        /// </summary>
        public const UIData.eBendingTypes RightBendingType = UIData.eBendingTypes.BENT_BEFORE_OPENING_INSIDE_ELEMENT;

        /// <summary>
        /// top anchoring length type
        /// </summary>
        public const UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions AnchorTopLenghtAutomaticOrCustom = UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC;

        /// <summary>
        /// length of the anchor top
        /// </summary>
        public const double AnchorTopLenght = 100;

        /// <summary>
        /// left anchor vertical length
        /// </summary>
        public const double AnchorLeftVerticalLength = 500;

        /// <summary>
        /// left anchoring leg from opening
        /// </summary>
        public const double AnchorLeftVerticalLengthFromOpening = 100;

        /// <summary>
        /// right anchor vertical length
        /// </summary>
        public const double AnchorRightVerticalLength = 500;

        /// <summary>
        /// right anchoring leg from opening
        /// </summary>
        public const double AnchorRightVerticalLengthFromOpening = 100;

        /// <summary>
        /// type of the loop length
        /// </summary>
        public const UIData.eLoopLenghtOptions LoopLengthType = UIData.eLoopLenghtOptions.ANCHORING_LENGTH_BY_LIFTING_STRENGTH;

        /// <summary>
        /// the default value of the loop length
        /// </summary>
        public const double LoopLenght = 2000;

        /// <summary>
        /// if recess should be created
        /// </summary>
        public const UIData.eRecessCreationOptions RecessCreation = UIData.eRecessCreationOptions.NO_RECESS;

        /// <summary>
        /// inclination width of the recess
        /// </summary>
        public const double RecessInclinationWidth = 25;

        /// <summary>
        /// recess height
        /// </summary>
        public const double RecessHeight = 25;

        /// <summary>
        /// offset of the recess from round bar
        /// </summary>
        public const double RecessOffsetFromRoundBar = 20;

        /// <summary>
        /// type of the strand grade and the size
        /// </summary>
        public const UIData.eGradeAndSizeOptions StrandGradeAndSize = UIData.eGradeAndSizeOptions.GRADE_1630_1860_SIZE_12_5;

        /// <summary>
        /// type of the number of strands
        /// </summary>
        public const UIData.eNumberOfStrandOptions NumberOfStrands = UIData.eNumberOfStrandOptions.N_STRANDS_AUTOMATIC;

        // default product and prefixes property

        /// <summary>
        /// constant value of the product name
        /// </summary>
        public const string ProductName = "STRAND_LOOP";

        /// <summary>
        /// start number
        /// </summary>
        public const int StartNumber = 1;

        /// <summary>
        /// constant value of the product prefix
        /// </summary>
        public const string Prefix = "EB_LLS";

        /// <summary>
        /// product weight
        /// </summary>
        public const double ProductWeight = 0;

        /// <summary>
        /// Defaults for the lifting capacity check inputs, kept in a nested class so they are
        /// grouped apart from the geometry defaults.
        /// </summary>
        public class CapacityCheck
        {
            /// <summary>
            /// lifting angle in degrees
            /// </summary>
            public const double AngleOfLifting = 45;

            /// <summary>
            /// dynamic coeficient
            /// </summary>
            public const double DynamicCoeficient = 1.6;

            /// <summary>
            /// % of element weigth
            /// </summary>
            public const double PercentOfElementWeight = 50;

            /// <summary>
            /// concrete lifting strength
            /// </summary>
            public const UIData.eLiftingStrengths LiftingStrength = UIData.eLiftingStrengths.INDEX_20;

            /// <summary>
            /// bond condition
            /// </summary>
            public const UIData.eBondConditions BondCondition = UIData.eBondConditions.GOOD;

            /// <summary>
            /// if round bar will be bent inside hole
            /// </summary>
            public const UIData.eBentWithinPipeOptions BentWithPipe = UIData.eBentWithinPipeOptions.YES;

            /// <summary>
            /// concrete cover thickness option
            /// </summary>
            public const UIData.eConcreteCoverAutomaticOrCustomOptions ConcreteCoverThicknessAutomaticOrCustom = UIData.eConcreteCoverAutomaticOrCustomOptions.AUTOMATIC;

            /// <summary>
            /// concrete cover along the straight part
            /// </summary>
            public const double ConcreteCoverStraightPart = 30;

            /// <summary>
            /// concrete cover along the bending 
            /// </summary>
            public const double ConcreteCoverAtBending = 60;

            /// <summary>
            /// concrete cover tolerance
            /// </summary>
            public const double ConcreteCoverTolerance = 10;

            /// <summary>
            /// lifting device diameter
            /// </summary>
            public const double LiftingDeviceDiameter = 65;

            /// <summary>
            /// if the capacity check calculator for the strand loop should be opened
            /// </summary>
            public const UIData.eOpenCapacityCheckCalculatorOptions OpenCapacityCheckCalculatorProgram = UIData.eOpenCapacityCheckCalculatorOptions.NO;
        }
    }
}
