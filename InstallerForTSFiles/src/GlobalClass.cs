using System;
using System.IO;
using System.Drawing;

namespace InstallerForTSFiles
{
    /// <summary>
    /// Holds a file name without its extension together with the extension.
    /// </summary>
    public class FileInformation
    {
        /// <summary>
        /// Both fields start as null, both for the parameterless constructor and for the
        /// two-argument one when it is passed null.
        /// </summary>
        public string _fileNameNoExtension = null;
        public string _fileExtension = null;

        public FileInformation()
        {

        }
        public FileInformation(string fileName_, string fileExtension_)
        {
            _fileNameNoExtension = fileName_;
            _fileExtension = fileExtension_;
        }
    }
    /// <summary>
    /// This is the class that cater all the Global Variables
    /// </summary>
    internal static class GlobalClass
    {
        /// <summary>
        /// FOR General Form location allocation
        /// </summary>
        private static Point m_oFormPosition = new Point(15, 15);

        #region CONSTANT VALUE
        /// <summary>
        /// Here you can type what version of TS you are going to deal with
        /// </summary>
        private static string m_sTS_VERSION = "18.0";

        /// <summary>
        /// Input Here you can type what is your installer type name
        /// </summary>
        private static string m_sINSTALLER_TYPE = "CYRILIX Lifting Loop Tools";

        #region READ ME SPECIAL FOLDER NAME INFORMATION

        /// <summary>
        /// Folder names used by the custom install, relative to the install source.
        /// </summary>
        private static string m_sCUSTOM_INSTALL_BMP_FOLDER_NAME = @"\BMPs";
        private static string m_sCUSTOM_INSTALL_DLL_FOLDER_NAME = @"\DLLs";
        private static string m_sCUSTOM_INSTALL_PLUGINS_FOLDER_NAME = @"\Plugins";
        private static string m_sCUSTOM_INSTALL_ATTRIBUTE_FILES_FOLDER_NAME = @"\Attributes";
        private static string m_sCUSTOM_INSTALL_REPORTS_FOLDER_NAME = @"\REPORTS";
        private static string m_sCUSTOM_INSTALL_HELP_FOLDER_NAME = @"\Helps";
        private static string m_sCUSTOM_INSTALL_CATALOGS_FOLDER_NAME = @"\Catalogs";
        /// <summary>
        /// Path.Combine keeps the leading separator of the first part, so this yields
        /// "\Catalogs\Materials", still rooted like the other folder names and meant to be appended
        /// to a source folder by string concatenation.
        /// </summary>
        private static string m_sCUSTOM_INSTALL_CATALOGS_MATERIAL_FOLDER = Path.Combine(m_sCUSTOM_INSTALL_CATALOGS_FOLDER_NAME, "Materials");
        private static string m_sCUSTOM_INSTALL_CATALOGS_REBARS_FOLDER = Path.Combine(m_sCUSTOM_INSTALL_CATALOGS_FOLDER_NAME, "Rebars");

        /// <summary>
        /// Unlike the folder names above, this one spans two levels, so the two application folders
        /// built from it below come out as
        /// "\Applications\RT_Betoniteollisuus\LiftingLoopRoundBarCapacityCheck" and the strand
        /// equivalent.
        /// </summary>
        private static string m_sCUSTOM_INSTALL_APPLICATIONS_SLASH_RT_BETONITEOLLISUUS = @"\Applications\RT_Betoniteollisuus";
        private static string m_sLIFTING_LOOP_ROUND_BAR_CAPACITY_CHECK_APPLICATION_NAME = "LiftingLoopRoundBarCapacityCheck";
        /// <summary>
        /// Both parts begin with a separator or are plain names, so Path.Combine joins them without
        /// dropping the first part; a leading "\" on the second part would make Path.Combine return
        /// only that second part.
        /// </summary>
        private static string m_sCUSTOM_INSTALL_APPLICATION_LIFTING_LOOP_ROUND_BAR_CAPACITY_CHECK = Path.Combine(m_sCUSTOM_INSTALL_APPLICATIONS_SLASH_RT_BETONITEOLLISUUS, m_sLIFTING_LOOP_ROUND_BAR_CAPACITY_CHECK_APPLICATION_NAME);
        private static string m_sLIFTING_LOOP_STRAND_CAPACITY_CHECK_APPLICATION_NAME = "LiftingLoopStrandCapacityCheck";
        private static string m_sCUSTOM_INSTALL_APPLICATION_LIFTING_STRAND_CAPACITY_CHECK = Path.Combine(m_sCUSTOM_INSTALL_APPLICATIONS_SLASH_RT_BETONITEOLLISUUS, m_sLIFTING_LOOP_STRAND_CAPACITY_CHECK_APPLICATION_NAME);
        #endregion

