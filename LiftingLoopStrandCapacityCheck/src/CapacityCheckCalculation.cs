/*
 * Builds a translated capacity check report for a strand lifting loop as a flat list of display
 * rows. The constructor creates one specification object, and FillCapacityCheckReportList then
 * walks the input data section by section. For each row it asks UITranslator for a description and
 * symbol, computes a value from the input or from the specification, and appends the row. Results
 * flow forward: the ultimate strength feeds the strand resistance, then the bundle resistance,
 * branch forces and maximum element weight. The concrete strength leads to the bond strength and
 * anchoring length. MapToGrade turns the grade text into the enum the specification expects, and
 * ConvertLiftingAngleRangeToValueAndSymbol turns the angle-range result into translated text.
 */
using System;
using System.Collections.Generic;
using LiftingLoopCapacityCheck;

namespace LiftingLoopStrandCapacityCheckNamespace
{
    //The Capacity check report is a list of the present structure type
    public class CapacityCheckCalculation
    {
        /// <summary>
        /// Grade strings as given in the input data. MapToGrade compares them exactly, so spacing
        /// and case must match.
        /// </summary>
        const string GRADE_ST1570_1770 = "1570/1770";
        /// <summary>
        /// Only these two strings are recognised. Adding a grade needs a new constant here and a
        /// new branch in MapToGrade, or the text maps to UNDEFINED_GRADE.
        /// </summary>
        const string GRADE_ST1630_1860 = "1630/1860";

        /// <summary>
        /// The one specification object behind every strength, factor and length in the report. It
        /// is set only in the constructor, so repeated report calls on one instance share it.
        /// </summary>
        LiftingLoopCapacityCheck.ConcreteElementLiftingLoopsAndAnchors2010 _specification;

        public CapacityCheckCalculation()
        {
            // The report method uses _specification without any null check, so it must exist
            // before FillCapacityCheckReportList is first called.
            _specification = new LiftingLoopCapacityCheck.ConcreteElementLiftingLoopsAndAnchors2010();
        }

        /// <summary>
        /// Maps the grade text to the grade enum. Unknown text gives UNDEFINED_GRADE, and the
        /// specification then decides the strength and partial factor for it.
        /// </summary>
        private LiftingLoopCapacityCheck.eSteelGrades MapToGrade(string sGrade)
        {
            // Starting from UNDEFINED_GRADE means any text that matches neither constant,
            // including an empty string, ends there without an extra else branch.
            LiftingLoopCapacityCheck.eSteelGrades eGrade = LiftingLoopCapacityCheck.eSteelGrades.UNDEFINED_GRADE;
            // The string == operator compares ordinally and treats a null sGrade as unequal rather
            // than throwing. A null grade therefore also maps to UNDEFINED_GRADE.
            if (sGrade == GRADE_ST1570_1770)
            {
                eGrade = LiftingLoopCapacityCheck.eSteelGrades.STRAND_ST1570_1770;
            }
            else if (sGrade == GRADE_ST1630_1860)
            {
                eGrade = LiftingLoopCapacityCheck.eSteelGrades.STRAND_ST1630_1860;
            }
            return eGrade;
        }

