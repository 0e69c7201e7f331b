/*
 * Checks the design-rule methods of ConcreteElementLiftingLoopsAndAnchors2010 directly, with each
 * expected value worked out from the arguments passed. Angles are written in degrees and turned
 * into radians by Radians just before each call. RoundBar and Strand assert the reduction factor,
 * to four decimals, together with the lifting-angle range for the same geometry. The sleeve and
 * bundle test runs its calls inside CalculatorForm.Messages, because those rules can show message
 * boxes, and checks both the factor returned and the texts shown.
 */
using System;
using System.Linq;
using LiftingLoopCapacityCheck;
using Xunit;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The design rules of LiftingLoopCapacityCheck (ConcreteElementLiftingLoopsAndAnchors2010) that the round-bar and
    /// strand reports rest on: each branch and error value once.
    /// </summary>
    public class CapacityCheckRulesTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance for each test, so every test gets its own rules
        /// object.
        /// </summary>
        private readonly ConcreteElementLiftingLoopsAndAnchors2010 _rules = new ConcreteElementLiftingLoopsAndAnchors2010();

        private static double Radians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        private void RoundBar(double opening, double rotation, double liftingAngle, double factor, eLiftingAngleRanges range)
        {
            // The precision of 4 lets rounded constants such as 0.7660 stand for cos 40 degrees.
            Assert.Equal(factor, _rules.CalculateRoundBarLoopCapacityReductionFactor(Radians(opening), Radians(rotation), Radians(liftingAngle)), 4);
            Assert.Equal(range, _rules.CheckRoundBarLoopLiftingAngleRange(Radians(opening), Radians(rotation), Radians(liftingAngle)));
        }

        private void Strand(double opening, double rotation, double liftingAngle, double factor, eLiftingAngleRanges range)
        {
            Assert.Equal(factor, _rules.CalculateStrandLoopCapacityReductionFactor(Radians(opening), Radians(rotation), Radians(liftingAngle)), 4);
            Assert.Equal(range, _rules.CheckStrandLoopLiftingAngleRange(Radians(opening), Radians(rotation), Radians(liftingAngle)));
        }

        [Fact]
        public void RoundBarSpreadFactorAndRangeFollowTheLoopGeometry()
        {
            eLiftingAngleRanges ok = eLiftingAngleRanges.RECOMMENDED, notRecommended = eLiftingAngleRanges.NOT_RECOMMENDED, unknown = eLiftingAngleRanges.NOT_KNOWN;
            // Straight loop: cos of the angle, up to 30 degrees past the rotation.
            RoundBar(0, 15, 40, 0.7660, ok);
            // With neither opening nor rotation, 31 is past 0 + 30, so the factor drops to 0 and
            // the range to NOT_KNOWN.
            RoundBar(0, 0, 31, 0, unknown);
            // 30 degree opening: a 60 degree spread without rotation, 90 with up to 15 degrees.
            RoundBar(30, 0, 30, 0.8660, ok);
            // Without rotation the 60 degree spread allows 30 degrees each side, so 35 falls
            // outside and gets 0.
            RoundBar(30, 0, 35, 0, unknown);
            RoundBar(30, 15, 45, 0.7071, ok);
            // A 22.5 degree rotation is not one of the listed cases for a 30 degree opening, so
            // even a small 10 degree angle gives NOT_KNOWN.
            RoundBar(30, 22.5, 10, 0, unknown);
            // 45 degree opening: 1 up to a 45 degree spread, then a cos curve to 0.5 at 120,
            // not recommended past 90.
            RoundBar(45, 22.5, 20, 1.0, ok);
            // The spread is twice the lifting angle: 40 gives 80, and (80 - 45) / 75 * 60 = 28
            // degrees on the cos curve, which maps 45..120 onto 0..60 so that 120 lands on cos 60
            // = 0.5.
            RoundBar(45, 22.5, 40, Math.Cos(Radians(28)), ok);
            // 50 gives a 100 spread, so (100 - 45) / 75 * 60 = 44 degrees; 100 is past 90, so the
            // range is NOT_RECOMMENDED.
            RoundBar(45, 22.5, 50, Math.Cos(Radians(44)), notRecommended);
            // 61 gives a 122 spread, past the curve's end at 120.
            RoundBar(45, 22.5, 61, 0, unknown);
            // 60 degree opening: 0.6 at a 90 degree spread without rotation, not recommended past
            // 60; with 15 degrees 1 up to 30, 0.5 at 120, not recommended past 90.
            RoundBar(60, 0, 30, Math.Cos(Math.Acos(0.6) / (Math.PI / 2) * Radians(60)), ok);
            // 45 gives a 90 spread, where the scaled angle is exactly acos(0.6), so the factor is
            // 0.6; 45 is also past 60 / 2.
            RoundBar(60, 0, 45, 0.6, notRecommended);
            // 10 gives a 20 spread, which is still under 30, so the full factor 1 holds.
            RoundBar(60, 15, 10, 1.0, ok);
            RoundBar(60, 15, 60, 0.5, notRecommended);
            // Rotations of 10 and openings of 50 are not among the cases, so both give 0 and
            // NOT_KNOWN.
            RoundBar(60, 10, 10, 0, unknown);
            RoundBar(50, 0, 10, 0, unknown);
        }

        [Fact]
        public void StrandSpreadFactorAndRangeFollowTheLoopGeometry()
        {
            eLiftingAngleRanges ok = eLiftingAngleRanges.RECOMMENDED, unknown = eLiftingAngleRanges.NOT_KNOWN;
            Strand(0, 15, 40, 0.7660, ok);
            Strand(0, 0, 40, 0, unknown);
            // 30 degree opening: 1 up to a 30 degree spread, then cos of the excess up to 60.
            Strand(30, 15, 15, 1.0, ok);
            // 25 gives a 50 spread; the excess over 30 is 20, hence cos 20.
            Strand(30, 15, 25, Math.Cos(Radians(20)), ok);
            // 35 gives a 70 spread, past the 60 limit.
            Strand(30, 15, 35, 0, unknown);
            // 45 degree opening: 1 up to a 45 degree spread, then cos of the excess up to 90.
            Strand(45, 22.5, 20, 1.0, ok);
            // 40 gives an 80 spread; 80 - 45 = 35.
            Strand(45, 22.5, 40, Math.Cos(Radians(35)), ok);
            // 46 gives a 92 spread, just past 90.
            Strand(45, 22.5, 46, 0, unknown);
            // No 60 degree case for strands.
            Strand(60, 0, 10, 0, unknown);
        }

        [Fact]
        public void GradesGiveStrengthAndPartialFactorAndUnknownGradesZero()
        {
            // Both arrays keep the same grade order; UNDEFINED_GRADE gives 0 instead of throwing.
            Assert.Equal(new[] { 360.0, 510, 510, 510, 1670, 1770, 1860, 0 }, new[] { eSteelGrades.STRUCTURAL_S235, eSteelGrades.STRUCTURAL_S355, eSteelGrades.STAINLESS_1_4301, eSteelGrades.ACID_PROOF_1_4404, eSteelGrades.STRAND_ST1470_1670, eSteelGrades.STRAND_ST1570_1770, eSteelGrades.STRAND_ST1630_1860, eSteelGrades.UNDEFINED_GRADE }.Select(_rules.GetCharacteristicUltimateStrenght));
            Assert.Equal(new[] { 2.0, 2.0, 2.0, 2.0, 1.8, 1.8, 1.8, 0 }, new[] { eSteelGrades.STRUCTURAL_S235, eSteelGrades.STRUCTURAL_S355, eSteelGrades.STAINLESS_1_4301, eSteelGrades.ACID_PROOF_1_4404, eSteelGrades.STRAND_ST1470_1670, eSteelGrades.STRAND_ST1570_1770, eSteelGrades.STRAND_ST1630_1860, eSteelGrades.UNDEFINED_GRADE }.Select(_rules.GetSteelPartialFactor));
        }

        [Fact]
        public void LoadFactorIsZeroWhenTheDynamicCoefficientIsNotAboveOne()
        {
            Assert.Equal(2.05, _rules.CalculateLoadPartialFactor(1.15, 1.6, 1.5), 6);
            // A dynamic coefficient of exactly 1.0 already gives 0, as the test name states.
            Assert.Equal(0, _rules.CalculateLoadPartialFactor(1.15, 1.0, 1.5));
        }

        [Fact]
        public void SideBlowoutFactorDependsOnTheSteelAndIsAtMostOne()
        {
            // The expected values fit (first - second) / fourth / k, with k = 3.2 at 360 and k =
            // 4.5 at 510: here (34 - 10) / 12 / 3.2 = 0.625.
            Assert.Equal(0.625, _rules.CalculateSideBlowoutReductionFactor(34, 10, 360, 12), 6);
            Assert.Equal(35.0 / 16 / 4.5, _rules.CalculateSideBlowoutReductionFactor(40, 5, 510, 16), 6);
            // (100 - 10) / 12 / 3.2 is about 2.34, which is capped at 1.
            Assert.Equal(1.0, _rules.CalculateSideBlowoutReductionFactor(100, 10, 360, 12));
            // A strength of 400 is neither 360 nor 510, so the factor is 0.
            Assert.Equal(0, _rules.CalculateSideBlowoutReductionFactor(34, 10, 400, 12));
        }

        [Fact]
        public void LiftingDeviceFactorIsPiecewiseLinearInTheDiameter()
        {
            Assert.Equal(0, _rules.GetLiftingDeviceReductionFactor(20));
            Assert.Equal(0.74, _rules.GetLiftingDeviceReductionFactor(40), 6);
            Assert.Equal(0.84, _rules.GetLiftingDeviceReductionFactor(60), 6);
            Assert.Equal(0.90, _rules.GetLiftingDeviceReductionFactor(80), 6);
        }

        [Fact]
        public void SingleStrandInASleeveGetsAtMostOneAndBundlesAreWarned()
        {
            double factor = 0;
            Assert.Empty(CalculatorForm.Messages(() =>
            {
                // In a sleeve a single strand gets 1.25 times the plain factor: 0.74 * 1.25 =
                // 0.925.
                Assert.Equal(0.925, _rules.GetModifiedLiftingDeviceReductionFactor(40, true, 1), 6);
                // 0.84 * 1.25 = 1.05, which is capped at 1.
                Assert.Equal(1.0, _rules.GetModifiedLiftingDeviceReductionFactor(60, true, 1));
                // A device under 25 mm keeps 0.
                Assert.Equal(0, _rules.GetModifiedLiftingDeviceReductionFactor(20, true, 1));
                Assert.Equal(0.74, _rules.GetModifiedLiftingDeviceReductionFactor(40, false, 1), 6);
                // Two strands in a sleeve on a 70 device keep the 0.88 and show no message.
                Assert.Equal(0.88, _rules.GetModifiedLiftingDeviceReductionFactor(70, true, 2), 6);
            }));

            // The same bundle without a sleeve still returns 0.88, but it first shows the warning.
            Assert.Equal(new[] { "Bundled strands must be bent inside a sleeve!" }, CalculatorForm.Messages(() => factor = _rules.GetModifiedLiftingDeviceReductionFactor(70, false, 2)));
            Assert.Equal(0.88, factor, 6);
            // 50 is under the 65 needed for bundles, so the warning shows while the factor still
            // comes out as 0.80.
            Assert.Equal(new[] { "Lifting device diameter must be >= 65.0 mm with bundled strands!" }, CalculatorForm.Messages(() => factor = _rules.GetModifiedLiftingDeviceReductionFactor(50, true, 3)));
            Assert.Equal(0.80, factor, 6);
        }

        [Fact]
        public void BundleResistanceUsesTheStrandCountFactor()
        {
            // Counts of 0 and of 5 or more fall outside the table and give 0.
            Assert.Equal(new[] { 0, 1.0, 0.9, 0.85, 0.75, 0 }, new[] { 0, 1, 2, 3, 4, 5 }.Select(_rules.GetStrandBundleReductionFactor));
            // 2 * 96 * 0.8 * 0.9 = 138.24.
            Assert.Equal(138.24, _rules.CalculateStrandBundleTensileResistance(2, 96, 0.8, 0.9), 6);
            Assert.Equal(93, _rules.GetStrandCrossSectionArea(12.5));
            // A diameter that is not in the table gives area 0.
            Assert.Equal(0, _rules.GetStrandCrossSectionArea(11));
        }

        [Fact]
        public void AnchoringLengthFollowsConcreteStrengthAndBond()
        {
            double fctd30 = 0.7 * 0.3 * Math.Pow(30, 2.0 / 3.0) / 1.5;
            Assert.Equal(fctd30, _rules.CalculateConcreteTensionStrengthDimensioningValue(30, 1.5), 6);
            Assert.Equal(0.7 * 2.12 * Math.Log(1 + 6.8) / 1.5, _rules.CalculateConcreteTensionStrengthDimensioningValue(60, 1.5), 6);
            Assert.Equal(1.7 * fctd30, _rules.GetStrandBondStrength(fctd30, true), 6);
            Assert.Equal(1.19 * fctd30, _rules.GetStrandBondStrength(fctd30, false), 6);

            // 0.19 * d * stress / bond, then 50 more, rounded up to 10.
            Assert.Equal(0.19 * 12.5 * 1860 / 1.8 / (1.7 * fctd30), _rules.GetStrandAnchoringLength(12.5, 1860 / 1.8, 1.7 * fctd30), 6);
            // 1068.2 + 50 = 1118.2, rounded up to the next 10 gives 1120.
            Assert.Equal(1120, _rules.GetStrandAnchoringLengthWithTolerance(1068.2));
        }
    }
}
