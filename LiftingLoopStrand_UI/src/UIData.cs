/*
 * Holds the plugin dialog's input values, each bound through its StructuresField attribute name.
 * Most option settings are stored as raw ints, and each one has a typed enum property that reads
 * and writes it. Every such property uses the same mapping: a stored int.MinValue reads as the
 * enum's DEFAULT_VALUE, and writing DEFAULT_VALUE stores int.MinValue. Any other value is cast
 * straight through in both directions with no range check. The double, string and remaining int
 * fields are plain values with no wrapper.
 */
using System;
using Tekla.Structures.Plugins;

namespace LiftingLoopStrand_UI_Namespace
{
    public class UIData
    {
        //Common fields
        [Tekla.Structures.Plugins.StructuresField("AnchorTopOption")]
        public int _iLoopTopAngles;
        /// <summary>
        /// The string in each StructuresField tag is the attribute name that the Tekla plugin
        /// framework matches to this field. Changing the string binds the field to a different
        /// attribute. The field name can change freely.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("AnchorTopLenSelect")]
        public int _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom;
        [Tekla.Structures.Plugins.StructuresField("BendingRadius")]
        public double dBendingRadius;
        /// <summary>
        /// Backing int for eRightLoopBendingType, holding an eBendingTypes code from 0 to 4, or
        /// int.MinValue when unset.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("AnchorRightSkew")]
        public int _iLoopRightBending;
        /// <summary>
        /// Backing int for eLeftLoopBendingType. It is stored apart from the right side, so the two
        /// sides can take different bending types.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("AnchorLeftSkew")]
        public int _iLoopLeftBending;
        [Tekla.Structures.Plugins.StructuresField("AnchorTopLength")]
        public double dLoopTopLength;
        [Tekla.Structures.Plugins.StructuresField("AnchorLeftVertLen")]
        public double dLoopLeftVerticalLength;
        [Tekla.Structures.Plugins.StructuresField("ALeftVertLenOpenin")]
        public double dLoopLeftVerticalLengthFromOpening;
        [Tekla.Structures.Plugins.StructuresField("AnchorRightVertLen")]
        public double dLoopRightVerticalLength;
        [Tekla.Structures.Plugins.StructuresField("ARightVertLenOpen")]
        public double dLoopRightVerticalLengthFromOpening;
        /// <summary>
        /// Backing int for eLoopLengthType, which picks one of three ways of defining the loop
        /// length (codes 0 to 2).
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("AnchorLengthType")]
        public int _iLoopLengthType;
        [Tekla.Structures.Plugins.StructuresField("AnchorLength")]
        public double dLoopLength;
        [Tekla.Structures.Plugins.StructuresField("AnchorLength2")]
        public double dLoopLength2;

        /// <summary>
        /// Despite the grout name, this int backs eRecessCreation: 0 means NO_RECESS and 1 means
        /// CREATE_RECESS.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("AnchorGroutType")]
        public int _iLoopGroutType;
        [Tekla.Structures.Plugins.StructuresField("GroutInclntnWidth")]
        public double dGroutInclinationWidth;
        [Tekla.Structures.Plugins.StructuresField("GroutHeight")]
        public double dGroutHeight;
        [Tekla.Structures.Plugins.StructuresField("OffsetFromRebar")]
        public double dGroutOffsetFromRebar;

        /// <summary>
        /// Backing int for eGradeAndSize, holding codes 0 to 4.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("GradeAndSize")]
        public int _iGradeAndSize;
        /// <summary>
        /// Backing int for eNumberOfStrands; 0 means automatic and 1 to 4 give the strand count
        /// itself.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("NumberOfStrands")]
        public int _iNumberOfStrands;
        [Tekla.Structures.Plugins.StructuresField("AnchorPrefix")]
        public string sLoopPrefix;
        [Tekla.Structures.Plugins.StructuresField("AnchorStartNumber")]
        public int iLoopStartNumber;
        [Tekla.Structures.Plugins.StructuresField("ProductName")]
        public string sProductName;
        [Tekla.Structures.Plugins.StructuresField("Description")]
        public string sProductDescription;
        [Tekla.Structures.Plugins.StructuresField("ProductCode")]
        public string sProductCode;
        [Tekla.Structures.Plugins.StructuresField("Finish")]
        public string sFinish;
        [Tekla.Structures.Plugins.StructuresField("ProductUnit")]
        public string sProductUnit;
        [Tekla.Structures.Plugins.StructuresField("ProductWeight")]
        public double dProductWeight;

