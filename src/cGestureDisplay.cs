/*
 * Renders a zoomable, pannable view of one of two embedded images into a PictureBox and onto
 * full-screen forms shown on the first one or two screens. Gesture events are handled by
 * Check_Gesture in three steps: button events toggle the image or change zoom, swipe events shift
 * the view offsets, then the view is redrawn with dot and arrow markers for the events. The fields
 * xoff, yoff, scale and Gesture_Picture form the view state that every redraw reads. The
 * constructor must finish before any other call, because it creates the forms and the canvas
 * bitmap.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;


namespace LorviBex
{
    class cGestureDisplay
    {
        PictureBox TabCanvas;	//Reference Variable Actual Canvas
        Bitmap CanvasBitmap;	//Tab Canvas Bitmap

        Bitmap Picture1;
        Bitmap Picture2;

        Pen mBlackPen;

        /// <summary>
        /// Offsets in canvas pixels of the visible window into the scaled image; the image is drawn
        /// at (-xoff, -yoff).
        /// </summary>
        int xoff;
        int yoff;

        /// <summary>
        /// Zoom factor applied to the canvas size, kept between 1 and 8 by
        /// Process_Buttons_Display3.
        /// </summary>
        private double scale = 4;

        Bitmap myCanvas;
        Bitmap myMonitor;

        /// <summary>
        /// True selects Picture1 and false selects Picture2 in every redraw.
        /// </summary>
        bool Gesture_Picture = false;
        public Form Monitor1;
        public Form Monitor2;
        public bool Monitor2Exists = false;

        public cGestureDisplay(PictureBox Gesture_Plot)
        {
            TabCanvas = Gesture_Plot;

            string desktop = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

            Picture1 = new Bitmap(TabCanvas.Width, TabCanvas.Height);
            Picture2 = new Bitmap(TabCanvas.Width, TabCanvas.Height);

            // Both pictures start as blank canvas-sized bitmaps. If loading either resource
            // throws, the exception is swallowed and whatever is already assigned stays in use.
            try
            {
                Assembly myAssembly = Assembly.GetExecutingAssembly();
                Stream myStream;

                myStream = myAssembly.GetManifestResourceStream("LorviBex.Gesture1.jpg");
                Picture1 = new Bitmap(myStream);

                myStream = myAssembly.GetManifestResourceStream("LorviBex.Gesture2.jpg");
                Picture2 = new Bitmap(myStream);
            }
            catch
            {

            }
            mBlackPen = new Pen(Color.Black);
            mBlackPen.Width = 8;

            myCanvas = new Bitmap(TabCanvas.Width, TabCanvas.Height);

            InitMonitors();
            Init_Gesture_Display();
        }
        public void InitMonitors()
        {
            Monitor2Exists = false;

            Screen[] screens = Screen.AllScreens;
            Monitor1 = InitMonitor(screens[0]);

            // GetUpperBound returns the screen count minus one, so a single screen gives 0 and
            // only Monitor1 is built.
            int c = screens.GetUpperBound(0);

            if(c < 1) return;		//more than one .... semi-arbitrary choice
            Monitor2 = InitMonitor(screens[1]);
            Monitor2Exists = true;
        }
        /// <summary>
        /// Builds a form that fills the given screen's bounds and shows it. It also stores the new
        /// form in Monitor2, so with a single screen Monitor2 refers to the same form as Monitor1.
        /// </summary>
        public Form InitMonitor(Screen Screen)
        {
            Monitor2 = new Form();
            Monitor2 = new Form();
            Monitor2.Width = Screen.Bounds.Width;
            Monitor2.Height = Screen.Bounds.Height;
            Monitor2.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            Monitor2.Location = Screen.Bounds.Location;

            Point p = new Point(Screen.Bounds.Location.X, Screen.Bounds.Location.Y);
            Monitor2.Location = p;

            Monitor2.WindowState = FormWindowState.Maximized;
            Monitor2.BackgroundImageLayout = ImageLayout.Stretch;

            Monitor2.Show();

            return Monitor2;
            
        }
        /// <summary>
        /// Pushes the last unmarked snapshot to the forms' backgrounds, which are stretched to fit.
        /// </summary>
        public void Display_Background()
        {
            Monitor1.BackgroundImage = CanvasBitmap;
            if (Monitor2Exists) Monitor2.BackgroundImage = CanvasBitmap;
        }
        /// <summary>
        /// Paints the current view straight onto each created form and into myCanvas. It returns
        /// the same myCanvas object on every call, so the markers drawn afterwards land on it.
        /// </summary>
        public Bitmap Get_New_Bitmap()
        {
            Graphics g2 = Graphics.FromImage(myCanvas);
            int scale2 = 1;

            //Monitor 1;
            if (Monitor1.Created)
            {
                Graphics g = Monitor1.CreateGraphics();
                // This is integer division: a 1920-pixel form over a 200-pixel canvas gives 9.
                scale2 = Monitor1.Width / TabCanvas.Width;
                Rectangle r2 = new Rectangle(-xoff * scale2, -yoff * scale2, (int)(Monitor1.Width * scale), (int)(Monitor1.Height * scale));
                if (Gesture_Picture) g.DrawImage(Picture1, r2);
                else g.DrawImage(Picture2, r2);
            }
            if (Monitor2.Created)
            {
                Graphics g = Monitor2.CreateGraphics();
                scale2 = Monitor2.Width / TabCanvas.Width;
                Rectangle r2 = new Rectangle(-xoff * scale2, -yoff * scale2, (int)(Monitor2.Width * scale), (int)(Monitor2.Height * scale));
                if (Gesture_Picture) g.DrawImage(Picture1, r2);
                else g.DrawImage(Picture2, r2);
            }

            // For a 200x150 canvas at the initial state, the image is 800x600 and is drawn at
            // (-300,-225), so the window shows its central 200x150 region.
            Rectangle r = new Rectangle(-xoff, -yoff, (int)(TabCanvas.Width * scale), (int)(TabCanvas.Height * scale));
            if(Gesture_Picture) g2.DrawImage(Picture1,r);
            else g2.DrawImage(Picture2,r);
            // The copy is taken before any markers are drawn, so the form backgrounds show only
            // the picture.
            CanvasBitmap = new Bitmap(myCanvas);

            return myCanvas;
        }

        public void Init_Gesture_Display()
        {
            // Together with scale 4, these offsets centre the window on the enlarged image; see
            // the example in Get_New_Bitmap.
            xoff = TabCanvas.Width * 3 / 2;
            yoff = TabCanvas.Height * 3 / 2;
            scale = 4;
            TabCanvas.Image = Get_New_Bitmap();

            Display_Background();
        }

        /// <summary>
        /// The order matters: zoom and pan change the offsets before Draw_Ges3 redraws with them.
        /// </summary>
        public void Check_Gesture(sGesture3_Events GEvents)
		{
			Process_Buttons_Display3(GEvents);
			Process_Gesture_Display3(GEvents);
            Draw_Ges3(GEvents);
		}

        public void Draw_Ges3(sGesture3_Events G3)
        {
            // Without a new event, both the canvas and the forms are left untouched.
            if (G3.New_Event == false) return;
            TabCanvas.Image = Get_New_Bitmap();
            //draw here
            if (G3.Button_TR_Down_Event || G3.Button_Right_Down_Event || G3.Button_Three_Down_Event)
                Draw_Button(16, -1, 1);
            // The coordinates (-1,-1) place this dot at the bottom-right quarter point, which both
            // the right and bottom button events share.
            if(G3.Button_BR_Down_Event || G3.Button_Right_Down_Event || G3.Button_Bottom_Down_Event ||G3.Button_Three_Down_Event)
                Draw_Button(16, -1, -1);
            if (G3.Button_BL_Down_Event || G3.Button_Bottom_Down_Event || G3.Button_Three_Down_Event)
                Draw_Button(16, 1, -1);

            if (G3.Gesture_Bottom_LR_Event)
                Draw_Arrow(1, -1, -1, -1);
            if (G3.Gesture_Bottom_RL_Event)
                Draw_Arrow(-1, -1, 1, -1);
            if (G3.Gesture_Right_TB_Event)
                Draw_Arrow(-1, 1, -1, -1);
            if (G3.Gesture_Right_BT_Event)
                Draw_Arrow(-1, -1, -1, 1);

            // Form backgrounds are refreshed only after swipes, not after button events.
            if (G3.Gesture_Bottom_LR_Event || G3.Gesture_Bottom_RL_Event ||
                G3.Gesture_Right_TB_Event || G3.Gesture_Right_BT_Event)
                Display_Background();
        }

        /// <summary>
        /// The three-button event takes precedence and resets the view; zoom changes only while a
        /// button is held.
        /// </summary>
        public void Process_Buttons_Display3(sGesture3_Events G3)
        {
            if(G3.Button_Three_Down_Event)
            {
                Gesture_Picture = !Gesture_Picture;
                Init_Gesture_Display();
            }
            else if (G3.Button_Bottom_Held_Event)
            {

                // The offsets grow with the scale, for example scale 4 and xoff 300 become 4.4 and
                // 330. They are scaled before the clamp and are not undone by it.
                scale *= 1.1;
                xoff = (int)(xoff * 1.1);
                yoff = (int)(yoff * 1.1);
                if(scale > 8) scale = 8;
            }
            else if(G3.Button_Right_Held_Event)
            {
                scale *=0.9;
                xoff = (int)(xoff * 0.9);
                yoff = (int)(yoff * 0.9);

                if(scale < 1) scale = 1;
            }
        }

        public void Process_Gesture_Display3(sGesture3_Events G3)
        {
            int Max_Length = 100;    
            bool padman = false;
            long gesture_length = G3.Gesture_Length;
            // Longer gestures give smaller steps: 62 becomes 2 for a 50-pixel step, and anything
            // under 31 becomes 1 for a 100-pixel step.
            gesture_length /= 31;
            if (padman == true) gesture_length *= gesture_length;
            // This guard prevents division by zero in the step computation below.
            if (gesture_length == 0) gesture_length = 1;

            if (G3.Gesture_Bottom_LR_Event)
            {
                // Each offset is clamped to the range from 0 to three times the canvas dimension.
                xoff -= Max_Length / (int)gesture_length;
                if (xoff < 0) xoff = 0;
                if (xoff > TabCanvas.Width * 3) xoff = TabCanvas.Width * 3;
            }
            if (G3.Gesture_Bottom_RL_Event)
            {
                xoff += Max_Length / (int)gesture_length;
                if (xoff < 0) xoff = 0;
                if (xoff > TabCanvas.Width * 3) xoff = TabCanvas.Width * 3;
            }
            if (G3.Gesture_Right_TB_Event)
            {
                yoff -= Max_Length / (int)gesture_length;
                if (yoff < 0) yoff = 0;
                if (yoff > TabCanvas.Height * 3) yoff = TabCanvas.Height * 3;
            }
            if (G3.Gesture_Right_BT_Event)
            {
                yoff += Max_Length / (int)gesture_length;
                if (yoff < 0) yoff = 0;
                if (yoff > TabCanvas.Height * 3) yoff = TabCanvas.Height * 3;
            }
        }


        /// <summary>
        /// Arguments are ±1 grid coordinates, where +1 is left or top and -1 is right or bottom.
        /// Each maps to a quarter point inside a 12-pixel margin.
        /// </summary>
        public void Draw_Arrow(int sx, int sy, int ex, int ey)
        {
            Graphics g = Graphics.FromImage(TabCanvas.Image);

            int margin = 12;
            int w = TabCanvas.Width - (margin * 2);
            int h = TabCanvas.Height - (margin * 2);

            // The division is integer division done before the conversion to float. For a
            // 176-pixel usable width, sx=1 gives 12+44 and sx=-1 gives 12+132.
            float SX = margin + ((2 - sx) * w) / 4;
            float SY = margin + ((2 - sy) * h) / 4;
            float EX = margin + ((2 - ex) * w) / 4;
            float EY = margin + ((2 - ey) * h) / 4;


            mBlackPen.Width = 4;
            g.DrawLine(mBlackPen, SX, SY, EX, EY);

            int arrowsize = 10;
            // These two crossing diagonals mark the end point with an X, not a directional head.
            g.DrawLine(mBlackPen, EX - arrowsize, EY - arrowsize, EX + arrowsize, EY + arrowsize);
            g.DrawLine(mBlackPen, EX + arrowsize, EY - arrowsize, EX - arrowsize, EY + arrowsize);
        }
        /// <summary>
        /// Uses the same quarter-point grid as Draw_Arrow, but size serves as the margin, the pen
        /// width and the circle diameter.
        /// </summary>
        public void Draw_Button(int size, int dx, int dy)
        {
            Graphics g = Graphics.FromImage(TabCanvas.Image);

            int w = TabCanvas.Width - (size * 2);
            int h = TabCanvas.Height - (size * 2);

            float X = size + ((2 - dx) * w) / 4;
            float Y = size + ((2 - dy) * h) / 4;

            mBlackPen.Width = size;
            g.DrawEllipse(mBlackPen, X - size / 2, Y - size / 2, size, size);
        }

    }
}
