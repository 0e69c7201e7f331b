/*
 * Groups the named constants used across the plugin into nested classes by purpose: rebar geometry
 * values, string and character tokens, help file lookup, error and warning texts, property names,
 * material names, unit factors and a class number. Every member is a const, so each value is fixed
 * at compile time and copied into the code that uses it. Changing one needs a rebuild of every
 * assembly that reads it.
 */
using System;
using Tekla.Structures.Datatype;

namespace Common
{
	public class Constants
	{
		public class RebarGeometry
		{
			public const double EndHookExtraExtensionFactor = 5;
			public const double TopBendingRadius = 40;
			public const double SideBendingRadius = 40;
			public const double BottomBendingFactor = 2.5;
			public const double TopOpeningAngleDegrees = 66;
		}
		public class String
		{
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
			public const string IxnovanPrefix = "Ixnovan";
			public const string SLPrefix = "SL=";

		}
		public class Help
		{
			/// <summary>
			/// The file name and extension are stored apart; joined they read RennoLin.pdf.
			/// </summary>
			public const string HelpFileName = "RennoLin";
			public const string HelpFileExtension = ".pdf";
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
			/// <summary>
			/// These two warnings bound the accepted loop share at 10% and 100%; the check itself
			/// is not made in this class.
			/// </summary>
			public const string LoopShareOfElementWeightSmallerThan10Percent = "The selected 'Loop Share of Element Weight' is smaller than 10%.";
			public const string LoopShareOfElementWeightBiggerThan100Percent = "The selected 'Loop Share of Element Weight' is bigger than 100%.";
			public const string PickSandwichFirstPanelPart = "Please pick the sandwich element inner panel.";
			public const string PickSandwichSecondPanelPart = "Please pick the sandwich element outer panel.";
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
			/// Report property names passed to GetReportProperty; CenterOfGravity reads the three
			/// COG names.
			/// </summary>
			public const string Weight = "WEIGHT";
			public const string CenterOfGravityX = "COG_X";
			public const string CenterOfGravityY = "COG_Y";
			public const string CenterOfGravityZ = "COG_Z";
		}
		public class Materials
		{
			public const string SteelUndefined = "Steel_Undefined";
			/// <summary>
			/// Both loop grades hold the same material name; editing one leaves the other
			/// unchanged.
			/// </summary>
			public const string SCLoopGrade = "Undefined_round_bar";
			public const string SCRLoopGrade = "Undefined_round_bar";
		}
		public class Factors
		{
			/// <summary>
			/// Multiplying a mass in kilograms by 10 and then by 1/1000 gives kilonewtons, e.g.
			/// 1500 kg -&gt; 15000 N -&gt; 15 kN; the first factor rounds gravity to 10 m/s².
			/// </summary>
			public const double KilogramToNewton = 10.0;
			public const double NewtonToKiloNewtons = 1.0 / 1000;
		}
		public class Class
		{
			public const int HardwareStoreEmbedClass = 100;
		}
	}
}