        [Tekla.Structures.Plugins.StructuresField("AngleOfLifting")]
        public double dAngleOfLifting;
        [Tekla.Structures.Plugins.StructuresField("DynamicCoefficient")]
        public double dDynamicCoefficient;
        [Tekla.Structures.Plugins.StructuresField("PercentOfElemWeight")]
        public double dLoopPercentOfElementWeight;
        /// <summary>
        /// Backing int for eLiftingStrength, holding an index rather than the strength itself. For
        /// example, a stored 3 reads back as INDEX_25.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("LiftingStrength")]
        public int _iLiftingStrength;
        /// <summary>
        /// Backing int for eBondCondition: 0 means GOOD and 1 means NOT_GOOD.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("BondConditions")]
        public int _iBondConditions;
        [Tekla.Structures.Plugins.StructuresField("LiftingDeviceDiam")]
        public double dLiftingDeviceDiameter;
        /// <summary>
        /// Unlike the other option fields this one is a double, yet it holds the same integer codes
        /// through eBentWithinPipe. Writing a code widens the int to double exactly, so the
        /// int.MinValue comparison in the getter still matches. Reading casts the double to the
        /// enum by truncating toward zero, so a stored 0.7 would read as NO.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("BentWithinPipe")]
        public double _iStrandBentWithinPipe;

        /// <summary>
        /// Backing int for eConcreteCoverAutomaticOrCustom: 0 means automatic and 1 means custom.
        /// The three cover doubles below are plain values that this class never ties to the mode.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("ConcCoverAutomCstm")]
        public int _iConcreteCoverAutomaticOrCustom;
        [Tekla.Structures.Plugins.StructuresField("ConcreteCover")]
        public double dConcreteCoverThicknessOnStraightPart;
        [Tekla.Structures.Plugins.StructuresField("ConcreteCoverBend")]
        public double dConcreteCoverThicknessAtBending;
        [Tekla.Structures.Plugins.StructuresField("CoverTolerance")]
        public double dConcreteCoverTolerance;

        /// <summary>
        /// Backing int for eOpenCapacityCheckCalculator: 0 means NO and 1 means YES.
        /// </summary>
        [Tekla.Structures.Plugins.StructuresField("OpenCapacityCalc")]
        public int _iOpenCapacityCheckCalculator;

        /// <summary>
        /// Enum to set whether the strand is bent within a pipe
        /// </summary>
        public enum eBentWithinPipeOptions
        {
            /// <summary>
            /// NO and YES match the stored codes 0 and 1. DEFAULT_VALUE takes the next implicit
            /// value, 2, so a stored 2 also reads back as DEFAULT_VALUE.
            /// </summary>
            NO = 0,
            YES = 1,
            DEFAULT_VALUE,
        }//--eBentWithinPipeOptions
        /// <summary>
        /// Reads and writes _iStrandBentWithinPipe, converting between the enum and its double
        /// storage.
        /// </summary>
        public eBentWithinPipeOptions eBentWithinPipe
        {
            get
            {
                // This initial value is always overwritten by one of the two branches below.
                eBentWithinPipeOptions eBentWithinPipeVar = eBentWithinPipeOptions.DEFAULT_VALUE;
                // The sentinel check must come before the cast, because casting int.MinValue would
                // give an unnamed enum value, not DEFAULT_VALUE.
                if (_iStrandBentWithinPipe == int.MinValue)
                    eBentWithinPipeVar = eBentWithinPipeOptions.DEFAULT_VALUE;
                else
                    eBentWithinPipeVar = (eBentWithinPipeOptions)_iStrandBentWithinPipe;
                return eBentWithinPipeVar;
            }
            set
            {
                // Writing DEFAULT_VALUE stores int.MinValue rather than the enum's own numeric
                // value of 2, so it reads back through the sentinel branch.
                if (value == eBentWithinPipeOptions.DEFAULT_VALUE) _iStrandBentWithinPipe = int.MinValue;
                else _iStrandBentWithinPipe = (int)value;
            }
        }//--eBentWithinPipe

