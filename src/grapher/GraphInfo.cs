/*
 * Renders a set of numeric series into a fixed-size bitmap as a line chart with axes, ticks,
 * baselines, header, footer and legend, and can save that bitmap as a PNG. Draw is the entry
 * point: it smooths Lines into LinesAfterSmoothing, fixes the y-axis height and x bounds, and
 * computes the pixel spans and axis positions that ProjectX and ProjectY read. It then paints
 * layers in a fixed order. One Bitmap and one Graphics are created in the constructor and reused,
 * so each Draw overwrites and returns the same image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace grapher
{
    internal class GraphInfo
    {
        public TokenSummary Focus { get; set; }
        public int Peak { get; set; }
        public string[] Frames { get; set; }
        public int IndexOfFirstLine { get; set; }
        public string CorpusName { get; set; }
        public string Exclusions { get; set; }
        public int HalfWinSize { get; set; }
        public Form1.VerticalAxisType VerticalAxis { get; set; }
        public Form1.GraphKindType GraphKind { get; set; }

        /// <summary>
        /// Each entry pairs a series summary with its values. Array index 0 corresponds to x =
        /// -HalfWinSize, because DrawDataLines reads point x from index x + HalfWinSize.
        /// </summary>
        public List<KeyValuePair<TokenSummary, double[]>> Lines = new List<KeyValuePair<TokenSummary, double[]>>();
        /// <summary>
        /// Read by DrawBaselines and the footer. NaN entries are skipped when drawing but still
        /// listed in the footer text.
        /// </summary>
        public List<double> Baselines = new List<double>();

        Font axisFont = new Font("Arial", 9);
        Font headerFont = new Font("Arial", 9);
        Font footerFont = new Font("Arial", 9);
        Font axisTitleFont = new Font("Arial", 9);
        Font legendFont = new Font("Arial", 8);

        /// <summary>
        /// Pixel margins around the plot area. On an 800x600 bitmap the plot spans x 90..760 and y
        /// 60..420.
        /// </summary>
        int pcYAxisLabelLeftMargin = 20;
        int pcGraphLeftMargin = 90;
        int pcGraphRightMargin = 40;
        int pcGraphTopMargin = 60;
        int pcGraphBottomMargin = 180;

        const string OutputDir = "output/";

        const int headerGutter = 10;
        const int footerGutter = 28;
        const int xAxisGutter = 20;
        const int yAxisGutter = 20;
        const int pcTickLength = 3;
        const int pcTickLabelHGap = 2;
        const int pcTickLabelVGap = 8;

        Color backColor = Color.White; 
        Brush textBrush = Brushes.Black; 
        StringFormat sf = new StringFormat();
        /// <summary>
        /// Outside Multibaseline mode, the series at position i uses pens[i] both for its data line
        /// and for its legend entry.
        /// </summary>
        Pen[] pens = new Pen[] { Pens.Red, Pens.Blue, Pens.DarkGreen, Pens.Cyan, Pens.Magenta, Pens.Orange, Pens.Brown, Pens.Black, Pens.Lime, Pens.Gray, Pens.Purple, Pens.Yellow};
        Pen FirstBaselinePen = Pens.Red;
        Pen SecondBaselinePen = Pens.Blue;

        const int LegendLineLeftMargin = 45;
        const int LegendLineTopMargin = 50;
        const int LegendLineLength = 10;
        const int LegendLineHGutter = 5;
        const int LegendLineVGutter = 5;

        /// <summary>
        /// Set by Draw before anything is painted and read by ProjectX and ProjectY, so projections
        /// only match the current settings after Draw has run.
        /// </summary>
        double pcXSpan;
        double xSpan;
        double pcYSpan;
        double ySpan;
        int pc_yAxisX;
        int pc_xAxisY;
        Brush backBrush;
        /// <summary>
        /// The y axis always starts at zero, so tick and projection maths measure heights from 0.
        /// </summary>
        const double yAxisBottom = 0;
        /// <summary>
        /// Clamp range for ComputeYAxisHeight. The lower bound keeps ySpan above zero, so ProjectY
        /// never divides by zero.
        /// </summary>
        const double MinGraphHeight = 0.000001;
        const double MaxGraphHeight = 99999;

        /// <summary>
        /// Rebuilt by SmoothLines on every Draw. DrawDataLines plots these arrays rather than the
        /// raw Lines.
        /// </summary>
        List<KeyValuePair<TokenSummary, double[]>> LinesAfterSmoothing = new List<KeyValuePair<TokenSummary, double[]>>();

        int pcWidth = 0;
        int pcHeight = 0;
        Bitmap bmp = null;
        Graphics g = null;
        double yAxisHeight = 0;

        ZoomBounds xBounds = new ZoomBounds();


        public GraphInfo(int width, int height)
        {
            pcWidth = width;
            pcHeight = height;
            bmp = new Bitmap(width, height);
            g = Graphics.FromImage(bmp);
            backBrush = new SolidBrush(backColor);
            // Centre alignment applies to the header and footer text, which are drawn through sf
            // into rectangles.
            sf.Alignment = StringAlignment.Center;
        }

        internal Bitmap Draw(GraphSettings settings)
        {
            GC.Collect();

            g.Clear(backColor);

            SmoothLines(settings);

            yAxisHeight = ComputeYAxisHeight(settings);

            // X bounds come from the zoom level and HalfWinSize. DrawDataLines also uses them to
            // pick which array indices are visible.
            xBounds.SetBounds(settings.Zoom, HalfWinSize);

            List<Tick> xAxisTicks = GetTicks(xBounds.Left, xBounds.Right);
            List<Tick> yAxisTicks = GetTicks(yAxisBottom, yAxisHeight);

            // Pixel and data spans used for projection. For example, width 800 gives pcXSpan = 800
            // - 90 - 40 = 670.
            pcXSpan = pcWidth - pcGraphLeftMargin - pcGraphRightMargin;
            xSpan = xBounds.Right - xBounds.Left;

            pcYSpan = pcHeight - pcGraphTopMargin - pcGraphBottomMargin;
            ySpan = yAxisHeight - yAxisBottom;

            // The x axis sits at the bottom of the plot area; with height 600 that is y = 420.
            pc_xAxisY = pcHeight - pcGraphBottomMargin;
            pc_yAxisX = pcGraphLeftMargin;

            DrawAxisLines(g, settings);
            DrawDataLines(g, settings);
            DrawBaselines(g, settings);
            // Masks come after data lines and baselines. They cover anything projected above the
            // top margin or below the x axis, such as values over a fixed graph height. Ticks and
            // labels are then painted on top.
            DrawMasksAndAxisTicks(g, settings, xAxisTicks, yAxisTicks);
            DrawHeaderLabels(g, settings);
            DrawFooterLabels(g, settings);

            // Two centred legend rows use the same pens as the two baselines, so Lines must hold
            // at least two series here.
            if (GraphKind == Form1.GraphKindType.Multibaseline)
            {
                DrawLegendLine(g, FirstBaselinePen, FormatLegendText(Lines[0].Key, settings), LegendInfo.LegendPos.BottomCenter, 0);
                DrawLegendLine(g, SecondBaselinePen, FormatLegendText(Lines[1].Key, settings), LegendInfo.LegendPos.BottomCenter, 1);
            }
            else
            {
                for (int i = 0; i < Lines.Count(); i++)
                {
                    // The first six series fill the left legend column. The seventh restarts at
                    // row 0 in the right column, which is why the index passed is i - 6.
                    if (i < 6)
                    {
                        DrawLegendLine(g, pens[i], FormatLegendText(Lines[i].Key, settings), LegendInfo.LegendPos.BottomLeft, i);
                    }
                    else
                    {
                        DrawLegendLine(g, pens[i], FormatLegendText(Lines[i].Key, settings), LegendInfo.LegendPos.BottomRight, i - 6);
                    }
                }

                
            }

            return bmp;
            
        }

        private string FormatLegendText(TokenSummary tokenSummary, GraphSettings settings)
        {
            return tokenSummary.ToString(settings.LabelFreqs, settings.LabelPercentile, settings.LabelPeak);
        }

        private void DrawLegendLine(Graphics g, Pen pen, string text, LegendInfo.LegendPos legendPos, int index)
        {
            SizeF textSizeF = g.MeasureString(text, legendFont);

            RectangleF r;

            // Rows stack below the x axis. With a text height of 14, row 2 starts at pc_xAxisY +
            // 20 + 50 + 2 * 19 = pc_xAxisY + 108.
            float yt = pc_xAxisY + xAxisGutter + LegendLineTopMargin + index * (textSizeF.Height + LegendLineVGutter);
            switch (legendPos)
            {
                case LegendInfo.LegendPos.BottomCenter: 
                    float totWidth = textSizeF.Width + LegendLineLength + LegendLineHGutter;
                    // Centres the line sample and the text together across the full bitmap width.
                    r = new RectangleF((pcWidth - totWidth)/2, yt, totWidth, textSizeF.Height);
                    break;

                case LegendInfo.LegendPos.BottomLeft:
                    
                    r = new RectangleF(LegendLineLeftMargin, yt, pcWidth/2, textSizeF.Height);
                    break;

                case LegendInfo.LegendPos.BottomRight:
                    r = new RectangleF(LegendLineLeftMargin + pcWidth/2, yt, pcWidth, textSizeF.Height);
                    break;

                default:
                    throw new Exception("Not recognized!");
            }

            // The sample stroke is drawn at the row's vertical middle. The text starts 15 px to
            // its right (line length plus gutter).
            g.DrawLine(pen, r.X, r.Y + r.Height/2, r.X + LegendLineLength, r.Y + r.Height/2);
            g.DrawString(text, legendFont, textBrush, r.X + LegendLineLength + LegendLineHGutter, r.Y);
        }

        private void DrawBaselines(Graphics g, GraphSettings settings)
        {
            if (Baselines.Count() == 1 && GraphKind == Form1.GraphKindType.Original)
            {
                DrawBaseline(g, Baselines[0], Pens.Black, 0);
            }
            else if (Baselines.Count() == 2 && GraphKind == Form1.GraphKindType.Multibaseline)
            {
                // When both baselines are equal, the second is drawn one pixel lower so both
                // colours stay visible.
                int modifier = 0;
                if (Baselines[0] == Baselines[1])
                    modifier = 1;

                DrawBaseline(g, Baselines[0], FirstBaselinePen, 0);
                DrawBaseline(g, Baselines[1], SecondBaselinePen, modifier);
            }
            else
            {
                SanityCheck.AssertFailed();
            }
        }

        private void DrawBaseline(Graphics g, double value, Pen p, int yModifier)
        {
            // NaN baselines are left out of the plot.
            if (double.IsNaN(value)) return;

            int ycoord = this.ProjectY(value);
            g.DrawLine(p, pcGraphLeftMargin, ycoord + yModifier, pcWidth - pcGraphRightMargin, ycoord + yModifier);

        }

        private void DrawHeaderLabels(Graphics g, GraphSettings settings)
        {
            // The header holds an exclusions line, then a smoothing line. The corpus name goes
            // above them when LabelCorpus is set.
            string headerLabelText = "";
            if(Exclusions != "")
                headerLabelText += Exclusions + "\r\n";

            if (settings.LabelSmoothing)
                headerLabelText += "smoothing = " + settings.Smoothing.ToString();

            string titleText = "";
            if (settings.LabelCorpus)
            {
                titleText = CorpusName + (headerLabelText == "" ? "" : "\r\n" + headerLabelText);
            }
            else
            {
                titleText = headerLabelText;
            }

            if (titleText != "")
            {
                SizeF boundingBoxSizeF = g.MeasureString(titleText, headerFont);
                // The rectangle ends exactly at the top margin, so its top is 60 - textHeight - 10
                // and the text sits just above the plot.
                g.DrawString(titleText, headerFont, textBrush, new RectangleF(pc_yAxisX, pcGraphTopMargin - boundingBoxSizeF.Height - headerGutter, pcWidth - pc_yAxisX - pcGraphRightMargin, boundingBoxSizeF.Height + headerGutter), sf);
            }
        }

        private void DrawFooterLabels(Graphics g, GraphSettings settings)
        {

            // The footer starts with the focus summary; the third argument is false, whereas the
            // legend passes LabelPeak there.
            string footerLabelText = Focus.ToString(settings.LabelFreqs, settings.LabelPercentile, false);
                

            if (settings.LabelBaseline)
            {
                if (Baselines.Count() > 1)
                    footerLabelText += "\r\nbaselines = ";
                else if (Baselines.Count() == 1)
                    footerLabelText += "\r\nbaseline = ";

                for (int i = 0; i < Baselines.Count(); i++)
                {
                    // N8 gives eight decimals, and trailing zeros and a bare point are then
                    // trimmed: 0.00012 becomes "0.00012000" and then "0.00012"; 5 becomes
                    // "5.00000000" and then "5".
                    string baselineText = Baselines[i].ToString("N8");

                    if (baselineText.Contains('.'))
                    {
                        baselineText = baselineText.TrimEnd('0').TrimEnd('.');
                    }

                    footerLabelText += baselineText;

                    if (i != Baselines.Count() - 1)
                        footerLabelText += ", ";
                }
            }

            if (footerLabelText != "")
            {
                SizeF boundingBoxSizeF = g.MeasureString(footerLabelText, footerFont);
                // The footer is placed footerGutter pixels below the x axis, across the same width
                // as the header.
                g.DrawString(footerLabelText, footerFont, textBrush, new RectangleF(pc_yAxisX, pc_xAxisY + footerGutter, pcWidth - pc_yAxisX - pcGraphRightMargin, boundingBoxSizeF.Height + footerGutter), sf);
            }
        }

        private void DrawDataLines(Graphics g, GraphSettings settings)
        {
            // Converts visible x bounds to array indices. With HalfWinSize 10 and bounds -5..5,
            // indices 5..15 are read.
            int visibleStart = HalfWinSize + xBounds.Left;
            int visibleEnd = (xBounds.Right - xBounds.Left) + visibleStart;

            int paletteIndex = 0;
            GraphicsPath path = null;
            foreach (var kvp in LinesAfterSmoothing)
            {
                Pen pen = pens[paletteIndex];
                if (GraphKind == Form1.GraphKindType.Multibaseline)
                {
                    if (paletteIndex == 0)
                        pen = FirstBaselinePen;
                    if (paletteIndex == 1)
                        pen = SecondBaselinePen;
                }

                double[] points = kvp.Value;

                var pointsBuffer = new List<Point>();
                int i = xBounds.Left;
                // The loop is inclusive, so Right - Left + 1 points are read. i tracks the x value
                // that matches each array index.
                for (int opi = visibleStart; opi <= visibleEnd; opi++)
                {
                    // A NaN breaks the line: the run collected so far is drawn as its own path,
                    // and a run of a single point is dropped because a path needs two points.
                    if (double.IsNaN(points[opi]))
                    {
                        if (pointsBuffer.Count() > 1)
                        {
                            path = new GraphicsPath();
                            path.AddLines(pointsBuffer.ToArray());
                            g.DrawPath(pen, path);
                            path.Dispose();
                        }

                        pointsBuffer.Clear();
                    }
                    else
                    {
                        pointsBuffer.Add(Project(i, points[opi]));
                    }

                    i++;
                }

                // Draws the final run that ends at visibleEnd without a closing NaN.
                path = new GraphicsPath();
                if (pointsBuffer.Count() > 1)
                {
                    path.AddLines(pointsBuffer.ToArray());

                    g.DrawPath(pen, path);
                }
                path.Dispose();

                paletteIndex++;
            }
        }

        private void DrawAxisLines(Graphics g, GraphSettings settings)
        {
            g.DrawLine(Pens.Black, pcGraphLeftMargin, pc_xAxisY, pcWidth - pcGraphRightMargin, pc_xAxisY);
            g.DrawLine(Pens.Black, pcGraphLeftMargin, pcGraphTopMargin, pcGraphLeftMargin, pcHeight - pcGraphBottomMargin);
        }

        private void DrawMasksAndAxisTicks(Graphics g, GraphSettings settings, List<Tick> xAxisTicks, List<Tick> yAxisTicks)
        {
            // The top mask stops one pixel above pcGraphTopMargin, and the bottom one starts one
            // pixel below the x axis, so both axis lines stay visible.
            g.FillRectangle(backBrush, 0, 0, pcWidth, pcGraphTopMargin - 1);
            g.FillRectangle(backBrush, 0, pcHeight - pcGraphBottomMargin + 1, pcWidth, pcGraphBottomMargin);

            
            for (int i = 0; i < xAxisTicks.Count(); i++)
            {
                int x = ProjectX(xAxisTicks[i].Value);
                
                // draw the tick
                g.DrawLine(Pens.Black, x, pc_xAxisY, x, pc_xAxisY + pcTickLength);

                string xTickLabelText = xAxisTicks[i].Value.ToString();
                // measure text to shift it appropriately
                var size = g.MeasureString(xTickLabelText, axisFont);
                // draw the label
                g.DrawString(xTickLabelText, axisFont, Brushes.Black, x - (size.Width / 2), pc_xAxisY + pcTickLabelVGap);
            }

            for (int i = 0; i < yAxisTicks.Count(); i++)
            {
                int y = ProjectY(yAxisTicks[i].Value);

                // draw the tick
                g.DrawLine(Pens.Black, pc_yAxisX, y, pc_yAxisX - pcTickLength, y);

                string yTickLabelText = yAxisTicks[i].Value.ToString();
                // measure text to shift it appropriately
                var size = g.MeasureString(yTickLabelText, axisFont);
                // draw the label
                g.DrawString(yTickLabelText, axisFont, Brushes.Black, pc_yAxisX - pcTickLength - pcTickLabelHGap - size.Width, y - (size.Height / 2));
            }

            // The title comes from the VerticalAxis enum name passed through FromCamelCase.
            var title = Extensions.FromCamelCase(VerticalAxis.ToString());

            SizeF verticalAxisSizeF = g.VisibleClipBounds.Size;

            // Moves the origin to the left edge at mid-height and rotates, so text drawn at
            // (-width/2, 0) runs bottom to top, centred vertically.
            g.TranslateTransform(pcYAxisLabelLeftMargin, verticalAxisSizeF.Height / 2);
            g.RotateTransform(-90);
            verticalAxisSizeF = g.MeasureString(title, axisTitleFont);
            g.DrawString(title, axisTitleFont, textBrush, -verticalAxisSizeF.Width / 2, 0);

            // The Graphics object is shared by every later draw call and every later Draw, so the
            // rotation must be cleared here.
            g.ResetTransform();
        }

        private Point Project(double x, double y)
        {
            return new Point(ProjectX(x), ProjectY(y));
        }

        private int ProjectX(double x)
        {
            // Linear map from data x to pixels. With bounds -10..10 and pcXSpan 670, x = 0 gives
            // 10 / 20 * 670 + 90 = 425.
            return (int)Math.Round((x - xBounds.Left) / xSpan * pcXSpan + pcGraphLeftMargin);
        }

        private int ProjectY(double y)
        {
            // Flipped because pixel y grows downward. With pcYSpan 360, y = 0 maps to 420 (the x
            // axis) and y = ySpan maps to 60 (the top margin).
            return (int)Math.Round((1 - (y - yAxisBottom) / ySpan) * pcYSpan + pcGraphTopMargin);
        }

        private List<Tick> GetTicks(double min, double max)
        {
            // Raising max slightly lets the inclusive loop below still emit a tick at the original
            // max despite floating-point drift.
            max = max * 1.00001;

            var span = max - min;
            // Base step is one decade below the span. For a span of about 10, pow is 0 and the
            // step is 1; for a span of 0.5, pow is -1 and the step is 0.1.
            int pow = (int)Math.Round(Math.Log10(span)) - 1;

            double baseUnit = Math.Pow(10, pow);
            double start = min.RoundToPow10(pow);
            int unitCount = (int)((max - min) / baseUnit);
            // Coarsens or refines the step to keep the tick count moderate. A span of 10 with step
            // 1 gives unitCount 10 and no change; a span of 35 with step 1 gives 35, and the step
            // becomes 4. Below 5 the step halves, and pow drops so labels keep the extra digit.
            if (unitCount > 30)
            {
                baseUnit *= 4;
            }
            else if (unitCount > 20)
            {
                baseUnit *= 3;
            }
            else if (unitCount > 10)
            {
                baseUnit *= 2;
            }
            else if (unitCount < 5)
            {
                baseUnit /= 2;
                pow -= 1;
            }

            List<Tick> ticksToReturn = new List<Tick>();

            // Ticks are accumulated by repeated addition. Values below min are skipped, since
            // start is min passed through RoundToPow10 and the loop keeps only ticks at or above
            // min. Each kept value goes through RoundToPow10 at the final pow.
            for (double i = start; i <= max; i += baseUnit)
            {
                if(i >= min)
                    ticksToReturn.Add(new Tick(i.RoundToPow10(pow), true));

            }

            return ticksToReturn;
        }

        public double ComputeYAxisHeight(GraphSettings settings)
        {
            if(settings.GraphHeight == GraphHeightType.Fixed)
            {
                // A fixed height is clamped to [0.000001, 99999].
                return Math.Min(Math.Max(MinGraphHeight, settings.GraphHeightWhenFixed), MaxGraphHeight);
            }
            else if(settings.GraphHeight == GraphHeightType.Variable)
            {
                // Variable height scans the raw Lines, not the smoothed ones. NaN values never
                // pass the > test. With no data, the result falls to MinGraphHeight through the
                // clamp.
                double maxOfAllData = double.MinValue;
                for (int i = 0; i < Lines.Count(); i++)
                {
                    double[] data = Lines[i].Value;

                    for (int j = 0; j < data.Length; j++)
                    {
                        if (data[j] > maxOfAllData)
                            maxOfAllData = data[j];
                    }
                }

                // Adds 10% headroom: a data maximum of 0.5 gives a y axis height of 0.55.
                return Math.Min(Math.Max(MinGraphHeight, maxOfAllData * 1.1), MaxGraphHeight);
            }
            else
            {
                throw new Exception("Not recognized!");
            }
        }

        private void SmoothLines(GraphSettings settings)
        {
            // Smoothing is a trailing moving average of width Smoothing. Each window's mean is
            // written at the window's left index until the first window containing NaN, and at its
            // right index from then on for that series. Slots that receive no value stay NaN.
            LinesAfterSmoothing = new List<KeyValuePair<TokenSummary, double[]>>();

            for (int i = 0; i < Lines.Count(); i++)
            {

                double[] points = Lines[i].Value;
                int len = points.Length;
  
                int smoothing = settings.Smoothing;

                double reciprocal = 1.0 / smoothing;

                int move = smoothing - 1;

                bool putSmoothValueToLeft = true;

                double[] pointsAfterSmoothing = new double[len];
                for (int j = 0; j < pointsAfterSmoothing.Length; j++)
                {
                    pointsAfterSmoothing[j] = double.NaN;
                }

                // With Smoothing 3 and points [1,2,3,4], move is 2, so j covers 0..1. Index 0 gets
                // 2, index 1 gets 3, and indices 2 and 3 stay NaN.
                for (int j = 0; j < len - move; j++)
                {
                    int end = j + smoothing;

                    double sum = 0;
                    for (int k = j; k < end; k++)
                    {
                        sum += points[k];
                    }

                    // Any NaN in the window makes the sum NaN. That window is skipped, and later
                    // means shift to the window's right end.
                    if (double.IsNaN(sum))
                    {
                        putSmoothValueToLeft = false;
                        continue;
                    }

                    pointsAfterSmoothing[j + (putSmoothValueToLeft ? 0 : move)] = sum * reciprocal;
                }


                LinesAfterSmoothing.Add(new KeyValuePair<TokenSummary, double[]>(Lines[i].Key, pointsAfterSmoothing));
            }

        }

        internal void RedrawAndSave(GraphSettings settings)
        {
            string linesDescriptor = ".";
            // Several series add their index range to the name: IndexOfFirstLine 3 with 4 lines
            // gives ".3-6.".
            if (Lines.Count() != 1)
            {
                linesDescriptor = "." + IndexOfFirstLine.ToString() + "-" + (IndexOfFirstLine + Lines.Count() - 1).ToString() + ".";
            }
            
            // The current timestamp makes names distinct between saves. CleanFileName turns its
            // separators and other path-illegal characters into spaces.
            string outfile = OutputDir + CleanFileName(Focus.Token + "." + CorpusName + linesDescriptor + DateTime.Now.ToString()) + ".png";

            RedrawAndSave(settings, outfile);
        }

        internal void RedrawAndSave(GraphSettings settings, string outfile)
        {

            Draw(settings);

            try
            {
                // Save failures, such as a missing output folder, are reported in a message box
                // instead of propagating.
                bmp.Save(outfile);
            }
            catch (Exception e)
            {
                MessageBox.Show("Couldn't save file. Reason: " + e.Message);
            }
        }

        private string CleanFileName(string text)
        {
            string[] substringsToRemove = new string[]
            {
                @"\",
                @"/",
                @"|",
                @":",
                @"?",
                @"<",
                @">",
                @"*",
                @"""",
                "\n",
                "\r"      
            };

            foreach (string substring in substringsToRemove)
            {
                text = text.Replace(substring, " ");
            }

            // Two passes shrink runs of up to four spaces to a single space before trimming the
            // ends.
            text = text.Replace("  ", " ");
            text = text.Replace("  ", " ").Trim();

            return text;
        }
    }
}
