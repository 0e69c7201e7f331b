/*
 * Computes design quantities for checking lifting loops and anchors in precast concrete elements:
 * anchoring lengths from a bar table or a strand formula, partial factors, capacity reduction
 * factors for loop geometry, side blow-out, lifting device and strand bundles, and steel and
 * concrete design strengths. The class holds no instance state. Every method works only from its
 * arguments and a few constants, so the methods can be called in any order.
 * CalculateStrandAnchoringLength chains several helpers: concrete tensile design value, then bond
 * strength, then the strand anchoring formula, then tolerance and rounding. Each public
 * reduction-factor or range method for round bar and strand loops runs a private worker that fills
 * both results by ref, and returns only one of them. Angles are in radians, unmatched inputs give
 * 0.0 or the default anchoring length instead of an exception, and one method shows Windows Forms
 * message boxes.
 */
using System.Windows.Forms;

namespace LiftingLoopCapacityCheck
{
    public class ConcreteElementLiftingLoopsAndAnchors2010
    {
        /// <summary>
        /// Target capacity reduction factors that the round bar loop formulas reach at their upper
        /// spread angle; each is passed to Math.Acos to scale the cosine curve in the private
        /// CalculateRoundBarLoopCapacityReductionFactor.
        /// </summary>
        const double REDUCTION_FACTOR_FOR_45_DEG_OPENING_22_5_DEG_ROTATION_AND_120_DEG_SPREAD_ANGLE = 0.5;
        const double REDUCTION_FACTOR_FOR_60_DEG_OPENING_0_DEG_ROTATION_AND_90_DEG_SPREAD_ANGLE = 0.6;
        const double REDUCTION_FACTOR_FOR_60_DEG_OPENING_15_DEG_ROTATION_AND_120_DEG_SPREAD_ANGLE = 0.5;

        /// <summary>
        /// Returned by GetRoundBarAnchoringLengthTableValue when the diameter or strength is not in
        /// its table; also the starting value in CalculateStrandAnchoringLength, where it is always
        /// overwritten.
        /// </summary>
        const double DEFAULT_ANCHORING_LENGTH = 100.0;

        /// <summary>
        /// Added to the strand anchoring design length before rounding up to the next multiple of
        /// ten, in both CalculateStrandAnchoringLength and GetStrandAnchoringLengthWithTolerance.
        /// </summary>
        const double STRAND_LOOP_INSTALLATION_TOLERANCE = 50.0;

        /// <summary>
        /// Warnings shown by GetModifiedLiftingDeviceReductionFactor for bundles of more than one
        /// strand; the second one's 65.0 mm matches the threshold tested there.
        /// </summary>
        const string BUNDLED_STRANDS_MUST_BE_BENT_INSIDE_A_SLEEVE = "Bundled strands must be bent inside a sleeve!";
        const string LIFTING_DEVICE_DIAMETER_MUST_BE_GREATER_THAN_65_WITH_BUNDLED_STRANDS = "Lifting device diameter must be >= 65.0 mm with bundled strands!";

        /// <summary>
        /// Lower and upper bounds for the dynamic coefficient given to CalculateLoadPartialFactor;
        /// that method itself only tests that the coefficient exceeds 1.0.
        /// </summary>
        public class DynamicCoefficient
        {
            public const double LowerLimit = 1.2;
            public const double UpperLimit = 5.0;
        }

        /// <summary>
        /// Multiplies degrees by π/180, e.g. 30 gives about 0.5236; the loop factor methods compare
        /// their radian inputs against these conversions with a 0.01 rad slack.
        /// </summary>
        private double Convert2Radians(double dAngleInDegree)
        {
            double dAngleInRadians = 0.0;

            try
            {
                dAngleInRadians = dAngleInDegree * System.Math.PI / 180.0;
            }
            catch
            { }

            return dAngleInRadians;
        }

