/*
 * Holds the lifting loop plugin's settings as public fields, each tied by a StructuresField
 * attribute to a named attribute string that the Tekla plugin framework uses to fill and read it.
 * Choice settings are stored as plain ints. Each int has a property of a matching enum type that
 * reads and writes it, turning Int32.MinValue into that enum's DEFAULT_VALUE member and back.
 * Lengths, weights and coefficients stay as doubles, and text settings stay as strings, with no
 * wrapper.
 */
using System;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using ValneMex;
using Tekla.Structures.Dialog;
using Tekla.Structures.Plugins;

namespace LiftingLoopRoundBar_UI_Namespace
{
    /// <summary>
    /// A plain container with no constructor logic, so a new instance starts with ints at 0,
    /// doubles at 0.0 and strings at null. An int that was never filled therefore reads as its
    /// enum's first member, not as DEFAULT_VALUE.
    /// </summary>
    public class UIData
    {
        /// <summary>
        /// Members take implicit values in declaration order, from OPENING_0_ROTATION_0 = 0 to
        /// OPENING_60_ROTATION_15 = 4. DEFAULT_VALUE is 5, the count of real options, but the
        /// properties store Int32.MinValue for it instead. Reordering or inserting members in any
        /// of these enums changes what the stored ints mean.
        /// </summary>
        public enum eLoopTopAngles {OPENING_0_ROTATION_0, OPENING_0_ROTATION_15, OPENING_45_ROTATION_22_5, OPENING_60_ROTATION_0, OPENING_60_ROTATION_15, DEFAULT_VALUE}
        public enum eLoopExtrusionFromConcreteAutomaticOrCustomOptions {AUTOMATIC, CUSTOM, DEFAULT_VALUE}
        public enum eBendingTypes {ANCHOR_STRAIGHT, ANCHOR_BENDED_FROM_ELEMENT_TOP, ANCHOR_BENDED_OPENING_INSIDE_ELEMENT, DEFAULT_VALUE}
        /// <summary>
        /// FIXED_BAR_LENGTH = 0, ANCHORING_LENGTH_GIVEN_BY_USER = 1,
        /// ANCHORING_LENGTH_BY_LIFTING_STRENGTH = 2.
        /// </summary>
        public enum eLoopLengthOptions { FIXED_BAR_LENGTH, ANCHORING_LENGTH_GIVEN_BY_USER, ANCHORING_LENGTH_BY_LIFTING_STRENGTH, DEFAULT_VALUE }
        /// <summary>
        /// The stored value is the position, not the number in the name: INDEX_12 is 0 and INDEX_50
        /// is 8.
        /// </summary>
        public enum eLiftingStrengths {INDEX_12, INDEX_16, INDEX_20, INDEX_25, INDEX_30, INDEX_35, INDEX_40, INDEX_45, INDEX_50, DEFAULT_VALUE}
        public enum eRecessCreationOptions { NO_RECESS, CREATE_RECESS, DEFAULT_VALUE}
        public enum eBarGrades{INDEX_S235J2N, INDEX_S355J2N, INDEX_14301, INDEX_14404, DEFAULT_VALUE}
        /// <summary>
        /// INDEX_SIZE_AUTOMATIC is 0, INDEX_SIZE_10 is 1, and so on up to INDEX_SIZE_32 at 6.
        /// DEFAULT_VALUE is 7.
        /// </summary>
        public enum eBarSizes{INDEX_SIZE_AUTOMATIC, INDEX_SIZE_10 , INDEX_SIZE_12 , INDEX_SIZE_16 , INDEX_SIZE_20 , INDEX_SIZE_25 , INDEX_SIZE_32 , DEFAULT_VALUE}
        public enum eHookBendingRadiusOptions { BAR_DIAMETER_TIMES_2_5, BAR_DIAMETER_TIMES_5_0, DEFAULT_VALUE }
        public enum eConcreteCoverAutomaticOrCustomOptions{ AUTOMATIC, CUSTOM, DEFAULT_VALUE }
        /// <summary>
        /// NO is 0 and YES is 1, so the order here decides what a stored 1 means.
        /// </summary>
        public enum eOpenCapacityCheckCalculatorOptions { NO, YES, DEFAULT_VALUE }


