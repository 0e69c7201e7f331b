/*
 * Holds the user's inputs for one round-bar lifting-loop check as plain read/write properties with
 * no validation: nine numeric or text values plus the report language. The constructor puts each
 * of the nine into a sentinel state, -1.0 for the numbers and "uninitialized" for the grade.
 * IsInitialized reports true only once every one of those nine has moved away from its sentinel.
 * The report language is left out of that test because it starts at Finnish, which is already a
 * usable value.
 */
using System;

namespace LiftingLoopRoundBarCapacityCheckNamespace
{
    /// <summary>
    /// Class for providing properties for lifting loop input data and setting them to default values.
    /// </summary>
    public class RoundBarLoopInputData
    {
        // Constructor
        public RoundBarLoopInputData()
        {
            // Lifting loop data
            _openingAngleInDegrees = -1.0;
            _rotationAngleInDegrees = -1.0;
            _barDiameter = -1.0;
            // This exact string marks the grade as unset and is compared case-sensitively in
            // IsInitialized, so assigning it to BarGrade later makes the object report
            // uninitialized again.
            _barGrade = "uninitialized";

            // Load
            _dynamicCoefficient = -1.0;

            // Side blow-out failure
            _concreteCoverNominal = -1.0;
            // A tolerance of 0 is accepted as a set value, because only numbers close to -1.0 are
            // treated as missing.
            _concreteCoverTolerance = -1.0;

            // Lifting direction
            _liftingAngleInDegrees = -1.0;

            // Lifting arrangement
            _loopPercentOfElementWeight = -1.0;

            // Language
            _reportLanguage = UITranslator.Language.Finnish;
        }

        // Attempt to see if input data is initialized i.e. not default later than input has occurred.
        public bool IsInitialized()
        {
            bool isInitialized = false;
            // Any number within 0.1 of this sentinel counts as unset. For example, a BarDiameter
            // of 16 gives |16 - (-1)| = 17 > 0.1 and passes, while -0.95 gives 0.05 and fails, so
            // a real input between -1.1 and -0.9 cannot be told apart from the default.
            const double stateAssumedUninitialized = -1.0;

            // All nine conditions must hold and the language is not checked. A null BarGrade
            // passes this test, because null != "uninitialized" is true for C# strings.
            if (
                 (Math.Abs(_openingAngleInDegrees - stateAssumedUninitialized) > 0.1) &&
                 (Math.Abs(_rotationAngleInDegrees - stateAssumedUninitialized) > 0.1) &&
                 (Math.Abs(_barDiameter - stateAssumedUninitialized) > 0.1) &&
                 (_barGrade != "uninitialized") &&
                 (Math.Abs(_dynamicCoefficient - stateAssumedUninitialized) > 0.1) &&
                 (Math.Abs(_concreteCoverNominal - stateAssumedUninitialized) > 0.1) &&
                 (Math.Abs(_concreteCoverTolerance - stateAssumedUninitialized) > 0.1) &&
                 (Math.Abs(_liftingAngleInDegrees - stateAssumedUninitialized) > 0.1) &&
                 (Math.Abs(_loopPercentOfElementWeight - stateAssumedUninitialized) > 0.1)
               )
            {
                isInitialized = true;
            }

            return isInitialized;
        }

        // Lifting loop data
        private double _openingAngleInDegrees;
        /// <summary>
        /// Setters store any value unchanged with no range check, and setting a value back to -1.0
        /// returns IsInitialized to false.
        /// </summary>
        public double OpeningAngleInDegrees
        {
            set { _openingAngleInDegrees = value; }
            get { return _openingAngleInDegrees; }
        }
        private double _rotationAngleInDegrees;
        public double RotationAngleInDegrees
        {
            set { _rotationAngleInDegrees = value; }
            get { return _rotationAngleInDegrees; }
        }
        private double _barDiameter;
        public double BarDiameter
        {
            set { _barDiameter = value; }
            get { return _barDiameter; }
        }
        private string _barGrade;
        public string BarGrade
        {
            set { _barGrade = value; }
            get { return _barGrade; }
        }

        // Load
        private double _dynamicCoefficient;
        public double DynamicCoefficient
        {
            set { _dynamicCoefficient = value; }
            get { return _dynamicCoefficient; }
        }

        // Side blow-out failure
        private double _concreteCoverNominal;
        public double ConcreteCoverNominal
        {
            set { _concreteCoverNominal = value; }
            get { return _concreteCoverNominal; }
        }
        private double _concreteCoverTolerance;
        public double ConcreteCoverTolerance
        {
            set { _concreteCoverTolerance = value; }
            get { return _concreteCoverTolerance; }
        }

        // Lifting direction
        private double _liftingAngleInDegrees;
        public double LiftingAngleInDegrees
        {
            set { _liftingAngleInDegrees = value; }
            get { return _liftingAngleInDegrees; }
        }

        // Lifting arrangement
        private double _loopPercentOfElementWeight;
        public double LoopPercentOfElementWeight
        {
            set { _loopPercentOfElementWeight = value; }
            get { return _loopPercentOfElementWeight; }
        }

        // Language
        private UITranslator.Language _reportLanguage;
        /// <summary>
        /// Only Finnish and English exist in UITranslator.Language, and UITranslator's switches
        /// give text only for those two.
        /// </summary>
        public UITranslator.Language ReportLanguage
        {
            set { _reportLanguage = value; }
            get { return _reportLanguage; }
        }
    }
}
