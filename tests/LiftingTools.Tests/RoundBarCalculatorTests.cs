/*
 * Drives the round-bar capacity calculator form and its calculation class directly, without a
 * Tekla host. Most tests build a LiftingLoopRoundBarCapacityCheck, load it through CalculatorForm
 * with no arguments or with twelve positional strings, and read report rows by their Excel range
 * name. Input changes are replayed by calling the form's own event handlers by name. The export
 * test points the form at a fresh temporary folder and compares each exported cell with the grid
 * row of the same index. The last test skips the form and feeds RoundBarLoopInputData straight
 * into CapacityCheckCalculation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using LiftingLoopCapacityCheck;
using LiftingLoopRoundBarCapacityCheckNamespace;
using Xunit;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The round-bar calculator: started with defaults or with the 12 arguments, wrong
    /// inputs, the export, and the grade and angle-range mapping its report rests on.
    /// </summary>
    public class RoundBarCalculatorTests
    {
        /// <summary>
        /// Looks up one of the form's combo boxes by field name, so a test can set a selection or
        /// read what the loaded arguments put there.
        /// </summary>
        private static ComboBox Combo(Form form, string name)
        {
            return CalculatorForm.Field<ComboBox>(form, name);
        }

        /// <summary>
        /// Returns only the English text of a grid description and discards the symbol, so range
        /// expectations follow the translator's wording instead of hard-coding it.
        /// </summary>
        private static string RangeText(UITranslator.DataGridDescription range)
        {
            string text = string.Empty;
            string symbol = string.Empty;
            UITranslator.GetTranslatedDataGridText(UITranslator.Language.English, range, ref text, ref symbol);
            return text;
        }

        [Fact]
        public void DefaultsShowTheFinnishReportAndAnInputChangeRecomputesIt()
        {
            LiftingLoopRoundBarCapacityCheck form = new LiftingLoopRoundBarCapacityCheck();

            // Loading with no arguments must raise no message box, which proves the built-in
            // defaults pass every input check.
            Assert.Empty(CalculatorForm.Messages(() => CalculatorForm.Load(form)));

            // 0/0, Ø12 S235J2+N, psi 1.6, cover 34 - 10, 30 degrees, 50 %.
            Assert.Equal("Teräksen murtolujuus", CalculatorForm.Row(form, "SteelCaracteristicUltimateStrength")[0]);
            Assert.Equal("360", CalculatorForm.Value(form, "SteelCaracteristicUltimateStrength"));
            Assert.Equal("20.4", CalculatorForm.Value(form, "BarTensionCapacity"));
            Assert.Equal("12.7", CalculatorForm.Value(form, "BarTensionDimensioningForce"));
            Assert.Equal("0.87", CalculatorForm.Value(form, "ReductionFactor"));
            Assert.Equal("OK", CalculatorForm.Value(form, "AngleRangeDescription"));
            Assert.Equal("21.5", CalculatorForm.Value(form, "CorrespondingElementMaximumWeight"));

            // 60/15: branches at 45 and 15 degrees, spread factor cos(2/3 * 30 degrees).
            Combo(form, "comboBoxOpeningAndRotationAngle").SelectedItem = "60/15";
            // Setting SelectedItem from code does not raise SelectionChangeCommitted, so the
            // handler is called by name to make the form recompute as a user pick would.
            CalculatorForm.Call(form, "comboBoxOpeningAndRotationAngle_SelectionChangeCommitted", null, EventArgs.Empty);
            Assert.Equal("21.3", CalculatorForm.Value(form, "LiftingForce"));
            Assert.Equal("0.94", CalculatorForm.Value(form, "ReductionFactor"));
            Assert.Equal("19.5", CalculatorForm.Value(form, "CorrespondingElementMaximumWeight"));
        }

        [Fact]
        public void ArgumentsFillTheInputsAndTheEnglishReport()
        {
            LiftingLoopRoundBarCapacityCheck form = new LiftingLoopRoundBarCapacityCheck();

            // The order is opening angle, rotation angle, diameter, grade and dynamic coefficient,
            // then cover, tolerance, lifting angle and share, then language, output folder and an
            // id that later names the export file.
            Assert.Empty(CalculatorForm.Messages(() => CalculatorForm.Load(form, "45", "22.5", "16", "S355J2+N", "1.3", "40.4", "5", "40", "35", "English", Path.GetTempPath(), "guid")));

            Assert.Equal("45/22.5", Combo(form, "comboBoxOpeningAndRotationAngle").Text);
            Assert.Equal("16", Combo(form, "comboBoxDiameter").Text);
            Assert.Equal("S355J2+N", Combo(form, "comboBoxGrade").Text);
            Assert.Equal("English", Combo(form, "comboBoxLanguage").Text);
            Assert.Equal("40", CalculatorForm.Field<TextBox>(form, "textBoxConcreteCoverThicknessNominal").Text);
            Assert.Equal("Steel Ultimate Strength", CalculatorForm.Row(form, "SteelCaracteristicUltimateStrength")[0]);
            Assert.Equal("510", CalculatorForm.Value(form, "SteelCaracteristicUltimateStrength"));
            Assert.Equal("1.6", CalculatorForm.Value(form, "LoadPartialFactor"));
            Assert.Equal("51.3", CalculatorForm.Value(form, "BarTensionCapacity"));
            Assert.Equal("0.49", CalculatorForm.Value(form, "SideBlowoutReductionFactor"));
            Assert.Equal("42.5", CalculatorForm.Value(form, "LiftingForce"));
            Assert.Equal("0.88", CalculatorForm.Value(form, "ReductionFactor"));
            Assert.Equal("67.1", CalculatorForm.Value(form, "CorrespondingElementMaximumWeight"));
        }

        [Fact]
        public void WrongInputsShowTheirMessages()
        {
            LiftingLoopRoundBarCapacityCheck form = new LiftingLoopRoundBarCapacityCheck();
            UITranslator.Language finnish = UITranslator.Language.Finnish;

            // Each of six inputs is invalid on its own: the 15/0 angle pair, diameter 14, grade
            // S275, coefficient 1.0, lifting angle 95 and a 10 % share; the folder and id are left
            // empty.
            List<string> messages = CalculatorForm.Messages(() => CalculatorForm.Load(form, "15", "0", "14", "S275", "1.0", "34", "10", "95", "10", "Finnish", "", ""));

            // The list is compared in order, so the form must report the errors in this sequence,
            // one message each; the texts come from the Finnish translator so wording changes do
            // not break the test.
            Assert.Equal(new[] {
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.UnknownCombinationOfOpeningAndRotationAngles),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.UnknownBarDiameter),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.UnknownBarGrade),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.DynamicCoefficientTooSmall),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.LiftingAngleOutOfRange),
                UITranslator.GetTranslatedErrorMessageText(finnish, UITranslator.ErrorMessage.PercentageOfElementWeightOutOfRange) }, messages);
        }

        [Fact]
        public void OutputToExcelWritesTheReportIntoTheCopiedWorkbook()
        {
            // A random name gives each run its own folder, so the expected workbook cannot be left
            // over from an earlier run.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            LiftingLoopRoundBarCapacityCheck form = new LiftingLoopRoundBarCapacityCheck();
            // Stainless grade 1.4404 at opening 60 with a 35 degree lifting angle is expected to
            // land in the not-recommended spread range checked below.
            CalculatorForm.Load(form, "60", "0", "20", "1.4404", "1.6", "50", "10", "35", "50", "English", folder, "loop-1");

            Assert.Empty(CalculatorForm.Messages(() => CalculatorForm.Call(form, "buttonOutputToExcel_Click", null, EventArgs.Empty)));

            // The workbook name ends in the id passed as the last load argument, here loop-1.
            Dictionary<string, string> workbook = CalculatorForm.Workbook(Path.Combine(folder, "RoundBarLiftingLoopCapacityCheck_GUID_loop-1.xls"));
            List<RowInCapacityCheckCalculation> report = CalculatorForm.Field<List<RowInCapacityCheckCalculation>>(form, "_capacityCheckReport");
            List<string[]> grid = CalculatorForm.Grid(form);
            Assert.Equal(RangeText(UITranslator.DataGridDescription.SpreadAngleRangeNotRecommended), workbook["AngleRangeDescription"]);
            // Report rows and grid rows share an index; a row with an empty range name is not
            // written to the workbook, so only non-empty ranges are compared, descriptions against
            // grid column 0 and values against column 2.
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
            // Builds the input object directly, runs the calculation in English and keys each
            // row's value by its Excel range name; rows sharing a name, such as those with an
            // empty one, overwrite each other, so only named values are read.
            Func<string, double, double, double, Dictionary<string, string>> report = (grade, opening, rotation, liftingAngle) =>
            {
                RoundBarLoopInputData input = new RoundBarLoopInputData { OpeningAngleInDegrees = opening, RotationAngleInDegrees = rotation, BarDiameter = 12, BarGrade = grade, DynamicCoefficient = 1.6, ConcreteCoverNominal = 40, ConcreteCoverTolerance = 10, LiftingAngleInDegrees = liftingAngle, LoopPercentOfElementWeight = 50 };
                List<RowInCapacityCheckCalculation> rows = new List<RowInCapacityCheckCalculation>();
                new CapacityCheckCalculation().FillCapacityCheckReportList(input, UITranslator.Language.English, ref rows);
                Dictionary<string, string> values = new Dictionary<string, string>();
                rows.ForEach(row => values[row.ValueExcelRange] = row.Value);
                return values;
            };

            // Prefixes map S235 and S355 subgrades; stainless grades match exactly; others are
            // undefined, with strength and partial factor 0.
            Assert.Equal("360", report("S235JR", 0, 0, 30)["SteelCaracteristicUltimateStrength"]);
            Assert.Equal("510", report("S355J2+N", 0, 0, 30)["SteelCaracteristicUltimateStrength"]);
            Assert.Equal("510", report("1.4301", 0, 0, 30)["SteelCaracteristicUltimateStrength"]);
            Assert.Equal("2.0", report("1.4404", 0, 0, 30)["SteelPartialFactor"]);
            // Values are compared as formatted strings, so the undefined grade must show strength
            // as 0 but partial factor as 0.0.
            Assert.Equal("0", report("S275", 0, 0, 30)["SteelCaracteristicUltimateStrength"]);
            Assert.Equal("0.0", report("S275", 0, 0, 30)["SteelPartialFactor"]);

            // At 45/22.5 a 40 degree lifting angle is expected to be OK and 50 not recommended,
            // while the 0/0 pair has no known range at any angle.
            Assert.Equal(RangeText(UITranslator.DataGridDescription.SpreadAngleRangeOK), report("S235JR", 45, 22.5, 40)["AngleRangeDescription"]);
            Assert.Equal(RangeText(UITranslator.DataGridDescription.SpreadAngleRangeNotRecommended), report("S235JR", 45, 22.5, 50)["AngleRangeDescription"]);
            Assert.Equal(RangeText(UITranslator.DataGridDescription.SpreadAngleRangeUnknown), report("S235JR", 0, 0, 40)["AngleRangeDescription"]);
        }
    }
}
