using System;
using System.Collections.Generic;

using LiftingLoopCapacityCheck;

namespace LiftingLoopRoundBarCapacityCheckNamespace
{
    public partial class ExcelHandler
    {
        /// <summary>
        /// Writes every report row into the open workbook: the description into the range named by
        /// DescriptionExcelRange and the value into ValueExcelRange. A row without a range name,
        /// such as a blank spacer or a heading's value, leaves that cell out. The workbook is saved
        /// only if every range was written, so false means nothing was saved.
        /// </summary>
        bool WriteCheckResultsToExcelWorkbook(List<RowInCapacityCheckCalculation> capacityCheckResults)
        {
            bool success = true;
            foreach (RowInCapacityCheckCalculation row in capacityCheckResults)
            {
                success = success && WriteToNamedRange(row.DescriptionExcelRange, row.Description) && WriteToNamedRange(row.ValueExcelRange, row.Value);
            }
            if (success)
            {
                try
                {
                    _workbook.Save();
                }
                catch
                {
                    System.Windows.Forms.MessageBox.Show("Saving of the workbook failed!");
                    success = false;
                }
            }
            return success;
        }

        /// <summary>
        /// An empty range name writes nothing and succeeds. A name the workbook does not define
        /// makes Excel throw, and the user is told which one.
        /// </summary>
        bool WriteToNamedRange(string rangeName, string text)
        {
            bool success = true;
            if (rangeName.Length == 0)
                return success;
            try
            {
                _applicationExcel.get_Range(rangeName, Type.Missing).Value = text;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Writing to range " + rangeName + " failed!");
                success = false;
            }
            return success;
        }
    }
}