        /// <summary>
        /// Enum to set the opening and rotation angles of the loop top
        /// </summary>
        public enum eLoopTopAngles
        {
            /// <summary>
            /// Codes 0 to 3 name the opening and rotation pairs, and DEFAULT_VALUE implicitly
            /// becomes 4.
            /// </summary>
            OPENING_0_ROTATION_0 = 0,
            OPENING_0_ROTATION_15 = 1,
            OPENING_30_ROTATION_15 =2,
            OPENING_45_ROTATION_22_5 = 3,
            DEFAULT_VALUE, 
        }//--eLoopTopAngles
        /// <summary>
        /// Wraps _iLoopTopAngles, bound to the AnchorTopOption attribute.
        /// </summary>
        public eLoopTopAngles eLoopTopOpeningAndRotationAngle
        {
            get
            {
                eLoopTopAngles eLoopTopOpeningAndRotationAngleVar = eLoopTopAngles.DEFAULT_VALUE;
                // A stored value outside 0 to 4 other than int.MinValue, such as 9, is cast
                // unchanged and matches no named member.
                if (_iLoopTopAngles == int.MinValue)
                    eLoopTopOpeningAndRotationAngleVar = eLoopTopAngles.DEFAULT_VALUE;
                else
                    eLoopTopOpeningAndRotationAngleVar = (eLoopTopAngles)_iLoopTopAngles;
                return eLoopTopOpeningAndRotationAngleVar;
            }
            set
            {
                // Writing DEFAULT_VALUE stores int.MinValue, so the getter's first branch maps it
                // back.
                if (value == eLoopTopAngles.DEFAULT_VALUE) _iLoopTopAngles = int.MinValue;
                else _iLoopTopAngles = (int)value;
            }
        }//--eLoopTopOpeningAndRotationAngle

        /// <summary>
        /// Enum to set the lifting strength
        /// </summary>
        public enum eLiftingStrengths
        {
            /// <summary>
            /// Nine indices take codes 0 to 8 in order, so DEFAULT_VALUE is implicitly 9.
            /// </summary>
            INDEX_12 = 0,
            INDEX_16 = 1,
            INDEX_20 = 2,
            INDEX_25 = 3,
            INDEX_30 = 4,
            INDEX_35 = 5,
            INDEX_40 = 6,
            INDEX_45 = 7,
            INDEX_50 = 8,
            DEFAULT_VALUE,
        }//--eLiftingStrengths
        /// <summary>
        /// Wraps _iLiftingStrength.
        /// </summary>
        public eLiftingStrengths eLiftingStrength
        {
            get
            {
                eLiftingStrengths eLiftingStrenghtVar = eLiftingStrengths.DEFAULT_VALUE;
                // There is no range check, so a stored 12 reads as (eLiftingStrengths)12, which
                // matches no named member.
                if (_iLiftingStrength == int.MinValue)
                    eLiftingStrenghtVar = eLiftingStrengths.DEFAULT_VALUE;
                else
                    eLiftingStrenghtVar = (eLiftingStrengths)_iLiftingStrength;
                return eLiftingStrenghtVar;
            }
            set
            {
                // Writing DEFAULT_VALUE stores int.MinValue instead of 9.
                if (value == eLiftingStrengths.DEFAULT_VALUE) _iLiftingStrength = int.MinValue;
                else _iLiftingStrength = (int)value;
            }
        }//--eLiftingStrengths

        /// <summary>
        /// Enum to set the bond conditions
        /// </summary>
        public enum eBondConditions
        {
            /// <summary>
            /// GOOD is 0, NOT_GOOD is 1, and DEFAULT_VALUE is implicitly 2.
            /// </summary>
            GOOD = 0,
            NOT_GOOD = 1,
            DEFAULT_VALUE,
        }//--eBondConditions
        /// <summary>
        /// Wraps _iBondConditions.
        /// </summary>
        public eBondConditions eBondCondition
        {
            get
            {
                eBondConditions eBondConditionVar = eBondConditions.DEFAULT_VALUE;
                if (_iBondConditions == int.MinValue)
                    eBondConditionVar = eBondConditions.DEFAULT_VALUE;
                else
                    eBondConditionVar = (eBondConditions)_iBondConditions;
                return eBondConditionVar;
            }
            set
            {
                if (value == eBondConditions.DEFAULT_VALUE) _iBondConditions = int.MinValue;
                else _iBondConditions = (int)value;
            }
        }//--eBondConditions

