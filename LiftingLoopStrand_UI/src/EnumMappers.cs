/*
 * Translates the UI option enums from UIData into the plain values and LoopGeometryData enums used
 * by the business layer: grade and size strings, strand counts, lifting strengths, yes/no flags,
 * bending and length-definition types, and angles in radians. Every method is static and keeps no
 * state, so they can be called in any order and any number of times. Each one compares its input
 * against named members in an if/else chain and returns an initial value when nothing matches. The
 * two angle methods look up a degree value first and then convert it through
 * UnitConversions.ConvertToRadians.
 */
using LiftingLoopStrand_BL_Namespace;

namespace LiftingLoopStrand_UI_Namespace
{
    public class EnumMappers
    {
        /// <summary>
        /// string constants
        /// </summary>
        private const string GRADE_1570_1770 = "1570/1770";
        /// <summary>
        /// The grade strings are each shared by several grade-and-size members, while each size
        /// string belongs to one size part of a member name.
        /// </summary>
        private const string GRADE_1630_1860 = "1630/1860";
        private const string SIZE_9_3 = "9.3";
        private const string SIZE_9_6 = "9.6";
        private const string SIZE_12_5 = "12.5";
        private const string SIZE_12_9 = "12.9";

        /// <summary>
        /// gets grade of the strand product
        /// </summary>
        /// <param name="eGradeAndSize"></param>
        /// <returns></returns>
        public static string MapEnumToGrade(UIData.eGradeAndSizeOptions eGradeAndSize)
        {
            // An input not named in the chain below leaves this empty string as the result, so
            // callers get "" instead of an exception.
            string sGrade = string.Empty;

            // Each grade-and-size member encodes two values, and this chain keeps only the grade
            // part; GRADE_1630_1860_SIZE_12_9, for example, yields "1630/1860". MapEnumToSize
            // reads the size part of the same members, so a new member must be added to both
            // chains.
            if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1570_1770_SIZE_9_3)
                sGrade = GRADE_1570_1770;
            else if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1570_1770_SIZE_12_5)
                sGrade = GRADE_1570_1770;
            else if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1630_1860_SIZE_9_6)
                sGrade = GRADE_1630_1860;
            else if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1630_1860_SIZE_12_5)
                sGrade = GRADE_1630_1860;
            else if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1630_1860_SIZE_12_9)
                sGrade = GRADE_1630_1860;

            return sGrade;
        }

        /// <summary>
        /// gets strand size of the strand product
        /// </summary>
        /// <param name="eGradeAndSize"></param>
        /// <returns></returns>
        public static string MapEnumToSize(UIData.eGradeAndSizeOptions eGradeAndSize)
        {
            string sSize = string.Empty;

            // GRADE_1570_1770_SIZE_12_5 and GRADE_1630_1860_SIZE_12_5 both give "12.5", so the
            // size string alone does not tell the grades apart; callers need MapEnumToGrade as
            // well.
            if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1570_1770_SIZE_9_3)
                sSize = SIZE_9_3;
            else if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1570_1770_SIZE_12_5)
                sSize = SIZE_12_5;
            else if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1630_1860_SIZE_9_6)
                sSize = SIZE_9_6;
            else if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1630_1860_SIZE_12_5)
                sSize = SIZE_12_5;
            else if (eGradeAndSize == UIData.eGradeAndSizeOptions.GRADE_1630_1860_SIZE_12_9)
                sSize = SIZE_12_9;

            return sSize;
        }

        /// <summary>
        /// gets number of strands for particular anchor
        /// </summary>
        /// <param name="eNumberOfStrands"></param>
        /// <returns></returns>
        public static int MapEnumToNumberOfStrands(UIData.eNumberOfStrandOptions eNumberOfStrands)
        {
            // An input not named below returns this starting value of 1, which differs from the 0
            // given for the automatic option.
            int iNumberOfStrands = 1;

            // N_STRANDS_AUTOMATIC, the default in DefaultUIValues, maps to 0. This keeps it apart
            // from the explicit counts 1 to 4, which map to their own numbers.
            if (eNumberOfStrands == UIData.eNumberOfStrandOptions.N_STRANDS_AUTOMATIC)
                iNumberOfStrands = 0;
            else if (eNumberOfStrands == UIData.eNumberOfStrandOptions.N_STRANDS_1)
                iNumberOfStrands = 1;
            else if (eNumberOfStrands == UIData.eNumberOfStrandOptions.N_STRANDS_2)
                iNumberOfStrands = 2;
            else if (eNumberOfStrands == UIData.eNumberOfStrandOptions.N_STRANDS_3)
                iNumberOfStrands = 3;
            else if (eNumberOfStrands == UIData.eNumberOfStrandOptions.N_STRANDS_4)
                iNumberOfStrands = 4;

            return iNumberOfStrands;
        }

        /// <summary>
        /// gets concrete lifting strength
        /// </summary>
        /// <param name="eStrength"></param>
        /// <returns></returns>
        public static double MapEnumToLiftingStrength(UIData.eLiftingStrengths eStrength)
        {
            // An unlisted strength member returns 0.
            double dLiftingStrength = 0;

            // Each member maps to the number in its name. INDEX_20, the CapacityCheck default,
            // gives 20.0.
            if (eStrength == UIData.eLiftingStrengths.INDEX_12)
                dLiftingStrength = 12;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_16)
                dLiftingStrength = 16;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_20)
                dLiftingStrength = 20;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_25)
                dLiftingStrength = 25;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_30)
                dLiftingStrength = 30;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_35)
                dLiftingStrength = 35;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_40)
                dLiftingStrength = 40;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_45)
                dLiftingStrength = 45;
            else if (eStrength == UIData.eLiftingStrengths.INDEX_50)
                dLiftingStrength = 50;

            return dLiftingStrength;
        }

        /// <summary>
        /// gets bond condition
        /// </summary>
        /// <param name="eBondCondition"></param>
        /// <returns></returns>
        public static bool MapEnumToBondCondition(UIData.eBondConditions eBondCondition)
        {
            // Only GOOD gives true. Every other bond condition, and any unlisted value, gives
            // false.
            bool bBondCondition = false;

            if (eBondCondition == UIData.eBondConditions.GOOD)
                bBondCondition = true;

            return bBondCondition;
        }

        /// <summary>
        /// gets bending type
        /// </summary>
        /// <param name="eBendingType"></param>
        /// <returns></returns>
        public static LoopGeometryData.eBendingTypes MapEnumToBendingType(UIData.eBendingTypes eBendingType)
        {
            // default(...) is the zero value of the target enum, and any UI member not handled
            // below is returned as that value.
            LoopGeometryData.eBendingTypes eNewBendingType = default(LoopGeometryData.eBendingTypes);

            // The names differ between the two enums. BENT_BEFORE_OPENING_INSIDE_ELEMENT becomes
            // BENT_FROM_OPENING_INSIDE_ELEMENT and NOT_BENT becomes STRAIGHT. The default left
            // type, BENT_BEFORE_OPENING_INSIDE_ELEMENT_TO_OPPOSITE_DIRECTION, becomes
            // BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION.
            if (eBendingType == UIData.eBendingTypes.BENT_BEFORE_OPENING_INSIDE_ELEMENT)
            {
                eNewBendingType = LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT;
            }
            else if (eBendingType == UIData.eBendingTypes.BENT_FROM_ELEMENT_TOP)
            {
                eNewBendingType = LoopGeometryData.eBendingTypes.BENT_FROM_ELEMENT_TOP;
            }
            else if (eBendingType == UIData.eBendingTypes.NOT_BENT)
            {
                eNewBendingType = LoopGeometryData.eBendingTypes.STRAIGHT;
            }
            else if (eBendingType == UIData.eBendingTypes.BENT_BEFORE_OPENING_INSIDE_ELEMENT_TO_OPPOSITE_DIRECTION)
            {
                eNewBendingType = LoopGeometryData.eBendingTypes.BENT_FROM_OPENING_INSIDE_ELEMENT_OPPOSITE_DIRECTION;
            }
            else if (eBendingType == UIData.eBendingTypes.BENT_FROM_ELEMENT_TOP_TO_OPPOSITE_DIRECTION)
            {
                eNewBendingType = LoopGeometryData.eBendingTypes.BENT_FROM_ELEMENT_TOP_OPPOSITE_DIRECTION;
            }

            return eNewBendingType;
        }

        /// <summary>
        /// gets angle of lifting in radians in loop's coordinate system 
        /// </summary>
        /// <param name="dAngleOfLifting"></param>
        /// <returns></returns>
        public static double GetLiftingAngleInRadiansInLoopCoordinateSystem(double dAngleOfLifting)
        {
            // The degree value goes straight to ConvertToRadians with no other offset or change,
            // so the CapacityCheck default of 45 is converted as it stands.
            return UnitConversions.ConvertToRadians(dAngleOfLifting);
        }

        /// <summary>
        /// gets loops opening angle in radians
        /// </summary>
        /// <param name="eAngles"></param>
        /// <returns></returns>
        public static double MapEnumToLoopOpeningAngleInRadians(UIData.eLoopTopAngles eAngles)
        {
            // Unlisted members keep 0 degrees, which is still passed through the conversion below.
            double dAngleInDegrees = 0;

            // The opening angle is the first number in the member name. OPENING_0_ROTATION_0 and
            // OPENING_0_ROTATION_15 both give 0, and the default OPENING_45_ROTATION_22_5 gives
            // 45.
            if (eAngles == UIData.eLoopTopAngles.OPENING_0_ROTATION_0)
                dAngleInDegrees = 0;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_0_ROTATION_15)
                dAngleInDegrees = 0;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_30_ROTATION_15)
                dAngleInDegrees = 30;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_45_ROTATION_22_5)
                dAngleInDegrees = 45;

            // The same variable is reused to hold the radian result, so the value returned is
            // never in degrees.
            dAngleInDegrees = UnitConversions.ConvertToRadians(dAngleInDegrees);

            return dAngleInDegrees;
        }

        /// <summary>
        /// gets loops rotation angle in radians
        /// </summary>
        /// <param name="eAngles"></param>
        /// <returns></returns>
        public static double MapEnumToLoopRotationAngleInRadians(UIData.eLoopTopAngles eAngles)
        {
            // MapEnumToLoopRotationAngleInRadians reads the same top-angle member as
            // MapEnumToLoopOpeningAngleInRadians. Callers need both to get the full opening and
            // rotation pair.
            double dAngleInDegrees = 0;

            // The rotation angle is the second number in the member name. OPENING_0_ROTATION_15
            // and OPENING_30_ROTATION_15 both give 15, and the default gives 22.5.
            if (eAngles == UIData.eLoopTopAngles.OPENING_0_ROTATION_0)
                dAngleInDegrees = 0;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_0_ROTATION_15)
                dAngleInDegrees = 15;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_30_ROTATION_15)
                dAngleInDegrees = 15;
            else if (eAngles == UIData.eLoopTopAngles.OPENING_45_ROTATION_22_5)
                dAngleInDegrees = 22.5;

            dAngleInDegrees = UnitConversions.ConvertToRadians(dAngleInDegrees);

            return dAngleInDegrees;
        }

        /// <summary>
        /// see if the type of length definition is automatic or custom
        /// </summary>
        /// <param name="eExtrusionType"></param>
        /// <returns></returns>
        public static bool IsAutomaticExtrusionType(UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions eExtrusionType)
        {
            bool bIsAutomatic = false;

            // Only AUTOMATIC gives true. DefaultUIValues uses this same enum type for the
            // anchor-top length setting, so this check serves that setting as well as loop
            // extrusion.
            if (eExtrusionType == UIData.eLoopExtrusionFromConcreteAutomaticOrCustomOptions.AUTOMATIC)
            {
                bIsAutomatic = true;
            }

            return bIsAutomatic;
        }

        /// <summary>
        /// checks if recess shoul be created
        /// </summary>
        /// <param name="eRecessCreation"></param>
        /// <returns></returns>
        public static bool IsRecessCreated(UIData.eRecessCreationOptions eRecessCreation)
        {
            bool bRecessCreated = false;
            // Only CREATE_RECESS gives true, so the default NO_RECESS yields false.
            if (eRecessCreation == UIData.eRecessCreationOptions.CREATE_RECESS)
                bRecessCreated = true;

            return bRecessCreated;
        }

        /// <summary>
        /// gets length definition type
        /// </summary>
        /// <param name="eLengthDefinitionType"></param>
        /// <returns></returns>
        public static LoopGeometryData.eLengthDefinitionTypes MapEnumToLengthDefinitionType(UIData.eLoopLenghtOptions eLengthDefinitionType)
        {
            // An unlisted UI member returns the zero value of
            // LoopGeometryData.eLengthDefinitionTypes.
            LoopGeometryData.eLengthDefinitionTypes eNewLengthDefinitionType = default(LoopGeometryData.eLengthDefinitionTypes);

            // These three members map one-to-one onto members of the same name. The default
            // ANCHORING_LENGTH_BY_LIFTING_STRENGTH passes through unchanged.
            if (eLengthDefinitionType == UIData.eLoopLenghtOptions.ANCHORING_LENGTH_GIVEN_BY_USER)
            {
                eNewLengthDefinitionType = LoopGeometryData.eLengthDefinitionTypes.ANCHORING_LENGTH_GIVEN_BY_USER;
            }
            else if (eLengthDefinitionType == UIData.eLoopLenghtOptions.ANCHORING_LENGTH_BY_LIFTING_STRENGTH)
            {
                eNewLengthDefinitionType = LoopGeometryData.eLengthDefinitionTypes.ANCHORING_LENGTH_BY_LIFTING_STRENGTH;
            }
            else if (eLengthDefinitionType == UIData.eLoopLenghtOptions.FIXED_BAR_LENGTH)
            {
                eNewLengthDefinitionType = LoopGeometryData.eLengthDefinitionTypes.FIXED_BAR_LENGTH;
            }

            return eNewLengthDefinitionType;
        }

        /// <summary>
        /// is round bar is bent within pipe
        /// </summary>
        /// <param name="eBentWithinPipe"></param>
        /// <returns></returns>
        public static bool IsBentWithinPipe(UIData.eBentWithinPipeOptions eBentWithinPipe)
        {
            bool bBentWithinPipe = false;

            // Only YES gives true, and this matches the CapacityCheck default BentWithPipe.
            if (eBentWithinPipe == UIData.eBentWithinPipeOptions.YES)
                bBentWithinPipe = true;

            return bBentWithinPipe;
        }

        /// <summary>
        /// see if the concrete cover thickness is automatic or custom
        /// </summary>
        /// <param name="eIsAutomatic"></param>
        /// <returns></returns>
        public static bool IsConcreteCoverThicknessAutomatic(UIData.eConcreteCoverAutomaticOrCustomOptions eIsAutomatic)
        {
            bool bIsAutomatic = false;

            // Only AUTOMATIC gives true. Any other option gives false, which signals a custom
            // cover thickness.
            if (eIsAutomatic == UIData.eConcreteCoverAutomaticOrCustomOptions.AUTOMATIC)
                bIsAutomatic = true;

            return bIsAutomatic;
        }

        /// <summary>
        /// opens capacity check calculator
        /// </summary>
        /// <param name="eOpenCalculator"></param>
        /// <returns></returns>
        public static bool OpenCapacityCheckCalculator(UIData.eOpenCapacityCheckCalculatorOptions eOpenCalculator)
        {
            bool bOpenCalculator = false;

            // Only YES gives true. The method returns a flag and does not open anything itself, so
            // the caller acts on the result.
            if (eOpenCalculator == UIData.eOpenCapacityCheckCalculatorOptions.YES)
                bOpenCalculator = true;

            return bOpenCalculator;
        }
    }
}
