using System;
using System.IO;
using System.Linq;
using Xunit;
using static LiftingTools.Tests.PluginRun;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The IxnovanPBLoop plug-in (IxnovanPBLoop_UI on IxnovanPBLoop_BL and IxnovanPBLoopGeometry_BL) run as Tekla runs it: through the host
    /// stand-in, on the example walls.
    /// </summary>
    [Collection("Tekla host")]
    public class IxnovanPBLoopPluginTests
    {
        private static string Example(string name)
        {
            return PluginRun.Example("IxnovanPBLoop_UI", name);
        }

        private static string[] RunPlugin(string model, params string[] attributes)
        {
            return PluginRun.Run(typeof(LordeRa.PluginMain), Example(model), attributes);
        }

        [Fact]
        public void AutomaticLoopIsInsertedAtThePicksWithItsTopBeamInThePanelAssembly()
        {
            string[] output = RunPlugin("wall.txt", File.ReadAllLines(Example("automatic.txt")));

            // 6750 kg at a 50 % share is 33.75 kN; lifted at 60 degrees in the 25 concrete of a
            // 150 wall, PBK_14 carries 33/1.155 = 28.6 and PBK_16 42/1.155 = 36.4.
            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            // Top 50 + 58 above the first pick (1500, 75, 3000), legs 116 apart in the pick plane,
            // 1250 - 16 high, the lapped end one bar beside the start.
            Assert.Contains("name=PBK_16 size=16 grade=Undefined_round_bar class=100 father=#1 prefix=EB_PBK_16 start=1 bars=1 radius=50,50,50,50 onPlaneOffsets=0 " +
                "polygons=(1558, 75, 2013) (1558, 75, 1932) (1558, 75, 1874) (1442, 75, 1874) (1442, 75, 3108) (1558, 75, 3108) (1574, 75, 1932)",
                Line(output, "Inserted SingleRebar #4"));
            Assert.Contains("name=PBK_16 profile=16*16 material=Steel_Undefined class=100 points=(1508, 75, 3108) (1492, 75, 3108)", Line(output, "Inserted Beam #5"));
            Assert.Contains("PRODUCT_DESCR=Lifting loop PRODUCT_CODE=PBK", Line(output, "Modified Beam #5"));
            Assert.Contains("main=#1 members=Assembly#6", Line(output, "Modified Assembly #2"));
            Assert.Contains("father=#5", Line(output, "Modified SingleRebar #4"));
        }

        [Fact]
        public void GivenSizeAndLengthOnAWallAlongYLieInThatWallsPickPlane()
        {
            string[] output = RunPlugin("sandwich-wall.txt", File.ReadAllLines(Example("pbr12.txt")));

            // Pick X is global +Y here: the loop is 900 - 12 high below the top 50 + 56 above
            // (50, 1200, 2400), in the plane x = 50 of the inner wall.
            Assert.Contains("name=PBR_12 size=12 grade=Undefined_round_bar class=100 father=#1 prefix=EB_PBR_12 start=5 bars=1 radius=50,50,50,50 onPlaneOffsets=0 " +
                "polygons=(50, 1256, 1732) (50, 1256, 1674) (50, 1256, 1618) (50, 1144, 1618) (50, 1144, 2506) (50, 1256, 2506) (50, 1268, 1674)",
                Line(output, "Inserted SingleRebar"));
            Assert.Contains("points=(50, 1206, 2506) (50, 1194, 2506)", Line(output, "Inserted Beam"));
            Assert.Contains("members=Beam#3,Beam#5,Assembly#10", output.Last(l => l.StartsWith("Modified Assembly")));
        }

        /// <summary>
        /// Automatic picks the first size strong enough, by the list indexes of the dialog:
        /// LoopType 0 is PBR, else the PB loop; LiftingAngle 0 is 60 degrees, else 90;
        /// ConcreteStrength 1 is 35, else 25. Unset fields take the PB loop at 60 degrees in 25.
        /// </summary>
        [Theory]
        [InlineData("PBK_16", "PercentOfElemWeight=45")] // 30.4 kN: PBK_14 carries 28.6 at 60 degrees
        [InlineData("PBK_14", "PercentOfElemWeight=45", "LiftingAngle=1")] // 33 at 90 degrees
        [InlineData("PBR_16", "PercentOfElemWeight=45", "LoopType=0")]
        [InlineData("PBK_14", "PercentOfElemWeight=50", "LiftingAngle=1", "ConcreteStrength=1")] // 39 in 35
        [InlineData("PBK_10", "PercentOfElemWeight=0")] // no force: the smallest size, not "Automatic"
        public void AutomaticTakesTheFirstSizeStrongEnough(string loop, params string[] attributes)
        {
            string[] output = RunPlugin("wall.txt", attributes);

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            Assert.Contains("name=" + loop + " ", Line(output, "Inserted SingleRebar"));
        }

        [Fact]
        public void GivenSizeWithoutLengthTakesTheDefaultLength()
        {
            string[] output = RunPlugin("wall.txt", "LoopType=1", "LoopSize=1", "PercentOfElemWeight=10");

            // 1600 - 10 from the top at 3105 down to 1515.
            string loop = Line(output, "Inserted SingleRebar");
            Assert.Contains("name=PBK_10_1600 ", loop);
            Assert.Contains("(1445, 75, 1515) (1445, 75, 3105)", loop);
        }

        [Theory]
        [InlineData("The picked lifting loop is to weak for the selected element.", "PBR_10", "LoopType=0", "LoopSize=1", "LoopLength=700")]
        [InlineData("Lifting force is too high for the strongest loop type.", "PBR_NotStrongEnough", "LoopType=0", "LoopSize=0", "PercentOfElemWeight=100")]
        public void TooWeakLoopIsReportedAndStillInserted(string error, string loop, params string[] attributes)
        {
            string[] output = RunPlugin("wall.txt", attributes);

            Assert.Contains("Message box \"Error\": " + error, output);
            Assert.Contains("name=" + loop + " ", Line(output, "Inserted SingleRebar"));
        }
    }
}
