/*
 * Drives the colour tabs of a sensor window against a simulated board. Each test opens a board and
 * a form, sets a light scene, selects the tabs under test and runs timer ticks, then checks the
 * shown text and the sensor object's state. Handlers are called by name through Ui, so each step
 * runs in order on the test's thread. The matrix helpers move 3×3 matrices to and from the nine
 * nCMatrix_ boxes as three-decimal text, so matrices are compared as formatted strings rather than
 * doubles. Edit answers the coefficient dialog from a timer that fires while the double-click
 * handler is still running.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static LorviBex.Tests.TCS3771WindowTests;

namespace LorviBex.Tests
{
    /// <summary>
    /// The colour jobs of the TCS3771 window: CIE, HSV, lux equations, lux matrix, colour matrix.
    /// </summary>
    public class ColourTests
    {
        /// <summary>
        /// Formats with the current culture, so expected strings match the boxes only when both use
        /// the same culture; 0.5 becomes "0.500".
        /// </summary>
        static string F3(double v) { return v.ToString("F3"); }

        /// <summary>
        /// Reads matrix m's nine boxes in row-major order: index i maps to row i / 3 and column i %
        /// 3, so i = 5 reads nCMatrix_m12.
        /// </summary>
        static string[] Matrix(Form f, char m)
        {
            return Enumerable.Range(0, 9).Select(i => Txt(f, "nCMatrix_" + m + (i / 3) + (i % 3))).ToArray();
        }

        /// <summary>
        /// Writes v in the same row-major order Matrix reads; v needs at least nine values or v[i]
        /// throws IndexOutOfRangeException.
        /// </summary>
        static void SetMatrix(Form f, char m, params double[] v)
        {
            for (int i = 0; i < 9; i++) C<TextBox>(f, "nCMatrix_" + m + (i / 3) + (i % 3)).Text = v[i].ToString("F3");
        }

        /// <summary>
        /// Turns a 3×3 array into the same row-major three-decimal strings Matrix returns, so
        /// arrays and boxes compare with one Assert.Equal.
        /// </summary>
        static string[] Of(double[,] a)
        {
            return Enumerable.Range(0, 9).Select(i => F3(a[i / 3, i % 3])).ToArray();
        }

        /// <summary>Double-clicks the label and types the answer into the coefficient dialog.</summary>
        static void Edit(Form form, string label, string answer)
        {
            // The timer starts before the double-click so its ticks, which run on this thread's
            // message loop, can answer the dialog while the handler is still waiting on it.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // A tick that finds no visible dialog returns, so early ticks simply wait for the
                // dialog to appear.
                var dialog = Application.OpenForms.OfType<cLuxFactor_FORM>().FirstOrDefault(d => d.Visible);
                if (dialog == null) return;
                // Result is set before the accept button is pressed so the dialog closes with the
                // typed answer.
                dialog.Result = answer;
                dialog.AcceptButton.PerformClick();
            };
            timer.Start();
            // Disposing in finally stops the timer even if the handler throws, so no tick can
            // answer a later dialog.
            try { Ui.Call(form, label + "_DoubleClick", form, EventArgs.Empty); }
            finally { timer.Dispose(); }
        }

        // CIE tab
        [Fact]
        public void The_CIE_tab_plots_the_chromaticity_and_loads_each_gamut()
        {
            // The nested usings dispose the form before the board.
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                Tabs(form, "tabOutputCIE");
                Tick(form, 2);
                Assert.Equal("0.300", Txt(form, "nCIE_Red_Clear"));
                Assert.Equal("0.400", Txt(form, "nCIE_Green_Clear"));
                // x, y and z are chromaticity coordinates, so the assertion below requires them to
                // sum to 1 within two decimals.
                double x = Num(form, "nCIE_xc"), y = Num(form, "nCIE_yc");
                Assert.Equal(1.0, x + y + Num(form, "nCIE_zc"), 2);
                Assert.InRange(Num(form, "nCIE_CCT"), 1000, 20000);
                var plot = C<cDraw_CIE_Plot>(form, "m_CIE_Plot");
                var canvas = plot.CanvasBitmap;
                Assert.Same(canvas, C<PictureBox>(form, "pbCIE_Plot_Canvas").Image);
                // xToPixel and yToPixel map chromaticity to canvas pixels; the check lands five
                // pixels right of the plotted point.
                int px = cDraw_CIE_Plot.xToPixel(x, canvas), py = cDraw_CIE_Plot.yToPixel(y, canvas);
                Assert.Equal(Color.Black.ToArgb(), canvas.GetPixel(px + 5, py).ToArgb());     // the target ring
                Color locus = canvas.GetPixel(cDraw_CIE_Plot.xToPixel(0.1, canvas), cDraw_CIE_Plot.yToPixel(0.6, canvas));
                Assert.Equal(255, locus.A);                                                     // filled beyond the gamut

                // The new scene makes red 0.6 of the light, so after the sleep and two more ticks
                // the red ratio is near 0.6 and x rises above the first reading.
                board.SetScene("lux 200\nrgb 0.6 0.3 0.1\nprox 300");
                System.Threading.Thread.Sleep(100);
                Tick(form, 2);
                Assert.InRange(Num(form, "nCIE_Red_Clear"), 0.59, 0.61);
                Assert.True(Num(form, "nCIE_xc") > x);

                // gamut reads m_Gamut afresh on each call, so each assertion sees the value left
                // by the click just before it.
                Func<object> gamut = () => Ui.Get<object>(plot, "m_Gamut");
                Ui.Click(form, "bLoad_sRGB_Gamut_Click");
                Assert.Equal(plot.Get_sRGB_Gamut(), gamut());
                Ui.Click(form, "bLoad_Adobe_Gamut_Click");
                Assert.Equal(plot.Get_Adobe_Gamut(), gamut());
                Ui.Click(form, "bLoad_PELNEZA_Gamut_Click");
                Assert.Equal(plot.Get_PELNEZA_Gamut(), gamut());
                Ui.Click(form, "bLoad_CIE_Gamut_Click");
                Assert.Equal(plot.Get_CIE_Gamut(), gamut());

                // the outline follows the XYZ calibration
                S(form).Set_XYZ_Calibration(S(form).Get_XYZ_to_Adobe());
                // With the XYZ-to-Adobe matrix as calibration, the outline button stores in
                // m_Gamut2 the outline GetGamut_FromCal derives from m_XYZ_CalibrationArray.
                Ui.Click(form, "bCal_Gamut_Outline_Click");
                Assert.Equal(plot.GetGamut_FromCal(S(form).m_XYZ_CalibrationArray), plot.m_Gamut2);
            }
        }

        // HSV tab
        [Fact]
        public void The_HSV_tab_shows_the_hue_colour_and_draws_the_wheel()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                // Green is the largest share in this scene, so the hue swatch must come out
                // greenest and equal Convert_RGB of mColorData.RGBs.
                board.SetScene("lux 200\nrgb 0.2 0.6 0.2\nprox 300");
                Tabs(form, "tabOutputHSV");
                Tick(form, 2);
                Color hue = C<Control>(form, "bHSV_HueColor").BackColor;
                Assert.Equal(S(form).Convert_RGB(S(form).mColorData.RGBs).ToArgb(), hue.ToArgb());
                Assert.True(hue.G > hue.R && hue.G > hue.B);
                var wheel = (Bitmap)C<PictureBox>(form, "pbHSV_Plot_Canvas").Image;
                // r is half the smaller side less 4 pixels; a 204×204 canvas gives r = 100, with
                // the centre at (r + 1, r + 1).
                int r = (Math.Min(wheel.Width, wheel.Height) - 4) / 2;             // the measured colour's ring is inside the rim's
                // Passes if any pixel inside radius r - 7 of the centre is opaque with brightness
                // below 0.2, the dark ring drawn inside the rim.
                Assert.Contains(Enumerable.Range(0, wheel.Width * wheel.Height), p =>
                {
                    // p is a flat pixel index; x and y are its offsets from the wheel's centre.
                    int x = p % wheel.Width - r - 1, y = p / wheel.Width - r - 1;
                    Color c = wheel.GetPixel(p % wheel.Width, p / wheel.Width);
                    return x * x + y * y < (r - 7) * (r - 7) && c.A == 255 && c.GetBrightness() < 0.2;
                });
            }
        }

        // Lux tabs: the alternative equations, coefficient editing, saving and loading
        [Fact]
        public void The_lux_tabs_show_the_equations_edit_a_coefficient_and_save_and_load_them()
        {
            // The working directory is saved because the test moves it to the scene's folder,
            // where the save and load buttons write and read newxml.xml; finally restores it.
            string dir = Environment.CurrentDirectory;
            using (var board = new Board("TMD3782@1"))
            using (var form = Open(Flags(true)))
            {
                Environment.CurrentDirectory = Path.GetDirectoryName(board.Scene);
                try
                {
                    board.SetScene(Scene);
                    Tabs(form, "tabInputLux", "tabOutputLux");
                    Assert.Equal("94.1", Txt(form, "lLuxConst"));
                    Assert.Equal("300", Txt(form, "lLux2DGF"));
                    Assert.Equal("0.15", Txt(form, "lLux2RCoef"));
                    Assert.Equal("-0.33", Txt(form, "lLux2BCoef"));
                    var d = S(form).Device;
                    // lGainTime shows ALS_xGain times ALS_xTime to two decimals.
                    Assert.Equal((d.ALS_xGain * d.ALS_xTime).ToString("F2"), Txt(form, "lGainTime"));

                    Tick(form, 2);
                    // Device is read again so d holds the counts from the latest poll, not those
                    // read before the ticks.
                    d = S(form).Device;
                    Assert.InRange(Num(form, "lNewLux2"), 190, 210);
                    Assert.Equal(d.Clear.ToString(), Txt(form, "lNewClear"));
                    // Recomputes the third equation: 94.1 times the weighted sum of clear, red,
                    // green and blue counts, divided by gain times time, compared after F0
                    // rounding.
                    double lux3 = 94.1 * (0.76 * d.Clear - 0.48 * d.Red + 0.76 * d.Green - 1.19 * d.Blue) / (d.ALS_xGain * d.ALS_xTime);
                    Assert.Equal(lux3.ToString("F0"), Txt(form, "lNewLux3"));
                    foreach (Label l in C<TabPage>(form, "tabOutputLux").Controls.OfType<Label>())
                        Assert.True(l.Height >= l.PreferredHeight, l.Name);     // Mono draws nothing in a shorter label

                    // a double-click edits the coefficient; text that is no number changes nothing
                    Edit(form, "lLuxConst", "50");
                    Assert.Equal("50", Txt(form, "lLuxConst"));
                    Assert.Equal(50d, C<double>(form, "mLuxConst"));
                    Edit(form, "lLuxConst", "abc");
                    Assert.Equal(50d, C<double>(form, "mLuxConst"));
                    // Halving the DGF from 300 to 150 halves lux2, from about 200 to about 100, so
                    // lux2 scales with the DGF.
                    Edit(form, "lLux2DGF", "150");
                    Assert.Equal(150, S(form).mColorData.Lux_DF);
                    Tick(form, 2);
                    Assert.InRange(Num(form, "lNewLux2"), 95, 105);

                    // Saving writes newxml.xml; after the constant is changed to 10, loading
                    // restores 50, now shown with two decimals as "50.00".
                    Ui.Click(form, "bSaveNewLuxCoef_Click");
                    Assert.True(File.Exists("newxml.xml"));
                    Edit(form, "lLuxConst", "10");
                    Ui.Click(form, "bLoadNewLuxCoef_Click");
                    Assert.Equal(50d, C<double>(form, "mLuxConst"));
                    Assert.Equal("50.00", Txt(form, "lLuxConst"));
                }
                finally { Environment.CurrentDirectory = dir; }
            }
        }

        // Lux-matrix tabs
        [Fact]
        public void The_lux_matrix_tabs_show_the_channels_and_set_the_equations()
        {
            using (var board = new Board("TCS3772@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                Tabs(form, "tabInputLuxMatrix", "tabOutputLuxMatrix");
                Assert.Equal("0.9", Txt(form, "tbRCoef_R"));
                Assert.Equal("-0.2", Txt(form, "tbGCoef_B"));
                Assert.Equal("245", Txt(form, "tLuxMat_DGF"));
                Assert.Equal("3025", Txt(form, "tLuxMat_CCT_CoefA"));

                Tick(form, 2);
                var s = S(form);
                // The channel boxes show the raw clear count, RGBi red and RGBt blue rounded with
                // F0.
                Assert.Equal(s.Device.Clear.ToString(), Txt(form, "nLuxMat_rC"));
                Assert.Equal(s.mColorData.RGBi.Red.ToString(), Txt(form, "nLux_Red"));
                Assert.Equal(s.mColorData.RGBt.Blue.ToString("F0"), Txt(form, "nLux_Blue_IR"));
                Assert.InRange(Num(form, "nLuxMat_Lux"), 190, 210);
                // The same lux text appears in both nLuxMat_Lux and nLux_GreenLux.
                Assert.Equal(Txt(form, "nLuxMat_Lux"), Txt(form, "nLux_GreenLux"));
                Assert.Equal(s.mColorData.CT.ToString("F0"), Txt(form, "nLuxMat_CT"));

                // Doubling the DGF from 245 to 490 takes effect only after bLuxEq_Set reads the
                // box, doubling lux from about 200 to about 400.
                C<TextBox>(form, "tLuxMat_DGF").Text = "490";
                Ui.Click(form, "bLuxEq_Set_Click");
                Tick(form, 2);
                Assert.InRange(Num(form, "nLuxMat_Lux"), 380, 420);

                // The CCT button copies CoefA to CT_CoefA and CoefB to CT_Offset.
                C<TextBox>(form, "tLuxMat_CCT_CoefA").Text = "1000";
                C<TextBox>(form, "tLuxMat_CCT_CoefB").Text = "-5";
                Ui.Click(form, "bCCTEq_Set_Click");
                Assert.Equal(1000, s.mColorData.CT_CoefA);
                Assert.Equal(-5, s.mColorData.CT_Offset);

                // The transform button copies each coefficient box into T_GCoef or T_BCoef; the
                // parsed -0.05 is compared to six decimals.
                C<TextBox>(form, "tbGCoef_G").Text = "2.5";
                C<TextBox>(form, "tbBCoef_R").Text = "-0.05";
                Ui.Click(form, "bCalc_Transform_Set_Click");
                Assert.Equal(2.5, s.mColorData.T_GCoef.Green);
                Assert.Equal(-0.05, s.mColorData.T_BCoef.Red, 6);
            }
        }

        // Colour-matrix calibration
        [Fact]
        public void The_colour_matrix_buttons_capture_invert_multiply_and_apply_the_calibrations()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                var s = S(form);
                Assert.Equal(Of(s.Get_Default_XYZ_Cal()), Matrix(form, 'A'));        // the defaults the window starts with
                Assert.Equal(Of(s.Get_Default_Dev_Cal()), Matrix(form, 'B'));

                // Inverting the diagonal B = diag(2, 4, 5) writes diag(0.5, 0.25, 0.2) back into
                // B.
                SetMatrix(form, 'B', 2, 0, 0, 0, 4, 0, 0, 0, 5);
                Ui.Click(form, "bInvert_Matrix_Click");
                Assert.Equal(new[] { "0.500", "0.250", "0.200" }, new[] { Txt(form, "nCMatrix_B00"), Txt(form, "nCMatrix_B11"), Txt(form, "nCMatrix_B22") });
                // A with a 2 at row 0, column 1 inverts to the same matrix with -2 there.
                SetMatrix(form, 'A', 1, 2, 0, 0, 1, 0, 0, 0, 1);
                Ui.Click(form, "bInvert_A_Matrix_Click");
                Assert.Equal("-2.000", Txt(form, "nCMatrix_A01"));
                // C is A times B: row 0 of the inverted A, (1, -2, 0), times diag(0.5, 0.25, 0.2)
                // gives (0.5, -0.5, 0).
                Ui.Click(form, "bCMatrix_Calculate_Click");
                Assert.Equal(Of(new double[,] { { 0.5, -0.5, 0 }, { 0, 0.25, 0 }, { 0, 0, 0.2 } }), Matrix(form, 'C'));

                Ui.Click(form, "bSetUnity_Click");
                Assert.Equal(Of(s.Get_Unity()), Matrix(form, 'A'));
                Ui.Click(form, "bSet_B_Unity_Click");
                Assert.Equal(Of(s.Get_Unity()), Matrix(form, 'B'));
                Ui.Click(form, "bSet_Yu_Cal_Click");
                string[] yu = Matrix(form, 'A');                                   // XYZ to Adobe RGB by columns: D65 white is 1, 1, 1
                // For each column j, 0.9505·A0j + A1j + 1.0888·A2j must be 1 to two decimals.
                for (int j = 0; j < 3; j++)
                    Assert.Equal(1, 0.9505 * double.Parse(yu[j]) + double.Parse(yu[3 + j]) + 1.0888 * double.Parse(yu[6 + j]), 2);
                // The XYZ button applies the default XYZ calibration, the flat button the flat
                // device calibration, and the device button puts the default device calibration
                // into B.
                Ui.Click(form, "bSetXYZ_Cal_Click");
                Assert.Equal(Of(s.Get_Default_XYZ_Cal()), Of(s.m_XYZ_CalibrationArray));
                Ui.Click(form, "bSetDeviceFlatCalMatrix_Click");
                Assert.Equal(Of(s.Get_Dev_Flat_Cal()), Of(s.m_rgb_CalibrationArray));
                Ui.Click(form, "bSetDeviceCalMatrix_Click");
                Assert.Equal(Of(s.Get_Default_Dev_Cal()), Matrix(form, 'B'));

                // C shown, then applied as the XYZ or the device calibration
                Ui.Click(form, "bCMatrix_GetCalMatrix_Click");
                Assert.Equal(Of(s.m_XYZ_CalibrationArray), Matrix(form, 'C'));
                // C = diag(1, 2, 3) is applied as each calibration in turn, checked by the copied
                // 2 and 3 on the diagonal.
                SetMatrix(form, 'C', 1, 0, 0, 0, 2, 0, 0, 0, 3);
                Ui.Click(form, "bCMatrix_SetXYZCalMatrix_Click");
                Assert.Equal(2, s.m_XYZ_CalibrationArray[1, 1]);
                Ui.Click(form, "bCMatrix_SetDevCalMatrix_Click");
                Assert.Equal(3, s.m_rgb_CalibrationArray[2, 2]);
                C<TextBox>(form, "nCMatrix_C00").Text = "";                      // an empty C keeps both
                Ui.Click(form, "bCMatrix_SetXYZCalMatrix_Click");
                Ui.Click(form, "bCMatrix_SetDevCalMatrix_Click");
                Assert.Equal(2, s.m_XYZ_CalibrationArray[1, 1]);
                Assert.Equal(3, s.m_rgb_CalibrationArray[2, 2]);

                // captures fill A from the channels
                Ui.Click(form, "bSetDeviceCalMatrix_Click");
                Tick(form, 2);
                var d = s.Device;
                // Capturing green fills column 1 of A with each channel divided by clear, e.g. A11
                // = Green / Clear and A21 = Blue / Clear.
                Ui.Click(form, "bCMatrix_Cap_Green_Click");
                Assert.Equal(F3((double)d.Green / d.Clear), Txt(form, "nCMatrix_A11"));
                Assert.Equal(F3((double)d.Blue / d.Clear), Txt(form, "nCMatrix_A21"));
                // The white capture overwrites the values the green capture left in A11 and A01.
                Ui.Click(form, "bCMatrix_Cap_White_Click");
                Assert.Equal("1.000", Txt(form, "nCMatrix_A11"));
                Assert.Equal("0.000", Txt(form, "nCMatrix_A01"));

                // white calibration (from the default, not diagonal, device matrix) makes the white
                // neutral; white and black levels follow the light
                Ui.Click(form, "bWhiteCal_Click");
                dColor white = C<dColor>(form, "m_White");
                Assert.Equal(1, white.Red / white.Green, 2);   // A is read back from 3-decimal text
                Assert.Equal(1, white.Blue / white.Green, 2);
                // At lux 20 instead of 200, the black level's green must be at least 1 but no more
                // than a fifth of the white green.
                board.SetScene("lux 20\nrgb 0.3 0.4 0.3\nprox 300");
                System.Threading.Thread.Sleep(100);
                Tick(form, 2);
                Ui.Click(form, "bBlackLevel_Click");
                dColor black = C<dColor>(form, "m_Black");
                Assert.InRange(black.Green, 1, white.Green / 5);
                // Taking the white level in the same dim scene gives the same green as the black
                // level, to three decimals.
                Ui.Click(form, "bWhiteLevel_Click");
                Assert.Equal(black.Green, C<dColor>(form, "m_White").Green, 3);
            }
        }
    }
}
