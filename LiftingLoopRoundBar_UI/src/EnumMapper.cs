/*
 * Converts the dialog's enum choices into the values the loop creator stores: grade and size text,
 * numeric strength, hook factor, angles in radians, on/off flags, and LoopGeometryData enums.
 * Every method is static and stands alone, with no shared state and no required call order. Each
 * one sets a fallback result, then overwrites it through an if/else chain that compares the
 * argument against specific enum members. The angle methods take their table values in degrees and
 * convert only at the end, so both table and fallback pass through the same conversion.
 */
using ValneMex;

namespace LiftingLoopRoundBar_UI_Namespace
{
    /// <summary>
    /// Translates dialog enums into the strings, numbers and types the creator expects. Unmatched
    /// values, including DEFAULT_VALUE, fall back to each method's initial result.
    /// </summary>
    public class EnumMapper
    {
        #region Get string datatype values for enums
        /// <summary>
        /// These literals are the exact texts MapEnumToBarGrade returns. A grade added to
        /// UIData.eBarGrades needs both a constant here and a branch there, or it maps to an empty
        /// string.
        /// </summary>
        private const string STRING_BAR_GRADE_S235J2N = "S235J2+N";
        private const string STRING_BAR_GRADE_S355J2N = "S355J2+N";
        private const string STRING_BAR_GRADE_14301 = "1.4301";
        private const string STRING_BAR_GRADE_14404 = "1.4404";


        /// <summary>
        /// "Automatic" is both a real choice and the fallback, so the result cannot show whether
        /// the size was chosen as automatic or simply not listed.
        /// </summary>
        private const string STRING_BAR_SIZE_AUTOMATIC = "Automatic";
        private const string STRING_BAR_SIZE_10 = "10";
        private const string STRING_BAR_SIZE_12 = "12";
        private const string STRING_BAR_SIZE_16 = "16";
        private const string STRING_BAR_SIZE_20 = "20";
        private const string STRING_BAR_SIZE_25 = "25";
        private const string STRING_BAR_SIZE_32 = "32";

        #region MapEnumToSizeString
        /// <summary>
        /// Any value not listed, including automatic, gives "Automatic".
        /// </summary>
        public static string MapEnumToSizeString(UIData.eBarSizes eSize)
        {
            string sSize = STRING_BAR_SIZE_AUTOMATIC;

            // Matching is by enum member, not by its numeric value, so the returned digits do not
            // depend on enum ordering, e.g. INDEX_SIZE_16 gives "16".
            if (eSize == UIData.eBarSizes.INDEX_SIZE_10) sSize = STRING_BAR_SIZE_10;
            else if (eSize == UIData.eBarSizes.INDEX_SIZE_12) sSize = STRING_BAR_SIZE_12;
            else if (eSize == UIData.eBarSizes.INDEX_SIZE_16) sSize = STRING_BAR_SIZE_16;
            else if (eSize == UIData.eBarSizes.INDEX_SIZE_20) sSize = STRING_BAR_SIZE_20;
            else if (eSize == UIData.eBarSizes.INDEX_SIZE_25) sSize = STRING_BAR_SIZE_25;
            else if (eSize == UIData.eBarSizes.INDEX_SIZE_32) sSize = STRING_BAR_SIZE_32;

            return sSize;
        }
        #endregion MapEnumToSizeString

