using System;
using System.IO;
using System.Diagnostics;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;

namespace InstallerForTSFiles
{
    /// <summary>
    /// The installer's UI mainform: the Tekla Structures installation folder, the environments
    /// folder with a check box for each environment found in it, and the accept button that
    /// installs the embedded files. In silent mode the folders come from the command line and
    /// Install runs without the form being shown.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Suffix of the Finnish member of each ErrorMessages pair.
        /// </summary>
        private const string FINNISH = "_Finnish";
        private const string FINNISH_LANGUAGE = "fi";

        /// <summary>
        /// The environments below the TS data folder, e.g. C:\ProgramData\Tekla Structures\18.0\environments.
        /// </summary>
        private const string ENVIRONMENTS_FOLDER = @"\environments";

        private const string TEKLA_STRUCTURES_PROCESS_NAME = "TeklaStructures";

        private bool m_bSilentMode = false;
        private bool m_bFinnish = false;

        #region EMBEDDED FILE LISTS
        private List<string> m_oBMPs = new List<string>();
        private List<string> m_oPluginDLLs = new List<string>();
        private List<FileInformation> m_oHelpFiles = new List<FileInformation>();
        private List<string> m_oAttributeFiles = new List<string>();
        private List<string> m_oTeklaReports = new List<string>();
        private List<string> m_oExcelReports = new List<string>();
        private List<string> m_oMaterialFiles = new List<string>();
        private List<string> m_oINPFiles = new List<string>();
        private List<FileInformation> m_oLiftingLoopRoundBarCapacitycheckFiles = new List<FileInformation>();
        private List<FileInformation> m_oLiftingLoopStrandCapacitycheckFiles = new List<FileInformation>();
        #endregion

        /// <summary>
        /// Lists the embedded files and fills in the folders: from the arguments (TS installation
        /// folder, environments folder), which set silent mode, or else the default environments
        /// folder.
        /// </summary>
        /// <param name="args">Command line arguments</param>
        public MainForm(string[] args)
        {
            InitializeComponent();

            this.Location = GlobalClass.FormPosition;
            m_bFinnish = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == FINNISH_LANGUAGE;

            CommonFunctions.ReplaceTS_VERSION_String(this);
            CommonFunctions.ReplacePLUGIN_TYPE_String(labelPluginType);
            CommonFunctions.ExtractResourcesList(ref m_oBMPs, ref m_oPluginDLLs, ref m_oHelpFiles, ref m_oAttributeFiles, ref m_oTeklaReports,
                ref m_oExcelReports, ref m_oMaterialFiles, ref m_oINPFiles, ref m_oLiftingLoopRoundBarCapacitycheckFiles, ref m_oLiftingLoopStrandCapacitycheckFiles);

            textBoxEnvironmentsFolder.Text = GlobalClass.CProgramDataFolder180 + ENVIRONMENTS_FOLDER;
            if (args.Length >= 2)
            {
                m_bSilentMode = true;
                textBoxTSInstallationFolder.Text = args[0];
                textBoxEnvironmentsFolder.Text = args[1];
            }

            if (m_bSilentMode || Directory.Exists(textBoxEnvironmentsFolder.Text))
            {
                FillEnvironmentCheckBoxes();
            }
        }

        /// <summary>
        /// True when the folders were given on the command line.
        /// </summary>
        public bool SilentMode
        {
            get { return m_bSilentMode; }
        }

