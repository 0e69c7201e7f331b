/*
 * Groups named constants by topic in nested classes: angles, rebar loop geometry values, string
 * and char tokens, help file lookup, error and user messages, Tekla property names, undefined
 * material and grade names, unit factors, a part class number, a profile prefix and an auxiliary
 * value. All values are compile-time constants reached through the type names, so no instance is
 * needed.
 */
namespace Common
{
  using System;

  public class Constants
  {
    public Constants()
    {
    }

    public class Trigonometry
    {
      /// <summary>
      /// Pi / 2 ≈ 1.5708 and 2 * Pi ≈ 6.2832, for use with Math trigonometric functions.
      /// </summary>
      public const double RightAngleInRadians = Math.PI / 2;
      public const double FullCircleInRadians = Math.PI * 2;
    }

    public class RebarGeometry
    {
      public const double TopShellTopBendingRadius = 50;
      public const double TopShellSideBendingRadius = 50;
      public const double RebarBendingFactor = 5;

      public const double TopOpeningAngleDegreesForBiggerInsulations = 60;

      public const double LoopExtraWidth = 80;
      public const double OffsetFromInsulation = 40;

      public const double InsulationThicknessWhereloopTypeChanges = 200;
      public const double InsulationThicknessWhereTopShellPileLenghtChanges = 240;

      public const double TopTubeTolerance = 2;
    }

    public class String
    {
      /// <summary>
      /// Culture name string; the en-US culture formats and parses numbers with '.' as the decimal
      /// separator.
      /// </summary>
      public const string USCultureInfo = "en-US";
      public const string Asterisk = "*";
      public const string Comma = ",";
      public const string Dot = ".";
      public const string Underscore = "_";
      public const string OpenBracket = "(";
      public const string CloseBracket = ")";
      public const string Space = " ";
      public const string Milimeters = "mm";
      public const string Automatic = "Automatic";
      public const string EBPrefix = "EB";
      public const string EPrefix = "E";

      public const string TelrariaPrefix = "Telraria";
    }

    public class Help
    {
      public const string TelrariaPNLFLoopHelpFileName = "TelrariaPNLFLoop";
      public const string HelpFileExtension = ".pdf";
      /// <summary>
      /// Name of an environment variable read as the help location; the next value is a relative
      /// path written with escaped backslashes, giving ..\enu\.
      /// </summary>
      public const string TeklaStructuresHelpEnvironmentVariable = "XS_HELP_PATH";
      public const string TeklaStructuresHelpEnuFolderPath = "..\\enu\\";
    }

    public class Char
    {
      public const char LineFeed = '\n';
      public const char Tabulator = '\t';
      public const char Dot = '.';
      public const char Comma = ',';
    }

    public class ErrorMessages
    {
      public const string ErrorMessageCaption = "Error";
      public const string ErrorInDefaultCreation = "Error occured setting default values.";
      public const string ErrorInPluginCreation = "Error occured in the plugin creation.";      
      public const string ErrorInInputCreation = "Error occured while analyzing the inputs.";

      public const string ErrorLiftingForceIsToHighForTheStrongestLoopType = "Lifting force is too high for the strongest loop type.";
      public const string ErrorPickedLiftingLoopIsNotStrongEnough = "The picked lifting loop is to weak for the selected element.";
    }
                                
    public class MessagesToTheUser
    {
      public const string WarningText = "Warning";
      public const string LoopShareOfElementWeightSmallerThan10Percent = "The selected 'Loop Share of Element Weight' is smaller than 10%.";
      public const string LoopShareOfElementWeightBiggerThan100Percent = "The selected 'Loop Share of Element Weight' is bigger than 100%.";
      /// <summary>
      /// The embedded '\n' splits this message across two lines when shown.
      /// </summary>
      public const string PickedBendingDimensionNotSuitable = "The picked dimension from rebar top to the bending are not suitable.\nThe bending was created with the minimum dimensions.";
      /// <summary>
      /// The first pick is asked for as the inner wall and the second as the outer wall; the
      /// geometry data stores them in that order.
      /// </summary>
      public const string PickSandwichFirstPanelPart = "Please pick the sandwich element inner wall.";
      public const string PickSandwichSecondPanelPart = "Please pick the sandwich element outer wall.";
    }

    public class UserProperties
    {
      public const string ProductDescription = "PRODUCT_DESCR";
      public const string ProductCode = "PRODUCT_CODE";
      public const string ProductWeight = "PRODUCT_WEIGHT";
    }

    public class ReportProperties
    {
      /// <summary>
      /// These strings equal the literals used in CastUnitMass and CenterOfGravity, which do not
      /// refer to these constants, so changing a value here leaves those classes unchanged.
      /// </summary>
      public const string Weight = "WEIGHT";
      public const string CenterOfGravityX = "COG_X";
      public const string CenterOfGravityY = "COG_Y";
      public const string CenterOfGravityZ = "COG_Z";
    }   

    public class Materials
    {
      public Materials() { }

      public class Steel
      {
        public const string Undefined = "Steel_Undefined";
      }
    }

    public class Grades
    {
      public Grades() { }

      public class Rebar
      {
        public const string Undefined = "Undefined";
      }
    }

    public class Factors
    {
      /// <summary>
      /// Example: 1.5 t × 1000 = 1500 kg, × 10 = 15000 N, × 0.001 = 15 kN.
      /// </summary>
      public const double KilogramToNewton = 10;
      public const double NewtonToKiloNewtons = 0.001;
      public const double TonToKilogram = 1000;
    }

    public class Class
    {
      /// <summary>
      /// Stored as an int, while CastUnitMass compares the part class as the string "100".
      /// </summary>
      public const int HardwareStoreEmbedClass = 100;
    }

    public class Profile
    {
      public const string RoundPrefix = "D";
    }

    public class Auxiliar
    {
      public const double Security = 0.5;
    }
  }
}
