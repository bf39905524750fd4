/*
 * Shows a set of graph data files one at a time and saves them as images. LoadGraphs parses each
 * file into a GraphInfo with ReadGraphData, sorts them, copies the shared GraphSettings into the
 * controls and shows the first graph. Every control handler writes one value into that single
 * settings object, marks the graph dirty and redraws the current graph through ShowGraph. The two
 * dirty flags drive whether Save and Save all are enabled. Handlers reach ShowGraph, which indexes
 * graphs, so LoadGraphs has to run before the user can change anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Extensions;

namespace grapher
{
    public partial class GraphForm : Form
    {
        /// <summary>
        /// Setting this to true also sets AllDirty, because a settings change affects every graph.
        /// Setting it to false leaves AllDirty alone.
        /// </summary>
        public bool GraphIsDirty
        {
            get { return _graphIsDirty; }
            set
            {
                _graphIsDirty = value;
                if (_graphIsDirty)
                    AllDirty = true;
                saveButton.Enabled = _graphIsDirty;
            } // Includes enabling/disabling of components
        }
        public bool AllDirty
        {
            get { return _allDirty; }
            set
            {
                _allDirty = value;
                saveAllButton.Enabled = _allDirty;
            } // Includes enabling/disabling of components
        }
        /// <summary>
        /// Only ShowGraph assigns this, after its range checks.
        /// </summary>
        public int GraphIndex { get; private set; }

        private bool _graphIsDirty = false; // Don't use this directly. Use the get/set functions instead.
        private bool _allDirty = false; // Don't use this directly. Use the get/set functions instead.

        /// <summary>
        /// Sorted by IndexOfFirstLine once all files are read, so Back and Next step through them
        /// in that order.
        /// </summary>
        private List<GraphInfo> graphs = new List<GraphInfo>();
        /// <summary>
        /// One instance is shared by all graphs, so a change made while viewing one graph applies
        /// to every graph on its next draw or save.
        /// </summary>
        private GraphSettings settings = new GraphSettings();

        public GraphForm() =>
            InitializeComponent();

        /// <summary>
        /// Requires at least one file. Assigning control values in SetViewAccordingToDefaultValues
        /// can raise the change handlers, which redraw graph 0 and mark it dirty.
        /// </summary>
        public void LoadGraphs(string[] infiles)
        {
            if (infiles.Length == 0)
                SanityCheck.AssertFailed();

            foreach (string infile in infiles)
                graphs.Add(ReadGraphData(infile));
            graphs = graphs.OrderBy(x => x.IndexOfFirstLine).ToList();

            SetViewAccordingToDefaultValues();

            // Set fixed height to the height of the first graph
            double minHeight = graphs[0].ComputeYAxisHeight(settings);
            // Clamped to the up-down's Maximum. Assigning it raises
            // graphHeightUpDown_ValueChanged, which checks the fixed-height radio. The next line
            // must come after it to restore variable height.
            graphHeightUpdown.Value = Math.Min((decimal)minHeight, graphHeightUpdown.Maximum);
            variableHeightRadio.Checked = true;

            ShowGraph(0);
        }

        private void Redraw() =>
            ShowGraph(GraphIndex);

        /// <summary>
        /// With 3 graphs, index 0 disables Back and index 2 disables Next, so the buttons cannot
        /// pass an out-of-range index.
        /// </summary>
        private void ShowGraph(int index)
        {
            if (index >= graphs.Count())
                SanityCheck.AssertFailed();
            if (index < 0)
                SanityCheck.AssertFailed();

            GraphIndex = index;

            backButton.Enabled = (GraphIndex != 0);
            nextButton.Enabled = (GraphIndex != graphs.Count() - 1);

            graphPicturebox.Image = graphs[GraphIndex].Draw(settings);
        }

        /// <summary>
        /// The first line is split on '~' after its last four characters are dropped. Field 1 holds
        /// a number before a '-', fields 3 to 6 hold the corpus, half window size and two enum
        /// names, and fields 7 and 8 hold exclusions. The second line is the focus token. Each
        /// later line is tab-separated and is either a keyword row or a data row.
        /// </summary>
        private GraphInfo ReadGraphData(string infile)
        {
            var graphInfo = new GraphInfo(graphPicturebox.Width, graphPicturebox.Height);
            using (StreamReader reader = new StreamReader(infile))
            {
                string firstLine = reader.ReadLine();
                string[] words = firstLine.Substring(0, firstLine.Length - 4).Split('~');
                graphInfo.IndexOfFirstLine = int.Parse(words[1].Split('-')[0]);
                graphInfo.CorpusName = words[3];
                graphInfo.HalfWinSize = int.Parse(words[4]);
                graphInfo.VerticalAxis = (Form1.VerticalAxisType)Enum.Parse(typeof(Form1.VerticalAxisType), words[5]);
                graphInfo.GraphKind = (Form1.GraphKindType)Enum.Parse(typeof(Form1.GraphKindType), words[6]);

                graphInfo.Exclusions = "";
                // Dot-separated entries get a '-' or '~' prefix. For example, field 7 "a.b" and
                // field 8 "c" give "-a -b ~c". When only field 8 is set, the Trim removes the
                // leading space.
                if (words[7] != "")
                    graphInfo.Exclusions += String.Join(" ", words[7].Split('.').Select(x => "-" + x));
                if (words[8] != "")
                    graphInfo.Exclusions += " " + String.Join(" ", words[8].Split('.').Select(x => "~" + x));
                graphInfo.Exclusions = graphInfo.Exclusions.Trim();

                graphInfo.Focus = new TokenSummary(reader.ReadLine());

                while (!reader.EndOfStream)
                {
                    string dataLine = reader.ReadLine().Trim();
                    if (dataLine == "")
                        continue;
                    else
                    {
                        string[] dataWords = dataLine.Split('\t');
                        if (dataWords[0] == "peak")
                            graphInfo.Peak = Int32.Parse(dataWords[1]);
                        else if (dataWords[0] == "frame_no")
                            graphInfo.Frames = dataWords.Skip(1).ToArray();
                        else if (Regex.IsMatch(dataWords[0], "^baseline[0-9]*$"))
                        {
                            // Only the conditional probability axis reads the baseline from the
                            // file. The relative probability and SmoothedDPF axes always use 1,
                            // and any other axis fails the check.
                            if (graphInfo.VerticalAxis == Form1.VerticalAxisType.ConditionalProbability)
                                graphInfo.Baselines.Add(double.Parse(dataWords[1]));
                            else if (graphInfo.VerticalAxis == Form1.VerticalAxisType.RelativeProbability)
                                graphInfo.Baselines.Add(1);
                            else if (graphInfo.VerticalAxis == Form1.VerticalAxisType.SmoothedDPF)
                                graphInfo.Baselines.Add(1);
                            else
                                SanityCheck.AssertFailed();
                        }
                        else
                        {
                            var token = new TokenSummary(dataWords[0]);
                            var wordsList = dataWords.Skip(1).ToList();
                            // The value at index HalfWinSize of the row is replaced with NaN
                            // before parsing, e.g. the third value when HalfWinSize is 2. Its text
                            // in the file is never parsed.
                            wordsList[graphInfo.HalfWinSize] = "NaN";
                            graphInfo.Lines.Add(new KeyValuePair<TokenSummary, double[]>(token, wordsList.Select(x => double.Parse(x)).ToArray()));
                        }
                    }
                }
            }
            return graphInfo;
        }

        private void GraphForm_Load(object sender, EventArgs e) =>
            saveFileDialog.InitialDirectory = Application.StartupPath;

        /// <summary>
        /// Each assignment can raise the matching handler when the value changes.
        /// </summary>
        private void SetViewAccordingToDefaultValues()
        {
            // Fill in controls to reflect the global options
            smoothingUpdown.Value = settings.Smoothing;
            variableHeightRadio.Checked = settings.GraphHeight == GraphHeightType.Variable;
            graphHeightUpdown.Value = Math.Min((decimal)settings.GraphHeightWhenFixed, graphHeightUpdown.Maximum);
            baselineLabelCheckbox.Checked = settings.LabelBaseline;
            smoothingLabelCheckbox.Checked = settings.LabelSmoothing;
            highestPeakLabelCheckbox.Checked = settings.LabelPeak;
            frequenciesLabelCheckbox.Checked = settings.LabelFreqs;
            corpusLabelCheckbox.Checked = settings.LabelCorpus;
            PercentileLabelCheckbox.Checked = settings.LabelPercentile;
            zoomSlider.Value = settings.Zoom;
        }

        /// <summary>
        /// Each label checkbox handler works the same way: mark dirty, copy the checkbox into
        /// settings, then redraw.
        /// </summary>
        private void baselineLabelCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            settings.LabelBaseline = baselineLabelCheckbox.Checked;
            Redraw();
        }

        private void smoothingLabelCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            settings.LabelSmoothing = smoothingLabelCheckbox.Checked;
            Redraw();
        }

        private void highestPeakLabelCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            settings.LabelPeak = highestPeakLabelCheckbox.Checked;
            Redraw();
        }

        private void frequenciesLabelCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            settings.LabelFreqs = frequenciesLabelCheckbox.Checked;
            Redraw();
        }

        private void corpusLabelCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            settings.LabelCorpus = corpusLabelCheckbox.Checked;
            Redraw();
        }
        private void PercentileLabelCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            settings.LabelPercentile = PercentileLabelCheckbox.Checked;
            Redraw();
        }

        private void graphHeightUpDown_ValueChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            fixedHeightRadio.Checked = true; // This won't be fired if the user had already checked this radio button
            settings.GraphHeightWhenFixed = (double)graphHeightUpdown.Value;
            // The step is 10^(round(log10 value) - 1). For 250: log10 is about 2.4, which rounds
            // to 2, giving 10. For 0.004: about -2.4 rounds to -2, giving 0.001.
            graphHeightUpdown.Increment = (decimal)Math.Pow(10, (int)Math.Round(Math.Log10(((double)graphHeightUpdown.Value))) - 1);
            // The way we assign the increment, small numbers will have small increments.
            Redraw();
        }

        private void smoothingUpdown_ValueChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            // The up-down's minimum of 1 keeps the smoothing at 1 or more.
            settings.Smoothing = (int)smoothingUpdown.Value;
            Redraw();
        }

        /// <summary>
        /// Switching radios raises both radio handlers, one for the button being unchecked. Only
        /// the handler whose button is now checked changes GraphHeight, but both redraw.
        /// </summary>
        private void variableHeightRadio_CheckedChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            if (variableHeightRadio.Checked)
                settings.GraphHeight = GraphHeightType.Variable;
            Redraw();
        }

        private void fixedHeightRadio_CheckedChanged(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            if (fixedHeightRadio.Checked)
                settings.GraphHeight = GraphHeightType.Fixed;
            Redraw();
        }

        /// <summary>
        /// Scroll fires for user movement, not for assigning Value in code.
        /// </summary>
        private void zoomSlider_Scroll(object sender, EventArgs e)
        {
            GraphIsDirty = true;
            settings.Zoom = zoomSlider.Value;
            Redraw();
        }

        /// <summary>
        /// Saves every graph with the shared settings. Both flags are cleared, because clearing
        /// GraphIsDirty does not clear AllDirty.
        /// </summary>
        private void saveAllButton_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < graphs.Count(); i++)
                graphs[i].RedrawAndSave(settings);
            GraphIsDirty = false;
            AllDirty = false;
        }

        /// <summary>
        /// Only the displayed graph is written, so AllDirty stays set for the others.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            graphs[GraphIndex].RedrawAndSave(settings);
            GraphIsDirty = false;
        }

        private void saveAsButton_Click(object sender, EventArgs e)
        {
            // Any result other than Cancel goes on to save under the chosen name.
            DialogResult dr = saveFileDialog.ShowDialog();
            if (dr != DialogResult.Cancel)
            {
                string newFilename = saveFileDialog.FileName;
                graphs[GraphIndex].RedrawAndSave(settings, newFilename);
                GraphIsDirty = false;
            }
        }

        /// <summary>
        /// Back and Next mark the newly shown graph dirty, so Save becomes available for it
        /// straight away.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            ShowGraph(GraphIndex - 1);
            GraphIsDirty = true;
        }

        private void nextButton_Click(object sender, EventArgs e)
        {
            ShowGraph(GraphIndex + 1);
            GraphIsDirty = true;
        }

        private void graphPicturebox_Click(object sender, EventArgs e) =>
            graphHeightUpdown.Focus(); // This is here because once a GroupBoxControl is focused, you can never navigate away from it again with the arrow keys
    }
}
