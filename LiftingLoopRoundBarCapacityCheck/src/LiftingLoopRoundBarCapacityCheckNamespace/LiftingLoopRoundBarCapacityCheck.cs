/*
 * A Windows Forms front end for checking the capacity of a round-bar lifting loop. On load, inputs
 * come either from twelve command-line arguments or from built-in defaults. They are pushed into
 * the input controls, which range-check or match each value and warn when one is rejected. Every
 * recalculation then reads the values back from the controls, not from the startup data. The
 * values go to CapacityCheckCalculation, which fills a shared report list. That list feeds the
 * results grid and, on request, the Excel export, along with the results path and loop id taken
 * from the arguments.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using LiftingLoopCapacityCheck;

namespace LiftingLoopRoundBarCapacityCheckNamespace
{
    public partial class LiftingLoopRoundBarCapacityCheck : Form
    {
        /// <summary>
        /// When false, caught exceptions are dropped silently. The validation message boxes in
        /// SetInputInformationFields are shown regardless of this flag.
        /// </summary>
        bool showErrorMessageBoxes = false;

        /// <summary>
        /// The indices must follow the order in which the designer adds the grid columns
        /// (description, symbol, value, unit). CreateDataGridRowsAndFillAllInformation writes cells
        /// by these indices.
        /// </summary>
        public class DataGridColumnIndex
        {
            public const int Description = 0;
            public const int Symbol = 1;
            public const int Value = 2;
            public const int Unit = 3;
        }

        /// <summary>
        /// Used only when no command-line arguments are given. The diameter 12.0 prints as "12" and
        /// the angles print as "0/0", and both of those match items in the combo boxes. The grade
        /// matches the first grade item exactly.
        /// </summary>
        private class DefaultValues
        {
            public const double OpeningAngleInDegrees = 0.0;
            public const double RotationAngleInDegrees = 0.0;
            public const double BarDiameter = 12.0;
            public const string BarGrade = "S235J2+N";
            public const double DynamicCoefficient = 1.6;
            public const double ConcreteCoverNominal = 34.0;
            public const double ConcreteCoverTolerance = 10.0;
            public const double LiftingAngle = 30.0;
            public const double LoopPercentOfElementWeight = 50.0;
            public const UITranslator.Language Language = UITranslator.Language.Finnish;
        };

        /// <summary>
        /// The en-US culture with a "." decimal separator becomes the application culture.
        /// Double-to-string conversions therefore print, for example, 22.5 as "22.5", which is the
        /// form the combo items are written in.
        /// </summary>
        private CultureInfo _cultureInfo;
        /// <summary>
        /// Controls which language the UI texts, the error messages and the report rows use. It is
        /// changed only by SetReportLanguage.
        /// </summary>
        private UITranslator.Language _reportLanguage;
        /// <summary>
        /// Both fields stay empty unless the arguments supply them. They are read only by the Excel
        /// export.
        /// </summary>
        private string _capacityCheckResultsPath;
        private string _loopGUID;
        /// <summary>
        /// Shared output of the calculation. It is rebuilt on every UpdateCapacityCheckReport and
        /// read by both the grid and the Excel export.
        /// </summary>
        private List<RowInCapacityCheckCalculation> _capacityCheckReport = new List<RowInCapacityCheckCalculation>();

        public LiftingLoopRoundBarCapacityCheck()
        {
            InitializeComponent();

            // The culture is set after InitializeComponent, so all later number formatting in this
            // form uses the "." separator.
            _cultureInfo = new CultureInfo("en-US");
            _cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
            _reportLanguage = UITranslator.Language.Finnish;
            System.Windows.Forms.Application.CurrentCulture = _cultureInfo;

            _capacityCheckResultsPath = String.Empty;
            _loopGUID = String.Empty;
        }

        /// <summary>
        /// Order matters. Texts are translated first. SetInputInformationFields then selects the
        /// report language, which retranslates the texts and rebuilds the report from the controls.
        /// The last call rebuilds it again from the controls and refreshes the grid.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            SetTranslatedUserInterfaceTexts();

            // GetCommandLineArgs puts the program path at index 0, so real arguments start at
            // index 1.
            string[] arguments = System.Environment.GetCommandLineArgs();
            RoundBarLoopInputData roundBarLoopInputData = new RoundBarLoopInputData();
            FillAllCapacityCheckValuesInInputTabPage(arguments, roundBarLoopInputData);

            UpdateCapacityCheckReport();
        }

        /// <summary>
        /// The list is cleared before the calculation runs. If the calculation throws, the
        /// exception is swallowed and the list may be left empty or only partly filled. The grid
        /// then shows just those rows.
        /// </summary>
        private void FillCapacityCheckReportDataList(RoundBarLoopInputData roundBarLoopInputData)
        {
            try
            {
                _capacityCheckReport.Clear();

                CapacityCheckCalculation capacityCheckCalculation = new CapacityCheckCalculation();
                // The list is passed by ref, so the calculation may replace the list object as
                // well as fill it.
                capacityCheckCalculation.FillCapacityCheckReportList(roundBarLoopInputData, _reportLanguage, ref _capacityCheckReport);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each text is looked up by the control's Name, so renaming a control changes which
        /// translation it gets. If one lookup throws, every text after it keeps its old value.
        /// </summary>
        private void SetTranslatedUserInterfaceTexts()
        {
            try
            {
                this.Text = UITranslator.GetTranslatedControlText(_reportLanguage, this.Name);

                tabInput.Text = UITranslator.GetTranslatedControlText(_reportLanguage, tabInput.Name);
                groupBoxLiftingLoopData.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLiftingLoopData.Name);
                labelOpeningAndRotationAngles.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelOpeningAndRotationAngles.Name);
                labelDiameter.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelDiameter.Name);
                labelGrade.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelGrade.Name);

                groupBoxLoad.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLoad.Name);
                labelDynamicCoefficient.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelDynamicCoefficient.Name);

                groupBoxSideBlowoutFailure.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxSideBlowoutFailure.Name);
                labelConcreteCoverThicknessNominal.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelConcreteCoverThicknessNominal.Name);
                labelConcreteCoverThicknessTolerance.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelConcreteCoverThicknessTolerance.Name);

                groupBoxLiftingDirection.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLiftingDirection.Name);
                labelDirection.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelDirection.Name);

                groupBoxLiftingArrangement.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLiftingArrangement.Name);
                labelOneLoopShareOfElementWeight.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelOneLoopShareOfElementWeight.Name);

                tabResults.Text = UITranslator.GetTranslatedControlText(_reportLanguage, tabResults.Name);

                buttonOutputToExcel.Text = UITranslator.GetTranslatedControlText(_reportLanguage, buttonOutputToExcel.Name);
                buttonClose.Text = UITranslator.GetTranslatedControlText(_reportLanguage, buttonClose.Name);

                // The header lookups use column index 0 to 3 and each column's Name, which match
                // the DataGridColumnIndex order.
                dataGridViewCalculation.Columns[0].HeaderText = UITranslator.GetTranslatedControlText(_reportLanguage, dataGridViewCalculation.Columns[0].Name);
                dataGridViewCalculation.Columns[1].HeaderText = UITranslator.GetTranslatedControlText(_reportLanguage, dataGridViewCalculation.Columns[1].Name);
                dataGridViewCalculation.Columns[2].HeaderText = UITranslator.GetTranslatedControlText(_reportLanguage, dataGridViewCalculation.Columns[2].Name);
                dataGridViewCalculation.Columns[3].HeaderText = UITranslator.GetTranslatedControlText(_reportLanguage, dataGridViewCalculation.Columns[3].Name);

                groupBoxLanguage.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLanguage.Name);
                labelLanguage.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelLanguage.Name);
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
        }

        private void FillAllCapacityCheckValuesInInputTabPage(string[] commandLineArguments, RoundBarLoopInputData roundBarLoopInputData)
        {
            try
            {
                // Any argument beyond the program path selects the argument path. A single stray
                // argument therefore makes the parser run out of arguments.
                if (commandLineArguments.Length > 1)
                {
                    ParseInputInformationFromArguments(ref roundBarLoopInputData, commandLineArguments);
                    SetInputInformationFields(roundBarLoopInputData);
                }
                else
                {
                    // This path does not set ReportLanguage. SetReportLanguage then receives
                    // whatever value RoundBarLoopInputData starts with.
                    SetDefaultInputInformationFields(ref roundBarLoopInputData);
                    SetInputInformationFields(roundBarLoopInputData);
                }
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
        }

        /// <summary>
        /// The code expects twelve positional arguments: opening angle, rotation angle, diameter,
        /// grade, dynamic coefficient, nominal cover, cover tolerance, lifting angle, loop percent,
        /// language, results path and loop id. When fewer are given, the index runs past the array.
        /// The exception is caught, the fields read so far keep their parsed values, and the rest
        /// keep their initial values.
        /// </summary>
        private void ParseInputInformationFromArguments(ref RoundBarLoopInputData roundBarLoopInputData, string[] commandLineArguments)
        {
            try
            {
                int i = 1;
                roundBarLoopInputData.OpeningAngleInDegrees = Conversions.ConvertStringToDouble(commandLineArguments[i++]);
                roundBarLoopInputData.RotationAngleInDegrees = Conversions.ConvertStringToDouble(commandLineArguments[i++]);
                roundBarLoopInputData.BarDiameter = Conversions.ConvertStringToDouble(commandLineArguments[i++]);
                roundBarLoopInputData.BarGrade = commandLineArguments[i++];
                roundBarLoopInputData.DynamicCoefficient = Conversions.ConvertStringToDouble(commandLineArguments[i++]);
                // The nominal cover is rounded to a whole number using Math.Round's default
                // rounding to even. For example, 34.5 becomes 34 and 35.5 becomes 36.
                roundBarLoopInputData.ConcreteCoverNominal = Math.Round(Conversions.ConvertStringToDouble(commandLineArguments[i++]));
                roundBarLoopInputData.ConcreteCoverTolerance = Conversions.ConvertStringToDouble(commandLineArguments[i++]);
                roundBarLoopInputData.LiftingAngleInDegrees = Conversions.ConvertStringToDouble(commandLineArguments[i++]);
                roundBarLoopInputData.LoopPercentOfElementWeight = Conversions.ConvertStringToDouble(commandLineArguments[i++]);
                // Only the exact, case-sensitive text "Finnish" selects Finnish. Any other value,
                // such as "finnish" or "Suomi", selects English.
                if (commandLineArguments[i++] == "Finnish")
                    roundBarLoopInputData.ReportLanguage = UITranslator.Language.Finnish;
                else
                    roundBarLoopInputData.ReportLanguage = UITranslator.Language.English;
                _capacityCheckResultsPath = commandLineArguments[i++];
                _loopGUID = commandLineArguments[i++];
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
        }

        private void SetDefaultInputInformationFields(ref RoundBarLoopInputData roundBarLoopInputData)
        {
            roundBarLoopInputData.OpeningAngleInDegrees = DefaultValues.OpeningAngleInDegrees;
            roundBarLoopInputData.RotationAngleInDegrees = DefaultValues.RotationAngleInDegrees;
            roundBarLoopInputData.BarDiameter = DefaultValues.BarDiameter;
            roundBarLoopInputData.BarGrade = DefaultValues.BarGrade;
            roundBarLoopInputData.DynamicCoefficient = DefaultValues.DynamicCoefficient;
            roundBarLoopInputData.ConcreteCoverNominal = DefaultValues.ConcreteCoverNominal;
            roundBarLoopInputData.ConcreteCoverTolerance = DefaultValues.ConcreteCoverTolerance;
            roundBarLoopInputData.LiftingAngleInDegrees = DefaultValues.LiftingAngle;
            roundBarLoopInputData.LoopPercentOfElementWeight = DefaultValues.LoopPercentOfElementWeight;
        }

        /// <summary>
        /// Each value is applied in turn, and a rejected value produces a message without stopping
        /// the rest. These messages use the language that was active before this call, which at
        /// startup is Finnish. The report language itself is applied last, and that call
        /// retranslates the UI and recalculates.
        /// </summary>
        private void SetInputInformationFields(RoundBarLoopInputData roundBarLoopInputData)
        {
            try
            {
                // When no combo item matches, the current selection is left unchanged. At startup
                // that means no item is selected.
                if (!SetOpeningAndRotationAngle(roundBarLoopInputData.OpeningAngleInDegrees, roundBarLoopInputData.RotationAngleInDegrees))
                {
                    MessageBox.Show(
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.UnknownCombinationOfOpeningAndRotationAngles),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }

                if (!SetBarDiameter(roundBarLoopInputData.BarDiameter))
                {
                    MessageBox.Show(
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.UnknownBarDiameter),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }

                if (!SetBarGrade(roundBarLoopInputData.BarGrade))
                {
                    MessageBox.Show(
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.UnknownBarGrade),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }

                string errorMessage = String.Empty;
                // An out-of-range dynamic coefficient is still written into the text box, so the
                // calculation uses it. It gets only a warning, while the other rejected values get
                // an error.
                if (!SetDynamicCoefficient(roundBarLoopInputData.DynamicCoefficient, ref errorMessage))
                {
                    MessageBox.Show(errorMessage, UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionWarning));
                }

                if (!SetConcreteCoverNominal(roundBarLoopInputData.ConcreteCoverNominal))
                {
                }

                if (!SetConcreteCoverTolerance(roundBarLoopInputData.ConcreteCoverTolerance))
                {
                }

                // A lifting angle outside 0 to 90 is not written, so the text box keeps its
                // previous content, which is empty at startup.
                if (!SetLiftingAngle(roundBarLoopInputData.LiftingAngleInDegrees))
                {
                    MessageBox.Show(
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.LiftingAngleOutOfRange),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }

                if (!SetLoopPercentOfElementWeight(roundBarLoopInputData.LoopPercentOfElementWeight))
                {
                    MessageBox.Show(
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.PercentageOfElementWeightOutOfRange),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }

                SetReportLanguage(roundBarLoopInputData.ReportLanguage);
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
        }

        /// <summary>
        /// The lookup key is built by formatting both doubles with the current culture. For
        /// example, 45 and 22.5 give "45/22.5", which matches an item, while 45 and 22 give
        /// "45/22", which matches nothing. Only the first equal item is selected.
        /// </summary>
        private bool SetOpeningAndRotationAngle(double openingAngleInDegrees, double rotationAngleInDegrees)
        {
            bool result = false;
            try
            {
                String selectedAngles = openingAngleInDegrees + "/" + rotationAngleInDegrees;
                for (int i = 0; i < comboBoxOpeningAndRotationAngle.Items.Count; i++)
                {
                    if (comboBoxOpeningAndRotationAngle.Items[i].ToString().CompareTo(selectedAngles) == 0)
                    {
                        comboBoxOpeningAndRotationAngle.SelectedIndex = i;
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
            return result;
        }

        private bool SetBarDiameter(double barDiameter)
        {
            bool result = false;
            try
            {
                for (int i = 0; i < comboBoxDiameter.Items.Count; i++)
                {
                    // Matching is done on text. For example, 12.0 prints as "12" and is selected,
                    // while 12.5 prints as "12.5" and is rejected.
                    if (comboBoxDiameter.Items[i].ToString().CompareTo(barDiameter.ToString()) == 0)
                    {
                        comboBoxDiameter.SelectedIndex = i;
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
            return result;
        }

        private bool SetBarGrade(string barGrade)
        {
            bool result = false;
            try
            {
                for (int i = 0; i < comboBoxGrade.Items.Count; i++)
                {
                    // The grade must match an item exactly, for example "S355J2+N". Any other
                    // spelling leaves the selection unchanged.
                    if (comboBoxGrade.Items[i].ToString().CompareTo(barGrade) == 0)
                    {
                        comboBoxGrade.SelectedIndex = i;
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
            return result;
        }

        private bool SetDynamicCoefficient(double dynamicCoefficient, ref string errorMessage)
        {
            bool result = false;
            try
            {
                // The accepted range is 1.2 to 5.0 inclusive. For example, 1.1 sets the "too
                // small" message, 6 sets the "suspiciously big" message, and 1.6 returns true. In
                // all three cases the text box shows the value.
                if (dynamicCoefficient < 1.2)
                {
                    errorMessage = UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DynamicCoefficientTooSmall);
                    textBoxDynamicCoefficient.Text = dynamicCoefficient.ToString();
                }
                else if (dynamicCoefficient > 5.0)
                {
                    errorMessage = UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DynamicCoefficientSuspiciouslyBig);
                    textBoxDynamicCoefficient.Text = dynamicCoefficient.ToString();
                }
                else
                {
                    textBoxDynamicCoefficient.Text = dynamicCoefficient.ToString();
                    result = true;
                }
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// Cover values are written without any range check, and the method fails only if setting
        /// the text throws.
        /// </summary>
        private bool SetConcreteCoverNominal(double concreteCoverNominal)
        {
            bool result = false;
            try
            {
                textBoxConcreteCoverThicknessNominal.Text = concreteCoverNominal.ToString();
                result = true;
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
            return result;
        }

        private bool SetConcreteCoverTolerance(double concreteCoverTolerance)
        {
            bool result = false;
            try
            {
                textBoxConcreteCoverThicknessTolerance.Text = concreteCoverTolerance.ToString();
                result = true;
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
            return result;
        }

        private bool SetLiftingAngle(double liftingAngleInDegrees)
        {
            bool result = false;
            try
            {
                // The bounds are inclusive, so 0 and 90 are accepted and 90.5 is rejected.
                if (liftingAngleInDegrees >= 0.0 && liftingAngleInDegrees <= 90.0)
                {
                    textBoxLiftingAngle.Text = liftingAngleInDegrees.ToString();
                    result = true;
                }
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
            return result;
        }

        private bool SetLoopPercentOfElementWeight(double loopPercentOfElementWeight)
        {
            bool result = false;
            try
            {
                // The bounds are inclusive, so 25 and 100 are accepted and 24.9 is rejected.
                if (loopPercentOfElementWeight >= 25.0 && loopPercentOfElementWeight <= 100.0)
                {
                    textBoxLoopPercentOfElementWeight.Text = loopPercentOfElementWeight.ToString();
                    result = true;
                }
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
            return result;
        }

        /// <summary>
        /// This is the one place where the language changes. It syncs the combo box, then
        /// retranslates all texts and recalculates the report in the new language. It returns false
        /// only if one of those steps throws.
        /// </summary>
        private bool SetReportLanguage(UITranslator.Language language)
        {
            bool result = true;
            try
            {
                if (language == UITranslator.Language.Finnish)
                {
                    // The indices follow the language combo's item order, with Finnish at 0 and
                    // English at 1. Any language other than Finnish falls to English.
                    comboBoxLanguage.SelectedIndex = 0;
                    _reportLanguage = UITranslator.Language.Finnish;
                }
                else
                {
                    comboBoxLanguage.SelectedIndex = 1;
                    _reportLanguage = UITranslator.Language.English;
                }

                SetTranslatedUserInterfaceTexts();
                UpdateCapacityCheckReport();
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
                result = false;
            }
            return result;
        }

        /// <summary>
        /// The export receives the current report list as it stands. It also receives the loop id
        /// and results path, which are empty strings when the program starts without arguments.
        /// </summary>
        private void buttonOutputToExcel_Click(object sender, EventArgs e)
        {
            ExcelHandler excelHandler = new ExcelHandler();
            excelHandler.ShowCapacityCheckCalculation(_loopGUID, _capacityCheckResultsPath, _capacityCheckReport);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Exits the whole application rather than closing just this form.
            Application.Exit();
        }

        private void CreateDataGridRowsAndFillAllInformation()
        {
            try
            {
                // The rows are rebuilt from scratch, one per report entry and in list order.
                // Because of this, stale rows never remain after a recalculation.
                dataGridViewCalculation.Rows.Clear();
                for (int i = 0; i < _capacityCheckReport.Count; i++)
                {
                    int rowIndex = dataGridViewCalculation.Rows.Add();
                    dataGridViewCalculation.Rows[rowIndex].Cells[DataGridColumnIndex.Description].Value = _capacityCheckReport[i].Description;
                    dataGridViewCalculation.Rows[rowIndex].Cells[DataGridColumnIndex.Symbol].Value = _capacityCheckReport[i].Symbol;
                    dataGridViewCalculation.Rows[rowIndex].Cells[DataGridColumnIndex.Value].Value = _capacityCheckReport[i].Value;
                    dataGridViewCalculation.Rows[rowIndex].Cells[DataGridColumnIndex.Unit].Value = _capacityCheckReport[i].Unit;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each recalculation starts from a fresh data object filled from the controls. Values
        /// typed into the controls therefore take effect, while the startup data object is not
        /// reused. The language comes from the _reportLanguage field, not from this object.
        /// </summary>
        private void UpdateCapacityCheckReport()
        {
            RoundBarLoopInputData roundBarLoopInputData = new RoundBarLoopInputData();
            ReadInputDataFromInputTabPage(ref roundBarLoopInputData);
            FillCapacityCheckReportDataList(roundBarLoopInputData);
            CreateDataGridRowsAndFillAllInformation();
        }

        private void ReadInputDataFromInputTabPage(ref RoundBarLoopInputData roundBarLoopInputData)
        {
            try
            {
                // The combo text is split at its first "/". For example, "45/22.5" gives 45 and
                // 22.5. With no item selected, the text has no "/", IndexOf returns -1, Substring
                // throws, and the remaining fields are not read.
                roundBarLoopInputData.OpeningAngleInDegrees = Conversions.ConvertStringToDouble(comboBoxOpeningAndRotationAngle.Text.Substring(0, comboBoxOpeningAndRotationAngle.Text.IndexOf("/")));
                roundBarLoopInputData.RotationAngleInDegrees = Conversions.ConvertStringToDouble(comboBoxOpeningAndRotationAngle.Text.Substring(comboBoxOpeningAndRotationAngle.Text.IndexOf("/") + 1));
                roundBarLoopInputData.BarDiameter = Conversions.ConvertStringToDouble(comboBoxDiameter.Text);
                roundBarLoopInputData.BarGrade = comboBoxGrade.Text;
                roundBarLoopInputData.DynamicCoefficient = Conversions.ConvertStringToDouble(textBoxDynamicCoefficient.Text);
                roundBarLoopInputData.ConcreteCoverNominal = Conversions.ConvertStringToDouble(textBoxConcreteCoverThicknessNominal.Text);
                roundBarLoopInputData.ConcreteCoverTolerance = Conversions.ConvertStringToDouble(textBoxConcreteCoverThicknessTolerance.Text);
                roundBarLoopInputData.LiftingAngleInDegrees = Conversions.ConvertStringToDouble(textBoxLiftingAngle.Text);
                roundBarLoopInputData.LoopPercentOfElementWeight = Conversions.ConvertStringToDouble(textBoxLoopPercentOfElementWeight.Text);
            }
            catch (Exception e)
            {
                if (showErrorMessageBoxes)
                {
                    MessageBox.Show(e.StackTrace, e.Message);
                }
            }
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on a user choice, not when code sets SelectedIndex.
        /// So the programmatic setup in SetInputInformationFields does not trigger a recalculation
        /// for each field.
        /// </summary>
        private void comboBoxOpeningAndRotationAngle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        private void comboBoxDiameter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        private void comboBoxGrade_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Text-box edits take effect only when focus leaves the box, which then recalculates from
        /// every control.
        /// </summary>
        private void textBoxDynamicCoefficient_Leave(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        private void comboBoxConcreteLiftingStrength_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        private void comboBoxHookRadiusFactor_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        private void textBoxConcreteCoverThicknessNominal_Leave(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        private void textBoxConcreteCoverThicknessTolerance_Leave(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        private void textBoxLiftingAngle_Leave(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        private void textBoxLoopPercentOfElementWeight_Leave(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
            }
            catch
            {
            }
        }

        /// <summary>
        /// The new language is taken from the chosen index. Index 0 is Finnish and anything else is
        /// English, after which all texts and the report are rebuilt.
        /// </summary>
        private void comboBoxLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxLanguage.SelectedIndex == 0)
                    SetReportLanguage(UITranslator.Language.Finnish);
                else
                    SetReportLanguage(UITranslator.Language.English);
            }
            catch
            {
            }
        }

    }
}
