using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LiftingLoopCapacityCheck;

namespace LiftingLoopStrandCapacityCheckNamespace
{
    //*************************************************************************************
    // ExcelHandler part that writes the capacity check report into the workbook
    //*************************************************************************************
    public partial class ExcelHandler
    {
        #region Private functions

        //*************************************************************************************
        // WriteCheckResultsToExcelWorkbook writes every report row into its named ranges
        //*************************************************************************************
        private bool WriteCheckResultsToExcelWorkbook( List< RowInCapacityCheckCalculation > capacityCheckResults )
        {
            // The description goes into the range named by DescriptionExcelRange and the value
            // into ValueExcelRange. A row without a range name, such as a blank spacer or a
            // heading's value, leaves that cell out. The workbook is saved only if every range
            // was written, so false means nothing was saved.
            bool state = true;
            foreach( RowInCapacityCheckCalculation row in capacityCheckResults )
            {
                state = state && WriteToNamedRange( row.DescriptionExcelRange, row.Description ) &&
                    WriteToNamedRange( row.ValueExcelRange, row.Value );
            }

            if( state )
            {
                try
                {
                    _workbook.Save();
                }
                catch
                {
                    MessageBox.Show(@"Saving of the workbook failed!");
                    state = false;
                }
            }

            return state;
        }

        //*************************************************************************************
        // WriteToNamedRange writes the text into the named range of the open workbook
        //*************************************************************************************
        private bool WriteToNamedRange( String rangeName, String text )
        {
            // An empty range name writes nothing and succeeds. A name the workbook does not
            // define makes Excel throw, and the user is told which one.
            bool state = true;
            if( rangeName.Length == 0 ) return state;
            try
            {
                _applicationExcel.get_Range( rangeName, Type.Missing ).Value = text;
            }
            catch
            {
                MessageBox.Show(@"Writing to range " + rangeName + " failed!");
                state = false;
            }

            return state;
        }

        #endregion
    }
}