        /// <summary>
        /// Looks up anchoring length by bar diameter (10, 12, 16, 20, 25 or 32) and concrete
        /// lifting strength (12, 16, 20, 25, 30, 35, 40, 45 or 50). Lengths fall as strength rises
        /// and grow with diameter. Any other pair, such as diameter 14, falls through both switches
        /// and returns DEFAULT_ANCHORING_LENGTH of 100.0 with no exception. Example: diameter 16 at
        /// strength 25 gives 680.0.
        /// </summary>
        public double GetRoundBarAnchoringLengthTableValue(int iBarDiameter, int iLiftingStrength)
        {
            double dAnchoringLength = DEFAULT_ANCHORING_LENGTH;

            switch (iBarDiameter)
            {
                case 10: switch (iLiftingStrength)
                    {
                        case 12: dAnchoringLength = 650.0; break;
                        case 16: dAnchoringLength = 550.0; break;
                        case 20: dAnchoringLength = 470.0; break;
                        case 25: dAnchoringLength = 420.0; break;
                        case 30: dAnchoringLength = 360.0; break;
                        case 35: dAnchoringLength = 310.0; break;
                        case 40: dAnchoringLength = 300.0; break;
                        case 45: dAnchoringLength = 280.0; break;
                        case 50: dAnchoringLength = 260.0; break;
                    }
                    break;
                case 12: switch (iLiftingStrength)
                    {
                        case 12: dAnchoringLength = 780.0; break;
                        case 16: dAnchoringLength = 650.0; break;
                        case 20: dAnchoringLength = 570.0; break;
                        case 25: dAnchoringLength = 510.0; break;
                        case 30: dAnchoringLength = 430.0; break;
                        case 35: dAnchoringLength = 370.0; break;
                        case 40: dAnchoringLength = 340.0; break;
                        case 45: dAnchoringLength = 330.0; break;
                        case 50: dAnchoringLength = 320.0; break;
                    }
                    break;
                case 16: switch (iLiftingStrength)
                    {
                        case 12: dAnchoringLength = 1040.0; break;
                        case 16: dAnchoringLength = 870.0; break;
                        case 20: dAnchoringLength = 750.0; break;
                        case 25: dAnchoringLength = 680.0; break;
                        case 30: dAnchoringLength = 570.0; break;
                        case 35: dAnchoringLength = 500.0; break;
                        case 40: dAnchoringLength = 470.0; break;
                        case 45: dAnchoringLength = 440.0; break;
                        case 50: dAnchoringLength = 410.0; break;
                    }
                    break;
                case 20: switch (iLiftingStrength)
                    {
                        case 12: dAnchoringLength = 1300.0; break;
                        case 16: dAnchoringLength = 1090.0; break;
                        case 20: dAnchoringLength = 950.0; break;
                        case 25: dAnchoringLength = 840.0; break;
                        case 30: dAnchoringLength = 720.0; break;
                        case 35: dAnchoringLength = 620.0; break;
                        case 40: dAnchoringLength = 570.0; break;
                        case 45: dAnchoringLength = 550.0; break;
                        case 50: dAnchoringLength = 510.0; break;
                    }
                    break;
                case 25: switch (iLiftingStrength)
                    {
                        case 12: dAnchoringLength = 1630.0; break;
                        case 16: dAnchoringLength = 1370.0; break;
                        case 20: dAnchoringLength = 1190.0; break;
                        case 25: dAnchoringLength = 1050.0; break;
                        case 30: dAnchoringLength = 920.0; break;
                        case 35: dAnchoringLength = 790.0; break;
                        case 40: dAnchoringLength = 720.0; break;
                        case 45: dAnchoringLength = 690.0; break;
                        case 50: dAnchoringLength = 650.0; break;
                    }
                    break;
                case 32: switch (iLiftingStrength)
                    {
                        case 12: dAnchoringLength = 2080.0; break;
                        case 16: dAnchoringLength = 1740.0; break;
                        case 20: dAnchoringLength = 1520.0; break;
                        case 25: dAnchoringLength = 1350.0; break;
                        case 30: dAnchoringLength = 1140.0; break;
                        case 35: dAnchoringLength = 990.0; break;
                        case 40: dAnchoringLength = 920.0; break;
                        case 45: dAnchoringLength = 880.0; break;
                        case 50: dAnchoringLength = 830.0; break;
                    }
                    break;
                default:
                    break;
            }

            return dAnchoringLength;
        }

        /// <summary>
        /// Maps a strand size to its nominal diameter; a size not listed returns 0.0, and with a
        /// nonzero bond strength CalculateStrandAnchoringLength then yields only the 50.0
        /// tolerance.
        /// </summary>
        private double GetDiameterBasedOnSize(eStrandSizes eSize)
        {
            double diameter = 0.0;

            switch (eSize)
            {
                case eStrandSizes.SIZE_6_4: diameter = 6.4; break;
                case eStrandSizes.SIZE_9_3: diameter = 9.3; break;
                case eStrandSizes.SIZE_9_6: diameter = 9.6; break;
                case eStrandSizes.SIZE_12_5: diameter = 12.5; break;
                case eStrandSizes.SIZE_12_9: diameter = 12.9; break;
                case eStrandSizes.SIZE_15_2: diameter = 15.2; break;
                case eStrandSizes.SIZE_15_7: diameter = 15.7; break;
                default: break;
            }

            return diameter;
        }

        /// <summary>
        /// Takes the ceiling of value/10 and multiplies by 10: 1117.8 becomes 1120.0, an exact
        /// 1120.0 stays, and negatives move toward zero (−15 becomes −10).
        /// </summary>
        private double RoundUpToNearestTen(double dValue)
        {
            return System.Math.Ceiling(dValue / 10.0) * 10.0;
        }

