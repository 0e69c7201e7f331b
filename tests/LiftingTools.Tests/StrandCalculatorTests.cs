/*
 * Drives the strand capacity calculator form and its calculation class directly, the same way the
 * round-bar tests drive theirs. The form is loaded through CalculatorForm with defaults or with
 * the nineteen positional strings that the strand plug-in passes. Report rows are read by Excel
 * range name as four cells: description, symbol, value and check. Inputs the user would change are
 * replayed by calling the form's handlers by name. The export test compares each exported cell
 * with its grid row, and the last test feeds StrandLoopInputData straight into
 * CapacityCheckCalculation to check grade and angle-range mapping.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LiftingLoopCapacityCheck;
using LiftingLoopStrandCapacityCheckNamespace;
using Xunit;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The strand calculator: started with defaults or with the 19 arguments that the strand
    /// plug-in passes, wrong inputs, the export, and the grade and angle-range mapping.
    /// </summary>
    public class StrandCalculatorTests
    {
        /// <summary>
        /// Reads the Text of any named control, combo box or text box alike, so one helper covers
        /// all the inputs compared below.
        /// </summary>
        private static string Text(Form form, string control)
        {
            return CalculatorForm.Field<Control>(form, control).Text;
        }

        [Fact]
        public void DefaultsShowTheFinnishReportAndAnInputChangeRecomputesIt()
        {
            LiftingLoopStrandCapacityCheck form = new LiftingLoopStrandCapacityCheck();

            Assert.Empty(CalculatorForm.Messages(() => CalculatorForm.Load(form)));

            // 45/22.5, one 1630/1860 Ø12.5 strand, not bent, C30 with good bond, cover 100 - 10,
            // device Ø25, 30 degrees, 50 %.
            Assert.Equal("Teräksen murtolujuus", CalculatorForm.Row(form, "SteelCaracteristicUltimateStrength")[0]);
            Assert.Equal("1860", CalculatorForm.Value(form, "SteelCaracteristicUltimateStrength"));
            // The straight-part ratio traces as (100 - 10) / 12.5 = 7.20, which passes the 3.0
            // limit shown in the check cell.
            Assert.Equal(new[] { "- Betonipeite / Punoksen halkaisija", "c_min / fii", "7.20", "OK (>=3.0)" }, CalculatorForm.Row(form, "CoverDividedByDiameterRatioStraight"));
            // A loop that is not bent reports a text instead of a ratio at the bend, and the cover
            // box for the bend is disabled so no value can be entered there.
            Assert.Equal("Ei taivutusta", CalculatorForm.Value(form, "CoverDividedByDiameterRatioAtBending"));
            Assert.False(CalculatorForm.Field<TextBox>(form, "textBoxConcreteCoverThicknessNominalAtBending").Enabled);
            Assert.Equal("96.1", CalculatorForm.Value(form, "StrandTensionCapacity"));
            Assert.Equal("62.5", CalculatorForm.Value(form, "BundleTensileResistance"));
            Assert.Equal("0.97", CalculatorForm.Value(form, "ReductionFactor"));
            Assert.Equal("100.5", CalculatorForm.Value(form, "CorrespondingElementMaximumWeight"));
            Assert.Equal("1068", CalculatorForm.Value(form, "AnchoringLengthBasicValue"));
            // The value with tolerance is expected to exceed the basic value, 1120 against 1068.
            Assert.Equal("1120", CalculatorForm.Value(form, "AnchoringLengthWithTolerance"));

            // Device Ø50: curvature factor 0.80.
            CalculatorForm.Field<TextBox>(form, "textBoxLiftingDeviceDiameter").Text = "50";
            // Changing Text from code does not raise Leave, so the handler is called by name to
            // make the form recompute as it would when focus moves away.
            CalculatorForm.Call(form, "textBoxLiftingDeviceDiameter_Leave", null, EventArgs.Empty);
            Assert.Equal("0.80", CalculatorForm.Value(form, "LiftingDeviceCurvatureFactor"));
            // Bundle resistance rises from 62.5 to 76.9 and the maximum weight from 100.5 to
            // 123.7, both about 1.23 times, so the weight follows the bundle resistance.
            Assert.Equal("76.9", CalculatorForm.Value(form, "BundleTensileResistance"));
            Assert.Equal("123.7", CalculatorForm.Value(form, "CorrespondingElementMaximumWeight"));
        }

        [Fact]
        public void PlugInArgumentsFillTheInputsAndTheEnglishReport()
        {
            LiftingLoopStrandCapacityCheck form = new LiftingLoopStrandCapacityCheck();

            // Opening 30, rotation 15, two strands, Ø12.5 of grade 1570/1770, and a lifting device
            // of Ø70; the last three strings are language, output folder and an id for the export
            // file.
            Assert.Empty(CalculatorForm.Messages(() => CalculatorForm.Load(form, "30", "15", "2", "12.5", "1570/1770", "Yes", "Yes", "1.3", "No", "25", "59.6", "80", "5", "20", "70", "40", "English", Path.GetTempPath(), "guid")));

            Assert.Equal("30/15", Text(form, "comboBoxOpeningAndRotationAngle"));
            Assert.Equal("2", Text(form, "comboBoxNumberOfStrands"));
            Assert.Equal("1570/1770, Ø12.5", Text(form, "comboBoxGradeAndDiameter"));
            Assert.Equal("Yes", Text(form, "comboBoxBentWithinPipe"));
            Assert.Equal("60", Text(form, "textBoxConcreteCoverThicknessNominalOnStraightPart"));
            // Bent inside concrete: the cover at the bend can be edited, whatever the bond.
            Assert.True(CalculatorForm.Field<TextBox>(form, "textBoxConcreteCoverThicknessNominalAtBending").Enabled);
            Assert.Equal("70", Text(form, "textBoxLiftingDeviceDiameter"));
            Assert.Equal("Steel Ultimate Strength", CalculatorForm.Row(form, "SteelCaracteristicUltimateStrength")[0]);
            Assert.Equal("1770", CalculatorForm.Value(form, "SteelCaracteristicUltimateStrength"));
            // The ratio at the bend traces as (80 - 5) / 12.5 = 6.00, checked against a stricter
            // 5.0 limit than the straight part's 3.0.
            Assert.Equal(new[] { "- Concrete Cover / Strand Diameter", "c_min / fii", "6.00", "OK (>=5.0)" }, CalculatorForm.Row(form, "CoverDividedByDiameterRatioAtBending"));
            Assert.Equal("0.88", CalculatorForm.Value(form, "ModifiedLiftingDeviceCurvatureFactor"));
            Assert.Equal("0.90", CalculatorForm.Value(form, "BundleReductionFactor"));
            Assert.Equal("144.9", CalculatorForm.Value(form, "BundleTensileResistance"));
            Assert.Equal("415.9", CalculatorForm.Value(form, "CorrespondingElementMaximumWeight"));
            Assert.Equal("Not Good", CalculatorForm.Value(form, "StrandBondConditions"));
            Assert.Equal("1690", CalculatorForm.Value(form, "AnchoringLengthWithTolerance"));
        }

        [Fact]
        public void WrongInputsShowTheirMessages()
        {
            LiftingLoopStrandCapacityCheck form = new LiftingLoopStrandCapacityCheck();
            UITranslator.Language finnish = UITranslator.Language.Finnish;

            // Opening 0 with rotation 0 raises no error here, unlike the round-bar calculator's
            // unknown pair; seven other inputs are each invalid on their own.
            List<string> messages = CalculatorForm.Messages(() => CalculatorForm.Load(form, "0", "0", "5", "12.0", "1770", "Yes", "No", "6", "Yes", "27", "100", "100", "10", "95", "20", "10", "Finnish", "", ""));

            // Compared in order, so the form must report these seven errors in exactly this
            // sequence, with texts taken from the Finnish translator.
            Assert.Equal(new[] {
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.UnknownNumberOfStrands),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.UnknownStrandGrade),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.DynamicCoefficientSuspiciouslyBig),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.UnknownLiftingStrength),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.LiftingAngleOutOfRange),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.LiftingDeviceDiameterOutOfRange),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.PercentageOfElementWeightOutOfRange) }, messages);
        }

        [Fact]
        public void OutputToExcelWritesTheReportIntoTheCopiedWorkbook()
        {
            // A random name gives each run its own folder, so the expected workbook cannot be left
            // over from an earlier run.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            LiftingLoopStrandCapacityCheck form = new LiftingLoopStrandCapacityCheck();
            CalculatorForm.Load(form, "0", "15", "1", "9.6", "1630/1860", "Yes", "Yes", "1.6", "Yes", "40", "50", "60", "10", "20", "40", "50", "Finnish", folder, "loop-2");

            Assert.Empty(CalculatorForm.Messages(() => CalculatorForm.Call(form, "buttonOutputToExcel_Click", null, EventArgs.Empty)));

            // The workbook name ends in the id passed as the last load argument, here loop-2.
            Dictionary<string, string> workbook = CalculatorForm.Workbook(Path.Combine(folder, "StrandLiftingLoopCapacityCheck_GUID_loop-2.xls"));
            List<RowInCapacityCheckCalculation> report = CalculatorForm.Field<List<RowInCapacityCheckCalculation>>(form, "_capacityCheckReport");
            List<string[]> grid = CalculatorForm.Grid(form);
            // The language argument is Finnish, so the section heading in the workbook is expected
            // in Finnish.
            Assert.Equal("OSAVARMUUSMENETELMÄN KERTOIMET", workbook["PartialFactors"]);
            // Report rows and grid rows share an index; rows with an empty range name are skipped,
            // descriptions are compared with grid column 0 and values with column 2.
            for (int i = 0; i < report.Count; i++)
            {
                if (report[i].DescriptionExcelRange.Length > 0)
                    Assert.Equal(grid[i][0], workbook[report[i].DescriptionExcelRange]);
                if (report[i].ValueExcelRange.Length > 0)
                    Assert.Equal(grid[i][2], workbook[report[i].ValueExcelRange]);
            }
            Directory.Delete(folder, true);
        }

        [Fact]
        public void GradesAndSpreadAngleRangesMapTo016()
        {
            // Only grade and opening angle vary; the other inputs stay fixed, and rows are keyed
            // by range name, so rows sharing a name overwrite each other.
            Func<string, double, Dictionary<string, string>> report = (grade, openingAngle) =>
            {
                StrandLoopInputData input = new StrandLoopInputData { OpeningAngleInDegrees = openingAngle, RotationAngleInDegrees = 0, NumberOfStrands = 1, StrandDiameter = 12.5, StrandGrade = grade, DynamicCoefficient = 1.6, ConcreteLiftingStrength = 30, AreBondConditionsGood = true, ConcreteCoverNominalOnStraightPart = 100, ConcreteCoverTolerance = 10, LiftingAngleInDegrees = 40, LoopPercentOfElementWeight = 50, LiftingDeviceDiameter = 50 };
                List<RowInCapacityCheckCalculation> rows = new List<RowInCapacityCheckCalculation>();
                new CapacityCheckCalculation().FillCapacityCheckReportList(input, UITranslator.Language.English, ref rows);
                Dictionary<string, string> values = new Dictionary<string, string>();
                rows.ForEach(row => values[row.ValueExcelRange] = row.Value);
                return values;
            };
            // The English OK and unknown range texts are fetched once and reused in the asserts
            // below; the symbol output is not needed.
            string ok = string.Empty, unknown = string.Empty, symbol = string.Empty;
            UITranslator.GetTranslatedDataGridText(UITranslator.Language.English, UITranslator.DataGridDescription.SpreadAngleRangeOK, ref ok, ref symbol);
            UITranslator.GetTranslatedDataGridText(UITranslator.Language.English, UITranslator.DataGridDescription.SpreadAngleRangeUnknown, ref unknown, ref symbol);

            Assert.Equal("1770", report("1570/1770", 45)["SteelCaracteristicUltimateStrength"]);
            Assert.Equal("1860", report("1630/1860", 45)["SteelCaracteristicUltimateStrength"]);
            Assert.Equal("1.8", report("1630/1860", 45)["SteelPartialFactor"]);
            // The calculator knows no other strand grade: strength and partial factor 0.
            Assert.Equal("0", report("1470/1670", 45)["SteelCaracteristicUltimateStrength"]);
            // Unlike the round-bar calculator, which shows 0.0 for an undefined grade, this one
            // formats the missing partial factor as 0.
            Assert.Equal("0", report("1470/1670", 45)["SteelPartialFactor"]);

            // A 45 degree opening allows an 80 degree spread; a straight loop does not.
            Assert.Equal(ok, report("1630/1860", 45)["AngleRangeDescription"]);
            Assert.Equal(unknown, report("1630/1860", 0)["AngleRangeDescription"]);
        }
    }
}
