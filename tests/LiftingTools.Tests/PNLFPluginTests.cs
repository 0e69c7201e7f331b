/*
 * Runs the PNLF plug-in through PluginRun.Run on sandwich-wall models and checks the printed lines
 * for the loop's shell polybeam, the properties set on it, the assembly and the bars hung on it.
 * Shell picks out the single inserted PolyBeam, and the other tests read the loop type and contour
 * from it. One theory writes its own three-layer wall with picks, so the insulation thickness can
 * vary, and then recomputes the pipe length from the shell contour.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The PNLF lifting-loop plug-in (PNLF_UI on PNLF_BL) run as Tekla runs it: through the host stand-in,
    /// on the example sandwich walls.
    /// </summary>
    [Collection("Tekla host")]
    public class PNLFPluginTests
    {
        private static string Example(string name)
        {
            return PluginRun.Example("PNLF_UI", name);
        }

        private static string[] RunPlugin(string model, params string[] attributes)
        {
            // An empty params array still produces an empty attribute file, not the "no file"
            // case.
            return PluginRun.Run(typeof(PNLF_UI_Namespace.PluginMain), Example(model), attributes);
        }

        private static string Shell(string[] output)
        {
            // Single fails the test if the run inserts no polybeam or more than one.
            return output.Single(l => l.StartsWith("Inserted PolyBeam"));
        }

        [Fact]
        public void AutomaticLoopGetsShellInTheInnerWallsCastUnitAndBentBars()
        {
            string[] output = RunPlugin("sandwich-wall.txt", File.ReadAllLines(Example("automatic.txt")));

            // 5549 kg at a 50 % share needs a loop for 5549 kg: PNLF3 carries 5300, PNLF4 6400.
            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            // Across the 150 insulation, 40 into each wall; the top 6.5 below the picked edge.
            Assert.Contains("name=PNLF4_E150 profile=D22*13*22*13 material=Steel_Undefined class=100 contour=(1000, 335.5, 2155.573) (1000, 335.5, 2393.5) (1000, 114.5, 2393.5) (1000, 114.5, 2155.573)", Shell(output));
            // The shell inserted as #8 is modified afterwards with the product properties.
            Assert.Contains("PRODUCT_DESCR=Lifting loop PRODUCT_CODE=Telraria PNLF4 E150 PRODUCT_WEIGHT=3.2", output.Single(l => l.StartsWith("Modified PolyBeam #8")));
            // The loop's own assembly #9 joins the wall's cast unit next to the wall beams #3 and
            // #5.
            Assert.Contains("main=#1 members=Beam#3,Beam#5,Assembly#9", output.Single(l => l.StartsWith("Modified Assembly")));
            // The cross bar sits 6.5 inside the shell legs: 335.5 - 6.5 = 329 and 114.5 + 6.5 =
            // 121.
            Assert.Contains("size=16 grade=Undefined class=100 father=#8 prefix=EB_PNLF4_E150 start=1 bars=1 radius= onPlaneOffsets=0 polygons=(1000, 329, 2283) (1000, 121, 2283)", output.Single(l => l.StartsWith("Inserted SingleRebar #10")));

            // Two bars a side, bent 500 below the top; each leg is (2440 - 600) / 2 = 920 long.
            string[] bars = output.Where(l => l.StartsWith("Inserted SingleRebar")).Skip(1).ToArray();
            Assert.Equal(4, bars.Length);
            Assert.All(bars, b => Assert.Contains("size=9 grade=Undefined class=100 father=#8 prefix=EB_PNLF4_E150 start=1 bars=1 radius=45", b));
            // The 9 bars lie a half-diameter on either side of the shell plane x = 1000, so 1004.5
            // here and 995.5 in bars[3], each on one shell leg (y 335.5 or 114.5).
            Assert.Contains("polygons=(1004.5, 335.5, 2155.573) (1004.5, 335.5, 1904.5) (1694.673, 335.5, 1904.5)", bars[0]);
            Assert.Contains("polygons=(995.5, 114.5, 2155.573) (995.5, 114.5, 1904.5) (1685.673, 114.5, 1904.5)", bars[3]);
        }

        [Theory]
        [InlineData(0, "PNLF4")]
        [InlineData(2, "PNLF5")]
        [InlineData(4, "PNLF6")]
        public void SpreadAngleIndexSetsTheMassLimitOfTheAutomaticType(int spreadAngleIndex, string loopType)
        {
            // 5549 kg: at 0 degrees PNLF4 carries 6400, at 60 only 5500 (PNLF5 8300), at 120
            // PNLF5 only 4800 (PNLF6 6800).
            string[] output = RunPlugin("sandwich-wall.txt", "SpreadAngle=" + spreadAngleIndex);

            // The trailing space after "_E150" keeps a longer name from matching.
            Assert.Contains("name=" + loopType + "_E150 ", Shell(output));
        }

        [Theory]
        [InlineData(100)]
        public void ThinInsulationShellPipeHasTheDesignLength(int insulation)
        {
            string model = Path.Combine(Path.GetTempPath(), "pnlf-wall-" + insulation + "-" + Guid.NewGuid().ToString("N") + ".txt");
            // The layers stack along y from 0. Inner is 0–150 (centre 75), insulation is 150–250
            // for 100 (centre 150 + 100/2 = 200), and outer is 250–330 (centre 190 + 100 = 290).
            // The two picked points lie on the top edge at z 2400.
            File.WriteAllLines(model, new[]
            {
                "beam inner SEINA 2400*150 C30/37 1  0 75 1200   4000 75 1200",
                string.Format("beam insulation ERISTE 2400*{0} EPS 3  0 {1} 1200   4000 {1} 1200", insulation, 150 + insulation / 2.0),
                string.Format("beam outer SEINA 2400*80 C30/37 1  0 {0} 1200   4000 {0} 1200", 190 + insulation),
                "assembly inner insulation outer",
                "pick inner", "pick outer", "pick 1000 0 2400", "pick 1100 0 2400",
            });
            string shell = Shell(RunPlugin(model));

            // Two legs and the half circle between them, whose radius is half the legs' distance:
            // the design pipe length 600 plus the 2 mm gap at the top.
            double[][] points = shell.Substring(shell.IndexOf("contour=") + 8).Split(')')
                .Where(p => p.Contains("(")).Take(4)
                .Select(p => p.Substring(p.IndexOf('(') + 1).Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray()).ToArray();
            // Points 1 and 2 are the tops of the two legs, so half their y distance is the arc's
            // radius.
            double radius = Math.Abs(points[1][1] - points[2][1]) / 2;
            // The pipe is two straight legs, each from the start point's z up to where the arc
            // begins, plus the half circle π·r.
            double pipe = 2 * (points[1][2] - radius - points[0][2]) + Math.PI * radius;
            // This is compared to one decimal place.
            Assert.Equal(602, pipe, 1);
        }

        [Fact]
        public void ShareBelowTenPercentWarnsAndTheGivenTypeIsKept()
        {
            string[] output = RunPlugin("thick-insulation-wall.txt", File.ReadAllLines(Example("pnlf2-low-share.txt")));

            Assert.Equal("Message box \"Warning\": The selected 'Loop Share of Element Weight' is smaller than 10%.", output[1]);
            // Above 200 the shell has side bends; from 239.5 the pipe is 840 and the straight legs
            // (2050 - 840) / 2 = 605 long.
            Assert.Contains("name=PNLF2_E240 profile=D13*13*13*13 material=Steel_Undefined class=100 contour=(1500, -124.5, 2625.067) (1500, -124.5, 2776.666) (1500, -249.689, 2993.5) (1500, -310.311, 2993.5) (1500, -435.5, 2776.666) (1500, -435.5, 2625.067)", Shell(output));
            // The first straight leg runs 2625.067 - 2020.067 = 605 down from the shell's end.
            Assert.Contains("polygons=(1500, -124.5, 2625.067) (1500, -124.5, 2020.067)", output.Single(l => l.StartsWith("Inserted SingleRebar #11")));
            Assert.Equal(3, output.Count(l => l.StartsWith("Inserted SingleRebar")));
        }

        [Theory]
        [InlineData("sandwich-wall.txt", "The picked lifting loop is to weak for the selected element.", "LoopDimensionsType=1", "LoopType=0")]
        [InlineData("thick-insulation-wall.txt", "Lifting force is too high for the strongest loop type.", "PercentOfElemWeight=100")]
        public void TooWeakLoopGivesAnErrorAndPNLF1IsStillInserted(string model, string error, params string[] attributes)
        {
            // Error and model come from the inline data; the rest of the theory's data goes in as
            // attribute lines.
            string[] output = RunPlugin(model, attributes);

            Assert.Contains("Message box \"Error\": " + error, output);
            // After the error the run does not stop: a PNLF1 shell is still inserted.
            Assert.Contains("name=PNLF1_E", Shell(output));
        }
    }
}