        /// <summary>
        /// Computes the steps in order: concrete tensile design value, strand diameter, steel
        /// design stress as ultimate strength over the grade's partial factor, bond strength, then
        /// 0.19·d·σ/bond, plus 50, rounded up. Example: strand 12.5, grade ST1630/1860, good bond,
        /// strength 30 gives tensile value ≈ 1.352, stress 1860/1.8 ≈ 1033.3, bond 1.7×1.352 ≈
        /// 2.298, and length 0.19×12.5×1033.3/2.298 ≈ 1067.8. Adding 50 gives 1117.8, which rounds
        /// to 1120.0.
        /// </summary>
        public double CalculateStrandAnchoringLength(eStrandSizes eSize, eSteelGrades eGrade, bool bAreBondConditionsGood, double dConcreteLiftingStrength, double dConcretePartialFactor)
        {
            double dStrandAnchoringLength = DEFAULT_ANCHORING_LENGTH;

            double dConcreteTensionStrengthDimensioningValue = CalculateConcreteTensionStrengthDimensioningValue(dConcreteLiftingStrength, dConcretePartialFactor);
            double diameter = this.GetDiameterBasedOnSize(eSize);
            double steelPartialFactor = this.GetSteelPartialFactor(eGrade);
            double characteristicUltimateStrength = this.GetCharacteristicUltimateStrenght(eGrade);
            double characteristicDynamicStrength = characteristicUltimateStrength / steelPartialFactor;
            double bondStrength = this.GetStrandBondStrength(dConcreteTensionStrengthDimensioningValue, bAreBondConditionsGood);
            double anchoringLenghtDesignValue = this.GetStrandAnchoringLength(diameter, characteristicDynamicStrength, bondStrength);

            dStrandAnchoringLength = anchoringLenghtDesignValue + STRAND_LOOP_INSTALLATION_TOLERANCE;

            dStrandAnchoringLength = RoundUpToNearestTen(dStrandAnchoringLength);

            return dStrandAnchoringLength;
        }

        /// <summary>
        /// Characteristic ultimate strength per steel grade: 360 for S235, 510 for S355 and both
        /// stainless grades, and the higher figure in the grade name for strands; an unlisted grade
        /// gives 0.0.
        /// </summary>
        public double GetCharacteristicUltimateStrenght(eSteelGrades eGrade)
        {
            double dCharacteristicUltimateStrenght = 0.0;

            switch (eGrade)
            {
                case eSteelGrades.STRUCTURAL_S235: dCharacteristicUltimateStrenght = 360.0; break;
                case eSteelGrades.STRUCTURAL_S355: dCharacteristicUltimateStrenght = 510.0; break;
                case eSteelGrades.STAINLESS_1_4301: dCharacteristicUltimateStrenght = 510.0; break;
                case eSteelGrades.ACID_PROOF_1_4404: dCharacteristicUltimateStrenght = 510.0; break;
                case eSteelGrades.STRAND_ST1470_1670: dCharacteristicUltimateStrenght = 1670.0; break;
                case eSteelGrades.STRAND_ST1570_1770: dCharacteristicUltimateStrenght = 1770.0; break;
                case eSteelGrades.STRAND_ST1630_1860: dCharacteristicUltimateStrenght = 1860.0; break;
                default: break;
            }

            return dCharacteristicUltimateStrenght;
        }

        /// <summary>
        /// Partial factor per grade: 2.0 for structural and stainless steels, 1.8 for strand
        /// grades, 0.0 for any other value.
        /// </summary>
        public double GetSteelPartialFactor(eSteelGrades eGrade)
        {
            double f = 0.0;

            switch (eGrade)
            {
                case eSteelGrades.STRUCTURAL_S235: f = 2.0; break;
                case eSteelGrades.STRUCTURAL_S355: f = 2.0; break;
                case eSteelGrades.STAINLESS_1_4301: f = 2.0; break;
                case eSteelGrades.ACID_PROOF_1_4404: f = 2.0; break;
                case eSteelGrades.STRAND_ST1470_1670: f = 1.8; break;
                case eSteelGrades.STRAND_ST1570_1770: f = 1.8; break;
                case eSteelGrades.STRAND_ST1630_1860: f = 1.8; break;
                default: break;
            }

            return f;
        }

        /// <summary>
        /// Fixed concrete partial factor of 1.5, used as the divisor in
        /// CalculateConcreteTensionStrengthDimensioningValue.
        /// </summary>
        public double GetConcretePartialFactor()
        {
            return 1.5;
        }

        /// <summary>
        /// Fixed self-weight partial factor of 1.15; it passes the greater-than-1.0 test in
        /// CalculateLoadPartialFactor.
        /// </summary>
        public double GetSelfWeightPartialFactor()
        {
            return 1.15;
        }

        /// <summary>
        /// Fixed dynamic load partial factor of 1.50, likewise above the 1.0 threshold in
        /// CalculateLoadPartialFactor.
        /// </summary>
        public double GetDynamicLoadPartialFactor()
        {
            return 1.50;
        }

        /// <summary>
        /// Combines the factors as the self-weight factor plus the dynamic excess (coefficient − 1)
        /// times the dynamic factor, e.g. 1.15 + (2.0 − 1)×1.5 = 2.65. If any of the three is not
        /// strictly above 1.0 the result is 0.0, so a coefficient of exactly 1.0 yields 0.0 rather
        /// than 1.15.
        /// </summary>
        public double CalculateLoadPartialFactor(double dSelfWeightPartialFactor, double dDynamicCoefficient, double dDynamicLoadPartialFactor)
        {
            double dLoadPartialFactor = 0.0;

            if (dSelfWeightPartialFactor > 1.0 && dDynamicCoefficient > 1.0 && dDynamicLoadPartialFactor > 1.0)
                dLoadPartialFactor = dSelfWeightPartialFactor + (dDynamicCoefficient - 1.0) * dDynamicLoadPartialFactor;

            return dLoadPartialFactor;
        }