        #region NT BIN SUB PATH FOR CYRILIX Materialization TOOL

        /*This would be driectory/folder/file path that is refering for dLL
         * 3rd Party Tool Installation\3d Part tool DLL 
         */
        private static string NT_BIN_PLUGIN_FOLDER = @"\nt\bin\plugins\";  // here the last slash is very important

        /*This would be driectory/folder/file path that is refering for BITMAP
         * 3rd Party Tool Installation\3d Part tool BITMAP
         */
        private static string NT_BITMAPS_FOLDER = @"\nt\bitmaps\";  // here the last slash is very important

        /*This would be driectory/folder/file path that is refering for the RT_Betoniteollisuus applications
        */
        private static string NT_BIN_APPLICATIONS_RT_BETONITEOLLISUUS_FOLDER = @"\nt\bin\applications\RT_Betoniteollisuus\";  // here the last slash is very important

        /* This is driectory/folder/file path that is refering for the help files
         */
        private static string NT_HELP_ENU_FOLDER = @"\nt\help\enu\"; // here the last slash is very important        
        #endregion

        #region - ENVIRONMENT ADDITION PATH
        /*This would be driectory/folder/file path that is refering to the SYSTEM
         */
        private static string SYSTEM_FOLDER = @"\system\";// here the last slash is very important
        /*This would be driectory/folder/file path that is refering to the TEMPLATE
         */
        private static string TEMPLATE_FOLDER = @"\template";
        /*This would be driectory/folder/file path that is refering to the excel templates
         */
        private static string TEMPLATE_EXCEL_TEMPLATE_FOLDER = @"\template\Excel_templates";
        #endregion

        /// <summary>
        /// These two paths are fixed to the C drive and to the 18.0 and 18.1 data folders; they do
        /// not follow TS_VERSION, so changing the version there leaves them as they are.
        /// </summary>
        private static string C_PROGRAM_DATA_FOLDER_180 = "C:\\ProgramData\\Tekla Structures\\18.0";
        private static string C_PROGRAM_DATA_FOLDER_181 = "C:\\ProgramData\\Tekla Structures\\18.1";

        #endregion

        #region GLOBAL VARIABLE SETTING

        /// <summary>
        /// This is the global variable for the NT BIN plugins folder
        /// </summary>
        private static string m_sTSPluginFolder = null;
        /// <summary>
        /// This is the global variable for the NT_BITMAP folder
        /// </summary>
        private static string m_sTSNtBitmapsFolder = null;
        /// <summary>
        /// This is the global variable setting for the TS NT BIN applications folder
        /// </summary>
        private static string m_sTSApplicationsFolder = null;
        /// <summary>
        /// This is the global variable setting for the TS NT HELP ENU folder
        /// </summary>
        private static string m_sTSNtHelpEnuFolder = null;

        /// <summary>
        ///  This is the variable for the system folder path
        /// </summary>
        private static string m_sEnvironmentSystemFolder = null;

        /// <summary>
        ///  Template Folder
        /// </summary>
        private static string m_sEnvironmentTemplateFolder = null;
        /// <summary>
        /// This will set the directory TEMPLATE > EXCEL TEMPLATE FOLDER
        /// </summary>
        private static string m_sEnvironmentExcelTemplatesFolder = null;

        /// <summary>
        /// The driectory C:\ProgramData\Tekla Structures\18.0
        /// </summary>
        public static string CProgramDataFolder180
        {
            get
            {
                return C_PROGRAM_DATA_FOLDER_180;
            }
        }
        /// <summary>
        /// The driectory C:\ProgramData\Tekla Structures\18.1
        /// </summary>
        public static string CProgramDataFolder181
        {
            get
            {
                return C_PROGRAM_DATA_FOLDER_181;
            }
        }

        /// <summary>
        /// property que hold the TSPluginFolder
        /// </summary>
        public static string TSPluginFolder
        {
            get
            {
                return m_sTSPluginFolder;
            }
            // A null value concatenates as an empty string, so assigning null stores just the
            // relative tail rather than null.
            set
            {
                // add the path of TSD Plugin Folder here
                m_sTSPluginFolder = value + NT_BIN_PLUGIN_FOLDER;
            }
        }

