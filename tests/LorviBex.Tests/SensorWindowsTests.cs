using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// The TSL2581, TSL4531, TCS3414, CM36651, CM3231 and EVM2 windows on the stand-in board,
    /// opened as Open_Device_Form opens them.
    /// </summary>
    public class SensorWindowsTests
    {
        /// <summary>
        /// The array lets the callback hand a flag back to the caller. It is set true only when the
        /// form that closes is this one.
        /// </summary>
        static T Show<T>(T form, bool[] closed) where T : Form
        {
            ((IChildClosing)form).SetChildClosingNotifier(f => closed[0] = f == form);
            form.Show();
            return form;
        }

        static void Tick(Form form, int n = 1)
        {
            for (int i = 0; i < n; i++) Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
        }

        static double Num(Form form, string label)
        {
            // Only the text before the first space is parsed, and with the invariant culture, so
            // labels with a unit read the same in any locale.
            return double.Parse(Ui.Get<Label>(form, label).Text.Split(' ')[0], CultureInfo.InvariantCulture);
        }

        /// <summary>A second view of the part, as another program would read its registers.</summary>
        static T Part<T>(sSensor_ID id, sEVM_ID evm) where T : cMB2_API_I2C, new()
        {
            // This is a separate object on the same board, so the test reads what the window wrote
            // to the part rather than what the window keeps.
            var part = new T();
            part.MB2_API.Init_HID(evm);
            part.MB2_API.Set_Device_ID(id);
            return part;
        }

        /// <summary>The part the device manager's list entry forces on port 1 ("." / "..").</summary>
        static sSensor_ID Forced(string name, byte address, out sEVM_ID evm)
        {
            // The EVM comes from the device manager instead of Find. Both chip flags are set by
            // name, so any other name leaves both false.
            var mgr = new cPELNEZA_Device_Mgr_App();
            Assert.True(mgr.Open_HID_EVM(IntPtr.Zero));
            evm = mgr.MB2_API.MB2_HID.EVM_ID;
            var id = new sSensor_ID { PartName = name, Address = address, Port = 1 };
            id.Flags.CM3231 = name == "CM3231";
            id.Flags.CM36651 = name == "CM36651";
            return id;
        }

        /// <summary>The board's power LED pin: firmware 1.0.14 drives it inverted (low = on).</summary>
        static bool LedOn(sEVM_ID evm)
        {
            bool level;
            Assert.True(Part<cEVM2_APP>(new sSensor_ID(), evm).MB2_API.Get_Port_Bit_Level(4, 4, out level));
            return !level;
        }

        /// <summary>The jobs every sensor window shares: the LED, a log of three samples saved to
        /// CSV, and closing that tells the device manager.</summary>
        static string[] Led_Log_Close(Form form, sEVM_ID evm, bool[] closed)
        {
            // The LED starts off and each click toggles it. The button reads "LED Off" while the
            // LED is on.
            Assert.False(LedOn(evm));
            Ui.Click(form, "bLED_Click");
            Assert.True(LedOn(evm));
            Assert.Equal("LED Off", Ui.Get<Button>(form, "bLED").Text);
            Ui.Click(form, "bLED_Click");
            Assert.False(LedOn(evm));

            Ui.Click(form, "bStartStopLog_Click");
            // Three polls give three rows under the header, numbered from 0, so the last line
            // starts "2,".
            Tick(form, 3);
            // Each call gets a fresh file name, and the file is deleted once read.
            string csv = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            Ui.Answering(csv, () => Ui.Click(form, "bLog_Click"));
            string[] lines = File.ReadAllLines(csv);
            File.Delete(csv);
            Assert.Equal(4, lines.Length);
            Assert.StartsWith("Sample,", lines[0]);
            Assert.StartsWith("2,", lines[3]);

            // The notifier must fire from Close and not before.
            Assert.False(closed[0]);
            form.Close();
            Assert.True(closed[0]);
            return lines;
        }

        [Fact]
        public void TSL2581_shows_lux_sets_gain_and_thresholds_and_logs()
        {
            using (var board = new Board("TSL2581@1"))
            {
                sEVM_ID evm;
                var id = Ui.Find(1, out evm);
                var closed = new bool[1];
                var form = Show(new cTSL2581_FORM(id, evm, 0, new Demo_sFlags()), closed);
                var sensor = Ui.Get<cTSL2581_APP>(form, "mTSL2581_Sensor");
                var part = Part<cTSL2581_APP>(id, evm);
                // Init_Sensor_Min keeps the poll time of the enabled part (2.72 ms ATIME)
                Assert.Equal(5.44, sensor.m_TotalTime, 2);
                Assert.Equal(37u, part.Get_ALS_xTime());

                board.SetScene("lux 200");
                Tick(form);
                Assert.InRange(Num(form, "nLux"), 190, 210);
                Ui.Get<ComboBox>(form, "cbGain").SelectedIndex = 2;
                Assert.Equal(16, part.Get_ALS_xGain());
                Tick(form);
                Assert.InRange(Num(form, "nC0"), 9700, 9900);
                Assert.InRange(Num(form, "nLux"), 190, 210);

                // a high threshold under the light raises the interrupt; clearing it and
                // raising the threshold leaves it clear
                Ui.Get<NumericUpDown>(form, "nAIHT").Value = 10;
                Assert.Equal(10u, part.Get_ALS_Threshold_Hi());
                System.Threading.Thread.Sleep(120);
                Tick(form);
                Assert.Equal("AINT True", Ui.Get<Label>(form, "tAINT").Text);
                // The threshold goes to the 16-bit maximum before the clear, so the next poll does
                // not raise AINT again.
                Ui.Get<NumericUpDown>(form, "nAIHT").Value = 65535;
                Ui.Click(form, "bClearInt_Click");
                Tick(form);
                Assert.Equal("AINT False", Ui.Get<Label>(form, "tAINT").Text);

                Ui.Get<CheckBox>(form, "cbALSEnable").Checked = false;
                // cbALSEnable drives bit 0x02 of the enable register.
                Assert.Equal(0, part.Get_Enable() & 0x02);
                Ui.Get<CheckBox>(form, "cbALSEnable").Checked = true;
                Led_Log_Close(form, evm, closed);
            }
        }

        [Fact]
        public void TSL2581_auto_gain_climbs_in_the_dark_and_falls_back_in_bright_light()
        {
            using (var board = new Board("TSL2581@1"))
            {
                sEVM_ID evm;
                var id = Ui.Find(1, out evm);
                var form = Show(new cTSL2581_FORM(id, evm, 0, new Demo_sFlags()), new bool[1]);
                var part = Part<cTSL2581_APP>(id, evm);
                Ui.Get<CheckBox>(form, "cbAutoGain").Checked = true;

                board.SetScene("lux 1");
                // Three polls are enough for auto gain to reach 120x at 1 lux and to fall back to
                // 1x at 2000 lux.
                Tick(form, 3);
                Assert.Equal(120, part.Get_ALS_xGain());
                Assert.Equal("120", Ui.Get<ComboBox>(form, "cbGain").Text);

                board.SetScene("lux 2000");
                Tick(form, 3);
                Assert.Equal(1, part.Get_ALS_xGain());
                Assert.InRange(Num(form, "nLux"), 1900, 2100);
                form.Close();
            }
        }

        [Fact]
        public void TSL2581_all_states_steps_the_integration_time_before_the_gain()
        {
            using (new Board("TSL2581@1"))
            {
                sEVM_ID evm;
                var id = Ui.Find(1, out evm);
                var form = Show(new cTSL2581_FORM(id, evm, 0, new Demo_sFlags()), new bool[1]);
                var part = Part<cTSL2581_APP>(id, evm);

                // five samples per state: 2.72 ms, then 10 ms, then 50 ms, all at gain 1
                Ui.Click(form, "bAllStates_Click");
                // Each state takes five ticks. After 10, the time register has stepped twice, the
                // gain is still 1 and the log holds 10 samples.
                Tick(form, 5);
                Assert.Equal(4u, part.Get_ALS_xTime());
                Tick(form, 5);
                Assert.Equal(18u, part.Get_ALS_xTime());
                Assert.Equal(1, part.Get_ALS_xGain());
                Assert.Equal("10", Ui.Get<Label>(form, "nLogCount").Text);

                // every gain in turn, then the part goes back to the time the box shows
                var gains = new System.Collections.Generic.List<int> { 1 };
                var sensor = Ui.Get<cTSL2581_APP>(form, "mTSL2581_Sensor");
                // The loop stops after 200 ticks, so a sweep that never ends fails instead of
                // hanging. Only gain changes are recorded.
                for (int i = 0; i < 200 && Ui.Get<bool>(form, "m_Inc_All_States"); i++)
                {
                    Tick(form);
                    if (gains[gains.Count - 1] != sensor.Device.ALS_xGain) gains.Add(sensor.Device.ALS_xGain);
                }
                Assert.Equal(new[] { 1, 8, 16, 120, 1 }, gains);
                // After the sweep the part is back at the time register value that "100" in the
                // box stands for.
                Assert.Equal(37u, part.Get_ALS_xTime());
                Assert.Equal("100", Ui.Get<ComboBox>(form, "cbATime").Text);
                form.Close();
            }
        }

        [Fact]
        public void TSL4531_shows_lux_sets_time_and_power_and_logs()
        {
            using (var board = new Board("TSL4531@1"))
            {
                sEVM_ID evm;
                var id = Ui.Find(1, out evm);
                var closed = new bool[1];
                var form = Show(new cTSL4531_FORM(id, evm, 0, new Demo_sFlags()), closed);
                var part = Part<cTSL4531_App>(id, evm);

                board.SetScene("lux 200");
                Tick(form);
                Assert.Equal(200, Num(form, "nLux"));
                Ui.Get<ComboBox>(form, "cbATime").SelectedIndex = 2;
                Assert.Equal(2, part.ReadRegByte(1) & 3);
                Tick(form);
                // With index 2 the data falls to 50, a quarter of the 200 lux, while lux still
                // reads 200. The window scales counts by the time it set.
                Assert.Equal(50, Num(form, "nData"));
                Assert.Equal(200, Num(form, "nLux"));

                Ui.Get<CheckBox>(form, "cbPowerSave").Checked = true;
                Assert.Equal(8, part.ReadRegByte(1) & 8);
                Ui.Get<CheckBox>(form, "cbPower").Checked = false;
                Assert.Equal(0, part.Get_Power_On());
                Ui.Get<CheckBox>(form, "cbPower").Checked = true;
                Led_Log_Close(form, evm, closed);
            }
        }

        [Fact]
        public void TSL4531_window_reads_the_integration_time_the_part_holds()
        {
            using (var board = new Board("TSL4531@1"))
            {
                sEVM_ID evm;
                var id = Ui.Find(1, out evm);
                var first = Show(new cTSL4531_FORM(id, evm, 0, new Demo_sFlags()), new bool[1]);
                // The first window leaves index 2 in the part, and the second window must show it
                // as "100" when it opens.
                Ui.Get<ComboBox>(first, "cbATime").SelectedIndex = 2;
                first.Close();

                board.SetScene("lux 200");
                var form = Show(new cTSL4531_FORM(id, evm, 0, new Demo_sFlags()), new bool[1]);
                Assert.Equal("100", Ui.Get<ComboBox>(form, "cbATime").Text);
                Tick(form);
                Assert.Equal(200, Num(form, "nLux"));
                form.Close();
            }
        }

        [Fact]
        public void TCS3414_shows_colour_sets_gain_prescale_time_and_logs()
        {
            using (var board = new Board("TCS3414@1"))
            {
                sEVM_ID evm;
                var id = Ui.Find(1, out evm);
                var closed = new bool[1];
                var form = Show(new cTCS3414_FORM(id, evm, 0, new Demo_sFlags()), closed);
                var part = Part<cTCS3414_APP>(id, evm);

                // clear = lux * gain * ms / (10 * prescale), colours their share of it
                board.SetScene("lux 100\nrgb 0.3 0.4 0.3");
                Tick(form);
                Assert.Equal(120, Num(form, "nClear"));
                Assert.Equal(48, Num(form, "nGreen"));
                Ui.Get<ComboBox>(form, "cbGain").SelectedIndex = 2;
                Ui.Get<ComboBox>(form, "cbATime").SelectedIndex = 1;
                Ui.Get<ComboBox>(form, "cbPrescale").SelectedIndex = 1;
                Assert.Equal(0x21, part.Get_GainReg());
                Assert.Equal(0x01, part.Get_Timing());
                // After the three changes, clear is 8000 for the same light, and red and blue,
                // each 0.3 of it, read 2400.
                Tick(form);
                Assert.Equal(8000, Num(form, "nClear"));
                Assert.Equal(2400, Num(form, "nRed"));
                Assert.Equal(2400, Num(form, "nBlue"));

                Ui.Get<CheckBox>(form, "cbADC").Checked = false;
                // Unchecking cbADC leaves 0x01 in the low two control bits, not 0.
                Assert.Equal(0x01, part.Get_Control() & 0x03);
                Ui.Get<CheckBox>(form, "cbADC").Checked = true;
                Led_Log_Close(form, evm, closed);
            }
        }

        [Fact]
        public void CM36651_shows_colour_lux_and_prox_takes_its_settings_and_logs()
        {
            using (var board = new Board("CM36651@1"))
            {
                sEVM_ID evm;
                var id = Forced("CM36651", 0x18, out evm);
                var closed = new bool[1];
                var form = Show(new cCM36651_FORM(id, evm, 0, new Demo_sFlags()), closed);

                board.SetScene("lux 200\nrgb 0.3 0.4 0.3\nprox 50");
                Tick(form);
                Assert.InRange(Num(form, "nLux"), 195, 205);
                Assert.Equal(50, Num(form, "nPS"));
                double white = Num(form, "nW");
                Assert.True(Num(form, "nG") > Num(form, "nR"));

                // a longer ALS time is written to the part: more counts, the same lux
                Ui.Get<NumericUpDown>(form, "nALS_IT").Value = 1;
                Tick(form);
                Assert.InRange(Num(form, "nW"), 2 * white, 2.1 * white);
                Assert.InRange(Num(form, "nLux"), 195, 205);
                Ui.Get<CheckBox>(form, "cbPS_SD").Checked = true;
                Ui.Get<CheckBox>(form, "cbCS_SD").Checked = true;
                Tick(form);
                // Shutting down prox and colour makes both readings 0.
                Assert.Equal(0, Num(form, "nPS"));
                Assert.Equal(0, Num(form, "nW"));
                Ui.Get<CheckBox>(form, "cbCS_SD").Checked = false;
                Led_Log_Close(form, evm, closed);
            }
        }

        [Fact]
        public void CM3231_shows_lux_takes_time_multiplier_sensitivity_power_and_logs()
        {
            using (var board = new Board("CM3231@1"))
            {
                sEVM_ID evm;
                var id = Forced("CM3231", 0x20, out evm);
                var closed = new bool[1];
                var form = Show(new cCM3231_FORM(id, evm, 0, new Demo_sFlags()), closed);

                board.SetScene("lux 200");
                Tick(form);
                Assert.InRange(Num(form, "nLux"), 199, 201);
                double data = Num(form, "nData");
                Ui.Get<CheckBox>(form, "cbHiSense").Checked = true;
                Ui.Get<ComboBox>(form, "cbMPY").SelectedIndex = 3;
                Ui.Get<ComboBox>(form, "cbITime").SelectedIndex = 3;
                Tick(form);
                // High sensitivity, multiplier and time together give 32 times the counts, while
                // lux stays within 1 of 200.
                Assert.InRange(Num(form, "nData"), 31.9 * data, 32.1 * data);
                Assert.InRange(Num(form, "nLux"), 199, 201);

                Ui.Get<CheckBox>(form, "cbPower").Checked = false;
                // With the power off, a second reader sees data 0.
                Assert.Equal(0, Part<cCM3231_App>(id, evm).Get_Data());
                Ui.Get<CheckBox>(form, "cbPower").Checked = true;
                Led_Log_Close(form, evm, closed);
            }
        }

        [Fact]
        public void CM3231_window_stays_open_while_the_part_answers_and_closes_when_it_stops()
        {
            sEVM_ID evm;
            var closed = new bool[1];
            Form form;
            using (new Board("CM3231@1"))
            {
                form = Show(new cCM3231_FORM(Forced("CM3231", 0x20, out evm), evm, 0, new Demo_sFlags()), closed);
                // Two polls with the board present keep the window open. The poll after the board
                // is disposed makes it close itself and fire the notifier.
                Tick(form, 2);
                Assert.False(closed[0]);
            }
            Tick(form);
            Assert.True(closed[0]);
        }

        [Fact]
        public void EVM2_shows_the_firmware_and_drives_the_LED()
        {
            using (new Board("TSL2771@1"))
            {
                sEVM_ID evm;
                var id = Forced("EVM2", 0x39, out evm);
                id.Flags.EVM2 = true;
                var closed = new bool[1];
                var form = Show(new cEVM2_FORM(id, evm, 200, new Demo_sFlags()), closed);
                Assert.Equal("FW Ver 1.0.14", Ui.Get<Label>(form, "nFWVersion").Text);
                Assert.False(LedOn(evm));
                Ui.Click(form, "bLED_Click");
                Assert.True(LedOn(evm));
                form.Close();
                Assert.True(closed[0]);
            }
        }
    }
}
