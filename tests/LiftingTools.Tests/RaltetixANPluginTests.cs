using System;
using System.IO;
using System.Linq;
using Xunit;
using static LiftingTools.Tests.PluginRun;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The RaltetixAN anchor plug-in (LanneRex on TorlaRa) run as Tekla runs it: through the host stand-in,
    /// on the example sandwich walls.
    /// </summary>
    [Collection("Tekla host")]
    public class RaltetixANPluginTests
    {
        private static string Example(string name)
        {
            return PluginRun.Example("LanneRex", name);
        }

        /// <summary>
        /// Attribute lines: none means no attribute file.
        /// </summary>
        private static string[] RunPlugin(string model, params string[] attributes)
        {
            return PluginRun.Run(typeof(LanneRex.RaltetixANLiftingAnchor), Example(model), attributes.Length > 0 ? attributes : null);
        }

        [Fact]
        public void AutomaticAnchorOnThinWallGetsThickeningCutStirrupsAndHorizontalBars()
        {
            string[] output = RunPlugin("sandwich-wall.txt", File.ReadAllLines(Example("automatic.txt")));

            // 8604 kg at a 50 % share is 43 kN: only AN60 (60 kN in _30 concrete) carries it, and
            // the 120 inner wall is thinner than AN60 wants.
            Assert.Contains("Message box \"Error\": Inner panel is too thin for AN60.", output);
            Assert.Contains("name=EB_AN60O number=-1 attributes=standard input=(1500, 140, 3000) (1400, 140, 3000)", Line(output, "Inserted Component"));
            // The 120 wall is thickened to 140 by a plate in the cast unit, cut from the insulation.
            string thickening = Line(output, "Inserted ContourPlate #9");
            Assert.Contains("name=PAKSUNNOS profile=PL20 material=C30/37 class=1 contour=(900, 130, 3000) (2100, 130, 3000) (2100, 130, 2400) (900, 130, 2400)", thickening);
            Assert.Contains("members=Beam#3,Beam#5,ContourPlate#9,Component#8", output.Last(l => l.StartsWith("Modified Assembly")));
            Assert.Contains("father=#3 operative=PAKSUNNOS profile=PL20 class=BlOpCl", Line(output, "Inserted BooleanPart"));
            Assert.Contains(output, l => l.StartsWith("Deleted ContourPlate #11"));

            string[] bars = output.Where(l => l.StartsWith("Inserted RebarGroup")).ToArray();
            Assert.Equal(2, bars.Length);
            Assert.Contains("size=10 grade=A500HW class=7 father=#1 prefix=R start=1 bars=2 radius=20 onPlaneOffsets=20", bars[0]);
            Assert.Contains("polygons=(1800, 0, 2400) (1800, 0, 3000) (1800, 140, 3000) (1800, 140, 2400)", bars[0]);
            // The horizontal bars lie inside the stirrups: cover 20 plus the stirrup's 10.
            Assert.Contains("onPlaneOffsets=30 polygons=(2050, 0, 3000) (950, 0, 3000) from=(1500, 0, 3000) to=(1500, 140, 3000)", bars[1]);
            Assert.Contains("fromPlaneOffset=30", bars[1]);
        }

        [Fact]
        public void UnsetFieldsTakeDefaultsAndAutomaticTakesTheFirstSizeStrongEnough()
        {
            // No attribute file: Automatic in _20 concrete at a 50 % share of 5779 kg is 28.9 kN,
            // too much for AN25 (25), enough for AN40 (40). The 160 wall needs no thickening.
            string[] output = RunPlugin("thick-wall.txt");

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            // +X of the plug-in is global -X here, away from the centre of gravity: "V".
            Assert.Contains("name=EB_AN40V number=-1 attributes=standard input=(1000, -160, 2400) (1100, -160, 2400)", Line(output, "Inserted Component"));
            Assert.DoesNotContain(output, l => l.Contains("ContourPlate") || l.Contains("BooleanPart"));
            Assert.Contains("size=8 grade=A500HW class=501 father=#1 prefix= start=1 bars=2 radius=16", Line(output, "Inserted RebarGroup"));
        }

        [Fact]
        public void GivenSizeTooWeakIsKeptWithAWarning()
        {
            string[] output = RunPlugin("thick-wall.txt", "AnchorName=AN25", "PercentOfElemWeight=100");

            Assert.Contains("Message box \"Error\": The picked lifting loop is to weak for the selected element.", output);
            Assert.Contains("name=EB_AN25V", Line(output, "Inserted Component"));
        }

        [Fact]
        public void NoSizeStrongEnoughFallsBackToAN25WithAnError()
        {
            // 86 kN is more than even AN60 carries.
            string[] output = RunPlugin("sandwich-wall.txt", "AnchorName=Automatic", "ConcreteStrength=1", "PercentOfElemWeight=100");

            Assert.Contains("Message box \"Error\": Lifting force is too high for the strongest loop type.", output);
            Assert.Contains("name=EB_AN25O", Line(output, "Inserted Component"));
            Assert.Single(output, l => l.StartsWith("Inserted RebarGroup"));
        }

        [Fact]
        public void WithoutWeightAutomaticTakesTheSmallestSize()
        {
            // A material the catalog lacks weighs nothing, so every real size is strong enough.
            string model = Path.Combine(Path.GetTempPath(), "weightless-wall-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(model, File.ReadAllText(Example("thick-wall.txt")).Replace("C30/37", "Unknown").Replace("EPS", "Unknown"));
            string[] output = RunPlugin(model, "AnchorName=Automatic");

            Assert.Contains("name=EB_AN25", Line(output, "Inserted Component"));
        }

        [Fact]
        public void ShareBelowTenPercentWarnsAndStillInserts()
        {
            string[] output = RunPlugin("sandwich-wall.txt", File.ReadAllLines(Example("an25-low-share.txt")));

            Assert.Equal("Message box \"Warning\": The selected 'Loop Share of Element Weight' is smaller than 10%.", output[1]);
            Assert.Contains("name=EB_AN25O", Line(output, "Inserted Component"));
            Assert.Contains("contour=(1200, 130, 3000) (1800, 130, 3000)", Line(output, "Inserted ContourPlate #9"));
        }
    }
}