        /// <summary>
        /// Enum to set whether a recess is created
        /// </summary>
        public enum eRecessCreationOptions
        {
            /// <summary>
            /// NO_RECESS is 0, CREATE_RECESS is 1, and DEFAULT_VALUE is implicitly 2.
            /// </summary>
            NO_RECESS = 0,
            CREATE_RECESS = 1,
            DEFAULT_VALUE,
        }//--eRecessCreationOptions
        /// <summary>
        /// Reads and writes _iLoopGroutType, the field bound to the AnchorGroutType attribute.
        /// </summary>
        public eRecessCreationOptions eRecessCreation
        {
            get
            {
                eRecessCreationOptions eRecessCreationVar = eRecessCreationOptions.DEFAULT_VALUE;
                if (_iLoopGroutType == int.MinValue)
                    eRecessCreationVar = eRecessCreationOptions.DEFAULT_VALUE;
                else
                    eRecessCreationVar = (eRecessCreationOptions)_iLoopGroutType;
                return eRecessCreationVar;
            }
            set
            {
                if (value == eRecessCreationOptions.DEFAULT_VALUE) _iLoopGroutType = int.MinValue;
                else _iLoopGroutType = (int)value;
            }
        }//--eRecessCreation

        /// <summary>
        /// Enum to set the bending type of the loop sides
        /// </summary>
        public enum eBendingTypes
        {
            /// <summary>
            /// Codes 0 to 4 name the bending choices and DEFAULT_VALUE is implicitly 5. One enum
            /// serves both loop sides.
            /// </summary>
            NOT_BENT = 0,
            BENT_FROM_ELEMENT_TOP = 1,
            BENT_BEFORE_OPENING_INSIDE_ELEMENT = 2,
            BENT_FROM_ELEMENT_TOP_TO_OPPOSITE_DIRECTION = 3,
            BENT_BEFORE_OPENING_INSIDE_ELEMENT_TO_OPPOSITE_DIRECTION = 4,
            DEFAULT_VALUE,
        }//--eBendingTypes
        /// <summary>
        /// Wraps _iLoopLeftBending, bound to the AnchorLeftSkew attribute.
        /// </summary>
        public eBendingTypes eLeftLoopBendingType
        {
            get
            {
                eBendingTypes eLeftLoopBendingTypeVar = eBendingTypes.DEFAULT_VALUE;
                if (_iLoopLeftBending == int.MinValue)
                    eLeftLoopBendingTypeVar = eBendingTypes.DEFAULT_VALUE;
                else
                    eLeftLoopBendingTypeVar = (eBendingTypes)_iLoopLeftBending;
                return eLeftLoopBendingTypeVar;
            }
            set
            {
                if (value == eBendingTypes.DEFAULT_VALUE) _iLoopLeftBending = int.MinValue;
                else _iLoopLeftBending = (int)value;
            }
        }//--eLeftLoopBendingType
        /// <summary>
        /// Wraps _iLoopRightBending with the same mapping. Setting it leaves the left side
        /// unchanged.
        /// </summary>
        public eBendingTypes eRightLoopBendingType
        {
            get
            {
                eBendingTypes eRightLoopBendingTypeVar = eBendingTypes.DEFAULT_VALUE;
                if (_iLoopRightBending == int.MinValue)
                    eRightLoopBendingTypeVar = eBendingTypes.DEFAULT_VALUE;
                else
                    eRightLoopBendingTypeVar = (eBendingTypes)_iLoopRightBending;
                return eRightLoopBendingTypeVar;
            }
            set
            {
                if (value == eBendingTypes.DEFAULT_VALUE) _iLoopRightBending = int.MinValue;
                else _iLoopRightBending = (int)value;
            }
        }//--eRightLoopBendingType

