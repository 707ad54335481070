using System;
using System.Windows.Forms;
using System.Drawing;

namespace LorviBex
{
    /// <summary>
    /// Paints a hue wheel into a bitmap the size of the PictureBox and marks a colour on it. Hue
    /// runs counterclockwise from the right-hand edge, with white at the centre and full saturation
    /// on the rim.
    /// </summary>
    class cDraw_HSV_Plot
    {
        public const double kMaxX = 0.8;                // maximum axis for graph
        public const double kMaxY = 0.9;                // XY Coordinates pertain to DataVisualization bitmap image

        PictureBox Canvas;
        // This makes the image data available externally - to be set up in another class
        public Bitmap CanvasBitmap;
        // This is the image data source
        Rectangle mHSV_Rect;
        private double m_maxY;


        public cDraw_HSV_Plot(PictureBox HSV_Plot)
        {
            Canvas = HSV_Plot;                                // Canvas to paint to.

            // Uses the smaller side so the circle always fits a non-square box.
            int D = Canvas.Width;
            if (Canvas.Height < Canvas.Width) D = Canvas.Height;

            // Leaving 4 pixels keeps the outline and the +1 centre offset inside the bitmap. The
            // rectangle keeps its default 0,0 origin.
            mHSV_Rect.Width = D - 4;
            mHSV_Rect.Height = D - 4;

            // This colour only places the initial target marks. With flag false the wheel itself
            // is drawn in hue colours.
            dColor c = new dColor();    // C = Color dColor

            c.Red = 1;
            c.Blue = 1;
            c.Green = 0.5;

            Draw(false, c);   // revert to original

        }
        // May be able to combine with Draw(), but original seems to work well

        public void Draw(bool flag, dColor xyz)
        {
            // A new bitmap each time clears earlier marks. The wheel is then painted before the
            // targets so the rings stay on top.
            CanvasBitmap = new Bitmap(Canvas.Width, Canvas.Height);

            DrawOutline();
            DrawHueCircle(flag, xyz);
            Paint_0_TargetAt(xyz);

            Canvas.Image = CanvasBitmap;

        }

        public void Draw2(bool flag, dColor xyz)
        {
            CanvasBitmap = new Bitmap(Canvas.Width, Canvas.Height);

            DrawOutline();
            DrawHueCircle(flag, xyz);
            Paint_0_TargetAt(xyz);

            Canvas.Image = CanvasBitmap;

        }

        public Graphics CanvasGraphic
        {
            get
            {
                return Graphics.FromImage(this.CanvasBitmap);
            }
        }

        public void DrawOutline()
        {
            CanvasGraphic.DrawArc(Pens.Black, mHSV_Rect, 0, 360);
        }