        /// <summary>
        /// Runs the shared worker and keeps only the factor; 0.0 means no branch matched the given
        /// geometry.
        /// </summary>
        public double CalculateRoundBarLoopCapacityReductionFactor(double dLoopOpeningAngleInRadians, double dLoopRotationAngleInRadians, double dLiftingAngleInRadiansInLoopCoordinateSystem)
        {
            double dCapacityReductionFactor = 0.00;
            eLiftingAngleRanges eRange = eLiftingAngleRanges.NOT_KNOWN;

            CalculateRoundBarLoopCapacityReductionFactor(dLoopOpeningAngleInRadians, dLoopRotationAngleInRadians, dLiftingAngleInRadiansInLoopCoordinateSystem, ref dCapacityReductionFactor, ref eRange);

            return dCapacityReductionFactor;
        }

        /// <summary>
        /// Runs the same worker as the factor wrapper but returns the range; NOT_KNOWN means the
        /// opening, rotation or spread fell outside every handled case.
        /// </summary>
        public eLiftingAngleRanges CheckRoundBarLoopLiftingAngleRange(double dLoopOpeningAngleInRadians, double dLoopRotationAngleInRadians, double dLiftingAngleInRadiansInLoopCoordinateSystem)
        {
            double dCapacityReductionFactor = 0.00;
            eLiftingAngleRanges eRange = eLiftingAngleRanges.NOT_KNOWN;

            CalculateRoundBarLoopCapacityReductionFactor(dLoopOpeningAngleInRadians, dLoopRotationAngleInRadians, dLiftingAngleInRadiansInLoopCoordinateSystem, ref dCapacityReductionFactor, ref eRange);

            return eRange;
        }

