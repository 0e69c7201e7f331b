using System;

namespace Common
{
    /// <summary>
    /// Class containing all constants used in multiple plugins
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Constants related to XML file reading
        /// </summary>
        public class XML
        {
            /// <summary>
            /// The name is joined to a directory elsewhere, so it must match the file name on disk,
            /// including case where the file system cares.
            /// </summary>
            public const string SpecificationFileName = "ColumnShoeConnection_Definitions.xml";
        }

        /// <summary>
        /// Constants related to character string modifications
        /// </summary>
        public class String
        {
            /// <summary>
            /// Used to build a culture for number formatting and parsing, so decimal separators do
            /// not follow the user's regional settings.
            /// </summary>
            public const string USCultureInfo = "en-US";

            public const string Asterisk = "*";
            public const string Dot = ".";
            /// <summary>
            /// The name says double dot but the value is a colon; callers that split on it split on
            /// ':'.
            /// </summary>
            public const string DoubleDot = ":";
            public const string Semicolon = ";";
            public const string Space = " ";
            public const string OpenBracket = "(";
            public const string CloseBracket = ")";

            public const string Standard = "standard";
            public const string Backslash = "\\";
            /// <summary>
            /// Compared against the PROFILE_TYPE report property to tell a round bar from other
            /// profiles.
            /// </summary>
            public const string ProfileTypeRoundBar = "RU";

            /// <summary>
            /// Put in front of a component or plugin name to form the attribute file name the model
            /// reads.
            /// </summary>
            public const string INPCustomComponentOrPluginAttributeFilePrefix = "p_";
            /// <summary>
            /// Custom component names start with this text; the anchor names in RaltetixAnchors
            /// keep to it.
            /// </summary>
            public const string StartOfCustomComponentName = "EB_";

            public const string FileExtensionAil = ".ail";
            public const string FileExtensionXml = ".xml";

            public const string MessagesFolderPath = "messages\\DotAppsStrings\\";
            /// <summary>
            /// Name of the environment variable that holds the installation directory, not the path
            /// itself.
            /// </summary>
            public const string XsDirectory = "XS_DIR"; 
        }

        public class Double
        {
            /// <summary>
            /// Length added to a cut so that it reaches past the faces it cuts.
            /// </summary>
            public const double CutExtraOffset = 10.0;
        }

        public class PerCents
        {
            /// <summary>
            /// Lower bound for the loop share of element weight; a smaller value raises the under
            /// 10% warning.
            /// </summary>
            public const double TenPerCent = 10.0;
            /// <summary>
            /// Upper bound for the loop share; a larger value raises the over 100% warning.
            /// </summary>
            public const double HundredPerCent = 100.0;
        }
        
        /// <summary>
        /// Constants related to standard integers
        /// </summary>
        public class Integer
        {
            /// <summary>
            /// Value to set zero values to represent an uninitialized integer value
            /// </summary>
            public const int UninitializedIntegerValue = -1;

            /// <summary>
            /// The value string comparison methods return for equal strings.
            /// </summary>
            public const int ExactStringComparison = 0;
        }

        /// <summary>
        /// Constants related to report properties
        /// </summary>
        public class ReportProperties
        {
            /// <summary>
            /// Report property names are passed to the model as they stand and must match the names
            /// the model knows.
            /// </summary>
            public const string ProfileType = "PROFILE_TYPE";
            public const string Width = "WIDTH";
            
            public const string MaterialType = "MATERIAL_TYPE";
            public const string Material = "MATERIAL";

            public const string Class = "CLASS_ATTR";
            public const string Weight = "WEIGHT";
            public const string MaterialTypeSteel = "STEEL";
            public const string MaterialTypeConcrete = "CONCRETE";
            
            /// <summary>
            /// Class values are kept as strings because they are compared with text report
            /// properties.
            /// </summary>
            public const string Class100 = "100";
            public const string Class101 = "101";

            /// <summary>
            /// Centre of gravity coordinates as report properties, read one axis at a time.
            /// </summary>
            public const string ReportPropertyCenterOfGravityX = "COG_X";
            public const string ReportPropertyCenterOfGravityY = "COG_Y";
            public const string ReportPropertyCenterOfGravityZ = "COG_Z";
        }

        /// <summary>
        /// The plugin names
        /// </summary>
        public class PluginNames
        {
            /// <summary>
            /// The plugin registers under this name, so changing it changes which saved attribute
            /// files and existing instances match.
            /// </summary>
            public const string PluginName = "Todo_set_plugin_name";
        }