        private void DrawHueCircle(bool flag, dColor xyz)
        {
            // The halving is integer division before conversion, so a width of 197 gives R = 98.
            double R = mHSV_Rect.Width / 2;
            Color c;
            for (int r = 0; r <= R; r++)
            {
                // About 5*pi*r points are plotted per ring, roughly 2.5 times its circumference,
                // so no pixel gaps appear. For r = 10 the step is about 2.29 degrees, giving about
                // 157 points. At r = 0 the step is infinite, so only the centre pixel is set.
                double angRes = r * Math.PI;    // accuractly of the angular resolution
                double angInc = 360 / angRes / 5;

                // This sets up for 360 degrees in the CCE x,y color space.
                // angRes is the numbe of angular resolutions depending on the angle in CCE
                // So we should very carefully plot.

                int xx = mHSV_Rect.Width;
                int yy = mHSV_Rect.Width;

                // Runs from 1 at the centre (pure white) to 0 on the rim (pure hue). At r = R/2 it
                // is an even mix.
                double percent = (R - r) / (double)R;

                for (double angle = 0; angle < 360; angle += angInc)
                {
               
                // The 90 degree offset with x from sine and y from cosine puts hue 0 at the right.
                // Screen y grows downward, so 90 degrees lands at the top.
                double angRad = Math.PI * (90 + angle) / 180d;
                double SIN = Math.Sin(angRad);
                double COS = Math.Cos(angRad);

                    // This calculates each x,y point on the graph.
                    xx = (int)(r * SIN + 1 + (mHSV_Rect.Width / 2));
                    yy = (int)(r * COS + 1 + (mHSV_Rect.Height / 2));

                    dColor rgb = Hue_to_RGB(angle);
                    // Rounding to interger X,Y


                    // The linear interpolation is what sets up 
                    // the graph for 100% saturation on the edge.
                    // the 2 REP* are interpolating between the
                    // hue (REP) and White (255)

                    byte REP1 = (byte)(255 * (rgb.Red * (1 - percent) + percent));
                    byte REP2 = (byte)(255 * (rgb.Green * (1 - percent) + percent));
                    byte REP3 = (byte)(255 * (rgb.Blue * (1 - percent) + percent));

                    c = Color.FromArgb(REP1, REP2, REP3);
                    // When flag is set, the whole disc takes the single colour of xyz instead of
                    // the hue gradient.
                    if (flag) c = RGB_to_Color(xyz);
                    // Points are truncated to whole pixels, so neighbouring angles can hit the
                    // same pixel.
                    CanvasBitmap.SetPixel(xx, yy, c);
                }
            }
        }

/// <summary>
/// This is an algorithm to give us every "hue" 
/// based on a given degree value
/// the result is in an RGB space
/// </summary>
/// <param name="degree"></param>
/// <returns></returns>
        private dColor Hue_to_RGB(double degree)
        {
            // Expects a degree in [0, 360). Each 60 degree sector holds one channel at 1, one at 0
            // and ramps the third. For example, 90 gives R 0.5, G 1, B 0.
            dColor newColor;
            double diff;

            if (degree < 60)
            {
                diff = degree / 60.0;
                newColor.Red = 1;
                newColor.Green = diff;
                newColor.Blue = 0;
            }
            else if (degree < 120)
            {
                diff = (degree - 60) / 60.0;
                newColor.Red = 1.0 - diff;
                newColor.Green = 1;
                newColor.Blue = 0;
            }
            else if (degree < 180)
            {
                diff = (degree - 120) / 60.0;
                newColor.Red = 0;
                newColor.Green = 1;
                newColor.Blue = diff;
            }
            else if (degree < 240)
            {
                diff = (degree - 180) / 60.0;
                newColor.Red = 0;
                newColor.Green = 1.0 - diff;
                newColor.Blue = 1;
            }
            else if (degree < 300)
            {
                diff = (degree - 240) / 60.0;
                newColor.Red = diff;
                newColor.Green = 0;
                newColor.Blue = 1;
            }
            else
            {
                diff = (degree - 300) / 60.0;
                newColor.Red = 1;
                newColor.Green = 0;
                newColor.Blue = 1.0 - diff;
            }
            return newColor;
        }

        /// <summary>
        /// Converts a colour to the pixel for its hue on the wheel. With FullSat the point is on
        /// the rim. Otherwise the radius is scaled by the saturation, (max - min) / max of the
        /// components.
        /// </summary>
        private void RGB_to_XY(bool FullSat, dColor RGB, ref int xx, ref int yy)
        {

            Color c = RGB_to_Color(RGB);    // a .NET function
            float hue = c.GetHue();
            double sat = (Max(RGB) - Min(RGB)) / Max(RGB);
            // Same 90 degree offset as the wheel drawing, so a mark lines up with its painted hue.
            hue += 90;
            if (hue < 360) hue -= 360;
            double angRad = Math.PI * hue / 180d;
            double SIN = Math.Sin(angRad);
            double COS = Math.Cos(angRad);

            double R = mHSV_Rect.Width / 2;
            if (!FullSat)
            {
                SIN *= sat;
                COS *= sat;
            }

            // This calculates each x,y point on the graph.
            xx = (int)(R * SIN + 1 + (mHSV_Rect.Width / 2));
            yy = (int)(R * COS + 1 + (mHSV_Rect.Height / 2));
            // Dont return RGB, fills by reference
        }


        private double Max(dColor RGB)
        {
            double maxcol = RGB.Red;
            if (RGB.Green > maxcol) maxcol = RGB.Green;
            if (RGB.Blue > maxcol) maxcol = RGB.Blue;
            return maxcol;
        }

        private double Min(dColor RGB)
        {
            double mincol = RGB.Red;
            if (RGB.Green < mincol) mincol = RGB.Green;
            if (RGB.Blue < mincol) mincol = RGB.Blue;
            return mincol;
        }

