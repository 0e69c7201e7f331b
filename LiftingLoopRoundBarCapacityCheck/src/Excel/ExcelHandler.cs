/*
 * Fills a copy of an Excel template workbook with lifting-loop capacity-check results and shows it
 * in a visible Excel instance. ShowCapacityCheckCalculation builds the target path, copies the
 * template from the assembly's directory, starts or reuses Excel, opens the copy and then hands
 * the result rows to the write step; each step returns a bool, and a false skips the rest. The
 * Excel instance and the open workbook live in two fields shared by the start, open and close
 * methods, so StartExcel must run before OpenExcelFile. Small COM interface declarations give
 * access to Workbooks.Open, Range.Value and workbook Close and Save. Constants, Conversions and
 * NamedRange supply sentinels, units, angle and text conversions, and the defined names of
 * template cells.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

using LiftingLoopRoundBarCapacityCheckNamespace;
using LiftingLoopCapacityCheck;

namespace Excel
{
    /// <summary>
    /// COM declaration of Excel's Workbooks collection, matched to Excel by its GUID;
    /// TypeIdentifier lets it be treated as equivalent to the same interface declared elsewhere.
    /// LCIDConversion(13) tells the marshaller to insert the locale ID as the fourteenth unmanaged
    /// argument, after the thirteen shown.
    /// </summary>
    [ComImport]
    [Guid("000208DB-0000-0000-C000-000000000046")]
    [DefaultMember("_Default")]
    [TypeIdentifier]
    public interface Workbooks : System.Collections.IEnumerable
    {
        // Method Open
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(682)]
        [LCIDConversion(13)]
        Excel.Workbook Open([MarshalAs(UnmanagedType.BStr)] [In] string Filename, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object UpdateLinks, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object ReadOnly, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object Format, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object Password, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object WriteResPassword, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object IgnoreReadOnlyRecommended, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object Origin, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object Delimiter, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object Editable, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object Notify, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object Converter, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object AddToMru);
    }

    /// <summary>
    /// Dispatch-only view of an Excel Range. Only the Value property is declared, and it is reached
    /// through DispId 6.
    /// </summary>
    [ComImport]
    [TypeIdentifier]
    [DefaultMember("_Default")]
    [Guid("00020846-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Range
    {
        /// <summary>
        /// Value passes through as a VARIANT, so a cell can hold a number, a string or an array,
        /// depending on the range.
        /// </summary>
        object Value
        {
        // PreserveSig returns the COM result as is, without turning a failing HRESULT into an
        // exception.
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(6)]
            get;
        [MethodImpl(MethodImplOptions.PreserveSig)]
        [param: In]
        [param: MarshalAs(UnmanagedType.Struct)]
        [DispId(6)]
            set;
        }
    }

    /// <summary>
    /// Workbook interface with Close and Save only. The DispIds must match Excel's own, because the
    /// calls are bound by those numbers.
    /// </summary>
    [ComImport]
    [Guid("000208DA-0000-0000-C000-000000000046")]
    [TypeIdentifier]
    public interface _Workbook
    {
        /// <summary>
        /// The locale ID goes in after the three optional arguments, as position 3.
        /// </summary>
        [LCIDConversion(3)]
        [DispId(277)]
        void Close([Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object SaveChanges, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object Filename, [Optional()] [MarshalAs(UnmanagedType.Struct)] [In] object RouteWorkbook);
        /// <summary>
        /// LCIDConversion(0) puts the locale ID as the only unmanaged argument of Save.
        /// </summary>
        [DispId(283)]
        [LCIDConversion(0)]
        void Save();
    }
}

namespace LiftingLoopRoundBarCapacityCheckNamespace
{
    /// <summary>
    /// Shared named constants, grouped into nested classes by type: int, string, units, formats,
    /// language names and double.
    /// </summary>
    public class Constants
    {
        public Constants() { }
        public class Int
        {
            public const int ProgramStartedWithArguments = 1;
            public const int ExactStringComparison = 0;
            /// <summary>
            /// A sentinel for "no value", returned by ConvertStringToInt when parsing fails.
            /// </summary>
            public const int UninitializedInt = -1;
            public Int() { }
        }
        public class String
        {
            public const string Slash = @"/";
            public const string Backslash = @"\";
            public const string LineFeed = "\n";
            public const string UninitializedString = "uninitialized";
            public String() { }
            public class Unit
            {
                public const string Degree = "°";
                public const string Percent = "%";
                public const string Millimeter = "mm";
                public const string SquareMillimeter = "mm²";
                public const string NewtonsPerSquareMillimeter = "N/mm²";
                public const string KiloNewton = "kN";
                public Unit() { }
            }
            public class Format
            {
                /// <summary>
                /// Standard .NET fixed-point format strings. For example, 3.14159.ToString("F2")
                /// gives "3.14" and ToString("F1") gives "3.1".
                /// </summary>
                public const string Fixed1Decimals = "F1";
                public const string Fixed2Decimals = "F2";
                public Format() { }
            }
            public class LanguageName
            {
                public const string Finnish = "Finnish";
                public const string English = "English";
                public LanguageName() { }
            }

        }
        public class Double
        {
            /// <summary>
            /// A sentinel returned by ConvertStringToDouble when parsing fails.
            /// </summary>
            public const double UnintializedDouble = -1;
            public const double Epsilon = 0.1;
            public Double() { }
            public class Conversion
            {
                /// <summary>
                /// Multiply newtons by this to get kilonewtons, for example 12500 N × 0.001 = 12.5
                /// kN.
                /// </summary>
                public const double FactorNewtonToKiloNewton = 0.001;
                /// <summary>
                /// Turns a percent figure into a factor, for example 35 % × 0.01 = 0.35.
                /// </summary>
                public const double PercentToFactor = 0.01;
                public Conversion() { }
            }
        }
    }

    /// <summary>
    /// Static helpers that never throw to the caller; on failure they return 0 or the -1 sentinels.
    /// </summary>
    class Conversions
    {
        /// <summary>
        /// Degrees to radians by multiplying with π/180. For example, 90 gives about 1.5708 and 180
        /// gives π.
        /// </summary>
        public static double ConvertToRadians(double angleInDegrees)
        {
            double convertedAngle = 0;
            try
            {
                convertedAngle = (angleInDegrees * Math.PI) / 180.0;
            }
            catch
            { }
            return convertedAngle;
        }
        /// <summary>
        /// Radians to degrees by multiplying with 180/π, so π gives 180.
        /// </summary>
        public static double ConvertToDegrees(double angleInRadians) {
            double convertedAngle = 0;
            try {
                convertedAngle = (angleInRadians * 180.0) / Math.PI;
            }
            catch
            {}
            return convertedAngle;
        }

        /// <summary>
        /// TryParse leaves 0 in the out value on failure, so the sentinel is written back
        /// explicitly. Text "-1" and unparsable text both end as -1.
        /// </summary>
        public static Int32 ConvertStringToInt(string text)
        {
            Int32 convertedValue = Constants.Int.UninitializedInt;
            try
            {
                if (!Int32.TryParse(text, out convertedValue)) {
                    convertedValue = Constants.Int.UninitializedInt;
                }
            }
            catch
            {}
            return convertedValue;
        }
        /// <summary>
        /// Parsing uses the current thread culture, so the decimal separator must match it. For
        /// example, "1,5" parses under a comma-decimal culture but not under en-US. On failure the
        /// result is -1.
        /// </summary>
        public static double ConvertStringToDouble(string text)
        {
            double convertedValue = Constants.Double.UnintializedDouble;
            try
            {
                if (!double.TryParse(text, out convertedValue))
                {
                    convertedValue = Constants.Double.UnintializedDouble;
                }
            }
            catch
            { }
            return convertedValue;
        }
    }

    public partial class ExcelHandler
    {
        /// <summary>
        /// Process name matched by GetProcessesByName in StopExcel.
        /// </summary>
        const string ExcelProcessName = "Excel";
        /// <summary>
        /// Used with the GUID and the .xls extension to build a per-run file name when a target
        /// folder is given.
        /// </summary>
        const string RoundBarLoopCapacityCheckExcelFileNamePrefix = "RoundBarLiftingLoopCapacityCheck_GUID_";
        /// <summary>
        /// Fixed output name, used only when no folder is given, so each such run overwrites the
        /// previous file.
        /// </summary>
        const string RoundBarLoopCapacityCheckExcelFileName = "RoundBarLoopCapacityCheckResults.xls";
        const string ExcelTemplateExtension = ".xls";
        /// <summary>
        /// Template workbook file name, looked up in the directory of the running assembly.
        /// </summary>
        const string CapacityCheckExcelTemplate = "RoundBarLiftingLoopCapacityCheck.xls";

        /// <summary>
        /// Excel instance shared by StartExcel, OpenExcelFile and StopExcel. It is null until
        /// StartExcel runs.
        /// </summary>
        Excel.Application _applicationExcel;
        /// <summary>
        /// Workbook set by a successful Open. It is used by CloseExcelFile and by the write step.
        /// </summary>
        Excel.Workbook _workbook;

        public ExcelHandler()
        {
            _applicationExcel = null;
            _workbook = null;
        }

        /// <summary>
        /// Precondition: newCapacityCheckExcelWorkbookPath must not be null, because its Length is
        /// read first. For example, a folder "C:\Out" with GUID "abc" gives
        /// "C:\Out\RoundBarLiftingLoopCapacityCheck_GUID_abc.xls", while an empty folder gives the
        /// Documents folder plus RoundBarLoopCapacityCheckResults.xls. Returns true only when every
        /// step, including the write, succeeds.
        /// </summary>
        public bool ShowCapacityCheckCalculation(string GUID, string newCapacityCheckExcelWorkbookPath, System.Collections.Generic.List<RowInCapacityCheckCalculation> capacityCheckResults) {
            bool success = false;
            string newCapacityCheckExcelWorkbook = string.Empty;
            if (newCapacityCheckExcelWorkbookPath.Length == 0)
            {
                newCapacityCheckExcelWorkbook = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\" + RoundBarLoopCapacityCheckExcelFileName;
            }
            else
            {
                newCapacityCheckExcelWorkbook = newCapacityCheckExcelWorkbookPath + @"\" + RoundBarLoopCapacityCheckExcelFileNamePrefix + GUID + ExcelTemplateExtension;
            }
            string excelCapacityCheckResultTemplatePath = string.Empty;
            // If the assembly location cannot be read, the path stays empty, and the template is
            // then searched for as "\RoundBarLiftingLoopCapacityCheck.xls".
            GetExecutingAssemblyPath(ref excelCapacityCheckResultTemplatePath);
            string excelWorkbookTemplate = excelCapacityCheckResultTemplatePath + @"\" + CapacityCheckExcelTemplate;

            // The steps are nested in order: the copy must exist before Excel opens it, and the
            // workbook must be open before results are written.
            if (CopyExcelFile(newCapacityCheckExcelWorkbook, excelWorkbookTemplate))
            {
                if (StartExcel())
                {
                    if (OpenExcelFile(newCapacityCheckExcelWorkbook))
                    {
                        success = WriteCheckResultsToExcelWorkbook(capacityCheckResults);
                    }
                }
            }
            return success;
        }

        /// <summary>
        /// Returns the directory of the running assembly through the ref parameter. On any
        /// exception it returns false and leaves path unchanged.
        /// </summary>
        bool GetExecutingAssemblyPath(ref string path) {
            bool ok = true;
            try
            {
                System.Reflection.Assembly currentAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                string assemblyLocation = currentAssembly.Location;
                path = System.IO.Path.GetDirectoryName(assemblyLocation);
            }
            catch
            {
                ok = false;
            }
            return ok;
        }

        bool StartExcel()
        {
            bool success = false;
            // One Excel instance is reused per handler. A second call does not create another and
            // reuses the running one.
            if (_applicationExcel == null)
            {
                // Creates Excel from Excel.Application; with the embedded declarations above no
                // Excel interop assembly is needed at run time.
                _applicationExcel = new Excel.Application();
                // The instance is kept only when creation gave a non-null object.
                if (_applicationExcel != null)
                    success = true;
            }
            else
                success = true;
            // Set on every call, including when the instance is reused, so the user always sees
            // the workbook.
            _applicationExcel.Visible = true;
            return success;
        }
        /// <summary>
        /// Ends the first process found under the name Excel, then clears the field, so the next
        /// StartExcel creates a fresh instance. Returns false when no instance was started.
        /// </summary>
        bool StopExcel()
        {
            bool success = false;
            if (_applicationExcel != null)
            {
                Process[] pProcess =
                    Process.GetProcessesByName(ExcelProcessName);
                // The process is picked by name, not taken from the COM object held in
                // _applicationExcel.
                pProcess[0].Kill();
                _applicationExcel = null;
                success = true;
            }
            return success;
        }
        /// <summary>
        /// File.Copy carries over the template's attributes, so a read-only template would produce
        /// a read-only copy. Any existing file counts as success, whether or not it was read-only.
        /// </summary>
        bool RemoveReadOnlyAttribute(string fileName) {
            bool success = false;
            if (System.IO.File.Exists(fileName)) {
                System.IO.FileAttributes attributes = System.IO.File.GetAttributes(fileName);
                // Turn off the ReadOnly attribute. 
                if ((attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
                    System.IO.File.SetAttributes(fileName, System.IO.FileAttributes.Normal);
                success = true;
            }
            return success;
        }
        /// <summary>
        /// Opens the copied workbook in the running Excel. On failure it shows a message, closes
        /// any workbook still held and returns false. Requires StartExcel to have set
        /// _applicationExcel.
        /// </summary>
        bool OpenExcelFile(string fileName)
        {
            bool success = true;
            bool inMemoryFlag = false;
            bool readOnlyFlag = true;
            bool addToMruFlag = false;
            bool translateXmlNames = false;
            bool discardXmlProperties = false;
            int defaultOptions = 0;
            int xlNormal = 1;
            string callersNullStringForPasswordWhereTheMissingValueIsNeeded = String.Empty;
            string callersNullStringForResPasswordWhereTheMissingValueIsNeeded = String.Empty;
            // Missing.Value makes Excel use its own default for the optional arguments it fills.
            object objNull = System.Reflection.Missing.Value;
            // Saved so the caller's culture can be restored on both the success and the failure
            // path.
            CultureInfo StoredCurrentCulture
                = Thread.CurrentThread.CurrentCulture;
            try
            {
                // The Open call is made under en-US, so culture-dependent handling of the call
                // does not follow the user's regional settings.
                Thread.CurrentThread.CurrentCulture
                    = CultureInfo.CreateSpecificCulture("en-US");

                // Done before Open, so the copy can be edited and saved later.
                RemoveReadOnlyAttribute(fileName);
                // Arguments bind by position to Open's parameters: UpdateLinks 0, ReadOnly false,
                // Format 1, Password and WriteResPassword empty, IgnoreReadOnlyRecommended true,
                // Origin and Delimiter missing, Editable false, Notify false, Converter missing,
                // AddToMru false.
                _workbook = _applicationExcel.Workbooks.Open(
                    fileName,
                    defaultOptions,
                    inMemoryFlag,
                    xlNormal,
                    callersNullStringForPasswordWhereTheMissingValueIsNeeded,
                    callersNullStringForResPasswordWhereTheMissingValueIsNeeded,
                    readOnlyFlag,
                    objNull, objNull,
                    addToMruFlag,
                    translateXmlNames,
                    objNull, discardXmlProperties);

                Thread.CurrentThread.CurrentCulture
                    = StoredCurrentCulture;
            }
            catch
            {
                Thread.CurrentThread.CurrentCulture
                    = StoredCurrentCulture;
                System.Windows.Forms.MessageBox.Show("Opening of file " + fileName + " failed!");
                // If Open threw, _workbook keeps its earlier value, so this closes a previously
                // opened workbook if there is one, and otherwise does nothing.
                CloseExcelFile(fileName);
                success = false;
            }
            return success;
        }
        /// <summary>
        /// Closes the held workbook without saving and without routing. The file name is passed as
        /// Excel's Filename argument. It is a no-op when no workbook was opened.
        /// </summary>
        private void CloseExcelFile(string fileName)
        {
            bool saveChanges = false;
            bool routeWorkbook = false;
            if (_workbook == null)
                return;
            _workbook.Close(saveChanges, fileName, routeWorkbook);
        }
        /// <summary>
        /// Copies the template to the target path, replacing any existing file there. Returns false
        /// when the template is absent, which also shows a message, or when the copy throws, which
        /// is silent.
        /// </summary>
        bool CopyExcelFile(string newCapacityCheckExcelWorkbook, string excelWorkbookTemplate)
        {
            bool success = false;
            bool overWriteExistingFile = true;
            try
            {
                if (System.IO.File.Exists(excelWorkbookTemplate))
                {
                    System.IO.File.Copy(excelWorkbookTemplate, newCapacityCheckExcelWorkbook, overWriteExistingFile);
                    success = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("File " + excelWorkbookTemplate + " does not exist");
                }
            }
            catch { }
            return success;
        }

        /// <summary>
        /// Defined names of cells in the template workbook. The string values, not the constant
        /// names, must match the names in the template exactly, including spelling; for example,
        /// BarDiameter refers to the name "Diameter".
        /// </summary>
        public class NamedRange
        {
            // General
            public const string ReportName = "ReportName";
            /// <summary>
            /// Paired constants follow one pattern: the "Description" entry names a label cell, and
            /// the entry without it names the matching value cell.
            /// </summary>
            public const string LiftingLoopInformation = "LiftingLoopInformation";
            public const string OpeningAndRotationAngleDescription = "OpeningAndRotationAngleDescription";
            public const string OpeningAndRotationAngle = "OpeningAndRotationAngle";
            public const string BarDiameterDecription = "BarDiameterDecription";
            public const string BarDiameter = "Diameter";
            public const string BarGradeDescription = "BarGradeDescription";
            public const string BarGrade = "Grade";
            public const string SteelUltimateStrengthDescription = "SteelUltimateStrengthDescription";
            public const string SteelUltimateStrength = "SteelCaracteristicUltimateStrength";
            public const string PartialFactors = "PartialFactors";
            public const string PartialFactorForSelfWeightDescription = "PartialFactorForSelfWeightDescription";
            public const string PartialFactorForSelfWeight = "SelfWeightPartialFactor";
            public const string PartialFactorForLiveLoadDescription = "PartialFactorForLiveLoadDescription";
            public const string PartialFactorForLiveLoad = "LiveLoadPartialFactor";
            public const string DynamicCoefficientDescription = "DynamicCoefficientDescription";
            public const string DynamicCoefficient = "DynamicCoefficient";
            public const string LoadFactorDescription = "LoadFactorDescription";
            public const string LoadFactor = "LoadPartialFactor";
            public const string SteelPartialFactorDescription = "SteelPartialFactorDescription";
            public const string SteelPartialFactor = "SteelPartialFactor";
            public const string ConcretePartialFactorDescription = "ConcretePartialFactorDescription";
            public const string ConcretePartialFactor = "ConcretePartialFactor";

            // Calculation of Diameter Capacity
            public const string BarTensileResistanceCheck = "BarTensileResistanceCheck";
            public const string BarCrossSectionAreaDescription = "BarCrossSectionAreaDescription";
            public const string BarCrossSectionArea = "BarCrossSectionArea";
            public const string BarTensileForceCapacityDescription = "BarTensileForceCapacityDescription";
            public const string BarTensileForceCapacity = "BarTensionCapacity";

            // Calculation of Concrete Side Blow Out Capacity
            public const string SideBlowoutForceCheck = "SideBlowoutForceCheck";
            public const string ConcreteNominalCoverDescription = "ConcreteNominalCoverDescription";
            public const string ConcreteNominalCover = "NominalCover";
            public const string ConcreteCoverToleranceDescription = "ConcreteCoverToleranceDescription";
            public const string ConcreteCoverTolerance = "CoverTolerance";
            public const string ConcreteCoverMinimumDescription = "ConcreteCoverMinimumDescription";
            public const string ConcreteCoverMinimumValue = "ConcreteCoverMinimum";
            public const string ConcreteCoverPerDiameterDescription = "ConcreteCoverPerDiameterDescription";
            public const string ConcreteCoverPerDiameter = "CoverDividedByDiameterRatio";
            public const string SideBlowoutReductionFactorDescription = "SideBlowoutReductionFactorDescription";
            public const string SideBlowoutReductionFactor = "SideBlowoutReductionFactor";
            public const string ReducedForceDescription = "ReducedForceDescription";
            public const string ReducedForce = "ReducedForceForce";
            public const string LoopLiftingForce = "LoopLiftingForce";
            public const string LoopBranchLiftingForces = "LoopBranchLiftingForces";
            public const string BarTensileForceMaximumDescription = "BarTensileForceMaximumDescription";
            public const string BarTensileForceMaximum = "BarTensionDimensioningForce";

            // Calculation of Weight Taken by Lifting Loop
            public const string LoopBranchRelativeAngles = "LoopBranchRelativeAngles";
            public const string RelativeAngleLeftDescription = "RelativeAngleLeftDescription";
            public const string RelativeAngleLeft = "LeftBranchLiftingAngle";
            public const string RelativeAngleRightDescription = "RelativeAngleRightDescription";
            public const string RelativeAngleRight = "RightBranchLiftingAngle";
            public const string LiftingForceLeftBranchDescription = "LiftingForceLeftBranchDescription";
            public const string LiftingForceLeftBranch = "LeftBranchLiftingForce";
            public const string LiftingForceRightBranchDescription = "LiftingForceRightBranchDescription";
            public const string LiftingForceRightBranch = "RightBranchLiftingForce";
            public const string LiftingForceWholeLoopDescription = "LiftingForceWholeLoopDescription";
            public const string LiftingForceWholeLoop = "LiftingForce";
            public const string LoopLiftingAngleToVerticalDirectionDescription = "LoopLiftingAngleToVerticalDirectionDescription";
            public const string LoopLiftingAngleToVerticalDirection = "LiftingAngle";
            public const string CorrespondingSpreadAngleDescription = "CorrespondingSpreadAngleDescription";
            public const string CorrespondingSpreadAngle = "SpreadAngle";
            public const string ReductionFactorBySpreadAngleDescription = "ReductionFactorBySpreadAngleDescription";
            public const string ReductionFactorBySpreadAngle = "ReductionFactor";
            public const string SpreadAngleRangeDescription = "SpreadAngleRangeDescription";
            public const string SpreadAngleRange = "AngleRangeDescription";
            public const string OneLoopShareOfElementWeightDescription = "OneLoopShareOfElementWeightDescription";
            public const string OneLoopShareOfElementWeight = "OneLoopShareOfElementWeight";
            public const string CorrespondingElementMaximumWeightDescription = "CorrespondingElementMaximumWeightDescription";
            public const string CorrespondingElementMaximumWeight = "CorrespondingElementMaximumWeight";
        }


    }
}