        /// <summary>
        /// NT> BITMAP Installation action steps involve 
        /// </summary>
        public static string TSNtBitmapFolder
        {
            get
            {
                return m_sTSNtBitmapsFolder;
            }
            set
            {
                // add the path of TSD Plugin NT Bitmap Folder here
                m_sTSNtBitmapsFolder = value + NT_BITMAPS_FOLDER;
            }
        }

        /// <summary>
        /// NT> BIN> APPLICATIONS>RT_Betoniteollisuus files Installation folder
        /// </summary>
        public static string TSApplicationsFolder
        {
            get
            {
                return m_sTSApplicationsFolder;
            }
            set
            {
                // add the path of TSD Plugin NT BIN Folder Applications folder here
                m_sTSApplicationsFolder = value + NT_BIN_APPLICATIONS_RT_BETONITEOLLISUUS_FOLDER;
            }
        }

        /// <summary>
        /// NT> HELP>ENU files Installation folder
        /// </summary>
        public static string TSNtHelpEnuFolder
        {
            get
            {
                return m_sTSNtHelpEnuFolder;
            }
            set
            {
                // The help folder root gets the same treatment as the plugin folder: the stored
                // value is the assigned root followed by "\nt\help\enu\", ending in a slash so
                // file names can be appended directly.
                m_sTSNtHelpEnuFolder = value + NT_HELP_ENU_FOLDER;
            }
        }

        /// <summary>
        /// This is the global variable setting for the System folder
        /// </summary>
        public static string EnvironmentSystemFolder
        {
            get
            {
                return m_sEnvironmentSystemFolder;
            }
            // The system tail ends with a slash but the template tails below do not, so a file
            // name can be appended to this folder directly, while the template folders need a
            // separator added first.
            set
            {
                m_sEnvironmentSystemFolder = value + SYSTEM_FOLDER;
            }
        }
        /// <summary>
        /// This is the global variable setting for the Template folder
        /// </summary>
        public static string EnvironmentTemplateFolder
        {
            get
            {
                return m_sEnvironmentTemplateFolder;
            }
            // This and the Excel templates setter both expect the same root: assigning "C:\Env"
            // gives "C:\Env\template" here and "C:\Env\template\Excel_templates" there, so assign
            // the root and not the template folder itself.
            set
            {
                m_sEnvironmentTemplateFolder = value + TEMPLATE_FOLDER;
            }
        }

        /// <summary>
        /// This is the global variable setting for the Template folder that has in it the  folder location called excel templates
        /// </summary>
        public static string EnvironmentExcelTemplatesFolder
        {
            get
            {
                return m_sEnvironmentExcelTemplatesFolder;
            }
            set
            {
                m_sEnvironmentExcelTemplatesFolder = value + TEMPLATE_EXCEL_TEMPLATE_FOLDER;
            }
        }

        #region THIS IS SPECIAL FOLDER SETTING COLLEAGE

        /// <summary>
        /// Relative path of the NT BIN plugins folder
        /// </summary>
        public static string NT_BIN_PLUGI_FOLDER
        {
            // This returns the bare relative tail, not the combined path held by TSPluginFolder.
            get
            {
                return GlobalClass.NT_BIN_PLUGIN_FOLDER;
            }
        }

        #endregion

        #region READ ME SPECIAL FOLDER NAME
        /// <summary>
        /// The bmp folder name of the custom install
        /// </summary>
        public static string CUSTOM_INSTALL_BMP_FOLDER_NAME
        {
            get
            {
                return m_sCUSTOM_INSTALL_BMP_FOLDER_NAME;
            }
        }
        public static string CUSTOM_INSTALL_DLL_FOLDER_NAME
        {
            get
            {
                return m_sCUSTOM_INSTALL_DLL_FOLDER_NAME;
            }
        }
        public static string CUSTOM_INSTALL_PLUGINS_FOLDER_NAME
        {
            get
            {
                return m_sCUSTOM_INSTALL_PLUGINS_FOLDER_NAME;
            }
        }
        public static string CUSTOM_INSTALL_ATTRIBUTE_FILES_FOLDER_NAME
        {
            get
            {
                return m_sCUSTOM_INSTALL_ATTRIBUTE_FILES_FOLDER_NAME;
            }
        }
        public static string CUSTOM_INSTALL_REPORTS_FOLDER_NAME
        {
            get
            {
                return m_sCUSTOM_INSTALL_REPORTS_FOLDER_NAME;
            }
        }
        public static string CUSTOM_INSTALL_HELP_FOLDER_NAME
        {
            get
            {
                return m_sCUSTOM_INSTALL_HELP_FOLDER_NAME;
            }
        }
        public static string CUSTOM_INSTALL_CATALOGS_FOLDER_NAME
        {
            get
            {
                return m_sCUSTOM_INSTALL_CATALOGS_FOLDER_NAME;
            }
        }
        public static string CUSTOM_INSTALL_CATALOGS_MATERIAL_FOLDER
        {
            get
            {
                return m_sCUSTOM_INSTALL_CATALOGS_MATERIAL_FOLDER;
            }
        }
        public static string CUSTOM_INSTALL_CATALOGS_REBARS_FOLDER
        {
            get
            {
                return m_sCUSTOM_INSTALL_CATALOGS_REBARS_FOLDER;
            }
        }


