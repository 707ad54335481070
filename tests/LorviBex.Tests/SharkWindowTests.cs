/*
 * Drives the TSL2591 window through its own handlers and timer ticks, and checks both what it
 * writes to the part and what it shows. Each test builds a Win. Win sets the board's scene, finds
 * the part on port 1, opens and shows the window, and connects a second cShark_APP to the same
 * board. That lets assertions read the part's registers apart from the window's own sensor object.
 * Timer ticks come from calling timer1_Tick directly, so readings advance when a test ticks. Saved
 * captures the CSV that a save dialog writes, and Dispose closes the second-monitor window, the
 * form and the board in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// The TSL2591 window (cShark_FORM) on a stand-in TSL2591, opened as Open_Device_Form does.
    /// The part's own lux: counts = lux * gain * t_ms / 32.8, so 200 lux at 1x, 100 ms gives 610.
    /// </summary>
    public class SharkWindowTests
    {
        /// <summary>
        /// Holds one open window and everything a test needs around it. It is built per test and
        /// disposed by a using block, so no window or board outlives its test.
        /// </summary>
        sealed class Win : IDisposable
        {
            /// <summary>
            /// The part name and port in this string decide what Ui.Find later discovers on port 1.
            /// </summary>
            public Board Board = new Board("TSL2591@1");
            public cShark_FORM Form;
            /// <summary>
            /// Part is a separate connection to the same part, opened in the constructor. Sensor is
            /// the window's own sensor object, fetched from the form after Show.
            /// </summary>
            public cShark_APP Part = new cShark_APP(), Sensor;
            public sEVM_ID Evm;
            /// <summary>
            /// Set by the closing notifier only when the form being closed is this window's own
            /// form.
            /// </summary>
            public bool Closed;

            /// <summary>
            /// The scene is set before the form is built, so the first reading the window takes
            /// already sees it. The default of 200 lux gives 610 clear counts at 1x and 100 ms.
            /// </summary>
            public Win(string scene = "lux 200")
            {
                Board.SetScene(scene);
                // Finds the part on port 1 and hands back the board id through Evm, which both the
                // form and Part are later attached to.
                sSensor_ID id = Ui.Find(1, out Evm);
                // Both flags are on, so the test and demo tabs are built for every Win.
                Form = new cShark_FORM(id, Evm, 0, new Demo_sFlags { Test_Tabs_Enabled = true, Demo_Enabled = true });
                Form.SetChildClosingNotifier(f => Closed = f == Form);
                Form.Show();
                // Read after Show, so the form's sensor object already exists when it is fetched.
                Sensor = Ui.Get<cShark_APP>(Form, "mShark_Sensor");
                // Part is attached to the same board and device id as the form. Its register reads
                // and writes therefore see, and affect, what the window sees.
                Part.MB2_API.Init_HID(Evm);
                Part.MB2_API.Set_Device_ID(id);
            }

            public T Get<T>(string name) { return Ui.Get<T>(Form, name); }
            public string Text(string name) { return Get<Control>(name).Text; }
            public void Click(string handler) { Ui.Click(Form, handler); }
            /// <summary>
            /// Calls the timer handler directly instead of waiting on the real timer, so each call
            /// is exactly one polling cycle. The form is passed as the sender.
            /// </summary>
            public void Tick(int n = 1) { for (int i = 0; i < n; i++) Ui.Call(Form, "timer1_Tick", Form, EventArgs.Empty); }
            /// <summary>
            /// Setting SelectedTab runs the tab's change handlers, which decide what later ticks
            /// refresh.
            /// </summary>
            public void Tab(string tabs, string page) { Get<TabControl>(tabs).SelectedTab = Get<TabPage>(page); }

            /// <summary>The lines of the CSV file that the action saves.</summary>
            public string[] Saved(Action action)
            {
                // A fresh file name per call, so parallel or repeated saves never read each
                // other's output.
                string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
                // Ui.Answering supplies this path to the save dialog that the action opens. The
                // file is read only after the action has returned.
                Ui.Answering(csv, action);
                string[] lines = File.ReadAllLines(csv);
                File.Delete(csv);
                return lines;
            }

            /// <summary>
            /// The second-monitor window is closed first because it is a separate top-level window
            /// the form does not close itself. The board goes last, after the form that uses it.
            /// </summary>
            public void Dispose()
            {
                var monitor = Get<cMonitor2>("Monitor2");
                if (monitor != null && monitor.Exists) monitor.Monitor2.Close();
                Form.Dispose();
                Board.Dispose();
            }
        }

        /// <summary>
        /// Takes the first space-separated token, so "300.00 ms" gives 300. It parses with the
        /// invariant culture, so a decimal point works on any machine locale.
        /// </summary>
        static double Num(string text)
        {
            return double.Parse(text.Split(' ')[0], CultureInfo.InvariantCulture);
        }

        [Fact]
        public void Polling_follows_the_integration_time_and_stops_with_AEN_off()
        {
            using (var w = new Win())
            {
                // At the default 100 ms integration the poll interval matches it.
                Assert.Equal("100.00 ms", w.Text("nTargetInterval"));
                // Time index 2 is 300 ms. The combo alone has to change the part, the timer
                // interval and both labels.
                w.Get<ComboBox>("nFcnALSTime").SelectedIndex = 2;
                Assert.Equal(300u, w.Part.Get_ALS_Time_ms());
                Assert.Equal(300, w.Get<Timer>("timer1").Interval);
                Assert.Equal("300.00 ms", w.Text("nTargetInterval"));
                Assert.Equal("300 ms", w.Text("nFcnATime"));
                w.Tick();
                // Two ticks about 60 ms apart, so the measured interval must be at least 55 ms.
                System.Threading.Thread.Sleep(60);
                w.Tick();
                Assert.InRange(Num(w.Text("nActualInterval")), 55, 5000);
                // 200 lux at 1x and 300 ms gives 200·1·300/32.8 ≈ 1829.3, which is 1829 counts.
                Assert.Equal(1829, w.Sensor.Device.C0DATA);

                w.Tab("tabInputs", "tabInputRegister");
                Assert.True(w.Get<CheckBox>("cbRegAEN").Checked);
                // Turning AEN off drops the poll interval to 15 ms. A brighter scene then changes
                // nothing: the count stays at the 1829 from before.
                w.Get<CheckBox>("cbRegAEN").Checked = false;
                Assert.Equal("15.00 ms", w.Text("nTargetInterval"));
                w.Board.SetScene("lux 100");
                w.Tick();
                Assert.Equal(1829, w.Sensor.Device.C0DATA);
            }
        }

        [Fact]
        public void Readings_show_the_channels_lux_ratio_and_saturation()
        {
            using (var w = new Win())
            {
                // One tick at 1x and 100 ms: clear is 610, IR is 122 (a ratio of 0.200), and lux
                // comes back as about 200.
                w.Tick();
                Assert.Equal("610", w.Text("nFcnChCValue"));
                Assert.Equal("122", w.Text("nFcnChRValue"));
                Assert.InRange(Num(w.Text("nFcnLUX1")), 198, 202);
                Assert.Equal("0.200", w.Text("nFcnIR_Clear"));

                // Gain index 1 is 24x. The shown count must follow the part's register, and the
                // computed lux must still come out near 200.
                w.Get<ComboBox>("nFcnALSGain").SelectedIndex = 1;
                Assert.Equal(24u, w.Part.Get_ALS_xGain());
                w.Tick();
                Assert.Equal(w.Part.Get_C0DATA().ToString(), w.Text("nFcnChCValue"));
                Assert.InRange(Num(w.Text("nFcnLUX1")), 198, 202);

                // At 24x and 100 ms, 5000 lux would need 5000·24·100/32.8 ≈ 365,854 counts. That
                // is far over the 16-bit range, so the window shows Saturated instead of a number.
                w.Board.SetScene("lux 5000");
                w.Tick();
                Assert.Equal("Saturated", w.Text("nFcnLUX1"));
            }
        }

        [Fact]
        public void The_register_view_shows_data_id_and_status_bits()
        {
            using (var w = new Win())
            {
                // The thresholds are set and the interrupts cleared before the first tick, so the
                // status shows only bit 0 until interrupts are forced.
                w.Part.Set_ALS_Threshold(65535, 0);
                w.Part.Set_UI_Threshold(65535, 0);
                w.Part.Clear_ALL_Interrupts();
                w.Tab("tabOutputs", "tabOutputRegister");
                w.Tick();
                Assert.Equal("610", w.Text("nRegCDATA"));
                // 610 is 0x262, so the high byte shows as x2 and the low byte as x62.
                Assert.Equal("x2", w.Text("tRegCDATAH"));
                Assert.Equal("x62", w.Text("tRegCDATAL"));
                Assert.Equal("122", w.Text("nRegIRDATA"));
                // Only the leading ID byte is checked. The text after the slash is not.
                Assert.StartsWith("x50/", w.Text("tRegID"));
                Assert.Equal("x1", w.Text("tRegStatus"));
                Assert.Equal("ALS OK", w.Text("tALS_Valid"));
                Assert.Equal("AINT False", w.Text("tAINT"));
                Assert.Equal("UINT False", w.Text("tUINT"));

                // Forcing both interrupts adds 0x30 to the status, giving x31. Of these bits, 0x10
                // is the ALS interrupt and 0x20 the no-persist one.
                w.Part.Force_Interrupts();
                w.Tick();
                Assert.Equal("x31", w.Text("tRegStatus"));
                Assert.Equal("AINT True", w.Text("tAINT"));
                Assert.Equal("UINT True", w.Text("tUINT"));
            }
        }

        [Fact]
        public void Register_editing_writes_the_part()
        {
            using (var w = new Win())
            {
                w.Tab("tabInputs", "tabInputRegister");
                // A raw ATIME of 2 is 300 ms, and the ms combo follows the register to index 2.
                w.Get<NumericUpDown>("nRegATIME").Value = 2;
                Assert.Equal(2u, w.Part.Get_ALS_rTime());
                Assert.Equal(2, w.Get<ComboBox>("nRegATIME_ms").SelectedIndex);
                Assert.Equal("300 ms", w.Text("tRegATIME_ms"));
                // Going the other way, ms index 4 writes a raw 4, which is 500 ms.
                w.Get<ComboBox>("nRegATIME_ms").SelectedIndex = 4;
                Assert.Equal(4, w.Get<NumericUpDown>("nRegATIME").Value);
                Assert.Equal(500u, w.Part.Get_ALS_Time_ms());

                // Gain index 2 is 384x. The raw control follows, and the label shows the
                // multiplier.
                w.Get<ComboBox>("nRegAGAIN_X").SelectedIndex = 2;
                Assert.Equal(2, w.Get<NumericUpDown>("nRegAGAIN").Value);
                Assert.Equal(384u, w.Part.Get_ALS_xGain());
                Assert.Equal("384 x", w.Text("tAGAIN"));

                // The low and high bytes are written separately and combine into 0x1234, which
                // shows as 4660.
                w.Get<NumericUpDown>("nRegAILTL").Value = 0x34;
                w.Get<NumericUpDown>("nRegAILTH").Value = 0x12;
                Assert.Equal(0x1234u, w.Part.Get_ALS_Threshold_Lo());
                Assert.Equal("4660", w.Text("tAILT"));
                // Only the high byte of the no-persist high threshold is set here, so the shown
                // value is 0xAB00 = 43776.
                w.Get<NumericUpDown>("nRegUIHTH").Value = 0xAB;
                Assert.Equal(0xABu, w.Part.Get_UI_Threshold_Hi() >> 8);
                Assert.Equal((0xAB << 8).ToString(), w.Text("tUIHT"));
                w.Get<NumericUpDown>("nRegAPERS").Value = 7;
                Assert.Equal(7, w.Part.Get_APers());

                // With the three interrupt enables on, the enable register reads 0xD3. Clearing
                // PON removes bit 0x01, leaving 0xD2.
                w.Get<CheckBox>("cbIntEnable").Checked = true;
                w.Get<CheckBox>("cbSAIEnable").Checked = true;
                w.Get<CheckBox>("cbUIntEnable").Checked = true;
                Assert.Equal(0xD3, w.Part.Get_Enable());
                w.Get<CheckBox>("cbRegPON").Checked = false;
                Assert.Equal(0xD2, w.Part.Get_Enable());
            }
        }

        [Fact]
        public void The_interrupt_buttons_and_T20_T50_set_and_clear_their_own_interrupt()
        {
            using (var w = new Win())
            {
                // One tick first, so the T20 and T50 buttons have a 610-count reading to build
                // their windows around.
                w.Tick();
                w.Click("bALS_T20_Click");
                // 458 and 762 lie about a quarter below and above 610 (457.5 and 762.5 before
                // rounding). APERS is set to 1 with them.
                Assert.Equal(458u, w.Part.Get_ALS_Threshold_Lo());
                Assert.Equal(762u, w.Part.Get_ALS_Threshold_Hi());
                Assert.Equal("458", w.Text("tAILT"));
                Assert.Equal(1, w.Part.Get_APers());
                w.Click("bUI_T50_Click");
                // T50 uses half of 610 each side: 305 and 915.
                Assert.Equal(305u, w.Part.Get_UI_Threshold_Lo());
                Assert.Equal(915u, w.Part.Get_UI_Threshold_Hi());
                Assert.Equal("915", w.Text("tUIHT"));

                // Each clear button removes only its own bit. Clearing ALS leaves 0x20, and
                // clearing the no-persist interrupt leaves 0.
                w.Click("bRegCtlForceInt_Click");
                Assert.Equal(0x30, w.Part.Get_Status() & 0x30);
                w.Click("bRegCtlClearALSInt_Click");
                Assert.Equal(0x20, w.Part.Get_Status() & 0x30);
                w.Click("bRegCtlClearUInt_Click");
                Assert.Equal(0, w.Part.Get_Status() & 0x30);

                // T50 sets the no-persist thresholds, so it clears the no-persist interrupt
                w.Click("bRegCtlForceInt_Click");
                w.Click("bUI_T50_Click");
                // T50 rewrites the no-persist thresholds and clears the no-persist bit 0x20. The
                // ALS bit 0x10 stays set.
                Assert.Equal(0x10, w.Part.Get_Status() & 0x30);
                w.Click("bRegCtlClearALLInts_Click");
                Assert.Equal(0, w.Part.Get_Status() & 0x30);
            }
        }

        [Fact]
        public void The_demo_raises_the_gain_and_greys_the_lux_by_its_log()
        {
            // 20 lux at 1x would give only about 61 counts, and two demo ticks are enough for auto
            // gain to step up to 24x.
            using (var w = new Win("lux 20"))
            {
                w.Tab("tabOutputs", "tabOutputDemo");
                w.Tick(2);
                Assert.Equal(24u, w.Part.Get_ALS_xGain());
                Assert.Equal("24", w.Text("nFcnALSGain"));
                Assert.Equal("AutoGainALS", w.Text("nAutoGain"));
                Assert.InRange(Num(w.Text("nDemoLux")), 19.5, 20.5);
                Assert.Equal(w.Part.Get_C0DATA() + " CH0", w.Text("nDemoClear"));
                Color grey = w.Get<Label>("nDemoLux").BackColor;
                // 175 is what 18·3·log10(20)+105 ≈ 175.2 gives. The colour must also be a true
                // grey, with R, G and B equal.
                Assert.Equal(175, grey.R);
                Assert.True(grey.R == grey.G && grey.G == grey.B);
                w.Board.SetScene("lux 1");
                // At 1 lux the gain climbs to 384x. At 200 lux, 384x would need about 234,146
                // counts, so the gain falls back to 24x, which gives about 14,634.
                w.Tick(2);
                Assert.Equal(384u, w.Part.Get_ALS_xGain());
                w.Board.SetScene("lux 200");                                   // too bright for 384x, right for 24x
                w.Tick(2);
                Assert.Equal(24u, w.Part.Get_ALS_xGain());

                // Away from the demo tab, auto gain is off again and its label is blanked on the
                // next tick.
                w.Tab("tabOutputs", "tabOutputFunctional");
                w.Tick();
                Assert.Equal("", w.Text("nAutoGain"));
            }
        }

        [Fact]
        public void The_plot_draws_the_newest_samples_of_the_log_and_the_checked_lines()
        {
            using (var w = new Win())
            {
                // Logging starts, and 104 ticks plus one more make 105 samples. The last is at 300
                // lux: 915 clear and 183 IR counts.
                w.Click("bStartStopLog_Click");
                w.Tick(104);
                w.Board.SetScene("lux 300");
                w.Tick();
                w.Tab("tabOutputs", "tabOutputPlot");
                var chart = Ui.Get<cLineChart>(w.Form, "m_LineChart");
                // m_Waves holds one array per trace: clear first, then IR, then lux.
                var waves = Ui.Get<List<double[]>>(chart, "m_Waves");
                // the 105th sample (index 104) is the newest: at point 4, not overwritten by sample 4
                Assert.Equal(915, waves[0][4]);
                Assert.Equal(610, waves[0][5]);
                Assert.Equal(183, waves[1][4]);
                Assert.InRange(waves[2][4], 298, 302);

                // Counts the bitmap pixels of exactly one colour. Blue, green and red each mark
                // one trace's line.
                Func<Color, int> pixels = c =>
                {
                    var bmp = Ui.Get<Bitmap>(chart, "m_Bitmap");
                    int n = 0;
                    for (int x = 0; x < bmp.Width; x++)
                        for (int y = 0; y < bmp.Height; y++)
                            if (bmp.GetPixel(x, y).ToArgb() == c.ToArgb()) n++;
                    return n;
                };
                // With no line box checked, nothing is drawn in blue.
                Assert.Equal(0, pixels(Color.Blue));
                w.Get<CheckBox>("chClearLine").Checked = true;
                w.Get<CheckBox>("chLuxLine").Checked = true;
                // Checking clear and lux draws blue and green on the next tick. Red stays absent
                // because its box is still unchecked.
                w.Tick();
                Assert.Equal(915, waves[0][6]);
                Assert.NotEqual(0, pixels(Color.Blue));
                Assert.NotEqual(0, pixels(Color.Green));
                Assert.Equal(0, pixels(Color.Red));

                // a smaller Y range puts the 915 counts off the top: fewer blue pixels drawn low
                var range = w.Get<DomainUpDown>("dudYRange");
                Assert.Equal("1000", w.Text("tScale"));
                // Y-range index 3 is a 10000 scale and index 12 a 10 scale. Changing it redraws at
                // once, without a tick, so the blue pixel count changes.
                range.SelectedIndex = 3;
                Assert.Equal("10000", w.Text("tScale"));
                int blue = pixels(Color.Blue);
                range.SelectedIndex = 12;
                Assert.Equal("10", w.Text("tScale"));
                Assert.NotEqual(blue, pixels(Color.Blue));
                // Unchecking clear removes its line immediately.
                w.Get<CheckBox>("chClearLine").Checked = false;
                Assert.Equal(0, pixels(Color.Blue));
            }
        }

        [Fact]
        public void Logging_saves_the_samples_to_CSV()
        {
            using (var w = new Win())
            {
                // Start flips the button to Stop. Three ticks then make three logged samples.
                w.Click("bStartStopLog_Click");
                Assert.Equal("Stop", w.Text("bStartStopLog"));
                w.Tick(3);
                Assert.Equal("3", w.Text("nLogCount"));
                string[] lines = w.Saved(() => w.Click("bLog_Click"));
                // A header and three rows. Row numbers start at 0, so the last row is sample 2.
                Assert.Equal(4, lines.Length);
                Assert.StartsWith("Sample,Device,DeltaTime,Ratio,CalLux,", lines[0]);
                string[] row = lines[3].Split(',');
                Assert.Equal("2", row[0]);
                Assert.StartsWith("TSL2591", row[1]);
                Assert.InRange(Num(row[4]), 198, 202);
                // The next-to-last field holds the clear count, 610 at 200 lux.
                Assert.Equal("610", row[row.Length - 2]);

                w.Click("bClearLog_Click");
                Assert.Equal("0", w.Text("nLogCount"));
            }
        }

        [Fact]
        public void The_LED_follows_its_button_and_closing_tells_the_device_manager()
        {
            using (var w = new Win())
            {
                // Opens a fresh board connection to read port 4 bit 4. The LED is on when that bit
                // is low, hence the negation.
                Func<bool> on = () =>
                {
                    var evm = new cEVM2_APP();
                    evm.MB2_API.Init_HID(w.Evm);
                    bool level;
                    Assert.True(evm.MB2_API.Get_Port_Bit_Level(4, 4, out level));
                    return !level;
                };
                Assert.False(on());
                w.Click("bLED_Click");
                Assert.True(on());
                Assert.Equal("LED Off", w.Text("bLED"));
                w.Click("bLED_Click");
                Assert.False(on());
                Assert.Equal("LED On", w.Text("bLED"));

                Assert.False(w.Closed);
                // Closing the form calls the notifier with this form, which sets Closed.
                w.Form.Close();
                Assert.True(w.Closed);
            }
        }

        [Fact]
        public void Software_reset_restores_time_and_gain_and_clears_the_log()
        {
            using (var w = new Win())
            {
                // Gain index 2 and time index 2 are 384x and 300 ms. Reset must bring back 1x and
                // 100 ms, clear the two logged samples and stop logging.
                w.Get<ComboBox>("nFcnALSGain").SelectedIndex = 2;
                w.Get<ComboBox>("nFcnALSTime").SelectedIndex = 2;
                w.Click("bStartStopLog_Click");
                w.Tick(2);
                w.Click("bReset_Click");
                Assert.Equal(1u, w.Part.Get_ALS_xGain());
                Assert.Equal(100u, w.Part.Get_ALS_Time_ms());
                Assert.Equal("100", w.Text("nFcnALSTime"));
                Assert.Equal("1", w.Text("nFcnALSGain"));
                Assert.Equal("0", w.Text("nLogCount"));
                Assert.Equal("Start", w.Text("bStartStopLog"));
            }
        }

        [Fact]
        public void The_card_gets_an_EEPROM_id_once_and_shows_it()
        {
            using (var w = new Win())
            {
                // The id shown is at least six digits after the part name. A second window on the
                // same card must show the same text, so the id is kept on the card and not made
                // anew each time.
                string shown = w.Text("nPartName");
                Assert.Matches(@"^TSL2591\w* ID \d{6,}$", shown);
                sEVM_ID evm;
                // Built without Show and disposed by hand, because the using block only owns w.
                var again = new cShark_FORM(Ui.Find(1, out evm), evm, 0, new Demo_sFlags());
                Assert.Equal(shown, Ui.Get<Label>(again, "nPartName").Text);
                again.Dispose();
            }
        }

        [Fact]
        public void The_lux_meter_logs_and_all_states_sweeps_every_time_and_gain()
        {
            using (var w = new Win("lux 321"))
            {
                // The first click starts the lux meter, and one tick reads the scene's 321 lux.
                // The second click stops it.
                w.Click("bLogLuxMeter_Click");
                Assert.Equal("Stop Lux Meter", w.Text("bLogLuxMeter"));
                w.Tick();
                Assert.Equal("321 Lux", w.Text("nLuxMeter"));
                w.Click("bLogLuxMeter_Click");
                Assert.Equal("Start Lux Meter", w.Text("bLogLuxMeter"));

                w.Click("nAllStates_Click");
                Assert.Equal("Stop All States", w.Text("nAllStates"));
                int ticks = 0;
                // Ticks until the button reads Do All States again, capped at 200 ticks so a stuck
                // sweep fails instead of looping forever.
                while (w.Text("nAllStates") != "Do All States" && ticks < 200) { w.Tick(); ticks++; }
                // 100 ticks cover 20 distinct gain and time pairs, five samples each. The sweep
                // then leaves 1x and 100 ms set.
                Assert.Equal(100, ticks);
                var states = w.Sensor.m_LogData.Take(100).Select(s => s.Device.ALS_xGain + "/" + s.Device.ALS_Time_ms).Distinct();
                Assert.Equal(20, states.Count());
                Assert.Equal(321, Ui.Get<double[]>(w.Form, "LuxMeter_Log")[99]);
                Assert.Equal(1u, w.Part.Get_ALS_xGain());
                Assert.Equal(100u, w.Part.Get_ALS_Time_ms());
            }
        }

        [Fact]
        public void The_angular_and_light_box_tests_log_one_sample_per_press()
        {
            using (var w = new Win())
            {
                w.Tick();
                // The first press only arms the test. The 37 presses after it log the angles from
                // -90 to 90 in steps of 5, giving 38 lines with the header, and the last row holds
                // 90.
                w.Click("bAngularTest_Click");
                Assert.Equal("Set to -90deg", w.Text("bAngularTest"));
                string[] lines = w.Saved(() => { for (int i = 0; i < 37; i++) w.Click("bAngularTest_Click"); });
                Assert.Equal(38, lines.Length);
                Assert.Equal("Angular Test", w.Text("bAngularTest"));
                Assert.Contains("\"90\"", lines[37]);

                w.Click("bLightBoxTest_Click");
                Assert.Equal("WarmLED(1) Off 110V", w.Text("bLightBoxTest"));
                // Likewise 19 presses after the arming one give a header and 19 rows. The header
                // ends with the lux meter column.
                lines = w.Saved(() => { for (int i = 0; i < 19; i++) w.Click("bLightBoxTest_Click"); });
                Assert.Equal(20, lines.Length);
                Assert.EndsWith(",LuxMeter", lines[0]);
                Assert.Equal("LightBox Test", w.Text("bLightBoxTest"));
            }
        }

        [Fact]
        public void The_second_monitor_tests_paint_centre_raster_aperture_and_blink()
        {
            // Needs a second screen. On a single-screen machine the test returns at once and
            // passes.
            if (Screen.AllScreens.Length < 2) return;
            using (var w = new Win())
            {
                // Checks whether the pixel dx to the right of the monitor bitmap's centre is
                // white.
                Func<int, bool> white = dx =>
                {
                    var screen = Ui.Get<Bitmap>(w.Form, "m_OffScreenMonitor");
                    return screen.GetPixel(screen.Width / 2 + dx, screen.Height / 2).ToArgb() == Color.White.ToArgb();
                };
                w.Click("bCenterPoint_Click");
                // The centre-point button also sets 24x gain.
                Assert.Equal(24u, w.Part.Get_ALS_xGain());
                Assert.True(white(0));

                // a 5 x 5 raster, one point every second tick: its 25 samples, then a row of clear
                // and of IR counts each
                w.Click("bPointLightTest_Click");
                Assert.False(white(0));
                // 50 ticks at one point every two ticks cover all 25 points. The file holds a
                // header, 25 rows and 10 more rows of 6 fields each.
                string[] lines = w.Saved(() => w.Tick(50));
                Assert.Equal(36, lines.Length);
                Assert.Contains("\"200 200\",\"\",Monitor_Spot_Test,24,100.0,", lines[25]);
                Assert.Equal(6, lines[26].Split(',').Length);

                // the aperture grows by the spot size after each point
                w.Click("bApertureTest_Click");
                // The aperture starts smaller than 75 pixels from the centre. Five ticks later it
                // reaches that far.
                Assert.False(white(75));
                w.Tick(5);
                Assert.True(white(75));
                lines = w.Saved(() => w.Tick(10));
                Assert.Equal(4, lines.Length);

                w.Click("bBlinkTest_Click");
                var monitor = Ui.Get<cMonitor2>(w.Form, "Monitor2").Monitor2;
                Assert.Equal(Color.White, monitor.BackColor);
                // Each timer2 tick flips the monitor's colour, here from white to black.
                Ui.Call(w.Form, "timer2_Tick", w.Form, EventArgs.Empty);
                Assert.Equal(Color.Black, monitor.BackColor);
                var timer2 = w.Get<Timer>("timer2");
                // Ticks until the blink sequence turns timer2 off, at most 600 times. The interval
                // it is left with is 12 ms.
                w.Saved(() => { for (int i = 0; i < 600 && timer2.Enabled; i++) Ui.Call(w.Form, "timer2_Tick", w.Form, EventArgs.Empty); });
                Assert.Equal(12, timer2.Interval);
                w.Click("bBlinkTest_Click");                                     // another test stops the blinks:
                w.Click("bApertureTest_Click");                                  // the next press starts them afresh
                w.Click("bBlinkTest_Click");
                Assert.True(timer2.Enabled);
            }
        }
    }
}
