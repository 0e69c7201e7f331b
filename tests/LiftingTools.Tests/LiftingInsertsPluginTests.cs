using System;
using System.IO;
using System.Linq;
using Xunit;

namespace LiftingTools.Tests
{
    /// <summary>
    /// The LiftingInserts plug-in (LiftingInserts_UI on its business layer LiftingInserts_BL) run as Tekla runs it: through
    /// the host stand-in, on the example beam, column and wall.
    /// </summary>
    [Collection("Tekla host")]
    public class LiftingInsertsPluginTests
    {
        private static string Example(string name)
        {
            return PluginRun.Example("LiftingInserts_UI", name);
        }

        private static string[] RunPlugin(string model, params string[] attributes)
        {
            return PluginRun.Run(typeof(LiftingInserts_UI_Namespace.LiftingInserts), Example(model), attributes);
        }

        private static string[] Inputs(string[] output)
        {
            return output.Where(l => l.StartsWith("Inserted Component")).Select(l => l.Substring(l.IndexOf("input="))).ToArray();
        }

        [Fact]
        public void ColumnGetsLoopsOnItsSideAHoleWithASteelPipeAndTheCenterOfGravityMark()
        {
            string[] output = RunPlugin("column.txt", File.ReadAllLines(Example("loops-hole-cog.txt")));

            Assert.DoesNotContain(output, l => l.StartsWith("Message box"));
            // 600 from the foot and 800 from the top, on the column's right face (global y -200)
            // shot out by 20, level with the centre of gravity that the corbel pulls to x -27.9.
            Assert.Equal(new[] { "input=(-27.907, -220, 600) (-27.907, -320, 600)", "input=(-27.907, -220, 3200) (-27.907, -320, 3200)" }, Inputs(output));
            Assert.All(output.Where(l => l.StartsWith("Inserted Component")), l => Assert.Contains("name=LIFTING SOCKET number=-1 attributes=standard", l));
            // The hole, 300 beyond the upper loop, on the column's centre line, through its width.
            Assert.Contains("father=#1 operative= profile=D80 class=BlOpCl cut=(40, 200, 3460)", output.Single(l => l.StartsWith("Inserted BooleanPart")));
            Assert.Contains("profile=PD80*5 material=S235JR class=101 points=(0, 200, 3500) (0, -200, 3500) weight=3.699", output.Single(l => l.StartsWith("Inserted Beam #11")));
            Assert.Contains("members=Beam#3,Beam#11", output.Single(l => l.StartsWith("Modified Assembly")));
            Assert.Contains("name=PP profile=50*50 material= class= points=(-27.907, 0, 2044.767) (-27.907, 0, 2094.767) weight=0 partNumber=EB_COG/1", output.Single(l => l.StartsWith("Inserted Beam #13")));
        }

        [Fact]
        public void PickedComponentIsRefusedAndThePickAskedAgain()
        {
            string[] output = RunPlugin("pick-component-first.txt");

            Assert.Equal("Message box \"Error\": The picked object has an invalid type 'Tekla.Structures.Model.Component', please select a cast unit.", output[1]);
            // All defaults: round-bar loops at the automatic 0.3 of the length from the centre
            // of gravity, and the mark.
            Assert.Equal(new[] { "input=(1600, 0, 600) (1600, 0, 700)", "input=(6400, 0, 600) (6400, 0, 700)" }, Inputs(output));
            Assert.Contains("name=LiftingLoopRoundBar", output[2]);
            Assert.Contains("name=PP profile=50*50", output.Single(l => l.StartsWith("Inserted Beam")));
        }

        [Theory]
        [InlineData(new[] { "LoopDimensionType=0", "LoopDistanceToCoG=2500" }, new[] { 1500.0, 6500.0 })]
        [InlineData(new[] { "LoopDimensionType=1", "LoopDistToStart=1000", "LoopDistToEnd=500" }, new[] { 1000.0 })]
        [InlineData(new[] { "LoopDimensionType=2", "LoopDistToStart=1000", "LoopDistToEnd=500" }, new[] { 1000.0, 7500.0 })]
        [InlineData(new[] { "LoopDimensionType=2" }, new[] { 1600.0, 6400.0 })]
        public void LoopsArePlacedAlongTheBeamByTheDimensionType(string[] attributes, double[] x)
        {
            string[] output = RunPlugin("beam.txt", attributes.Concat(new[] { "MarkCOG=1" }).ToArray());

            Assert.Equal(x.Select(v => "input=(" + v + ", 0, 600) (" + v + ", 0, 700)"), Inputs(output));
        }

        [Theory]
        // bottom face, pointing down, 50 across the width from the centre of gravity
        [InlineData("LiftingPartSide=1", "LoopOffsetType=0", "input=(1600, -50, 0) (1600, -50, -100)")]
        // right face (global -y), across the height from the centre line, 50 up
        [InlineData("LiftingPartSide=2", "LoopOffsetType=1", "input=(1600, -150, 350) (1600, -250, 350)")]
        public void LoopsSitOnTheChosenFaceAtTheTransverseOffset(string side, string offsetType, string firstInput)
        {
            string[] output = RunPlugin("beam.txt", side, offsetType, "LoopTransverseOff=50", "MarkCOG=1");

            Assert.Equal(firstInput, Inputs(output)[0]);
        }

        [Fact]
        public void WallGetsAnElementLoopTheAnchorOnItsEndAndWallEndLoopsShotOut()
        {
            string[] output = RunPlugin("wall.txt", File.ReadAllLines(Example("loops-anchor-wall-end-loops.txt")));

            Assert.Equal(new[]
            {
                // one strand loop 1000 from the start, on the top face, joined to the cast unit
                "input=(1000, 0, 3000) (1000, 0, 3100)",
                // the anchor on the end face, 500 below the centre line, shot out by 10
                "input=(6010, 0, 1000) (6110, 0, 1000)",
                // wall end loops on the start face, 400 from the top and 600 from the bottom
                "input=(-15, 0, 2600) (-115, 0, 2600)",
                "input=(-15, 0, 600) (-115, 0, 600)",
            }, Inputs(output));
            Assert.Contains("name=LiftingLoopStrand", output[1]);
            Assert.Equal("Modified Assembly #2 main=#1 members=Component#4", output[2]);
            Assert.Contains("name=EB_PLA24", output[3]);
            Assert.DoesNotContain(output, l => l.StartsWith("Inserted Beam"));

            // Wall end item 6 is the SA loop; the loop list has it at 7, after the anchor.
            output = RunPlugin("wall.txt", File.ReadAllLines(Example("loops-anchor-wall-end-loops.txt")).Concat(new[] { "WallLoopComp=6" }).ToArray());
            Assert.Contains("name=IxnovanSALoop", output[4]);
        }

        [Fact]
        public void HoleWithoutGivenOffsetStaysOneAutomaticDiameterInsideTheEndAndGetsNoPipeUnlessAsked()
        {
            string[] output = RunPlugin("column.txt", "LiftingPartSide=6", "ColumnLiftType=1", "CreatLiftHoleReinf=1", "MarkCOG=1");

            Assert.Contains("profile=D70 material= class=BlOpCl points=(-27.907, 200, 3930) (-27.907, -200, 3930)", output.Single(l => l.StartsWith("Inserted Beam")));
            Assert.DoesNotContain(output, l => l.Contains("PD"));
            Assert.DoesNotContain(output, l => l.StartsWith("Modified Assembly"));
        }
    }
}
