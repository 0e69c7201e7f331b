/*
 * Holds the loop anchor plugin's dialog values. Each public field is bound by Tekla's
 * StructuresField attribute to the plugin attribute named in the string. Every underscore-prefixed
 * int except _iHookBendingRadius stores a choice as a plain int code. A property in the aggregate
 * region casts that code to a nested enum and back. Each such property uses int.MinValue as the
 * marker for DEFAULT_VALUE, and no property range-checks the int it casts.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using Tekla.Structures.Plugins;

namespace RalvaDex
{
    /// <summary>
    /// Only int.MinValue reads back as DEFAULT_VALUE. An int field that still holds the language
    /// default of 0 reads through its property as the enum's first member.
    /// </summary>
    public class UIData
    {
        #region Variables directly loaded from user interface
        //Anchor Top
        [StructuresField("AnchorTopOption")]
        public int _iLoopTopAngles;

        /// <summary>
        /// Holds an eLoopExtrusionFromConcreteAutomaticOrCustomOptions code. Go through
        /// eLoopExtrusionOutOfConcreteType so that the int.MinValue marker is handled.
        /// </summary>
        [StructuresField("AnchorTopLenSelect")]
        public int _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom;

        //Anchor Right
        [StructuresField("AnchorRightSkew")]
        public int _iLoopRightBending;

        //Anchor Left
        [StructuresField("AnchorLeftSkew")]
        public int _iLoopLeftBending;


        /// <summary>
        /// The double fields have no enum wrapper and no marker check, so callers get them exactly
        /// as stored.
        /// </summary>
        [StructuresField("AnchorTopLength")]
        public double dAnchorTopLength;


        /// <summary>
        /// The binding rests on the attribute string, not the field name. Renaming a field is
        /// harmless, but editing a string such as ALeftVertLenOpenin breaks its link to the dialog
        /// attribute.
        /// </summary>
        [StructuresField("AnchorLeftVertLen")]
        public double dAnchorLeftVerticalLength;
        [StructuresField("ALeftVertLenOpenin")]
        public double dAnchorLeftVerticalLengthFromOpening;

        /// <summary>
        /// Mirrors the left-side pair. Left and right are separate attributes, so each side keeps
        /// its own lengths.
        /// </summary>
        [StructuresField("AnchorRightVertLen")]
        public double dAnchorRightVerticalLength;
        [StructuresField("ARightVertLenOpen")]
        public double dAnchorRightVerticalLengthFromOpening;

        //Bending Radius
        [StructuresField("AnchorHookBRad")]
        public int _iHookBendingRadius;

        //Round Recess
        [StructuresField("AnchorGroutType")]
        public int _iRecessCreation;

        /// <summary>
        /// These three recess geometry doubles sit beside _iRecessCreation. Nothing in this class
        /// ties their use to whether the recess choice is CREATE_RECESS.
        /// </summary>
        [StructuresField("GroutInclntnWidth")]
        public double dGroutInclinationWidth;

        [StructuresField("GroutHeight")]
        public double dGroutHeight;

        [StructuresField("OffsetFromRebar")]
        public double dGroutOffsetFromRebar;

        //Round Bar
        [StructuresField("AnchorGrade")]
        public int _iBarGrade;

        /// <summary>
        /// Holds an eLoopSizes code. 0 is INDEX_SIZE_AUTOMATIC and 1 to 10 follow the enum's
        /// declaration order, so reordering that enum changes what stored codes mean.
        /// </summary>
        [StructuresField("AnchorSize")]
        public int _iLoopSize;

        //Entry Text
        [StructuresField("AnchorPrefix")]
        public string sAnchorPrefix;
        /// <summary>
        /// A plain int with no property or marker handling, unlike the underscore-prefixed choice
        /// fields.
        /// </summary>
        [StructuresField("AnchorStartNumber")]
        public int iAnchorStartNumber;

        //Product Name
        [StructuresField("Description")]
        public string sProductDescription;
        /// <summary>
        /// The string fields have no wrapper. One that is never assigned stays null, so readers
        /// must allow for null as well as empty.
        /// </summary>
        [StructuresField("ProductCode")]
        public string sProductCode;
        [StructuresField("Finish")]
        public string sFinish;
        [StructuresField("ProductUnit")]
        public string sProductUnit;
        /// <summary>
        /// DefaultUIValues gives 0.0 as this weight's default.
        /// </summary>
        [StructuresField("ProductWeight")]
        public double dProductWeight;

        //Capacity Check
        [StructuresField("AngleOfLifting")]
        public double dAngleOfLifting;
        /// <summary>
        /// A plain double factor, defaulting to 1.6 in DefaultUIValues.CapacityCheck.
        /// </summary>
        [StructuresField("DynamicCoefficient")]
        public double dDynamicCoefficient;
        /// <summary>
        /// Defaults to 50.0 in DefaultUIValues.CapacityCheck, so it is kept as a percentage rather
        /// than a fraction.
        /// </summary>
        [StructuresField("PercentOfElemWeight")]
        public double dLoopPercentOfElementWeight;
        /// <summary>
        /// Holds an eConcreteCoverAutomaticOrCustomOptions code, read and written through
        /// eConcreteCoverAutomaticOrCustom.
        /// </summary>
        [StructuresField("ConcCoverAutomCstm")]
        public int _iConcreteCoverAutomaticOrCustom;
        /// <summary>
        /// The cover thickness and tolerance are plain doubles, defaulting to 30.0 and 10.0 in
        /// DefaultUIValues.CapacityCheck.
        /// </summary>
        [StructuresField("ConcreteCover")]
        public double dConcreteCoverThickness;
        [StructuresField("CoverTolerance")]
        public double dConcreteCoverTolerance;
        /// <summary>
        /// Holds an eOpenCapacityCheckCalculatorOptions code, 0 for NO and 1 for YES.
        /// </summary>
        [StructuresField("OpenCapacityCalc")]
        public int _iOpenCapacityCheckCalculator;
        #endregion

        #region Aggregate Parameters
        /// <summary>
        /// Member order is the stored code: OPENING_30_ROTATION_0 is 0 and OPENING_30_ROTATION_15
        /// is 1. DEFAULT_VALUE comes last, and the setter never writes its index of 2.
        /// </summary>
        public enum eLoopTopAngles { OPENING_30_ROTATION_0, OPENING_30_ROTATION_15, DEFAULT_VALUE }
        /// <summary>
        /// A stored 1 reads as OPENING_30_ROTATION_15 and int.MinValue reads as DEFAULT_VALUE. A
        /// stored 7 is cast without any check into an undefined eLoopTopAngles value.
        /// </summary>
        public eLoopTopAngles eLoopTopOpeningAndRotationAngle
        {
            get
            {
                // Both branches below overwrite this initial value. The marker test comes first so
                // that int.MinValue is not cast into an undefined member.
                eLoopTopAngles eReturnedValue = eLoopTopAngles.DEFAULT_VALUE;
                //Convert back to actual values and units
                if (_iLoopTopAngles == int.MinValue)
                    eReturnedValue = eLoopTopAngles.DEFAULT_VALUE;
                else
                    eReturnedValue = (eLoopTopAngles)_iLoopTopAngles;

                return eReturnedValue;
            }
            // Writing DEFAULT_VALUE stores int.MinValue instead of its index, so a round trip
            // keeps the marker form that the getter tests for.
            set
            {
                //Save as properly formated
                if (value == eLoopTopAngles.DEFAULT_VALUE)
                    _iLoopTopAngles = int.MinValue;
                else
                    _iLoopTopAngles = (int)value;
            }
        }

        /// <summary>
        /// Also used by DefaultUIValues for LoopExtrusionFromConcrete and
        /// AnchorTopLenghtAutomaticOrCustom. AUTOMATIC is 0 and CUSTOM is 1.
        /// </summary>
        public enum eLoopExtrusionFromConcreteAutomaticOrCustomOptions { AUTOMATIC, CUSTOM, DEFAULT_VALUE }
        /// <summary>
        /// Property and field names differ here: this wraps
        /// _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom, which binds to AnchorTopLenSelect.
        /// </summary>
        public eLoopExtrusionFromConcreteAutomaticOrCustomOptions eLoopExtrusionOutOfConcreteType
        {
            get
            {
                eLoopExtrusionFromConcreteAutomaticOrCustomOptions eReturnedValue = eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE;
                //Convert back to actual values and units
                if (_iLoopTopExtrusionOutOfConcreteAutomaticOrCustom == int.MinValue)
                    eReturnedValue = eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE;
                else
                    eReturnedValue = (eLoopExtrusionFromConcreteAutomaticOrCustomOptions)_iLoopTopExtrusionOutOfConcreteAutomaticOrCustom;

                return eReturnedValue;
            }
            set
            {
                //Save as properly formated
                if (value == eLoopExtrusionFromConcreteAutomaticOrCustomOptions.DEFAULT_VALUE)
                    _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom = int.MinValue;
                else
                    _iLoopTopExtrusionOutOfConcreteAutomaticOrCustom = (int)value;
            }
        }

        /// <summary>
        /// One enum serves both sides. Its codes are 0 straight, 1 and 2 for the two bent forms,
        /// and 3 for DEFAULT_VALUE, which is never stored.
        /// </summary>
        public enum eBendingTypes { ANCHOR_STRAIGHT, ANCHOR_BENDED_FROM_ELEMENT_TOP, ANCHOR_BENDED_OPENING_INSIDE_ELEMENT, DEFAULT_VALUE }
        /// <summary>
        /// Wraps _iLoopLeftBending, which binds to AnchorLeftSkew.
        /// </summary>
        public eBendingTypes eLeftLoopBendingType
        {
            get
            {
                eBendingTypes eReturnedValue = eBendingTypes.DEFAULT_VALUE;
                //Convert back to actual values and units
                if (_iLoopLeftBending == int.MinValue)
                    eReturnedValue = eBendingTypes.DEFAULT_VALUE;
                else
                    eReturnedValue = (eBendingTypes)_iLoopLeftBending;

                return eReturnedValue;
            }
            set
            {
                //Save as properly formated
                if (value == eBendingTypes.DEFAULT_VALUE)
                    _iLoopLeftBending = int.MinValue;
                else
                    _iLoopLeftBending = (int)value;
            }
        }
        /// <summary>
        /// Same conversion as eLeftLoopBendingType but on _iLoopRightBending. A change to the
        /// marker rule has to be repeated in every property in this region.
        /// </summary>
        public eBendingTypes eRightLoopBendingType
        {
            get
            {
                eBendingTypes eReturnedValue = eBendingTypes.DEFAULT_VALUE;
                //Convert back to actual values and units
                if (_iLoopRightBending == int.MinValue)
                    eReturnedValue = eBendingTypes.DEFAULT_VALUE;
                else
                    eReturnedValue = (eBendingTypes)_iLoopRightBending;

                return eReturnedValue;
            }
            set
            {
                //Save as properly formated
                if (value == eBendingTypes.DEFAULT_VALUE)
                    _iLoopRightBending = int.MinValue;
                else
                    _iLoopRightBending = (int)value;
            }
        }

        /// <summary>
        /// NO_RECESS is 0 and CREATE_RECESS is 1, so an unset field at 0 reads as no recess.
        /// </summary>
        public enum eRecessCreationOptions { NO_RECESS, CREATE_RECESS, DEFAULT_VALUE }
        /// <summary>
        /// Wraps _iRecessCreation, which binds to AnchorGroutType.
        /// </summary>
        public eRecessCreationOptions eRecessCreation
        {
            get
            {
                eRecessCreationOptions eReturnedValue = eRecessCreationOptions.DEFAULT_VALUE;
                //Convert back to actual values and units
                if (_iRecessCreation == int.MinValue)
                    eReturnedValue = eRecessCreationOptions.DEFAULT_VALUE;
                else
                    eReturnedValue = (eRecessCreationOptions)_iRecessCreation;

                return eReturnedValue;
            }
            set
            {
                //Save as properly formated
                if (value == eRecessCreationOptions.DEFAULT_VALUE)
                    _iRecessCreation = int.MinValue;
                else
                    _iRecessCreation = (int)value;
            }
        }

        /// <summary>
        /// Only one real grade is defined. A stored 1 casts to DEFAULT_VALUE, and any larger code
        /// gives an undefined value.
        /// </summary>
        public enum eBarGrades { INDEX_S235JR, DEFAULT_VALUE }
        /// <summary>
        /// Wraps _iBarGrade with the same int.MinValue marker rule.
        /// </summary>
        public eBarGrades eBarGrade
        {
            get
            {
                eBarGrades eReturnedValue = eBarGrades.DEFAULT_VALUE;
                //Convert back to actual values and units
                if (_iBarGrade == int.MinValue)
                    eReturnedValue = eBarGrades.DEFAULT_VALUE;
                else
                    eReturnedValue = (eBarGrades)_iBarGrade;

                return eReturnedValue;
            }
            set
            {
                //Save as properly formated
                if (value == eBarGrades.DEFAULT_VALUE)
                    _iBarGrade = int.MinValue;
                else
                    _iBarGrade = (int)value;
            }
        }


        /// <summary>
        /// The L and LX variants sit between the plain sizes. INDEX_SIZE_16 is code 3 and
        /// INDEX_SIZE_32 is code 10, so new members belong before DEFAULT_VALUE without reordering.
        /// </summary>
        public enum eLoopSizes { INDEX_SIZE_AUTOMATIC, INDEX_SIZE_12, INDEX_SIZE_16L, INDEX_SIZE_16, INDEX_SIZE_20L, INDEX_SIZE_20, INDEX_SIZE_25LX, INDEX_SIZE_25L, INDEX_SIZE_25, INDEX_SIZE_32L, INDEX_SIZE_32, DEFAULT_VALUE }
        /// <summary>
        /// A stored 0 reads as INDEX_SIZE_AUTOMATIC, which is also the default in DefaultUIValues.
        /// </summary>
        public eLoopSizes eLoopSize
        {
            get
            {
                eLoopSizes eReturnedValue = eLoopSizes.DEFAULT_VALUE;
                //Convert back to actual values and units
                if (_iLoopSize == int.MinValue)
                    eReturnedValue = eLoopSizes.DEFAULT_VALUE;
                else
                    eReturnedValue = (eLoopSizes)_iLoopSize;

                return eReturnedValue;
            }
            set
            {
                //Save as properly formated
                if (value == eLoopSizes.DEFAULT_VALUE)
                    _iLoopSize = int.MinValue;
                else
                    _iLoopSize = (int)value;
            }
        }

        /// <summary>
        /// Has the same members as eLoopExtrusionFromConcreteAutomaticOrCustomOptions but is a
        /// distinct type, so values of one cannot be assigned to the other without a cast.
        /// </summary>
        public enum eConcreteCoverAutomaticOrCustomOptions { AUTOMATIC, CUSTOM, DEFAULT_VALUE }
        /// <summary>
        /// Wraps _iConcreteCoverAutomaticOrCustom, which binds to ConcCoverAutomCstm.
        /// </summary>
        public eConcreteCoverAutomaticOrCustomOptions eConcreteCoverAutomaticOrCustom
        {
            get
            {
                eConcreteCoverAutomaticOrCustomOptions eReturnedValue = eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE;
                //Convert back to actual values and units
                if (_iConcreteCoverAutomaticOrCustom == int.MinValue)
                    eReturnedValue = eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE;
                else
                    eReturnedValue = (eConcreteCoverAutomaticOrCustomOptions)_iConcreteCoverAutomaticOrCustom;

                return eReturnedValue;
            }
            set
            {
                //Save as properly formated
                if (value == eConcreteCoverAutomaticOrCustomOptions.DEFAULT_VALUE)
                    _iConcreteCoverAutomaticOrCustom = int.MinValue;
                else
                    _iConcreteCoverAutomaticOrCustom = (int)value;
            }
        }

        /// <summary>
        /// NO is 0, so an unset field reads as NO, which matches the default in
        /// DefaultUIValues.CapacityCheck.
        /// </summary>
        public enum eOpenCapacityCheckCalculatorOptions { NO, YES, DEFAULT_VALUE }
        /// <summary>
        /// Wraps _iOpenCapacityCheckCalculator, which binds to OpenCapacityCalc.
        /// </summary>
        public eOpenCapacityCheckCalculatorOptions eOpenCapacityCheckCalculator
        {
            get
            {
                eOpenCapacityCheckCalculatorOptions eReturnedValue = eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE;
                //Convert back to actual values and units
                if (_iOpenCapacityCheckCalculator == int.MinValue)
                    eReturnedValue = eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE;
                else
                    eReturnedValue = (eOpenCapacityCheckCalculatorOptions)_iOpenCapacityCheckCalculator;

                return eReturnedValue;
            }
            set
            {
                //Save as properly formated
                if (value == eOpenCapacityCheckCalculatorOptions.DEFAULT_VALUE)
                    _iOpenCapacityCheckCalculator = int.MinValue;
                else
                    _iOpenCapacityCheckCalculator = (int)value;
            }
        }
        #endregion
    }
}