        // Top loop
        [StructuresField("AnchorTopOption")]
        public int _iLoopTopAngles;
        /// <summary>
        /// The binding goes by the key string, not the field name, so the string must stay exactly
        /// as written even where it differs from the field name. This int is read through
        /// eLoopExtrusionOutOfConcreteType.
        /// </summary>
        [StructuresField("AnchorTopLenSelect")]
        public int _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom;
        /// <summary>
        /// Bound under "AnchorRightSkew" and read as eBendingTypes through eRightLoopBendingType.
        /// For example, a stored 1 means ANCHOR_BENDED_FROM_ELEMENT_TOP.
        /// </summary>
        [StructuresField("AnchorRightSkew")]
        public int _iLoopRightBending;
        [StructuresField("AnchorLeftSkew")]
        public int _iLoopLeftBending;
        [StructuresField("AnchorTopLength")]
        public double dAnchorTopLength;
        [StructuresField("AnchorLeftVertLen")]
        public double dAnchorLeftVerticalLength;
        /// <summary>
        /// The key is spelled differently from the field name and must be matched as written.
        /// </summary>
        [StructuresField("ALeftVertLenOpenin")]
        public double dAnchorLeftVerticalLengthFromOpening;
        [StructuresField("AnchorRightVertLen")]
        public double dAnchorRightVerticalLength;
        [StructuresField("ARightVertLenOpen")]
        public double dAnchorRightVerticalLengthFromOpening;


        // Loop bar
        [StructuresField("AnchorLengthType")]
        public int _iLoopLengthType;
        [StructuresField("AnchorLength")]
        public double dAnchorLength;
        /// <summary>
        /// Holds a position in eLiftingStrengths from 0 to 8, or Int32.MinValue for DEFAULT_VALUE.
        /// </summary>
        [StructuresField("LiftingStrength")]
        public int _iLiftingStrength;
        [StructuresField("AnchorHookBRad")]
        public int _iHookBendingRadius;
        /// <summary>
        /// Bound under "AnchorGroutType" but read through eRecessCreation. There, 0 means NO_RECESS
        /// and 1 means CREATE_RECESS.
        /// </summary>
        [StructuresField("AnchorGroutType")]
        public int _iRecessCreation;
        [StructuresField("GroutInclntnWidth")]
        public double dGroutInclinationWidth;
        [StructuresField("GroutHeight")]
        public double dGroutHeight;
        [StructuresField("OffsetFromRebar")]
        public double dGroutOffsetFromRebar;
        [StructuresField("AnchorGrade")]
        public int _iBarGrade;
        /// <summary>
        /// A position in eBarSizes, not a diameter. A stored 3 reads as INDEX_SIZE_16.
        /// </summary>
        [StructuresField("AnchorSize")]
        public int _iBarSize;
        /// <summary>
        /// String fields have no enum wrapper and stay null until filled.
        /// </summary>
        [StructuresField("AnchorPrefix")]
        public String sAnchorPrefix;
        [StructuresField("AnchorStartNumber")]
        public int iAnchorStartNumber;

        // ProductData
        [StructuresField("ProductName")]
        public String sProductName;
        [StructuresField("Description")]
        public String sProductDescription;
        [StructuresField("ProductCode")]
        public String sProductCode;
        [StructuresField("Finish")]
        public String sFinish;
        [StructuresField("ProductUnit")]
        public String sProductUnit;
        /// <summary>
        /// The double fields from here down to the percentage have no wrapper and are passed
        /// through as they are.
        /// </summary>
        [StructuresField("ProductWeight")]
        public double dProductWeight;
        [StructuresField("AngleOfLifting")]
        public double dAngleOfLifting;
        [StructuresField("DynamicCoefficient")]
        public double dDynamicCoefficient;
        [StructuresField("PercentOfElemWeight")]
        public double dLoopPercentOfElementWeight;

        // Safety
        [StructuresField("ConcCoverAutomCstm")]
        public int _iConcreteCoverAutomaticOrCustom;
        [StructuresField("ConcreteCover")]
        public double dConcreteCoverThickness;
        [StructuresField("CoverTolerance")]
        public double dConcreteCoverTolerance;
        /// <summary>
        /// Read through eOpenCapacityCheckCalculator, where 0 is NO and 1 is YES.
        /// </summary>
        [StructuresField("OpenCapacityCalc")]
        public int _iOpenCapacityCheckCalculator;