        /// <summary>
        /// Constants related to help
        /// </summary>
        public class Help
        {
            /// <summary>
            /// Joined with HelpFileExtension and placed under the help path from XS_HELP_PATH and
            /// the enu folder.
            /// </summary>
            public const string HelpFileName = "RaltetixANAnchor";
            public const string HelpFileExtension = ".pdf";
            public const string TeklaStructuresHelpEnvironmentVariable = "XS_HELP_PATH";
            /// <summary>
            /// Relative to the folder named by XS_HELP_PATH, so it goes up one level before
            /// entering enu.
            /// </summary>
            public const string TeklaStructuresHelpEnuFolderPath = "..\\enu\\";
        }

        /// <summary>
        /// Constants related to characters
        /// </summary>
        public class Char
        {
            public const char LineFeed = '\n';
            public const char Tabulator = '\t';
            public const char Dot = '.';
            public const char Comma = ',';
        }

        public class ProfilePrefixes
        {
            public const string Pipe = "D";
            public const string Plate = "PL";
        }

        public class RaltetixAnchors
        {
            /// <summary>
            /// These values are custom component names; a name the model does not hold makes
            /// insertion of that anchor fail.
            /// </summary>
            public const string AN25 = "EB_AN25";
            public const string AN40 = "EB_AN40";
            public const string AN60 = "EB_AN60";
            /// <summary>
            /// Keys that tell the right anchor from the left one.
            /// </summary>
            public const string RightAnchorKey = "O";
            public const string LeftAnchorKey = "V";
        }

        /// <summary>
        /// Error message definitions
        /// </summary>
        public class ErrorMessages
        {
            /// <summary>
            /// Error message captions (translatable)
            /// </summary>
            public class Translatable
            {
                /// <summary>
                /// Error message caption for MessageBox's
                /// </summary>
                public const string ErrorMessageCaption = "albl_Error";

                /// <summary>
                /// Warning message caption for MessageBox's
                /// </summary>
                public const string WarningMessageCaption = "albl_Warning";

                /// <summary>
                /// Error message informing user that error occurred in the plugin creation
                /// </summary>
                public const string ErrorInPluginCreation = "albl_Error_Occured_In_The_Plugin_Creation";

                /// <summary>
                /// Error message informing user that error occurred when setting default values
                /// </summary>
                public const string ErrorInDefaultCreation = "albl_Error_Occured_Setting_Default_Values";

                /// <summary>
                /// Error whith reading parameters from the AN.XML file
                /// </summary>
                public const string ErrorInXMLFile = "albl_Error_In_XML_File";

                /// <summary>
                /// Error occurred while anchor bolt insertion
                /// </summary>
                public const string AnchorBoltInsertionFailed = "albl_Anchor_Bolt_Insertion_Failed";

                /// <summary>
                /// Error occurred while column shoe insertion
                /// </summary>
                public const string ColumnShoeInsertionFailed = "albl_Column_Shoe_Insertion_Failed";


                /// <summary>
                /// Translation key; the translated text names a custom component to check and is
                /// followed by ExistsInTheModel.
                /// </summary>
                public const string CheckTheCustomComponent = "albl_Check_That_Following_Custom_Component";

                /// <summary>
                /// %1$ is the file that is missing
                /// </summary>
                public const string ExistsInTheModel = "albl_Exists_In_The_Model";

                /// <summary>
                /// %1$ is the type of the picked object
                /// </summary>
                public const string MakeSureThatYouSelectObjects = "albl_Make_Sure_That_You_Select_Objects";
            }

            /// <summary>
            /// Error message captions (not translatable)
            /// </summary>
            public class NotTranslatable
            {
                /// <summary>
                /// Error message caption for MessageBox's
                /// </summary>
                public const string ErrorMessageCaption = "Error";

                /// <summary>
                /// Warning message caption for MessageBox's
                /// </summary>
                public const string WarningMessageCaption = "Warning";

                /// <summary>
                /// Error message informing user that error occurred in the plugin creation
                /// </summary>
                public const string ErrorInPluginCreation = "Error_Occured_In_The_Plugin_Creation";

                /// <summary>
                /// Error message informing user that error occurred when setting default values
                /// </summary>
                public const string ErrorInDefaultCreation = "Error_Occured_Setting_Default_Values";

                /// <summary>
                /// Error where automatic eyebolt calculation cannot succeed if weight of element could not be calculated
                /// </summary>
                public const string ErrorCouldNotCalculateElementWeight = "Could not calculate element weight! Automatic lifting hole diameter calculation will fail!";