        /// <summary>
        /// Purpose of this function is to install the embedded files into the chosen TS installation
        /// folder and into the chosen environments, and to write the extra instructions file.
        /// Function is called when user clicks accept button or when silent mode is true.
        /// </summary>
        /// <returns>true if everything is ok, false if error occurred</returns>
        public bool Install()
        {
            if (Process.GetProcessesByName(TEKLA_STRUCTURES_PROCESS_NAME).Length > 0)
            {
                ShowMessage(nameof(ErrorMessages.TheInstallationDetectedActiveTeklaStructuresProcessPleaseCloseAllTeklaStructuresInstances), nameof(ErrorMessages.Warning));
                return false;
            }

            if (!SetTSInstallationFolder(textBoxTSInstallationFolder.Text))
            {
                return false;
            }

            if (checkedListBoxEnvironments.CheckedItems.Count == 0)
            {
                ShowMessage(nameof(ErrorMessages.PleaseSelectAtLeastOneEnvironmentFromTheEnvironmentList), nameof(ErrorMessages.Warning));
                return false;
            }

            bool bInstallationOk = InstallInTSInstallationPath();
            bInstallationOk &= InstallInEnvironmentPaths();

            CommonFunctions.CreateExtraInstructionsFile(textBoxTSInstallationFolder.Text, !m_bSilentMode);

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to check the TS installation folder and to set the TS folders of
        /// GlobalClass below it. A valid TS installation folder holds the plugins and bitmaps
        /// folders that the files are written into.
        /// </summary>
        /// <param name="sTSInstallationFolder">TS installation folder, e.g. C:\Program Files\Tekla Structures\18.0</param>
        /// <returns>true if folder is ok, false if error occurred</returns>
        private bool SetTSInstallationFolder(string sTSInstallationFolder)
        {
            if (!Directory.Exists(sTSInstallationFolder))
            {
                ShowMessage(nameof(ErrorMessages.TheDirectoryYouSelectedDoesNotExistPleaseSelectValidDirectory), nameof(ErrorMessages.Error));
                return false;
            }

            GlobalClass.TSPluginFolder = sTSInstallationFolder;
            GlobalClass.TSNtBitmapFolder = sTSInstallationFolder;
            GlobalClass.TSApplicationsFolder = sTSInstallationFolder;
            GlobalClass.TSNtHelpEnuFolder = sTSInstallationFolder;

            if (!Directory.Exists(GlobalClass.TSPluginFolder) || !Directory.Exists(GlobalClass.TSNtBitmapFolder))
            {
                ShowMessage(nameof(ErrorMessages.TheDirectoryYouSelectedIsNotValidTSInstallationDirectoryPleaseSelectValidDirectory), nameof(ErrorMessages.Error));
                return false;
            }

            if (!CommonFunctions.CheckDirectoryAccessIfDirectoryExists(GlobalClass.TSPluginFolder))
            {
                ShowMessage(nameof(ErrorMessages.YouDoNotHaveRightsToInstallToThisFolder), nameof(ErrorMessages.Error));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Purpose of this function is to install plugin dlls, bitmaps, both capacity check applications
        /// and help files into the TS installation folder.
        /// </summary>
        /// <returns>true if everything is ok, false if error occurred</returns>
        private bool InstallInTSInstallationPath()
        {
            bool bInstallationOk = true;

            if (!CommonFunctions.InstallPluginDLLinTSInstallationPath(GlobalClass.TSPluginFolder, m_oPluginDLLs))
            {
                ShowMessage(nameof(ErrorMessages.FailedToInstallDLLFiles), nameof(ErrorMessages.Error));
                bInstallationOk = false;
            }

            if (!CommonFunctions.InstallBMPinTSInstallationPath(GlobalClass.TSNtBitmapFolder, m_oBMPs))
            {
                ShowMessage(nameof(ErrorMessages.FailedToInstallBMPFiles), nameof(ErrorMessages.Error));
                bInstallationOk = false;
            }

            if (!CommonFunctions.InstallApplicationLiftingLoopRoundBarCapacityCheckInInstallationPath(
                GlobalClass.TSApplicationsFolder + GlobalClass.LIFTING_LOOP_ROUND_BAR_CAPACITY_CHECK_APPLICATION_NAME, m_oLiftingLoopRoundBarCapacitycheckFiles))
            {
                ShowMessage(nameof(ErrorMessages.FailedToInstallLiftingLoopRoundBarCapacityCheckApplicationFiles), nameof(ErrorMessages.Error));
                bInstallationOk = false;
            }

            if (!CommonFunctions.InstallApplicationLiftingLoopStrandCapacityCheckInInstallationPath(
                GlobalClass.TSApplicationsFolder + GlobalClass.LIFTING_LOOP_STRAND_CAPACITY_CHECK_APPLICATION_NAME, m_oLiftingLoopStrandCapacitycheckFiles))
            {
                ShowMessage(nameof(ErrorMessages.FailedToInstallStrandBarCapacityCheckApplicationFiles), nameof(ErrorMessages.Error));
                bInstallationOk = false;
            }

            if (!CommonFunctions.InstallHELPinTSInstallationPath(GlobalClass.TSNtHelpEnuFolder, m_oHelpFiles))
            {
                ShowMessage(nameof(ErrorMessages.FailedToInstallHelpFiles), nameof(ErrorMessages.Error));
                bInstallationOk = false;
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to install attribute files into the system folder of each
        /// checked environment.
        /// </summary>
        /// <returns>true if everything is ok, false if error occurred</returns>
        private bool InstallInEnvironmentPaths()
        {
            bool bInstallationOk = true;

            foreach (string sEnvironment in checkedListBoxEnvironments.CheckedItems)
            {
                GlobalClass.EnvironmentSystemFolder = Path.Combine(textBoxEnvironmentsFolder.Text, sEnvironment);

                if (!CommonFunctions.InstallAttributeFilesinEnvironmentPath(GlobalClass.EnvironmentSystemFolder, m_oAttributeFiles))
                {
                    ShowMessage(nameof(ErrorMessages.FailedToInstallAttributeFiles), nameof(ErrorMessages.Error));
                    bInstallationOk = false;
                }
            }

            return bInstallationOk;
        }

        /// <summary>
        /// Purpose of this function is to add a checked check box for each environment in the
        /// environments folder: each subfolder that has a system folder.
        /// </summary>
        private void FillEnvironmentCheckBoxes()
        {
            try
            {
                checkedListBoxEnvironments.Items.Clear();

                if (!Directory.Exists(textBoxEnvironmentsFolder.Text))
                {
                    ShowMessage(nameof(ErrorMessages.EnvironmentDirectoryYouSelectedDoesNotExistPleaseSelectValidDirectory), nameof(ErrorMessages.Error));
                    return;
                }

                foreach (string sEnvironmentFolder in Directory.GetDirectories(textBoxEnvironmentsFolder.Text))
                {
                    GlobalClass.EnvironmentSystemFolder = sEnvironmentFolder;
                    if (Directory.Exists(GlobalClass.EnvironmentSystemFolder))
                    {
                        checkedListBoxEnvironments.Items.Add(Path.GetFileName(sEnvironmentFolder), true);
                    }
                }

                if (checkedListBoxEnvironments.Items.Count == 0)
                {
                    ShowMessage(nameof(ErrorMessages.PleaseSelectValidEnvironmentPathTheChosenPathDoesNotContainAnyEnvironments), nameof(ErrorMessages.Error));
                }
            }
            catch
            {
                ShowMessage(nameof(ErrorMessages.ProblemAddingEnvironmentCheckBoxes), nameof(ErrorMessages.Error));
            }
        }

        /// <summary>
        /// Shows the ErrorMessages text of this name in the user's language (Finnish or English).
        /// </summary>
        /// <param name="sMessageName">Name of the English member of the message</param>
        /// <param name="sCaptionName">Name of the English member of the caption</param>
        private void ShowMessage(string sMessageName, string sCaptionName)
        {
            MessageBox.Show(GetErrorMessagesText(sMessageName), GetErrorMessagesText(sCaptionName));
        }

        private string GetErrorMessagesText(string sName)
        {
            return (string)typeof(ErrorMessages).GetField(m_bFinnish ? sName + FINNISH : sName).GetValue(null);
        }

        private void buttonBrowseTSInstallationFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                textBoxTSInstallationFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void buttonBrowseEnvironmentsFolder_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog(this) == DialogResult.OK)
            {
                textBoxEnvironmentsFolder.Text = folderBrowserDialog.SelectedPath;
                FillEnvironmentCheckBoxes();
            }
        }

        private void textBoxEnvironmentsFolder_Leave(object sender, EventArgs e)
        {
            if (textBoxEnvironmentsFolder.Modified)
            {
                textBoxEnvironmentsFolder.Modified = false;
                FillEnvironmentCheckBoxes();
            }
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            if (Install())
            {
                Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
