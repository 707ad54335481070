/*
 * Keeps each wave as a fixed-length array of doubles, with NaN marking empty points. It redraws
 * the whole chart into a private bitmap, which the Chart control's Paint handler copies onto the
 * control. Callers add blank waves to get an index and then set points by that index. Point
 * changes show only at the next Redraw; enabling a wave, clearing and rescaling call Redraw
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace LorviBex
{
    /// <summary>
    /// Strip-chart of up to MaxPoints samples per wave, drawn by this class into a bitmap that the
    /// Chart control shows in its Paint event (the Chart's own series are not used).
    /// </summary>
    public class cLineChart
    {
        public int MaxPoints { get { return 100; } }

        /// <summary>
        /// Margin in pixels. The plot frame starts 2×SHRINK from the left and SHRINK from the top,
        /// and ends SHRINK from the right and bottom, so a 300×200 chart gets the frame (40, 20,
        /// 240, 160).
        /// </summary>
        private int SHRINK = 20;

        private Chart m_Chart;
        private Bitmap m_Bitmap;
        private Color m_Background;
        /// <summary>
        /// Wave n is drawn in m_Colors[n mod 5], so the sixth wave reuses blue.
        /// </summary>
        private Color[] m_Colors = { Color.Blue, Color.Red, Color.Green, Color.DarkViolet, Color.Orange };
        private List<double[]> m_Waves = new List<double[]>();
        private List<bool> m_Enable = new List<bool>();
        private double m_min_Yscale = 0;
        private double m_max_Yscale = 1000;
        private Pen mThinPen = new Pen(Color.Black);
        private Pen mGrayDotPen = new Pen(Color.Gray);
        private Font m_Font = new Font("Arial", 8, FontStyle.Bold);

        public cLineChart(Color bg, Chart chart)
        {
            m_Background = bg;
            m_Chart = chart;
            mGrayDotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            m_Chart.Paint += new PaintEventHandler(Chart_Paint);
            Redraw();
        }

        /// <summary>
        /// Adds a wave of count empty points (not drawn until set); returns its index.
        /// </summary>
        public int Gen_Add_Blank_Wave(int count)
        {
            double[] wave = new double[count];
            for (int i = 0; i < count; i++) wave[i] = double.NaN;
            m_Waves.Add(wave);
            m_Enable.Add(true);
            return m_Waves.Count - 1;
        }

        public void Enable_Wave(int wave, bool enable)
        {
            m_Enable[wave] = enable;
            Redraw();
        }

        public void Replace_Point_Wave(int wave, int index, double value)
        {
            // No redraw happens here: the caller sets a batch of points, then calls Redraw once.
            m_Waves[wave][index] = value;
        }

        public void Clear_All_Waves()
        {
            foreach (double[] wave in m_Waves)
                for (int i = 0; i < wave.Length; i++) wave[i] = double.NaN;
            Redraw();
        }

        public void SetScaleY(double min, double max)
        {
            m_min_Yscale = min;
            m_max_Yscale = max;
            Redraw();
        }

        /// <summary>
        /// Draws the frame, the grid, the Y scale and each enabled wave, then repaints the Chart.
        /// </summary>
        public void Redraw()
        {
            int w = Math.Max(m_Chart.Width, 2 * SHRINK + 10), h = Math.Max(m_Chart.Height, 2 * SHRINK + 10);
            // The bitmap is reused unless the chart size has changed.
            if (m_Bitmap == null || m_Bitmap.Width != w || m_Bitmap.Height != h)
                m_Bitmap = new Bitmap(w, h);
            Rectangle frame = new Rectangle(SHRINK * 2, SHRINK, w - SHRINK * 3, h - SHRINK * 2);
            using (Graphics g = Graphics.FromImage(m_Bitmap))
            {
                // A transparent background is painted as white.
                g.Clear(m_Background == Color.Transparent ? Color.White : m_Background);
                for (int i = 1; i < 10; i++)
                    g.DrawLine(mGrayDotPen, frame.Left, frame.Top + frame.Height * i / 10, frame.Right, frame.Top + frame.Height * i / 10);
                g.DrawRectangle(mThinPen, frame);
                g.DrawString(m_max_Yscale.ToString(), m_Font, Brushes.Black, 2, frame.Top - 6);
                g.DrawString(m_min_Yscale.ToString(), m_Font, Brushes.Black, 2, frame.Bottom - 6);

                // When max is not above min, a span of 1 is used so the division below never
                // divides by zero.
                double span = (m_max_Yscale > m_min_Yscale) ? m_max_Yscale - m_min_Yscale : 1;
                for (int n = 0; n < m_Waves.Count; n++)
                {
                    if (!m_Enable[n]) continue;
                    double[] wave = m_Waves[n];
                    using (Pen p = new Pen(m_Colors[n % m_Colors.Length], 2))
                    {
                        PointF last = PointF.Empty;
                        bool have = false;
                        for (int i = 0; i < wave.Length; i++)
                        {
                            // A NaN breaks the line, so the next real point starts a new segment
                            // instead of joining across the gap.
                            if (double.IsNaN(wave[i])) { have = false; continue; }
                            // The value is mapped to 0..1 of the scale and clamped, so outliers
                            // sit on the frame edge. With scale 0..1000, 250 gives 0.25; in the
                            // 160-pixel frame above, that is 40 pixels over the bottom, at y 140.
                            double y = Math.Max(0, Math.Min(1, (wave[i] - m_min_Yscale) / span));
                            // Points are spread evenly, with the first on the left edge and the
                            // last on the right; with 100 points, i = 99 lands on frame.Right.
                            PointF pt = new PointF(frame.Left + (float)frame.Width * i / (wave.Length - 1),
                                                   frame.Bottom - (float)(y * frame.Height));
                            if (have) g.DrawLine(p, last, pt);
                            last = pt;
                            have = true;
                        }
                    }
                }
            }
            m_Chart.Invalidate();
        }

        private void Chart_Paint(object sender, PaintEventArgs e)
        {
            if (m_Bitmap != null) e.Graphics.DrawImageUnscaled(m_Bitmap, 0, 0);
        }
    }
}