        /// <summary>
        /// The applications folder of the custom install
        /// </summary>
        public static string CUSTOM_INSTALL_APPLICATIONS_SLASH_RT_BETONITEOLLISUUS
        {
            get
            {
                return m_sCUSTOM_INSTALL_APPLICATIONS_SLASH_RT_BETONITEOLLISUUS;
            }
        }


        /// <summary>
        /// The round bar capacity check application name
        /// </summary>
        public static string LIFTING_LOOP_ROUND_BAR_CAPACITY_CHECK_APPLICATION_NAME
        {
            get
            {
                return m_sLIFTING_LOOP_ROUND_BAR_CAPACITY_CHECK_APPLICATION_NAME;
            }
        }
        /// <summary>
        /// The round bar capacity check application folder of the custom install
        /// </summary>
        public static string CUSTOM_INSTALL_APPLICATION_LIFTING_LOOP_ROUND_BAR_CAPACITY_CHECK
        {
            get
            {
                return m_sCUSTOM_INSTALL_APPLICATION_LIFTING_LOOP_ROUND_BAR_CAPACITY_CHECK;
            }
        }

        /// <summary>
        /// The strand capacity check application name
        /// </summary>
        public static string LIFTING_LOOP_STRAND_CAPACITY_CHECK_APPLICATION_NAME
        {
            get
            {
                return m_sLIFTING_LOOP_STRAND_CAPACITY_CHECK_APPLICATION_NAME;
            }
        }
        /// <summary>
        /// The strand capacity check application folder of the custom install
        /// </summary>
        public static string CUSTOM_INSTALL_APPLICATION_LIFTING_LOOP_STRAND_CAPACITY_CHECK
        {
            get
            {
                // The backing field is named without "LOOP" but holds the strand application
                // folder; the property name is the one that matches the round bar counterpart.
                return m_sCUSTOM_INSTALL_APPLICATION_LIFTING_STRAND_CAPACITY_CHECK;
            }
        }
        #endregion

        /// <summary>
        /// Form position is shared across forms through this field. Point is a struct, so a caller
        /// gets a copy and must assign the whole value back for a move to be kept. It starts at
        /// (15, 15) until first set.
        /// </summary>
        public static Point FormPosition
        {
            get
            {
                return m_oFormPosition;
            }
            set
            {
                m_oFormPosition = value;
            }

        }
        /// <summary>
        /// The kinds of read me folders
        /// </summary>
        public enum ReadmeEnum
        {
            /// <summary>
            /// The member order sets the underlying values 0 to 6; reordering changes any value
            /// that has been stored or cast to an integer.
            /// </summary>
            Plugins,
            Bitmaps,
            Attributes,
            Applications,
            Materials,
            Rebars,
            Helps,
        }

        // Single point of Management if you ever want change the version for the TS
        public static string NOTEPAD_EXE = @"Notepad.exe";
        public static string TS_VERSION
        {
            get
            {
                return m_sTS_VERSION;
            }
        }
        public static string INSTALLER_TYPE
        {
            get { return m_sINSTALLER_TYPE; }
        }

        /// <summary>
        /// The array is handed out by reference through the property below, so a caller that
        /// changes an element changes it for every later caller. The entries are plain strings, so
        /// they suit string.Replace with string arguments, one character each.
        /// </summary>
        private static string[] m_aSpecialCharactersToBeReplaced = new string[3] {"+",
                                                                                    ".",
                                                                                    "-"};

        public static string[] SpecialCharactersToBeReplaced
        {
            get { return m_aSpecialCharactersToBeReplaced; }
        }
        #endregion
    }
}
