using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;
using static LiftingTools.Tests.PluginRun;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The RennoLin lifting-loop plug-in (RennoLin_UI on RennoLin_BL) run as Tekla runs it: through the host
    /// stand-in, on the example sandwich walls.
    /// </summary>
    [Collection("Tekla host")]
    public class RennoLinPluginTests
    {
        private static string Example(string name)
        {
            return PluginRun.Example("RennoLin_UI", name);
        }

        private static string[] RunPlugin(string model, params string[] attributes)
        {
            return PluginRun.Run(typeof(AlleRex.PluginMain), Example(model), attributes);
        }

        /// <summary>
        /// A report property of an object left in the stand-in's model after the run. The plug-in
        /// sets PRODUCT_WEIGHT after the beam's last Modify, so the host does not print it.
        /// </summary>
        private static double Report(int id, string name)
        {
            Assembly tekla = typeof(Tekla.Structures.Model.Model).Assembly;
            IDictionary objects = (IDictionary)tekla.GetType("Tekla.Structures.Model.ModelStore").GetField("Objects", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            double value = 0;
            ((Tekla.Structures.Model.ModelObject)objects[id]).GetReportProperty(name, ref value);
            return value;
        }

        [Fact]
        public void AutomaticLoopOnSandwichWallGetsBeamLoopAndHorizontalBar()
        {
            string[] output = RunPlugin("sandwich-wall.txt", File.ReadAllLines(Example("automatic.txt")));

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            // 9965 kg at a 50 % share is 49.8 kN: _20L carries 47, _20 carries 58.
            Assert.Contains("name=Ixnovan_SC_20 profile=20*20 material=Steel_Undefined class=100 points=(1500, 247.5, 2990) (1500, 227.5, 2990)", Line(output, "Inserted Beam #8"));
            // Gap 180 plus offsets 40 (inner wall) and 35 (half the 70 outer wall), less the bar.
            Assert.Contains("PRODUCT_DESCR=SL=235, RennoLin PRODUCT_CODE=RL", Line(output, "Modified Beam #8"));
            Assert.Contains("members=Beam#3,Beam#5,Assembly#9", Line(output, "Modified Assembly #2"));
            string[] bars = output.Where(l => l.StartsWith("Inserted SingleRebar")).ToArray();
            Assert.Equal(2, bars.Length);
            Assert.Contains("size=20 grade=Undefined_round_bar class=100 father=#8 prefix=EB_SC20 start=1 bars=1 radius=50,50,40,40,40,40,50,50", bars[0]);
            // The legs 40 into the inner wall and 35 into the outer, 1390 high below the top.
            Assert.Contains("polygons=(1620, 365, 1780) (1620, 365, 1620) (1500, 365, 1620) (1500, 365, 2835.471) (1500, 264.648, 2990) (1500, 210.352, 2990) (1500, 110, 2835.471) (1500, 110, 1620) (1620, 110, 1620) (1620, 110, 1780)", bars[0]);
            Assert.Contains("father=#8 prefix=EB_SC20 start=1 bars=1 radius= onPlaneOffsets=0 polygons=(1500, 365, 2820.66) (1500, 110, 2820.66)", bars[1]);
            double loop = Report(10, "WEIGHT"), horizontal = Report(11, "WEIGHT");
            Assert.True(loop > horizontal && horizontal > 0);
            Assert.Equal(loop + horizontal, Report(8, "PRODUCT_WEIGHT"), 6);
        }

        /// <summary>
        /// Automatic: the first size that carries the share of the cast unit's weight, SCR only
        /// among its own sizes. Custom: the size picked by its index in the loop type's list.
        /// </summary>
        [Theory]
        // thick wall 5779 kg at 50 %: 28.9 kN; _16L carries 30, at 30 degrees only 26.
        [InlineData("thick-wall.txt", "Ixnovan_SC_16L", "LoopDimensionsType=0", "LoopType=0", "LiftingAngle=0")]
        [InlineData("thick-wall.txt", "Ixnovan_SC_16", "LoopDimensionsType=0", "LoopType=0", "LiftingAngle=1")]
        // sandwich wall at 50 %: 49.8 kN; SCR skips _16, _20L (47) and _20 and takes _25LX (66).
        [InlineData("sandwich-wall.txt", "Ixnovan_SCR_25LX", "LoopDimensionsType=0", "LoopType=1")]
        [InlineData("thick-wall.txt", "Ixnovan_SC_16", "LoopDimensionsType=1", "LoopType=0", "LoopSize=2")]
        [InlineData("thick-wall.txt", "Ixnovan_SCR_20L", "LoopDimensionsType=1", "LoopType=1", "LoopSize=2")]
        [InlineData("thick-wall.txt", "Ixnovan_SCR_25LX", "LoopDimensionsType=1", "LoopType=1", "LoopSize=3")]
        public void LoopSizeIsChosenByWeightOrByIndex(string model, string name, params string[] attributes)
        {
            string[] output = RunPlugin(model, attributes);

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            Assert.Contains("name=" + name + " ", Line(output, "Inserted Beam"));
        }

        /// <summary>
        /// A loop too weak for its share is still inserted, after an error.
        /// </summary>
        [Theory]
        // 99.6 kN: more than SCR's strongest _25LX carries; it falls back to _12.
        [InlineData("Lifting force is too high for the strongest loop type.", "Ixnovan_SCR_12", "LoopDimensionsType=0", "LoopType=1", "PercentOfElemWeight=100")]
        [InlineData("The picked lifting loop is to weak for the selected element.", "Ixnovan_SC_20L", "LoopDimensionsType=1", "LoopType=0", "LoopSize=3", "PercentOfElemWeight=100")]
        public void TooWeakLoopIsInsertedWithAnError(string message, string name, params string[] attributes)
        {
            string[] output = RunPlugin("sandwich-wall.txt", attributes);

            Assert.Contains("Message box \"Error\": " + message, output);
            Assert.Contains("name=" + name + " ", Line(output, "Inserted Beam"));
            Assert.Equal(2, output.Count(l => l.StartsWith("Inserted SingleRebar")));
        }

        [Theory]
        [InlineData("scr16l-low-share.txt", "smaller than 10%.", "Ixnovan_SCR_16L")]
        [InlineData(null, "bigger than 100%.", "Ixnovan_SC_25LX")]
        public void ShareOutsideTenToHundredPercentWarnsAndStillInserts(string attributeFile, string warning, string name)
        {
            string[] output = RunPlugin("thick-wall.txt", attributeFile == null ? new[] { "PercentOfElemWeight=110" } : File.ReadAllLines(Example(attributeFile)));

            Assert.Equal("Message box \"Warning\": The selected 'Loop Share of Element Weight' is " + warning, output[1]);
            Assert.Contains("name=" + name + " ", Line(output, "Inserted Beam"));
        }
    }
}
