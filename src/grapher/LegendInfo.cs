/*
 * Holds the pen, text and one of three bottom positions for one legend entry.
 */
using System.Drawing;

namespace grapher {
    class LegendInfo {
        public Pen Pen { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Each position lies along the bottom edge: center, left or right.
        /// </summary>
        public enum LegendPos { BottomCenter, BottomLeft, BottomRight };
        public LegendPos LegendPosition { get; set; }

        public LegendInfo(Pen pen, string text, LegendPos legendPos) {
            Pen = pen;
            Text = text;
            LegendPosition = legendPos;
        }
    }
}
