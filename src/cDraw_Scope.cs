/*
 * Draws an oscilloscope-style chart onto a bitmap supplied by the caller, through a Graphics
 * object bound to that bitmap in the constructor. The constructor fixes a plotting frame inset
 * from the bitmap edges and rounds its size down to whole multiples of the grid divisions. Points
 * are converted to bitmap pixels at the moment they are set, so Set_Scale must come before
 * Gen_Add_Blank_Wave and the point setters. Changing the scale later does not move points that
 * were already stored. Paint then clears the bitmap and draws the border, the grid, every enabled
 * wave and the labels, and the caller is left to display the bitmap.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

namespace LorviBex
{
    public class cDraw_Scope
    {
        /// <summary>
        /// One wave. pt holds absolute bitmap pixels, and line chooses between joined lines and "X"
        /// marks. color is read only by DrawPoints, because lines take their color from the palette
        /// by wave index.
        /// </summary>
        public struct PolyPoint
        {
            public int count;
            public Point[] pt;
            public bool line;
            public Color color;
            public bool enable;
        }

        /// <summary>
        /// Pixel margins between the bitmap edges and the frame. GenFrame reads them only once, in
        /// the constructor, so later changes move only the labels drawn by Draw_Text.
        /// </summary>
        public int SHRINKT = 40;
        public int SHRINKB = 20;
        public int SHRINKL = 20;
        public int SHRINKR = 20;
        /// <summary>
        /// Number of decades spanned by the frame width in log mode.
        /// </summary>
        public int XHASHLOG = 5;

        /// <summary>
        /// Wave picked out by Draw_Waves1. Remove_Wave resets it to 0 if it passes the last wave.
        /// </summary>
        private int m_Active_Wave;
        private int m_Space;
        /// <summary>
        /// Index of the last wave in use, or -1 when there are none, so the wave count is
        /// m_Wave_Count + 1.
        /// </summary>
        private int m_Wave_Count;
        /// <summary>
        /// Pattern used by Draw_Wave: 1 is solid, 0 is the even 4-4 dash, 2 is the 4-2-1-3 dash.
        /// </summary>
        private int m_Line;
        private int m_TRLines;
        private int m_TLLines;
        private int m_Display_Mode;
        private int m_spot_size;
        /// <summary>
        /// Number of grid divisions per axis. GenFrame rounds the frame size to a multiple of
        /// these, so each division is a whole number of pixels.
        /// </summary>
        private int m_YHASH = 10;
        private int m_XHASH = 10;

        private string[] m_LText;
        private string[] m_RText;
        private string m_Title;
        private string m_XLable;
        private string m_YLable;

        private double[] m_xscale;
        private double[] m_yscale;
        private double[] m_ymax;

        /// <summary>
        /// Palette indexes 0..7, one for each stored text line.
        /// </summary>
        private int[] m_TRColor;
        private int[] m_TLColor;

        /// <summary>
        /// Text line i is drawn i * m_Space * m_Spacing pixels down; with the defaults that is 8 *
        /// 2 = 16 pixels per line.
        /// </summary>
        private float m_Spacing;
        /// <summary>
        /// Value ranges mapped onto the frame. The minimum lands on the bottom or left edge and the
        /// maximum on the top or right edge.
        /// </summary>
        private double m_min_Yscale;
        private double m_max_Yscale;
        private double m_min_Xscale;
        private double m_max_Xscale;

        private bool m_No_Hash = false;
        private bool m_Log = false;
        private float m_FontSize = 8;
        private int NTLINES = 20;
        /// <summary>
        /// Capacity of m_Poly. Gen_Add_Blank_Wave stops adding at this many waves.
        /// </summary>
        private int MAX_WAVES = 128;

        // Graphics and drawing support stuff
        private Pen mPen;
        private Pen mThinPen;
        private Pen mFatPen;
        private Pen mRedPen;
        private Pen mGrayDotPen;
        private Rectangle m_SRect;
        private Rectangle m_FRect;
        private Font m_Font;
        private Font m_LargeFont;
        private FontStyle m_FontStyle;
        private Color[] m_Colors;
        private PolyPoint[] m_Poly;
        /// <summary>
        /// Bound to the bitmap for the life of this object, so every drawing call writes into that
        /// bitmap.
        /// </summary>
        private Graphics m_Graphics;
        private Color m_Background;

        /// <summary>
        /// Order matters here: InitVar allocates m_Colors before InitColors fills it, and GenFrame
        /// needs the bitmap size in m_SRect.
        /// </summary>
        public cDraw_Scope(Color bg, Bitmap m_Bitmap)
        {
            m_Background = bg;
            InitVar();
            InitColors();
            m_Graphics = Graphics.FromImage(m_Bitmap);
            // Only the size is copied, so m_SRect keeps its location at (0,0).
            m_SRect.Width = m_Bitmap.Width;
            m_SRect.Height = m_Bitmap.Height;
            m_FRect = GenFrame(m_SRect);
            InitScopeBox();
        }
        private void InitVar()
        {
            m_FontSize = 8;
            m_FontStyle = FontStyle.Bold;
            m_Colors = new Color[8];
            m_Wave_Count = -1;
            m_Active_Wave = 0;
            m_Space = (int)m_FontSize;
            m_Spacing = 2f;
            m_TRLines = 0;
            m_TLLines = 0;
            m_LText = new string[NTLINES];
            m_RText = new string[NTLINES];
            m_TRColor = new int[NTLINES];
            m_TLColor = new int[NTLINES];
            m_xscale = new double[MAX_WAVES];
            m_yscale = new double[MAX_WAVES];
            m_ymax = new double[MAX_WAVES];
            m_Poly = new PolyPoint[MAX_WAVES];
            m_Line = 1;
        }
        /// <summary>
        /// Example: for a 505x300 bitmap, the width is 505-40=465, rounded down to 460. The height
        /// is 300-60=240, already a multiple of 10. The frame origin is offset by SHRINKR and
        /// SHRINKT, giving (20,40).
        /// </summary>
        private Rectangle GenFrame(Rectangle r)
        {
            int a;
            a = r.Width - (SHRINKL + SHRINKR);
            a /= m_XHASH;
            a *= m_XHASH;   // Force Modulo 10
            r.Width = a;

            int b;
            b = r.Height - (SHRINKT + SHRINKB);
            b /= m_YHASH;
            b *= m_YHASH; //Force Modulo 10
            r.Height = b;

            r.X = r.Left + SHRINKR;
            r.Y = r.Top + SHRINKT;
            return r;
        }
        private void InitColors()
        {
            m_Colors[0] = Color.Black;
            m_Colors[1] = Color.Red;
            m_Colors[2] = Color.Green;
            m_Colors[3] = Color.Blue;
            m_Colors[4] = Color.DarkViolet;
            m_Colors[5] = Color.Orange;
            m_Colors[6] = Color.Magenta;
            m_Colors[7] = Color.Cyan;
        }
        private void InitScopeBox()
        {
            m_Font = new Font("Arial", m_FontSize, m_FontStyle);
            m_LargeFont = new Font("Arial", m_FontSize + 2, m_FontStyle);
            mPen = new Pen(Color.Black);
            mThinPen = new Pen(Color.Black);
            mFatPen = new Pen(Color.Black);
            mFatPen.Width = 5;
            mRedPen = new Pen(Color.Red);
            mRedPen.Width = 5;
            mGrayDotPen = new Pen(Color.Gray);
            mGrayDotPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
        }
        /// <summary>
        /// Takes coordinates relative to the frame's top-left corner and shifts them into bitmap
        /// pixels. Every grid line goes through this method.
        /// </summary>
        private void mLine(Pen p, int sx, int sy, int ex, int ey)
        {
            Point p1 = new Point(sx + m_FRect.Left, sy + m_FRect.Top);
            Point p2 = new Point(ex + m_FRect.Left, ey + m_FRect.Top);
            m_Graphics.DrawLine(p, p1, p2);
        }

        /// <summary>
        /// The points are already absolute bitmap pixels, so DrawLines uses them as they are. It
        /// needs at least two points.
        /// </summary>
        private void mPolyline(Pen p, PolyPoint pp)
        {
            if (pp.line)
            {
                m_Graphics.DrawLines(p, pp.pt);
            }
            else
            {
                DrawPoints(pp);
            }
        }
        /// <summary>
        /// Draws m_Font "X" glyphs in the wave's stored color, starting from index 1. Each glyph's
        /// top-left corner sits on its point.
        /// </summary>
        private void DrawPoints(PolyPoint pp)
        {
            string str = "X";
            Font ft = new Font("Arial", 16);
            SolidBrush bBrush = new SolidBrush(pp.color);
            int i;
            for (i = 1; i < pp.count; i++)
            {
                m_Graphics.DrawString(str, m_Font, bBrush, (float)pp.pt[i].X, (float)(pp.pt[i].Y));
            }
            bBrush.Dispose();
        }
        private void Draw_Back()
        {
            m_Graphics.DrawRectangle(mThinPen, m_FRect);
        }
        private void Set_Log(bool mode)
        {
            m_Log = mode;
        }
        private bool Get_Log()
        {
            return (m_Log);
        }
        private void Set_Hash(int x, int y) //sets hashmarks
        {
            m_XHASH = x;
            m_YHASH = y;
        }
        private void Set_Hash_Mode(bool mode)
        {
            m_No_Hash = mode;
        }
        /// <summary>
        /// Horizontal dashed lines are spaced height/m_YHASH apart; a 240-pixel frame gives
        /// 24-pixel steps. The vertical lines are either linear divisions or a log-frequency grid.
        /// </summary>
        private void Draw_Hash()
        {
            if (m_No_Hash) return;
            int n;
            int width_log = m_FRect.Width / XHASHLOG;
            int width = m_FRect.Width;
            int height = m_FRect.Height;
            int xhash = width / m_XHASH;
            int yhash = height / m_YHASH;
            int i;
            for (i = 1; i < m_YHASH; i++) mLine(mGrayDotPen, 0, yhash * i, width, yhash * i);
            if (m_Log)
            {
                double ddd;

                //100kHz to 1MHz
                for (ddd = 200000; ddd < 1000000; ddd += 100000)
                {
                    // The x pixel is (log10(f) - 5) * width_log, so 100 kHz falls on the left
                    // edge. For a 460-pixel frame, width_log is 92, and 2 MHz gives (6.301 - 5) *
                    // 92 = 119.
                    n = (int)((Math.Log10(ddd) - 5) * width_log);
                    mLine(mGrayDotPen, n, 0, n, height);
                }

                //1MHz to 10MHz
                for (ddd = 1000000; ddd < 10000000; ddd += 1000000)
                {
                    n = (int)((Math.Log10(ddd) - 5) * width_log);
                    mLine(mGrayDotPen, n, 0, n, height);
                }

                //10MHz to 100MHz
                for (ddd = 10000000; ddd < 100000000; ddd += 10000000)
                {
                    n = (int)((Math.Log10(ddd) - 5) * width_log);
                    mLine(mGrayDotPen, n, 0, n, height);
                }

                //100MHz to 1GHz
                for (ddd = 100000000; ddd < 1000000000; ddd += 100000000)
                {
                    n = (int)((Math.Log10(ddd) - 5) * width_log);
                    mLine(mGrayDotPen, n, 0, n, height);
                }

                //1GHz to 10GHz
                for (ddd = 1000000000; ddd < 10000000000; ddd += 1000000000)
                {
                    n = (int)((Math.Log10(ddd) - 5) * width_log);
                    mLine(mGrayDotPen, n, 0, n, height);
                }

                // Solid lines at each decade boundary, one every width_log pixels.
                for (i = 1; i < XHASHLOG; i++) mLine(mThinPen, width_log * i, 0, width_log * i, height); //decades

            }
            else
            {
                for (i = 1; i < m_XHASH; i++) mLine(mGrayDotPen, xhash * i, 0, xhash * i, height);
                // In linear mode, solid lines cross at the centre of the frame.
                mLine(mThinPen, 0, height / 2, width, height / 2);
                mLine(mThinPen, width / 2, 0, width / 2, height);
            }
            // The border is redrawn last so that the grid lines ending on it do not leave it
            // dashed.
            m_Graphics.DrawRectangle(mThinPen, m_FRect);
        }
        /// <summary>
        /// Returns early when there are no waves, so no labels appear on an empty chart.
        /// </summary>
        private void Draw_Text()
        {
            int i;
            char[] c = new char[100];
            int w = m_FRect.Width;
            int h = m_FRect.Height;
            int x = m_FRect.Left;
            int y = m_FRect.Top;
            // top left lines

            if (m_Wave_Count + 1 == 0) return;
            StringFormat sf = new StringFormat(StringFormatFlags.NoClip);

            for (i = 0; i < m_TLLines; i++)
            {
                Brush bBrush = new SolidBrush(m_Colors[(int)m_TLColor[i]]);
                sf.LineAlignment = StringAlignment.Near;
                sf.Alignment = StringAlignment.Near;
                m_Graphics.DrawString(m_LText[i], m_Font, bBrush, 10 + x, 5 + (int)(i * m_Space * m_Spacing) + y, sf);
            }

            // top right lines
            for (i = 0; i < m_TRLines; i++)
            {
                // Far alignment puts each right-hand string to the left of and above its anchor
                // point, which is the same frame-relative point used for the left list.
                sf.LineAlignment = StringAlignment.Far;
                sf.Alignment = StringAlignment.Far;
                Brush bBrush = new SolidBrush(m_Colors[(int)m_TRColor[i]]);
                m_Graphics.DrawString(m_RText[i], m_Font, bBrush, 10 + x, 5 + (int)(i * m_Space * m_Spacing) + y, sf);
            }

            // Draw Title
            w = m_SRect.Width;
            // From here on, positions are taken from the whole bitmap, so the title and axis
            // values sit in the margins.
            h = m_SRect.Height;
            x = m_SRect.Left;
            y = m_SRect.Top;
            Brush blackBrush = new SolidBrush(Color.Black);
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            m_Graphics.DrawString(m_XLable, m_Font, blackBrush, (float)(w / 2), y + h - SHRINKB + 5, sf);
            m_Graphics.DrawString(m_Title, m_LargeFont, blackBrush, (float)(w / 2), y + SHRINKT - 8 - m_Space - 2, sf);
            // Vertical String  
            StringFormat vsf = new StringFormat(StringFormatFlags.DirectionVertical);
            m_Graphics.DrawString(m_YLable, m_Font, blackBrush, (float)(x + SHRINKL - 12 - m_Space), y + h / 2, vsf);

            // top left of scope        
            sf.LineAlignment = StringAlignment.Near;
            sf.Alignment = StringAlignment.Near;

            // Scale values are printed with the default double formatting.
            m_Graphics.DrawString(m_max_Yscale.ToString(), m_Font, blackBrush, x + 5, y + SHRINKT - 8 - m_Space, sf);
            m_Graphics.DrawString(m_min_Yscale.ToString(), m_Font, blackBrush, x + 5, y + h - SHRINKB - 20, sf);

            m_Graphics.DrawString(m_min_Xscale.ToString(), m_Font, blackBrush, x + 20, y + h - SHRINKB - 5, sf);


            // bottom right
            sf.LineAlignment = StringAlignment.Far;
            sf.Alignment = StringAlignment.Far;
            m_Graphics.DrawString(m_max_Xscale.ToString(), m_Font, blackBrush, w - x - 5, y + h - SHRINKB + 5, sf);

            // bottom Center
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Center;
            // The label under the centre shows the midpoint of the X range; a range of 0..100
            // prints 50.
            m_Graphics.DrawString(((m_min_Xscale + m_max_Xscale) / 2).ToString(), m_Font, blackBrush, w / 2, y + h - SHRINKB + 5, sf);
        }
        /// <summary>
        /// Only the counts are reset. Old strings stay in the arrays until Add_Text overwrites
        /// them.
        /// </summary>
        private void Remove_Text()
        {
            m_TRLines = 0;
            m_TLLines = 0;
        }
        /// <summary>
        /// The color wraps with % 8, so 10 becomes 2 (green). Lines beyond NTLINES are dropped
        /// without notice.
        /// </summary>
        private void Add_Text(bool LR, int color, string text) //add a line of text to either general text box
        {
            color %= 8;
            if (LR) //LR 1 then top right, LR 0 then top left
            {
                if (m_TRLines >= NTLINES) return;
                m_TRColor[m_TRLines] = color;
                m_RText[m_TRLines] = text;
                m_TRLines++;
            }
            else
            {
                if (m_TLLines >= NTLINES) return;
                m_TLColor[m_TLLines] = color;
                m_LText[m_TLLines] = text;
                m_TLLines++;
            }
        }

        /// <summary>
        /// Mode 0 draws every wave, and the active wave (unless it is wave 0) gets the 4-2-1-3 dash
        /// with a pen one pixel wider. Mode 1 draws the active wave and up to three after it. Mode
        /// 2 draws waves 0 through the active wave. Modes 3 and 4 draw only the active wave.
        /// </summary>
        private void Draw_Waves1()
        {
            if (m_Wave_Count + 1 == 0) return;
            if (m_Wave_Count < m_Active_Wave) return;
            int i;
            if (m_Display_Mode == 0)
            {
                for (i = 0; i <= m_Wave_Count; i++) if ((i == m_Active_Wave) && (m_Active_Wave > 0))
                    {
                        // m_Line is saved and restored so the highlight pattern applies only to
                        // this wave.
                        int tlines = m_Line;
                        m_Line = 2;
                        Draw_Wave(i, m_spot_size + 1);
                        m_Line = tlines;
                    }
                    else Draw_Wave(i, m_spot_size);
            }
            else if (m_Display_Mode == 1)
            {
                // Example: with the active wave 2 and the last wave 4, j becomes 5 and is clamped
                // to 4, so waves 2..4 are drawn.
                int j = m_Active_Wave + 3;
                if (j > m_Wave_Count) j = m_Wave_Count;
                for (i = m_Active_Wave; i <= j; i++) Draw_Wave(i, m_spot_size);
                // Modes 1 and 2 fall back to mode 0 once the active wave is the last one.
                if (m_Active_Wave == m_Wave_Count) Set_Display_Mode(0);
            }
            else if (m_Display_Mode == 2)
            {
                for (i = 0; i <= m_Active_Wave; i++) Draw_Wave(i, m_spot_size);
                if (m_Active_Wave == m_Wave_Count) Set_Display_Mode(0);
            }
            else if ((m_Display_Mode == 3) || (m_Display_Mode == 4))
            {
                Draw_Wave(m_Active_Wave, m_spot_size);
            }
            Draw_Text();
        }
        /// <summary>
        /// Used by Paint. Waves are drawn in index order, so later waves cover earlier ones.
        /// </summary>
        private void Draw_Waves()
        {
            if (m_Wave_Count < 0) return;
            for (int i = 0; i <= m_Wave_Count; i++) Draw_Wave(i, m_spot_size);
            Draw_Text();
        }
        private void Set_Display_Mode(int mode)
        {
            m_Display_Mode = mode;
        }
        /// <summary>
        /// Maps a style number to a line pattern and pen width. Values outside 0..4 leave both
        /// unchanged, and m_spot_size stays 0 until a style is set.
        /// </summary>
        public void Set_Style(int style)
        {
            if (style == 0)
            {
                m_Line = 1;
                m_spot_size = 1;
            }
            else if (style == 1)
            {
                m_Line = 1;
                m_spot_size = 2;
            }
            else if (style == 2)
            {
                m_Line = 1;
                m_spot_size = 3;
            }
            else if (style == 3)
            {
                m_Line = 0;
                m_spot_size = 3;
            }
            else if (style == 4)
            {
                m_Line = 2;
                m_spot_size = 0;
            }
        }
        /// <summary>
        /// A wave index past the last wave is ignored. The last index is returned either way.
        /// </summary>
        private int Set_Active_Wave(int wave)
        {
            if (!(m_Wave_Count < wave)) m_Active_Wave = wave;
            return m_Wave_Count;
        }
        private int Get_Num_Waves()
        {
            return m_Wave_Count + 1;
        }
        /// <summary>
        /// Cycles through the waves and wraps to 0 after the last. With no waves it also returns 0.
        /// </summary>
        private int Next_Active_Wave()
        {
            m_Active_Wave++;
            if (m_Active_Wave > m_Wave_Count) m_Active_Wave = 0;
            return m_Active_Wave;
        }
        /// <summary>
        /// Only the count is reset. Arrays are reused by the next Gen_Add_Blank_Wave.
        /// </summary>
        public void Remove_All()
        {
            m_Wave_Count = -1;
        }
        /// <summary>
        /// Removes the last wave and trims each text list to at most one line per remaining wave.
        /// With 3 waves and 5 lines, the count drops to index 1 and the lines to 2. Returns the new
        /// last index, or 0 when nothing was present.
        /// </summary>
        public int Remove_Wave()
        {
            if (m_Wave_Count == -1) return (0);
            if (!(m_TRLines < m_Wave_Count + 1)) m_TRLines = m_Wave_Count;
            if (!(m_TLLines < m_Wave_Count + 1)) m_TLLines = m_Wave_Count;
            m_Wave_Count--;
            if (m_Wave_Count < m_Active_Wave) m_Active_Wave = 0;
            return (m_Wave_Count);
        }
        /// <summary>
        /// The pen color comes from the palette by index mod 8, so wave 9 is red like wave 1. A new
        /// pen is created and disposed on every call.
        /// </summary>
        private void Draw_Wave(int wave, int size)
        {
            if (!m_Poly[wave].enable) return;
            PolyPoint p;
            Pen aPen = new Pen(System.Drawing.Color.Black);
            p = m_Poly[wave];
            if (m_Line == 1)
            {
                aPen.Color = m_Colors[wave % 8];
                aPen.Width = size;
                mPolyline(aPen, p);
            }
            else if (m_Line == 0)
            {
                aPen.Color = m_Colors[wave % 8];
                aPen.Width = size;
                aPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
                aPen.DashPattern = new float[] { 4, 4, 4, 4 };
                mPolyline(aPen, p);
            }
            else if (m_Line == 2)
            {
                aPen.Color = m_Colors[wave % 8];
                aPen.Width = size;
                aPen.DashCap = System.Drawing.Drawing2D.DashCap.Round;
                aPen.DashPattern = new float[] { 4, 2, 1, 3 };
                mPolyline(aPen, p);
            }
            aPen.Dispose();
        }
        /// <summary>
        /// Only values above the maximum are clamped; values below the minimum map below the frame.
        /// Example: with a frame top of 40, height 240 and Y range 0..10, y=2.5 gives 240 - 60 =
        /// 180, plus 40 = 220. The cast to int truncates.
        /// </summary>
        public void Replace_Point_Wave(int wave, int index, double xval, double yval)
        {
            double ftmp;
            int itmp;
            if (yval > m_max_Yscale) yval = m_max_Yscale;
            ftmp = m_FRect.Height - (yval - m_min_Yscale) * m_FRect.Height / (m_max_Yscale - m_min_Yscale);
            itmp = (int)ftmp;
            m_Poly[wave].pt[index].Y = itmp + m_FRect.Top;
            ftmp = (xval - m_min_Xscale) * m_FRect.Width / (m_max_Xscale - m_min_Xscale);
            itmp = (int)ftmp;
            m_Poly[wave].pt[index].X = itmp + m_FRect.Left;
        }
        /// <summary>
        /// Updates only Y and keeps the X already stored, for example the one set by Clear_Wave.
        /// </summary>
        public void Replace_Point_Wave(int wave, int index, double yval)
        {
            int itmp;
            double ftmp;
            if (yval > m_max_Yscale) yval = m_max_Yscale;
            ftmp = m_FRect.Height - (yval - m_min_Yscale) * m_FRect.Height / (m_max_Yscale - m_min_Yscale);
            itmp = (int)ftmp;
            m_Poly[wave].pt[index].Y = itmp + m_FRect.Top;
        }
        /// <summary>
        /// Affects only points converted after this call. Each minimum must differ from its
        /// maximum, because the mapping divides by the difference.
        /// </summary>
        public void Set_Scale(double minX, double maxX, double minY, double maxY)
        {
            m_min_Xscale = minX;
            m_max_Xscale = maxX;
            m_min_Yscale = minY;
            m_max_Yscale = maxY;
        }
        /// <summary>
        /// Each maximum is set to -1E20 and each minimum to 1E20, so any real value compares as a
        /// new extreme.
        /// </summary>
        private void Reset_Scale()
        {
            m_max_Yscale = -1E20;
            m_min_Yscale = 1E20;
            m_max_Xscale = -1E20;
            m_min_Xscale = 1E20;
        }
        /// <summary>
        /// Returns the index of the new wave. When all MAX_WAVES slots are used, nothing is added
        /// and the existing last index is returned. The new wave is enabled, drawn as lines, and
        /// its points are placed by Clear_Wave using the current scale.
        /// </summary>
        public int Gen_Add_Blank_Wave(int points)
        {
            if (m_Wave_Count == MAX_WAVES - 1) return (m_Wave_Count);
            m_Wave_Count++;
            m_Poly[m_Wave_Count] = new PolyPoint();
            m_Poly[m_Wave_Count].count = points;
            m_Poly[m_Wave_Count].pt = new Point[points];
            m_Poly[m_Wave_Count].line = true;
            m_Poly[m_Wave_Count].color = m_Colors[m_Wave_Count % 8];
            m_Poly[m_Wave_Count].enable = true;
            Clear_Wave(m_Wave_Count);
            return (m_Wave_Count);
        }
        public void Clear_All_Waves()
        {
            for (int j = 0; j <= m_Wave_Count; j++)
            {
                Clear_Wave(j);
            }
        }
        /// <summary>
        /// Places point i at value (i, 0). With an X range of 0..99 and 100 points, the points
        /// spread evenly across the frame on the y=0 level, which is the bottom edge when the Y
        /// range starts at 0.
        /// </summary>
        public void Clear_Wave(int wave)
        {
            double ftmp;
            double ftmp1;
            double fYcurrent;
            double fXcurrent;
            int itmp;
            int itmp1;
            int index;
            for (index = 0; index < m_Poly[wave].count; index++)
            {
                fYcurrent = 00;
                fXcurrent = index;
                ftmp1 = m_FRect.Height - (fYcurrent - m_min_Yscale) * m_FRect.Height / (m_max_Yscale - m_min_Yscale);
                ftmp = (fXcurrent - m_min_Xscale) * m_FRect.Width / (m_max_Xscale - m_min_Xscale);
                itmp = (int)ftmp;
                itmp1 = (int)ftmp1;
                m_Poly[wave].pt[index].Y = itmp1 + m_FRect.Top;
                m_Poly[wave].pt[index].X = itmp + m_FRect.Left;
            }
        }
        public void Enable_Wave(int wave, bool enable)
        {
            m_Poly[wave].enable = enable;
        }
        /// <summary>
        /// Draws in layers: background, border, grid, waves, then labels on top.
        /// </summary>
        public void Paint()
        {
            m_Graphics.Clear(m_Background);
            Draw_Back();
            Draw_Hash();
            Draw_Waves();
        }
        /// <summary>
        /// Sets indexes 0..4 to a closed diamond around (x,y), half the size wide on each side and
        /// the full size high, in scale units. Waves with fewer than 5 points are left unchanged.
        /// </summary>
        public void Set_Point_Wave(int wave, double size, double x, double y)
        {
            if (m_Poly[wave].count < 5) return;
            Set_Point_Line_Wave(wave, 0, x - (size / 2), y);
            Set_Point_Line_Wave(wave, 1, x, y + size);
            Set_Point_Line_Wave(wave, 2, x + (size / 2), y);
            Set_Point_Line_Wave(wave, 3, x, y - size);
            Set_Point_Line_Wave(wave, 4, x - (size / 2), y);
        }
        /// <summary>
        /// Sets indexes 0 and 1 to the two endpoints. Waves with fewer than 2 points are left
        /// unchanged.
        /// </summary>
        public void Set_Line_Wave(int wave, double x1, double y1, double x2, double y2)
        {
            if (m_Poly[wave].count < 2) return;
            Set_Point_Line_Wave(wave, 0, x1, y1);
            Set_Point_Line_Wave(wave, 1, x2, y2);
        }
        /// <summary>
        /// Uses the same mapping as Replace_Point_Wave but with no clamping. index must be below
        /// the wave's count.
        /// </summary>
        public void Set_Point_Line_Wave(int wave, int index, double xval, double yval)
        {
            double ftmp;
            double ftmp1;
            int itmp;
            int itmp1;
            ftmp1 = m_FRect.Height - ((double)(yval - m_min_Yscale) * m_FRect.Height / (m_max_Yscale - m_min_Yscale));
            ftmp = ((xval - m_min_Xscale) * m_FRect.Width / (m_max_Xscale - m_min_Xscale));
            itmp = (int)ftmp;
            itmp1 = (int)ftmp1;
            m_Poly[wave].pt[index].Y = itmp1 + m_FRect.Top;
            m_Poly[wave].pt[index].X = itmp + m_FRect.Left;
        }
    }
}
