/*
 * Groups the add-in's fixed values as constants in nested classes. They cover rebar bending
 * factors, text and character tokens, error and user message texts, report and user property
 * names, unit conversion factors and the help file location. Nothing here runs. Other code reads
 * the values by qualified name, such as Common.Constants.Materials.SteelUndefined in the
 * development helper.
 */
namespace Common
{
    public class Constants
    {
        public Constants()
        {
        }
        
        /// <summary>
        /// Bending factors are plain multipliers, while the slope angle is in degrees and needs
        /// converting before any Math.Sin or Math.Cos call, as in 30.0 × π / 180 ≈ 0.5236 radians.
        /// </summary>
        public class RebarGeometry
        {
            //--- Top
            public const double topBendingFactor = 2.5;
            public const double firstCurveBendingFactor = 0.0;
            public const double secondCurveBendingFactor = 0.0;
            public const double extraBendingFactor = 5.0;
            public const double endHookExtraExtensionFactor = 5.0;

            public const double curveSlopeAngleDegrees = 30.0;
            public const double rebarTopEccentricity = 0.0;
            public const double anchorTopPenetration = 0.0;

            public const double curveHeight = 0.0;

            public const double topBendingRadius = 50.0;

        }

        /// <summary>
        /// Inside Constants the name String resolves to this nested class rather than
        /// System.String, so code placed in Constants must use the string keyword or the full
        /// System.String name for the text type.
        /// </summary>
        public class String
        {
           // Lengths and units
            public const string USCultureInfo = "en-US";
            public const string Asterisk = "*";

           //Brackets
            public const string Dot = ".";
            public const string OpenBracket = "(";
            public const string CloseBracket = ")";

            //Mark
            public const string EBPrefix = "EB";
            public const string Underscore = "_";
        }

        public class Integer
        {
            /// <summary>
            /// Loop size enum members are named with a leading underscore, as in _10, so removing
            /// this many characters from the start of ToString output turns "_10" into "10".
            /// </summary>
            public const int HowManyCharactersIsRemovedFromLoopSizeEnum = 1;
        }

        public class Char
        {
            public const char LineFeed = '\n';
            public const char Tabulator = '\t';
            public const char Dot = '.';
            public const char Comma = ',';
        }

        public class ProfilePrefixes
        {
            /// <summary>
            /// Profile strings are this prefix followed by a diameter, as in the D5 and D10
            /// profiles the development helper inserts.
            /// </summary>
            public const string Pipe = "D";
        }

        public class ErrorMessages
        {
            public const string ErrorMessageCaption = "Error";

            public const string ErrorInDefaultCreation = "Error occured setting default values.";
            public const string ErrorInPluginCreation = "Error occured in the plugin creation.";
            public const string ErrorInInputCreation = "Error occured while analyzing the inputs.";

            public const string ErrorLiftingForceIsToHighForTheStrongestLoopType = "Lifting force is too high for the strongest loop type.";
            public const string ErrorPickedLiftingAnchorIsNotStrongEnough = "The picked lifting loop is to weak for the selected element.";
            public const string ErrorCouldNotCalculateElementWeight = "Could not calculate element weight! Automatic lifting hole diameter calculation will fail!";
        }

        public class MessagesToTheUser
        {
            public const string WarningText = "Warning";

            public const string PickSandwichInnerPanelPart = "Please pick a part that belongs to the sandwich element cast unit.";

            public const string NoteThatCustomLoopLengthMightAffectToTheCaapasityOfTheLoop = "Note that custom loop length might affect to the capasity of the loop";
        }

        public class Auxiliar
        {
            public const double SolidIntersectionSecurity = 50.0;
        }

        /// <summary>
        /// These are report property names for GetReportProperty calls. The coordinate system code
        /// passes the same COG_X, COG_Y and COG_Z as literals, so a change here does not reach
        /// those calls.
        /// </summary>
        public class ReportProperties
        {
            public const string CenterOfGravityX = "COG_X";
            public const string CenterOfGravityY = "COG_Y";
            public const string CenterOfGravityZ = "COG_Z";

            public const string Weight = "WEIGHT";

            public const string MaterialTypeSteel = "STEEL";
            public const string MaterialTypeConcrete = "CONCRETE";

            public const string Class100 = "100";
            public const string Class101 = "101";

            public const string MaterialType = "MATERIAL_TYPE";
            public const string Material = "MATERIAL";
            public const string Class = "CLASS_ATTR";
        }

        public class Materials
        {
            public const string SteelUndefined = "Steel_Undefined";
        }

        public class Classes
        {
            public const string Class100 = "100";
        }

        /// <summary>
        /// The 6.0 here equals the default round bar size that the design guide keeps when no loop
        /// size branch matches.
        /// </summary>
        public class CapacityCheck
        {
            // This is the size for the HookHole loop when panel is too heavy
            public const double SizeForLoopWhenPanelIsTooHeavy = 6.0;
        }

        public class Factors
        {
            /// <summary>
            /// Multiplying by 10.0 rounds gravity up from 9.81; for example 1500 kg × 10.0 = 15000
            /// N, and × 0.001 = 15 kN.
            /// </summary>
            public const double KilogramToNewton = 10.0;
            public const double NewtonToKiloNewtons = 0.001;
        }

        public class UserProperties
        {
            // These strings must be in line with the Dotnet SDK plugin folder files: 
            //Env.PluginExtraProperties.xml
            //Env.PluginExtraProperties.pdmp
            public const string ProductDescription = "PRODUCT_DESCR";
            public const string ProductCode = "PRODUCT_CODE";
            public const string ProductWeight = "PRODUCT_WEIGHT";
        }

        public class Help
        {
            /// <summary>
            /// With the extension the full help file name is IxnovanPBLoop.pdf. The folder path
            /// below has escaped backslashes, so its text is ..\enu\, one level above a base
            /// folder.
            /// </summary>
            public const string HelpFileName = "IxnovanPBLoop";
            public const string HelpFileExtension = ".pdf";

            public const string TeklaStructuresHelpEnvironmentVariable = "XS_HELP_PATH";
            public const string TeklaStructuresHelpEnuFolderPath = "..\\enu\\";
        }
    }
}
