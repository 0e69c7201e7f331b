/*
 * Collects fixed strings, characters, a profile prefix, user-facing messages, a numeric margin,
 * report property names and a material name as constants grouped in nested classes, so other code
 * refers to them by name rather than repeating literals. None of it holds state or runs logic, and
 * the empty constructor only makes the class instantiable.
 */
using System;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Filtering;
using Tekla.Structures.Filtering.Categories;

namespace VellaVia
{
    public class ClassConstants
    {
        public ClassConstants() { }

        /// <summary>
        /// Inside ClassConstants the simple name String resolves to this nested class, not
        /// System.String, so string-typed code here must use the keyword string or the full System
        /// name.
        /// </summary>
        public class String
        {
            /// <summary>
            /// Culture name in the standard language-region form, for culture-specific number
            /// parsing or formatting.
            /// </summary>
            public const string USCultureInfo = "en-US";

            public const string Asterisk = @"*";
            public const string Dot = @".";
            public const string OpenBracket = @"(";
            public const string CloseBracket = @")";
        }

        /// <summary>
        /// The simple name Char likewise resolves to this nested class inside ClassConstants rather
        /// than System.Char.
        /// </summary>
        public class Char
        {
            /// <summary>
            /// Control characters written as Unicode escapes: U+000A is the line feed and U+0009 is
            /// the horizontal tab.
            /// </summary>
            public const char LineFeed = '\u000A';
            public const char Tabulator = '\u0009';

            public const char Dot = '.';
            public const char Comma = ',';
        }

        public class ProfilePrefixes
        {
            public const string Pipe = "D";
        }

        public class ErrorMessages
        {
            public const string ErrorMessageCaption = "Error";
            public const string ErrorInDefaultCreation = "Error occured setting default values.";
            public const string ErrorInPluginCreation = "Error occured in the plugin creation.";
            public const string ErrorInInputCreation = "Error occured while analyzing the inputs.";
        }

        public class MessagesToTheUser
        {
            public const string PickSandwichInnerPanelPart = "Please pick a part that belongs to the sandwich element cast unit.";
        }

        public class Auxiliar
        {
            public const double SolidIntersectionSecurity = 50;
        }

        public class ReportProperties
        {
            public const string CenterOfGravityX = "COG_X";
            public const string CenterOfGravityY = "COG_Y";
            public const string CenterOfGravityZ = "COG_Z";
        }

        public class Materials
        {               
            public const string SteelUndefined = "Steel_Undefined";
        }
    }
}
