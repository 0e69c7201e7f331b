// Stands in for Microsoft.Office.Interop.Excel, the Excel interop assembly that
// LiftingLoopStrandCapacityCheck uses; Excel cannot run here. Only the members that it calls:
// the workbook is the plain text file that WorkbookFile reads, and what the program writes into
// its named ranges is saved into that file.
using ExcelStandIn;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks _workbooks = new Workbooks();

        public bool Visible { get; set; }

        public Workbooks Workbooks
        {
            get { return _workbooks; }
        }

        /// <summary>
        /// Finds a named range of the workbook opened last, as Excel does in its active workbook.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            return new Range(_workbooks.Active.File, _workbooks.Active.File.FindName(Cell1));
        }
    }

    public class Workbooks
    {
        internal Workbook Active;

        /// <summary>
        /// Only Filename is used; the other arguments set Excel's open options.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter, object AddToMru)
        {
            Active = new Workbook(new WorkbookFile(Filename));
            return Active;
        }
    }

    public class Workbook
    {
        internal readonly WorkbookFile File;

        internal Workbook(WorkbookFile file)
        {
            File = file;
        }

        public void Save()
        {
            File.Save();
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (true.Equals(SaveChanges))
                File.Save();
        }
    }

    public class Range
    {
        private readonly WorkbookFile _file;
        private readonly string _name;

        internal Range(WorkbookFile file, string name)
        {
            _file = file;
            _name = name;
        }

        public object Value
        {
            get { return _file.GetValue(_name); }
            set { _file.SetValue(_name, value); }
        }
    }
}
