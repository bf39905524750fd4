/*
 * Opens GraphForm on two graph files from the test data folder and checks graph order, Next and
 * Back navigation, PNG saving into output/, values read from the files and the y-axis height
 * rules. Other tests build GraphInfo, ZoomBounds and TokenSummary directly to check tick labels,
 * smoothing, zoom bounds and legend text. Private members are reached through reflection, and each
 * test that opens the form runs in its own TestFolder, so output/ starts empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace grapher.Tests
{
    public class GraphFormTests
    {
        // liberty.txt holds lines 12-13 (Original), freedom.txt lines 3-4 (Multibaseline).
        static readonly string[] Args = { Path.Combine(TestFolder.DataDir, "liberty.txt"), Path.Combine(TestFolder.DataDir, "freedom.txt") };

        static GraphForm Open()
        {
            // As Program.Main does before the window opens.
            Directory.CreateDirectory("output");
            var form = new GraphForm();
            form.LoadGraphs(Args);
            form.Show();
            return form;
        }

        /// <summary>
        /// Single throws if the name matches no control or more than one.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control =>
            (T)form.Controls.Find(name, true).Single();

        static List<GraphInfo> Graphs(GraphForm form) =>
            (List<GraphInfo>)typeof(GraphForm).GetField("graphs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        /// <summary>
        /// Names are sorted so the asserts do not depend on the order in which the file system
        /// lists them.
        /// </summary>
        static string[] SavedNames() =>
            Directory.GetFiles("output", "*.png").Select(Path.GetFileName).OrderBy(x => x).ToArray();

        [Fact]
        public void GraphsComeInFirstLineOrderAndNextAndBackMoveBetweenThem()
        {
            using (new TestFolder())
            using (var form = Open())
            {
                Button back = Find<Button>(form, "backButton"), next = Find<Button>(form, "nextButton");
                Assert.Equal(new[] { "freedom", "liberty" }, Graphs(form).Select(x => x.Focus.Token));
                Assert.Equal(0, form.GraphIndex);
                // Back is off at the first graph and Next is off at the last.
                Assert.False(back.Enabled);
                Assert.True(next.Enabled);

                next.PerformClick();
                Assert.Equal(1, form.GraphIndex);
                Assert.True(back.Enabled);
                Assert.False(next.Enabled);

                back.PerformClick();
                Assert.Equal(0, form.GraphIndex);
                Assert.False(back.Enabled);
            }
        }

        [Fact]
        public void SaveWritesThePngOfTheShownGraph()
        {
            using (new TestFolder())
            using (var form = Open())
            {
                Find<Button>(form, "nextButton").PerformClick();
                Find<Button>(form, "saveButton").PerformClick();

                string name = SavedNames().Single();
                // The name starts with the token, the corpus and the line range, and includes the
                // current year.
                Assert.StartsWith("liberty.COHA.12-13.", name);
                Assert.Contains(DateTime.Now.Year.ToString(), name);
                Assert.EndsWith(".png", name);
                // Once the shown graph is saved, Save is disabled while Save All stays enabled.
                Assert.False(Find<Button>(form, "saveButton").Enabled);
                Assert.True(Find<Button>(form, "saveAllButton").Enabled);
            }
        }

        [Fact]
        public void SaveAllWritesEveryGraphAndDisablesBothSaveButtons()
        {
            using (new TestFolder())
            using (var form = Open())
            {
                Find<Button>(form, "saveAllButton").PerformClick();

                string[] names = SavedNames();
                // Both graphs are written, and sorting puts freedom (3-4) before liberty (12-13).
                Assert.Equal(2, names.Length);
                Assert.StartsWith("freedom.COHA.3-4.", names[0]);
                Assert.StartsWith("liberty.COHA.12-13.", names[1]);
                Assert.False(Find<Button>(form, "saveButton").Enabled);
                Assert.False(Find<Button>(form, "saveAllButton").Enabled);
            }
        }

        [Fact]
        public void GraphFileGivesExclusionsBaselinesAndNaNAtTheFocus()
        {
            using (new TestFolder())
            using (var form = Open())
            {
                GraphInfo freedom = Graphs(form)[0], liberty = Graphs(form)[1];
                Assert.Equal("-the -a ~of", liberty.Exclusions);
                Assert.Equal("~speech", freedom.Exclusions);
                Assert.Equal(new[] { 0.02 }, liberty.Baselines);
                Assert.Equal(new[] { 1.0, 1.0 }, freedom.Baselines);
                // Index 5 is the focus point and holds NaN, while the next point holds 0.09.
                Assert.True(double.IsNaN(liberty.Lines[0].Value[5]));
                Assert.Equal(0.09, liberty.Lines[0].Value[6]);
            }
        }

        [Fact]
        public void HeightIsTenPercentOverTheHighestPointOrTheClampedFixedValue()
        {
            using (new TestFolder())
            using (var form = Open())
            {
                GraphInfo liberty = Graphs(form)[1];
                var settings = new GraphSettings();
                // The peak of 0.09 plus 10% gives 0.099; the check uses 10 decimal places because
                // that product is not exact in floating point.
                Assert.Equal(0.099, liberty.ComputeYAxisHeight(settings), 10);

                // The fixed height starts at the first graph's height, while variable stays chosen.
                Assert.Equal(2.86m, Find<NumericUpDown>(form, "graphHeightUpdown").Value);
                Assert.True(Find<RadioButton>(form, "variableHeightRadio").Checked);

                settings.GraphHeight = GraphHeightType.Fixed;
                settings.GraphHeightWhenFixed = 0;
                // A fixed height of 0 is raised to 0.000001, and 1e9 is lowered to 99999.
                Assert.Equal(0.000001, liberty.ComputeYAxisHeight(settings));
                settings.GraphHeightWhenFixed = 1e9;
                Assert.Equal(99999, liberty.ComputeYAxisHeight(settings));
            }
        }

        [Fact]
        public void YTicksAreRoundLabels()
        {
            var graph = new GraphInfo(10, 10);
            // GetTicks is private; the comparison uses exact double equality, so every label must
            // come out as exactly 0.07 and not 0.07000000000000001.
            var ticks = (List<Tick>)typeof(GraphInfo).GetMethod("GetTicks", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graph, new object[] { 0.0, 0.099 });
            Assert.Equal(new[] { 0, 0.01, 0.02, 0.03, 0.04, 0.05, 0.06, 0.07, 0.08, 0.09 }, ticks.Select(x => x.Value));
        }

        [Fact]
        public void SmoothingAveragesWindowsAndAlignsRightAfterAGap()
        {
            // HalfWinSize 5 gives 11 points per line, and the collection initializer adds 1 to the
            // existing Baselines list.
            var graph = new GraphInfo(600, 500)
            {
                Focus = new TokenSummary("<w,1,50,1900>"),
                CorpusName = "C",
                Exclusions = "",
                HalfWinSize = 5,
                GraphKind = Form1.GraphKindType.Original,
                Baselines = { 1 },
            };
            graph.Lines.Add(new KeyValuePair<TokenSummary, double[]>(new TokenSummary("<x,1,50,1900>"), new[] { 1, 2, 3, 4, double.NaN, 6, 7, 8, 9, 10, 11 }));

            graph.Draw(new GraphSettings { Smoothing = 3 });

            var smoothed = (List<KeyValuePair<TokenSummary, double[]>>)typeof(GraphInfo).GetField("LinesAfterSmoothing", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(graph);
            var nan = double.NaN;
            // Before the NaN, windows start at the index: index 0 is mean(1,2,3) = 2, and indexes
            // 2 to 4 touch the NaN. After it, windows end at the index: index 7 is mean(6,7,8) =
            // 7, and indexes 5 and 6 still reach back to the NaN.
            Assert.Equal(new[] { 2, 3, nan, nan, nan, nan, nan, 7, 8, 9, 10 }, smoothed[0].Value);
        }

        [Fact]
        public void ZoomShrinksTheWindowButKeepsFiveOnEachSide()
        {
            var bounds = new ZoomBounds();
            // A value of 50 gives ±10, and 100 gives ±5, the floor this test expects.
            bounds.SetBounds(50, 20);
            Assert.Equal((-10, 10), (bounds.Left, bounds.Right));
            bounds.SetBounds(100, 20);
            Assert.Equal((-5, 5), (bounds.Left, bounds.Right));
        }

        [Fact]
        public void LegendTextShowsFrequencyPercentileAndPeak()
        {
            // '+' becomes a space, and "top" is 100 − 88.25 = 11.75.
            Assert.Equal("civil liberty (freq=310, top 11.75%, peak=1861)", new TokenSummary("<civil+liberty,310,88.25,1861>").ToString(true, true, true));
            // A percentile of 12.5 is shown as "bottom 12.50%" with two decimals.
            Assert.Equal("press (bottom 12.50%)", new TokenSummary("<press,380,12.5,1931>").ToString(false, true, false));
            // 100 − 99.997 = 0.003, which is shown as 0.01% rather than 0.00%.
            Assert.Equal("rare (top 0.01%)", new TokenSummary("<rare,5,99.997,1900>").ToString(false, true, false));
            // A frequency of zero shows "not found" in place of a percentile.
            Assert.Equal("gone (freq=0, not found)", new TokenSummary("<gone,0,0,0>").ToString(true, true, false));
            Assert.Equal("gone", new TokenSummary("<gone,0,0,0>").ToString(false, false, false));
        }
    }
}
