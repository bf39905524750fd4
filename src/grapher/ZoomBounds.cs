using System;

namespace grapher {
    /// <summary>
    /// Allows window area as a percentage of L and R to select text
    /// when "Text" is shown on X-axis labels.
    /// </summary>
    class ZoomBounds {
        private const int Cutoff = 5;

        public ZoomBounds() {
        }


        internal int Left { get; private set; }

        internal int Right { get; private set; }

        /// <summary>
        /// Used to set left and right bounds of the window when
        /// showing "Text" on x-axis.
        /// </summary>
        /// <param name="zoom">Zoom percent</param>
        internal void SetBounds(int zoom, int halfWinSize) {
            // Shrinks the half window by the zoom percent. Zoom 50 with halfWinSize 20 gives 10,
            // so Right = 10 and Left = -10.
            int right = (int) ( ( 100 - zoom ) / 100.0 * halfWinSize - Cutoff)
                        + Cutoff;
            // Keeps the window at least Cutoff wide on each side, even at zoom 100, and Left
            // always mirrors Right.
            Right = Math.Max(right, Cutoff);
            Left = Math.Min(-right, -Cutoff);
        }
    }
}
