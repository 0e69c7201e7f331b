/*
 * Holds the user's inputs for one strand loop capacity check and tells whether every required
 * value has been set. Numeric fields start at -1.0 or -1 and the grade at "uninitialized", and
 * IsInitialized treats these markers as "not entered". Callers therefore fill the properties and
 * check IsInitialized before using the data. The properties store whatever they are given without
 * validation, and the three flags and the report language keep their defaults and are not part of
 * the check.
 */
using System;

namespace LiftingLoopStrandCapacityCheckNamespace
{
    // StrandLoopInputData handles input to the strand loop capacity check
    public class StrandLoopInputData
    {
        /// <summary>
        /// Both angles are in degrees. As with every numeric field below, -1.0 means not entered.
        /// </summary>
        private Double _openingAngleInDegrees;
        private Double _rotationAngleInDegrees;
        private int _numberOfStrands;
        private Double _strandDiameter;
        private String _strandGrade;
        private Double _dynamicCoefficient;
        private Double _concreteLiftingStrength;
        /// <summary>
        /// Defaults to true, so bond conditions count as good unless a caller sets false.
        /// </summary>
        private Boolean _areBondConditionsGood;
        private Double _concreteCoverNominalOnStraightPart;
        /// <summary>
        /// Even when this is false, IsInitialized still requires the cover at bending.
        /// </summary>
        private Boolean _bIsStrandBended;
        private Double _concreteCoverNominalAtBending;
        private Double _concreteCoverTolerance;
        private Double _liftingAngleInDegrees;
        private Double _loopPercentOfElementWeight;
        private Double _liftingDeviceDiameter;
        private Boolean _bentWithinPipe;
        /// <summary>
        /// Set to Finnish by the constructor.
        /// </summary>
        private UITranslator.Language _reportLanguage;

        public StrandLoopInputData()
        {
            _openingAngleInDegrees                  = -1.0;   
            _rotationAngleInDegrees                 = -1.0;
            _numberOfStrands                        = -1;
            _strandDiameter                         = -1.0;
            _strandGrade                            = "uninitialized";     
            _dynamicCoefficient                     = -1.0;
            _concreteLiftingStrength                = -1.0;
            _areBondConditionsGood                  = true;
            _concreteCoverNominalOnStraightPart     = -1.0;
            _bIsStrandBended                        = false;
            _concreteCoverNominalAtBending          = -1.0;
            _concreteCoverTolerance                 = -1.0;
            _liftingAngleInDegrees                  = -1.0;
            _loopPercentOfElementWeight             = -1.0;
            _liftingDeviceDiameter                  = -1.0;
            _bentWithinPipe                         = false;
            _reportLanguage                         = UITranslator.Language.Finnish;
        }

        public Boolean IsInitialized()
        {
            Boolean state = false;
            // A double counts as set when it lies more than 0.1 from -1.0. For example, 0.0 passes
            // (distance 1.0), but -0.95 and -1.05 both count as unset, so an entered value near
            // -1.0 always reads as missing. The strand count is compared exactly, so 0 counts as
            // set. The grade check is an exact string comparison, so null counts as set. Both
            // cover values are required whatever IsStrandBended holds.
            if( (System.Math.Abs( _openingAngleInDegrees - (-1.0) ) > 0.1) &&
                (System.Math.Abs( _rotationAngleInDegrees - (-1.0) ) > 0.1) &&
                _numberOfStrands != -1 &&
                (System.Math.Abs( _strandDiameter - (-1.0) ) > 0.1) &&
                (_strandGrade != "uninitialized") &&
                (System.Math.Abs( _dynamicCoefficient - (-1.0) ) > 0.1) &&
                (System.Math.Abs( _concreteLiftingStrength - (-1.0) ) > 0.1) &&
                (System.Math.Abs( _concreteCoverNominalOnStraightPart - (-1.0) ) > 0.1) &&
                (System.Math.Abs( _concreteCoverNominalAtBending - (-1.0) ) > 0.1) &&
                (System.Math.Abs( _concreteCoverTolerance - (-1.0) ) > 0.1) &&
                (System.Math.Abs( _liftingAngleInDegrees - (-1.0) ) > 0.1) &&
                (System.Math.Abs( _loopPercentOfElementWeight - (-1.0) ) > 0.1) &&
                (System.Math.Abs( _liftingDeviceDiameter - (-1.0) ) > 0.1) )
            {
                state = true;
            }

            return state;
        }

        /// <summary>
        /// None of the setters checks ranges. Setting a field back to its marker makes
        /// IsInitialized return false again.
        /// </summary>
        public Double OpeningAngleInDegrees
        {
            get { return _openingAngleInDegrees; }
            set { _openingAngleInDegrees = value; }
        }

        public Double RotationAngleInDegrees
        {
            get { return _rotationAngleInDegrees; }
            set { _rotationAngleInDegrees = value; }     
        }

        public int NumberOfStrands
        {
            get { return _numberOfStrands; }
            set { _numberOfStrands = value; }     
        }

        public Double StrandDiameter
        {
            get { return _strandDiameter; }
            set { _strandDiameter = value; }     
        }

        public String StrandGrade
        {
            get { return _strandGrade; }
            set { _strandGrade = value; }     
        }

        public Double DynamicCoefficient
        {
            get { return _dynamicCoefficient; }
            set { _dynamicCoefficient = value; }     
        }

        public Double ConcreteLiftingStrength
        {
            get { return _concreteLiftingStrength; }
            set { _concreteLiftingStrength = value; }     
        }

        public Boolean AreBondConditionsGood
        {
            get { return _areBondConditionsGood; }
            set { _areBondConditionsGood = value; }     
        }

        public Double ConcreteCoverNominalOnStraightPart
        {
            get { return _concreteCoverNominalOnStraightPart; }
            set { _concreteCoverNominalOnStraightPart = value; }     
        }

        public Boolean IsStrandBended
        {
            get { return _bIsStrandBended; }
            set { _bIsStrandBended = value; }     
        }

        public Double ConcreteCoverNominalAtBending
        {
            get { return _concreteCoverNominalAtBending; }
            set { _concreteCoverNominalAtBending = value; }     
        }

        public Double ConcreteCoverTolerance
        {
            get { return _concreteCoverTolerance; }
            set { _concreteCoverTolerance = value; }     
        }

        public Double LiftingAngleInDegrees
        {
            get { return _liftingAngleInDegrees; }
            set { _liftingAngleInDegrees = value; }     
        }

        public Double LoopPercentOfElementWeight
        {
            get { return _loopPercentOfElementWeight; }
            set { _loopPercentOfElementWeight = value; }     
        }

        public Double LiftingDeviceDiameter
        {
            get { return _liftingDeviceDiameter; }
            set { _liftingDeviceDiameter = value; }     
        }

        public Boolean BentWithinPipe
        {
            get { return _bentWithinPipe; }
            set { _bentWithinPipe = value; }     
        }

        public UITranslator.Language ReportLanguage
        {
            get { return _reportLanguage; }
            set { _reportLanguage = value; }     
        }
    }
}