        // This is a .NET feature
        public Color RGB_to_Color(dColor RGB)
        {
            // Components are taken as 0 to 255 values without scaling. Fractions are truncated,
            // and alpha is always opaque.
            byte scale = 1; // 255 scale RGB
            byte r = (byte)(RGB.Red * scale);
            byte g = (byte)(RGB.Green * scale);
            byte b = (byte)(RGB.Blue * scale);
            byte another_scale = 255;

            Color c = Color.FromArgb(another_scale, r, g, b);
            return c;
        }

        /// <summary>
        /// Draws two rings: one at the measured saturation and one on the rim at the same hue.
        /// </summary>
        private void Paint_0_TargetAt(dColor RGB)
        {
            int xx = 0;
            int yy = 0;

            RGB_to_XY(false, RGB, ref xx, ref yy);
            Paint_0_TargetAt(xx, yy);

            RGB_to_XY(true, RGB, ref xx, ref yy);
            Paint_0_TargetAt(xx, yy);

        }
        private void Paint_0_TargetAt(int x, int y)
        {
            // Negative coordinates are skipped so off-image marks are not drawn.
            if (x < 0) return;
            if (y < 0) return;

            Graphics g = Graphics.FromImage(this.CanvasBitmap);
            // Concentric rings of radius 2 and 5 around the point.
            g.DrawEllipse(Pens.Black, x - 2, y - 2, 4, 4);
            g.DrawEllipse(Pens.Black, x - 5, y - 5, 10, 10);
        }


        /// <summary>
        /// Returns the fully saturated colour for the hue of RGB, discarding its saturation and
        /// value.
        /// </summary>
        public Color Get_Hue_Color(dColor RGB)
        {
            Color c = RGB_to_Color(RGB);    // a .NET function
            float hue = c.GetHue();

            RGB = Hue_to_RGB(hue);
            return RGB_to_Color(RGB);
        }

        private dColor Get_Hue(dColor RGB)
        {
            Color c = RGB_to_Color(RGB);    // a .NET function
            float hue = c.GetHue();
            return Hue_to_RGB(hue);
        }

        private void Paint_X_At_Hue(dColor RGB)
        {
            Color c = RGB_to_Color(RGB);    // a .NET function
            float hue = c.GetHue();
            dColor n = Hue_to_RGB(hue);
            Paint_X_TargetAt(n);
        }

        private void Paint_X_TargetAt(dColor RGB)
        {
            int xx = 0;
            int yy = 0;

            RGB_to_XY(false, RGB, ref xx, ref yy);
            Paint_x_TargetAt(xx, yy);

            RGB_to_XY(true, RGB, ref xx, ref yy);
            Paint_x_TargetAt(xx, yy);

        }

        private void Paint_x_TargetAt(int x, int y)
        {
            Graphics g = Graphics.FromImage(this.CanvasBitmap);
            g.DrawLine(Pens.Black, x - 2, y - 2, x + 2, y + 2);
            g.DrawLine(Pens.Black, x + 2, y - 2, x - 2, y + 2);
            g.DrawEllipse(Pens.Black, x - 5, y - 5, 10, 10);
        }
        
        public static void swap(ref int A, ref int B)
        {
            int C = A; A = B; B = C;
        }

        /// <summary>
        /// Maps 0 to kMaxX across the width. For example, with width 400, x = 0.4 gives pixel 200.
        /// </summary>
        public static int xToPixel(double x, Bitmap CanvasBitmap)
        {
            return (int)(x * CanvasBitmap.Width / kMaxX);
        }

        public static int yToPixel(double y, Bitmap CanvasBitmap)
        {
            // The y axis is flipped so larger values sit higher. With height 450, y = 0.45 gives
            // pixel 225.
            return (int)(CanvasBitmap.Height - (y * CanvasBitmap.Height / kMaxY));
        }

        public static double PixelToX(int pix, Bitmap CanvasBitmap)
        {
            return PixelToX((double)pix, CanvasBitmap);
        }

        public static double PixelToX(double pix, Bitmap CanvasBitmap)
        {
            return (double)(kMaxX * pix / CanvasBitmap.Width);
        }

        public static double PixelToY(int pix, Bitmap CanvasBitmap)
        {
            return PixelToY((double)pix, CanvasBitmap);
        }

        public static double PixelToY(double pix, Bitmap CanvasBitmap)
        {
            return (double)(kMaxY * pix / CanvasBitmap.Height);
        }


    }
}