        /// <summary>
        /// Enum to set whether the loop extrusion out of concrete is automatic or customized
        /// </summary>
        public enum eLoopExtrusionFromConcreteAutomaticOrCustomOptions
        {
            /// <summary>
            /// AUTOMATIC is 0, CUSTOM is 1, and DEFAULT_VALUE is implicitly 2.
            /// </summary>
            AUTOMATIC = 0,
            CUSTOM = 1,
            DEFAULT_VALUE,
        }//--eLoopExtrusionFromConcreteAutomaticOrCustomOptions
        /// <summary>
        /// Wraps _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom, bound to the AnchorTopLenSelect
        /// attribute.
        /// </summary>
        public eLoopExtrusionFromConcreteAutomaticOrCustomOptions eLoopExtrusionOutOfConcreteType
        {
            get
            {
                eLoopExtrusionFromConcreteAutomaticOrCustomOptions eLoopExtrusionFromConcreteAutomaticOrCustomOptionsVar = eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE;
                if (_iLoopTopExtrusionOutOfConcreteAutomaticOrCustom == int.MinValue)
                    eLoopExtrusionFromConcreteAutomaticOrCustomOptionsVar = eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE;
                else
                    eLoopExtrusionFromConcreteAutomaticOrCustomOptionsVar = (eLoopExtrusionFromConcreteAutomaticOrCustomOptions)_iLoopTopExtrusionOutOfConcreteAutomaticOrCustom;
                return eLoopExtrusionFromConcreteAutomaticOrCustomOptionsVar;
            }
            set
            {
                if (value == eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE) _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom = int.MinValue;
                else _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom = (int)value;
            }
        }//--eLoopExtrusionOutOfConcreteType
        
        /// <summary>
        /// Enum to set how the loop length is defined
        /// </summary>
        public enum eLoopLenghtOptions
        {
            /// <summary>
            /// Codes 0 to 2 select the length definition and DEFAULT_VALUE is implicitly 3.
            /// </summary>
            FIXED_BAR_LENGTH = 0,
            ANCHORING_LENGTH_GIVEN_BY_USER = 1,
            ANCHORING_LENGTH_BY_LIFTING_STRENGTH = 2,
            DEFAULT_VALUE,
        }//--eLoopLenghtOptions
        /// <summary>
        /// Wraps _iLoopLengthType, bound to the AnchorLengthType attribute.
        /// </summary>
        public eLoopLenghtOptions eLoopLengthType
        {
            get
            {
                eLoopLenghtOptions eLoopLengthOptionsVar = eLoopLenghtOptions.DEFAULT_VALUE;
                if (_iLoopLengthType == int.MinValue)
                    eLoopLengthOptionsVar = eLoopLenghtOptions.DEFAULT_VALUE;
                else
                    eLoopLengthOptionsVar = (eLoopLenghtOptions)_iLoopLengthType;
                return eLoopLengthOptionsVar;
            }
            set
            {
                if (value == eLoopLenghtOptions.DEFAULT_VALUE) _iLoopLengthType = int.MinValue;
                else _iLoopLengthType = (int)value;
            }
        }//--eLoopLengthType

        /// <summary>
        /// Enum to set the type of grade and size of the strands
        /// </summary>
        public enum eGradeAndSizeOptions
        {
            /// <summary>
            /// Codes 0 to 4 each name a grade and size pair, and DEFAULT_VALUE is implicitly 5.
            /// </summary>
            GRADE_1570_1770_SIZE_9_3 = 0,
            GRADE_1570_1770_SIZE_12_5 = 1,
            GRADE_1630_1860_SIZE_9_6 = 2,
            GRADE_1630_1860_SIZE_12_5 = 3,
            GRADE_1630_1860_SIZE_12_9 = 4,
            DEFAULT_VALUE,
        }//--eGradeAndSizeOptions
        /// <summary>
        /// Wraps _iGradeAndSize.
        /// </summary>
        public eGradeAndSizeOptions eGradeAndSize
        {
            get
            {
                eGradeAndSizeOptions eGradeAndSizeOptionsVar = eGradeAndSizeOptions.DEFAULT_VALUE;
                if (_iGradeAndSize == int.MinValue)
                    eGradeAndSizeOptionsVar = eGradeAndSizeOptions.DEFAULT_VALUE;
                else
                    eGradeAndSizeOptionsVar = (eGradeAndSizeOptions)_iGradeAndSize;
                return eGradeAndSizeOptionsVar;
            }
            set
            {
                if (value == eGradeAndSizeOptions.DEFAULT_VALUE) _iGradeAndSize = int.MinValue;
                else _iGradeAndSize = (int)value;
            }
        }//--eGradeAndSize

