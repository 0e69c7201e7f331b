/*
 * Opens the RaltetixAN plug-in's dialog with TeklaHost.Program.Run --dialog and, while that call
 * blocks, uses a WinForms timer to act as the user. The timer finds the visible LanneRex form,
 * reads two fields, sets AnchorName, clicks Apply and then Cancel. The test then checks that the
 * attribute file was rewritten and runs the plug-in once more on that file to see the chosen
 * anchor inserted.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LiftingTools.Tests
{
    /// <summary>
    /// A plug-in's dialog opened by the host stand-in (TeklaHost --dialog): a value set in it and
    /// applied reaches the next run.
    /// </summary>
    [Collection("Tekla host")]
    public class PluginDialogTests
    {
        private static string Example(string name)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries to the folder holding LiftingTools.sln. If no folder
            // has it, GetDirectoryName reaches null and Path.Combine throws.
            while (!File.Exists(Path.Combine(folder, "LiftingTools.sln")))
                folder = Path.GetDirectoryName(folder);
            return Path.Combine(folder, "LanneRex", "example", name);
        }

        [Fact]
        public void AnchorSetInRaltetixANDialogReachesTheRun()
        {
            string plugin = typeof(LanneRex.RaltetixANLiftingAnchor).Assembly.Location;
            // Apply writes to this copy, so the example file itself is left as it is.
            string attributeFile = Path.GetTempFileName();
            File.Copy(Example("automatic.txt"), attributeFile, true);
            string shownAnchor = null, shownStrength = null;
            Exception failure = null;
            // This WinForms timer ticks on the thread running the dialog's message loop, so it can
            // touch the form while Program.Run blocks.
            Timer user = new Timer { Interval = 100 };
            user.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is LanneRex.LanneRex && f.Visible);
                if (dialog == null)
                    return;
                // Stopped before acting, so a later tick cannot click a second time.
                user.Stop();
                try
                {
                    Control[] controls = All(dialog).ToArray();
                    // The value control is taken as the one that follows its label in the
                    // depth-first order of All.
                    Func<string, Control> field = name => controls[Array.FindIndex(controls, c => c is Label && c.Text == name) + 1];
                    shownAnchor = field("AnchorName").Text;
                    shownStrength = field("ConcreteStrength").Text;
                    field("AnchorName").Text = "AN40";
                    // Apply writes the attribute file, and Cancel then closes the dialog so that
                    // Run returns.
                    controls.OfType<Button>().Single(b => b.Text == "Apply").PerformClick();
                    controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                }
                catch (Exception e)
                {
                    // Closed here, so that a failure ends the dialog instead of waiting in it.
                    failure = e;
                    dialog.Close();
                }
            };
            user.Start();
            Assert.Equal(0, TeklaHost.Program.Run(new[] { "--dialog", plugin, attributeFile }, new StringWriter()));
            user.Dispose();
            // An exception caught inside the tick is rethrown here, on the test's thread.
            if (failure != null)
                throw failure;

            Assert.Equal("Automatic", shownAnchor);
            // The dialog shows 30 while the file keeps ConcreteStrength=1.
            Assert.Equal("30", shownStrength);
            Assert.Equal(new[] { "AnchorName=AN40", "AnchorAttrFile=standard", "ConcreteStrength=1", "PercentOfElemWeight=50", "RebarPrefix=R", "RebarStartNumber=1", "RebarClass=7" }, File.ReadAllLines(attributeFile));
            StringWriter output = new StringWriter();
            TeklaHost.Program.Run(new[] { "--close-messages", plugin, Example("sandwich-wall.txt"), attributeFile }, output);
            Assert.Contains("Inserted Component #8 name=EB_AN40O", output.ToString());
        }

        /// <summary>
        /// Pre-order: each control comes just before its descendants, and field relies on this
        /// order.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }
    }
}