        /// <summary>
        /// Chooses a branch by loop opening near 0°, 30°, 45° or 60° (within 0.01 rad), then by
        /// rotation and spread, and writes the factor and range through the ref arguments. If
        /// nothing matches, both keep the caller's starting values, which the wrappers set to 0.0
        /// and NOT_KNOWN.
        /// </summary>
        private void CalculateRoundBarLoopCapacityReductionFactor(double dLoopOpeningAngleInRadians, double dLoopRotationAngleInRadians, double dLiftingAngleInRadiansInLoopCoordinateSystem, ref double dCapacityReductionFactor, ref eLiftingAngleRanges eRange)
        {
            // The argument is half the spread angle. Doubling it gives the spread that most
            // thresholds below use, e.g. 40° in the loop system is 80° here.
            double dLiftingAngleInRadiansInGlobalCoordinateSystem = 2.00 * dLiftingAngleInRadiansInLoopCoordinateSystem;
            double q = 0.00;

            if (System.Math.Abs(dLoopOpeningAngleInRadians - Convert2Radians(0.0)) < 0.01)
            {
                // With zero opening, the case is accepted when the lifting angle is below the
                // rotation, or exceeds it by at most 30° plus 0.01 rad. The factor is then the
                // cosine of the loop-system angle, e.g. 0.3 rad with no rotation gives cos 0.3 ≈
                // 0.955.
                if (dLiftingAngleInRadiansInLoopCoordinateSystem < dLoopRotationAngleInRadians || dLiftingAngleInRadiansInLoopCoordinateSystem - dLoopRotationAngleInRadians < (Convert2Radians(30.0) + 0.01))
                {
                    dCapacityReductionFactor = System.Math.Cos(dLiftingAngleInRadiansInLoopCoordinateSystem);
                    eRange = eLiftingAngleRanges.RECOMMENDED;
                }
            }
            else if (System.Math.Abs(dLoopOpeningAngleInRadians - Convert2Radians(30.0)) < 0.01)
            {
                if (dLoopRotationAngleInRadians < (Convert2Radians(0.0) + 0.01))
                {
                    // 30° opening with rotation up to about 0.01 rad: spreads up to 60° are
                    // recommended with factor cos(spread/2), the cosine of the loop-system angle;
                    // e.g. spread 40° gives cos 20° ≈ 0.940.
                    if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(60.0) + 0.01))
                    {
                        dCapacityReductionFactor = System.Math.Cos(0.50 * dLiftingAngleInRadiansInGlobalCoordinateSystem);
                        eRange = eLiftingAngleRanges.RECOMMENDED;
                    }
                }
                else if (dLoopRotationAngleInRadians < (Convert2Radians(15.0) + 0.01))
                {
                    // Rotation above 0.01 rad and up to 15° (plus 0.01 rad) widens the accepted
                    // spread to 90° with the same cos(spread/2), so spread 90° gives cos 45° ≈
                    // 0.707.
                    if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(90.0) + 0.01))
                    {
                        dCapacityReductionFactor = System.Math.Cos(0.50 * dLiftingAngleInRadiansInGlobalCoordinateSystem);
                        eRange = eLiftingAngleRanges.RECOMMENDED;
                    }
                }
            }
            else if (System.Math.Abs(dLoopOpeningAngleInRadians - Convert2Radians(45.0)) < 0.01)
            {
                // 45° opening: only spreads up to 120° plus 0.01 rad are classified; wider spreads
                // leave both outputs untouched.
                if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(120.0) + 0.01))
                {
                    if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(45.0) + 0.01))
                    {
                        // Up to 45° spread there is no reduction.
                        dCapacityReductionFactor = 1.00;
                        eRange = eLiftingAngleRanges.RECOMMENDED;
                    }
                    else if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(120.0) + 0.01))
                    {
                        // q scales the cosine so the factor falls smoothly from 1.0 at 45° spread
                        // to exactly the 0.5 constant at the literal upper bound, because the
                        // cosine argument there equals acos(0.5).
                        q = System.Math.Acos(REDUCTION_FACTOR_FOR_45_DEG_OPENING_22_5_DEG_ROTATION_AND_120_DEG_SPREAD_ANGLE) / ((2.0943951023931953) - Convert2Radians(45.0));
                        dCapacityReductionFactor = System.Math.Cos(q * (dLiftingAngleInRadiansInGlobalCoordinateSystem - Convert2Radians(45.0)));

                        // Spreads above 90° still get a factor but are marked NOT_RECOMMENDED.
                        if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(90.0) + 0.01))
                            eRange = eLiftingAngleRanges.RECOMMENDED;
                        else
                            eRange = eLiftingAngleRanges.NOT_RECOMMENDED;
                    }
                }
            }
            else if (System.Math.Abs(dLoopOpeningAngleInRadians - Convert2Radians(60.0)) < 0.01)
            {
                // 60° opening: only rotations near 0° or near 15° (within 0.01 rad) are handled;
                // any other rotation gives no result.
                if (System.Math.Abs(dLoopRotationAngleInRadians - Convert2Radians(0.0)) < 0.01)
                {
                    if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(90.0) + 0.01))
                    {
                        // q = acos(0.6)/(π/2) ≈ 0.590, so the factor is 1.0 at zero spread and 0.6
                        // at 90°. For example, spread 60° gives cos(0.590×1.047) ≈ 0.815 and is
                        // still RECOMMENDED; spreads past 60° are NOT_RECOMMENDED.
                        q = System.Math.Acos(REDUCTION_FACTOR_FOR_60_DEG_OPENING_0_DEG_ROTATION_AND_90_DEG_SPREAD_ANGLE) / (System.Math.PI / 2.0);
                        dCapacityReductionFactor = System.Math.Cos(q * dLiftingAngleInRadiansInGlobalCoordinateSystem);

                        if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(60.0) + 0.01))
                            eRange = eLiftingAngleRanges.RECOMMENDED;
                        else
                            eRange = eLiftingAngleRanges.NOT_RECOMMENDED;
                    }
                }
                else if (System.Math.Abs(dLoopRotationAngleInRadians - Convert2Radians(15.0)) < 0.01)
                {
                    // With 15° rotation the first 30° of spread carries no reduction.
                    if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(30.0) + 0.01))
                    {
                        dCapacityReductionFactor = 1.00;
                        eRange = eLiftingAngleRanges.RECOMMENDED;
                    }
                    else if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(120.0) + 0.01))
                    {
                        // Same scaling as the 45° case but starting at 30°: the factor is 1.0 at
                        // 30° spread and reaches the 0.5 constant at the literal upper bound;
                        // spreads above 90° are NOT_RECOMMENDED.
                        q = System.Math.Acos(REDUCTION_FACTOR_FOR_60_DEG_OPENING_15_DEG_ROTATION_AND_120_DEG_SPREAD_ANGLE) / ((2.0943951023931953) - Convert2Radians(30.0));
                        dCapacityReductionFactor = System.Math.Cos(q * (dLiftingAngleInRadiansInGlobalCoordinateSystem - Convert2Radians(30.0)));

                        if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(90.0) + 0.01))
                            eRange = eLiftingAngleRanges.RECOMMENDED;
                        else
                            eRange = eLiftingAngleRanges.NOT_RECOMMENDED;
                    }
                }
            }
        }

        /// <summary>
        /// Strand counterpart of the round bar factor wrapper; 0.0 marks an unhandled geometry.
        /// </summary>
        public double CalculateStrandLoopCapacityReductionFactor(double dLoopOpeningAngleInRadians, double dLoopRotationAngleInRadians, double dLiftingAngleInRadiansInLoopCoordinateSystem)
        {
            double dCapacityReductionFactor = 0.00;
            eLiftingAngleRanges eRange = eLiftingAngleRanges.NOT_KNOWN;

            CalculateStrandLoopCapacityReductionFactor(dLoopOpeningAngleInRadians, dLoopRotationAngleInRadians, dLiftingAngleInRadiansInLoopCoordinateSystem, ref dCapacityReductionFactor, ref eRange);

            return dCapacityReductionFactor;
        }

        /// <summary>
        /// Returns only the range from the strand worker; NOT_KNOWN marks an unhandled geometry,
        /// and every strand branch that matches reports RECOMMENDED.
        /// </summary>
        public eLiftingAngleRanges CheckStrandLoopLiftingAngleRange(double dLoopOpeningAngleInRadians, double dLoopRotationAngleInRadians, double dLiftingAngleInRadiansInLoopCoordinateSystem)
        {
            double dCapacityReductionFactor = 0.00;
            eLiftingAngleRanges eRange = eLiftingAngleRanges.NOT_KNOWN;

            CalculateStrandLoopCapacityReductionFactor(dLoopOpeningAngleInRadians, dLoopRotationAngleInRadians, dLiftingAngleInRadiansInLoopCoordinateSystem, ref dCapacityReductionFactor, ref eRange);

            return eRange;
        }

        /// <summary>
        /// Handles openings near 0°, 30° and 45° only. For the 30° and 45° cases rotation is not
        /// read, and no branch sets NOT_RECOMMENDED.
        /// </summary>
        private void CalculateStrandLoopCapacityReductionFactor(double dLoopOpeningAngleInRadians, double dLoopRotationAngleInRadians, double dLiftingAngleInRadiansInLoopCoordinateSystem, ref double dCapacityReductionFactor, ref eLiftingAngleRanges eRange)
        {
            double dLiftingAngleInRadiansInGlobalCoordinateSystem = 2.00 * dLiftingAngleInRadiansInLoopCoordinateSystem;

            if (System.Math.Abs(dLoopOpeningAngleInRadians - Convert2Radians(0.0)) < 0.01)
            {
                // Zero opening uses the same rule as the round bar loop: the cosine of the
                // loop-system angle when that angle is below the rotation, or within 30° plus 0.01
                // rad above it.
                if (dLiftingAngleInRadiansInLoopCoordinateSystem < dLoopRotationAngleInRadians || dLiftingAngleInRadiansInLoopCoordinateSystem - dLoopRotationAngleInRadians < (Convert2Radians(30.0) + 0.01))
                {
                    dCapacityReductionFactor = System.Math.Cos(dLiftingAngleInRadiansInLoopCoordinateSystem);
                    eRange = eLiftingAngleRanges.RECOMMENDED;
                }
            }
            else if (System.Math.Abs(dLoopOpeningAngleInRadians - Convert2Radians(30.0)) < 0.01)
            {
                // 30° opening: spreads up to 60° are accepted, and the first 30° carry no
                // reduction.
                if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(60.0) + 0.01))
                {
                    if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(30.0) + 0.01))
                    {
                        dCapacityReductionFactor = 1.00;
                        eRange = eLiftingAngleRanges.RECOMMENDED;
                    }
                    else if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(60.0) + 0.01))
                    {
                        // Beyond 30° the factor is the cosine of the excess spread, e.g. 50° gives
                        // cos 20° ≈ 0.940 and 60° gives cos 30° ≈ 0.866.
                        dCapacityReductionFactor = System.Math.Cos(dLiftingAngleInRadiansInGlobalCoordinateSystem - Convert2Radians(30.0));
                        eRange = eLiftingAngleRanges.RECOMMENDED;
                    }
                }
            }
            else if (System.Math.Abs(dLoopOpeningAngleInRadians - Convert2Radians(45.0)) < 0.01)
            {
                // 45° opening: spreads up to 90° are accepted, with no reduction up to 45°.
                if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(90.0) + 0.01))
                {
                    if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(45.0) + 0.01))
                    {
                        dCapacityReductionFactor = 1.00;
                        eRange = eLiftingAngleRanges.RECOMMENDED;
                    }
                    else if (dLiftingAngleInRadiansInGlobalCoordinateSystem < (Convert2Radians(90.0) + 0.01))
                    {
                        // Cosine of the spread beyond 45°, so 90° gives cos 45° ≈ 0.707.
                        dCapacityReductionFactor = System.Math.Cos(dLiftingAngleInRadiansInGlobalCoordinateSystem - Convert2Radians(45.0));
                        eRange = eLiftingAngleRanges.RECOMMENDED;
                    }
                }
            }
        }

        /// <summary>
        /// Design tensile strength of concrete from its lifting strength: 0.30·f^(2/3) up to 50,
        /// otherwise 2.12·ln(1 + (f + 8)/10), then times 0.70 and divided by 1.5 from
        /// GetConcretePartialFactor. Examples: 30 gives 0.30×9.655 ≈ 2.897, ×0.7 ≈ 2.028, /1.5 ≈
        /// 1.352; 60 gives 2.12×ln 7.8 ≈ 4.355, then ≈ 3.048 and ≈ 2.032.
        /// </summary>
        public double CalculateConcreteTensionStrengthDimensioningValue(double dConcreteLiftingStrength, double dConcretePartialFactor)
        {
            // The mean strength is the input plus 8 and is read only in the branch above 50.
            double dMeanCompressiveStrength = dConcreteLiftingStrength + 8.00;
            double dCharacteristicTensileStrength = 0.0;

            if (dConcreteLiftingStrength <= 50.0)
            {
                dCharacteristicTensileStrength = 0.30 * System.Math.Pow(dConcreteLiftingStrength, (2.0 / 3.0));
            }
            else
            {
                dCharacteristicTensileStrength = 2.12 * System.Math.Log(1.00 + (dMeanCompressiveStrength / 10.0));
            }

            double dCorrectedCharacteristicTensileStrength = 0.70 * dCharacteristicTensileStrength;
            // A load coefficient of 1.0 leaves the value unchanged in the formula below.
            double dLoadCoefficient = 1.00;
            double dTensileStrength = dLoadCoefficient * dCorrectedCharacteristicTensileStrength / GetConcretePartialFactor();

            return dTensileStrength;
        }

        /// <summary>
        /// Side blow-out factor from the effective cover (nominal cover minus tolerance) per bar
        /// diameter. The ratio is divided by 3.2 for ultimate strength 360 or 4.5 for 510, matched
        /// within 0.1, and capped at 1.0. Example: cover 35, tolerance 10, diameter 10 gives ratio
        /// 2.5, so 0.781 for 360 and 0.556 for 510. Any other strength gives 0.0, and a cover not
        /// above its tolerance gives 0.0 or less.
        /// </summary>
        public double CalculateSideBlowoutReductionFactor(double dConcreteCoverThickness, double dConcreteCoverTolerance, double dSteelUltimateStrength, double dRoundBarDiameter)
        {
            double dReductionFactorDueToSideBouncout = 0.00;
            double dConcreteCoverToBarDiameterRatio = (dConcreteCoverThickness - dConcreteCoverTolerance) / dRoundBarDiameter;

            if (System.Math.Abs(dSteelUltimateStrength - 360.0) < 0.1)
            {
                dReductionFactorDueToSideBouncout = System.Math.Min(dConcreteCoverToBarDiameterRatio / 3.2, 1.00);
            }
            else if (System.Math.Abs(dSteelUltimateStrength - 510.0) < 0.1)
            {
                dReductionFactorDueToSideBouncout = System.Math.Min(dConcreteCoverToBarDiameterRatio / 4.5, 1.00);
            }

            return dReductionFactorDueToSideBouncout;
        }

        /// <summary>
        /// Circle area π(d/2)², e.g. 12 gives about 113.1;
        /// RoundBarGeometryData.dBarCrossSectionArea uses the same formula.
        /// </summary>
        public double CalculateBarCrossSectionArea(double dBarDiameter)
        {
            return (System.Math.PI * System.Math.Pow((dBarDiameter / 2.00), 2.00));
        }

        /// <summary>
        /// Area times ultimate strength over partial factor, e.g. 113.1 × 360 / 2.0 ≈ 20358, in
        /// units that follow the inputs.
        /// </summary>
        public double CalculateSteelTensileResistanceDimensioningValue(double dCrossSectionArea, double dSteelUltimateStrength, double dSteelPartialFactor)
        {
            double dTensileResistance = dCrossSectionArea * dSteelUltimateStrength / dSteelPartialFactor;

            return dTensileResistance;
        }

        /// <summary>
        /// The extra bending radius is five bar diameters, e.g. 60 for a 12 bar.
        /// </summary>
        public double GetRoundBarLoopExtraBendingRadius(double dBbarDiameter)
        {
            double dBendingRadius = 5.00 * dBbarDiameter;

            return dBendingRadius;
        }

        /// <summary>
        /// The straight hook part is also five bar diameters.
        /// </summary>
        public double GetRoundBardLoopHookStraightPartLenght(double dBarDiameter)
        {
            return 5.0 * dBarDiameter;
        }

        /// <summary>
        /// Tabulated area for the seven nominal diameters that GetDiameterBasedOnSize produces,
        /// each matched within 0.1. For example, 12.55 still maps to 93.0, but 13.1 and any other
        /// unmatched diameter give 0.0.
        /// </summary>
        public double GetStrandCrossSectionArea(double dStrandDiameter)
        {
            double Area = 0.0;

            if (System.Math.Abs(dStrandDiameter - 6.4) < 0.1)
                Area = 25.0;
            else if (System.Math.Abs(dStrandDiameter - 9.3) < 0.1)
                Area = 52.0;
            else if (System.Math.Abs(dStrandDiameter - 9.6) < 0.1)
                Area = 55.0;
            else if (System.Math.Abs(dStrandDiameter - 12.5) < 0.1)
                Area = 93.0;
            else if (System.Math.Abs(dStrandDiameter - 12.9) < 0.1)
                Area = 100.0;
            else if (System.Math.Abs(dStrandDiameter - 15.2) < 0.1)
                Area = 139.0;
            else if (System.Math.Abs(dStrandDiameter - 15.7) < 0.1)
                Area = 150.0;

            return Area;
        }

        /// <summary>
        /// Bond strength is 1.7 times the concrete tensile design value, times 0.7 when bond
        /// conditions are not good; e.g. 1.352 gives about 2.298 or 1.609.
        /// </summary>
        public double GetStrandBondStrength(double concreteTensionStrengthDimensioningValue, bool areBondConditionsGood)
        {
            double bondStrength = 0.0;
            double bondDiameterModifier = 1.7;
            double bondConditionsFactor = areBondConditionsGood ? 1.00 : 0.7;

            bondStrength = bondDiameterModifier * bondConditionsFactor * concreteTensionStrengthDimensioningValue;

            return bondStrength;
        }

        /// <summary>
        /// Anchoring length is 1.0 × 0.19 × diameter × stress / bond strength. Since these are
        /// doubles, a bond strength of 0.0 gives infinity, or NaN with a zero numerator, rather
        /// than an exception.
        /// </summary>
        public double GetStrandAnchoringLength(double diameter, double tensileStress, double bondStrength)
        {
            double anchoringLength = 0.0;
            double coefficient_a1 = 1.00;
            double coefficient_a2 = 0.19;

            anchoringLength = coefficient_a1 * coefficient_a2 * diameter * tensileStress / bondStrength;

            return anchoringLength;
        }

        /// <summary>
        /// Same final step as CalculateStrandAnchoringLength, for a design length computed
        /// elsewhere: add 50 and round up to ten, e.g. 1067.8 gives 1120.0.
        /// </summary>
        public double GetStrandAnchoringLengthWithTolerance(double anchoringLenghtDesignValue)
        {
            return this.RoundUpToNearestTen(anchoringLenghtDesignValue + STRAND_LOOP_INSTALLATION_TOLERANCE);
        }

        /// <summary>
        /// Bundle reduction: 1.00 for one strand, 0.90 for two, 0.85 for three, 0.75 for four.
        /// Zero, negative or more than four gives 0.0, which zeroes
        /// CalculateStrandBundleTensileResistance.
        /// </summary>
        public double GetStrandBundleReductionFactor(int iNumberOfStrands)
        {
            double dReductionFactor = 0.0;

            switch (iNumberOfStrands)
            {
                case 1: dReductionFactor = 1.00; break;
                case 2: dReductionFactor = 0.90; break;
                case 3: dReductionFactor = 0.85; break;
                case 4: dReductionFactor = 0.75; break;
                default: dReductionFactor = 0.00; break;
            }

            return dReductionFactor;
        }

        /// <summary>
        /// Piecewise linear in the lifting device diameter: 0.0 below 25, rising from 0.65 to 0.80
        /// between 25 and 50 (0.006 per unit), then to 0.90 at 75 (0.004 per unit), and 0.90 from
        /// 75 on. Example: 40 gives 0.65 + 0.006×15 = 0.74 and 60 gives 0.84; both pieces meet at
        /// 0.80 at 50.
        /// </summary>
        public double GetLiftingDeviceReductionFactor(double dLiftingDeviceDiameter)
        {
            double dReductionFactor = 0.00;
            double k = 0.00;

            if (dLiftingDeviceDiameter < 25.00)
            {
                dReductionFactor = 0.00;
            }
            else if (dLiftingDeviceDiameter <= 50.00)
            {
                k = (0.80 - 0.65) / 25.0;
                dReductionFactor = 0.65 + k * (dLiftingDeviceDiameter - 25);
            }
            else if (dLiftingDeviceDiameter < 75.00)
            {
                k = (0.90 - 0.80) / 25.0;
                dReductionFactor = 0.80 + k * (dLiftingDeviceDiameter - 50);
            }
            else
            {
                dReductionFactor = 0.90;
            }

            return dReductionFactor;
        }

        /// <summary>
        /// A single strand bent inside a sleeve gets 1.25 times a factor in 0.65–0.80 (40 gives
        /// 0.925), or 1.0 for a factor above 0.80, while a factor of 0.0 stays 0.0. For bundles, a
        /// modal message box appears when the device is under 65 or there is no sleeve, but the
        /// factor is still returned unchanged after it is dismissed.
        /// </summary>
        public double GetModifiedLiftingDeviceReductionFactor(double dLiftingDeviceDiameter, bool bIsBentInsideSleeve, int iNumberOfStrands)
        {
            double dReductionFactor = this.GetLiftingDeviceReductionFactor(dLiftingDeviceDiameter);

            if (bIsBentInsideSleeve)
            {
                if (iNumberOfStrands == 1)
                {
                    if (dReductionFactor >= 0.65 && dReductionFactor <= 0.80)
                    {
                        dReductionFactor = 1.25 * dReductionFactor;
                    }
                    else if (dReductionFactor > 0.80 && dReductionFactor <= 0.90)
                    {
                        dReductionFactor = 1.0;
                    }
                }

                if (iNumberOfStrands > 1 && dLiftingDeviceDiameter < 65.00)
                {
                    MessageBox.Show(LIFTING_DEVICE_DIAMETER_MUST_BE_GREATER_THAN_65_WITH_BUNDLED_STRANDS);
                }
            }
            else
            {
                if (iNumberOfStrands > 1)
                {
                    MessageBox.Show(BUNDLED_STRANDS_MUST_BE_BENT_INSIDE_A_SLEEVE);
                }
            }

            return dReductionFactor;
        }

        /// <summary>
        /// Bundle resistance is strand count times single-strand resistance times both reduction
        /// factors, e.g. 2 × 100 × 0.84 × 0.90 = 151.2.
        /// </summary>
        public double CalculateStrandBundleTensileResistance(int iNumberOfStrands, double strandTensileResistance, double reductionFactorDueToLiftingDevice, double reductionFactorDueToNumberOfStrands)
        {
            double dStrandBundleTensileResistance = iNumberOfStrands * strandTensileResistance * reductionFactorDueToLiftingDevice * reductionFactorDueToNumberOfStrands;

            return dStrandBundleTensileResistance;
        }

        /// <summary>
        /// Minimum cover per strand diameter is 5 where the strand is bent and 3 elsewhere.
        /// </summary>
        public double GetMinimumConcreteCoverToStrandDiameterRatio(bool bAtBending)
        {
            double dMinimumConcreteCoverToStrandDiameterRatio = 0.00;

            if (bAtBending)
            {
                dMinimumConcreteCoverToStrandDiameterRatio = 5.00;
            }
            else
            {
                dMinimumConcreteCoverToStrandDiameterRatio = 3.00;
            }

            return dMinimumConcreteCoverToStrandDiameterRatio;
        }
    }
}