        #region MapEnumToLiftingStrength
        /// <summary>
        /// Returns the strength number named by the enum, e.g. INDEX_20 -&gt; 20. Unlisted values
        /// give 0.
        /// </summary>
        public static double MapEnumToLiftingStrength(UIData.eLiftingStrengths eStrength)
        {
            double dStrength = 0;

            // The number is returned as written, with no unit conversion here.
            if (eStrength == UIData.eLiftingStrengths.INDEX_12) dStrength = 12;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_16) dStrength = 16;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_20) dStrength = 20;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_25) dStrength = 25;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_30) dStrength = 30;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_35) dStrength = 35;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_40) dStrength = 40;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_45) dStrength = 45;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_50) dStrength = 50;

            return dStrength;
        }
        #endregion MapEnumToLiftingStrength
        #endregion Get string datatype values for enums

        #region MapEnumToBarGrade
        /// <summary>
        /// Unlisted grades give an empty string.
        /// </summary>
        public static string MapEnumToBarGrade(UIData.eBarGrades eGrade)
        {
            string sGrade = string.Empty;

            if (eGrade == UIData.eBarGrades.INDEX_S235J2N) sGrade = STRING_BAR_GRADE_S235J2N;
            else if (eGrade == UIData.eBarGrades.INDEX_S355J2N) sGrade = STRING_BAR_GRADE_S355J2N;
            else if (eGrade == UIData.eBarGrades.INDEX_14301) sGrade = STRING_BAR_GRADE_14301;
            else if (eGrade == UIData.eBarGrades.INDEX_14404) sGrade = STRING_BAR_GRADE_14404;

            return sGrade;
        }
        #endregion MapEnumToBarGrade
        
        #region MapEnumToBendingType
        /// <summary>
        /// Unlisted values give the enum's zero member.
        /// </summary>
        public static LoopGeometryData.eBendingTypes MapEnumToBendingType(UIData.eBendingTypes eBendingType)
        {
            // Calling new on an enum type gives value 0 whether or not a member is named for 0;
            // that value is the fallback.
            LoopGeometryData.eBendingTypes eResult = new LoopGeometryData.eBendingTypes();

            // The mapping is name for name: BENDED on the dialog side becomes BENT on the geometry
            // side, and STRAIGHT stays STRAIGHT.
            if (eBendingType == UIData.eBendingTypes.ANCHOR_BENDED_OPENING_INSIDE_ELEMENT)
            {
                eResult = LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT;
            }
            else if (eBendingType == UIData.eBendingTypes.ANCHOR_BENDED_FROM_ELEMENT_TOP)
            {
                eResult = LoopGeometryData.eBendingTypes.BENT_FROM_ELEMENT_TOP;
            }
            else if (eBendingType == UIData.eBendingTypes.ANCHOR_STRAIGHT)
            {
                eResult = LoopGeometryData.eBendingTypes.STRAIGHT;
            }

            return eResult;
        }
        #endregion MapEnumToBendingType

        #region GetLiftingAngleInRadiansInLoopCoordinateSystem
        /// <summary>
        /// Only converts degrees to radians through UnitConversions.ConvertToRadians, with no
        /// offset or change of frame, e.g. 90 becomes about 1.571.
        /// </summary>
        public static double GetLiftingAngleInRadiansInLoopCoordinateSystem(double dAngleOfLifting)
        {
            double dResult = 0;

            dResult = UnitConversions.ConvertToRadians(dAngleOfLifting);

            return dResult;
        }
        #endregion GetLiftingAngleInRadiansInLoopCoordinateSystem
        
        #region MapEnumToLoopOpeningAngleInRadians
        /// <summary>
        /// Returns the opening half of the combined enum in radians, e.g. OPENING_60_ROTATION_15
        /// -&gt; 60 deg -&gt; about 1.047. Unlisted values give 0.
        /// </summary>
        public static double MapEnumToLoopOpeningAngleInRadians(UIData.eLoopTopAngles eAngles)
        {
            double dOpeningAngle = 0;

            // Both OPENING_0 members set 0 explicitly, the same as the fallback. The two rotation
            // variants of each opening share the opening value.
            if (eAngles == UIData.eLoopTopAngles.OPENING_0_ROTATION_0) dOpeningAngle = 0;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_0_ROTATION_15) dOpeningAngle = 0;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_45_ROTATION_22_5) dOpeningAngle = 45;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_60_ROTATION_0) dOpeningAngle = 60;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_60_ROTATION_15) dOpeningAngle = 60;
            
            // Conversion runs after the chain, so the table stays in degrees and the 0 fallback
            // converts to 0 rad, e.g. 45 becomes about 0.785.
            dOpeningAngle = UnitConversions.ConvertToRadians(dOpeningAngle);

            return dOpeningAngle;
        }
        #endregion MapEnumToLoopOpeningAngleInRadians

        #region MapEnumToLoopRotationAngleInRadians
        /// <summary>
        /// Returns the rotation half of the same enum in radians, e.g. OPENING_45_ROTATION_22_5
        /// -&gt; 22.5 deg -&gt; about 0.393.
        /// </summary>
        public static double MapEnumToLoopRotationAngleInRadians(UIData.eLoopTopAngles eAngles)
        {
            double dRotationAngle = 0;

            // This chain must list the same members as the opening chain; a new combined member
            // left out of either gives 0 for that half only.
            if (eAngles == UIData.eLoopTopAngles.OPENING_0_ROTATION_0) dRotationAngle = 0;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_0_ROTATION_15) dRotationAngle = 15;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_45_ROTATION_22_5) dRotationAngle = 22.5;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_60_ROTATION_0) dRotationAngle = 0;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_60_ROTATION_15) dRotationAngle = 15;

            // The conversion runs last here as well, e.g. 15 becomes about 0.262.
            dRotationAngle = UnitConversions.ConvertToRadians(dRotationAngle);

            return dRotationAngle;
        }
        #endregion MapEnumToLoopRotationAngleInRadians
        
        #region IsAutomaticExtrusionType
        /// <summary>
        /// Only AUTOMATIC returns true, so DEFAULT_VALUE reads as custom; callers should replace
        /// DEFAULT_VALUE before mapping.
        /// </summary>
        public static bool IsAutomaticExtrusionType(UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions eExtrusionType)
        {
            bool bResult = false;

            if (eExtrusionType == UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC)
            {
                bResult = true;
            }

            return bResult;
        }
        #endregion IsAutomaticExtrusionType
        
        #region IsRecessCreated
        /// <summary>
        /// Only CREATE_RECESS returns true; DEFAULT_VALUE and every other member give false.
        /// </summary>
        public static bool IsRecessCreated(UIData.eRecessCreationOptions eRecessCreation)
        {
            bool bResult = false;

            if (eRecessCreation == UIData.eRecessCreationOptions.CREATE_RECESS) bResult = true;

            return bResult;
        }
        #endregion IsRecessCreated
        
        #region GetHookBendingRadiusFactor
        /// <summary>
        /// Multiplier applied to bar diameter, e.g. 2.5 with a 20 bar gives a radius of 50.
        /// Unlisted options give 0.
        /// </summary>
        public static double GetHookBendingRadiusFactor(UIData.eHookBendingRadiusOptions eBendingRadiusFactor)
        {
            double dBendingRadiusFactor = 0;

            // With 5.0 and a bar of 16, the radius comes to 80.
            if (eBendingRadiusFactor == UIData.eHookBendingRadiusOptions.BAR_DIAMETER_TIMES_2_5) dBendingRadiusFactor = 2.5;
            else if (eBendingRadiusFactor == UIData.eHookBendingRadiusOptions.BAR_DIAMETER_TIMES_5_0) dBendingRadiusFactor = 5.0;

            return dBendingRadiusFactor;
        }
        #endregion GetHookBendingRadiusFactor
                
        #region MapEnumToLengthDefinitionType
        /// <summary>
        /// Unlisted values give the enum's zero member.
        /// </summary>
        public static LoopGeometryData.eLengthDefinitionTypes MapEnumToLengthDefinitionType(UIData.eLoopLengthOptions eLengthDefinitionType)
        {
            // Like the bending-type mapping, this uses new on the enum type, so unmatched input
            // gives value 0.
            LoopGeometryData.eLengthDefinitionTypes eLengthType = new LoopGeometryData.eLengthDefinitionTypes();

            // The three listed members map to geometry members of the same name, so adding a
            // dialog member needs a matching geometry member and a branch here.
            if (eLengthDefinitionType == UIData.eLoopLengthOptions.ANCHORING_LENGTH_GIVEN_BY_USER)
            {
                eLengthType = LoopGeometryData.eLengthDefinitionTypes.ANCHORING_LENGTH_GIVEN_BY_USER;
            }
            else if (eLengthDefinitionType == UIData.eLoopLengthOptions.ANCHORING_LENGTH_BY_LIFTING_STRENGTH)
            {
                eLengthType = LoopGeometryData.eLengthDefinitionTypes.ANCHORING_LENGTH_BY_LIFTING_STRENGTH;
            }
            else if (eLengthDefinitionType == UIData.eLoopLengthOptions.FIXED_BAR_LENGTH)
            {
                eLengthType = LoopGeometryData.eLengthDefinitionTypes.FIXED_BAR_LENGTH;
            }

            return eLengthType;
        }
        #endregion MapEnumToLengthDefinitionType
        
        #region IsConcreteCoverThicknessAutomatic
        /// <summary>
        /// Only AUTOMATIC returns true; DEFAULT_VALUE reads as custom unless callers replace it
        /// first.
        /// </summary>
        public static bool IsConcreteCoverThicknessAutomatic(UIData.eConcreteCoverAutomaticOrCustomOptions eIsAutomatic)
        {
            bool bResult = false;

            if (eIsAutomatic == UIData.eConcreteCoverAutomaticOrCustomOptions.AUTOMATIC) bResult = true;

            return bResult;
        }
        #endregion IsConcreteCoverThicknessAutomatic
        
        #region OpenCapacityCheckCalculator
        /// <summary>
        /// Only YES returns true, so DEFAULT_VALUE and any other member leave the calculator flag
        /// false.
        /// </summary>
        public static bool OpenCapacityCheckCalculator(UIData.eOpenCapacityCheckCalculatorOptions eOpenCalculator)
        {
            bool bResult = false;

            if (eOpenCalculator == UIData.eOpenCapacityCheckCalculatorOptions.YES) bResult = true;

            return bResult;
        }
        #endregion OpenCapacityCheckCalculator
        
    }
}