                /// <summary>
                /// Error where lifting angle is not possible for the determined lifting anchor
                /// </summary>
                public const string ErrorLiftingForceIsToHighForTheStrongestLoopType = "Lifting force is too high for the strongest loop type.";

                /// <summary>
                /// Error where the lifting anchor picked by the user doesn't fit required loading
                /// </summary>
                public const string ErrorPickedLiftingAnchorIsNotStrongEnough = "The picked lifting loop is to weak for the selected element.";

                /// <summary>
                /// Error where inner panel is too thin for AN60
                /// </summary>
                public const string ErrorInnerPanelIsTooThinForAN60 = "Inner panel is too thin for AN60.";
                
                /// <summary>
                /// The failing component's name is appended to this text, hence the trailing space.
                /// </summary>
                public const string ErrorCustomComponentCreationFailed = "Failed to create Custom Component: ";
            }
        }

        /// <summary>
        /// Message definitions to the user
        /// </summary>
        public class MessagesToTheUser
        {
            /// <summary>
            /// Messages to the user (translatable)
            /// </summary>
            public class Translatable
            {
                /// <summary>
                /// No attribute (.ail) files found
                /// </summary>
                public const string NoAttributeFilesFound = "albl_No_Attribute_Files_Found";

                /// <summary>
                /// Prompts for the three picks in order: inner wall, outer wall, then insulation.
                /// The order sets which input part holds which panel.
                /// </summary>
                public const string PickSandwichFirstPanelPart = "Please pick the sandwich element inner wall.";
                public const string PickSandwichSecondPanelPart = "Please pick the sandwich element outer wall.";
                public const string PickSandwichThirdPanelPart = "Please pick the sandwich element insulation.";
            }

            /// <summary>
            /// Messages to the user (not translatable)
            /// </summary>
            public class NotTranslatable
            {
                /// <summary>
                /// No attribute (.ail) files found
                /// </summary>
                public const string NoAttributeFilesFound = "No Attribute Files Found";
                
                /// <summary>
                /// Prompt for the first input part when there are only two.
                /// </summary>
                public const string SelectFirstInputPart = "Select First Input Part";
                public const string SelectSecondInputPart = "Select Second Input Part";
                
                public const string WarningText = "Warning";

                /// <summary>
                /// Warning where lifting loop share of element weight is below 10%
                /// </summary>
                public const string LoopShareOfElementWeightSmallerThan10Percent = "The selected 'Loop Share of Element Weight' is smaller than 10%.";

                /// <summary>
                /// Warning where lifting loop share of element weight is over 100%
                /// </summary>
                public const string LoopShareOfElementWeightBiggerThan100Percent = "The selected 'Loop Share of Element Weight' is bigger than 100%.";
            }
        }

        /// <summary>
        /// Translation message related definitions
        /// </summary>
        public class TranslationMessages
        {
            /// <summary>
            /// Language
            /// </summary>
            public const string LanguageValue = "language";

            /// <summary>
            /// Name of the environment variable whose path, with TeklaMessageFolder and
            /// DotNETStringsFolder, points to the translation files.
            /// </summary>
            public const string MessagesEnvironmentVariable = "XS_MESSAGES";
            public const string DotNETStringsFolder = "DotAppsStrings";
            public const string TeklaMessageFolder = "messages";
        }

        public class Materials
        {
            public const string SteelUndefined = "Steel_Undefined";
        }

        public class ThickeningProperties
        {
            /// <summary>
            /// Name given to thickening objects; lookups by name must use the same text.
            /// </summary>
            public const string ThickeningName = "PAKSUNNOS";
        }

        public class RebarGroupNames
        {
            /// <summary>
            /// Group names given to created reinforcement, so the bar kinds can be told apart.
            /// </summary>
            public const string UBar = "UBar";
            public const string Stirrup = "Stirrup";
        }

        public class Trigonometry
        {
            /// <summary>
            /// 90 degrees in radians, about 1.5708.
            /// </summary>
            public const double RightAngle = Math.PI / 2.0;
        }

        public class Factors
        {
            /// <summary>
            /// Uses 10 N per kg rather than 9.81, so forces are rounded up by about 2%. For
            /// example, 2000 kg gives 20000 N, which is 20 kN after NewtonToKiloNewtons.
            /// </summary>
            public const double KilogramToNewton = 10;
            public const double NewtonToKiloNewtons = 1 / 1000.0;
        }
    }
}
