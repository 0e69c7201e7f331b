/*
 * Groups fixed strings and numbers into nested classes by subject: strand grades and sizes,
 * comparison tolerances, the -1 marker for unset doubles, part type names, attribute and report
 * property names, yes/no texts and single-character strings. Every member is const, so its value
 * is compiled into each assembly that uses it, and a change needs those assemblies rebuilt.
 */
using System;

namespace LiftingLoopStrand_BL_Namespace
{
    /// <summary>
    /// Various constants used that identify specific values, thus making the code more readable.
    /// </summary>
    public class Constants
    {
        #region Constants

        #region Strand Constants

        public class Strand
        {
            public const string GRADE_1570_1770 = "1570/1770";
            public const string GRADE_1630_1860 = "1630/1860";
            public const string GRADE_UNDEFINED = "Steel_Undefined";
            public const string SIZE_9_3 = "9.3";
            public const string SIZE_9_6 = "9.6";
            public const string SIZE_12_5 = "12.5";
            public const string SIZE_12_9 = "12.9";
            public const string SIZE_UNDEFINED = "2"; // Just an arbitrary number
            public const double UNDEFINED_DIAMETER = 2; // Just an arbitrary number
        }
        #endregion

        #region Epsilon Constants

        public class Epsilon
        {
            public const double ANGLE = 0.1;
            public const double PERCENT = 0.1;
            public const double DISTANCE = 0.1;
        }

        #endregion

        #region Double Constants

        /// <summary>
        /// Inside Constants the name Double means this nested class, not System.Double; the keyword
        /// double is unaffected.
        /// </summary>
        public class Double
        {
            /// <summary>
            /// The data classes test values with a strict greater-than against this value, so -1
            /// and anything lower count as unset and 0 counts as set; their constructors start
            /// doubles at the same -1.
            /// </summary>
            public const double UNINITIALIZED_VALUE = -1.0;
        }

        #endregion

        #region Part Type Constants

        /// <summary>
        /// Inputs keeps its own private copies of these three texts and matches them against the
        /// short Name of the input object's runtime type.
        /// </summary>
        public class PartType
        {
            public const string BEAM = "Beam";
            public const string POLYBEAM = "PolyBeam";
            public const string CONTOUR_PLATE = "ContourPlate";
        }
        #endregion

        #region UDA Constants

        public class UDA
        {
            public const string PRODUCT_WEIGHT = "PRODUCT_WEIGHT";
            public const string PRODUCT_DESCR = "PRODUCT_DESCR";
            public const string PRODUCT_CODE = "PRODUCT_CODE";
            public const string PRODUCT_UNIT = "PRODUCT_UNIT";
        }

        #endregion

        #region ReportProperty Names

        public class ReportProperty
        {
            public const string MATERIAL_TYPE = "MATERIAL_TYPE";
            public const string CLASS = "CLASS_ATTR";
            public const string WEIGHT = "WEIGHT";
            public const string LENGTH = "LENGTH";
        }

        #endregion

        #region ReportValue Names

        public class ReportValue
        {
            public class MaterialType
            {
                public const string STEEL = "STEEL";
            }
        }

        #endregion

        #region YesNo Constants

        public class YesNoOption
        {
            public const string Yes = "Yes";
            public const string No = "No";
        }

        #endregion

        #region String Constants

        /// <summary>
        /// Within Constants this class shadows System.String; BACKSLASH and DOUBLE_QUOTE each hold
        /// one character after escaping.
        /// </summary>
        public class String
        {
            public const string BACKSLASH = "\\";
            public const string SPACE = " ";
            public const string DOUBLE_QUOTE = "\"";
        }
        #endregion

        #endregion
    }
}
