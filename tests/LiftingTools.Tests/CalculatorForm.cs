using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The calculators' forms and the plug-ins' message boxes share one WinForms state (the open
// forms, the message loop), so no two tests run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LiftingTools.Tests
{
    /// <summary>
    /// Drives a capacity-check calculator's form (round bar or strand) through its own private steps, as its
    /// Form1_Load joins them, with the command line given as a string[] (the test runner's own
    /// command line cannot be replaced). The form is never shown, so Form1_Load does not run.
    /// </summary>
    internal static class CalculatorForm
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static object Call(object target, string method, params object[] arguments)
        {
            try
            {
                return target.GetType().GetMethod(method, Private).Invoke(target, arguments);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Private).GetValue(target);
        }

        /// <summary>
        /// Form1_Load's steps; arguments[0] stands for the executable, as in GetCommandLineArgs.
        /// </summary>
        public static void Load(Form form, params string[] arguments)
        {
            Type inputDataType = form.GetType().GetMethod("FillCapacityCheckReportDataList", Private).GetParameters()[0].ParameterType;
            object inputData = Activator.CreateInstance(inputDataType);
            Call(form, "SetTranslatedUserInterfaceTexts");
            Call(form, "FillAllCapacityCheckValuesInInputTabPage", new[] { "calculator.exe" }.Concat(arguments).ToArray(), inputData);
            Call(form, "UpdateCapacityCheckReport");
        }

        /// <summary>
        /// The grid's rows as description, symbol, value and unit.
        /// </summary>
        public static List<string[]> Grid(Form form)
        {
            DataGridView grid = Field<DataGridView>(form, "dataGridViewCalculation");
            return grid.Rows.Cast<DataGridViewRow>()
                .Select(row => row.Cells.Cast<DataGridViewCell>().Select(cell => (string)cell.Value ?? string.Empty).ToArray())
                .ToList();
        }

        /// <summary>
        /// The grid row of the report row whose value goes to this named range.
        /// </summary>
        public static string[] Row(Form form, string valueRange)
        {
            List<LiftingLoopCapacityCheck.RowInCapacityCheckCalculation> report = Field<List<LiftingLoopCapacityCheck.RowInCapacityCheckCalculation>>(form, "_capacityCheckReport");
            return Grid(form)[report.FindIndex(row => row.ValueExcelRange == valueRange)];
        }

        public static string Value(Form form, string valueRange)
        {
            return Row(form, valueRange)[2];
        }

        /// <summary>
        /// Runs the action; each message box it shows blocks in its own message loop, where a timer
        /// closes it. Returns their texts in order.
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> messages = new List<string>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        messages.Add((string)box.GetType().GetField("msgbox_text", Private).GetValue(box));
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        /// <summary>
        /// The named ranges of a workbook file that the Excel stand-in wrote: Name TAB Value lines.
        /// </summary>
        public static Dictionary<string, string> Workbook(string fileName)
        {
            return File.ReadAllLines(fileName).Select(line => line.Split('\t')).ToDictionary(cells => cells[0], cells => cells[1]);
        }
    }
}
