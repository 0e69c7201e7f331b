using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace LiftingTools.Tests
{
    /// <summary>
    /// Runs a plug-in as Tekla runs it, through the host stand-in, and finds the examples beside it.
    /// </summary>
    internal static class PluginRun
    {
        /// <summary>
        /// An example file of a numbered folder; a full path as name stays as it is.
        /// </summary>
        public static string Example(string folder, string name)
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "LiftingTools.sln")))
                root = Path.GetDirectoryName(root);
            return Path.Combine(root, folder, "example", name);
        }

        /// <summary>
        /// Runs the plug-in of the type's assembly on the model with the given attribute lines
        /// (null: no attribute file) and returns what the host printed.
        /// </summary>
        public static string[] Run(Type plugin, string model, string[] attributes)
        {
            List<string> args = new List<string> { "--close-messages", plugin.Assembly.Location, model };
            if (attributes != null)
            {
                args.Add(Path.GetTempFileName());
                File.WriteAllLines(args[3], attributes);
            }
            StringWriter output = new StringWriter();
            Assert.Equal(0, TeklaHost.Program.Run(args.ToArray(), output));
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string Line(string[] output, string start)
        {
            return output.Single(l => l.StartsWith(start));
        }
    }
}