        /// <summary>
        /// Enum to set the number of strands in bundle
        /// </summary>
        public enum eNumberOfStrandOptions
        {
            /// <summary>
            /// Each N_STRANDS_n member equals n, so casting it to int gives the strand count for 1
            /// to 4. A 0 means automatic rather than zero strands, and DEFAULT_VALUE is implicitly
            /// 5.
            /// </summary>
            N_STRANDS_AUTOMATIC = 0,
            N_STRANDS_1 = 1,
            N_STRANDS_2 = 2,
            N_STRANDS_3 = 3,
            N_STRANDS_4 = 4,
            DEFAULT_VALUE,
        }//--eNumberOfStrandOptions
        /// <summary>
        /// Wraps _iNumberOfStrands. A stored 5 reads as DEFAULT_VALUE, just as int.MinValue does.
        /// </summary>
        public eNumberOfStrandOptions eNumberOfStrands
        {
            get
            {
                eNumberOfStrandOptions eNumberOfStrandOptionsVar = eNumberOfStrandOptions.DEFAULT_VALUE;
                if (_iNumberOfStrands == int.MinValue)
                    eNumberOfStrandOptionsVar = eNumberOfStrandOptions.DEFAULT_VALUE;
                else
                    eNumberOfStrandOptionsVar = (eNumberOfStrandOptions)_iNumberOfStrands;
                return eNumberOfStrandOptionsVar;
            }
            set
            {
                if (value == eNumberOfStrandOptions.DEFAULT_VALUE) _iNumberOfStrands = int.MinValue;
                else _iNumberOfStrands = (int)value;
            }
        }//--eNumberOfStrands

        /// <summary>
        /// Enum to set the type of concrete cover is defined automatically or customized
        /// </summary>
        public enum eConcreteCoverAutomaticOrCustomOptions
        {
            /// <summary>
            /// AUTOMATIC is 0, CUSTOM is 1, and DEFAULT_VALUE is implicitly 2.
            /// </summary>
            AUTOMATIC = 0,
            CUSTOM = 1,
            DEFAULT_VALUE,
        }//--eConcreteCoverAutomaticOrCustomOptions
        /// <summary>
        /// Wraps _iConcreteCoverAutomaticOrCustom, bound to the ConcCoverAutomCstm attribute.
        /// </summary>
        public eConcreteCoverAutomaticOrCustomOptions eConcreteCoverAutomaticOrCustom
        {
            get
            {
                eConcreteCoverAutomaticOrCustomOptions eConcreteCoverAutomaticOrCustomOptionsVar = eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE;
                if (_iConcreteCoverAutomaticOrCustom == int.MinValue)
                    eConcreteCoverAutomaticOrCustomOptionsVar = eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE;
                else
                    eConcreteCoverAutomaticOrCustomOptionsVar = (eConcreteCoverAutomaticOrCustomOptions)_iConcreteCoverAutomaticOrCustom;
                return eConcreteCoverAutomaticOrCustomOptionsVar;
            }
            set
            {
                if (value == eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE) _iConcreteCoverAutomaticOrCustom = int.MinValue;
                else _iConcreteCoverAutomaticOrCustom = (int)value;
            }
        }//--eConcreteCoverAutomaticOrCustom

        /// <summary>
        /// Enum to set the type of open capacity calculator to be run or not
        /// </summary>
        public enum eOpenCapacityCheckCalculatorOptions
        {
            /// <summary>
            /// NO is 0, YES is 1, and DEFAULT_VALUE is implicitly 2.
            /// </summary>
            NO = 0,
            YES = 1,
            DEFAULT_VALUE,
        }//--eOpenCapacityCheckCalculatorOptions
        /// <summary>
        /// Wraps _iOpenCapacityCheckCalculator, bound to the OpenCapacityCalc attribute, with the
        /// same sentinel mapping as the other properties.
        /// </summary>
        public eOpenCapacityCheckCalculatorOptions eOpenCapacityCheckCalculator
        {
            get
            {
                eOpenCapacityCheckCalculatorOptions eOpenCapacityCheckCalculatorVar = eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE;
                if (_iOpenCapacityCheckCalculator == int.MinValue)
                    eOpenCapacityCheckCalculatorVar = eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE;
                else
                    eOpenCapacityCheckCalculatorVar = (eOpenCapacityCheckCalculatorOptions)_iOpenCapacityCheckCalculator;
                return eOpenCapacityCheckCalculatorVar;
            }
            set
            {
                if (value == eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE) _iOpenCapacityCheckCalculator = int.MinValue;
                else _iOpenCapacityCheckCalculator = (int)value;
            }
        }//--eOpenCapacityCheckCalculator

    }//--Class
}
