using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;
using static LiftingTools.Tests.PluginRun;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The round-bar lifting-loop plug-in and the SA loop plug-in, both on the
    /// round-bar business layer IxnovanSALoop_BL, run as Tekla runs them: through the host stand-in, on the
    /// example wall panel (6000 x 3000 x 200, 9000 kg).
    /// </summary>
    [Collection("Tekla host")]
    public class RoundBarLoopPluginTests
    {
        private const string ROUND_BAR = "LiftingLoopRoundBar_UI";
        private const string SA_LOOP = "IxnovanSALoop_UI";

        /// <summary>
        /// Runs the plug-in of the folder on its example wall with the given attribute lines and
        /// returns what the host printed.
        /// </summary>
        private static string[] RunPlugin(string folder, params string[] attributes)
        {
            return Run(folder == ROUND_BAR ? typeof(LiftingLoopRoundBar_UI_Namespace.LiftingLoopRoundBar) : typeof(RalvaDex.IxnovanSALoop), Example(folder, "wall-panel.txt"), attributes);
        }

        [Fact]
        public void RoundBarDefaultsTakeTheFirstSizeStrongEnoughWithStraightHookedLegs()
        {
            string[] output = RunPlugin(ROUND_BAR, File.ReadAllLines(Example(ROUND_BAR, "automatic.txt")));

            // 50 % of 9000 kg at 1.6 is 92 kN: a 20 bar carries 78 kN at 45/22.5, a 25 bar 118 kN.
            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            Assert.Contains("name=LIFTING_LOOP profile=25*25 material=S235J2+N class=100 points=(1512.5, 100, 3087.5) (1487.5, 100, 3087.5)", Line(output, "Inserted Beam #4"));
            Assert.Contains("members=Assembly#5", Line(output, "Modified Assembly #2"));
            string bar = Line(output, "Inserted SingleRebar");
            Assert.Contains("size=25 grade=S235J2+N class=100 father=#4 prefix=RB start=1 bars=1 radius=62.5,62.5,62.5,62.5,62.5,62.5", bar);
            // Both straight legs end 500 + 12.5 below the top face; the right one is vertical.
            Assert.Contains("(868.934, 100, 2487.5) (1482.403, 100, 3100.969) (1575, 100, 3062.613) (1575, 100, 2487.5)", bar);
        }

        /// <summary>
        /// A stand-in program under the calculator's name in the folder the plug-in builds from
        /// XSBIN writes the arguments it gets, so no window opens.
        /// </summary>
        [Fact]
        public void OpenCalculatorStartsItWithThePluginsTwelveValues()
        {
            string bin = Path.Combine(Path.GetTempPath(), "xsbin-" + Guid.NewGuid().ToString("N"));
            string folder = Path.Combine(bin, "applications", "RT_Betoniteollisuus", "LiftingLoopRoundBarCapacityCheck");
            Directory.CreateDirectory(folder);
            string script = Path.Combine(folder, "LiftingLoopRoundBarCapacityCheck.exe");
            File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > ../arguments.tmp && mv ../arguments.tmp ../arguments.txt\n");
            Process.Start("chmod", "+x " + script).WaitForExit();
            Environment.SetEnvironmentVariable("XSBIN", bin);
            try
            {
                RunPlugin(ROUND_BAR, File.ReadAllLines(Example(ROUND_BAR, "automatic.txt")).Concat(new[] { "OpenCapacityCalc=1" }).ToArray());
            }
            finally
            {
                Environment.SetEnvironmentVariable("XSBIN", null);
            }

            string arguments = Path.Combine(Path.GetDirectoryName(folder), "arguments.txt");
            for (int i = 0; i < 100 && !File.Exists(arguments); i++)
                Thread.Sleep(100);
            Thread.Sleep(100);
            Assert.StartsWith("45 22.5 25 S235J2+N 1.6 87.5 10 45 50 English " + Path.GetDirectoryName(Example(ROUND_BAR, "wall-panel.txt")) + "\\Analysis ", File.ReadAllText(arguments).Trim());
        }

        /// <summary>
        /// A bent side that can fold keeps the user's depth (150 + 8) and folds the rest of the
        /// 600 anchoring length; one that cannot (depth 500, anchoring 300) ends where its
        /// anchoring runs out: (300 + 40 + 8) * cos 30 = 301.4 below the top face. At depth 480
        /// the rest of the 600 is shorter than the fold's two bends, so that side cannot fold.
        /// </summary>
        [Theory]
        [InlineData(150, 600, 10, "(852.932, 100, 2842) (1327.95, 100, 2842) (1472.287, 100, 3092) (1527.713, 100, 3092) (1672.05, 100, 2842) (2147.068, 100, 2842)")]
        [InlineData(480, 600, 8, "(1029.602, 100, 2584.385) (1029.602, 100, 2476.672) (1095.171, 100, 2438.816) (1472.287, 100, 3092)")]
        [InlineData(500, 300, 8, "(1245.171, 100, 2698.623) (1472.287, 100, 3092) (1527.713, 100, 3092) (1754.829, 100, 2698.623) (1820.398, 100, 2736.48)")]
        public void SideIsFoldedOnlyWhenTheAnchoringLengthReachesPastTheUsersDepth(int depth, int anchoring, int points, string polygon)
        {
            string[] output = RunPlugin(ROUND_BAR, "AnchorTopOption=3", "AnchorLeftSkew=1", "AnchorRightSkew=1", "AnchorLeftVertLen=" + depth, "AnchorRightVertLen=" + depth,
                "AnchorLengthType=1", "AnchorLength=" + anchoring, "AnchorGrade=1", "AnchorSize=3", "PercentOfElemWeight=25");

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            string bar = Line(output, "Inserted SingleRebar");
            Assert.Contains(polygon, bar);
            Assert.Equal(points, bar.Substring(bar.IndexOf("polygons=")).Count(c => c == '('));
        }

        [Fact]
        public void RecessIsCutFromThePickedPart()
        {
            string[] output = RunPlugin(ROUND_BAR, File.ReadAllLines(Example(ROUND_BAR, "bent-16-recess.txt")));

            Assert.Contains("father=#1 operative= profile=PRMD230.525588832576*40*284.525588832576*94 class=BlOpCl", Line(output, "Inserted BooleanPart"));
            Assert.Contains(output, l => l.StartsWith("Deleted Beam #4"));
        }

        [Fact]
        public void GivenSizeTooWeakIsInsertedWithTheCapacityError()
        {
            string[] output = RunPlugin(ROUND_BAR, "AnchorSize=1");

            Assert.Contains("size=10 grade=S235J2+N", Line(output, "Inserted SingleRebar"));
            Assert.Contains("Message box \"\": Capacity check failed!", output);
        }

        [Theory]
        [InlineData(ROUND_BAR, "AnchorGrade=7")]
        [InlineData(SA_LOOP, "AnchorLeftSkew=5")]
        public void InputOutsideTheListsIsRejectedAndNothingInserted(string folder, string attribute)
        {
            string[] output = RunPlugin(folder, attribute);

            Assert.Contains("Message box \"\": Error occured in ModelObjectCreator class.", output);
            Assert.DoesNotContain(output, l => l.StartsWith("Inserted"));
        }

        [Fact]
        public void SALoopDefaultsTakeTheBrochureLoopForTheElementWeight()
        {
            string[] output = RunPlugin(SA_LOOP, File.ReadAllLines(Example(SA_LOOP, "automatic.txt")));

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            Assert.Contains("name=IXNOVAN_SA_25_L profile=25*25 material=S235JR class=100", Line(output, "Inserted Beam #4"));
            string bar = Line(output, "Inserted SingleRebar");
            Assert.Contains("name=IXNOVAN_SA_25_L size=25 grade=S235JR class=100 father=#4 prefix=SA", bar);
            // Opening 30 without rotation: both legs lean 15 degrees.
            Assert.Contains("(1281.681, 100, 2487.5) (1442.45, 100, 3087.5) (1557.55, 100, 3087.5) (1718.319, 100, 2487.5)", bar);
        }

        [Fact]
        public void GivenSALoopTooWeakIsInsertedWithTheCapacityError()
        {
            string[] output = RunPlugin(SA_LOOP, "AnchorSize=3");

            Assert.Contains("name=IXNOVAN_SA_16 size=16", Line(output, "Inserted SingleRebar"));
            Assert.Contains("Message box \"\": Capacity check failed!", output);
        }
    }
}