        /// <summary>
        /// Appends the whole report to the caller's list in display order, section by section. Rows
        /// are only ever added and the list is never cleared, so calling this twice repeats the
        /// report. Any exception ends the filling silently and leaves the rows added so far.
        /// </summary>
        public void FillCapacityCheckReportList(StrandLoopInputData strandLoopInputData, UITranslator.Language language, ref List<RowInCapacityCheckCalculation> capacityCheckReport)
        {
            // A null argument is caught like any other failure. With null input data, the title,
            // the blank row and the LiftingLoopInformation header are added before the first input
            // read throws, leaving three rows.
            try
            {
                // All four strings start empty because each is passed by ref, and C# requires a
                // ref argument to be definitely assigned before the call.
                string sDescription = string.Empty;
                string sExcelRange = string.Empty;
                string sValue = string.Empty;
                string sUnit = string.Empty;

                // Each lookup overwrites both sDescription and sExcelRange. sExcelRange is then
                // passed as the row's symbol argument, so translated symbols go into the symbol
                // column.
                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ReportName, ref sDescription, ref sExcelRange);
                // Header rows use the two-argument constructor: the translated text plus a fixed
                // key string. The key stays the same whatever language is chosen.
                RowInCapacityCheckCalculation row = new RowInCapacityCheckCalculation(sDescription, "ReportName");
                capacityCheckReport.Add(row);

                // A row built with no arguments is inserted between sections. The same pattern
                // appears before each new header below.
                row = new RowInCapacityCheckCalculation();
                capacityCheckReport.Add(row);


                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingLoopInformation, ref sDescription, ref sExcelRange);
                // Section header for the input values that follow. The rows up to the next blank
                // row echo the loop definition and the strand material.
                row = new RowInCapacityCheckCalculation(sDescription, "LiftingLoopInformation");
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.OpeningAngleAndRotation, ref sDescription, ref sExcelRange);
                // Shown as opening/rotation, e.g. 60/10 °.
                sValue = strandLoopInputData.OpeningAngleInDegrees + Constants.String.Slash + strandLoopInputData.RotationAngleInDegrees;
                sUnit = Constants.String.Unit.Degree;
                // Value rows pass, in order, the description, a description key, the symbol, the
                // value text, a value key and the unit. The value key names the quantity, for
                // example "OpeningAndRotationAngle".
                row = new RowInCapacityCheckCalculation(sDescription, "OpeningAndRotationAngleDescription", sExcelRange, sValue, "OpeningAndRotationAngle", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.NumberOfStrands, ref sDescription, ref sExcelRange);
                sValue = strandLoopInputData.NumberOfStrands.ToString();
                // sUnit is set on every row, even to empty, because the variable carries over from
                // the previous row. A missed assignment would show the previous row's unit.
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "NumberOfStrandsDescription", sExcelRange, sValue, "NumberOfStrands", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.StrandDiameter, ref sDescription, ref sExcelRange);
                // double.ToString() without a format follows the current thread culture. A 12.5 mm
                // diameter may therefore appear as "12,5" on a system that uses a decimal comma.
                sValue = strandLoopInputData.StrandDiameter.ToString();
                sUnit = Constants.String.Unit.Millimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "StrandDiameterDescription", sExcelRange, sValue, "StrandDiameter", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.StrandGrade, ref sDescription, ref sExcelRange);
                // StrandGrade is a string, so the raw text is shown as entered. An unrecognised
                // grade still appears here as typed, while the strength and factors come from
                // UNDEFINED_GRADE.
                sValue = strandLoopInputData.StrandGrade.ToString();
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "StrandGradeDescription", sExcelRange, sValue, "StrandGrade", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SteelUltimateStrength, ref sDescription, ref sExcelRange);
                // Kept in a variable because the tensile resistance and the dimensioning stress
                // further down reuse it.
                double dCharacteristicUltimateStrenght = _specification.GetCharacteristicUltimateStrenght(this.MapToGrade(strandLoopInputData.StrandGrade));
                // Shown without a format string, so all digits of the specification value appear,
                // unlike the rounded rows further down.
                sValue = dCharacteristicUltimateStrenght.ToString();
                sUnit = Constants.String.Unit.NewtonsPerSquareMillimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "SteelUltimateStrengthDescription", sExcelRange, sValue, "SteelCaracteristicUltimateStrength", sUnit);
                capacityCheckReport.Add(row);



                row = new RowInCapacityCheckCalculation();
                capacityCheckReport.Add(row);


                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.PartialFactors, ref sDescription, ref sExcelRange);
                row = new RowInCapacityCheckCalculation(sDescription, "PartialFactors");
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.PartialFactorForSelfWeight, ref sDescription, ref sExcelRange);
                // Both load partial factors come from the specification alone and do not depend on
                // any input value.
                sValue = _specification.GetSelfWeightPartialFactor().ToString();
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "PartialFactorForSelfWeightDescription", sExcelRange, sValue, "SelfWeightPartialFactor", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.PartialFactorForLiveLoad, ref sDescription, ref sExcelRange);
                sValue = _specification.GetDynamicLoadPartialFactor().ToString();
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "PartialFactorForLiveLoadDescription", sExcelRange, sValue, "LiveLoadPartialFactor", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.DynamicCoefficient, ref sDescription, ref sExcelRange);
                // The dynamic coefficient is shown as entered and is also one of the three inputs
                // to the load factor on the next row.
                sValue = strandLoopInputData.DynamicCoefficient.ToString();
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "DynamicCoefficientDescription", sExcelRange, sValue, "DynamicCoefficient", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoadFactor, ref sDescription, ref sExcelRange);
                // Combines the self-weight factor, the dynamic coefficient and the live-load
                // factor. The maximum weight below divides by this result.
                double dLoadPartialFactor = _specification.CalculateLoadPartialFactor(_specification.GetSelfWeightPartialFactor(), strandLoopInputData.DynamicCoefficient, _specification.GetDynamicLoadPartialFactor());
                sValue = dLoadPartialFactor.ToString();
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "LoadFactorDescription", sExcelRange, sValue, "LoadPartialFactor", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SteelPartialFactor, ref sDescription, ref sExcelRange);
                // Saved in a variable because the dimensioning tensile stress in the anchoring
                // section divides by it.
                double dSteelPartialFactor = _specification.GetSteelPartialFactor(this.MapToGrade(strandLoopInputData.StrandGrade));
                sValue = dSteelPartialFactor.ToString();
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "SteelPartialFactorDescription", sExcelRange, sValue, "SteelPartialFactor", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcretePartialFactor, ref sDescription, ref sExcelRange);
                // Saved for the concrete tensile strength calculation in the anchoring section.
                double dConcretePartialFactor = _specification.GetConcretePartialFactor();
                sValue = dConcretePartialFactor.ToString();
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "ConcretePartialFactorDescription", sExcelRange, sValue, "ConcretePartialFactor", sUnit);
                capacityCheckReport.Add(row);



                row = new RowInCapacityCheckCalculation();
                capacityCheckReport.Add(row);


                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.CoverThicknessCheck, ref sDescription, ref sExcelRange);
                // Header for the cover checks. The rows below compare cover minus tolerance
                // against a minimum cover-to-diameter ratio from the specification.
                row = new RowInCapacityCheckCalculation(sDescription, "CoverThicknessCheck");
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteNominalCoverOnStraightPart, ref sDescription, ref sExcelRange);
                sValue = strandLoopInputData.ConcreteCoverNominalOnStraightPart.ToString();
                sUnit = Constants.String.Unit.Millimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "ConcreteNominalCoverStraightDescription", sExcelRange, sValue, "NominalCoverStraight", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteNominalCoverAtBending, ref sDescription, ref sExcelRange);
                // An unbent strand shows the translated no-bending message instead of a number,
                // with an empty unit.
                if (!strandLoopInputData.IsStrandBended)
                {
                    sValue = UITranslator.GetTranslatedMessage(language, UITranslator.Message.NoBending);
                    sUnit = string.Empty;
                }
                else
                {
                    // For a bent strand the nominal cover at the bend is shown in millimetres.
                    sValue = strandLoopInputData.ConcreteCoverNominalAtBending.ToString();
                    sUnit = Constants.String.Unit.Millimeter;
                }
                row = new RowInCapacityCheckCalculation(sDescription, "ConcreteNominalCoverAtBendingDescription", sExcelRange, sValue, "NominalCoverAtBending", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteCoverTolerance, ref sDescription, ref sExcelRange);
                // The tolerance is subtracted from both nominal covers below, the straight one and
                // the one at the bend.
                sValue = strandLoopInputData.ConcreteCoverTolerance.ToString();
                sUnit = Constants.String.Unit.Millimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "ConcreteCoverToleranceDescription", sExcelRange, sValue, "CoverTolerance", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteCoverMinimumValueOnStraightPart, ref sDescription, ref sExcelRange);
                // Minimum cover on the straight part = nominal - tolerance, e.g. 35 - 10 = 25 mm.
                double dMinimumCoverOnStraightPart = strandLoopInputData.ConcreteCoverNominalOnStraightPart - strandLoopInputData.ConcreteCoverTolerance;
                // The minimum cover is kept unrounded here. The ratio on the next row uses the
                // same unrounded value.
                sValue = dMinimumCoverOnStraightPart.ToString();
                sUnit = Constants.String.Unit.Millimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "ConcreteCoverMinimumStraightDescription", sExcelRange, sValue, "ConcreteCoverMinimumStraight", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteCoverPerDiameter, ref sDescription, ref sExcelRange);
                // Cover ratio, e.g. 25 mm / 12.5 mm = 2.00. A strand diameter of zero gives
                // infinity or NaN rather than an exception.
                double dStraightCoverPerDiameter = dMinimumCoverOnStraightPart / strandLoopInputData.StrandDiameter;
                // Two decimals, so a ratio of 2.0 shows as "2.00". The comparison below uses the
                // unrounded double.
                sValue = dStraightCoverPerDiameter.ToString("F2");

                // The argument selects the straight-part minimum. The bend check below passes true
                // to get its own minimum.
                double dMinimumStraightCoverPerDiameterValue = _specification.GetMinimumConcreteCoverToStrandDiameterRatio(false);
                // The flag starts false for each check, so only a ratio below the minimum turns
                // the row red.
                bool bHighlightRed = false;
                // The else-if repeats the test as its opposite. A NaN ratio fails both tests, so
                // sUnit keeps its previous value (the unit "mm") and the row is not flagged red.
                if (dStraightCoverPerDiameter < dMinimumStraightCoverPerDiameterValue)
                {
                    bHighlightRed = true;
                    // On failure the unit column carries the verdict: the minimum with one
                    // decimal, framed by the SmallerThan and ExclamationMark strings. For example,
                    // 2.00 against a minimum of 2.5 is flagged.
                    sUnit = Constants.String.SmallerThan + dMinimumStraightCoverPerDiameterValue.ToString("F1") + Constants.String.ExclamationMark;
                }
                else if (dStraightCoverPerDiameter >= dMinimumStraightCoverPerDiameterValue)
                {
                    // A passing row shows OK and the minimum in parentheses instead of a unit.
                    sUnit = Constants.String.OK + Constants.String.Space + Constants.String.OpeningParenthesis + Constants.String.GreaterOrEqual + dMinimumStraightCoverPerDiameterValue.ToString("F1") + Constants.String.ClosingParenthesis;
                }
                // The eight-argument constructor adds the highlight flag. Only the two ratio rows
                // in this method pass one.
                row = new RowInCapacityCheckCalculation(sDescription, "ConcreteCoverPerDiameterStraightDescription", sExcelRange, sValue, "CoverDividedByDiameterRatioStraight", sUnit, bHighlightRed);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteCoverMinimumValueAtBending, ref sDescription, ref sExcelRange);
                // Stays zero when the strand is not bent. The bend ratio below is then 0 and is
                // not shown.
                double dMinimumCoverToJunctionAtBendingWall = 0;
                // Same no-bending branch as the nominal cover row above. It keeps the minimum
                // cover at zero for the ratio that follows.
                if (!strandLoopInputData.IsStrandBended)
                {
                    sValue = UITranslator.GetTranslatedMessage(language, UITranslator.Message.NoBending);
                    sUnit = string.Empty;
                }
                else
                {
                    // Same rule as on the straight part, e.g. a nominal 40 mm at the bend minus a
                    // 10 mm tolerance gives 30 mm.
                    dMinimumCoverToJunctionAtBendingWall = strandLoopInputData.ConcreteCoverNominalAtBending - strandLoopInputData.ConcreteCoverTolerance;
                    sValue = dMinimumCoverToJunctionAtBendingWall.ToString();
                    sUnit = Constants.String.Unit.Millimeter;
                }

                row = new RowInCapacityCheckCalculation(sDescription, "ConcreteCoverMinimumAtBendingDescription", sExcelRange, sValue, "ConcreteCoverMinimumAtBending", sUnit);
                capacityCheckReport.Add(row);

                // The same description entry as the straight ratio is reused, so both ratio rows
                // share their translated text. The description keys passed below tell them apart.
                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteCoverPerDiameter, ref sDescription, ref sExcelRange);
                // Computed even when the strand is not bent; the branch below shows a no-bending
                // message instead of this value.
                double dBendCoverPerDiameter = dMinimumCoverToJunctionAtBendingWall / strandLoopInputData.StrandDiameter;

                // The variable from the straight check is reused here to hold the minimum ratio at
                // the bend.
                dMinimumStraightCoverPerDiameterValue = _specification.GetMinimumConcreteCoverToStrandDiameterRatio(true);
                bHighlightRed = false;
                // The bend flag is tested before the ratio. Otherwise an unbent strand's ratio of
                // 0 would fall below any positive minimum and be flagged red.
                if (!strandLoopInputData.IsStrandBended)
                {
                    sValue = UITranslator.GetTranslatedMessage(language, UITranslator.Message.NoBending);
                    sUnit = string.Empty;
                }
                else if (dBendCoverPerDiameter < dMinimumStraightCoverPerDiameterValue)
                {
                    // For example, 30 mm / 12.5 mm gives "2.40". It is compared against the bend
                    // minimum, not the straight one.
                    sValue = dBendCoverPerDiameter.ToString("F2");
                    sUnit = Constants.String.SmallerThan + dMinimumStraightCoverPerDiameterValue.ToString("F1") + Constants.String.ExclamationMark;
                    bHighlightRed = true;
                }
                else
                {
                    sValue = dBendCoverPerDiameter.ToString("F2");
                    sUnit = Constants.String.OK + Constants.String.Space + Constants.String.OpeningParenthesis + Constants.String.GreaterOrEqual + dMinimumStraightCoverPerDiameterValue.ToString("F1") + Constants.String.ClosingParenthesis;
                }
                row = new RowInCapacityCheckCalculation(sDescription, "ConcreteCoverPerDiameterAtBendingDescription", sExcelRange, sValue, "CoverDividedByDiameterRatioAtBending", sUnit, bHighlightRed);
                capacityCheckReport.Add(row);

                row = new RowInCapacityCheckCalculation();
                capacityCheckReport.Add(row);







                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoopLiftingForce, ref sDescription, ref sExcelRange);
                // Header for the force section. The strand resistance and both reduction factors
                // below combine into the bundle resistance used by the branch forces.
                row = new RowInCapacityCheckCalculation(sDescription, "LoopLiftingForce");
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.StrandCrossSectionArea, ref sDescription, ref sExcelRange);
                // The area comes from the specification for the given diameter. Its unrounded
                // value feeds the tensile resistance, while the row shows one decimal.
                double dStrandCrossSectionArea = _specification.GetStrandCrossSectionArea(strandLoopInputData.StrandDiameter);
                sValue = dStrandCrossSectionArea.ToString("F1");
                sUnit = Constants.String.Unit.SquareMillimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "StrandCrossSectionAreaDescription", sExcelRange, sValue, "StrandCrossSectionArea", sUnit);
                capacityCheckReport.Add(row);


                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.StrandTensileResistance, ref sDescription, ref sExcelRange);
                // The specification result is in newtons and is converted to kN here. Every force
                // below this point is in kN.
                double dTensileResistance = Constants.Double.Conversion.FactorNewtonToKiloNewton * _specification.CalculateSteelTensileResistanceDimensioningValue(dStrandCrossSectionArea, dCharacteristicUltimateStrenght, _specification.GetSteelPartialFactor(this.MapToGrade(strandLoopInputData.StrandGrade)));
                sValue = dTensileResistance.ToString("F1");
                sUnit = Constants.String.Unit.KiloNewton;
                row = new RowInCapacityCheckCalculation(sDescription, "StrandTensileForceCapacityDescription", sExcelRange, sValue, "StrandTensionCapacity", sUnit);
                capacityCheckReport.Add(row);


                row = new RowInCapacityCheckCalculation();
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingDeviceDiameter, ref sDescription, ref sExcelRange);
                // F0 rounds the diameter for display only. The unrounded value goes to both
                // curvature factor lookups below.
                sValue = strandLoopInputData.LiftingDeviceDiameter.ToString("F0");
                sUnit = Constants.String.Unit.Millimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "LiftingDeviceDiameterDescription", sExcelRange, sValue, "LiftingDeviceDiameter", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingDeviceCurvatureFactor, ref sDescription, ref sExcelRange);
                // The plain factor depends only on the device diameter. The modified factor on the
                // next row also takes BentWithinPipe and the strand count.
                double dLiftingDeviceReductionValue = _specification.GetLiftingDeviceReductionFactor(strandLoopInputData.LiftingDeviceDiameter);
                sValue = dLiftingDeviceReductionValue.ToString("F2");
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "LiftingDeviceCurvatureFactorDescription", sExcelRange, sValue, "LiftingDeviceCurvatureFactor", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ModifiedLiftingDeviceCurvatureFactor, ref sDescription, ref sExcelRange);
                // The modified factor, not the plain one above, goes into the bundle resistance.
                double dModifiedLiftingDeviceReductionValue = _specification.GetModifiedLiftingDeviceReductionFactor(strandLoopInputData.LiftingDeviceDiameter, strandLoopInputData.BentWithinPipe, strandLoopInputData.NumberOfStrands);
                sValue = dModifiedLiftingDeviceReductionValue.ToString("F2");
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "ModifiedLiftingDeviceCurvatureFactorDescription", sExcelRange, sValue, "ModifiedLiftingDeviceCurvatureFactor", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.BundleReductionFactor, ref sDescription, ref sExcelRange);
                // This factor depends only on the number of strands. It is the fourth input to the
                // bundle resistance.
                double dStrandBundleFactor = _specification.GetStrandBundleReductionFactor(strandLoopInputData.NumberOfStrands);
                sValue = dStrandBundleFactor.ToString("F2");
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "BundleReductionFactorDescription", sExcelRange, sValue, "BundleReductionFactor", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.BundleTensileResistance, ref sDescription, ref sExcelRange);
                // Resistance of the whole bundle in kN, built from the count, the resistance per
                // strand and both reduction factors.
                double dStrandBundleTensileResistance = _specification.CalculateStrandBundleTensileResistance(strandLoopInputData.NumberOfStrands, dTensileResistance, dModifiedLiftingDeviceReductionValue, dStrandBundleFactor);
                // One decimal for display. Both branch forces below start from the unrounded
                // value.
                sValue = dStrandBundleTensileResistance.ToString("F1");
                sUnit = Constants.String.Unit.KiloNewton;
                row = new RowInCapacityCheckCalculation(sDescription, "BundleTensileResistanceDescription", sExcelRange, sValue, "BundleTensileResistance", sUnit);
                capacityCheckReport.Add(row);



                row = new RowInCapacityCheckCalculation();
                capacityCheckReport.Add(row);


                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoopBranchRelativeAngles, ref sDescription, ref sExcelRange);
                // Header for the branch angles. These come from the opening and rotation angles
                // only, not from the lifting angle.
                row = new RowInCapacityCheckCalculation(sDescription, "LoopBranchRelativeAngles");
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.RelativeAngleLeft, ref sDescription, ref sExcelRange);
                // The branch angles split the opening angle and shift it by the rotation, e.g.
                // opening 60 and rotation 10 give a left angle of 30 + 10 = 40° and a right angle
                // of 30 - 10 = 20°.
                double dLeftBranchLiftingAngle = .5 * strandLoopInputData.OpeningAngleInDegrees + strandLoopInputData.RotationAngleInDegrees;
                sValue = dLeftBranchLiftingAngle.ToString();
                sUnit = Constants.String.Unit.Degree;
                row = new RowInCapacityCheckCalculation(sDescription, "RelativeAngleLeftDescription", sExcelRange, sValue, "LeftBranchLiftingAngle", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.RelativeAngleRight, ref sDescription, ref sExcelRange);
                // The rotation is subtracted here and added on the left. A rotation larger than
                // half the opening makes this negative, e.g. opening 30 and rotation 20 give 15 -
                // 20 = -5°.
                double dRightBranchLiftingAngle = .5 * strandLoopInputData.OpeningAngleInDegrees - strandLoopInputData.RotationAngleInDegrees;
                sValue = dRightBranchLiftingAngle.ToString();
                sUnit = Constants.String.Unit.Degree;
                row = new RowInCapacityCheckCalculation(sDescription, "RelativeAngleRightDescription", sExcelRange, sValue, "RightBranchLiftingAngle", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoopBranchLiftingForces, ref sDescription, ref sExcelRange);
                row = new RowInCapacityCheckCalculation(sDescription, "LoopBranchLiftingForces");
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingForceLeftBranch, ref sDescription, ref sExcelRange);
                // The vertical share of a branch is the bundle resistance times the cosine of its
                // angle. Each branch uses the full bundle resistance.
                double dLeftBranchLiftingForce = dStrandBundleTensileResistance * Math.Cos(Conversions.ConvertToRadians(dLeftBranchLiftingAngle));
                // Cosine is even, so a negative branch angle gives the same force as its positive
                // counterpart, e.g. -5° and 5°.
                sValue = dLeftBranchLiftingForce.ToString("F1");
                sUnit = Constants.String.Unit.KiloNewton;
                row = new RowInCapacityCheckCalculation(sDescription, "LiftingForceLeftBranchDescription", sExcelRange, sValue, "LeftBranchLiftingForce", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingForceRightBranch, ref sDescription, ref sExcelRange);
                // Same formula as the left branch with the right angle. The two results differ
                // only when the rotation is non-zero.
                double dRightBranchLiftingForce = dStrandBundleTensileResistance * Math.Cos(Conversions.ConvertToRadians(dRightBranchLiftingAngle));
                sValue = dRightBranchLiftingForce.ToString("F1");
                sUnit = Constants.String.Unit.KiloNewton;
                row = new RowInCapacityCheckCalculation(sDescription, "LiftingForceRightBranchDescription", sExcelRange, sValue, "RightBranchLiftingForce", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LiftingForceWholeLoop, ref sDescription, ref sExcelRange);
                // For example, 100 kN * cos 40° + 100 kN * cos 20° ≈ 76.6 + 94.0 = 170.6 kN.
                double dLoopLiftingForce = dLeftBranchLiftingForce + dRightBranchLiftingForce;
                sValue = dLoopLiftingForce.ToString("F1");
                sUnit = Constants.String.Unit.KiloNewton;
                row = new RowInCapacityCheckCalculation(sDescription, "LiftingForceWholeLoopDescription", sExcelRange, sValue, "LiftingForce", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.LoopLiftingAngleToVerticalDirection, ref sDescription, ref sExcelRange);
                // The angle to vertical is shown as entered. It drives the spread angle, the
                // reduction factor and the angle range below.
                sValue = strandLoopInputData.LiftingAngleInDegrees.ToString();
                sUnit = Constants.String.Unit.Degree;
                row = new RowInCapacityCheckCalculation(sDescription, "LoopLiftingAngleToVerticalDirectionDescription", sExcelRange, sValue, "LiftingAngle", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.CorrespondingSpreadAngle, ref sDescription, ref sExcelRange);
                // The spread angle is twice the angle to vertical, e.g. 30° gives 60°.
                double dSpreadAngle = 2.0 * strandLoopInputData.LiftingAngleInDegrees;
                // Unformatted, like the other degree rows in this method.
                sValue = dSpreadAngle.ToString();
                sUnit = Constants.String.Unit.Degree;
                row = new RowInCapacityCheckCalculation(sDescription, "CorrespondingSpreadAngleDescription", sExcelRange, sValue, "SpreadAngle", sUnit);
                capacityCheckReport.Add(row);


                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ReductionFactorBySpreadAngle, ref sDescription, ref sExcelRange);
                // The specification takes angles in radians, so each degree input is converted
                // first.
                double dReductionFactorBySpreadAngle = _specification.CalculateStrandLoopCapacityReductionFactor(Conversions.ConvertToRadians(strandLoopInputData.OpeningAngleInDegrees), Conversions.ConvertToRadians(strandLoopInputData.RotationAngleInDegrees), Conversions.ConvertToRadians(strandLoopInputData.LiftingAngleInDegrees));
                sValue = dReductionFactorBySpreadAngle.ToString("F2");
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "ReductionFactorBySpreadAngleDescription", sExcelRange, sValue, "ReductionFactor", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SpreadAngleRange, ref sDescription, ref sExcelRange);
                // The range check gets the same three radian inputs as the reduction factor on the
                // previous row.
                LiftingLoopCapacityCheck.eLiftingAngleRanges eAngleRange = _specification.CheckStrandLoopLiftingAngleRange(Conversions.ConvertToRadians(strandLoopInputData.OpeningAngleInDegrees), Conversions.ConvertToRadians(strandLoopInputData.RotationAngleInDegrees), Conversions.ConvertToRadians(strandLoopInputData.LiftingAngleInDegrees));
                // Overwrites sValue and sExcelRange with the translated range text and symbol. The
                // boolean result is not used.
                this.ConvertLiftingAngleRangeToValueAndSymbol(language, eAngleRange, ref sValue, ref sExcelRange);
                sUnit = string.Empty;
                // sExcelRange now holds the symbol from the range text, not from the
                // SpreadAngleRange lookup. That lookup contributes only the description.
                row = new RowInCapacityCheckCalculation(sDescription, "SpreadAngleRangeDescription", sExcelRange, sValue, "AngleRangeDescription", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.OneLoopShareOfElementWeight, ref sDescription, ref sExcelRange);
                // The share is shown in percent as entered. The maximum weight on the next row
                // divides by it after conversion.
                sValue = strandLoopInputData.LoopPercentOfElementWeight.ToString();
                sUnit = Constants.String.Unit.Percent;
                row = new RowInCapacityCheckCalculation(sDescription, "OneLoopShareOfElementWeightDescription", sExcelRange, sValue, "OneLoopShareOfElementWeight", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.CorrespondingElementMaximumWeight, ref sDescription, ref sExcelRange);
                // Maximum weight = loop force * reduction / (load factor * share), e.g. 170.6 *
                // 0.9 / (1.5 * 0.25) ≈ 409.4 kN. A share of 0 % divides by zero and gives
                // infinity.
                double dCorrespondingElementMaximumWeight = dLoopLiftingForce * dReductionFactorBySpreadAngle / (dLoadPartialFactor * Constants.Double.Conversion.PercentToFactor * strandLoopInputData.LoopPercentOfElementWeight);
                // Shown with one decimal. A share of zero shows the infinity text here instead of
                // a number.
                sValue = dCorrespondingElementMaximumWeight.ToString("F1");
                sUnit = Constants.String.Unit.KiloNewton;
                row = new RowInCapacityCheckCalculation(sDescription, "CorrespondingElementMaximumWeightDescription", sExcelRange, sValue, "CorrespondingElementMaximumWeight", sUnit);
                capacityCheckReport.Add(row);


                row = new RowInCapacityCheckCalculation();
                capacityCheckReport.Add(row);


                //Anchoring length of lifting loop

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.AnchoringLengthHeader, ref sDescription, ref sExcelRange);
                // Header for the anchoring section. The values from here on are chained: concrete
                // strength, bond strength, then anchoring length.
                row = new RowInCapacityCheckCalculation(sDescription, "AnchoringLengthDescription");
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteLiftingStrength, ref sDescription, ref sExcelRange);
                // The concrete lifting strength is shown as entered and is the only concrete input
                // to the tensile strength on the next row.
                sValue = strandLoopInputData.ConcreteLiftingStrength.ToString();
                sUnit = Constants.String.Unit.NewtonsPerSquareMillimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "ConcreteLiftingStrengthDescription", sExcelRange, sValue, "LiftingStrength", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.ConcreteTensileStrength, ref sDescription, ref sExcelRange);
                // Uses the concrete partial factor saved in the partial factors section, so both
                // rows agree on the factor.
                double dConcreteTensileStrength = _specification.CalculateConcreteTensionStrengthDimensioningValue(strandLoopInputData.ConcreteLiftingStrength, dConcretePartialFactor);
                sValue = dConcreteTensileStrength.ToString("F2");
                sUnit = Constants.String.Unit.NewtonsPerSquareMillimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "ConcreteTensileStrengthDescription", sExcelRange, sValue, "ConcreteTensileStrength", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.StrandDimensioningTensileStress, ref sDescription, ref sExcelRange);
                // Dimensioning stress = characteristic strength / steel partial factor, e.g. 1860
                // / 1.2 = 1550 N/mm².
                double dStrandDimensioningTensileStress = dCharacteristicUltimateStrenght / dSteelPartialFactor;
                // F0 shows whole N/mm². The unrounded stress feeds the anchoring length.
                sValue = dStrandDimensioningTensileStress.ToString("F0");
                sUnit = Constants.String.Unit.NewtonsPerSquareMillimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "StrandDimensioningTensileStressDescription", sExcelRange, sValue, "StrandDimensioningTensileStress", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.StrandBondConditions, ref sDescription, ref sExcelRange);
                // The flag sets the translated text here and also selects the bond strength value
                // on the row after this one.
                if (strandLoopInputData.AreBondConditionsGood)
                    sValue = UITranslator.GetTranslatedMessage(language, UITranslator.Message.Good);
                else
                    sValue = UITranslator.GetTranslatedMessage(language, UITranslator.Message.NotGood);
                sUnit = string.Empty;
                row = new RowInCapacityCheckCalculation(sDescription, "StrandBondConditionsDescription", sExcelRange, sValue, "StrandBondConditions", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.StrandBondStrength, ref sDescription, ref sExcelRange);
                // Bond strength is built from the design tensile strength just computed and the
                // bond flag, and feeds the basic anchoring length.
                double dStrandBondStrength = _specification.GetStrandBondStrength(dConcreteTensileStrength, strandLoopInputData.AreBondConditionsGood);
                sValue = dStrandBondStrength.ToString("F2");
                sUnit = Constants.String.Unit.NewtonsPerSquareMillimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "StrandBondStrengthDescription", sExcelRange, sValue, "StrandBondStrength", sUnit);
                capacityCheckReport.Add(row);


                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.AnchoringLength, ref sDescription, ref sExcelRange);
                // The basic anchoring length uses the strand diameter, the dimensioning stress and
                // the bond strength. It is shown rounded to whole millimetres.
                double dAnchoringLength = _specification.GetStrandAnchoringLength(strandLoopInputData.StrandDiameter, dStrandDimensioningTensileStress, dStrandBondStrength);
                sValue = dAnchoringLength.ToString("F0");
                sUnit = Constants.String.Unit.Millimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "AnchoringLengthBasicValueDescription", sExcelRange, sValue, "AnchoringLengthBasicValue", sUnit);
                capacityCheckReport.Add(row);

                UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.AnchoringLengthWithTolerance, ref sDescription, ref sExcelRange);
                // Last row of the report. No blank row follows, unlike the earlier sections.
                double dAnchoringLengthWithTolerance = _specification.GetStrandAnchoringLengthWithTolerance(dAnchoringLength);
                sValue = dAnchoringLengthWithTolerance.ToString("F0");
                sUnit = Constants.String.Unit.Millimeter;
                row = new RowInCapacityCheckCalculation(sDescription, "AnchoringLengthWithToleranceDescription", sExcelRange, sValue, "AnchoringLengthWithTolerance", sUnit);
                capacityCheckReport.Add(row);

            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills value and symbol with the translated text for the angle range. An enum value that
        /// is not handled leaves both empty. Always returns true.
        /// </summary>
        private bool ConvertLiftingAngleRangeToValueAndSymbol(UITranslator.Language language, LiftingLoopCapacityCheck.eLiftingAngleRanges eRange, ref string value, ref string symbol)
        {
            // Both outputs are cleared first because the caller passes variables that still hold
            // the previous row's value and symbol. Without this an unhandled range would reuse
            // them.
            value = string.Empty;
            symbol = string.Empty;

            // There is no default branch, so an enum value outside these three cases keeps the
            // empty strings set above.
            switch (eRange)
            {
                case LiftingLoopCapacityCheck.eLiftingAngleRanges.RECOMMENDED:
                    UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SpreadAngleRangeOK, ref value, ref symbol);
                    break;
                case LiftingLoopCapacityCheck.eLiftingAngleRanges.NOT_RECOMMENDED:
                    UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SpreadAngleRangeNotRecommended, ref value, ref symbol);
                    break;
                case LiftingLoopCapacityCheck.eLiftingAngleRanges.NOT_KNOWN:
                    UITranslator.GetTranslatedDataGridText(language, UITranslator.DataGridDescription.SpreadAngleRangeUnknown, ref value, ref symbol);
                    break;
            }

            // The result is constant, and the report method discards it, so callers get nothing
            // from it.
            return true;
        }
    }
}
