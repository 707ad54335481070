/*
 * Opens the mux demo windows against a simulated board and polls them by hand. Open writes two
 * entries into the board's linked list, finds the device on port 1, checks it is flagged as behind
 * a mux, sets the mux address and shows the window. Each test then sets a prox or lux scene that
 * lists one value per mux channel and calls timer1_Tick by name, so every poll runs synchronously.
 * The checks read switch colours, slider and text values, and the LED bitmask the board holds in
 * register 8.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// The mux demos of the TSL2771 window: a mux at 0x77 on port 1 with a prox sensor on each
    /// of its 8 channels, opened as Open_Device_Form opens them once the board holds the code.
    /// </summary>
    public class MuxDemoTests
    {
        /// <summary>
        /// The demo code is the second linked-list entry written, and Ui.Find must report it as
        /// PartName with the mux flag set.
        /// </summary>
        static cTSL2771_FORM Open(string code, Demo_sFlags flags)
        {
            var mgr = new cPELNEZA_Device_Mgr_App();
            Assert.True(mgr.Open_HID_EVM(IntPtr.Zero));
            byte entries = 0;
            Assert.True(mgr.Write_EVM_LinkedList(ref entries, "123456"));
            Assert.True(mgr.Write_EVM_LinkedList(ref entries, code));
            sEVM_ID evm;
            var id = Ui.Find(1, out evm);
            Assert.True(id.Flags.TI2CMux);
            Assert.Equal(code, id.PartName);
            id.Flags.TI2CMux_Add = 0x77;                      // the device manager's mux list, index 7
            var form = new cTSL2771_FORM(id, evm, 0, flags);
            form.SetChildClosingNotifier(f => { });
            form.Show();
            return form;
        }

        static void Tick(Form form, int n = 1)
        {
            // Calls the timer handler n times directly, so the number of polls is exact whatever
            // the timer's interval.
            for (int i = 0; i < n; i++) Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
        }

        static string Text(Form form, string control) { return Ui.Get<Control>(form, control).Text; }

        static cTSL2771_APP Sensor(Form form) { return Ui.Get<cTSL2771_APP>(form, "mTSL2771_Sensor"); }

        static Color Switch(Form form, int i) { return Ui.Get<Button>(form, "Switch" + i).BackColor; }

        /// <summary>The optical-switch LED driver's bitmask (reg 8) as the board holds it.</summary>
        static byte Leds(Form form) { return Sensor(form).Read_OpticalSwitch_White_LED(8); }

        [Fact]
        public void OpticalSwitch8_shows_the_channels_and_lights_the_pressed_switch()
        {
            using (var board = new Board("MUX@1"))
            {
                var form = Open("OpticalSwitch8", new Demo_sFlags { OpticalSwitch8_Enabled = true });
                Assert.Equal("Optical Switch", form.Text);
                Assert.True(Sensor(form).Gang_Enable);
                Assert.Equal(0xFF, Leds(form));                 // Init_OpticalSw_Gang_All: all on

                // slider: each channel's level colours its switch
                board.SetScene("prox 0 0 600 800 0 0 0 0");
                Tick(form);
                Assert.Equal(800, Ui.Get<TrackBar>(form, "trackBar3").Value);
                Assert.Equal("600", Text(form, "nProx2"));
                Assert.Equal(Color.Red, Switch(form, 3));
                Assert.Equal(Color.Gray, Switch(form, 2));
                Assert.Equal(Color.White, Switch(form, 0));
                Assert.Equal(0x08, Leds(form));

                // switch 2: a push held past 10 polls turns red; moving away clears it
                var alg = Ui.Get<ComboBox>(form, "cbOpticalSwitchAlgorithm");
                alg.SelectedIndex = 3;
                board.SetScene("prox 0 0 0 0 0 800 0 0");
                // The first poll with channel 5 at 800 shows grey; eleven more pass the 10-poll
                // hold, turning it red and setting bit 5 (0x20).
                Tick(form);
                Assert.Equal(Color.Gray, Switch(form, 5));
                Tick(form, 11);
                Assert.Equal(Color.Red, Switch(form, 5));
                Assert.Equal(0x20, Leds(form) & 0x20);
                board.SetScene("prox 0");
                Tick(form);
                Assert.Equal(Color.White, Switch(form, 5));

                // switch: a push held half a second turns red
                alg.SelectedIndex = 1;
                board.SetScene("prox 0 800");
                Tick(form);
                // The 600 ms sleep between two polls exceeds the half second, so channel 1 is red
                // on the second poll.
                System.Threading.Thread.Sleep(600);
                Tick(form);
                Assert.Equal(Color.Red, Switch(form, 1));

                // switch slider: channels 2..5 coloured after the blocking check
                alg.SelectedIndex = 2;
                board.SetScene("prox 0 0 0 0 600");
                Tick(form);
                Assert.Equal(Color.Gray, Switch(form, 4));
                form.Close();
            }
        }

        [Fact]
        public void Gesture_sweeps_across_the_channels_give_their_events()
        {
            using (var board = new Board("MUX@1"))
            {
                // Both variants run on one board, each opening its own window and closing it at
                // the end of the loop.
                foreach (var g4 in new[] { true, false })
                {
                    var form = Open(g4 ? "Gesture4" : "Gesture3", new Demo_sFlags { Gesture4_Enabled = g4, Gesture3_Enabled = !g4 });
                    Assert.Equal("Gesture", form.Text);
                    Ui.Click(form, "bClearText_Click");          // show gesture events, not buttons
                    var display = Ui.Get<cGestureDisplay>(form, "mGesture3_Display");
                    // xoff is sampled before the sweep so the pan can be checked after it.
                    int xoff = Ui.Get<int>(display, "xoff");
                    // bottom-left pad, then bottom-right: Gesture4 maps them to channels 0, 5;
                    // Gesture3 to 1, 6
                    string left = g4 ? "prox 1023" : "prox 0 1023", right = g4 ? "prox 0 0 0 0 0 1023" : "prox 0 0 0 0 0 0 1023";
                    var pads = new System.Collections.Generic.List<int>();
                    foreach (string scene in new[] { left, "prox 0", right, "prox 0" })
                    {
                        board.SetScene(scene);
                        Tick(form);
                        // Encodes bar 6 as tens and bar 7 as units, so 70 means bar 6 at 7 and bar
                        // 7 at 0.
                        pads.Add(Ui.Get<TrackBar>(form, "GtrackBar6").Value * 10 + Ui.Get<TrackBar>(form, "GtrackBar7").Value);
                    }
                    Assert.Equal(new[] { 70, 0, 7, 0 }, pads);   // left-bottom, then right-bottom at 1023 / 128
                    // Line endings are normalised to CRLF so the check holds whichever ending the
                    // box uses; the sweep gives exactly one LR event.
                    Assert.Equal("LR Event\r\n", Text(form, "nGesText").Replace("\n", "\r\n").Replace("\r\r", "\r"));
                    Assert.True(Ui.Get<int>(display, "xoff") < xoff);   // the picture pans
                    Assert.NotNull(display.Monitor1.BackgroundImage);     // and the monitors keep it
                    display.Monitor1.Close();
                    if (display.Monitor2Exists) display.Monitor2.Close();
                    form.Close();
                }
            }
        }

        [Fact]
        public void Track5_reads_the_lux_of_five_channels_past_the_10_bit_clamp()
        {
            using (var board = new Board("MUX@1"))
            {
                var form = Open("Track5", new Demo_sFlags { Track5_Enabled = true });
                Assert.Equal("Light Tracker", form.Text);
                board.SetScene("lux 200");
                Tick(form);
                for (int i = 0; i < 5; i++)
                    Assert.InRange(double.Parse(Text(form, "nLux" + i), CultureInfo.InvariantCulture), 190, 210);
                Assert.InRange(double.Parse(Text(form, "nAvgLux"), CultureInfo.InvariantCulture), 425, 470);
                Assert.Equal("90", Text(form, "nElevation"));  // the same light on every channel
                var canvas = Ui.Get<PictureBox>(form, "pbTrack_Canvas").Image;
                board.SetScene("lux 0 100 100 100 100 300");  // channel 5 the brightest: toward 270
                Tick(form);
                // Reading Width of a disposed System.Drawing image throws ArgumentException, which
                // shows the earlier canvas was disposed.
                Assert.Throws<ArgumentException>(() => canvas.Width);   // the last poll's canvas is released
                Assert.Equal("270", Text(form, "nAzimuth"));
                Assert.Equal("27", Text(form, "nElevation"));
                Assert.NotNull(Ui.Get<PictureBox>(form, "pbTrack_Canvas").Image);
                form.Close();
            }
        }

        [Fact]
        public void Embedded_poll_and_gang_enable_choose_how_the_channels_are_read()
        {
            using (var board = new Board("MUX@1"))
            {
                var form = Open("OpticalSwitch8", new Demo_sFlags { OpticalSwitch8_Enabled = true });
                Assert.True(Sensor(form).Embedded_Gang);
                Ui.Get<CheckBox>(form, "cbEmbeddedPoll").Checked = false;   // mux switched per channel
                Assert.False(Sensor(form).Embedded_Gang);
                // With the mux switched per channel, channel 6 still reads its 700.
                board.SetScene("prox 0 0 0 0 0 0 700");
                Tick(form);
                Assert.Equal("700", Text(form, "nProx6"));

                Ui.Get<CheckBox>(form, "cbGangEnable").Checked = false;     // the single part is polled
                Assert.False(Sensor(form).Gang_Enable);
                // With gang disabled, nProx6 keeps the 700 although the scene now sets channel 6
                // to 300.
                board.SetScene("prox 0 0 0 0 0 0 300");
                Tick(form);
                Assert.Equal("700", Text(form, "nProx6"));
                form.Close();
            }
        }
    }
}
