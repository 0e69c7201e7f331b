/*
 * Shared named constants, grouped by value type into nested classes: integer flags and sentinels,
 * text fragments, unit labels, numeric format strings, language names, yes/no labels, and double
 * tolerances and conversion factors. No state is held here, and callers read the values directly.
 */
using System;

namespace LiftingLoopStrandCapacityCheckNamespace
{
    public class Constants
    {

        public class Int
        {
            public const int ProgramStartedWithArguments = 1;

            /// <summary>
            /// Zero is what String.Compare returns when two strings are equal.
            /// </summary>
            public const int ExactStringComparison = 0;

            /// <summary>
            /// Sentinel for an int not yet assigned, so a real value must never be -1.
            /// </summary>
            public const int UninitializedInt = -1;


            /// <summary>
            /// Int codes that match the labels in String.YesNoOption: Yes is 0 and No is 1.
            /// </summary>
            public class YesNoOption
            {
                public const int Yes = 0;
                public const int No = 1;
            }
        }

        public class String
        {
            public const string Slash = "/";
            public const string Backslash = @"\";
            public const string LineFeed = "\n";
            public const string UninitializedString = "uninitialized";
            public const string Fii = "Ø";
            public const string Space = " ";
            public const string Comma = ",";
            public const string SmallerThan = "<";
            public const string GreaterOrEqual = ">=";
            public const string ExclamationMark = "!";
            public const string OK = "OK";
            public const string OpeningParenthesis = "(";
            public const string ClosingParenthesis = ")";

            public class Unit
            {
                public const string Degree = "°";
                public const string Percent = "%";
                public const string Millimeter = "mm";
                public const string SquareMillimeter = "mm²";
                public const string NewtonsPerSquareMillimeter = "N/mm²";
                public const string KiloNewton = "kN";
            }

            public class Format
            {
                /// <summary>
                /// Standard .NET fixed-point format specifiers, so 12.36.ToString("F1") gives
                /// "12.4" in the current culture.
                /// </summary>
                public const string Fixed0Decimals = "F0";
                public const string Fixed1Decimals = "F1";
                public const string Fixed2Decimals = "F2";
            }

            public class LanguageName
            {
                public const string Finnish = "Finnish";
                public const string English = "English";
            }

            public class YesNoOption
            {
                public const string Yes = "Yes";
                public const string No = "No";
            } 
        }


        public class Double
        {
            /// <summary>
            /// Sentinel -1.0 for a double not yet set.
            /// </summary>
            public const double UnintializedDouble = -1.0;

            public const double Epsilon = 0.1;

            public class Conversion
            {
                /// <summary>
                /// Multiply newtons by this to get kilonewtons, so 2500 N × 0.001 = 2.5 kN.
                /// </summary>
                public const double FactorNewtonToKiloNewton = 0.001;
                /// <summary>
                /// Turns a percent into a plain factor, so 15 % × 0.01 = 0.15.
                /// </summary>
                public const double PercentToFactor = 0.01;
            }
        }
    }
}
