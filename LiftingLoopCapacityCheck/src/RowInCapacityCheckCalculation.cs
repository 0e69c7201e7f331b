/*
 * Holds one row of a lifting-loop capacity report as strings: a description and a value, each with
 * the name of the Excel range it is written to, plus a symbol, a unit and a red-highlight flag.
 * The ExcelHandler writers read both range names and skip a cell whose name is empty. Every
 * constructor sets the range names to a string, never null, and that matters because
 * WriteToNamedRange reads rangeName.Length before anything else.
 */
namespace LiftingLoopCapacityCheck
{
    //A structure that defines often used parameters in the Excel sheet rows

    public class RowInCapacityCheckCalculation
    {

        private string _description;
        private string _decriptionExcelRange;
        private string _symbol;
        private string _value;
        private string _valueExcelRange;
        private string _unit;
        private bool _hilightRed;

        public RowInCapacityCheckCalculation()
        {
            _description = string.Empty;
            _decriptionExcelRange = string.Empty;
            _symbol = string.Empty;
            _value = string.Empty;
            _valueExcelRange = string.Empty;
            _unit = string.Empty;
            _hilightRed = false;
        }


        /// <summary>
        /// For a heading or label row. Only the description is given, so ValueExcelRange stays
        /// empty and the writer leaves the value cell out.
        /// </summary>
        public RowInCapacityCheckCalculation(
            string description
            ,string descriptionExcelRange
        )
        {
            _description = description;
            _decriptionExcelRange = descriptionExcelRange;
            _symbol = string.Empty;
            _value = string.Empty;
            _valueExcelRange = string.Empty;
            _unit = string.Empty;
            _hilightRed = false;
        }


        /// <summary>
        /// HilightRed is not assigned here and keeps the bool default, false, the same value the
        /// shorter constructors set.
        /// </summary>
        public RowInCapacityCheckCalculation(
            string description
            ,string descriptionExcelRange
            ,string symbol
            ,string value
            ,string valueExcelRange
            ,string unit
        )
        {
            _description = description;
            _decriptionExcelRange = descriptionExcelRange;
            _symbol = symbol;
            _value = value;
            _valueExcelRange = valueExcelRange;
            _unit = unit;
        }


        public RowInCapacityCheckCalculation(
            string description
            ,string descriptionExcelRange
            ,string symbol
            ,string value
            ,string valueExcelRange
            ,string unit
            ,bool hilightRed
        )
        {
            _description = description;
            _decriptionExcelRange = descriptionExcelRange;
            _symbol = symbol;
            _value = value;
            _valueExcelRange = valueExcelRange;
            _unit = unit;
            _hilightRed = hilightRed;
        }


        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Must not be null. WriteToNamedRange checks only for Length == 0, which means "no cell",
        /// so an empty string is the way to leave the description out.
        /// </summary>
        public string DescriptionExcelRange
        {
            get
            {
                return _decriptionExcelRange;
            }
            set
            {
                _decriptionExcelRange = value;
            }
        }

        public string Symbol
        {
            get
            {
                return _symbol;
            }
            set
            {
                _symbol = value;
            }
        }

        /// <summary>
        /// Kept as text. WriteToNamedRange assigns this string to the range's Value as it stands.
        /// </summary>
        public string Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
            }
        }

        /// <summary>
        /// Same rule as DescriptionExcelRange. An empty name keeps the value out of the sheet, as
        /// for heading rows.
        /// </summary>
        public string ValueExcelRange
        {
            get
            {
                return _valueExcelRange;
            }
            set
            {
                _valueExcelRange = value;
            }
        }

        public string Unit
        {
            get
            {
                return _unit;
            }
            set
            {
                _unit = value;
            }
        }

        public bool HilightRed
        {
            get
            {
                return _hilightRed;
            }
            set
            {
                _hilightRed = value;
            }
        }
    }
}
