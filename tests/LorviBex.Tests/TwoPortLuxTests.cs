/*
 * Tests drive the two-port lux window the way the device manager opens it, against a Board built
 * for each test with two light-sensor parts and a light scene the test sets. Each test opens the
 * form through the manager, then calls the form's timer handler and button handlers directly
 * through the Ui helpers. It then checks the form's text and the registers read back from the
 * sensor object behind each port. Both ports share every setting the form writes, so most checks
 * compare port 1's registers with port 2's.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// The two-port lux window: port 1 the DUT, port 2 the reference, opened as the device
    /// manager opens it when the board holds the code TwoPortLux1.
    /// </summary>
    public class TwoPortLuxTests
    {
        /// <summary>
        /// Each setup step must succeed, and exactly two HID devices must be found. Devices[0]
        /// becomes port 1 (the DUT) and Devices[1] port 2 (the reference); the form is shown before
        /// it is returned.
        /// </summary>
        static cTwoPortLux_FORM Open()
        {
            var mgr = new cPELNEZA_Device_Mgr_App();
            Assert.True(mgr.Open_HID_EVM(IntPtr.Zero));
            // The count is passed by ref and its value after the call is never checked.
            byte entries = 0;
            Assert.True(mgr.Write_EVM_LinkedList(ref entries, "1"));  // the board's serial
            Assert.True(mgr.LinkedList_Add_EVM_Password("TwoPortLux1"));
            Assert.Equal(2, mgr.Find_HID_Devices());
            var form = new cTwoPortLux_FORM(mgr.Devices[0], mgr.Devices[1], mgr.MB2_API.MB2_HID.EVM_ID, 0, new Demo_sFlags());
            form.Show();
            return form;
        }

        /// <summary>
        /// Finds a sensor field by name, so port 2 looks up "mTSL2771_Sensor2".
        /// </summary>
        static cTSL2771_APP Sensor(Form form, int port) { return Ui.Get<cTSL2771_APP>(form, "mTSL2771_Sensor" + port); }
        static T C<T>(Form form, string name) { return Ui.Get<T>(form, name); }
        static string Text(Form form, string name) { return Ui.Get<Control>(form, name).Text; }

        /// <summary>
        /// Calls the tick handler directly n times instead of waiting on the real timer, so each
        /// call is exactly one poll of both ports.
        /// </summary>
        static void Tick(Form form, int n = 1)
        {
            for (int i = 0; i < n; i++) Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
        }

        /// <summary>The part's registers 0x00..0x1F as the board holds them.</summary>
        static byte[] Regs(Form form, int port)
        {
            // ReadReg32 fills a 65-byte buffer, and only its first 32 bytes are kept, so index i
            // is register i.
            var buf = new byte[65];
            Sensor(form, port).ReadReg32(buf);
            return buf.Take(32).ToArray();
        }

        [Fact]
        public void Each_tick_polls_both_ports_and_closing_notifies_the_owner()
        {
            using (var board = new Board("TSL2771@1", "TSL2771@2"))
            {
                var form = Open();
                board.SetScene("lux 200 50");
                Tick(form);
                int dut = Sensor(form, 1).Device.C0DATA, reference = Sensor(form, 2).Device.C0DATA;
                // The scene lights port 1 at 200 and port 2 at 50, so the reference's CH0 must be
                // a fifth to a third of the DUT's, e.g. DUT 4000 gives 800..1333.
                Assert.InRange(reference, dut / 5, dut / 3);

                Form closed = null;
                // The notifier must receive the closing form itself, not a copy or null.
                form.SetChildClosingNotifier(f => closed = f);
                form.Close();
                Assert.Same(form, closed);
            }
        }

        [Fact]
        public void Each_port_shows_its_channels_lux_ratio_and_saturation()
        {
            using (var board = new Board("TSL2771@1", "TSL2771@2"))
            {
                var form = Open();
                board.SetScene("lux 200 50");
                Tick(form, 2);
                // Each port's lux must be within 10% of its scene value: 200 gives 180..220 and 50
                // gives 45..55.
                Assert.InRange(double.Parse(Text(form, "nFcnLUX1")), 180, 220);
                Assert.InRange(double.Parse(Text(form, "nFcnLUX2")), 45, 55);
                byte[] r2 = Regs(form, 2);
                // Channel counts are little-endian 16-bit: low byte 0x14, high byte 0x15, e.g.
                // 0x34 and 0x12 give 4660.
                Assert.Equal((r2[0x14] | r2[0x15] << 8).ToString(), Text(form, "nFcnCh0Value2"));
                Assert.Equal((r2[0x16] | r2[0x17] << 8).ToString(), Text(form, "nFcnCh1Value2"));
                Assert.InRange(double.Parse(Text(form, "nFcnCH1_CH0_Port1")), 0.01, 0.5);   // CH1 below CH0
                Assert.Equal("CH1/CH0 CH1/CH0", Text(form, "label31") + " " + Text(form, "label14"));
                Assert.False(C<Label>(form, "labFcnSaturation").Visible);

                // Raising the second scene value to 100000 must make the saturation label appear
                // after one tick.
                board.SetScene("lux 200 100000");
                Tick(form);
                Assert.True(C<Label>(form, "labFcnSaturation").Visible);
            }
        }

        [Fact]
        public void Settings_are_written_to_both_sensors()
        {
            using (var board = new Board("TSL2771@1", "TSL2771@2"))
            {
                var form = Open();
                // The register input page is selected before any of its controls are changed.
                C<TabControl>(form, "tabInputs").SelectedTab = C<TabPage>(form, "tabInputRegister");
                C<NumericUpDown>(form, "nRegATIME").Value = 200;
                C<NumericUpDown>(form, "nRegWTIME").Value = 250;
                C<CheckBox>(form, "nRegWLONG").Checked = true;
                C<CheckBox>(form, "nRegWEN").Checked = true;
                C<CheckBox>(form, "nRegAIEN").Checked = true;
                C<ComboBox>(form, "nRegAGAIN_X").SelectedIndex = 2;
                C<NumericUpDown>(form, "nRegAPERS").Value = 3;
                Tick(form);
                // T20 sets the interrupt window 25% either side of port 1's CH0. For example, c0 =
                // 1000 gives low threshold 1000 - 250 = 750 and high threshold 1250.
                Ui.Click(form, "bALS_T20_Click");
                byte[] r1 = Regs(form, 1);
                // The first 16 registers, the settings block, must match byte for byte on both
                // ports.
                Assert.Equal(r1.Take(16), Regs(form, 2).Take(16));
                Assert.Equal(new byte[] { 0x1F, 200, 0xFF, 250 }, r1.Take(4));
                int c0 = Sensor(form, 1).Device.C0DATA;
                Assert.Equal(c0 - (c0 >> 2), r1[4] | r1[5] << 8);
                Assert.Equal(c0 + (c0 >> 2), r1[6] | r1[7] << 8);
                // APERS sits in the low nibble of 0x0C, WLONG is bit 1 of 0x0D, and the gain index
                // is the low two bits of 0x0F; index 2 is shown as "16 X".
                Assert.Equal(3, r1[0x0C] & 0x0F);
                Assert.Equal(0x02, r1[0x0D] & 0x02);
                Assert.Equal(2, r1[0x0F] & 0x03);
                Assert.Equal("16 X", Text(form, "tReg_ALS_GAIN"));

                board.SetScene("lux 1000");                        // outside the T20 window
                // The pause gives the parts time to cross the window before bit 4 (0x10) of status
                // register 0x13 is checked on both ports.
                System.Threading.Thread.Sleep(200);
                Assert.Equal(0x10, Regs(form, 1)[0x13] & 0x10);
                Assert.Equal(0x10, Regs(form, 2)[0x13] & 0x10);
                // One click must clear the ALS interrupt bit on both ports.
                Ui.Click(form, "bRegCtlClearALSInt_Click");
                Assert.Equal(0, Regs(form, 1)[0x13] & 0x10);
                Assert.Equal(0, Regs(form, 2)[0x13] & 0x10);

                // Setting the function-page combo text alone rewrites both sensors, with no tick
                // in between.
                C<ComboBox>(form, "nFcnALSTime").Text = "100";
                C<ComboBox>(form, "nFcnALSGain").Text = "8";
                r1 = Regs(form, 1);
                Assert.Equal(r1.Take(16), Regs(form, 2).Take(16));
                // A time of 100 gives register 1 = 219 (256 - 37), and gain "8" gives gain bits 1.
                Assert.Equal(256 - 37, r1[1]);
                Assert.Equal(1, r1[0x0F] & 0x03);

                C<ComboBox>(form, "nRegEnable").SelectedIndex = 0;
                // Enable index 0 must clear bits 0, 1, 3 and 4 (mask 0x1B) of register 0 on both
                // ports.
                Assert.Equal(0, Regs(form, 1)[0] & 0x1B);
                Assert.Equal(0, Regs(form, 2)[0] & 0x1B);
            }
        }

        [Fact]
        public void The_register_page_shows_port_1()
        {
            using (var board = new Board("TSL2771@1", "TSL2771@2"))
            {
                var form = Open();
                board.SetScene("lux 300 50");
                // The register output page is selected before the tick so that the tick fills it
                // from port 1.
                C<TabControl>(form, "tabOutputs").SelectedTab = C<TabPage>(form, "tabOutputRegister");
                Tick(form);
                byte[] r1 = Regs(form, 1);
                Assert.Equal((r1[0x14] | r1[0x15] << 8).ToString(), Text(form, "nRegCh0DATA"));
                // Bytes appear as "x" plus unpadded lowercase hex, so 0x0A shows as "xa".
                Assert.Equal("x" + r1[0x15].ToString("x"), Text(form, "tRegC0DATAH"));
                Assert.Equal("x" + r1[0x16].ToString("x"), Text(form, "tRegC1DATAL"));
                Assert.Equal("x" + r1[0x12].ToString("x"), Text(form, "tRegID"));
                Assert.Equal("ALS OK", Text(form, "tALS_Valid"));
                Assert.Equal("AINT False", Text(form, "tAINT"));
            }
        }

        [Fact]
        public void Port_tools_dump_copy_reinit_and_pause()
        {
            using (var board = new Board("TSL2771@1", "TSL2771@2"))
            {
                var form = Open();
                Ui.Click(form, "bRegReadRaw_Click");
                string hex = String.Concat(Regs(form, 1).Take(16).Select(b => b.ToString("X2") + " "));
                // The first dump line is 16 bytes as two uppercase hex digits each, every one
                // followed by a space.
                Assert.Equal(hex, Text(form, "tRegReadRaw1").Split('\n')[0]);

                Sensor(form, 1).Set_ALS_rTime(100);
                // By effect, bSyncPort2_1 copies port 1's settings into port 2 and bSyncPort1_2
                // copies the other way; nData reads 2 after the two copies.
                Ui.Click(form, "bSyncPort2_1_Click");
                Assert.Equal(100, Regs(form, 2)[1]);
                Sensor(form, 2).Set_ALS_rTime(150);
                Ui.Click(form, "bSyncPort1_2_Click");
                Assert.Equal(150, Regs(form, 1)[1]);
                Assert.Equal("2", Text(form, "nData"));

                // Reinitialising both ports sets register 1 to 238 (256 - 18) on each.
                Ui.Click(form, "bInitPort12_Click");
                Assert.Equal(256 - 18, Regs(form, 1)[1]);
                Assert.Equal(256 - 18, Regs(form, 2)[1]);

                // Pause toggles the poll timer, so a second click turns it back on.
                Ui.Click(form, "bPause_Click");
                Assert.False(C<Timer>(form, "timer1").Enabled);
                Ui.Click(form, "bPause_Click");
                Assert.True(C<Timer>(form, "timer1").Enabled);
            }
        }

        [Fact]
        public void A_light_source_button_logs_one_row_saved_as_csv()
        {
            using (var board = new Board("TSL2771@1", "TSL2771@2"))
            {
                var form = Open();
                Ui.Click(form, "bIncandescent_Click");
                // Four ticks after the button the run is still "Started"; two more finish it with
                // exactly one logged row.
                Tick(form, 4);
                Assert.Equal("Started", Text(form, "nFinished"));
                Tick(form, 2);
                Assert.Equal("1", Text(form, "nLogCount"));
                Assert.Equal("Finished", Text(form, "nFinished"));

                // Ui.Answering supplies this path while the click runs, and the log is saved
                // beside the scene file.
                string csv = Path.Combine(Path.GetDirectoryName(board.Scene), "log.csv");
                Ui.Answering(csv, () => Ui.Click(form, "bLog_Click"));
                string[] rows = File.ReadAllLines(csv);
                // The file holds a header and the one row; the row starts with the quoted DUT
                // marker and names the light source twice.
                Assert.Equal(2, rows.Length);
                Assert.StartsWith("\"DUT(B)-->\",", rows[1]);
                Assert.Equal(2, rows[1].Split(new[] { "Incandescent_TwoPortLux" }, StringSplitOptions.None).Length - 1);

                // the start/stop button logs every tick until the log is full, then saves it and stops
                C<ComboBox>(form, "cbLogSamples").Text = "3";
                // A ComboBox raises TextUpdate only when the user types, so the handler is called
                // by hand to apply the limit of 3.
                Ui.Call(form, "cbLogSamples_TextUpdate", form, EventArgs.Empty);
                Ui.Click(form, "bStartStopLog_Click");
                csv = Path.ChangeExtension(csv, "full.csv");
                Ui.Answering(csv, () => Tick(form, 3));
                // Three ticks fill a three-sample log, which is then saved under the new name as
                // header plus 3 rows and the button reads "Start" again.
                Assert.Equal(4, File.ReadAllLines(csv).Length);
                Assert.Equal("Start", Text(form, "bStartStopLog"));
            }
        }

        [Fact]
        public void The_door_and_DUT_sequence_logs_once_per_DUT()
        {
            using (var board = new Board("TSL2771@1", "TSL2771@2"))
            {
                var form = Open();
                C<ComboBox>(form, "nFcnALSTime").Text = "200";   // full scale 65535: an empty port
                board.SetScene("lux 100 400");                   // door closed
                // Five ticks at the door-closed scene, then one open tick, give the auto sequence
                // its reference readings.
                Tick(form, 5);
                board.SetScene("lux 100 100");                   // door open
                Tick(form);
                C<RadioButton>(form, "rbAutoLED").Checked = true;
                Assert.Equal("Door Open", Text(form, "labAutoState"));

                // Scenes and expected states alternate, so each pass of the loop sets one scene,
                // ticks once and checks the state that follows.
                string[] steps = { "lux 100000 100", "DUT Removed", "lux 0 100", "DUT Inserted",
                                   "lux 100 400", "Door Closed", "lux 100 400", "Waiting" };
                for (int i = 0; i < steps.Length; i += 2)
                {
                    board.SetScene(steps[i]);
                    Tick(form);
                    Assert.Equal(steps[i + 1], Text(form, "labAutoState"));
                }
                Assert.Equal("1", Text(form, "nData"));   // the reference's settings copied to the DUT
                // Five more ticks log exactly one row for the inserted DUT, tagged with the LED
                // source.
                Tick(form, 5);
                Assert.Equal("1", Text(form, "nLogCount"));
                Assert.Equal("LED_TwoPortLux", Sensor(form, 1).m_LogArr[0].Text2);

                board.SetScene("lux 100 100");
                Tick(form);
                Assert.Equal("Door Open", Text(form, "labAutoState"));
                // With a shorter time the full scale drops below 65535, yet a bright scene on port
                // 1 must still register as a removed DUT.
                C<ComboBox>(form, "nFcnALSTime").Text = "25";    // full scale below 65535
                board.SetScene("lux 100000 100");
                Tick(form);
                Assert.Equal("DUT Removed", Text(form, "labAutoState"));
            }
        }

        [Fact]
        public void Auto_mode_chosen_before_any_reference_reading_starts_with_the_door_open()
        {
            using (var board = new Board("TSL2771@1", "TSL2771@2"))
            {
                var form = Open();
                // Only port 2 has been read when auto mode starts; the state begins at "Door
                // Open", and six ticks log nothing.
                Sensor(form, 2).Poll_Light();
                C<RadioButton>(form, "rbAutoFluor").Checked = true;
                Assert.Equal("Door Open", Text(form, "labAutoState"));
                Tick(form, 6);
                Assert.Equal("0", Text(form, "nLogCount"));
            }
        }

        [Fact]
        public void TSL2772_parts_become_TMD2772_modules_with_their_own_controls()
        {
            using (var board = new Board("TSL2772@1", "TSL2772@2"))
            {
                var form = Open();
                // With TSL2772 parts the title and part name change, and port 2's m_iDGF is 20.
                Assert.Equal("TMD2772, TMD2772", form.Text);
                Assert.Equal("TMD27721Ax39 TMD27721Ax39", Text(form, "nPartName"));
                Assert.Equal(20, Sensor(form, 2).m_iDGF);
                C<CheckBox>(form, "cbRegALS_AGL").Checked = true;
                C<CheckBox>(form, "nRegSAI").Checked = true;
                // AGL sets bit 2 of register 0x0D and SAI sets bit 6 of register 0 on port 2.
                Assert.Equal(0x04, Regs(form, 2)[0x0D] & 0x04);
                Assert.Equal(0x40, Regs(form, 2)[0] & 0x40);
            }
            using (new Board("TSL2771@1", "TSL2771@2"))
            {
                var form = Open();
                // Reopening on TSL2771 parts leaves the AGL checkbox disposed and port 1 not
                // marked as a 2772 device.
                Assert.True(C<CheckBox>(form, "cbRegALS_AGL").IsDisposed);
                Assert.False(Sensor(form, 1).m_2772Dev);
            }
        }
    }
}
