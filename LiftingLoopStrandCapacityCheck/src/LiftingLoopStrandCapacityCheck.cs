/*
 * Runs a Windows Forms window that gathers the inputs for a strand lifting loop, passes them to
 * CapacityCheckCalculation, and shows the returned rows in a grid that can be exported to a
 * spreadsheet. At load, the texts are translated first. The inputs then come from 19 positional
 * command-line arguments or from DefaultValues, and each value is pushed into its control by a Set
 * method that checks it against the combo box items or a numeric range. The controls are the only
 * store of input: every recalculation reads them back into a new StrandLoopInputData, refills the
 * shared _capacityCheckReport list and rebuilds the grid from it. Recalculation runs when the user
 * commits a combo box choice, when a text box loses focus, and when the language changes. The
 * culture is fixed so numbers format and parse with ".", which the text matching relies on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using LiftingLoopCapacityCheck;

namespace LiftingLoopStrandCapacityCheckNamespace
{
    /// <summary>
    /// Main window for checking a strand lifting loop. Inputs come from the command line or from
    /// DefaultValues and are shown on the input tab. Every committed change rebuilds the report on
    /// the results tab.
    /// </summary>
    public class LiftingLoopStrandCapacityCheck : Form
    {
        /// <summary>
        /// The number format is fixed to "." so that double.ToString() produces the same text as
        /// the combo box items, for example "22.5" or "Ø12.5".
        /// </summary>
        private CultureInfo _cultureInfo;
        /// <summary>
        /// Drives three things: which translated texts the controls get, how the yes/no combo texts
        /// are turned back into booleans, and the language of error boxes. It starts as Finnish in
        /// the constructor and changes only inside SetReportLanguage.
        /// </summary>
        private UITranslator.Language _reportLanguage;
        /// <summary>
        /// The next two fields are set only from the command line. Without arguments they stay
        /// empty and are passed to the spreadsheet export as empty strings.
        /// </summary>
        private string _capacityCheckResultsPath;
        private string _loopGUID;
        private Button buttonClose;
        private TabPage tabResults;
        private DataGridView dataGridViewCalculation;
        private TabPage tabInput;
        private GroupBox groupBoxLiftingArrangement;
        private TextBox textBoxLoopPercentOfElementWeight;
        private Label labelPercentSymbol;
        private Label labelOneLoopShareOfElementWeight;
        private GroupBox groupBoxLifting;
        private Label labelDirection;
        private GroupBox groupBoxConcrete;
        private ComboBox comboBoxConcreteLiftingStrength;
        private TextBox textBoxConcreteCoverThicknessTolerance;
        private Label labelMillimeter2;
        private Label labelConcreteCoverThicknessTolerance;
        private TextBox textBoxConcreteCoverThicknessNominalOnStraightPart;
        private Label labelMillimeter1;
        private Label labelConcreteCoverThicknessNominalOnStraightPart;
        private Label labelMegaPascal;
        private Label labelConcreteLiftingStrength;
        private GroupBox groupBoxLiftingLoopData;
        /// <summary>
        /// Items have the form "grade, Ødiameter". ReadInputDataFromInputTabPage splits them at the
        /// comma and at the Ø sign, so any new item must keep that shape.
        /// </summary>
        private ComboBox comboBoxGradeAndDiameter;
        private Label labelGradeAndDiameter;
        private Label labelDegree;
        /// <summary>
        /// Items have the form "opening/rotation" in degrees. ReadInputDataFromInputTabPage splits
        /// the selected text at the slash, so any new item must contain exactly that separator.
        /// </summary>
        private ComboBox comboBoxOpeningAndRotationAngle;
        private TabControl tabControl1;
        private GroupBox groupBoxLoad;
        private TextBox textBoxDynamicCoefficient;
        private Label labelDynamicCoefficient;
        private Label labelOpeningAndRotationAngles;
        private TextBox textBoxLiftingAngle;
        private Label label1;
        private Button buttonOutputToExcel;
        private DataGridViewTextBoxColumn columnDescription;
        private DataGridViewTextBoxColumn columnSymbol;
        private DataGridViewTextBoxColumn columnValue;
        private DataGridViewTextBoxColumn columnUnit;
        private GroupBox groupBoxLanguage;
        /// <summary>
        /// Items are "Suomi" at index 0 and "English" at index 1. They are never translated, which
        /// is why the language is picked by index.
        /// </summary>
        private ComboBox comboBoxLanguage;
        private Label labelLanguage;
        private ComboBox comboBoxNumberOfStrands;
        private Label labelNumberOfStrands;
        /// <summary>
        /// This combo box and the other two yes/no boxes hold yes at index 0 and no at index 1.
        /// Their texts are replaced by translated ones, and the order must stay the same.
        /// </summary>
        private ComboBox comboBoxBentWithinPipe;
        private Label labelBentWithinPipe;
        private TextBox textBoxLiftingDeviceDiameter;
        private Label label2;
        private Label labelLiftingDeviceDiameter;
        /// <summary>
        /// Enabled only while the bent-inside-concrete choice is yes. Being disabled does not stop
        /// its text from being read into the calculation.
        /// </summary>
        private TextBox textBoxConcreteCoverThicknessNominalAtBending;
        private Label label3;
        private Label labelConcreteCoverThicknessNominalAtBending;
        private ComboBox comboBoxBendedInsideConcrete;
        private Label labelBendedInsideConcrete;
        private ComboBox comboBoxGoodBondConditions;
        private Label labelGoodBondConditions;
        /// <summary>
        /// While this is false, every caught exception in the form is dropped silently and the
        /// method simply returns its default or failure value.
        /// </summary>
        private bool showErrorMessageBoxes = false;
        /// <summary>
        /// This list is shared by the grid and the spreadsheet export. It is cleared and refilled
        /// on every recalculation, so the export always sees the latest report.
        /// </summary>
        private List<RowInCapacityCheckCalculation> _capacityCheckReport = new List<RowInCapacityCheckCalculation>();
        /// <summary>
        /// Dispose disposes this container only when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// InitializeComponent runs before the culture is changed. That is harmless because the
        /// designer code only assigns strings and never parses numbers.
        /// </summary>
        public LiftingLoopStrandCapacityCheck()
        {
            InitializeComponent();
            // The culture is set for the whole application, which makes every ToString and parse
            // in this form use "." as the decimal separator.
            _cultureInfo = new CultureInfo("en-US");
            // new CultureInfo("en-US") can pick up user overrides from the machine settings, so
            // the separator is set explicitly. This makes sure ToString produces "22.5" and not
            // "22,5".
            _cultureInfo.NumberFormat.NumberDecimalSeparator = ".";
            // Because the language starts as Finnish, the first translation pass and any error
            // boxes shown during start-up are in Finnish. This holds even when the arguments later
            // select English.
            _reportLanguage = UITranslator.Language.Finnish;
            // Setting this before Load means that both the argument parsing and the formatting
            // done by the Set methods already use the "." separator.
            Application.CurrentCulture = _cultureInfo;
            _capacityCheckResultsPath = string.Empty;
            _loopGUID = string.Empty;
        }

        #region Form events

        /// <summary>
        /// Order matters here. The texts are translated first so the yes/no combo boxes hold
        /// translated items before any index is selected. The fields are then filled, and only
        /// after that is the report built.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            SetTranslatedUserInterfaceTexts();
            // Element 0 is the path of the executable. With no user arguments the array therefore
            // has length 1.
            string[] _inputInformation = Environment.GetCommandLineArgs();
            // This is a fresh object. Any field not set by the arguments or defaults keeps
            // whatever value StrandLoopInputData gives it on construction.
            StrandLoopInputData _strandLoopInputData = new StrandLoopInputData();
            // SetInputInformationFields ends by calling SetReportLanguage, which already rebuilds
            // the report once. The call after it rebuilds it again from the controls.
            FillAllCapacityCheckValuesInInputTabPage(_inputInformation, _strandLoopInputData);
            UpdateCapacityCheckReport();
        }

        /// <summary>
        /// Any exception thrown by the calculation is swallowed. In that case the report stays
        /// cleared or partly filled, and the grid shows only those rows.
        /// </summary>
        private void FillCapacityCheckReportDataList(StrandLoopInputData strandLoopInputData)
        {
            try
            {
                // The list is emptied before the calculation. If the calculation throws, no rows
                // from the previous input remain mixed with the new ones.
                _capacityCheckReport.Clear();
                // A new calculation object is made on every run, so no state carries over from one
                // recalculation to the next.
                CapacityCheckCalculation _capacityCheckCalculation = new CapacityCheckCalculation();
                // The field is passed by ref, so the grid and the export read whatever list the
                // calculation leaves in _capacityCheckReport.
                _capacityCheckCalculation.FillCapacityCheckReportList(strandLoopInputData, _reportLanguage, ref _capacityCheckReport);
            }
            catch
            { }
        }

        /// <summary>
        /// Each control's designer Name is the lookup key. Renaming a control in the designer
        /// therefore changes which translation it gets. The unit labels (mm, MPa, %, the small "o"
        /// marks) are not passed through here and keep their designer text.
        /// </summary>
        private void SetTranslatedUserInterfaceTexts()
        {
            // One try covers all lookups. If any one throws, the controls after it keep their
            // previous text.
            try
            {
                // Window title
                this.Text = UITranslator.GetTranslatedControlText(_reportLanguage, this.Name);
                // Tab pages
                tabInput.Text = UITranslator.GetTranslatedControlText(_reportLanguage, tabInput.Name);
                // group controls and labels
                groupBoxLiftingLoopData.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLiftingLoopData.Name);
                labelOpeningAndRotationAngles.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelOpeningAndRotationAngles.Name);
                labelNumberOfStrands.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelNumberOfStrands.Name);
                labelGradeAndDiameter.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelGradeAndDiameter.Name);
                labelBentWithinPipe.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelBentWithinPipe.Name);
                // Each yes/no combo box is refilled right after its label, while _reportLanguage
                // already holds the language to switch to.
                TranslateYesNoCombobox(comboBoxBentWithinPipe);
                labelBendedInsideConcrete.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelBendedInsideConcrete.Name);
                TranslateYesNoCombobox(comboBoxBendedInsideConcrete);
                groupBoxLoad.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLoad.Name);
                labelDynamicCoefficient.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelDynamicCoefficient.Name);
                groupBoxConcrete.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxConcrete.Name);
                // The order of this combo box and its label does not matter: neither call depends
                // on the other.
                TranslateYesNoCombobox(comboBoxGoodBondConditions);
                labelConcreteLiftingStrength.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelConcreteLiftingStrength.Name);
                labelGoodBondConditions.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelGoodBondConditions.Name);
                labelConcreteCoverThicknessNominalOnStraightPart.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelConcreteCoverThicknessNominalOnStraightPart.Name);
                labelConcreteCoverThicknessNominalAtBending.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelConcreteCoverThicknessNominalAtBending.Name);
                labelConcreteCoverThicknessTolerance.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelConcreteCoverThicknessTolerance.Name);

                groupBoxLifting.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLifting.Name);
                labelDirection.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelDirection.Name);
                labelLiftingDeviceDiameter.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelLiftingDeviceDiameter.Name);
                groupBoxLiftingArrangement.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLiftingArrangement.Name);
                labelOneLoopShareOfElementWeight.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelOneLoopShareOfElementWeight.Name);
                // Result tab page
                tabResults.Text = UITranslator.GetTranslatedControlText(_reportLanguage, tabResults.Name);
                buttonOutputToExcel.Text = UITranslator.GetTranslatedControlText(_reportLanguage, buttonOutputToExcel.Name);
                buttonClose.Text = UITranslator.GetTranslatedControlText(_reportLanguage, buttonClose.Name);
                // The header texts are looked up by column Name. The column is addressed through
                // DataGridColumnIndex, whose constants must match the order of the columns in the
                // grid.
                dataGridViewCalculation.Columns[DataGridColumnIndex.Description].HeaderText = UITranslator.GetTranslatedControlText(_reportLanguage, dataGridViewCalculation.Columns[DataGridColumnIndex.Description].Name);
                dataGridViewCalculation.Columns[DataGridColumnIndex.Symbol].HeaderText = UITranslator.GetTranslatedControlText(_reportLanguage, dataGridViewCalculation.Columns[DataGridColumnIndex.Symbol].Name);
                dataGridViewCalculation.Columns[DataGridColumnIndex.Value].HeaderText = UITranslator.GetTranslatedControlText(_reportLanguage, dataGridViewCalculation.Columns[DataGridColumnIndex.Value].Name);
                dataGridViewCalculation.Columns[DataGridColumnIndex.Unit].HeaderText = UITranslator.GetTranslatedControlText(_reportLanguage, dataGridViewCalculation.Columns[DataGridColumnIndex.Unit].Name);
                // Only the group and label are translated. The language items keep their fixed
                // texts "Suomi" and "English".
                groupBoxLanguage.Text = UITranslator.GetTranslatedControlText(_reportLanguage, groupBoxLanguage.Name);
                labelLanguage.Text = UITranslator.GetTranslatedControlText(_reportLanguage, labelLanguage.Name);
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
        }

        /// <summary>
        /// Items.Clear resets SelectedIndex to -1, so the index is saved first and restored after
        /// refilling. The restore works only if the translated list keeps the same order: index 0
        /// means yes and index 1 means no, as the Set methods assume.
        /// </summary>
        private void TranslateYesNoCombobox(ComboBox comboBox)
        {
            try
            {
                // On the first pass during Load nothing is selected yet, so the saved value is -1.
                // Restoring -1 simply leaves the box empty.
                int tempSelectedIndex = comboBox.SelectedIndex;
                comboBox.Items.Clear();
                List<string> yesNoOptions = new List<string>();
                // The translator fills the list passed by ref. Its order decides what index 0 and
                // index 1 mean after the refill.
                UITranslator.GetYesNoComboboxOptions(_reportLanguage, ref yesNoOptions);
                for (int i = 0; i < yesNoOptions.Count; i++)
                {
                    comboBox.Items.Add(yesNoOptions[i]);
                }
                // If the translated list were shorter than the saved index plus one, this
                // assignment would throw. The catch would then leave the box with no selection.
                comboBox.SelectedIndex = tempSelectedIndex;
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
        }

        /// <summary>
        /// Both branches end in SetInputInformationFields. Arguments and defaults therefore go
        /// through the same checks and raise the same error boxes.
        /// </summary>
        private void FillAllCapacityCheckValuesInInputTabPage(string[] commandLineArguments, StrandLoopInputData strandLoopInputData)
        {
            try
            {
                // A count of 1 means the program was started without arguments, and the defaults
                // are used instead.
                if (commandLineArguments.Length > 1) // commandLineArguments[0] is the path of the executable program
                {
                    // The parsed object is passed by ref. Values read before a parsing failure
                    // still reach SetInputInformationFields below.
                    ParseInputInformationFromArguments(ref strandLoopInputData, commandLineArguments);
                    SetInputInformationFields(strandLoopInputData);
                }
                else
                {
                    SetDefaultInputInformationFields(ref strandLoopInputData);
                    SetInputInformationFields(strandLoopInputData);
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
        }

        /// <summary>
        /// Arguments are positional, 19 of them after the executable path, in exactly this order.
        /// If there are too few, an index exception stops parsing partway: fields already read keep
        /// their parsed values, and the language, path and GUID keep what they had before.
        /// </summary>
        private void ParseInputInformationFromArguments(ref StrandLoopInputData strandLoopInputData, string[] commandLineArguments)
        {
            try
            {
                // Each read advances index by one. Arguments 1 to 16 are the loop, load, concrete
                // and lifting values; 17 is the language, 18 the results path and 19 the GUID.
                int index = 1; // commandLineArguments[0] is program executable path
                strandLoopInputData.OpeningAngleInDegrees = Conversions.ConvertStringToDouble(commandLineArguments[index++]);
                strandLoopInputData.RotationAngleInDegrees = Conversions.ConvertStringToDouble(commandLineArguments[index++]);
                // The strand count is parsed as an integer. It must later match one of the items
                // "1" to "4" in its combo box.
                strandLoopInputData.NumberOfStrands = Conversions.ConvertStringToInt(commandLineArguments[index++]);
                strandLoopInputData.StrandDiameter = Conversions.ConvertStringToDouble(commandLineArguments[index++]);
                // The grade is kept as raw text. To match a combo item it must equal a grade in
                // the list exactly, for example "1630/1860".
                strandLoopInputData.StrandGrade = commandLineArguments[index++];
                // Command-line booleans use the conversion without a language argument. The
                // translated yes/no texts read back from the combo boxes use a different overload.
                strandLoopInputData.BentWithinPipe = Conversions.ConvertStringToBool(commandLineArguments[index++]);
                strandLoopInputData.IsStrandBended = Conversions.ConvertStringToBool(commandLineArguments[index++]);
                strandLoopInputData.DynamicCoefficient = Conversions.ConvertStringToDouble(commandLineArguments[index++]);
                strandLoopInputData.AreBondConditionsGood = Conversions.ConvertStringToBool(commandLineArguments[index++]);
                strandLoopInputData.ConcreteLiftingStrength = Conversions.ConvertStringToDouble(commandLineArguments[index++]);
                // Both nominal covers are rounded to whole millimetres, so an argument of 99.6 is
                // shown as 100.
                strandLoopInputData.ConcreteCoverNominalOnStraightPart = Math.Round(Conversions.ConvertStringToDouble(commandLineArguments[index++]));
                strandLoopInputData.ConcreteCoverNominalAtBending = Math.Round(Conversions.ConvertStringToDouble(commandLineArguments[index++]));
                strandLoopInputData.ConcreteCoverTolerance = Conversions.ConvertStringToDouble(commandLineArguments[index++]);
                strandLoopInputData.LiftingAngleInDegrees = Conversions.ConvertStringToDouble(commandLineArguments[index++]);
                strandLoopInputData.LiftingDeviceDiameter = Conversions.ConvertStringToDouble(commandLineArguments[index++]);
                strandLoopInputData.LoopPercentOfElementWeight = Conversions.ConvertStringToDouble(commandLineArguments[index++]);

                // Any value other than the exact text "Finnish" selects English, including
                // "finnish" in lower case.
                if (commandLineArguments[index++] == "Finnish") strandLoopInputData.ReportLanguage = UITranslator.Language.Finnish;
                else strandLoopInputData.ReportLanguage = UITranslator.Language.English;
                // Stored for the spreadsheet export. If the array ends before this index, the
                // exception leaves the empty string set in the constructor.
                _capacityCheckResultsPath = commandLineArguments[index++];
                _loopGUID = commandLineArguments[index++];
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
        }

        /// <summary>
        /// Language, results path and GUID are not set here. The report language therefore comes
        /// from whatever the new StrandLoopInputData holds.
        /// </summary>
        private void SetDefaultInputInformationFields(ref StrandLoopInputData strandLoopInputData)
        {
            // Every input field except the language is filled from the DefaultValues constants.
            strandLoopInputData.OpeningAngleInDegrees = DefaultValues.OpeningAngleInDegrees;
            strandLoopInputData.RotationAngleInDegrees = DefaultValues.RotationAngleInDegrees;
            strandLoopInputData.StrandDiameter = DefaultValues.StrandDiameter;
            strandLoopInputData.NumberOfStrands = DefaultValues.NumberOfStrands;
            strandLoopInputData.StrandGrade = DefaultValues.StrandGrade;
            strandLoopInputData.DynamicCoefficient = DefaultValues.DynamicCoefficient;
            strandLoopInputData.ConcreteLiftingStrength = DefaultValues.ConcreteLiftingStrength;
            strandLoopInputData.AreBondConditionsGood = DefaultValues.AreBondConditionsGood;
            // The same nominal cover, 100 mm, is used both for the straight part and at the
            // bending.
            strandLoopInputData.ConcreteCoverNominalOnStraightPart = DefaultValues.ConcreteCoverNominal;
            strandLoopInputData.ConcreteCoverNominalAtBending = DefaultValues.ConcreteCoverNominal;
            strandLoopInputData.ConcreteCoverTolerance = DefaultValues.ConcreteCoverTolerance;
            strandLoopInputData.LiftingAngleInDegrees = DefaultValues.LiftingAngle;
            strandLoopInputData.LoopPercentOfElementWeight = DefaultValues.LoopPercentOfElementWeight;
            strandLoopInputData.LiftingDeviceDiameter = DefaultValues.LiftingDeviceDiameter;
            strandLoopInputData.BentWithinPipe = DefaultValues.BentWithinPipe;
            strandLoopInputData.IsStrandBended = DefaultValues.BendedInsideConcrete;
            // With no bending inside concrete by default, the cover-at-bending box starts
            // disabled.
            textBoxConcreteCoverThicknessNominalAtBending.Enabled = false;
        }

        /// <summary>
        /// Each setter reports whether the value was accepted. Only some failures show a message
        /// box; for the others the failure is ignored.
        /// </summary>
        private void SetInputInformationFields(StrandLoopInputData strandLoopInputData)
        {
            // Error boxes here use _reportLanguage as it was before this call. The language is
            // only switched by SetReportLanguage at the very end, after all the checks.
            try
            {
                // The combo boxes accept only exact text matches. A value not in the list leaves
                // the previous selection, or no selection, in place.
                if (!SetOpeningAndRotationAngle(strandLoopInputData.OpeningAngleInDegrees, strandLoopInputData.RotationAngleInDegrees))
                {
                    MessageBox.Show(UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.UnknownCombinationOfOpeningAndRotationAngles),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }
                if (!SetNumberOfStrands(strandLoopInputData.NumberOfStrands))
                {
                    MessageBox.Show(UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.UnknownNumberOfStrands),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }
                if (!SetStrandGradeAndSize(strandLoopInputData.StrandGrade, strandLoopInputData.StrandDiameter))
                {
                    MessageBox.Show(UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.UnknownStrandGrade),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }
                // Failures of the yes/no and cover setters have empty branches. Those setters fail
                // only when an exception is thrown, and nothing is shown to the user.
                if (!SetBentWithinPipe(strandLoopInputData.BentWithinPipe))
                {
                }
                if (!SetBendedInsideConcrete(strandLoopInputData.IsStrandBended))
                {
                }
                // Filled by SetDynamicCoefficient only when the value is outside its range. It
                // then becomes the text of the message box.
                string errorMessage = string.Empty;
                if (!SetDynamicCoefficient(strandLoopInputData.DynamicCoefficient, ref errorMessage))
                {
                    // An out-of-range dynamic coefficient gets a warning caption, not an error
                    // caption. Its value was still written to the text box.
                    MessageBox.Show(errorMessage,
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionWarning));
                }
                if (!SetConcreteBondConditions(strandLoopInputData.AreBondConditionsGood))
                {
                }
                if (!SetConcreteLiftingStrength(strandLoopInputData.ConcreteLiftingStrength))
                {
                    MessageBox.Show(UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.UnknownLiftingStrength),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }
                if (!SetConcreteCoverNominalOnStraightPart(strandLoopInputData.ConcreteCoverNominalOnStraightPart))
                {
                }
                if (!SetConcreteCoverNominalAtBending(strandLoopInputData.ConcreteCoverNominalAtBending))
                {
                }
                if (!SetConcreteCoverTolerance(strandLoopInputData.ConcreteCoverTolerance))
                {
                }
                // A lifting angle outside 0 to 90 is not written. The text box keeps its earlier
                // text, which is empty on first load.
                if (!SetLiftingAngle(strandLoopInputData.LiftingAngleInDegrees))
                {
                    MessageBox.Show(UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.LiftingAngleOutOfRange),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }
                if (!SetLiftingDeviceDiameter(strandLoopInputData.LiftingDeviceDiameter))
                {
                    MessageBox.Show(UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.LiftingDeviceDiameterOutOfRange),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }
                if (!SetLoopPercentOfElementWeight(strandLoopInputData.LoopPercentOfElementWeight))
                {
                    MessageBox.Show(UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.PercentageOfElementWeightOutOfRange),
                        UITranslator.GetTranslatedErrorMessageText(_reportLanguage, UITranslator.ErrorMessage.DialogCaptionError));
                }
                // Runs last so that the language change re-translates all texts and rebuilds the
                // report from controls that are already filled.
                SetReportLanguage(strandLoopInputData.ReportLanguage);
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
        }

        /// <summary>
        /// The match is built as "opening/rotation" with default number formatting. For example,
        /// 45.0 and 22.5 give "45/22.5", and 0 and 15 give "0/15". A rotation such as 22.50 still
        /// formats as "22.5".
        /// </summary>
        private bool SetOpeningAndRotationAngle(double openingAngleInDegrees, double rotationAngleInDegrees)
        {
            // Stays false unless an item matches exactly. A failed match leaves the previous
            // selection in place.
            bool openingAngleFoundInComboBox = false;
            try
            {
                // Uses the culture fixed in the constructor, so 22.5 formats as "22.5".
                string openingAndRotationCorrespondingToText = openingAngleInDegrees.ToString() + "/" + rotationAngleInDegrees.ToString();
                for (int i = 0; i < comboBoxOpeningAndRotationAngle.Items.Count; i++)
                {
                    // The comparison is on whole text. "45/22.5" matches, but "45.0/22.5" could
                    // never be produced, because default double formatting drops trailing zeros.
                    if (comboBoxOpeningAndRotationAngle.Items[i].ToString().CompareTo(openingAndRotationCorrespondingToText) == 0)
                    {
                        // Setting the index in code does not raise SelectionChangeCommitted, so no
                        // recalculation starts here.
                        comboBoxOpeningAndRotationAngle.SelectedIndex = i;
                        openingAngleFoundInComboBox = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return openingAngleFoundInComboBox;
        }

        private bool SetNumberOfStrands(int numberOfStrands)
        {
            // Returns false when no item matches. For example, 5 strands matches none of the items
            // "1" to "4".
            bool numberOfStrandsFoundInComboBox = false;
            try
            {
                for (int i = 0; i < comboBoxOpeningAndRotationAngle.Items.Count; i++)
                {
                    // The count is compared as text. For example, 3 becomes "3" and selects index
                    // 2.
                    if (comboBoxNumberOfStrands.Items[i].ToString().CompareTo(numberOfStrands.ToString()) == 0)
                    {
                        comboBoxNumberOfStrands.SelectedIndex = i;
                        numberOfStrandsFoundInComboBox = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return numberOfStrandsFoundInComboBox;
        }

        /// <summary>
        /// The diameter is always formatted with one decimal, so the grade "1630/1860" with 12.5
        /// gives "1630/1860, Ø12.5". A diameter of 13 would give "Ø13.0", which matches no item.
        /// </summary>
        private bool SetStrandGradeAndSize(string strandGrade, double strandDiameter)
        {
            // Stays false unless the combined grade and diameter text matches an item.
            bool strandFoundInComboBox = false;
            try
            {
                string corresponsingText = strandGrade + ", Ø" +strandDiameter.ToString("F1");
                // The first exact match wins. The list holds no duplicates, so at most one item
                // can match.
                for (int i = 0; i < comboBoxGradeAndDiameter.Items.Count; i++)
                {
                    if (comboBoxGradeAndDiameter.Items[i].ToString().CompareTo(corresponsingText) == 0)
                    {
                        comboBoxGradeAndDiameter.SelectedIndex = i;
                        strandFoundInComboBox = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return strandFoundInComboBox;
        }

        /// <summary>
        /// Index 0 is yes and index 1 is no, following the item order set in the designer and kept
        /// by TranslateYesNoCombobox.
        /// </summary>
        private bool SetBentWithinPipe(bool bentWithinPipe)
        {
            // Starts true. Only an exception, such as the item list being too short for the index,
            // turns it false.
            bool ok = true;
            try
            {
                // Relies on yes being at index 0 and no at index 1, as in the designer items and
                // after TranslateYesNoCombobox.
                if (bentWithinPipe) comboBoxBentWithinPipe.SelectedIndex = 0;
                else comboBoxBentWithinPipe.SelectedIndex = 1; 
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// The cover-at-bending text box is enabled only when the strand is bent inside concrete.
        /// </summary>
        private bool SetBendedInsideConcrete(bool bendedInsideConcrete)
        {
            // Starts true and becomes false only if setting the index or the Enabled flag throws.
            bool ok = true;
            try
            {
                // The check box choice and the Enabled state are set together, so the
                // cover-at-bending box agrees with the choice after loading.
                if (bendedInsideConcrete)
                {
                    comboBoxBendedInsideConcrete.SelectedIndex = 0;
                    textBoxConcreteCoverThicknessNominalAtBending.Enabled = true;
                }
                else
                {
                    comboBoxBendedInsideConcrete.SelectedIndex = 1;
                    textBoxConcreteCoverThicknessNominalAtBending.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// The allowed range is 1.2 to 5.0 inclusive. The value is written to the text box even
        /// when it is out of range, so the calculation still uses it and the caller only shows a
        /// warning.
        /// </summary>
        private bool SetDynamicCoefficient(double dynamicCoefficient, ref string errorMessage)
        {
            // Starts false. Only the in-range branch sets it true, so both warning branches return
            // false.
            bool ok = false;
            try
            {
                // Below 1.2, for example 1.0, the value is still shown and used, but with a "too
                // small" warning.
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
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return ok;
        }

        /// <summary>
        /// Index 0 is yes and index 1 is no. The cover-at-bending box follows the bending alone
        /// (SetBendedInsideConcrete), not the bond.
        /// </summary>
        private bool SetConcreteBondConditions(bool areGoodConditions)
        {
            // Starts true and turns false only when setting the index throws.
            bool ok = true;
            try
            {
                // Index 0 is the yes item of the translated list and index 1 is the no item.
                if (areGoodConditions)
                {
                    comboBoxGoodBondConditions.SelectedIndex = 0;
                }
                else
                {
                    comboBoxGoodBondConditions.SelectedIndex = 1;
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
                ok = false;
            }
            return ok;
        }

        private bool SetConcreteLiftingStrength(double concreteLiftingStrength)
        {
            // Stays false unless the formatted strength equals one of the items "12" to "50".
            bool liftingStrengthFoundInComboBox = false;
            try
            {
                for (int i = 0; i < comboBoxConcreteLiftingStrength.Items.Count; i++)
                {
                    // The value is compared through ToString, so 30.0 becomes "30" and matches the
                    // item "30". A value of 27 matches nothing.
                    if (comboBoxConcreteLiftingStrength.Items[i].ToString().CompareTo(concreteLiftingStrength.ToString()) == 0)
                    {
                        // Set in code, so this does not trigger a recalculation.
                        comboBoxConcreteLiftingStrength.SelectedIndex = i;
                        liftingStrengthFoundInComboBox = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return liftingStrengthFoundInComboBox;
        }

        private bool SetConcreteCoverNominalOnStraightPart(double concreteCoverNominal)
        {
            // The cover value is written without any range check. The method fails only if the
            // assignment throws.
            bool ok = false;
            try
            {
                // With the fixed culture, 100.0 is written as "100" and 12.5 as "12.5".
                textBoxConcreteCoverThicknessNominalOnStraightPart.Text = concreteCoverNominal.ToString();
                ok = true;
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return ok;
        }

        private bool SetConcreteCoverNominalAtBending(double concreteCoverNominal)
        {
            // The value is written whether or not the box is enabled. It is read back later either
            // way.
            bool ok = false;
            try
            {
                textBoxConcreteCoverThicknessNominalAtBending.Text = concreteCoverNominal.ToString();
                ok = true;
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return ok;
        }

         private bool SetConcreteCoverTolerance(double concreteCoverTolerance)
        {
            // There is no range check. A negative tolerance is written and used just as it is.
            bool ok = false;
            try
            {
                textBoxConcreteCoverThicknessTolerance.Text = concreteCoverTolerance.ToString();
                ok = true;
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return ok;
        }

        /// <summary>
        /// The range 0 to 90 degrees is inclusive. A value outside it is not written at all, and
        /// the text box keeps its earlier text.
        /// </summary>
        private bool SetLiftingAngle(double liftingAngleInDegrees)
        {
            bool ok = false;
            try
            {
                // A NaN angle fails both comparisons and is rejected the same way as an angle out
                // of range.
                if (liftingAngleInDegrees >= 0 && liftingAngleInDegrees <= 90)
                {
                    textBoxLiftingAngle.Text = liftingAngleInDegrees.ToString();
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return ok;
        }

        /// <summary>
        /// Accepted diameters are 25 to 150 mm inclusive. The default of 25 sits exactly on the
        /// lower bound.
        /// </summary>
        private bool SetLiftingDeviceDiameter(double diameter)
        {
            bool ok = false;
            try
            {
                // A diameter of 24.9 is rejected and 150.0 is accepted. A rejected value leaves
                // the text box as it was.
                if (diameter >= 25.0 && diameter <= 150.0)
                {
                    textBoxLiftingDeviceDiameter.Text = diameter.ToString();
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return ok;
        }

        /// <summary>
        /// One loop's share must be 25 to 100 percent inclusive. Outside that range the text box is
        /// left unchanged.
        /// </summary>
        private bool SetLoopPercentOfElementWeight(double loopPercentOfElementWeight)
        {
            bool ok = false;
            try
            {
                // For example, 50 is accepted and written as "50", while 20 is rejected and the
                // box stays unchanged.
                if (loopPercentOfElementWeight >= 25.0 && loopPercentOfElementWeight <= 100.0)
                {
                    textBoxLoopPercentOfElementWeight.Text = loopPercentOfElementWeight.ToString();
                    ok = true;
                }
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
            return ok;
        }

        /// <summary>
        /// Combo index 0 is "Suomi" (Finnish) and index 1 is "English". Changing the language
        /// re-translates all texts and then recalculates, because the report rows carry translated
        /// descriptions.
        /// </summary>
        private bool SetReportLanguage(UITranslator.Language language)
        {
            // Starts true and turns false only if one of the steps below throws. A failed
            // translation pass is caught inside its own method and does not count.
            bool ok = true;
            try
            {
                // Any value other than Finnish selects English, and the combo index is kept in
                // step with the field.
                if (language == UITranslator.Language.Finnish)
                {
                    // Setting the index in code does not raise SelectionChangeCommitted. This
                    // avoids an endless loop back through
                    // comboBoxLanguage_SelectionChangeCommitted.
                    comboBoxLanguage.SelectedIndex = 0;
                    _reportLanguage = UITranslator.Language.Finnish;
                }
                else
                {
                    comboBoxLanguage.SelectedIndex = 1;
                    _reportLanguage = UITranslator.Language.English;
                }
                // Translation must come before the rebuild. ReadInputDataFromInputTabPage converts
                // the yes/no texts using _reportLanguage, so the combo texts and the language have
                // to agree.
                SetTranslatedUserInterfaceTexts();
                // Recalculates because the report rows carry descriptions in the current language.
                UpdateCapacityCheckReport();
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// The results path and GUID are the last two command-line arguments, or empty strings when
        /// the program was started without arguments.
        /// </summary>
        private void buttonOutputToExcel_Click(object sender, EventArgs e)
        {
            // The export receives the list as it was after the last recalculation. It is not
            // recalculated on click.
            ExcelHandler excelHandler = new ExcelHandler();
            excelHandler.ShowCapacityCheckCalculation(_loopGUID, _capacityCheckResultsPath, _capacityCheckReport);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Application.Exit closes every open form of the application, not only this window.
            Application.Exit();
        }

        #endregion

        #region Data grid filling

        /// <summary>
        /// Rows are rebuilt from scratch. For a failing row only the Unit cell is coloured red, and
        /// the other cells keep their default style.
        /// </summary>
        private void CreateDataGridRowsAndFillAllInformation()
        {
            try
            {
                // Removing the rows also removes any red style set on earlier rows. Colours
                // therefore never carry over between recalculations.
                dataGridViewCalculation.Rows.Clear();
                for (int i = 0; i < _capacityCheckReport.Count; i++)
                {
                    // Rows.Add with no arguments appends one empty row and returns its index,
                    // which the cell assignments then use.
                    int index = dataGridViewCalculation.Rows.Add();
                    dataGridViewCalculation.Rows[index].Cells[DataGridColumnIndex.Description].Value = _capacityCheckReport[i].Description;
                    dataGridViewCalculation.Rows[index].Cells[DataGridColumnIndex.Symbol].Value = _capacityCheckReport[i].Symbol;
                    dataGridViewCalculation.Rows[index].Cells[DataGridColumnIndex.Value].Value = _capacityCheckReport[i].Value;
                    dataGridViewCalculation.Rows[index].Cells[DataGridColumnIndex.Unit].Value = _capacityCheckReport[i].Unit;
                    // Only the Unit cell of a row marked for highlighting gets a red background.
                    if (_capacityCheckReport[i].HilightRed)
                    {
                        dataGridViewCalculation.Rows[index].Cells[DataGridColumnIndex.Unit].Style.BackColor = Color.Red;
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// The calculation input is always read back from the controls rather than kept in a field,
        /// so whatever text is currently shown is what gets calculated.
        /// </summary>
        private void UpdateCapacityCheckReport()
        {
            // The order is read, then calculate, then display. The grid is rebuilt only after the
            // list has been refilled.
            StrandLoopInputData _strandLoopInputData = new StrandLoopInputData();
            ReadInputDataFromInputTabPage(ref _strandLoopInputData);
            FillCapacityCheckReportDataList(_strandLoopInputData);
            CreateDataGridRowsAndFillAllInformation();
        }

        /// <summary>
        /// The control texts are split back into values. "45/22.5" is split at "/" into 45 and
        /// 22.5, and "1630/1860, Ø12.5" gives the grade "1630/1860" and the diameter 12.5. If a
        /// combo box has no selection, IndexOf returns -1 and Substring throws. That stops the
        /// reading, and the remaining fields keep their defaults.
        /// </summary>
        private void ReadInputDataFromInputTabPage(ref StrandLoopInputData strandLoopInputData)
        {
            try
            {
                // For "45/22.5", IndexOf("/") is 2, so Substring(0, 2) gives "45".
                strandLoopInputData.OpeningAngleInDegrees = Conversions.ConvertStringToDouble(comboBoxOpeningAndRotationAngle.Text.Substring(0, comboBoxOpeningAndRotationAngle.Text.IndexOf("/")));
                // Takes everything after the slash: "22.5" for "45/22.5" and "15" for "0/15".
                strandLoopInputData.RotationAngleInDegrees = Conversions.ConvertStringToDouble(comboBoxOpeningAndRotationAngle.Text.Substring(comboBoxOpeningAndRotationAngle.Text.IndexOf("/") + 1));
                // The combo box is a drop-down list, so its text is one of the items "1" to "4" or
                // empty.
                strandLoopInputData.NumberOfStrands = Conversions.ConvertStringToInt(comboBoxNumberOfStrands.Text);
                // For "1630/1860, Ø12.5" the comma is at position 9, giving "1630/1860".
                strandLoopInputData.StrandGrade = comboBoxGradeAndDiameter.Text.Substring(0, comboBoxGradeAndDiameter.Text.IndexOf(","));
                // Takes everything after the Ø sign, so "12.5" becomes 12.5.
                strandLoopInputData.StrandDiameter = Conversions.ConvertStringToDouble(comboBoxGradeAndDiameter.Text.Substring(comboBoxGradeAndDiameter.Text.IndexOf("Ø") + 1));
                // These yes/no texts are translated, so the conversion needs the current language
                // to interpret them.
                strandLoopInputData.BentWithinPipe = Conversions.ConvertStringToBool(_reportLanguage, comboBoxBentWithinPipe.Text);
                strandLoopInputData.IsStrandBended = Conversions.ConvertStringToBool(_reportLanguage, comboBoxBendedInsideConcrete.Text);
                strandLoopInputData.AreBondConditionsGood = Conversions.ConvertStringToBool(_reportLanguage, comboBoxGoodBondConditions.Text);
                // Text boxes allow free typing. What gets here is whatever ConvertStringToDouble
                // makes of the current text.
                strandLoopInputData.DynamicCoefficient = Conversions.ConvertStringToDouble(textBoxDynamicCoefficient.Text);
                strandLoopInputData.ConcreteLiftingStrength = Conversions.ConvertStringToDouble(comboBoxConcreteLiftingStrength.Text);
                strandLoopInputData.ConcreteCoverNominalOnStraightPart = Conversions.ConvertStringToDouble(textBoxConcreteCoverThicknessNominalOnStraightPart.Text);
                strandLoopInputData.ConcreteCoverNominalAtBending = Conversions.ConvertStringToDouble(textBoxConcreteCoverThicknessNominalAtBending.Text);
                strandLoopInputData.ConcreteCoverTolerance = Conversions.ConvertStringToDouble(textBoxConcreteCoverThicknessTolerance.Text);
                strandLoopInputData.LiftingAngleInDegrees = Conversions.ConvertStringToDouble(textBoxLiftingAngle.Text);
                strandLoopInputData.LiftingDeviceDiameter = Conversions.ConvertStringToDouble(textBoxLiftingDeviceDiameter.Text);
                strandLoopInputData.LoopPercentOfElementWeight = Conversions.ConvertStringToDouble(textBoxLoopPercentOfElementWeight.Text);
            }
            catch (Exception ex)
            {
                if (showErrorMessageBoxes) { MessageBox.Show(ex.StackTrace, ex.Message); }
            }
        }

        #endregion

        #region User interface events

        /// <summary>
        /// SelectionChangeCommitted fires only when the user commits a choice, so these handlers
        /// never run while the Set methods fill the form.
        /// </summary>
        private void comboBoxOpeningAndRotationAngle_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        private void comboBoxNumberOfStrands_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        private void comboBoxDiameter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// The grade-and-diameter combo box is wired to this handler in InitializeComponent.
        /// </summary>
        private void comboBoxGradeAndSize_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// Each handler swallows its own exceptions, so a failing recalculation never reaches the
        /// user.
        /// </summary>
        private void comboBoxBentWithinPipe_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// The report is rebuilt before the cover-at-bending box is enabled or disabled. Its value
        /// is read even while the box is disabled.
        /// </summary>
        private void comboBoxBendedInsideConcrete_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                UpdateCapacityCheckReport();
                // The decision is made from the translated text in the current language, with the
                // same conversion used when reading the inputs.
                if (Conversions.ConvertStringToBool(_reportLanguage, comboBoxBendedInsideConcrete.Text))
                {
                    textBoxConcreteCoverThicknessNominalAtBending.Enabled = true;
                }
                else
                {
                    textBoxConcreteCoverThicknessNominalAtBending.Enabled = false;
                }
            }
            catch { }
        }

        /// <summary>
        /// Text boxes recalculate on Leave, not on every keystroke, so a partly typed number is
        /// never parsed.
        /// </summary>
        private void textBoxDynamicCoefficient_Leave(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// A strength change takes effect as soon as the user commits a new item.
        /// </summary>
        private void comboBoxConcreteLiftingStrength_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// The bond condition change is read back from the translated combo text on recalculation.
        /// </summary>
        private void comboBoxGoodBondConditions_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// A text box runs this only when it loses focus, so the recalculation sees the finished
        /// text.
        /// </summary>
        private void textBoxConcreteCoverThicknessNominalOnStraightPart_Leave(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// A disabled text box cannot take focus, so this handler does not fire while bending
        /// inside concrete is set to no.
        /// </summary>
        private void textBoxConcreteCoverThicknessNominalAtBending_Leave(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// The tolerance is recalculated on Leave like the other text boxes.
        /// </summary>
        private void textBoxConcreteCoverThicknessTolerance_Leave(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// A typed lifting angle outside 0 to 90 is not checked here. The range check exists only
        /// in SetLiftingAngle, which is used while loading.
        /// </summary>
        private void textBoxLiftingAngle_Leave(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// A typed diameter is also used without the 25 to 150 mm check that applies during
        /// loading.
        /// </summary>
        private void textBoxLiftingDeviceDiameter_Leave(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch { }
        }

        /// <summary>
        /// A typed percentage skips the 25 to 100 check that SetLoopPercentOfElementWeight applies
        /// during loading.
        /// </summary>
        private void textBoxLoopPercentOfElementWeight_Leave(object sender, EventArgs e)
        {
            try { UpdateCapacityCheckReport(); }
            catch {}
        }

        /// <summary>
        /// The language is chosen by index and not by text, because the language item texts are not
        /// translated.
        /// </summary>
        private void comboBoxLanguage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            try
            {
                // Index 0 is "Suomi"; any other index, including 1 for "English", selects English.
                if (comboBoxLanguage.SelectedIndex == 0) SetReportLanguage(UITranslator.Language.Finnish);
                else SetReportLanguage(UITranslator.Language.English);
            }
            catch { }
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the components container, if any, and then lets the Form base class release its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only disposes managed resources when called from Dispose() rather than from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the window: a tab control with an input tab holding six group boxes and a results
        /// tab holding the grid and the export button, plus a close button below. All combo boxes
        /// are drop-down lists, so their text is always one of their items or empty. Each input
        /// control gets its SelectionChangeCommitted or Leave handler wired here, and the Load
        /// handler is hooked up at the end. The Text values set here are mostly placeholders equal
        /// to the control Name and are replaced by SetTranslatedUserInterfaceTexts.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.buttonClose = new Button();
            this.tabResults = new TabPage();
            this.buttonOutputToExcel = new Button();
            this.dataGridViewCalculation = new DataGridView();
            this.columnDescription = new DataGridViewTextBoxColumn();
            this.columnSymbol = new DataGridViewTextBoxColumn();
            this.columnValue = new DataGridViewTextBoxColumn();
            this.columnUnit = new DataGridViewTextBoxColumn();
            this.tabInput = new TabPage();
            this.groupBoxLanguage = new GroupBox();
            this.comboBoxLanguage = new ComboBox();
            this.labelLanguage = new Label();
            this.groupBoxLiftingArrangement = new GroupBox();
            this.textBoxLoopPercentOfElementWeight = new TextBox();
            this.labelPercentSymbol = new Label();
            this.labelOneLoopShareOfElementWeight = new Label();
            this.groupBoxLifting = new GroupBox();
            this.textBoxLiftingDeviceDiameter = new TextBox();
            this.label2 = new Label();
            this.labelLiftingDeviceDiameter = new Label();
            this.textBoxLiftingAngle = new TextBox();
            this.label1 = new Label();
            this.labelDirection = new Label();
            this.groupBoxConcrete = new GroupBox();
            this.textBoxConcreteCoverThicknessNominalAtBending = new TextBox();
            this.label3 = new Label();
            this.labelConcreteCoverThicknessNominalAtBending = new Label();
            this.comboBoxConcreteLiftingStrength = new ComboBox();
            this.textBoxConcreteCoverThicknessTolerance = new TextBox();
            this.labelMillimeter2 = new Label();
            this.labelConcreteCoverThicknessTolerance = new Label();
            this.textBoxConcreteCoverThicknessNominalOnStraightPart = new TextBox();
            this.labelMillimeter1 = new Label();
            this.labelConcreteCoverThicknessNominalOnStraightPart = new Label();
            this.labelMegaPascal = new Label();
            this.labelConcreteLiftingStrength = new Label();
            this.groupBoxLoad = new GroupBox();
            this.textBoxDynamicCoefficient = new TextBox();
            this.labelDynamicCoefficient = new Label();
            this.groupBoxLiftingLoopData = new GroupBox();
            this.comboBoxBendedInsideConcrete = new ComboBox();
            this.labelBendedInsideConcrete = new Label();
            this.comboBoxBentWithinPipe = new ComboBox();
            this.labelBentWithinPipe = new Label();
            this.comboBoxNumberOfStrands = new ComboBox();
            this.labelNumberOfStrands = new Label();
            this.comboBoxGradeAndDiameter = new ComboBox();
            this.labelGradeAndDiameter = new Label();
            this.labelOpeningAndRotationAngles = new Label();
            this.labelDegree = new Label();
            this.comboBoxOpeningAndRotationAngle = new ComboBox();
            this.tabControl1 = new TabControl();
            this.labelGoodBondConditions = new Label();
            this.comboBoxGoodBondConditions = new ComboBox();
            this.tabResults.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewCalculation)).BeginInit();
            this.tabInput.SuspendLayout();
            this.groupBoxLanguage.SuspendLayout();
            this.groupBoxLiftingArrangement.SuspendLayout();
            this.groupBoxLifting.SuspendLayout();
            this.groupBoxConcrete.SuspendLayout();
            this.groupBoxLoad.SuspendLayout();
            this.groupBoxLiftingLoopData.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.buttonClose.Location = new Point(412, 577);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(117, 23);
            this.buttonClose.TabIndex = 16;
            this.buttonClose.Text = "buttonClose";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            // 
            // tabResults
            // 
            this.tabResults.Controls.Add(this.buttonOutputToExcel);
            this.tabResults.Controls.Add(this.dataGridViewCalculation);
            this.tabResults.Location = new Point(4, 22);
            this.tabResults.Name = "tabResults";
            this.tabResults.Padding = new Padding(3);
            this.tabResults.Size = new Size(520, 518);
            this.tabResults.TabIndex = 1;
            this.tabResults.Text = "tabResults";
            this.tabResults.UseVisualStyleBackColor = true;
            // 
            // buttonOutputToExcel
            // 
            this.buttonOutputToExcel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.buttonOutputToExcel.Location = new Point(400, 445);
            this.buttonOutputToExcel.Name = "buttonOutputToExcel";
            this.buttonOutputToExcel.Size = new Size(117, 23);
            this.buttonOutputToExcel.TabIndex = 34;
            this.buttonOutputToExcel.Text = "buttonOutputToExcel";
            this.buttonOutputToExcel.UseVisualStyleBackColor = true;
            this.buttonOutputToExcel.Click += new EventHandler(this.buttonOutputToExcel_Click);
            // 
            // dataGridViewCalculation
            // 
            this.dataGridViewCalculation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCalculation.Columns.AddRange(new DataGridViewColumn[] {
            this.columnDescription,
            this.columnSymbol,
            this.columnValue,
            this.columnUnit});
            this.dataGridViewCalculation.Location = new Point(4, 6);
            this.dataGridViewCalculation.Name = "dataGridViewCalculation";
            this.dataGridViewCalculation.RowHeadersVisible = false;
            this.dataGridViewCalculation.Size = new Size(510, 433);
            this.dataGridViewCalculation.TabIndex = 33;
            // 
            // columnDescription
            // 
            this.columnDescription.HeaderText = "headerDescription";
            this.columnDescription.Name = "columnDescription";
            this.columnDescription.ReadOnly = true;
            this.columnDescription.Width = 277;
            // 
            // columnSymbol
            // 
            this.columnSymbol.HeaderText = "headerSymbol";
            this.columnSymbol.Name = "columnSymbol";
            // 
            // columnValue
            // 
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.columnValue.DefaultCellStyle = dataGridViewCellStyle1;
            this.columnValue.HeaderText = "headerValue";
            this.columnValue.Name = "columnValue";
            this.columnValue.ReadOnly = true;
            this.columnValue.Width = 60;
            // 
            // columnUnit
            // 
            this.columnUnit.HeaderText = "headerUnit";
            this.columnUnit.Name = "columnUnit";
            this.columnUnit.ReadOnly = true;
            this.columnUnit.Width = 50;
            // 
            // tabInput
            // 
            this.tabInput.Controls.Add(this.groupBoxLanguage);
            this.tabInput.Controls.Add(this.groupBoxLiftingArrangement);
            this.tabInput.Controls.Add(this.groupBoxLifting);
            this.tabInput.Controls.Add(this.groupBoxConcrete);
            this.tabInput.Controls.Add(this.groupBoxLoad);
            this.tabInput.Controls.Add(this.groupBoxLiftingLoopData);
            this.tabInput.Location = new Point(4, 22);
            this.tabInput.Name = "tabInput";
            this.tabInput.Padding = new Padding(3);
            this.tabInput.Size = new Size(520, 543);
            this.tabInput.TabIndex = 0;
            this.tabInput.Text = "tabInput";
            this.tabInput.UseVisualStyleBackColor = true;
            // 
            // groupBoxLanguage
            // 
            this.groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
            this.groupBoxLanguage.Controls.Add(this.labelLanguage);
            this.groupBoxLanguage.Location = new Point(7, 488);
            this.groupBoxLanguage.Name = "groupBoxLanguage";
            this.groupBoxLanguage.Size = new Size(507, 48);
            this.groupBoxLanguage.TabIndex = 31;
            this.groupBoxLanguage.TabStop = false;
            this.groupBoxLanguage.Text = "groupBoxLanguage";
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            "Suomi",
            "English"});
            this.comboBoxLanguage.Location = new Point(334, 19);
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            this.comboBoxLanguage.Size = new Size(138, 21);
            this.comboBoxLanguage.TabIndex = 37;
            this.comboBoxLanguage.SelectionChangeCommitted += new EventHandler(this.comboBoxLanguage_SelectionChangeCommitted);
            // 
            // labelLanguage
            // 
            this.labelLanguage.AutoSize = true;
            this.labelLanguage.Location = new Point(8, 23);
            this.labelLanguage.Name = "labelLanguage";
            this.labelLanguage.Size = new Size(77, 13);
            this.labelLanguage.TabIndex = 20;
            this.labelLanguage.Text = "labelLanguage";
            // 
            // groupBoxLiftingArrangement
            // 
            this.groupBoxLiftingArrangement.Controls.Add(this.textBoxLoopPercentOfElementWeight);
            this.groupBoxLiftingArrangement.Controls.Add(this.labelPercentSymbol);
            this.groupBoxLiftingArrangement.Controls.Add(this.labelOneLoopShareOfElementWeight);
            this.groupBoxLiftingArrangement.Location = new Point(6, 434);
            this.groupBoxLiftingArrangement.Name = "groupBoxLiftingArrangement";
            this.groupBoxLiftingArrangement.Size = new Size(508, 48);
            this.groupBoxLiftingArrangement.TabIndex = 30;
            this.groupBoxLiftingArrangement.TabStop = false;
            this.groupBoxLiftingArrangement.Text = "groupBoxLiftingArrangement";
            // 
            // textBoxLoopPercentOfElementWeight
            // 
            this.textBoxLoopPercentOfElementWeight.Location = new Point(335, 19);
            this.textBoxLoopPercentOfElementWeight.Name = "textBoxLoopPercentOfElementWeight";
            this.textBoxLoopPercentOfElementWeight.Size = new Size(138, 20);
            this.textBoxLoopPercentOfElementWeight.TabIndex = 30;
            this.textBoxLoopPercentOfElementWeight.Leave += new EventHandler(this.textBoxLoopPercentOfElementWeight_Leave);
            // 
            // labelPercentSymbol
            // 
            this.labelPercentSymbol.AutoSize = true;
            this.labelPercentSymbol.Location = new Point(476, 22);
            this.labelPercentSymbol.Name = "labelPercentSymbol";
            this.labelPercentSymbol.Size = new Size(15, 13);
            this.labelPercentSymbol.TabIndex = 24;
            this.labelPercentSymbol.Text = "%";
            // 
            // labelOneLoopShareOfElementWeight
            // 
            this.labelOneLoopShareOfElementWeight.AutoSize = true;
            this.labelOneLoopShareOfElementWeight.Location = new Point(8, 23);
            this.labelOneLoopShareOfElementWeight.Name = "labelOneLoopShareOfElementWeight";
            this.labelOneLoopShareOfElementWeight.Size = new Size(184, 13);
            this.labelOneLoopShareOfElementWeight.TabIndex = 20;
            this.labelOneLoopShareOfElementWeight.Text = "labelOneLoopShareOfElementWeight";
            // 
            // groupBoxLifting
            // 
            this.groupBoxLifting.Controls.Add(this.textBoxLiftingDeviceDiameter);
            this.groupBoxLifting.Controls.Add(this.label2);
            this.groupBoxLifting.Controls.Add(this.labelLiftingDeviceDiameter);
            this.groupBoxLifting.Controls.Add(this.textBoxLiftingAngle);
            this.groupBoxLifting.Controls.Add(this.label1);
            this.groupBoxLifting.Controls.Add(this.labelDirection);
            this.groupBoxLifting.Location = new Point(7, 361);
            this.groupBoxLifting.Name = "groupBoxLifting";
            this.groupBoxLifting.Size = new Size(507, 69);
            this.groupBoxLifting.TabIndex = 30;
            this.groupBoxLifting.TabStop = false;
            this.groupBoxLifting.Text = "groupBoxLifting";
            // 
            // textBoxLiftingDeviceDiameter
            // 
            this.textBoxLiftingDeviceDiameter.Location = new Point(334, 43);
            this.textBoxLiftingDeviceDiameter.Name = "textBoxLiftingDeviceDiameter";
            this.textBoxLiftingDeviceDiameter.Size = new Size(138, 20);
            this.textBoxLiftingDeviceDiameter.TabIndex = 38;
            this.textBoxLiftingDeviceDiameter.Leave += new EventHandler(this.textBoxLiftingDeviceDiameter_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(475, 48);
            this.label2.Name = "label2";
            this.label2.Size = new Size(23, 13);
            this.label2.TabIndex = 37;
            this.label2.Text = "mm";
            // 
            // labelLiftingDeviceDiameter
            // 
            this.labelLiftingDeviceDiameter.AutoSize = true;
            this.labelLiftingDeviceDiameter.Location = new Point(10, 45);
            this.labelLiftingDeviceDiameter.Name = "labelLiftingDeviceDiameter";
            this.labelLiftingDeviceDiameter.Size = new Size(133, 13);
            this.labelLiftingDeviceDiameter.TabIndex = 38;
            this.labelLiftingDeviceDiameter.Text = "labelLiftingDeviceDiameter";
            // 
            // textBoxLiftingAngle
            // 
            this.textBoxLiftingAngle.Location = new Point(334, 18);
            this.textBoxLiftingAngle.Name = "textBoxLiftingAngle";
            this.textBoxLiftingAngle.Size = new Size(138, 20);
            this.textBoxLiftingAngle.TabIndex = 37;
            this.textBoxLiftingAngle.Leave += new EventHandler(this.textBoxLiftingAngle_Leave);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(478, 19);
            this.label1.Name = "label1";
            this.label1.Size = new Size(8, 7);
            this.label1.TabIndex = 27;
            this.label1.Text = "o";
            // 
            // labelDirection
            // 
            this.labelDirection.AutoSize = true;
            this.labelDirection.Location = new Point(10, 21);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new Size(71, 13);
            this.labelDirection.TabIndex = 24;
            this.labelDirection.Text = "labelDirection";
            // 
            // groupBoxConcrete
            // 
            this.groupBoxConcrete.Controls.Add(this.comboBoxGoodBondConditions);
            this.groupBoxConcrete.Controls.Add(this.labelGoodBondConditions);
            this.groupBoxConcrete.Controls.Add(this.textBoxConcreteCoverThicknessNominalAtBending);
            this.groupBoxConcrete.Controls.Add(this.label3);
            this.groupBoxConcrete.Controls.Add(this.labelConcreteCoverThicknessNominalAtBending);
            this.groupBoxConcrete.Controls.Add(this.comboBoxConcreteLiftingStrength);
            this.groupBoxConcrete.Controls.Add(this.textBoxConcreteCoverThicknessTolerance);
            this.groupBoxConcrete.Controls.Add(this.labelMillimeter2);
            this.groupBoxConcrete.Controls.Add(this.labelConcreteCoverThicknessTolerance);
            this.groupBoxConcrete.Controls.Add(this.textBoxConcreteCoverThicknessNominalOnStraightPart);
            this.groupBoxConcrete.Controls.Add(this.labelMillimeter1);
            this.groupBoxConcrete.Controls.Add(this.labelConcreteCoverThicknessNominalOnStraightPart);
            this.groupBoxConcrete.Controls.Add(this.labelMegaPascal);
            this.groupBoxConcrete.Controls.Add(this.labelConcreteLiftingStrength);
            this.groupBoxConcrete.Location = new Point(7, 209);
            this.groupBoxConcrete.Name = "groupBoxConcrete";
            this.groupBoxConcrete.Size = new Size(507, 146);
            this.groupBoxConcrete.TabIndex = 29;
            this.groupBoxConcrete.TabStop = false;
            this.groupBoxConcrete.Text = "groupBoxConcrete";
            // 
            // textBoxConcreteCoverThicknessNominalAtBending
            // 
            this.textBoxConcreteCoverThicknessNominalAtBending.Location = new Point(334, 90);
            this.textBoxConcreteCoverThicknessNominalAtBending.Name = "textBoxConcreteCoverThicknessNominalAtBending";
            this.textBoxConcreteCoverThicknessNominalAtBending.Size = new Size(138, 20);
            this.textBoxConcreteCoverThicknessNominalAtBending.TabIndex = 39;
            this.textBoxConcreteCoverThicknessNominalAtBending.Leave += new EventHandler(this.textBoxConcreteCoverThicknessNominalAtBending_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(475, 94);
            this.label3.Name = "label3";
            this.label3.Size = new Size(23, 13);
            this.label3.TabIndex = 38;
            this.label3.Text = "mm";
            // 
            // labelConcreteCoverThicknessNominalAtBending
            // 
            this.labelConcreteCoverThicknessNominalAtBending.AutoSize = true;
            this.labelConcreteCoverThicknessNominalAtBending.Location = new Point(8, 93);
            this.labelConcreteCoverThicknessNominalAtBending.Name = "labelConcreteCoverThicknessNominalAtBending";
            this.labelConcreteCoverThicknessNominalAtBending.Size = new Size(236, 13);
            this.labelConcreteCoverThicknessNominalAtBending.TabIndex = 37;
            this.labelConcreteCoverThicknessNominalAtBending.Text = "labelConcreteCoverThicknessNominalAtBending";
            // 
            // comboBoxConcreteLiftingStrength
            // 
            this.comboBoxConcreteLiftingStrength.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxConcreteLiftingStrength.FormattingEnabled = true;
            this.comboBoxConcreteLiftingStrength.Items.AddRange(new object[] {
            "12",
            "16",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50"});
            this.comboBoxConcreteLiftingStrength.Location = new Point(334, 14);
            this.comboBoxConcreteLiftingStrength.Name = "comboBoxConcreteLiftingStrength";
            this.comboBoxConcreteLiftingStrength.Size = new Size(138, 21);
            this.comboBoxConcreteLiftingStrength.TabIndex = 36;
            this.comboBoxConcreteLiftingStrength.SelectionChangeCommitted += new EventHandler(this.comboBoxConcreteLiftingStrength_SelectionChangeCommitted);
            // 
            // textBoxConcreteCoverThicknessTolerance
            // 
            this.textBoxConcreteCoverThicknessTolerance.Location = new Point(334, 116);
            this.textBoxConcreteCoverThicknessTolerance.Name = "textBoxConcreteCoverThicknessTolerance";
            this.textBoxConcreteCoverThicknessTolerance.Size = new Size(138, 20);
            this.textBoxConcreteCoverThicknessTolerance.TabIndex = 34;
            this.textBoxConcreteCoverThicknessTolerance.Leave += new EventHandler(this.textBoxConcreteCoverThicknessTolerance_Leave);
            // 
            // labelMillimeter2
            // 
            this.labelMillimeter2.AutoSize = true;
            this.labelMillimeter2.Location = new Point(475, 121);
            this.labelMillimeter2.Name = "labelMillimeter2";
            this.labelMillimeter2.Size = new Size(23, 13);
            this.labelMillimeter2.TabIndex = 33;
            this.labelMillimeter2.Text = "mm";
            // 
            // labelConcreteCoverThicknessTolerance
            // 
            this.labelConcreteCoverThicknessTolerance.AutoSize = true;
            this.labelConcreteCoverThicknessTolerance.Location = new Point(8, 119);
            this.labelConcreteCoverThicknessTolerance.Name = "labelConcreteCoverThicknessTolerance";
            this.labelConcreteCoverThicknessTolerance.Size = new Size(197, 13);
            this.labelConcreteCoverThicknessTolerance.TabIndex = 32;
            this.labelConcreteCoverThicknessTolerance.Text = "labelConcreteCoverThicknessTolerance";
            // 
            // textBoxConcreteCoverThicknessNominalOnStraightPart
            // 
            this.textBoxConcreteCoverThicknessNominalOnStraightPart.Location = new Point(334, 64);
            this.textBoxConcreteCoverThicknessNominalOnStraightPart.Name = "textBoxConcreteCoverThicknessNominalOnStraightPart";
            this.textBoxConcreteCoverThicknessNominalOnStraightPart.Size = new Size(138, 20);
            this.textBoxConcreteCoverThicknessNominalOnStraightPart.TabIndex = 31;
            this.textBoxConcreteCoverThicknessNominalOnStraightPart.Leave += new EventHandler(this.textBoxConcreteCoverThicknessNominalOnStraightPart_Leave);
            // 
            // labelMillimeter1
            // 
            this.labelMillimeter1.AutoSize = true;
            this.labelMillimeter1.Location = new Point(475, 68);
            this.labelMillimeter1.Name = "labelMillimeter1";
            this.labelMillimeter1.Size = new Size(23, 13);
            this.labelMillimeter1.TabIndex = 30;
            this.labelMillimeter1.Text = "mm";
            // 
            // labelConcreteCoverThicknessNominalOnStraightPart
            // 
            this.labelConcreteCoverThicknessNominalOnStraightPart.AutoSize = true;
            this.labelConcreteCoverThicknessNominalOnStraightPart.Location = new Point(8, 67);
            this.labelConcreteCoverThicknessNominalOnStraightPart.Name = "labelConcreteCoverThicknessNominalOnStraightPart";
            this.labelConcreteCoverThicknessNominalOnStraightPart.Size = new Size(256, 13);
            this.labelConcreteCoverThicknessNominalOnStraightPart.TabIndex = 29;
            this.labelConcreteCoverThicknessNominalOnStraightPart.Text = "labelConcreteCoverThicknessNominalOnStraightPart";
            // 
            // labelMegaPascal
            // 
            this.labelMegaPascal.AutoSize = true;
            this.labelMegaPascal.Location = new Point(474, 19);
            this.labelMegaPascal.Name = "labelMegaPascal";
            this.labelMegaPascal.Size = new Size(29, 13);
            this.labelMegaPascal.TabIndex = 24;
            this.labelMegaPascal.Text = "MPa";
            // 
            // labelConcreteLiftingStrength
            // 
            this.labelConcreteLiftingStrength.AutoSize = true;
            this.labelConcreteLiftingStrength.Location = new Point(8, 17);
            this.labelConcreteLiftingStrength.Name = "labelConcreteLiftingStrength";
            this.labelConcreteLiftingStrength.Size = new Size(140, 13);
            this.labelConcreteLiftingStrength.TabIndex = 20;
            this.labelConcreteLiftingStrength.Text = "labelConcreteLiftingStrength";
            // 
            // groupBoxLoad
            // 
            this.groupBoxLoad.Controls.Add(this.textBoxDynamicCoefficient);
            this.groupBoxLoad.Controls.Add(this.labelDynamicCoefficient);
            this.groupBoxLoad.Location = new Point(7, 163);
            this.groupBoxLoad.Name = "groupBoxLoad";
            this.groupBoxLoad.Size = new Size(507, 42);
            this.groupBoxLoad.TabIndex = 28;
            this.groupBoxLoad.TabStop = false;
            this.groupBoxLoad.Text = "groupBoxLoad";
            // 
            // textBoxDynamicCoefficient
            // 
            this.textBoxDynamicCoefficient.Location = new Point(334, 16);
            this.textBoxDynamicCoefficient.Name = "textBoxDynamicCoefficient";
            this.textBoxDynamicCoefficient.Size = new Size(138, 20);
            this.textBoxDynamicCoefficient.TabIndex = 27;
            this.textBoxDynamicCoefficient.Leave += new EventHandler(this.textBoxDynamicCoefficient_Leave);
            // 
            // labelDynamicCoefficient
            // 
            this.labelDynamicCoefficient.AutoSize = true;
            this.labelDynamicCoefficient.Location = new Point(8, 19);
            this.labelDynamicCoefficient.Name = "labelDynamicCoefficient";
            this.labelDynamicCoefficient.Size = new Size(120, 13);
            this.labelDynamicCoefficient.TabIndex = 20;
            this.labelDynamicCoefficient.Text = "labelDynamicCoefficient";
            // 
            // groupBoxLiftingLoopData
            // 
            this.groupBoxLiftingLoopData.Controls.Add(this.comboBoxBendedInsideConcrete);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelBendedInsideConcrete);
            this.groupBoxLiftingLoopData.Controls.Add(this.comboBoxBentWithinPipe);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelBentWithinPipe);
            this.groupBoxLiftingLoopData.Controls.Add(this.comboBoxNumberOfStrands);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelNumberOfStrands);
            this.groupBoxLiftingLoopData.Controls.Add(this.comboBoxGradeAndDiameter);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelGradeAndDiameter);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelOpeningAndRotationAngles);
            this.groupBoxLiftingLoopData.Controls.Add(this.labelDegree);
            this.groupBoxLiftingLoopData.Controls.Add(this.comboBoxOpeningAndRotationAngle);
            this.groupBoxLiftingLoopData.Location = new Point(7, 6);
            this.groupBoxLiftingLoopData.Name = "groupBoxLiftingLoopData";
            this.groupBoxLiftingLoopData.Size = new Size(507, 151);
            this.groupBoxLiftingLoopData.TabIndex = 17;
            this.groupBoxLiftingLoopData.TabStop = false;
            this.groupBoxLiftingLoopData.Text = "groupBoxLiftingLoopData";
            // 
            // comboBoxBendedInsideConcrete
            // 
            this.comboBoxBendedInsideConcrete.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBendedInsideConcrete.FormattingEnabled = true;
            this.comboBoxBendedInsideConcrete.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.comboBoxBendedInsideConcrete.Location = new Point(334, 109);
            this.comboBoxBendedInsideConcrete.Name = "comboBoxBendedInsideConcrete";
            this.comboBoxBendedInsideConcrete.Size = new Size(138, 21);
            this.comboBoxBendedInsideConcrete.TabIndex = 34;
            this.comboBoxBendedInsideConcrete.SelectionChangeCommitted += new EventHandler(this.comboBoxBendedInsideConcrete_SelectionChangeCommitted);
            // 
            // labelBendedInsideConcrete
            // 
            this.labelBendedInsideConcrete.AutoSize = true;
            this.labelBendedInsideConcrete.Location = new Point(8, 117);
            this.labelBendedInsideConcrete.Name = "labelBendedInsideConcrete";
            this.labelBendedInsideConcrete.Size = new Size(137, 13);
            this.labelBendedInsideConcrete.TabIndex = 33;
            this.labelBendedInsideConcrete.Text = "labelBendedInsideConcrete";
            // 
            // comboBoxBentWithinPipe
            // 
            this.comboBoxBentWithinPipe.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxBentWithinPipe.FormattingEnabled = true;
            this.comboBoxBentWithinPipe.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.comboBoxBentWithinPipe.Location = new Point(334, 84);
            this.comboBoxBentWithinPipe.Name = "comboBoxBentWithinPipe";
            this.comboBoxBentWithinPipe.Size = new Size(138, 21);
            this.comboBoxBentWithinPipe.TabIndex = 32;
            this.comboBoxBentWithinPipe.SelectionChangeCommitted += new EventHandler(this.comboBoxBentWithinPipe_SelectionChangeCommitted);
            // 
            // labelBentWithinPipe
            // 
            this.labelBentWithinPipe.AutoSize = true;
            this.labelBentWithinPipe.Location = new Point(8, 92);
            this.labelBentWithinPipe.Name = "labelBentWithinPipe";
            this.labelBentWithinPipe.Size = new Size(102, 13);
            this.labelBentWithinPipe.TabIndex = 31;
            this.labelBentWithinPipe.Text = "labelBentWithinPipe";
            // 
            // comboBoxNumberOfStrands
            // 
            this.comboBoxNumberOfStrands.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxNumberOfStrands.FormattingEnabled = true;
            this.comboBoxNumberOfStrands.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.comboBoxNumberOfStrands.Location = new Point(334, 35);
            this.comboBoxNumberOfStrands.Name = "comboBoxNumberOfStrands";
            this.comboBoxNumberOfStrands.Size = new Size(138, 21);
            this.comboBoxNumberOfStrands.TabIndex = 30;
            this.comboBoxNumberOfStrands.SelectionChangeCommitted += new EventHandler(this.comboBoxNumberOfStrands_SelectionChangeCommitted);
            // 
            // labelNumberOfStrands
            // 
            this.labelNumberOfStrands.AutoSize = true;
            this.labelNumberOfStrands.Location = new Point(8, 44);
            this.labelNumberOfStrands.Name = "labelNumberOfStrands";
            this.labelNumberOfStrands.Size = new Size(113, 13);
            this.labelNumberOfStrands.TabIndex = 29;
            this.labelNumberOfStrands.Text = "labelNumberOfStrands";
            // 
            // comboBoxGradeAndDiameter
            // 
            this.comboBoxGradeAndDiameter.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxGradeAndDiameter.FormattingEnabled = true;
            this.comboBoxGradeAndDiameter.Items.AddRange(new object[] {
            "1570/1770, Ø9.3",
            "1570/1770, Ø12.5",
            "1630/1860, Ø9.6",
            "1630/1860, Ø12.5",
            "1630/1860, Ø12.9"});
            this.comboBoxGradeAndDiameter.Location = new Point(334, 59);
            this.comboBoxGradeAndDiameter.Name = "comboBoxGradeAndDiameter";
            this.comboBoxGradeAndDiameter.Size = new Size(138, 21);
            this.comboBoxGradeAndDiameter.TabIndex = 28;
            this.comboBoxGradeAndDiameter.SelectionChangeCommitted += new EventHandler(this.comboBoxGradeAndSize_SelectionChangeCommitted);
            // 
            // labelGradeAndDiameter
            // 
            this.labelGradeAndDiameter.AutoSize = true;
            this.labelGradeAndDiameter.Location = new Point(8, 67);
            this.labelGradeAndDiameter.Name = "labelGradeAndDiameter";
            this.labelGradeAndDiameter.Size = new Size(119, 13);
            this.labelGradeAndDiameter.TabIndex = 20;
            this.labelGradeAndDiameter.Text = "labelGradeAndDiameter";
            // 
            // labelOpeningAndRotationAngles
            // 
            this.labelOpeningAndRotationAngles.AutoSize = true;
            this.labelOpeningAndRotationAngles.Location = new Point(8, 19);
            this.labelOpeningAndRotationAngles.Name = "labelOpeningAndRotationAngles";
            this.labelOpeningAndRotationAngles.Size = new Size(160, 13);
            this.labelOpeningAndRotationAngles.TabIndex = 1;
            this.labelOpeningAndRotationAngles.Text = "labelOpeningAndRotationAngles";
            // 
            // labelDegree
            // 
            this.labelDegree.AutoSize = true;
            this.labelDegree.Font = new Font("Microsoft Sans Serif", 5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelDegree.Location = new Point(478, 12);
            this.labelDegree.Name = "labelDegree";
            this.labelDegree.Size = new Size(8, 7);
            this.labelDegree.TabIndex = 13;
            this.labelDegree.Text = "o";
            // 
            // comboBoxOpeningAndRotationAngle
            // 
            this.comboBoxOpeningAndRotationAngle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxOpeningAndRotationAngle.FormattingEnabled = true;
            this.comboBoxOpeningAndRotationAngle.Items.AddRange(new object[] {
            "0/0",
            "0/15",
            "30/15",
            "45/22.5"});
            this.comboBoxOpeningAndRotationAngle.Location = new Point(334, 11);
            this.comboBoxOpeningAndRotationAngle.Name = "comboBoxOpeningAndRotationAngle";
            this.comboBoxOpeningAndRotationAngle.Size = new Size(138, 21);
            this.comboBoxOpeningAndRotationAngle.TabIndex = 2;
            this.comboBoxOpeningAndRotationAngle.SelectionChangeCommitted += new EventHandler(this.comboBoxOpeningAndRotationAngle_SelectionChangeCommitted);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.tabControl1.Controls.Add(this.tabInput);
            this.tabControl1.Controls.Add(this.tabResults);
            this.tabControl1.Location = new Point(1, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(528, 569);
            this.tabControl1.TabIndex = 14;
            // 
            // labelGoodBondConditions
            // 
            this.labelGoodBondConditions.AutoSize = true;
            this.labelGoodBondConditions.Location = new Point(8, 41);
            this.labelGoodBondConditions.Name = "labelGoodBondConditions";
            this.labelGoodBondConditions.Size = new Size(129, 13);
            this.labelGoodBondConditions.TabIndex = 40;
            this.labelGoodBondConditions.Text = "labelGoodBondConditions";
            // 
            // comboBoxGoodBondConditions
            // 
            this.comboBoxGoodBondConditions.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxGoodBondConditions.FormattingEnabled = true;
            this.comboBoxGoodBondConditions.Items.AddRange(new object[] {
            "Yes",
            "No"});
            this.comboBoxGoodBondConditions.Location = new Point(334, 39);
            this.comboBoxGoodBondConditions.Name = "comboBoxGoodBondConditions";
            this.comboBoxGoodBondConditions.Size = new Size(138, 21);
            this.comboBoxGoodBondConditions.TabIndex = 41;
            this.comboBoxGoodBondConditions.SelectionChangeCommitted += new EventHandler(this.comboBoxGoodBondConditions_SelectionChangeCommitted);
            // 
            // LiftingLoopStrandCapacityCheck
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(534, 604);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.tabControl1);
            this.MaximumSize = new Size(550, 1000);
            this.MinimumSize = new Size(550, 300);
            this.Name = "LiftingLoopStrandCapacityCheck";
            this.Text = "Strand Lifting Loop Capacity Check";
            this.Load += new EventHandler(this.Form1_Load);
            this.tabResults.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridViewCalculation)).EndInit();
            this.tabInput.ResumeLayout(false);
            this.groupBoxLanguage.ResumeLayout(false);
            this.groupBoxLanguage.PerformLayout();
            this.groupBoxLiftingArrangement.ResumeLayout(false);
            this.groupBoxLiftingArrangement.PerformLayout();
            this.groupBoxLifting.ResumeLayout(false);
            this.groupBoxLifting.PerformLayout();
            this.groupBoxConcrete.ResumeLayout(false);
            this.groupBoxConcrete.PerformLayout();
            this.groupBoxLoad.ResumeLayout(false);
            this.groupBoxLoad.PerformLayout();
            this.groupBoxLiftingLoopData.ResumeLayout(false);
            this.groupBoxLiftingLoopData.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Nested classes

        /// <summary>
        /// These indexes must follow the order of the columns added to dataGridViewCalculation:
        /// description, symbol, value, unit.
        /// </summary>
        public class DataGridColumnIndex
        {
            /// <summary>
            /// Descriptions go in column 0, whose header and cells are addressed through this
            /// constant.
            /// </summary>
            public const int Description = 0;
            public const int Symbol = 1;
            public const int Value = 2;
            /// <summary>
            /// The Unit column is the one whose cell background turns red for highlighted rows.
            /// </summary>
            public const int Unit = 3;
        }

        /// <summary>
        /// The defaults must match the designer list items exactly, or an error box appears at
        /// start. For example, 45/22.5 must match "45/22.5", grade "1630/1860" with 12.5 must match
        /// "1630/1860, Ø12.5", and 30 must match the strength item "30".
        /// </summary>
        private class DefaultValues
        {
            /// <summary>
            /// Together with the rotation, this forms "45/22.5", the last item of the angle list.
            /// </summary>
            public const double OpeningAngleInDegrees = 45.0;
            public const double RotationAngleInDegrees = 22.5;
            public const double StrandDiameter = 12.5;
            /// <summary>
            /// Formats as "1", the first item of the strand count list.
            /// </summary>
            public const int NumberOfStrands = 1;
            public const string StrandGrade = "1630/1860";
            public const bool BentWithinPipe = false;
            public const bool BendedInsideConcrete = false;
            /// <summary>
            /// Lies inside the 1.2 to 5.0 range, so no warning is shown at start.
            /// </summary>
            public const double DynamicCoefficient = 1.6;
            /// <summary>
            /// Formats as "30", which is in the lifting strength list.
            /// </summary>
            public const double ConcreteLiftingStrength = 30.0;
            public const bool AreBondConditionsGood = true;
            /// <summary>
            /// Formats as "100" in both cover text boxes.
            /// </summary>
            public const double ConcreteCoverNominal = 100.0;
            /// <summary>
            /// Written as "10". No range check applies to the tolerance.
            /// </summary>
            public const double ConcreteCoverTolerance = 10;
            /// <summary>
            /// Lies inside the accepted lifting angle range of 0 to 90 degrees.
            /// </summary>
            public const double LiftingAngle = 30.0;
            /// <summary>
            /// Lies inside the accepted range of 25 to 100 percent.
            /// </summary>
            public const double LoopPercentOfElementWeight = 50.0;
            /// <summary>
            /// The value 25 equals the lower limit accepted by SetLiftingDeviceDiameter.
            /// </summary>
            public const double LiftingDeviceDiameter = 25.0;
            public const UITranslator.Language Language = UITranslator.Language.Finnish;
        }

        #endregion
    }
}