        // Top loop properties
        public eLoopTopAngles eLoopTopOpeningAndRotationAngle {
            get {
                // This starting value is overwritten in both branches below.
                eLoopTopAngles e = eLoopTopAngles.DEFAULT_VALUE;
                // Int32.MinValue is the stored form of DEFAULT_VALUE. Any other int is cast with
                // no range check, so a stored 2 gives OPENING_45_ROTATION_22_5.
                if (_iLoopTopAngles == Int32.MinValue) e = eLoopTopAngles.DEFAULT_VALUE;
                else e = (eLoopTopAngles)_iLoopTopAngles;
                // A stored 5 also comes back as DEFAULT_VALUE through the cast, so either 5 or
                // Int32.MinValue reads as the default.
                return e;
            }
            set {
                // DEFAULT_VALUE is written as Int32.MinValue rather than 5, which the getter's
                // first branch turns back into DEFAULT_VALUE. Every other member is stored as its
                // position.
                if (value == eLoopTopAngles.DEFAULT_VALUE) _iLoopTopAngles = Int32.MinValue;
                else _iLoopTopAngles = (int)value;
            }
        }
        public eLoopExtrusionFromConcreteAutomaticOrCustomOptions eLoopExtrusionOutOfConcreteType {
            // Same scheme for the automatic/custom choice: 0 is AUTOMATIC, 1 is CUSTOM, and
            // Int32.MinValue is DEFAULT_VALUE.
            get {
                eLoopExtrusionFromConcreteAutomaticOrCustomOptions e = eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE;
                if (_iLoopTopExtrusionOutOfConcreteAutomaticOrCustom == Int32.MinValue) e = eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE;
                else e = (eLoopExtrusionFromConcreteAutomaticOrCustomOptions)_iLoopTopExtrusionOutOfConcreteAutomaticOrCustom;
                return e;
            }
            set {
                if (value == eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE) _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom = Int32.MinValue;
                else _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom = (int)value;
            }
        }
        /// <summary>
        /// Reads and writes _iLoopLeftBending, which is bound under "AnchorLeftSkew". A stored 2
        /// gives ANCHOR_BENDED_OPENING_INSIDE_ELEMENT.
        /// </summary>
        public eBendingTypes eLeftLoopBendingType {
            get {
                eBendingTypes e = eBendingTypes.DEFAULT_VALUE;
                if (_iLoopLeftBending == Int32.MinValue) e = eBendingTypes.DEFAULT_VALUE;
                else e = (eBendingTypes)_iLoopLeftBending;
                return e;
            }
            set {
                if (value == eBendingTypes.DEFAULT_VALUE) _iLoopLeftBending = Int32.MinValue;
                else _iLoopLeftBending = (int)value;
            }
        }
        public eBendingTypes eRightLoopBendingType {
            // Works like the left-side property but on _iLoopRightBending, so the two sides can
            // hold different bending types.
            get {
                eBendingTypes e = eBendingTypes.DEFAULT_VALUE;
                if (_iLoopRightBending == Int32.MinValue) e = eBendingTypes.DEFAULT_VALUE;
                else e = (eBendingTypes)_iLoopRightBending;
                return e;
            }
            set {
                if (value == eBendingTypes.DEFAULT_VALUE) _iLoopRightBending = Int32.MinValue;
                else _iLoopRightBending = (int)value;
            }
        }


