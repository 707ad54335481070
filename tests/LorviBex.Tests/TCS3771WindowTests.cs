/*
 * Drives the TCS3771-family window (TCS3771, TCS3772 or CT705, TMD3782, TCS3771T) through its own
 * handlers and timer ticks. It checks each control against the register it writes, read back
 * straight from the part. Open finds the part on port 1, can alter its id first, and shows the
 * window. The small static helpers read controls, fields and registers by name and tick the timer
 * by calling its handler. Tests set the board's scene for light, colour ratio and prox counts,
 * move tabs with Tabs so the tab handlers run, and capture CSV output with Saved. Helpers marked
 * internal are open to other test classes in the assembly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// The TCS3771-family window on the stand-in board: each job driven through its own handlers.
    /// </summary>
    public class TCS3771WindowTests
    {
        /// <summary>
        /// 200 lux, an RGB split of 0.3/0.4/0.3 and a steady prox count of 300. Assertions lean on
        /// that constant 300.
        /// </summary>
        internal const string Scene = "lux 200\nrgb 0.3 0.4 0.3\nprox 300";

        internal static Demo_sFlags Flags(bool tests, bool demo = false)
        {
            return new Demo_sFlags { Test_Tabs_Enabled = tests, Demo_Enabled = demo };
        }

        /// <summary>The part on port 1 found and its window opened as Open_Device_Form does.</summary>
        internal static cTCS3771_FORM Open(Demo_sFlags flags, Func<sSensor_ID, sSensor_ID> part = null, ChildClosingNotifier closed = null)
        {
            // The part lambda gets the found id and can return an altered one before the form is
            // built.
            sEVM_ID evm_id;
            sSensor_ID id = Ui.Find(1, out evm_id);
            if (part != null) id = part(id);
            var form = new cTCS3771_FORM(id, evm_id, 0, flags);
            // A no-op notifier is the default, so the form always has one to call when it closes.
            form.SetChildClosingNotifier(closed ?? (f => { }));
            form.Show();
            // Lets the queued events from Show run before the test touches the form.
            Application.DoEvents();
            return form;
        }

        internal static cTCS3771_APP S(Form f) { return Ui.Get<cTCS3771_APP>(f, "mTCS3771_Sensor"); }
        internal static T C<T>(Form f, string name) { return Ui.Get<T>(f, name); }
        internal static string Txt(Form f, string name) { return C<Control>(f, name).Text; }
        /// <summary>
        /// Reads one register byte straight from the part through the form's own sensor object.
        /// </summary>
        internal static int Reg(Form f, int reg) { return S(f).ReadRegByte((byte)reg); }
        /// <summary>
        /// Little-endian: the low byte at reg, the high byte at reg+1. For example 0x34 at 0x04 and
        /// 0x12 at 0x05 give 0x1234.
        /// </summary>
        static int Word(Form f, int reg) { return Reg(f, reg) | Reg(f, reg + 1) << 8; }

        internal static void Tick(Form f, int n = 1)
        {
            for (int i = 0; i < n; i++) Ui.Call(f, "timer1_Tick", f, EventArgs.Empty);
        }

        /// <summary>Brings the named input and output tabs to the front, as a click on them does.</summary>
        internal static void Tabs(Form f, params string[] pages)
        {
            foreach (string p in pages)
            {
                var page = C<TabPage>(f, p);
                ((TabControl)page.Parent).SelectedTab = page;
            }
            // Pumps messages so that the handlers run by the tab changes finish first.
            Application.DoEvents();
        }

        /// <summary>Runs the action, answering its save dialog; the lines written.</summary>
        static string[] Saved(Action action)
        {
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            Ui.Answering(csv, action);
            // An action that never saved leaves no file and gives an empty array instead of an
            // exception.
            string[] lines = File.Exists(csv) ? File.ReadAllLines(csv) : new string[0];
            File.Delete(csv);
            return lines;
        }

        /// <summary>
        /// Reads one entry of the card's linked-list store. The call must succeed, and the entry's
        /// text is returned.
        /// </summary>
        static string Entry(Form f, byte entry)
        {
            byte entries = 0;
            string s = "";
            Assert.True(S(f).Read_Device_LinkedList(ref entry, ref entries, ref s));
            return s;
        }

        // Polling loop and interval
        [Fact]
        public void The_timer_polls_the_part_at_its_cycle_time()
        {
            using (var board = new Board("TCS3771@1"))
            {
                board.SetScene(Scene);
                Form closed = null;
                var form = Open(Flags(false), null, f => closed = f);
                var timer = C<Timer>(form, "timer1");
                Assert.True(timer.Enabled);
                // The interval is the part's total cycle time, with a floor of 15 ms, and the
                // label shows it in ms.
                Assert.Equal(Math.Max(15, (int)S(form).Get_Total_Time()), timer.Interval);
                Assert.Equal(timer.Interval + " ms", Txt(form, "nTargetInterval"));

                Tick(form, 2);
                Assert.EndsWith(" ms", Txt(form, "nActualInterval"));
                Assert.Equal(S(form).Device.Clear.ToString(), Txt(form, "nFcnChCValue"));
                // The prox reading is the scene's 300.
                Assert.Equal("300", Txt(form, "nFcnProxValue"));

                // a longer integration time stretches the interval
                C<ComboBox>(form, "nFcnALSTime").SelectedIndex = 6;      // 200 ms
                Assert.InRange(timer.Interval, 200, 220);

                form.Close();
                // Closing calls the notifier with this same form.
                Assert.Same(form, closed);
            }
        }

        // Part handling: Do_Parts, Do_Demo_Flags, the card's EEPROM id
        [Fact]
        public void A_TCS3771_gets_its_caption_and_tabs_and_its_card_an_id()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(false)))
            {
                // A plain TCS3771 drops the controls and tabs it has no use for. They are
                // disposed, not just hidden.
                Assert.Equal("TCS3771", form.Text);
                foreach (string gone in new[] { "tabInputNano", "pRegProxGain", "gbColorLux", "tabInputLuxMatrix", "tabInputTest", "tabInputDemo", "tabOutputCIE", "flpNewLux" })
                    Assert.True(C<Control>(form, gone).IsDisposed, gone);
                Assert.False(C<Control>(form, "tabInputFunctional").IsDisposed);

                // a new card gets its id at entry 0 and its part name at entry 1, and the caption shows the id
                string id = Entry(form, 0);
                Assert.Matches(@"^\d+$", id);
                Assert.Equal(S(form).MB2_API.Active_Device.PartName, Entry(form, 1));
                // The caption joins the part name, " ID" and the id with no space between " ID"
                // and the digits.
                Assert.Equal(S(form).MB2_API.Active_Device.PartName + " ID" + id, Txt(form, "nPartName"));
            }
        }

        [Fact]
        public void A_TCS3772_asks_whether_it_is_a_CT705_and_keeps_the_answer_on_its_card()
        {
            // The ":29" in the board string places the part at a second address. That makes the
            // window ask the CT705 question.
            using (var board = new Board("TCS3772@1:29"))
            {
                // a TCS3772 away from 0x39 may be a CT705
                cTCS3771_FORM form = null;
                // Answering returns the messages shown while the action runs. Exactly one question
                // must appear, and "Yes" turns the window into a CT705.
                string[] shown = Ui.Answering("Yes", () => form = Open(Flags(true)));
                Assert.Single(shown);                                      // "Is this a CT705?"
                Assert.Equal("CT705", form.Text);
                Assert.Equal("CT705", Entry(form, 1));
                Assert.True(C<Control>(form, "pRegProxDiode").IsDisposed);
                Assert.True(C<Control>(form, "tabInputLuxMatrix").IsDisposed);
                form.Close();

                // the next window reads the stored name and asks nothing
                shown = Ui.Answering("No", () => form = Open(Flags(true)));
                Assert.Empty(shown);
                Assert.Equal("CT705", form.Text);
                form.Close();
            }
        }

        [Fact]
        public void A_TMD3782_has_a_one_bit_diode_and_its_own_lux_equation()
        {
            using (var board = new Board("TMD3782@1"))
            using (var form = Open(Flags(false)))
            {
                Assert.Equal("TMD3782", form.Text);
                var diode = C<ComboBox>(form, "nRegPDIODE_X");
                // The TMD3782 diode combo has only two entries. Bits 4–5 of register 0x0F read
                // 0x20, which shows as On.
                Assert.Equal(new object[] { "Off", "On" }, diode.Items.Cast<object>().ToArray());
                Assert.Equal("On", Txt(form, "tRegPDIODE"));
                Assert.Equal(0x20, Reg(form, 0x0F) & 0x30);
                // This part starts with 300 as its lux DGF, and its DGF panel is visible.
                Assert.Equal(300, S(form).mColorData.Lux_DF);
                Assert.True(C<Control>(form, "pLuxDGF").Visible);
                Assert.True(C<Control>(form, "gbPTIME").IsDisposed);
            }
        }

        // Register input tab: each control written to its register
        [Fact]
        public void The_register_controls_write_the_part()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                Tabs(form, "tabInputRegister", "tabOutputRegister");
                // AEN is bit 0x02 of the enable register 0x00.
                C<CheckBox>(form, "nRegAEN").Checked = false;
                Assert.Equal(0, Reg(form, 0x00) & 0x02);
                C<CheckBox>(form, "nRegAEN").Checked = true;
                Assert.Equal(0x02, Reg(form, 0x00) & 0x02);

                // ATIME 0xC0 leaves 256−192 = 64 steps, and 64·2.4 ms = 153.6 ms.
                C<NumericUpDown>(form, "nRegATIME").Value = 0xC0;
                Assert.Equal(0xC0, Reg(form, 0x01));
                Assert.Equal("153.6 ms", Txt(form, "tRegATIME_ms"));
                // 100 ms becomes 42 steps (42·2.4 = 100.8 ms), written as 256−42 = 214.
                C<ComboBox>(form, "nRegATIME_ms").SelectedIndex = 5;          // 100 ms
                Assert.Equal(256 - 42, Reg(form, 0x01));
                C<NumericUpDown>(form, "nRegWTIME").Value = 0xF0;
                Assert.Equal(0xF0, Reg(form, 0x03));
                C<CheckBox>(form, "nRegWLONG").Checked = true;
                Assert.Equal(0x02, Reg(form, 0x0D) & 0x02);
                C<NumericUpDown>(form, "nRegPTIME").Value = 0xFE;
                Assert.Equal(0xFE, Reg(form, 0x02));

                // The gain lives in bits 0–1 of 0x0F, the LED drive in bits 6–7, saturation detect
                // in bit 0x10 and the diode in bits 4–5.
                C<ComboBox>(form, "nRegAGAIN_X").SelectedIndex = 2;           // 16x
                Assert.Equal(2, Reg(form, 0x0F) & 0x03);
                Assert.Equal("16 X", Txt(form, "tAGAIN"));
                C<ComboBox>(form, "nRegPDRIVE_mA").SelectedIndex = 2;         // 25 mA
                Assert.Equal(2, Reg(form, 0x0F) >> 6);
                C<CheckBox>(form, "chSatDet").Checked = true;
                Assert.Equal(0x10, Reg(form, 0x0F) & 0x10);
                // Diode index 2 writes 0x20 to bits 4–5, and the label shows CH1.
                C<ComboBox>(form, "nRegPDIODE_X").SelectedIndex = 2;
                Assert.Equal(0x20, Reg(form, 0x0F) & 0x30);
                Assert.Equal("CH1", Txt(form, "tRegPDIODE"));

                C<NumericUpDown>(form, "nRegAILTL").Value = 0x34;
                C<NumericUpDown>(form, "nRegAILTH").Value = 0x12;
                Assert.Equal(0x1234, Word(form, 0x04));
                Assert.Equal("4660", Txt(form, "tAILT"));
                C<NumericUpDown>(form, "nRegPIHTH").Value = 0x02;
                Assert.Equal(0x02, Reg(form, 0x0B));
                // APERS fills the low nibble of 0x0C and PPERS the high one, so 3 and 2 give 0x23.
                C<NumericUpDown>(form, "nRegAPERS").Value = 3;
                C<NumericUpDown>(form, "nRegPPERS").Value = 2;
                Assert.Equal(0x23, Reg(form, 0x0C));
                C<NumericUpDown>(form, "nRegPPULSE").Value = 8;
                Assert.Equal(8, Reg(form, 0x0E));
                Assert.Equal("131 uS", Txt(form, "nRegPPULSE_us"));

                // the T20 buttons: ALS window +/-25 % of Clear, prox window from the statistics
                Tick(form, 40);
                int clear = S(form).Device.Clear;
                Ui.Click(form, "bALS_T20_Click");
                // The ALS window is Clear minus and plus a quarter by shift. For example, 1000
                // gives 750 and 1250.
                Assert.Equal(clear - (clear >> 2), Word(form, 0x04));
                Assert.Equal(clear + (clear >> 2), Word(form, 0x06));
                Ui.Click(form, "bProx_T20_Click");
                // A steady 300 has no spread, so both prox thresholds are 300.
                Assert.Equal(300, Word(form, 0x08));
                Assert.Equal(300, Word(form, 0x0A));

                // reset writes the controls back, the raw dump shows the registers
                S(form).WriteRegByte(0x01, 0x00);
                Ui.Click(form, "bReset_Click");
                Assert.Equal((int)C<NumericUpDown>(form, "nRegATIME").Value, Reg(form, 0x01));
                Ui.Click(form, "bRegReadRaw_Click");
                // The raw dump starts with registers 0x00 and 0x01 as two-digit hex, each followed
                // by a space.
                Assert.StartsWith(Reg(form, 0x00).ToString("X2") + " " + Reg(form, 0x01).ToString("X2") + " ", Txt(form, "tRegReadRaw"));
            }
        }

        // Register output tab
        [Fact]
        public void The_register_output_shows_the_data_and_clears_the_interrupts()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(false)))
            {
                board.SetScene(Scene);
                Tabs(form, "tabOutputRegister");
                S(form).Set_ALS_Threshold(1, 0);                              // every cycle is outside
                // Waiting 120 ms lets the part finish a cycle outside the window and raise the ALS
                // interrupt before the ticks read it.
                System.Threading.Thread.Sleep(120);
                Tick(form, 2);
                var d = S(form).Device;
                Assert.Equal(d.Clear.ToString(), Txt(form, "nRegCDATA"));
                Assert.Equal(d.Red.ToString(), Txt(form, "nRegRDATA"));
                Assert.Equal(d.Green.ToString(), Txt(form, "nRegGDATA"));
                Assert.Equal(d.Blue.ToString(), Txt(form, "nRegBDATA"));
                Assert.Equal("300", Txt(form, "nRegPDATA"));
                // The high byte of Blue shows as lowercase hex after an x.
                Assert.Equal("x" + (d.Blue >> 8).ToString("x"), Txt(form, "tRegBDATAH"));
                Assert.Equal("x10", Txt(form, "tRegID"));
                Assert.Equal("ALS OK", Txt(form, "tALS_Valid"));
                Assert.Equal("AINT True", Txt(form, "tAINT"));

                // The window is widened before clearing, so the ALS interrupt does not come back.
                // Bit 0x10 of status 0x13 must then read 0.
                S(form).Set_ALS_Threshold(65535, 0);
                Ui.Click(form, "bRegCtlClearALSInt_Click");
                Assert.Equal(0, Reg(form, 0x13) & 0x10);
                S(form).Set_Prox_Threshold(1, 0);
                // A narrow prox window raises bit 0x20 after a cycle. Widening it and clearing
                // leaves both interrupt bits at 0.
                System.Threading.Thread.Sleep(120);
                Assert.Equal(0x20, Reg(form, 0x13) & 0x20);
                S(form).Set_Prox_Threshold(65535, 0);
                Ui.Click(form, "bRegCtlClearProxInt_Click");
                Assert.Equal(0, Reg(form, 0x13) & 0x30);
            }
        }

        // Functional tab
        [Fact]
        public void The_functional_tab_sets_the_part_and_shows_its_outputs()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                C<ComboBox>(form, "nFcnALSGain").SelectedIndex = 2;           // 16x
                Assert.Equal(2, Reg(form, 0x0F) & 0x03);
                // 50 ms of wait is 21 steps (21·2.4 = 50.4 ms), written as 256−21.
                C<ComboBox>(form, "nFcnWaitTime").SelectedIndex = 4;          // 50 ms
                Assert.Equal(256 - 21, Reg(form, 0x03));
                Assert.Equal("50.4 ms", Txt(form, "nFcnWTime"));

                var power = C<ComboBox>(form, "nFcnProxPower");
                // Power up puts the combo at index 7, which is 16 pulses. Two steps down then take
                // the count from 16 to 4.
                Ui.Click(form, "bFcnPowerUp_Click");
                Assert.Equal(7, power.SelectedIndex);
                Assert.Equal(16, Reg(form, 0x0E));
                Ui.Click(form, "bFcnPowerDown_Click");
                Ui.Click(form, "bFcnPowerDown_Click");
                Assert.Equal(4, Reg(form, 0x0E));
                // Diode index 1 writes 0x10 to bits 4–5 of 0x0F.
                C<ComboBox>(form, "nFcnProxDiode").SelectedIndex = 1;
                Assert.Equal(0x10, Reg(form, 0x0F) & 0x30);

                Tick(form, 40);
                Assert.Equal(S(form).Device.Clear.ToString(), Txt(form, "nFcnChCValue"));
                Assert.Equal(S(form).Device.Blue.ToString(), Txt(form, "nFcnBlue"));
                Assert.Equal("ProxAvg = 300", Txt(form, "nFcnProxAvg"));
                Assert.Equal("75", Txt(form, "nFcnProxTrunc"));                // 300 >> (10 - 8)

                // detect / release from the statistics (a steady 300: no spread)
                C<TrackBar>(form, "sldrProxDetect").Value = 900;
                Ui.Call(form, "sldrProxDetect_Scroll", form, EventArgs.Empty);
                Assert.Equal("900", Txt(form, "lProxDetectThresh"));
                Ui.Click(form, "nFcnProxSet_Click");
                Assert.Equal("300", Txt(form, "lProxDetectThresh"));
                Assert.Equal("300", Txt(form, "lProxReleaseThresh"));

                // the IIR and FIR prefilters exclude each other (switching from one to the other)
                C<CheckBox>(form, "cbProxPrefilterIIR").Checked = true;
                Assert.True(S(form).m_Prox_PrefilterIIR);
                C<CheckBox>(form, "cbProxPrefilterFIR").Checked = true;
                Assert.True(S(form).m_Prox_PrefilterFIR);
                Assert.False(S(form).m_Prox_PrefilterIIR);
                C<ComboBox>(form, "cbProxPrefilterSamples").SelectedIndex = 2;
                Assert.Equal(8, S(form).PRE_SAMPLES);
                C<ComboBox>(form, "cbTestProxSamples").SelectedIndex = 4;
                Assert.Equal(16, S(form).SAMPLES);

                // reset writes the functional settings to the part again
                S(form).WriteRegByte(0x0E, 99);
                S(form).Set_ALS_rGain(0);
                Ui.Click(form, "bFcnReset_Click");
                Assert.Equal(2, Reg(form, 0x0F) & 0x03);
                Assert.Equal(4, Reg(form, 0x0E));
            }
        }

        [Fact]
        public void The_DGF_box_takes_a_value_on_Enter_and_refuses_a_negative_one()
        {
            using (var board = new Board("TMD3782@1"))
            using (var form = Open(Flags(false)))
            {
                var box = C<TextBox>(form, "tFcnDGF");
                Assert.Equal("300", box.Text);
                box.Text = "250";
                // Enter takes the typed 250 as the lux DGF.
                Ui.Call(form, "tFcnDGF_KeyDown", box, new KeyEventArgs(Keys.Return));
                Assert.Equal(250, S(form).mColorData.Lux_DF);
                // A negative value turns the box yellow as it is typed. Validating then cancels
                // and keeps 250.
                box.Text = "-1";
                Assert.Equal(Color.Yellow, box.BackColor);
                var e = new System.ComponentModel.CancelEventArgs();
                Ui.Call(form, "tFcnDGF2_Validating", box, e);
                Assert.True(e.Cancel);
                Assert.Equal(250, S(form).mColorData.Lux_DF);
                // Escape (0x1B) puts the last value taken, 250, back into the box.
                Ui.Call(form, "tFcnDGF_KeyPress", box, new KeyPressEventArgs('\x1B'));
                Assert.Equal("250", box.Text);
            }
        }

        internal static double Num(Form f, string name)
        {
            // Takes the first signed decimal number in the control's text, so "3.9 in" gives 3.9.
            // It parses with the machine's culture.
            return double.Parse(System.Text.RegularExpressions.Regex.Match(Txt(f, name), @"-?[\d.]+").Value);
        }

        /// <summary>
        /// Reads the scope's private m_Poly array by reflection. The form's int field named by wave
        /// holds the index of that trace.
        /// </summary>
        internal static cDraw_Scope.PolyPoint Wave(Form f, string wave)
        {
            var poly = (Array)typeof(cDraw_Scope).GetField("m_Poly", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(C<cDraw_Scope>(f, "m_Scope"));
            return (cDraw_Scope.PolyPoint)poly.GetValue(C<int>(f, wave));
        }

        /// <summary>
        /// Sets a field by reflection, public or not, on the object's own type.
        /// </summary>
        internal static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).SetValue(target, value);
        }

        // Demo tab
        [Fact]
        public void The_demo_shows_lux_on_a_grey_background_and_the_calibrated_distance()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(false, true)))
            {
                board.SetScene(Scene);
                Tabs(form, "tabInputDemo", "tabOutputDemo");
                // The demo flag turns ALS auto gain on. The demo reset sets a 50 ms integration.
                Assert.True(S(form).m_AutoGainALS);
                Ui.Click(form, "nDemoReset_Click");
                Assert.Equal(256 - 21, Reg(form, 0x01));                     // 50 ms
                Tick(form, 5);
                Assert.InRange(Num(form, "nDemoLux"), 180, 220);
                Assert.EndsWith(" LUX", Txt(form, "nDemoLux"));
                // For 200 lux, 18·log10(200)·3+105 ≈ 229.3, truncated to 229 for each channel.
                int grey = (int)(18 * Math.Log10(Num(form, "nDemoLux")) * 3 + 105);
                Assert.Equal(Color.FromArgb(grey, grey, grey).ToArgb(), C<Control>(form, "nDemoLux").BackColor.ToArgb());
                Assert.Equal("300 Counts", Txt(form, "nDemoProxCount"));
                // The drive label follows the part's current drive, which must not be 0 mA.
                Assert.Equal(S(form).Device.Prox_Drive_mA + " mA", Txt(form, "nDemoProxDrive"));
                Assert.NotEqual("0 mA", Txt(form, "nDemoProxDrive"));
                Assert.EndsWith(" mm", Txt(form, "nDemoProxDistance"));

                // The units button switches the distance to inches, and the calibration button's
                // text changes with it.
                Ui.Click(form, "InchesMM_Click");
                Tick(form);
                Assert.EndsWith(" in", Txt(form, "nDemoProxDistance"));
                Assert.Equal("Cal to 4 inches", Txt(form, "bDemoCal"));

                // calibrating (not logging) takes the latest prox average, once it holds only the target
                Tick(form, 32);
                Assert.Single(Ui.Answering("OK", () => Ui.Click(form, "bDemoCal_Click")));
                Assert.NotEqual(17d, C<double>(form, "m_Demo_DistScaleFactor"));
                Tick(form);
                // After calibration the 300-count target reads 100 mm, which is about 3.9 in.
                Assert.Equal("3.9 in", Txt(form, "nDemoProxDistance"));         // the target reads 100 mm

                // auto gain climbs to 60 in the dark and falls back in bright light
                board.SetScene("lux 0.5\nrgb 0.3 0.4 0.3");
                // At 0.5 lux auto gain climbs to 60x within three ticks. At 5000 lux it steps down
                // far enough to read 4500–5500.
                Tick(form, 3);
                Assert.Equal(60, S(form).Device.ALS_xGain);
                board.SetScene("lux 5000\nrgb 0.3 0.4 0.3");
                Tick(form, 4);
                Assert.InRange(Num(form, "nDemoLux"), 4500, 5500);
            }
        }

        // Histogram
        [Fact]
        public void The_histogram_shows_the_prox_statistics_and_its_mode()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(false)))
            {
                board.SetScene(Scene);
                Tabs(form, "tabOutputHisto");
                Tick(form, 40);
                // With a steady 300, the latest value and the maximum are 300, and the spread and
                // standard deviation are zero.
                Assert.Equal("300", Txt(form, "nHistoProx"));
                Assert.Equal("300", Txt(form, "nHistoMax"));
                Assert.Equal("Max-Min = 0", Txt(form, "nHistoMaxMin"));
                Assert.Equal("Stdev = 0.0", Txt(form, "nStdev"));
                // SAMPLES ticks at a new prox value push the old readings out, so the short-term
                // spread is back to 0 each time.
                foreach (string prox in new[] { "prox 700", "prox 300" })           // the statistics take the last SAMPLES readings
                {
                    board.SetScene(prox);
                    Tick(form, S(form).SAMPLES);
                    Assert.Equal("Max-Min = 0", Txt(form, "nHistoMaxMin"));
                }
                // White here means the last reading is below the release threshold.
                Assert.Equal(Color.White.ToArgb(), C<Control>(form, "bHistoProxEvent").BackColor.ToArgb());   // below release

                // Bucket index 3 gives the histogram a resolution of 64.
                C<ComboBox>(form, "cbHistBuckets").SelectedIndex = 3;
                Assert.Equal(64u, Ui.Get<uint>(C<cHistogram>(form, "m_Histo"), "mResolution"));
                // Mode off makes the statistics long-term. After 300 and then 700, the span is 400
                // and the event button goes red. Clearing the histogram resets the span.
                Ui.Click(form, "bMode_Click");
                Assert.False(C<bool>(form, "mHisto_Mode"));
                Tick(form);
                board.SetScene("lux 200\nrgb 0.3 0.4 0.3\nprox 700");
                System.Threading.Thread.Sleep(100);
                Tick(form, 40);
                Assert.Equal("Max-Min = 400", Txt(form, "nHistoMaxMin"));            // long-term span
                Assert.Equal(Color.Red.ToArgb(), C<Control>(form, "bHistoProxEvent").BackColor.ToArgb());
                Ui.Click(form, "bHistoClear_Click");
                Tick(form);
                Assert.Equal("Max-Min = 0", Txt(form, "nHistoMaxMin"));
            }
        }

        // Plot and its scale combos
        [Fact]
        public void The_plot_draws_the_log_and_each_scale_combo_switches_its_own_trace()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                Tabs(form, "tabOutputPlot");
                Ui.Click(form, "bStartStopLog_Click");
                Assert.Equal("", Txt(form, "nPressStartToBegin"));
                Tick(form, 5);
                var clear = Wave(form, "m_Plot_Clear_Wave");
                // After five ticks point 4 is drawn, while point 100 still holds its blank Y.
                Assert.NotEqual(clear.pt[100].Y, clear.pt[4].Y);                    // sample 4 drawn, 100 still blank

                // the lux and distance traces are their own waves
                C<ComboBox>(form, "cbLuxScale").SelectedIndex = 1;
                C<ComboBox>(form, "cbProxScale").SelectedIndex = 4;
                C<ComboBox>(form, "cbClearScale").SelectedIndex = 0;
                Assert.True(Wave(form, "m_Plot_Lux_Wave").enable);
                Assert.True(Wave(form, "m_Plot_ProxDist_Wave").enable);
                Assert.False(Wave(form, "m_Plot_Clear_Wave").enable);
                Assert.False(Wave(form, "m_Plot_Prox_Wave").enable);
                C<ComboBox>(form, "cbLuxScale").SelectedIndex = 0;
                C<ComboBox>(form, "cbClearScale").SelectedIndex = 1;
                Assert.False(Wave(form, "m_Plot_Lux_Wave").enable);
                Assert.True(Wave(form, "m_Plot_Clear_Wave").enable);
                Tick(form);
                // After one more tick the lux and distance traces have a drawn point 5.
                Assert.NotEqual(Wave(form, "m_Plot_Lux_Wave").pt[100].Y, Wave(form, "m_Plot_Lux_Wave").pt[5].Y);
                Assert.NotEqual(Wave(form, "m_Plot_ProxDist_Wave").pt[100].Y, Wave(form, "m_Plot_ProxDist_Wave").pt[5].Y);

                // once the log is wider than the plot, each column holds the newest sample that maps to it
                int width = C<int>(form, "m_Plot_Width"), last = width + 10;
                for (int i = 0; i < last; i++) S(form).m_LogArr[i].Device.Clear = (ushort)i;
                Set(form, "m_Log_Index", last);
                Ui.Call(form, "Update_Plot_Data");
                // The newest sample lands in column (last−1) mod width. For a width of 100, last
                // is 110 and slot 9 holds sample 109.
                int slot = (last - 1) % width, y = Wave(form, "m_Plot_Clear_Wave").pt[slot].Y;
                // Writing sample last−1 into the slot again leaves its Y unchanged. That proves
                // the column already held the newest sample.
                C<cDraw_Scope>(form, "m_Scope").Replace_Point_Wave(C<int>(form, "m_Plot_Clear_Wave"), slot, S(form).m_LogArr[last - 1].Device.Clear);
                Assert.Equal(Wave(form, "m_Plot_Clear_Wave").pt[slot].Y, y);
            }
        }

        // Logging to CSV
        [Fact]
        public void Logging_writes_each_tick_and_saves_a_CSV_when_the_log_is_full()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(false)))
            {
                board.SetScene(Scene);
                Ui.Click(form, "bStartStopLog_Click");
                Assert.Equal("Stop", Txt(form, "bStartStopLog"));
                Tick(form, 3);
                Assert.Equal("3", Txt(form, "nLogCount"));
                // The time span shows in minutes.
                Assert.EndsWith(" Minutes", Txt(form, "nTimeSpan"));
                // A header and three rows.
                Assert.Equal(4, Saved(() => Ui.Click(form, "bLog_Click")).Length);
                Ui.Click(form, "bClearLog_Click");
                Assert.Equal("0", Txt(form, "nLogCount"));

                // a full log is saved, cleared and stopped
                C<ComboBox>(form, "cbLogSamples").Text = "2";
                // TextUpdate is what applies the typed log size. The handler is called directly
                // after setting the text.
                Ui.Call(form, "cbLogSamples_TextUpdate", form, EventArgs.Empty);
                Assert.Equal(2, S(form).userLogMax);
                Tick(form, 2);
                // Two ticks fill the two-sample log. The next tick saves a header and two rows,
                // then stops and clears the log.
                string[] lines = Saved(() => Tick(form));
                Assert.Equal(3, lines.Length);
                Assert.Equal("Start", Txt(form, "bStartStopLog"));
                Assert.Equal("0", Txt(form, "nLogCount"));
            }
        }

        // The Test tab: prox tests
        [Fact]
        public void The_prox_tests_set_up_the_part_log_their_blocks_and_stop_on_a_second_click()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                // The pulse test starts at 1 pulse with 64-sample blocks. After 65 ticks the count
                // is 2, and the label shows it.
                Ui.Click(form, "bProxPulseTest_Click");
                Assert.Equal(1, Reg(form, 0x0E));
                Assert.Equal(64, S(form).SAMPLES);
                Tick(form, 65);
                Assert.Equal(2, Reg(form, 0x0E));
                Assert.EndsWith("Pulse=2, Samples=64", Txt(form, "nProxTestText"));
                // A second click ends the test.
                Ui.Click(form, "bProxPulseTest_Click");
                Assert.False(C<bool>(form, "m_Prox_ManyPulse_Test"));

                // The power test sets drive bits 3 (12 mA) and 1 pulse.
                Ui.Click(form, "bProxPowerTest_Click");
                Assert.Equal(3, Reg(form, 0x0F) >> 6);                             // 12 mA, 1 pulse
                Assert.Equal(1, Reg(form, 0x0E));
                Ui.Click(form, "bProxPowerTest_Click");
                Assert.False(C<bool>(form, "m_Prox_Power_Test"));

                // The all-pulse test shows one message. It starts at 255 pulses and 100 mA, and
                // after a 64-sample block it is at 254.
                Assert.Single(Ui.Answering("OK", () => Ui.Click(form, "bAllPulseTest_Click")));
                Assert.Equal(255, Reg(form, 0x0E));
                Assert.Equal(0, Reg(form, 0x0F) >> 6);                             // 100 mA
                Tick(form, 65);                                                    // a block of SAMPLES (64 since the pulse test)
                Assert.Equal(254, Reg(form, 0x0E));
                Ui.Click(form, "bAllPulseTest_Click");
                Assert.False(C<bool>(form, "m_Prox_AllPulse_Test"));

                // One sample a block, so each tick is a full block of the distance test.
                C<ComboBox>(form, "cbTestProxSamples").SelectedIndex = 0;          // one sample a block
                Ui.Click(form, "bDistTest_Click");                                 // homes the actuator first
                Assert.True(C<bool>(form, "m_Pulse_Distance_Test"));
                Assert.Equal(0, Reg(form, 0x0F) & 0x30);                           // diode 0 first
                Assert.Equal("0mm", Txt(form, "txtProx_Test"));
                // A full-scale reading ends the sweep on each diode. Two ticks move the actuator
                // to 5 mm with diode 0 selected again.
                board.SetScene("prox 1023");                                       // a full-scale block ends each diode's sweep
                Tick(form, 2);
                Assert.Equal("5mm", Txt(form, "txtProx_Test"));
                Assert.Equal(0, Reg(form, 0x0F) & 0x30);                           // each distance starts on diode 0
                Ui.Click(form, "bDistTest_Click");
                Assert.False(C<bool>(form, "m_Pulse_Distance_Test"));
            }
        }

        // The Test tab: ALS all-states sweeps, the lux meter and the lux ladder
        [Fact]
        public void The_ALS_sweeps_step_the_gain_log_the_lux_meter_and_climb_the_whole_lux_ladder()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                Ui.Click(form, "nAllStates_Click");
                // The gain field of register 0x0F is kept so the first step can be seen changing
                // it.
                int control = Reg(form, 0x0F);
                Tick(form, 2);                                                     // every third log entry steps
                Assert.NotEqual(control & 3, Reg(form, 0x0F) & 3);
                Assert.Equal("AGain " + S(form).Device.ALS_xGain, Txt(form, "nTestAGain"));
                var gains = new List<int>();
                string[] saved = Saved(() =>
                {
                    // Records the gain on every tick until the sweep flag drops, capped at 200
                    // ticks.
                    for (int i = 0; i < 200 && C<bool>(form, "m_Inc_All_States"); i++) { gains.Add(S(form).Device.ALS_xGain); Tick(form); }
                });
                Assert.False(C<bool>(form, "m_Inc_All_States"));                   // 4 gains x 6 times, then saved
                // The first distinct gains in order are 4, 16, 60 and then 1.
                Assert.Equal(new[] { 4, 16, 60, 1 }, gains.Distinct().Take(4));
                Assert.Equal(1 + 24 * 3, saved.Length);                             // a header and three rows a state

                Ui.Click(form, "nAllStates_LuxMeter_Click");
                Assert.Equal("Stop Lux Meter", Txt(form, "bLogLuxMeter"));
                Tick(form);
                // The lux-meter button of the sweep starts the meter, which reads the scene's 200
                // lux.
                Assert.Equal("200 Lux", Txt(form, "nLuxMeter"));
                Ui.Click(form, "nAllStates_LuxMeter_Click");
                Ui.Click(form, "bLogLuxMeter_Click");
                Assert.Equal("Start Lux Meter", Txt(form, "bLogLuxMeter"));

                // The lux-ladder test shows one message and waits at step 1. Ticking sweeps gains
                // and times, then shows one message and moves to step 3.
                Assert.Single(Ui.Answering("OK", () => Ui.Click(form, "bAllStatesLux_Click")));
                Assert.Equal("1", Txt(form, "nData"));
                Assert.Single(Ui.Answering("OK", () => { for (int i = 0; i < 200 && Txt(form, "nData") == "1"; i++) Tick(form); }));
                Assert.Equal("3", Txt(form, "nData"));                             // gains and times swept, "Set Lux to 3"
                Ui.Click(form, "bAllStatesLux_Click");
                // From a set point of 800, Next_Lux returns false while a step is left. The steps
                // shown are 1000, 2500 and 5000.
                Set(form, "m_Lux_Set", 800);
                var steps = new List<string>();
                Ui.Answering("OK", () => { while (!(bool)Ui.Call(form, "Next_Lux", false)) steps.Add(Txt(form, "nData")); });
                Assert.Equal(new[] { "1000", "2500", "5000" }, steps);
            }
        }

        // The Test tab: light box, angular test, caliper and linear actuator
        [Fact]
        public void The_manual_tests_log_a_step_per_click_and_the_actuator_moves_the_caliper()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                // Each press logs one sample and moves the light box to its next state.
                Ui.Click(form, "bLightBoxTest_Click");                              // starts the lux meter
                Assert.Equal("WarmLED(1) Off 110V", Txt(form, "bLightBoxTest"));
                Ui.Click(form, "bLightBoxTest_Click");
                Assert.Equal("CoolLED(2) Off 110V", Txt(form, "bLightBoxTest"));
                Assert.Equal("1", Txt(form, "nLogCount"));

                // The first press arms the angular test at −90°. The next press logs a sample and
                // asks for −85°.
                Ui.Click(form, "bAngularTest_Click");
                Assert.Equal("Set to -90deg", Txt(form, "bAngularTest"));
                Ui.Click(form, "bAngularTest_Click");
                Assert.Equal("Set to -85 Deg", Txt(form, "bAngularTest"));
                Assert.Equal("1", Txt(form, "nLogCount"));

                Ui.Click(form, "bStartCaliper2_Click");
                Tick(form);
                string before = Txt(form, "nCaliper");
                // A manual actuator step changes the caliper reading shown after the next tick.
                Ui.Click(form, "bManualStep_Click");
                Tick(form);
                Assert.NotEqual(before, Txt(form, "nCaliper"));

                // the auto test starts on one click and stops on the next
                Ui.Click(form, "bLAAutoTest_Click");
                Assert.True(C<bool>(form, "m_Pulse_Distance_Test"));
                Assert.Equal("Automation commencing...", Txt(form, "txtProx_Test2"));
                Ui.Click(form, "bLAAutoTest_Click");
                Assert.False(C<bool>(form, "m_Pulse_Distance_Test"));
                // Stopping the actuator shows 999 in the distance box.
                Ui.Click(form, "bLAStop_Click");
                Assert.Equal("999", Txt(form, "txtProx_Test"));
            }
        }

        // The Test tab: second-monitor tests
        [Fact]
        public void The_second_monitor_shows_the_centre_the_scan_the_growing_aperture_and_the_blinks()
        {
            // Needs a second screen. The finally block closes the second-monitor window even if an
            // assertion fails.
            if (Screen.AllScreens.Length < 2) return;
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                board.SetScene(Scene);
                var monitor = C<cMonitor2>(form, "Monitor2");
                Func<Bitmap> screen = () => C<Bitmap>(form, "m_OffScreenMonitor");
                int cx = screen().Width / 2, cy = screen().Height / 2;
                try
                {
                    Ui.Click(form, "bCenterPoint_Click");
                    Assert.Equal(Color.White.ToArgb(), screen().GetPixel(cx + 5, cy + 5).ToArgb());

                    // The raster starts at an X of −100 and moves 10 every two ticks.
                    Ui.Click(form, "bPointLightTest_Click");
                    Assert.Equal(-100, C<int>(form, "m_MX"));
                    Tick(form, 2);
                    Assert.Equal(-90, C<int>(form, "m_MX"));

                    Ui.Click(form, "bApertureTest_Click");
                    // Five ticks grow the aperture to a 40-pixel spot, which reaches 15 pixels
                    // from the centre.
                    Tick(form, 5);
                    Assert.Equal(40, C<int>(form, "m_Diameter"));
                    Assert.Equal(Color.White.ToArgb(), screen().GetPixel(cx + 15, cy).ToArgb());   // a 40 spot

                    Ui.Click(form, "bBlinkTest_Click");
                    Assert.Equal(Color.White, monitor.Monitor2.BackColor);
                    Assert.True(C<Timer>(form, "timer2").Enabled);
                    Ui.Call(form, "timer2_Tick", form, EventArgs.Empty);
                    Assert.Equal(Color.Black, monitor.Monitor2.BackColor);
                    // Starting another test stops the blinks. The next blink press starts timer2
                    // again.
                    Ui.Click(form, "bApertureTest_Click");                         // another test stops the blinks:
                    Ui.Click(form, "bBlinkTest_Click");                            // the next press starts them afresh
                    Assert.True(C<Timer>(form, "timer2").Enabled);
                }
                finally { monitor.Monitor2.Close(); }
            }
        }

        // The nano test register (TCS3771t)
        [Fact]
        public void A_TCS3771t_sets_its_test_register_and_scans_the_structures()
        {
            using (var board = new Board("TCS3771T@1"))
            using (var form = Open(Flags(false)))
            {
                // Reads register 0 in test mode and then returns to user mode, so the other
                // register reads stay normal.
                Func<int> test = () => { S(form).Set_Test_Mode(); int v = Reg(form, 0); S(form).Set_User_Mode(); return v; };
                Assert.Equal("TCS3771Test", form.Text);
                Tabs(form, "tabInputTest", "tabInputNano");
                // Nano function index 2 sets 0x40 in the test register, shown by bit 6. Bit 0 adds
                // 0x01 and moves the structure combo to 1.
                C<ComboBox>(form, "cbNanoFunction").SelectedIndex = 2;
                Assert.Equal(0x40, test());
                Assert.True(C<CheckBox>(form, "cbTestA_B6").Checked);
                C<CheckBox>(form, "cbTestA_B0").Checked = true;
                Assert.Equal(0x41, test());
                Assert.Equal(1, C<ComboBox>(form, "cbNanoStructure").SelectedIndex);
                // The structure number fills the low bits: structure 5 gives 0x45, which the data
                // label shows.
                C<ComboBox>(form, "cbNanoStructure").SelectedIndex = 5;
                Assert.Equal(0x45, test());
                Assert.Equal("0x45", Txt(form, "nTestA_Data"));

                C<ComboBox>(form, "cbTestA_First").Text = "2";
                C<ComboBox>(form, "cbTestA_Last").Text = "3";
                C<ComboBox>(form, "cbTestA_Samples").Text = "1";
                // The scan from structure 2 to 3, one sample each, starts at 0x42 and moves to
                // 0x43 on a tick. The next tick ends it with two logged samples.
                Ui.Click(form, "bTestA_Start_Click");
                Assert.Equal(0x42, test());
                Assert.Equal("Running", Txt(form, "nTestA_Running"));
                Tick(form);
                Assert.Equal(0x43, test());
                Tick(form);
                Assert.Equal("Click Log to Save Data", Txt(form, "nTestA_Running"));
                Assert.Equal(2, C<int>(form, "m_Log_Index"));
            }
        }

        // Card maintenance
        [Fact]
        public void The_card_codes_are_read_and_cleared_keeping_the_id_or_all_of_them()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(true)))
            {
                string id = Entry(form, 0);
                // Adds a password so that clearing can be told apart from clearing everything.
                Assert.True(S(form).LinkedList_Add_Device_Password("Demo"));
                Ui.Click(form, "bRead_EEPROM_Click");
                Assert.Contains("Demo", Txt(form, "tDevicePasswords"));
                Ui.Click(form, "bClearPasswords_Click");
                Ui.Click(form, "bRead_EEPROM_Click");
                // Clearing passwords keeps the id entry, shown as the id followed by "\n\r". Clear
                // All leaves nothing.
                Assert.Equal(id + "\n\r", Txt(form, "tDevicePasswords"));
                Ui.Click(form, "bClearAll_Click");
                Ui.Click(form, "bRead_EEPROM_Click");
                Assert.Equal("", Txt(form, "tDevicePasswords"));
            }
        }

        // LEDs
        [Fact]
        public void The_LED_buttons_switch_the_board_LEDs()
        {
            using (var board = new Board("TCS3771@1"))
            using (var form = Open(Flags(false)))
            {
                bool level;
                Ui.Click(form, "bLED_Click");
                Assert.Equal("LED Off", Txt(form, "bLED"));
                Ui.Click(form, "bLED_Click");
                Assert.Equal("LED On", Txt(form, "bLED"));
                Ui.Click(form, "bDB_LED_Click");
                Assert.Equal("LED Off", Txt(form, "bDB_LED"));
                // Port 1 bit 7 is driven high from outside. Two clicks bring the button back to
                // on, which drives that bit low.
                S(form).MB2_API.Set_Port_Bit_Level(1, 7, true);
                Ui.Click(form, "bDB_LED_Click");                                    // "LED On" again
                Ui.Click(form, "bDB_LED_Click");                                    // on: bit 7 driven low
                Assert.True(S(form).MB2_API.Get_Port_Bit_Level(1, 7, out level));
                Assert.False(level);
                // No error may be left on the part's connection after the LED clicks.
                Assert.True(S(form).Check_No_Error());
            }
        }
    }
}
