/*
 * Drives the TSL2771/TSL2772 sensor window through its handlers and checks the results against the
 * part's own registers. Every test builds a Board from part-at-port strings, opens the window as
 * the device manager would, and drives it without a message loop. Each sample is taken by calling
 * timer1_Tick directly, tabs are switched with Select, and prompts and save dialogs are answered
 * through Ui.Answering. Register values are read back through a second connection (Reg), so a test
 * checks what reached the part rather than what the window shows. Each test closes its form inside
 * the board's using block.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// The TSL2771-family window on the stand-in board, opened as Open_Device_Form opens it.
    /// </summary>
    public class TSL2771WindowTests
    {
        /// <summary>
        /// Opens a window on the part at the given port and shows it. closed is a one-element array
        /// so that the closing callback can write a result the caller can still read after the
        /// lambda runs. The callback sets closed[0] only when the form being closed is this form.
        /// </summary>
        static cTSL2771_FORM Open(int port, bool[] closed, Demo_sFlags flags, out sEVM_ID evm)
        {
            // Ui.Find returns the device identity for the port and hands back the EVM id that the
            // LED test uses to open its own board connection.
            var id = Ui.Find(port, out evm);
            var form = new cTSL2771_FORM(id, evm, 0, flags);
            form.SetChildClosingNotifier(f => closed[0] = f == form);
            form.Show();
            return form;
        }

        /// <summary>
        /// Opens port 1 with default flags and a throwaway closed flag. The default value new
        /// Demo_sFlags() compiles only because Demo_sFlags is a struct.
        /// </summary>
        static cTSL2771_FORM Open(Demo_sFlags flags = new Demo_sFlags())
        {
            sEVM_ID evm;
            return Open(1, new bool[1], flags, out evm);
        }

        /// <summary>
        /// Runs the sampling handler n times in a row, so each test controls exactly how many
        /// samples the form has taken, whatever the real timer is doing.
        /// </summary>
        static void Tick(Form form, int n = 1)
        {
            for (int i = 0; i < n; i++) Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
        }

        static string Text(Form form, string control) { return Ui.Get<Control>(form, control).Text; }

        /// <summary>
        /// Takes the text before the first space and parses it with the invariant culture, so
        /// "200.5 Lux" gives 200.5 on any machine. Text that does not start with a number makes
        /// double.Parse throw, which fails the test.
        /// </summary>
        static double Num(Form form, string control)
        {
            return double.Parse(Text(form, control).Split(' ')[0], CultureInfo.InvariantCulture);
        }

        static cTSL2771_APP Sensor(Form form) { return Ui.Get<cTSL2771_APP>(form, "mTSL2771_Sensor"); }

        /// <summary>A second view of the part, as another program would read its registers.</summary>
        static byte Reg(Form form, byte reg)
        {
            // A fresh app object gets its own HID connection to the same EVM and selects the same
            // active device. The read therefore goes to the part, and a value the form only cached
            // would not pass.
            var part = new cTSL2771_APP();
            part.MB2_API.Init_HID(Sensor(form).MB2_API.MB2_HID.EVM_ID);
            part.MB2_API.Set_Device_ID(Sensor(form).MB2_API.Active_Device);
            return part.ReadRegByte(reg);
        }

        [Fact]
        public void Polling_shows_lux_and_prox_on_the_functional_tab_and_the_intervals()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open();
                board.SetScene("lux 200\nprox 300");
                // Each tick takes one sample, so Tick(form, 2) means two readings are taken after
                // the scene is set.
                Tick(form, 2);
                Assert.InRange(Num(form, "nFcnLUX1"), 190, 210);
                Assert.Equal("300", Text(form, "nFcnProxValue"));
                Assert.EndsWith(" ms", Text(form, "nTargetInterval"));
                Assert.EndsWith(" ms", Text(form, "nActualInterval"));
                Assert.True(Ui.Get<Timer>(form, "timer1").Enabled);
                form.Close();
            }
        }

        /// <summary>
        /// DoEvents lets the selection handlers run before the caller reads anything the page
        /// loads. The assert checks that the page sits at its location inside the tab control.
        /// </summary>
        static void Select(Form form, string tabs, string page)
        {
            var p = Ui.Get<TabPage>(form, page);
            Ui.Get<TabControl>(form, tabs).SelectedTab = p;
            Application.DoEvents();
            // the page's window is in its tab control's, not in Mono's hidden parking window
            Assert.Equal(p.Parent.PointToScreen(p.Location), p.PointToScreen(System.Drawing.Point.Empty));
        }

        /// <summary>Runs the action, answering its save dialog; the lines written.</summary>
        static string[] Saved(Action action)
        {
            // A fresh GUID name keeps parallel or repeated saves from reading each other's file.
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            Ui.Answering(csv, action);
            // If the action never wrote the file, the result is empty rather than an exception, so
            // a caller's length assert reports the failure.
            string[] lines = File.Exists(csv) ? File.ReadAllLines(csv) : new string[0];
            File.Delete(csv);
            return lines;
        }

        /// <summary>
        /// Sets an instance field, public or not, by name. A misspelt name makes GetField return
        /// null, and SetValue then throws a NullReferenceException.
        /// </summary>
        static void Set(object form, string field, object value)
        {
            form.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(form, value);
        }

        [Fact]
        public void The_card_is_stamped_and_read_back_and_the_title_and_tabs_follow_the_part()
        {
            // Two parts on two ports: port 1 checks the TSL title and card stamp, and port 2
            // checks that the title and DGF follow the TMD part.
            using (new Board("TSL2771@1", "TMD2771@2"))
            {
                var form = Open();
                Assert.Equal("TSL2771", form.Text);
                // The stamped EEPROM ID must be all digits. The part-name label joins it as name +
                // " ID" + stamp.
                string stamped = Sensor(form).MB2_API.Active_Device.Flags.EEPROM_ID;
                Assert.Matches("^[0-9]+$", stamped);
                string name = Sensor(form).MB2_API.Active_Device.PartName;
                Assert.StartsWith("TSL2771", name);
                Assert.Equal(name + " ID" + stamped, Text(form, "nPartName"));
                // The TSL2771 window disposes the controls that belong only to the 2772, so the
                // ALS AGL box is gone.
                Assert.True(Ui.Get<Control>(form, "cbRegALS_AGL").IsDisposed);   // no 2772 controls
                form.Close();
                // Reopening must show the same ID, so the second open reads the stamp back from
                // the card instead of stamping a new one.
                form = Open();
                Assert.Equal(name + " ID" + stamped, Text(form, "nPartName"));
                form.Close();

                sEVM_ID evm;
                form = Open(2, new bool[1], new Demo_sFlags(), out evm);
                Assert.Equal("TMD2771", form.Text);
                // The TMD2771 on port 2 starts with a DGF of 24, set by the part type.
                Assert.Equal(24, Sensor(form).m_iDGF);
                form.Close();
            }
        }

        [Fact]
        public void A_2772_part_asks_if_it_is_a_module_and_becomes_a_TMD2772()
        {
            using (new Board("TSL2772@1"))
            {
                cTSL2771_FORM form = null;
                // Ui.Answering returns the prompts it answered. The first open asks once, and
                // "Yes" turns the 2772 into the module part with a DGF of 20.
                string[] asked = Ui.Answering("Yes", () => form = Open());
                Assert.Single(asked);                                     // "Is this a Module (TMD)?"
                Assert.Equal("TMD2772", form.Text);
                Assert.Equal(20, Sensor(form).m_iDGF);
                Assert.False(Ui.Get<Control>(form, "cbRegALS_AGL").IsDisposed);
                form.Close();
                // The second open asks nothing, yet the title is still TMD2772, so the module
                // answer is kept for the card.
                asked = Ui.Answering("No", () => form = Open());
                Assert.Empty(asked);
                Assert.Equal("TMD2772", form.Text);
                form.Close();
            }
        }

        [Fact]
        public void Register_edits_are_written_to_the_part()
        {
            using (var board = new Board("TSL2772@1"))
            {
                cTSL2771_FORM form = null;
                Ui.Answering("No", () => form = Open());
                Select(form, "tabInputs", "tabInputRegister");
                // Enable index 1 writes 0x0F. Checking PIEN then gives 0x2F, so PIEN adds bit 0x20
                // to what is already there.
                Ui.Get<ComboBox>(form, "nRegEnable").SelectedIndex = 1;
                Assert.Equal(0x0F, Reg(form, 0x00));
                Ui.Get<CheckBox>(form, "nRegPIEN").Checked = true;
                Assert.Equal(0x2F, Reg(form, 0x00));
                // ATIME 0xDB is 219, leaving 256 - 219 = 37 integration cycles. The label shows 37
                // x 2.72 ms = 100.64 ms.
                Ui.Get<NumericUpDown>(form, "nRegATIME").Value = 0xDB;
                Assert.Equal(0xDB, Reg(form, 0x01));
                Assert.Equal("100.64 ms", Text(form, "tRegATIME_ms"));
                Ui.Get<ComboBox>(form, "nRegWTIME_ms").Text = "100";
                // Only SelectedIndex 5 is checked. The part gets 256 - 37 = 219, the same cycle
                // count as the ATIME case.
                Ui.Get<ComboBox>(form, "nRegWTIME_ms").SelectedIndex = 5;
                Assert.Equal(256 - 37, Reg(form, 0x03));
                Ui.Get<CheckBox>(form, "nRegWLONG").Checked = true;
                Assert.Equal(0x02, Reg(form, 0x0D) & 0x02);
                Ui.Get<NumericUpDown>(form, "nRegAPERS").Value = 3;
                Ui.Get<NumericUpDown>(form, "nRegPPERS").Value = 5;
                // Persistence packs PPERS into the high nibble and APERS into the low one: (5 <<
                // 4) | 3 = 0x53.
                Assert.Equal(0x53, Reg(form, 0x0C));
                Ui.Get<NumericUpDown>(form, "nRegPPULSE").Value = 16;
                Assert.Equal(16, Reg(form, 0x0E));
                Ui.Get<ComboBox>(form, "nRegPDRIVE_mA").SelectedIndex = 2;   // 25 mA
                Ui.Get<ComboBox>(form, "nRegPDIODE_X").SelectedIndex = 2;    // CH1
                Ui.Get<ComboBox>(form, "nRegAGAIN_X").SelectedIndex = 2;     // 16 x
                Ui.Get<ComboBox>(form, "nRegProxGainX").SelectedIndex = 3;   // 8 x
                // The four selections share the control register: drive index 2 << 6 = 0x80, diode
                // 2 << 4 = 0x20, prox gain 3 << 2 = 0x0C, ALS gain 2 = 0x02.
                Assert.Equal(0x80 | 0x20 | 0x0C | 0x02, Reg(form, 0x0F));
                Assert.Equal("25 mA", Text(form, "tRegPDRIVE_mA"));
                Ui.Get<CheckBox>(form, "cbRegALS_AGL").Checked = true;
                Ui.Get<CheckBox>(form, "cbRegProxPDL").Checked = true;
                // AGL and PDL land in bits 0x01 and 0x04 of the same register that holds WLONG's
                // 0x02. The mask keeps other bits out of the check.
                Assert.Equal(0x05, Reg(form, 0x0D) & 0x05);
                Ui.Get<NumericUpDown>(form, "nRegProxOffset").Value = 20;
                Ui.Get<CheckBox>(form, "cbRegProxOPP").Checked = true;
                // The offset is sign-magnitude: OPP sets bit 7 and the value 20 sits in the low
                // bits, so 0x80 | 20 = 148.
                Assert.Equal(148, Reg(form, 0x1E));
                foreach (byte offset in new byte[] { 0x05, 0x80 })                // the sign box shows bit 7 of the part's offset
                {
                    // Each offset is written straight to the part. The tabs are then switched away
                    // and back so the register page reloads, and the part must still hold the same
                    // byte afterwards. 0x05 is a plain magnitude and 0x80 is the sign bit with
                    // zero magnitude.
                    Sensor(form).WriteRegByte(0x1E, offset);
                    Select(form, "tabInputs", "tabInputFunctional");
                    Select(form, "tabInputs", "tabInputRegister");
                    Assert.Equal(offset, Reg(form, 0x1E));
                }

                // +/-25% around the present count; prox +/-6 sigma around a steady 300
                board.SetScene("lux 200\nprox 300");
                // Thirty-three ticks give the form a run of samples at the scene's levels before
                // the threshold buttons read from them.
                Tick(form, 33);
                uint c0 = Sensor(form).Device.C0DATA;
                Ui.Click(form, "bALS_T20_Click");
                // The ALS thresholds are the count minus and plus a quarter. For a count of 1000
                // that is 1000 - 250 = 750 low and 1250 high, each written low byte first.
                Assert.Equal(c0 - (c0 >> 2), (uint)(Reg(form, 0x04) | Reg(form, 0x05) << 8));
                Assert.Equal(c0 + (c0 >> 2), (uint)(Reg(form, 0x06) | Reg(form, 0x07) << 8));
                Ui.Click(form, "bProx_T20_Click");
                // With a steady 300, the prox spread is zero, so six sigma either side puts both
                // thresholds at 300.
                Assert.Equal(300, Reg(form, 0x08) | Reg(form, 0x09) << 8);
                Assert.Equal(300, Reg(form, 0x0A) | Reg(form, 0x0B) << 8);

                // Reset writes the register tab's values back
                Ui.Get<NumericUpDown>(form, "nRegATIME").Value = 0xF6;
                // Reset writes the register tab's edited ATIME back to the part, so 0xF6 is read
                // back.
                Ui.Click(form, "bReset_Click");
                Assert.Equal(0xF6, Reg(form, 0x01));
                form.Close();
            }
        }

        [Fact]
        public void Register_readout_clears_interrupts_and_dumps_the_registers()
        {
            using (var board = new Board("TSL2771@1"))
            {
                // The test tabs flag is set for this window. The register input and output pages
                // are selected before any sampling.
                var form = Open(new Demo_sFlags { Test_Tabs_Enabled = true });
                board.SetScene("lux 200\nprox 300");
                Select(form, "tabInputs", "tabInputRegister");
                Select(form, "tabOutputs", "tabOutputRegister");
                // A low threshold of 0xFF is above the count, so enabling AIEN should raise the
                // ALS interrupt on the following samples.
                Ui.Get<NumericUpDown>(form, "nRegAILTH").Value = 0xFF;      // low threshold above the count
                Ui.Get<CheckBox>(form, "nRegAIEN").Checked = true;
                // The sleep lets real time pass between the enable and the two samples that report
                // AINT.
                System.Threading.Thread.Sleep(150);
                Tick(form, 2);
                Assert.Equal("AINT True", Text(form, "tAINT"));
                Assert.Equal("300", Text(form, "nRegPDATA"));
                Assert.Equal("x0", Text(form, "tRegID"));
                Assert.Equal(Sensor(form).Device.C0DATA.ToString(), Text(form, "nRegCDATA"));
                // The threshold goes back to 0 before the clear. The interrupt is then cleared,
                // and the next sample reports it as off.
                Ui.Get<NumericUpDown>(form, "nRegAILTH").Value = 0;
                Ui.Click(form, "bRegCtlClearALSInt_Click");
                Tick(form);
                Assert.Equal("AINT False", Text(form, "tAINT"));

                Ui.Click(form, "bRegReadRaw_Click");
                // The dump is split on spaces and line breaks into 32 hex bytes. Entry 0x18 is the
                // PDATA low byte, 2C for 300 = 0x012C.
                string[] dump = Text(form, "tRegReadRaw").Split(new[] { ' ', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(32, dump.Length);
                Assert.Equal("2C", dump[0x18]);            // PDATA low byte: 300 = 0x012C
                var raw = Ui.Get<Label>(form, "tRegReadRaw");
                // The measured text height must fit in the label, so both rows of the dump are
                // visible.
                Assert.InRange(TextRenderer.MeasureText(raw.Text, raw.Font).Height, 1, raw.Height);   // both rows drawn
                form.Close();
            }
        }

        [Fact]
        public void Functional_tab_steps_prox_power_sets_thresholds_and_shows_lux()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open();
                var power = Ui.Get<ComboBox>(form, "nFcnProxPower");
                // Power index 4 steps up to 5, and the part's pulse register then reads 4. Two
                // steps down leave 1 pulse.
                power.SelectedIndex = 4;                               // 100 mA, 2 pulses
                Ui.Click(form, "bFcnPowerUp_Click");
                Assert.Equal(5, power.SelectedIndex);
                Assert.Equal(4, Reg(form, 0x0E));
                Ui.Click(form, "bFcnPowerDown_Click");
                Ui.Click(form, "bFcnPowerDown_Click");
                Assert.Equal(1, Reg(form, 0x0E));
                // At index 11, the top of the list, the up button leaves the index where it is.
                power.SelectedIndex = 11;
                Ui.Click(form, "bFcnPowerUp_Click");
                Assert.Equal(11, power.SelectedIndex);

                var detect = Ui.Get<TrackBar>(form, "sldrProxDetect");
                detect.Value = 700;
                // Setting TrackBar.Value does not raise Scroll, so the handler is called by hand
                // to update the threshold label.
                Ui.Call(form, "sldrProxDetect_Scroll", form, EventArgs.Empty);
                Assert.Equal("700", Text(form, "lProxDetectThresh"));

                board.SetScene("lux 200\nprox 300");
                Tick(form, 3);
                // The prox count is steady, so the standard deviation is zero and both the detect
                // and release thresholds equal the 300 average.
                Ui.Click(form, "nFcnProxSet6Stdev_Click");           // stdev 0: both at the average
                Assert.Equal("300", Text(form, "lProxDetectThresh"));
                Assert.Equal("300", Text(form, "lProxReleaseThresh"));
                Assert.InRange(Num(form, "nFcnLUX1"), 190, 210);
                var ga = Ui.Get<TextBox>(form, "tGA");
                ga.Text = "";
                // Each character is sent as a WM_CHAR (0x0102) message through the box's WndProc,
                // so it passes through the form's key handling as typing would.
                foreach (char key in "2.5") Ui.Call(ga, "WndProc", Message.Create(ga.Handle, 0x0102, (IntPtr)key, IntPtr.Zero));   // typed
                Assert.Equal("2.5", ga.Text);
                Tick(form);
                // With GA 2.5, the second lux reads 200 x 2.5 = 500, and the assert allows 5 %
                // either way.
                Assert.InRange(Num(form, "nFcnLUX2"), 475, 525);
                Assert.InRange(Num(form, "nFcnIR_Clear"), 0.24, 0.26);  // C1/C0
                Assert.Equal("", Text(form, "nFcnCustomLux"));
                Assert.Equal("300", Text(form, "nFcnProxValue"));
                Select(form, "tabInputs", "tabInputRegister");
                // Leaving the functional tab and coming back makes it show the part's times again,
                // here a wait time of 2.72.
                Select(form, "tabInputs", "tabInputFunctional");                 // shows the part's times again
                Assert.Equal("2.72", Text(form, "nFcnWaitTime"));
                board.SetScene("lux 4\nprox 300");
                Tick(form);
                // At 4 lux the backlight's red channel must fall between 145 and 160, which is 58
                // to 62 % of 255.
                Assert.InRange(Ui.Get<Control>(form, "bBacklight").BackColor.R, 145, 160);   // 3 to 5 lux: 58..62 % of 255
                form.Close();
            }
        }

        [Fact]
        public void Demo_tab_shows_lux_and_a_calibrated_distance()
        {
            using (var board = new Board("TSL2771@1"))
            {
                // The demo flag gives the window a demo tab, and opening it turns on ALS auto
                // gain.
                var form = Open(new Demo_sFlags { Demo_Enabled = true });
                board.SetScene("lux 200\nprox 300");
                Select(form, "tabInputs", "tabInputDemo");
                Select(form, "tabOutputs", "tabOutputDemo");
                Assert.True(Sensor(form).m_AutoGainALS);
                Tick(form, 3);
                Assert.InRange(Num(form, "nALSDemoLux"), 190, 210);
                Assert.Equal("300 Counts", Text(form, "nProxDemoCount"));
                Assert.Equal(Sensor(form).Device.Prox_Drive_mA + " mA", Text(form, "nProxDemoDrive"));
                Assert.NotEqual("0 mA", Text(form, "nProxDemoDrive"));
                // The calibration answers its OK prompt and must leave a finite scale factor, so a
                // zero count cannot divide to infinity.
                Ui.Answering("OK", () => Ui.Click(form, "bDemoCal_Click"));
                double scale = Ui.Get<double>(form, "m_Demo_DistScaleFactor");
                Assert.False(double.IsInfinity(scale) || double.IsNaN(scale));
                // After calibration at 300 counts, Get_Distance(300) gives the calibration
                // distance of 100 mm, to three places.
                Assert.Equal(100, (double)Ui.Call(form, "Get_Distance", (uint)300), 3);
                Tick(form);
                Assert.Equal("100 mm", Text(form, "nProxDemoDistance"));
                // Switching to inches renames the button and rescales the readout: 100 mm / 25.4 =
                // 3.94, shown as "3.9 in".
                Ui.Click(form, "InchesMM_Click");
                Assert.Equal("Cal to 4 inches", Text(form, "bDemoCal"));
                Tick(form);
                Assert.Equal("3.9 in", Text(form, "nProxDemoDistance"));
                form.Close();
            }
        }

        [Fact]
        public void Lux_equation_capture_scales_the_DGF_and_plots()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open();
                board.SetScene("lux 200");
                Tick(form, 2);
                Select(form, "tabInputs", "tabInputLuxEq");
                // Set and Lux capture the fluorescent reference: the present C0 count and a C1/C0
                // ratio of 0.25.
                Ui.Click(form, "bLuxEq_FluorSet_Click");
                Ui.Click(form, "bLuxEq_FluorLux_Click");
                Assert.Equal(Sensor(form).Device.C0DATA.ToString(), Text(form, "tF_C0DATA"));
                Assert.Equal("0.25", Text(form, "nLEF_Ratio"));
                double lux = Num(form, "tF_Lux");
                // Typing twice the computed lux as the meter reading makes Calculate scale by
                // 2.00. The DGF goes from 53 to 106, and the sensor keeps the new value.
                Ui.Get<TextBox>(form, "tF_Lux").Text = (2 * lux).ToString("F1", CultureInfo.InvariantCulture);
                Ui.Click(form, "bLuxEq_Calculate_Click");
                Assert.Equal("Scaling Fluorescent", Text(form, "nCalcMsg"));
                Assert.Equal("2.00", Text(form, "tGA"));
                Assert.Equal(106, Num(form, "tLuxEq_DGF"), 0);
                Assert.Equal(106, Ui.Get<int>(Sensor(form), "c_iDGF"));          // the scaled DGF is kept

                Select(form, "tabOutputs", "tabOutputLuxEqPlot");
                Tick(form);
                // With the doubled DGF, the 200 lux scene computes to about 400.
                Assert.InRange(Num(form, "nLuxEq_CalcLux"), 380, 420);     // with the doubled DGF
                board.SetScene("lux 8000");                                 // CH0 at 80 % of full scale
                Tick(form, 2);
                // When CH0 is over 75 % of full scale, the lux equation switches to CH1 only,
                // scaled by the last good ratio.
                Assert.Equal("CH0 >75% Saturated - Extended Lux CH1 Only", Text(form, "nLuxEqSaturation"));
                Assert.InRange(Num(form, "nLuxEq_CalcLux"), 15000, 17000); // from CH1 and the last ratio
                var bm = Ui.Get<System.Drawing.Bitmap>(form, "m_OffScreenLuxEqPlotBM");
                Assert.True(Drawn(bm));
                form.Close();
            }
        }

        /// <summary>
        /// Compares every second pixel in each direction with the top-left one and returns at the
        /// first difference. A mark one pixel wide on odd coordinates can be missed.
        /// </summary>
        static bool Drawn(System.Drawing.Bitmap bm)
        {
            var bg = bm.GetPixel(0, 0).ToArgb();
            for (int x = 0; x < bm.Width; x += 2)
                for (int y = 0; y < bm.Height; y += 2)
                    if (bm.GetPixel(x, y).ToArgb() != bg) return true;
            return false;
        }

        [Fact]
        public void Histogram_fills_with_prox_and_clears_mode_and_buckets()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open();
                board.SetScene("prox 300");
                Select(form, "tabOutputs", "tabOutputHisto");
                // After 34 prox samples of 300, the histogram's current and maximum both read 300,
                // and the bitmap is no longer blank.
                Tick(form, 34);
                Assert.Equal("300", Text(form, "nHistoProx"));
                Assert.Equal("300", Text(form, "nHistoMax"));
                Assert.True(Drawn(Ui.Get<System.Drawing.Bitmap>(form, "m_OffScreenHistoBM")));
                // The mode button flips mHisto_Mode to false. Clear zeroes the recorded maximum.
                Ui.Click(form, "bMode_Click");
                Assert.False(Ui.Get<bool>(form, "mHisto_Mode"));
                Ui.Click(form, "bHistoClear_Click");
                Assert.Equal(0, Ui.Get<int>(form, "hProx_Max"));
                // Bucket choice index 1 rebuilds the histogram with 65 buckets.
                Ui.Get<ComboBox>(form, "cbHistBuckets").SelectedIndex = 1;
                Assert.Equal(65, Ui.Get<float[]>(Ui.Get<cHistogram>(form, "m_Histo"), "m_buckets").Length);
                form.Close();
            }
        }

        [Fact]
        public void Plot_draws_the_logged_samples_at_the_chosen_scales()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open();
                board.SetScene("lux 200\nprox 300");
                Select(form, "tabOutputs", "tabOutputPlot");
                // Clear scale index 2 gives a factor of 10. Lux scale index 4 gives 0.1.
                Ui.Get<ComboBox>(form, "cbClearScale").SelectedIndex = 2;
                Assert.Equal(10.0, Ui.Get<double>(form, "m_Plot_Clear_Scale"));
                Ui.Get<ComboBox>(form, "cbLuxScale").SelectedIndex = 4;
                Assert.Equal(0.1, Ui.Get<double>(form, "m_Plot_Lux_Scale"));
                Ui.Click(form, "bStartStopLog_Click");
                Tick(form, 4);
                Assert.True(Drawn(Ui.Get<System.Drawing.Bitmap>(form, "m_OffScreenPlotBM")));

                // once the log is wider than the plot, each column holds the newest sample that maps to it
                int width = Ui.Get<int>(form, "m_Plot_Width"), last = width + 10;
                // The log is filled with counts equal to their index, past the plot width, and the
                // plot data is rebuilt. Sample i maps to column i % width, so with a width of 300
                // the last sample, 309, lands in column 9. Writing that sample's scaled value into
                // column 9 again must leave the Y unchanged.
                for (int i = 0; i < last; i++) Sensor(form).m_LogArr[i].Device.C0DATA = (ushort)i;
                Set(form, "m_Log_Index", last);
                Ui.Call(form, "Update_Plot_Data");
                int slot = (last - 1) % width, y = TCS3771WindowTests.Wave(form, "m_Plot_Clear_Wave").pt[slot].Y;
                Ui.Get<cDraw_Scope>(form, "m_Scope").Replace_Point_Wave(Ui.Get<int>(form, "m_Plot_Clear_Wave"), slot, (last - 1) * Ui.Get<double>(form, "m_Plot_Clear_Scale"));
                Assert.Equal(TCS3771WindowTests.Wave(form, "m_Plot_Clear_Wave").pt[slot].Y, y);
                form.Close();
            }
        }

        [Fact]
        public void Logging_starts_stops_clears_and_saves_the_samples()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open();
                // Start sets the button to "Stop". Each tick then adds one logged sample.
                Ui.Click(form, "bStartStopLog_Click");
                Assert.Equal("Stop", Text(form, "bStartStopLog"));
                Tick(form, 3);
                Assert.Equal("3", Text(form, "nLogCount"));
                string[] lines = Saved(() => Ui.Click(form, "bLog_Click"));
                // Saving three samples gives four lines, the header plus one per sample.
                Assert.Equal(4, lines.Length);
                // After Stop, a tick adds nothing, so the count stays at 3 until Clear sets it to
                // 0.
                Ui.Click(form, "bStartStopLog_Click");
                Tick(form);
                Assert.Equal("3", Text(form, "nLogCount"));
                Ui.Click(form, "bClearLog_Click");
                Assert.Equal("0", Text(form, "nLogCount"));
                form.Close();
            }
        }

        [Fact]
        public void The_board_LED_follows_the_button_and_closing_tells_the_device_manager()
        {
            using (new Board("TSL2771@1"))
            {
                sEVM_ID evm;
                var closed = new bool[1];
                // The caller-owned closed flag and the board's EVM id are taken so that the test
                // can check the close notice and read the LED pin over a second connection.
                var form = Open(1, closed, new Demo_sFlags(), out evm);
                var board = new cEVM2_APP();
                board.MB2_API.Init_HID(evm);
                bool level;
                // Port 4, bit 4 drives the LED with inverted logic: it starts high, which is off.
                // After the click the pin reads low.
                Assert.True(board.MB2_API.Get_Port_Bit_Level(4, 4, out level));
                Assert.True(level);                                   // inverted: high = off
                Ui.Click(form, "bLED_Click");
                Assert.Equal("LED Off", Text(form, "bLED"));
                board.MB2_API.Get_Port_Bit_Level(4, 4, out level);
                Assert.False(level);
                form.Close();
                // Closing the form must call the notifier with this form, which sets closed[0].
                Assert.True(closed[0]);
            }
        }

        [Fact]
        public void Long_distance_motion_shows_yellow_outside_the_band_and_calibrates_the_offset()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open(new Demo_sFlags { LongDist_Enabled = true });
                board.SetScene("prox 500");
                Select(form, "tabInputs", "tabInputLongDist");
                // Forty samples at a steady 500 leave the motion button white. A jump to 700
                // followed by forty more turns it yellow.
                Tick(form, 40);
                Assert.Equal(System.Drawing.Color.White, Ui.Get<Button>(form, "nFcnMotionDetect").BackColor);
                board.SetScene("prox 700");
                Tick(form, 40);
                Assert.Equal(System.Drawing.Color.Yellow, Ui.Get<Button>(form, "nFcnMotionDetect").BackColor);

                // Offset calibration runs for 48 ticks and then clears its flag. A reflection of
                // 700 stays above 150, so the offset ends at 127 on both the label and register
                // 0x1E.
                Ui.Click(form, "bLD_OffsetCal_Click");
                Tick(form, 6 * 8);
                Assert.False(Ui.Get<bool>(form, "m_Offset_Cal_LD"));
                Assert.Equal("127", Text(form, "nOffsetCal"));            // 700 stays above 150
                Assert.Equal(127, Reg(form, 0x1E));
                form.Close();
            }
        }

        [Fact]
        public void Prox_bench_tests_step_the_power_pulses_and_the_linear_actuator()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open(new Demo_sFlags { Test_Tabs_Enabled = true });
                var sensor = Sensor(form);
                board.SetScene("prox 300");
                // A manual step moves the caliper reading to 5.
                Ui.Click(form, "bManualStep_Click");
                Assert.Equal(5, sensor.Read_Caliper());

                // With one sample per block, the power test changes the pulse register within six
                // ticks. Eight more finish its twelve power steps and save the log through the
                // answered dialog.
                Ui.Get<ComboBox>(form, "cbTestProxSamples").SelectedIndex = 0;   // one sample a block
                Ui.Click(form, "bProxPowerTest_Click");
                Tick(form);
                byte pulses = Reg(form, 0x0E);
                Tick(form, 5);
                Assert.NotEqual(pulses, Reg(form, 0x0E));
                string[] log = Saved(() => Tick(form, 8));                       // 12 powers, then saved
                Assert.True(log.Length > 10);
                Assert.False(Ui.Get<bool>(form, "m_Prox_Power_Test"));

                // ZeroFlag reports the carriage as already home, so the distance test starts
                // moving without homing first.
                form.ZeroFlag = true;                                            // carriage already home
                Ui.Click(form, "bDistTest_Click");
                // Ticks continue, up to 40, while the text still reads "0mm". It must then read
                // 5mm with the caliper at 10 and the diode back at 0.
                for (int i = 0; i < 40 && Text(form, "txtProx_Test") == "0mm"; i++) Tick(form);   // a power sweep
                Assert.Equal("5mm", Text(form, "txtProx_Test"));
                Assert.Equal(10, sensor.Read_Caliper());
                Assert.Equal(0, sensor.Device.Prox_rDiode);                      // each distance starts on diode 0
                Ui.Click(form, "bDistTest_Click");
                // Next_Distance is called until it returns true. Reaching 160 mm raises exactly
                // one prompt, which is answered OK.
                string[] reflector = Ui.Answering("OK", () => { while (!form.Next_Distance(false)) { } });
                Assert.Single(reflector);                                        // 160 mm reached: no target for 999

                // The pulse test starts at 1 pulse and reaches 2 after 65 ticks. A second press
                // stops it.
                Ui.Click(form, "bProxPulseTest_Click");
                Assert.Equal(1, Reg(form, 0x0E));
                Tick(form, 65);
                Assert.Equal(2, Reg(form, 0x0E));
                Ui.Click(form, "bProxPulseTest_Click");
                Ui.Get<ComboBox>(form, "cbTestProxSamples").SelectedIndex = 1;   // blocks of 2 again

                // The all-pulse test asks once, starts the part at 255 pulses, and after three
                // ticks has stepped down to 254.
                string[] asked = Ui.Answering("OK", () => Ui.Click(form, "bAllPulseTest_Click"));
                Assert.Single(asked);
                Assert.Equal(255, Reg(form, 0x0E));
                Tick(form, 3);
                Assert.Equal(254, Reg(form, 0x0E));
                form.Close();
            }
        }

        [Fact]
        public void ALS_bench_tests_sweep_the_states_and_log_the_lux_meter()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open(new Demo_sFlags { Test_Tabs_Enabled = true });
                board.SetScene("lux 200");
                // The all-states sweep starts at ATIME 2.7. Within three ticks the low two bits of
                // the control register change, and the AGain label follows the device gain.
                Ui.Click(form, "bAllStates_Click");
                Assert.Equal("ATIME 2.7", Text(form, "nTestATime"));
                byte control = Reg(form, 0x0F);
                Tick(form, 3);
                Assert.NotEqual(control & 3, Reg(form, 0x0F) & 3);
                Assert.StartsWith("AGain " + Sensor(form).Device.ALS_xGain, Text(form, "nTestAGain"));
                Ui.Click(form, "bAllStates_Click");

                // The lux sweep asks once to set the light to 1 lux and shows 1 in nData. A second
                // press stops it.
                string[] asked = Ui.Answering("OK", () => Ui.Click(form, "bAllStatesLux_Click"));
                Assert.Single(asked);                                            // "Set Lux to 1 Lux"
                Assert.Equal("1", Text(form, "nData"));
                Ui.Click(form, "bAllStatesLux_Click");

                // The light box test also starts the lux meter. Each press moves on to the next
                // lamp's label.
                Ui.Click(form, "bLightBoxTest_Click");                            // starts the lux meter
                Assert.Equal("Stop Lux Meter", Text(form, "bLogLuxMeter"));
                Assert.Equal("WarmLED(1) Off 110V", Text(form, "bLightBoxTest"));
                Ui.Click(form, "bLightBoxTest_Click");
                Assert.Equal("CoolLED(2) Off 110V", Text(form, "bLightBoxTest"));
                Assert.Equal("1", Text(form, "nLogCount"));

                // The angular test's label steps from -90 to -85 degrees, one press per step.
                Ui.Click(form, "bAngularTest_Click");
                Assert.Equal("Set to -90deg", Text(form, "bAngularTest"));
                Ui.Click(form, "bAngularTest_Click");
                Assert.Equal("Set to -85 Deg", Text(form, "bAngularTest"));

                Ui.Click(form, "bClearLog_Click");
                Ui.Click(form, "bStartStopLog_Click");
                Tick(form, 2);
                // With logging restarted, the meter reads 200 lux. The saved file gets a LuxMeter
                // column, and its last row ends in 200.
                Assert.Equal("200 Lux", Text(form, "nLuxMeter"));
                string[] lines = Saved(() => Ui.Click(form, "bLog_Click"));
                Assert.Contains(",LuxMeter", lines[0]);
                Assert.EndsWith(",200", lines[lines.Length - 1]);
                // This handler stops the lux meter and puts the button back to "Start Lux Meter".
                Ui.Click(form, "bLogLuxMeter_Click_1");
                Assert.Equal("Start Lux Meter", Text(form, "bLogLuxMeter"));
                form.Close();
            }
        }

        [Fact]
        public void Second_monitor_tests_paint_the_centre_spots_apertures_and_blinks()
        {
            // The test needs a second screen, and returns early on machines that have only one.
            if (Screen.AllScreens.Length < 2) return;
            using (var board = new Board("TSL2771@1"))
            {
                var form = Open(new Demo_sFlags { Test_Tabs_Enabled = true });
                var monitor = Ui.Get<cMonitor2>(form, "Monitor2");
                // A second monitor window is created here, and it is brought to the front later
                // for the blink test.
                var newer = new cMonitor2();                                    // a later window's monitor, on top
                Func<int> shown = () =>                                         // the centre of the second screen
                {
                    Application.DoEvents();
                    var b = Screen.AllScreens[1].Bounds;
                    using (var bm = new System.Drawing.Bitmap(1, 1))
                    using (var g = System.Drawing.Graphics.FromImage(bm))
                    {
                        g.CopyFromScreen(b.X + b.Width / 2, b.Y + b.Height / 2, 0, 0, new System.Drawing.Size(1, 1));
                        return bm.GetPixel(0, 0).ToArgb();
                    }
                };
                Func<int, int, bool> white = (x, y) =>
                {
                    // Reads the off-screen monitor bitmap at an offset from its centre and reports
                    // whether that pixel is white.
                    var bm = Ui.Get<System.Drawing.Bitmap>(form, "m_OffScreenMonitor");
                    return bm.GetPixel(bm.Width / 2 + x, bm.Height / 2 + y).ToArgb() == System.Drawing.Color.White.ToArgb();
                };
                Ui.Click(form, "bCenterPoint_Click");
                Assert.True(white(0, 0));
                Assert.Equal(System.Drawing.Color.White.ToArgb(), shown());

                // The spot test starts at (-100,-100), and after two ticks has moved to (0,-100).
                // Sixteen more finish the 3 x 3 grid and save one header, nine sample rows and
                // three clear and three IR rows.
                Ui.Click(form, "bPointLightTest_Click_1");                       // spot at (-100,-100)
                Assert.True(white(-100, -100));
                Assert.False(white(0, 0));
                Tick(form, 2);
                Assert.True(white(0, -100));
                string[] lines = Saved(() => Tick(form, 16));                   // 3 x 3 spots, then saved
                Assert.Equal(1 + 9 + 3 + 3, lines.Length);                       // the 9 samples, clear and IR rows
                Assert.Contains(",\"-100,-100\",", lines[1]);
                Assert.False(Ui.Get<bool>(form, "m_Monitor_Spot_Test"));

                // With m_Square_Size at 400, the aperture starts below 70 pixels and after five
                // ticks has grown to 200, so the pixel 70 right of centre turns white.
                Set(form, "m_Square_Size", 400);
                Ui.Click(form, "bApertureTest_Click");
                Assert.False(white(70, 0));
                Tick(form, 5);                                                   // the aperture grows to 200
                Assert.True(white(70, 0));
                Ui.Click(form, "bApertureTest_Click");

                // The blink test must draw over the newer monitor: a press shows white, and one
                // timer2 tick shows black and "3200 Off".
                newer.Monitor2.BringToFront();
                Ui.Click(form, "bBlinkTest_Click");
                Assert.Equal(System.Drawing.Color.White.ToArgb(), shown());
                Ui.Call(form, "timer2_Tick_1", form, EventArgs.Empty);
                Assert.Equal(System.Drawing.Color.Black.ToArgb(), shown());
                Assert.Equal("3200 Off", Text(form, "nData"));
                // Starting the aperture test stops the blinks, so the next blink press starts
                // afresh at "3200".
                Ui.Click(form, "bApertureTest_Click");                          // another test stops the blinks:
                Ui.Click(form, "bBlinkTest_Click");                             // the next press starts them afresh
                Assert.Equal("3200", Text(form, "nData"));
                form.Close();
                // Both monitor windows are closed by hand, because closing the form does not close
                // them in this test.
                monitor.Monitor2.Close();
                newer.Monitor2.Close();
            }
        }
    }
}
