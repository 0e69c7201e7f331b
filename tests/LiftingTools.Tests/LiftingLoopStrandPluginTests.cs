/*
 * Runs the strand-loop plug-in through PluginRun.Run on example wall models and checks the lines
 * the host prints. Each test passes attribute lines, either read from an example file or given
 * inline as "name=value", and then asserts on output lines by position or by prefix: output[1] is
 * the loop's carrier beam, then come the assembly change and the rebars. Report properties are
 * read afterwards from the live model through Identifiers built by reflection, so those reads
 * depend on the run having left its objects there. The calculator test changes the process-wide
 * XSBIN variable and clears it again in a finally block.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Tekla.Structures;
using Tekla.Structures.Model;
using Xunit;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The strand lifting-loop plug-in LiftingLoopStrand (LiftingLoopStrand_UI on LiftingLoopStrand_BL) run as Tekla runs it:
    /// through the host stand-in, on the example wall panels.
    /// </summary>
    [Collection("Tekla host")]
    public class LiftingLoopStrandPluginTests
    {
        private static string Example(string name)
        {
            return PluginRun.Example("LiftingLoopStrand_UI", name);
        }

        /// <summary>
        /// With no attributes the params array is empty rather than null, so PluginRun.Run still
        /// writes an attribute file, one with no lines.
        /// </summary>
        private static string[] RunPlugin(string model, params string[] attributes)
        {
            return PluginRun.Run(typeof(LiftingLoopStrand_UI_Namespace.LiftingLoopStrand), Example(model), attributes);
        }

        /// <summary>
        /// The example wall panel made the given length (so the given weight).
        /// </summary>
        private static string WallOfLength(int length)
        {
            // The length and a GUID in the name keep each run's copy apart from every other copy.
            string model = Path.Combine(Path.GetTempPath(), "strand-wall-" + length + "-" + Guid.NewGuid().ToString("N") + ".txt");
            // Only the exact text "6000 100 1500" is replaced. For example, WallOfLength(12000)
            // writes "12000 100 1500". If the example ever stops containing that triple, the copy
            // keeps the 6000 wall.
            File.WriteAllText(model, File.ReadAllText(Example("wall-panel.txt")).Replace("6000 100 1500", length + " 100 1500"));
            return model;
        }

        private static Identifier Id(int id)
        {
            // The Identifier constructor that takes an int is not public, so it is reached with
            // NonPublic binding flags. Id(4) names the object that the host prints as #4.
            return (Identifier)Activator.CreateInstance(typeof(Identifier), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { id }, null);
        }

        /// <summary>
        /// Reads the property from the model the run left behind. The bool result of
        /// GetReportProperty is ignored.
        /// </summary>
        private static string ReportString(int id, string name)
        {
            string value = string.Empty;
            new Model().SelectModelObject(Id(id)).GetReportProperty(name, ref value);
            return value;
        }

        [Fact]
        public void AutomaticLoopOnWallPanelIsOneBentStrandUnderItsTopPart()
        {
            // 9000 kg at a 50 % share: one 12.5 strand carries it.
            string[] output = RunPlugin("wall-panel.txt", File.ReadAllLines(Example("automatic.txt")));

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            // The carrier beam is as long as the strands are wide: 1506.25 - 1493.75 = 12.5, which
            // is one 12.5 strand.
            Assert.Equal("Inserted Beam #4 name=STRAND_LOOP profile=12.5*12.5 material=1630/1860 class=100 points=(1506.25, 100, 3143.75) (1493.75, 100, 3143.75) weight=0.015 partNumber=EB_LLS/1", output[1]);
            // The loop's own assembly #5 is added to the wall's assembly, and the rebar hangs on
            // the beam #4.
            Assert.Equal("Modified Assembly #2 main=#1 members=Assembly#5", output[2]);
            // The right leg stands vertical at radius + d/2 from the origin, the left one leans
            // 45° and would leave the wall through its end, so it bends 100 above it.
            Assert.Equal("Inserted SingleRebar #6 name=STRAND_LOOP size=12.5 grade=1630/1860 class=100 father=#4 prefix=EB_LLS start=1 bars=1 radius=48,48,48 onPlaneOffsets=0 "
                + "polygons=(359.771, 100, 1781.954) (114.905, 100, 1781.954) (1486.802, 100, 3153.851) (1556.25, 100, 3125.085) (1556.25, 100, 1974.695)", output[3]);
            // Pinning the line count makes sure no other object or message is printed.
            Assert.Equal(5, output.Length);
            // The description starts with the count and diameter and then the total strand length;
            // the bent loop ends in the suffix checked next.
            Assert.StartsWith("1xØ12.5, L = 3410.58", ReportString(4, "PRODUCT_DESCR"));
            Assert.EndsWith(", LISÄTAIVUTUS", ReportString(4, "PRODUCT_DESCR"));
        }

        [Theory]
        [InlineData(12000, 3)]
        public void AutomaticCountIsTheFirstThatCarriesTheWall(int wallLength, int strands)
        {
            // NumberOfStrands=0 leaves the count to the plug-in. The longer wall is heavier, so
            // more strands are needed.
            string[] output = RunPlugin(WallOfLength(wallLength), "NumberOfStrands=0", "GradeAndSize=3");

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            // The profile width grows with the count: 3 strands give 12.5*37.5. The trailing space
            // keeps a longer number from matching.
            Assert.Contains("profile=12.5*" + strands * 12.5 + " ", output[1]);
            Assert.Equal(strands, output.Count(l => l.StartsWith("Inserted SingleRebar")));
        }

        [Fact]
        public void GivenCountIsKeptEvenWhenFewerWouldDo()
        {
            string[] output = RunPlugin("wall-panel.txt", "NumberOfStrands=3", "GradeAndSize=3");

            string[] strands = output.Where(l => l.StartsWith("Inserted SingleRebar")).ToArray();
            Assert.Equal(3, strands.Length);
            // Side by side one diameter apart, centred on the loop plane.
            Assert.Contains("polygons=(317.345, 87.5, 1811.954)", strands[0]);
            Assert.Contains("polygons=(317.345, 112.5, 1811.954)", strands[2]);
        }

        [Fact]
        public void WhenNoCountCarriesTheWallOneShortStrandIsInsertedAndTheCheckFails()
        {
            // 10800 kg at a 50 % share is too much for even four 9.3 strands.
            string[] output = RunPlugin("heavy-wall.txt", "NumberOfStrands=0", "GradeAndSize=0");

            // Both boxes appear, in this order, and the run still inserts a loop.
            Assert.Equal(new[] { "Message box \"\": Capacity check failed!", "Message box \"\": Error occured in ModelObjectCreator class." }, output.Where(l => l.StartsWith("Message box")));
            // Even though the check failed, the inserted loop is a single 9.3 strand.
            Assert.Contains("profile=9.3*9.3 ", output[1]);
            // Anchored by the short length only: the left leg ends 40 below the wall top.
            Assert.Contains("polygons=(1792.013, 150, 3560) (1987.177, 150, 3755.164) (2054.65, 150, 3727.216) (2054.65, 150, 3571.716)", output.Single(l => l.StartsWith("Inserted SingleRebar")));
        }

        [Fact]
        public void StraightLoopsWithRecessOnHeavyWall()
        {
            // The steel edge beam (class 101) is left out of the weight: three 12.5 strands.
            string[] output = RunPlugin("heavy-wall.txt", File.ReadAllLines(Example("recess.txt")));

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            // This order shows the recess being made: a temporary PRMD beam #6 is inserted, the
            // wall #1 is cut with it, and the beam is then deleted.
            Assert.StartsWith("Inserted Beam #6 name= profile=PRMD", output[1]);
            Assert.Contains("Inserted BooleanPart #8 father=#1", output[2]);
            Assert.StartsWith("Deleted Beam #6", output[3]);
            Assert.Contains("profile=12.5*37.5 ", output[4]);
            string[] strands = output.Where(l => l.StartsWith("Inserted SingleRebar")).ToArray();
            Assert.Equal(3, strands.Length);
            // Each polygon point opens one parenthesis, so every strand has four points, one fewer
            // than the bent loop of the automatic test.
            Assert.All(strands, s => Assert.Equal(4, s.Split('(').Length - 1));
            Assert.StartsWith("3xØ12.5, L = 2926.49", ReportString(9, "PRODUCT_DESCR"));
            Assert.DoesNotContain("LISÄTAIVUTUS", ReportString(9, "PRODUCT_DESCR"));
        }

        [Fact]
        public void UnknownGradeAndSizeIsRejected()
        {
            string[] output = RunPlugin("wall-panel.txt", File.ReadAllLines(Example("unknown-grade.txt")));

            // Skip(1) drops the leading line. Nothing is inserted: only the error box follows, and
            // the run still returns True.
            Assert.Equal(new[] { "Message box \"\": Error occured in ModelObjectCreator class.", "Run returned True" }, output.Skip(1));
        }

        [Fact]
        public void BendingRadiusUnderFiftyIsRaisedToFifty()
        {
            string[] output = RunPlugin("wall-panel.txt", "BendingRadius=30");

            Assert.Equal("Message box \"Warning\": Selected bending radius was too small, using minimum value of 50.", output[1]);
            // The loop beam lands on the same points as in the automatic test.
            Assert.Contains("points=(1506.25, 100, 3143.75) (1493.75, 100, 3143.75)", output[2]);
        }

        /// <summary>
        /// A stand-in program under the calculator's name in the folder the plug-in builds from
        /// XSBIN writes the arguments it gets, so no window opens.
        /// </summary>
        [Fact]
        public void OpenCalculatorStartsItWithThePluginsNineteenValues()
        {
            // A unique XSBIN folder holds the program at
            // XSBIN/applications/RT_Betoniteollisuus/LiftingLoopStrandCapacityCheck/LiftingLoopStrandCapacityCheck.exe.
            string bin = Path.Combine(Path.GetTempPath(), "xsbin-" + Guid.NewGuid().ToString("N"));
            string parent = Path.Combine(Path.Combine(bin, "applications"), "RT_Betoniteollisuus");
            string folder = Path.Combine(parent, "LiftingLoopStrandCapacityCheck");
            Directory.CreateDirectory(folder);
            string script = Path.Combine(folder, "LiftingLoopStrandCapacityCheck.exe");
            // The script writes to a temporary name and then renames it, so the polling below
            // never reads a half-written file. Because of the "../" paths, arguments.txt only
            // lands in parent when the program is started with its own folder as the working
            // directory.
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > ../arguments.tmp && mv ../arguments.tmp ../arguments.txt\n");
            // The script is a shell script, so it must be marked executable to start.
            Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("XSBIN", bin);
            try
            {
                RunPlugin("wall-panel.txt", File.ReadAllLines(Example("open-calculator.txt")));
            }
            finally
            {
                // XSBIN is cleared even when the run throws, so later tests in the process do not
                // see it.
                Environment.SetEnvironmentVariable("XSBIN", null);
            }

            string arguments = Path.Combine(parent, "arguments.txt");
            // The program runs apart from the plug-in, so this waits up to 100 × 100 ms = 10 s for
            // the file to appear.
            for (int i = 0; i < 100 && !File.Exists(arguments); i++)
                Thread.Sleep(100);
            Thread.Sleep(100);
            // There are seventeen values, then the example folder joined with "\Analysis", then
            // the GUID of the loop beam #4: nineteen in all.
            Assert.Equal("45 22.5 1 12.5 1630/1860 Yes Yes 1.6 Yes 20 93.75 93.75 10 45 65 50 English " + Path.GetDirectoryName(Example("wall-panel.txt")) + "\\Analysis " + new Model().GetGUIDByIdentifier(Id(4)),
                File.ReadAllText(arguments).Trim());
        }
    }
}
