using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// The second monitor as a light source for the bench tests: a full-screen window on
    /// Screen.AllScreens[1] that shows an off-screen bitmap (a white spot on black).
    /// </summary>
    class cMonitor2
    {
        public Form Monitor2;
        public bool Exists = false;

        public cMonitor2()
        {
            Screen[] screens = Screen.AllScreens;

            // A single screen leaves the tests without a light source.
            if (screens.GetUpperBound(0) < 1) return;
            Monitor2 = InitMonitor(screens[1]);
            Exists = true;
        }

        public Form InitMonitor(Screen Screen)
        {
            Form monitor = new Form();
            monitor.FormBorderStyle = FormBorderStyle.None;
            monitor.BackColor = Color.Black;
            monitor.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            monitor.Location = Screen.Bounds.Location;
            monitor.Size = Screen.Bounds.Size;
            // The blink test turns the whole screen white or black through BackColor, which the
            // spot's bitmap would cover; the monitor it changes comes to the front.
            monitor.BackColorChanged += delegate { monitor.BackgroundImage = null; monitor.BringToFront(); };
            monitor.Show();
            return monitor;
        }

        /// <summary>
        /// Makes the off-screen bitmap the size of the second monitor, black.
        /// </summary>
        public void InitMonitor2(ref Bitmap OffScreen)
        {
            if (!Exists) return;
            OffScreen = new Bitmap(Monitor2.Width, Monitor2.Height);
            using (Graphics g = Graphics.FromImage(OffScreen)) g.Clear(Color.Black);
        }

        public void BitBlt(Bitmap OffScreen)
        {
            if (!Exists) return;
            Monitor2.BackgroundImage = OffScreen;
            // Each sensor window has a monitor window of its own: the one painted is the one shown.
            Monitor2.BringToFront();
            using (Graphics g = Monitor2.CreateGraphics()) g.DrawImageUnscaled(OffScreen, 0, 0);
        }

        /// <summary>
        /// A white spot of diameter spot, x and y from the centre of the screen, on black (the
        /// tests step x and y across the square).
        /// </summary>
        public void Paint_Spot(int x, int y, int spot, int square, ref Bitmap OffScreen)
        {
            Draw_Spot(x, y, spot, square, OffScreen);
            BitBlt(OffScreen);
        }

        /// <summary>
        /// As Paint_Spot, with a cross through the spot's centre to aim by.
        /// </summary>
        public void Paint_Spot_X(int x, int y, int spot, int square, ref Bitmap OffScreen)
        {
            Point c = Draw_Spot(x, y, spot, square, OffScreen);
            using (Graphics g = Graphics.FromImage(OffScreen))
            {
                g.DrawLine(Pens.Red, c.X - spot, c.Y, c.X + spot, c.Y);
                g.DrawLine(Pens.Red, c.X, c.Y - spot, c.X, c.Y + spot);
            }
            BitBlt(OffScreen);
        }

        private Point Draw_Spot(int x, int y, int spot, int square, Bitmap OffScreen)
        {
            Point c = new Point(OffScreen.Width / 2 + x, OffScreen.Height / 2 + y);
            using (Graphics g = Graphics.FromImage(OffScreen))
            {
                g.Clear(Color.Black);
                g.FillEllipse(Brushes.White, c.X - spot / 2, c.Y - spot / 2, spot, spot);
            }
            return c;
        }
    }
}
