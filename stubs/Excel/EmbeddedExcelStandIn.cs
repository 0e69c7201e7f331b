// Stands in for Excel's Application and Workbook, which LiftingLoopRoundBarCapacityCheck
// uses beside its own embedded interop declarations (Excel.Workbooks, Excel.Range and
// Excel._Workbook in its ExcelHandler.cs); Excel cannot run here. Plain classes implement those
// declarations, with only the members that it calls: the workbook is the plain text file that
// WorkbookFile reads, and what the program writes into its named ranges is saved into that file.
using ExcelStandIn;

namespace Excel
{
    public class Application
    {
        private readonly WorkbooksStandIn _workbooks = new WorkbooksStandIn();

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
            return new RangeStandIn(_workbooks.Active.File, _workbooks.Active.File.FindName(Cell1));
        }
    }

    public class Workbook : _Workbook
    {
        internal readonly WorkbookFile File;

        internal Workbook(WorkbookFile file)
        {
            File = file;
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (true.Equals(SaveChanges))
                File.Save();
        }

        public void Save()
        {
            File.Save();
        }
    }

    internal class WorkbooksStandIn : Workbooks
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

        public System.Collections.IEnumerator GetEnumerator()
        {
            return new Workbook[] { Active }.GetEnumerator();
        }
    }

    internal class RangeStandIn : Range
    {
        private readonly WorkbookFile _file;
        private readonly string _name;

        internal RangeStandIn(WorkbookFile file, string name)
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