        // Loop bar properties
        public eLoopLengthOptions eLoopLengthType {
            // A stored 1 reads as ANCHORING_LENGTH_GIVEN_BY_USER. Setting DEFAULT_VALUE writes
            // Int32.MinValue.
            get {
                eLoopLengthOptions e = eLoopLengthOptions.DEFAULT_VALUE;
                if (_iLoopLengthType == Int32.MinValue) e = eLoopLengthOptions.DEFAULT_VALUE;
                else e = (eLoopLengthOptions)_iLoopLengthType;
                return e;
            }
            set {
                if (value == eLoopLengthOptions.DEFAULT_VALUE) _iLoopLengthType = Int32.MinValue;
                else _iLoopLengthType = (int)value;
            }
        }
        public eLiftingStrengths eLiftingStrength {
            // A stored 4 reads as INDEX_30. A freshly built instance reads INDEX_12 because its
            // field starts at 0.
            get {
                eLiftingStrengths e = eLiftingStrengths.DEFAULT_VALUE;
                if (_iLiftingStrength == Int32.MinValue) e = eLiftingStrengths.DEFAULT_VALUE;
                else e = (eLiftingStrengths)_iLiftingStrength;
                return e;
            }
            set {
                if (value == eLiftingStrengths.DEFAULT_VALUE) _iLiftingStrength = Int32.MinValue;
                else _iLiftingStrength = (int)value;
            }
        }
        public eRecessCreationOptions eRecessCreation {
            // Wraps the int bound under "AnchorGroutType". Setting CREATE_RECESS stores 1.
            get {
                eRecessCreationOptions e = eRecessCreationOptions.DEFAULT_VALUE;
                if (_iRecessCreation == Int32.MinValue) e = eRecessCreationOptions.DEFAULT_VALUE;
                else e = (eRecessCreationOptions)_iRecessCreation;
                return e;
            }
            set {
                if (value == eRecessCreationOptions.DEFAULT_VALUE) _iRecessCreation = Int32.MinValue;
                else _iRecessCreation = (int)value;
            }
        }
        public eBarGrades eBarGrade {
            // INDEX_S235J2N is 0 through INDEX_14404 at 3. Setting DEFAULT_VALUE stores
            // Int32.MinValue, not 4.
            get {
                eBarGrades e = eBarGrades.DEFAULT_VALUE;
                if (_iBarGrade == Int32.MinValue) e = eBarGrades.DEFAULT_VALUE;
                else e = (eBarGrades)_iBarGrade;
                return e;
            }
            set {
                if (value == eBarGrades.DEFAULT_VALUE) _iBarGrade = Int32.MinValue;
                else _iBarGrade = (int)value;
            }
        }
        public eBarSizes eBarSize {
            // A stored 0 reads as INDEX_SIZE_AUTOMATIC, and so does a new instance whose field has
            // not been filled.
            get {
                eBarSizes e = eBarSizes.DEFAULT_VALUE;
                if (_iBarSize == Int32.MinValue) e = eBarSizes.DEFAULT_VALUE;
                else e = (eBarSizes)_iBarSize;
                return e;
            }
            set {
                if (value == eBarSizes.DEFAULT_VALUE) _iBarSize = Int32.MinValue;
                else _iBarSize = (int)value;
            }
        }
        public eHookBendingRadiusOptions eBendingRadius {
            // BAR_DIAMETER_TIMES_2_5 is 0 and BAR_DIAMETER_TIMES_5_0 is 1. The enum names the
            // factor only and does no arithmetic.
            get {
                eHookBendingRadiusOptions e = eHookBendingRadiusOptions.DEFAULT_VALUE;
                if (_iHookBendingRadius == Int32.MinValue) e = eHookBendingRadiusOptions.DEFAULT_VALUE;
                else e = (eHookBendingRadiusOptions)_iHookBendingRadius;
                return e;
            }
            set {
                if (value == eHookBendingRadiusOptions.DEFAULT_VALUE) _iHookBendingRadius = Int32.MinValue;
                else _iHookBendingRadius = (int)value;
            }
        }


        // Safety properties
        public eConcreteCoverAutomaticOrCustomOptions eConcreteCoverAutomaticOrCustom {
            // A stored 1 reads as CUSTOM. Int32.MinValue, or a stored 2, reads as DEFAULT_VALUE.
            get {
                eConcreteCoverAutomaticOrCustomOptions e = eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE;
                if (_iConcreteCoverAutomaticOrCustom == Int32.MinValue) e = eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE;
                else e = (eConcreteCoverAutomaticOrCustomOptions)_iConcreteCoverAutomaticOrCustom;
                return e;
            }
            set {
                if (value == eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE) _iConcreteCoverAutomaticOrCustom = Int32.MinValue;
                else _iConcreteCoverAutomaticOrCustom = (int)value;
            }
        }
        /// <summary>
        /// The last wrapper, following the same Int32.MinValue scheme: setting YES stores 1 and
        /// setting NO stores 0.
        /// </summary>
        public eOpenCapacityCheckCalculatorOptions eOpenCapacityCheckCalculator {
            get {
                eOpenCapacityCheckCalculatorOptions e = eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE;
                if (_iOpenCapacityCheckCalculator == Int32.MinValue) e = eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE;
                else e = (eOpenCapacityCheckCalculatorOptions)_iOpenCapacityCheckCalculator;
                return e;
            }
            set {
                if (value == eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE) _iOpenCapacityCheckCalculator = Int32.MinValue;
                else _iOpenCapacityCheckCalculator = (int)value;
            }
        }

    }
}
