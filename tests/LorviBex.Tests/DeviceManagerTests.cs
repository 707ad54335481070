/*
 * Drives the device manager window the way the program starts it. Start runs the startup with "No"
 * as the answer, then shows the form. Tests set combo boxes and check boxes by control name, then
 * call click handlers through Ui, and they read the child window list from mChildFormList. Each
 * test closes every window inside the Board's using block, so the board is still running while the
 * windows shut down. Later assertions often depend on earlier steps in the same test, such as
 * codes set or a reset done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// The device manager window, started as Program.Main starts it.
    /// </summary>
    public class DeviceManagerTests
    {
        static cPELNEZA_Device_Mgr_FORM Start()
        {
            cPELNEZA_Device_Mgr_FORM mgr = new cPELNEZA_Device_Mgr_FORM();
            // Startup runs before Show, and the tests expect it to fill nFW, tEVM_ID, nStatus and
            // the window list before the form appears.
            Ui.Answering("No", () => mgr.cPELNEZA_Device_Mgr_Startup());
            mgr.Show();
            return mgr;
        }

        static List<Form> Windows(cPELNEZA_Device_Mgr_FORM mgr) { return Ui.Get<List<Form>>(mgr, "mChildFormList"); }

        static string Text(Form form, string control) { return Ui.Get<Control>(form, control).Text; }

        static void Close(cPELNEZA_Device_Mgr_FORM mgr)
        {
            // Child windows are closed first, then the manager itself. This lets the next Start in
            // the same test begin with no windows left over.
            mgr.Close_All();
            mgr.Close();
        }

        static void Set_Code(cPELNEZA_Device_Mgr_FORM mgr, string code)
        {
            // The code is typed into the combo box text, which the handler reads, and is then
            // applied under a "No" answer.
            Ui.Get<ComboBox>(mgr, "cbPassword").Text = code;
            Ui.Answering("No", () => Ui.Click(mgr, "bSet_Password_Click"));
        }

        static void Force(cPELNEZA_Device_Mgr_FORM mgr, string type)
        {
            // Forcing uses the selected item of cbDeviceType. Setting an item the list lacks
            // leaves the selection as it was.
            Ui.Get<ComboBox>(mgr, "cbDeviceType").SelectedItem = type;
            Ui.Answering("No", () => Ui.Click(mgr, "bForce_Click"));
        }

        [Fact]
        public void Start_finds_the_board_and_opens_a_window_per_part()
        {
            using (new Board("TSL2771@1", "TCS3771@2"))
            {
                var mgr = Start();
                Assert.Equal("FW Ver 1.0.14\nDemo Ver 1.2.3", Text(mgr, "nFW"));
                // The EVM ID is the serial written on first connection: at least ten digits.
                Assert.Matches(@"^EVM ID \d{10,}$", Text(mgr, "tEVM_ID"));
                Assert.Equal("2 Devices Found", Text(mgr, "nStatus"));
                Assert.Equal("", Text(mgr, "tPasswords"));
                var windows = Windows(mgr);
                Assert.IsType<cTSL2771_FORM>(windows[0]);
                Assert.IsType<cTCS3771_FORM>(windows[1]);
                Assert.NotEqual(windows[0].Location, windows[1].Location);   // cascaded

                // the serial written on first connection stays
                string id = Text(mgr, "tEVM_ID");
                Close(mgr);
                mgr = Start();
                // The second start reads the serial back from the board instead of writing a new
                // one.
                Assert.Equal(id, Text(mgr, "tEVM_ID"));
                Close(mgr);
            }
        }

        [Fact]
        public void Start_tells_no_board_no_parts_and_parts_no_window_takes()
        {
            Environment.SetEnvironmentVariable("MB2_HID_DEVICE", "/nonexistent/hidraw");
            var mgr = Start();
            // With no board, the expected text keeps its trailing space.
            Assert.Equal("No_HID ", Text(mgr, "nFW"));
            Assert.Equal("No Devices", Text(mgr, "nStatus"));
            Close(mgr);

            // A board with no parts answers but lists nothing.
            using (new Board())
            {
                mgr = Start();
                Assert.Equal("No Devices", Text(mgr, "nStatus"));
                Close(mgr);
            }
            using (new Board("TMD2571@1"))
            {
                mgr = Start();
                // A TMD2571 is found but has no window, so the status says so and the list stays
                // empty.
                Assert.Equal("No Released Devices", Text(mgr, "nStatus"));
                Assert.Empty(Windows(mgr));
                Close(mgr);
            }
        }

        [Fact]
        public void Reset_reads_again_and_reopens_with_the_next_sequence_number()
        {
            using (new Board("TSL2771@1"))
            {
                var mgr = Start();
                Form first = Windows(mgr).Single();
                Ui.Answering("No", () => Ui.Click(mgr, "bReset_Click"));
                // One reset moves the sequence number to 2.
                Assert.Equal("2", Text(mgr, "nSeq_Num"));
                // The old window is disposed, not just hidden, before the new one is opened.
                Assert.True(first.IsDisposed);
                Assert.IsType<cTSL2771_FORM>(Windows(mgr).Single());
                Assert.Equal("1 Devices Found", Text(mgr, "nStatus"));
                Close(mgr);
            }
        }

        [Fact]
        public void Forcing_a_device_type_opens_its_window_as_far_as_the_codes_allow()
        {
            using (new Board("TSL2771@1"))
            {
                var mgr = Start();
                var opens = new Dictionary<string, Type>
                {
                    { "TSL2581", typeof(cTSL2581_FORM) }, { "TSL2571", typeof(cTSL2771_FORM) },
                    { "TSL2771", typeof(cTSL2771_FORM) }, { "TMD2771", typeof(cTSL2771_FORM) },
                    { "TCS3771", typeof(cTCS3771_FORM) }, { "TCS3471", typeof(cTCS3771_FORM) },
                    { "TCS3414", typeof(cTCS3414_FORM) }, { "TMD3782", typeof(cTCS3771_FORM) },
                    { "TMD2671", typeof(cTSL2771_FORM) },
                };
                // Single() also proves that each forced window replaces the one before it.
                foreach (var type in opens)
                {
                    Force(mgr, type.Key);
                    Assert.IsType(type.Value, Windows(mgr).Single());
                }

                // without the codes nothing opens, nor with nothing selected
                foreach (string type in new[] { "TSL2772", "TSL2572", "TSL2672", "TSL4531", "EVM2", ".", "..", "TwoPortLux1" })
                {
                    Force(mgr, type);
                    Assert.Empty(Windows(mgr));
                }
                // A null selection is clicked directly, with no answer set up, and nothing may
                // open.
                Ui.Get<ComboBox>(mgr, "cbDeviceType").SelectedItem = null;
                Ui.Click(mgr, "bForce_Click");
                Assert.Empty(Windows(mgr));

                // After Proprietary is set, the types that opened nothing above now open the
                // windows listed here.
                Set_Code(mgr, "Proprietary");
                var unlocked = new Dictionary<string, Type>
                {
                    { "TSL2772", typeof(cTSL2771_FORM) }, { "TSL2572", typeof(cTSL2771_FORM) },
                    { "TSL2672", typeof(cTSL2771_FORM) }, { "TSL4531", typeof(cTSL4531_FORM) },
                    { "EVM2", typeof(cEVM2_FORM) }, { ".", typeof(cCM3231_FORM) }, { "..", typeof(cCM36651_FORM) },
                };
                foreach (var type in unlocked)
                {
                    Force(mgr, type.Key);
                    Assert.IsType(type.Value, Windows(mgr).Single());
                }
                // the demos go through the mux
                foreach (string type in new[] { "OpticalSwitch8", "Gesture3", "Gesture4", "Track5" })
                {
                    Force(mgr, type);
                    // Each demo opens a TSL2771 window whose active device carries the TI2CMux
                    // flag.
                    Assert.True(Ui.Get<cTSL2771_APP>(Windows(mgr).Single(), "mTSL2771_Sensor").MB2_API.Active_Device.Flags.TI2CMux);
                }
                // a plain part after a demo opens without the demo
                Force(mgr, "TSL2771");
                // The demo flag from Track5 must not carry over to a plain part forced next.
                Assert.False(Ui.Get<Demo_sFlags>(Windows(mgr).Single(), "mDemo_Flags").Track5_Enabled);

                Close(mgr);
            }
        }

        [Fact]
        public void The_firmware_button_and_the_lux_meter_button_read_again()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var mgr = Start();
                // nFW is cleared first, so the expected text can only come from the button
                // handler.
                Ui.Get<Control>(mgr, "nFW").Text = "";
                Ui.Click(mgr, "bGetFWVersion_Click");
                Assert.Equal("FW Ver 1.0.14\nDemo Ver 1.2.3", Text(mgr, "nFW"));

                board.SetScene("lux 321");
                Ui.Click(mgr, "bRead_LuxMeter_Click");
                // The button shows the meter's reading from the scene file as "321 Lux".
                Assert.Equal("321 Lux", Text(mgr, "bRead_LuxMeter"));
                Close(mgr);
            }
        }

        [Fact]
        public void Unlock_codes_are_set_listed_cleared_and_take_effect()
        {
            // Two TSL2771 parts on ports 1 and 2 and a mux on port 3 give the two-port code and
            // the demo codes the hardware they need.
            using (new Board("TSL2771@1", "TSL2771@2", "MUX@3"))
            {
                var mgr = Start();
                Assert.False(Ui.Get<bool>(mgr, "m_Preliminary"));
                Set_Code(mgr, "Preliminary");
                Assert.True(Ui.Get<bool>(mgr, "m_Preliminary"));
                Set_Code(mgr, "Proprietary");
                Assert.True(Ui.Get<bool>(mgr, "m_Proprietary"));
                // The Proprietary code is expected to make the window resizable.
                Assert.Equal(FormBorderStyle.Sizable, mgr.FormBorderStyle);
                Set_Code(mgr, "Demo");
                Assert.True(Ui.Get<CheckBox>(mgr, "cbDebugMsg_Enabled").Checked);
                Set_Code(mgr, "LongDist");
                Assert.True(Ui.Get<Demo_sFlags>(mgr, "mDemo_Flags").LongDist_Enabled);
                Set_Code(mgr, "DebugTest");
                Assert.True(Ui.Get<CheckBox>(mgr, "cbTestTabs_Enabled").Checked);
                // All five codes are stored in the order they were set.
                Assert.Equal("Preliminary\n\rProprietary\n\rDemo\n\rLongDist\n\rDebugTest\n\r", Text(mgr, "tPasswords"));

                // one code cleared; it stays off after a restart
                Ui.Get<ComboBox>(mgr, "cbPassword").Text = "Proprietary";
                Ui.Click(mgr, "bClear_Password_Click");
                Assert.DoesNotContain("Proprietary", Text(mgr, "tPasswords"));
                Close(mgr);
                mgr = Start();
                // After the restart, the flags come back from the codes stored on the board.
                // Proprietary stays off while Preliminary is still on.
                Assert.False(Ui.Get<bool>(mgr, "m_Proprietary"));
                Assert.True(Ui.Get<bool>(mgr, "m_Preliminary"));

                // the two-port code opens one window for ports 1 and 2 from the next reset
                Set_Code(mgr, "TwoPortLux1");
                Ui.Answering("No", () => Ui.Click(mgr, "bReset_Click"));
                // The two-port code takes effect only at the reset. A cEVM2_FORM may also be open,
                // so the lookup skips it.
                Assert.IsType<cTwoPortLux_FORM>(Windows(mgr).Single(w => !(w is cEVM2_FORM)));
                Set_Code(mgr, "Clear");
                Assert.Equal("", Text(mgr, "tPasswords"));

                // a demo code reopens on the mux
                foreach (string code in new[] { "OpticalSwitch8", "Gesture3", "Gesture4", "Track5" })
                {
                    Set_Code(mgr, code);
                    // The list holds only the current code, which shows that the "Clear" at the
                    // end of the last pass emptied it.
                    Assert.Equal(code + "\n\r", Text(mgr, "tPasswords"));
                    Form demo = Windows(mgr).Single(w => !(w is cEVM2_FORM));
                    Assert.True(Ui.Get<cTSL2771_APP>(demo, "mTSL2771_Sensor").MB2_API.Active_Device.Flags.TI2CMux);
                    Set_Code(mgr, "Clear");
                }
                Close(mgr);
            }
        }

        [Fact]
        public void The_hidden_button_unlocks_preliminary_parts_then_asks_for_a_code()
        {
            using (new Board("TSL2771@1"))
            {
                var mgr = Start();
                // Three clicks set m_Preliminary.
                for (int i = 0; i < 3; i++) Ui.Click(mgr, "bPassword_Click");
                Assert.True(Ui.Get<bool>(mgr, "m_Preliminary"));
                // Nothing is stored on the board at this point.
                Assert.Equal("", Text(mgr, "tPasswords"));   // for this session only
                Ui.Click(mgr, "bPassword_Click");

                // A WinForms timer ticks on the UI message loop. It fills each open cPassword box
                // with the code while the click below waits on the dialog.
                var timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    foreach (cPassword dialog in Application.OpenForms.OfType<cPassword>().ToArray())
                        Ui.Get<TextBox>(dialog, "tbPassword").Text = "Proprietary\n";   // Return, as Mono's box ends it
                };
                timer.Start();
                // This click is expected to show the cPassword dialog that the timer answers.
                Ui.Click(mgr, "bPassword_Click");
                timer.Stop();
                Assert.True(Ui.Get<bool>(mgr, "m_Proprietary"));
                // After the dialog, both codes are stored on the board, with Proprietary first.
                Assert.Equal("Proprietary\n\rPreliminary\n\r", Ui.Get<cPELNEZA_Device_Mgr_App>(mgr, "mDevice_Mgr").LinkedList_Get_Passwords());
                Close(mgr);
            }
        }

        [Fact]
        public void The_check_boxes_reach_the_windows()
        {
            using (new Board("TSL2771@1"))
            {
                var mgr = Start();
                // The sequence number stays hidden until test tabs are checked.
                Assert.False(Ui.Get<Control>(mgr, "nSeq_Num").Visible);
                Ui.Get<CheckBox>(mgr, "cbTestTabs_Enabled").Checked = true;
                Assert.True(Ui.Get<Control>(mgr, "nSeq_Num").Visible);
                Ui.Get<CheckBox>(mgr, "cbDebugMsg_Enabled").Checked = true;
                Ui.Get<CheckBox>(mgr, "cbDemoEnabled").Checked = true;
                // The reset reopens the windows, and the check box states are passed into the new
                // ones.
                Ui.Answering("No", () => Ui.Click(mgr, "bReset_Click"));

                Assert.Single(Windows(mgr).OfType<cEVM2_FORM>());
                var flags = Ui.Get<Demo_sFlags>(Windows(mgr).OfType<cTSL2771_FORM>().Single(), "mDemo_Flags");
                Assert.True(flags.Test_Tabs_Enabled && flags.Debug_Msg_Enabled && flags.Demo_Enabled);
                // One reset earlier in this test gives sequence number 2 in the window's flags.
                Assert.Equal(2, flags.Seq_Num);

                // a window closed by the user leaves the list
                Windows(mgr).OfType<cTSL2771_FORM>().Single().Close();
                // Closing a window directly, outside Close_All, removes it from mChildFormList,
                // leaving only the cEVM2_FORM.
                Assert.IsType<cEVM2_FORM>(Windows(mgr).Single());
                Close(mgr);
            }
        }
    }
}
