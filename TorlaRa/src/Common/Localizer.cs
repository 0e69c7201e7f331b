using System;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Datatype;
using Tekla.Structures;

namespace Common
{
    /// <summary>
    /// Loads a translation file for the current Tekla Structures language.
    /// </summary>
    public class Localizer
    {
        /// <summary>
        /// Localize and get the string in Tekla Structures language
        /// </summary>
        /// <param name="stringToBeTranslated">The string to be translated</param>
        /// <returns>The translated string or empty string "" if failed</returns>
        public static string GetTranslatedString(string stringToBeTranslated)
        {
            // If loading fails, the empty localization is still used, so the text comes from it
            // without a loaded file.
            Localization tempLoc = new Localization();
            try
            {
                // Dialog settings must be set before the language setting can be read.
                Dialogs.SetSettings(string.Empty);

                // The localization object is filled by reference with the language and, if found,
                // the file.
                LocalizeColumnShoeConnectionToolAILFile(ref tempLoc);
            }
            catch
            {
            }

            return tempLoc.GetText(stringToBeTranslated);
        }

        public static void LocalizeColumnShoeConnectionToolAILFile(ref Localization localization)
        {
            try
            {
                // Get the Tekla Structures Environment path first
                string teklaStructuresEnvironmentPath = String.Empty;
                string teklaStructuresEnvironmentPathRelativePath = "messages\\";

                // XS_DIR is the environment folder; both message folders are resolved under it.
                TeklaStructuresSettings.GetAdvancedOption("XS_DIR", ref teklaStructuresEnvironmentPath);

                Dialogs.SetSettings(string.Empty);
                // The language must be set on the localization before the file is loaded.
                localization.Language = (string)Settings.GetValue("language");

                string messageFolderPath = Path.Combine(teklaStructuresEnvironmentPath, teklaStructuresEnvironmentPathRelativePath);
                string dotAppStringsFolder = Path.Combine(teklaStructuresEnvironmentPath, "messages\\DotAppsStrings\\");

                // Localize the AIL file to Tekla Structures language, Priorities are following:
                // 1. AIL file in the DotAppsStrings folder of the environment messages folder
                // 2. AIL file in the environment messages folder
                // 3. AIL file in the application startup folder
                // 4. XML file in the DotAppsStrings folder of the environment messages folder
                // 5. XML file in the environment messages folder
                // 6. XML file in the application startup folder

                // 1.
                string ailFilePath = Path.Combine(dotAppStringsFolder, "Todo_set_plugin_name.ail");

                // 2.
                if (!File.Exists(ailFilePath))
                {
                    // Each step runs only while no earlier candidate exists, so the first existing
                    // file in priority order wins.
                    ailFilePath = Path.Combine(messageFolderPath, "Todo_set_plugin_name.ail");
                }

                // 3.
                if (!File.Exists(ailFilePath))
                {
                    ailFilePath = Path.Combine(Application.StartupPath, "Todo_set_plugin_name.ail");
                }

                // 4.
                if (!File.Exists(ailFilePath))
                {
                    ailFilePath = Path.Combine(dotAppStringsFolder, "Todo_set_plugin_name.xml");
                }

                // 5.
                if (!File.Exists(ailFilePath))
                {
                    ailFilePath = Path.Combine(messageFolderPath, "Todo_set_plugin_name.xml");
                }

                // 6.
                if (!File.Exists(ailFilePath))
                {
                    ailFilePath = Path.Combine(Application.StartupPath, "Todo_set_plugin_name.xml");
                }

                // Finally load the correct AIL XML/file if the file exists
                if (File.Exists(ailFilePath))
                {
                    localization.LoadFile(ailFilePath);
                }
            }
            catch
            {
            }
        }
    }
}
