/*
 * Options that GraphInfo.Draw reads for one render: smoothing width, fixed or data-driven y-axis
 * height, which labels to show, and zoom level.
 */
namespace grapher
{
    class GraphSettings
    {
        internal int Smoothing = 1;
        internal GraphHeightType GraphHeight = GraphHeightType.Variable;
        internal double GraphHeightWhenFixed = 1.0;
        internal bool LabelBaseline = true;
        internal bool LabelSmoothing = true;
        internal bool LabelPeak = true;
        internal bool LabelFreqs = true;
        internal bool LabelCorpus = true;
        internal bool LabelPercentile = false;
        internal int Zoom = 0;
    }
}
