/*
 * Runs bench tests for a light sensor from a form. It paints spots or blinks a second monitor,
 * steps the sensor through its gain and integration-time states, logs one reading per step and can
 * also sample a lux meter. Button handlers start each test by calling Clear_All_Tests, resetting
 * the log and setting a test flag. Do_Tests then moves each flagged monitor test forward by one
 * step per call. The tests share the position, diameter, skip counter and log index fields, so
 * starting one test moves these values for the others. The blink test is paced by timer2 ticks
 * instead, and the angular and light box tests move forward on button clicks.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

namespace LorviBex
{
    public partial class cShark_FORM : System.Windows.Forms.Form, IChildClosing
    {
        /// <summary>
        /// Keeps the current logging setting and only clears the log state.
        /// </summary>
        private void Reset_Log()
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Also zeroes m_SkipCount, which paces the spot and aperture tests, so a new test always
        /// waits its full skip count before its first reading.
        /// </summary>
        private void Reset_Log(bool enable)
        {
            m_LineChart.Clear_All_Waves();

            m_Log_Index = 0;
            m_SkipCount = 0;
            nLogCount.Text = "0";
            nTimeSpan.Text = "0";
            mShark_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            UpdateStartStopButton();
        }

        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text holds the LED state: when it reads "LED On" the LED is off, so a
            // click turns it on.
            LED_On(bLED.Text == "LED On");
        }

        private void LED_On(bool state)
        {
            // The label is set to the opposite action of the state just applied, which keeps
            // bLED_Click's text check true to the real state.
            if (state == false)
            {
                bLED.Text = "LED On";
                mShark_Sensor.LedState(false);
            }
            else
            {
                bLED.Text = "LED Off";
                mShark_Sensor.LedState(true);
            }
        }

        private void Init_Tests()
        {
            Monitor2 = new cMonitor2();
            m_Lux_Meter = new cLux_Meter();

            // Do_Tests indexes this buffer with m_Log_Index, so that index must stay below 32000
            // while the lux meter is logging.
            LuxMeter_Log = new double[32000];

            // The off-screen buffer is passed by ref so cMonitor2 can set it up; it is only drawn
            // when a second monitor is present.
            Monitor2.InitMonitor2(ref m_OffScreenMonitor);
            if (Monitor2.Exists) Monitor2.BitBlt(m_OffScreenMonitor);
            Spot_Array_Clear = new ArrayList();
            Spot_Array_IR = new ArrayList();
        }

        private void Do_Tests()
        {
            // log lux meter if enabled
            if (m_Log_LuxMeter)
            {
                // The index does not move here, so this slot is overwritten on every call until a
                // test's Log_Data call increments m_Log_Index.
                LuxMeter_Log[m_Log_Index] = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = LuxMeter_Log[m_Log_Index].ToString() + " Lux";
            }
            if (m_Monitor_Spot_Test) Do_Monitor_Spot_Test();
            if (m_Aperture_Test) Do_Aperture_Test();
        }

        /// <summary>
        /// Leaves m_LightBox_Test and the log itself untouched; only the flags listed here, the
        /// auto gain, timer2 and the LED are reset.
        /// </summary>
        private void Clear_All_Tests()
        {
            m_Blink_Test = false;
            m_Blink_Count = 0;
            m_Monitor_Spot_Test = false;
            m_Inc_All_States = false;
            m_Aperture_Test = false;
            m_Angular_Test = false;
            mShark_Sensor.m_AutoGainALS = false;
            timer2.Enabled = false;
            nRunning.Text = ".....";
            mShark_Sensor.LedState(false);
        }

        // start / stop Lux Meter
        private void bLogLuxMeter_Click(object sender, System.EventArgs e)
        {
            if (m_Log_LuxMeter)
            {
                m_Log_LuxMeter = false;
                m_Lux_Meter.Stop();
                bLogLuxMeter.Text = "Start Lux Meter";
            }
            else
            {
                // The result of Start decides the state; when it fails, the flag stays false and
                // the button keeps its "Start" text.
                m_Log_LuxMeter = m_Lux_Meter.Start();
                if (!m_Log_LuxMeter) return;
                bLogLuxMeter.Text = "Stop Lux Meter";
            }
        }

        /// <summary>
        /// Returns true at once if the meter is already logging. The all-states and light box tests
        /// call it first and stop when it returns false, after a message box.
        /// </summary>
        private bool Start_LuxMeter()
        {
            if (m_Log_LuxMeter == true) return true;
            m_Log_LuxMeter = m_Lux_Meter.Start();
            if (m_Log_LuxMeter == true)
            {
                bLogLuxMeter.Text = "Stop Lux Meter";
                return true;
            }
            else
            {
                MessageBox.Show("Lux Meter didn't start");
                return false;
            }
        }

        private void bCenterPoint_Click(object sender, EventArgs e)
        {

            Clear_All_Tests();
            // Sets a fixed gain of 24 and a 100 ms integration time before showing one spot at the
            // origin for manual alignment.
            mShark_Sensor.Set_ALS_xGain(24);
            mShark_Sensor.Set_ALS_Time_ms(100);
            Reset_Timer();
            Update_States_Display();
            if (Monitor2.Exists) Monitor2.Paint_Spot(0, 0, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            else System.Windows.Forms.MessageBox.Show("Monitor not available");
        }

        private void bPointLightTest_Click(object sender, System.EventArgs e)
        {
            if (!(Monitor2.Exists))
            {
                Clear_All_Tests();
            }
            else
            {
                Clear_All_Tests();
                m_Monitor_Spot_Test = true;
                // The scan starts at the top-left corner of a square spanning -m_Square_Size to
                // +m_Square_Size on both axes.
                m_MX = -m_Square_Size;
                m_MY = -m_Square_Size;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                m_ClearLine = "";
                m_IRLine = "";

                Spot_Array_Clear.Clear();
                Spot_Array_IR.Clear();

                Reset_Log(false);
            }
        }
        /// <summary>
        /// Moves through a raster scan one spot per logged step. With m_Square_Size 10 and
        /// m_Inc_Size 5, X takes the values -10, -5, 0, 5 and 10, then wraps when it reaches 15,
        /// giving five rows of five readings from Y -10 to Y 10.
        /// </summary>
        private void Do_Monitor_Spot_Test()
        {
            UInt16 d0, d1;
            
            if (!(Monitor2.Exists))
            {
                m_Monitor_Spot_Test = false;
            }
            else
            {
                // Starting from 0, the first call only bumps the counter to 1 and returns, and the
                // second call logs, so a reading is taken on every second call.
                if (m_SkipCount++ < 1) return;
                m_SkipCount = 0;

                nData.Text = m_MX.ToString() + " " + m_MY.ToString();
                // Log_Data runs before C0DATA and C1DATA are read, and the values are added to
                // comma-separated strings for the current row.
                mShark_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "Monitor_Spot_Test");
                d0 = mShark_Sensor.Device.C0DATA;
                m_ClearLine = m_ClearLine + d0.ToString() + ",";
                d1 = mShark_Sensor.Device.C1DATA;
                m_IRLine = m_IRLine + d1.ToString() + ",";

                m_MX += m_Inc_Size;

                // When X passes the edge, the finished row strings are stored, the next row begins
                // and nRunning shows the new Y.
                if (m_MX > m_Square_Size)
                {
                    m_MX = -m_Square_Size;
                    m_MY += m_Inc_Size;

                    nRunning.Text = m_MY.ToString();
                    Spot_Array_Clear.Add(m_ClearLine);
                    Spot_Array_IR.Add(m_IRLine);
                    m_ClearLine = "";
                    m_IRLine = "";
                }

                // Once Y passes the edge the scan ends, the spot goes back to the centre and the
                // stored rows are written out. The paint below then draws that centre spot.
                if (m_MY > m_Square_Size)
                {
                    m_Monitor_Spot_Test = false;
                    m_MY = 0;
                    m_MX = 0;
                    Log_Spot("Monitor_Spot_Test");
                }
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            }
        }

        /// <summary>
        /// timer1 is off while the file is built. The file holds the ALS header text first, then
        /// every clear-channel row and then every IR row, and is named after the part name and the
        /// test. If the log index has reached userLogMax, the log restarts with logging on.
        /// </summary>
        private void Log_Spot(string test)
        {
            timer1.Enabled = false;
            ArrayList msg = new ArrayList();
            int n;
            mShark_Sensor.ALS_Data_to_Text(test, m_Log_Index, ref msg);
            for (n = 0; n < Spot_Array_Clear.Count; n++) msg.Add(Spot_Array_Clear[n]);
            for (n = 0; n < Spot_Array_IR.Count; n++) msg.Add(Spot_Array_IR[n]);
            string path_name = mShark_Sensor.Get_PartName() + "_" + test;
            m_Util.Print_String_Array(path_name, msg);
            if (m_Log_Index >= mShark_Sensor.userLogMax) Reset_Log(true);
            timer1.Enabled = true;
        }

        private void nAllStates_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States == true)
            {
                nAllStates.Text = "Do All States";
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                if (!Start_LuxMeter()) return;
                Clear_All_Tests();
                m_Inc_All_States = true;
                nAllStates.Text = "Stop All States";
                nRunning.Text = "Running";
                m_Log_Enable = true;
                // Both steppers are called with true once to start the sweep; Next_State then
                // calls them with false.
                mShark_Sensor.Next_ATime(true);
                mShark_Sensor.Next_AGain(true);
                Update_States_Display();
            }
        }

        /// <summary>
        /// Integration time is the inner loop: gain only advances when Next_ATime returns false,
        /// and the sweep ends, with logging turned off, when both return false. The display and
        /// timer are refreshed in every case.
        /// </summary>
        private void Next_State()
        {
            if (!mShark_Sensor.Next_ATime(false))
                if (!mShark_Sensor.Next_AGain(false))
                {
                    nAllStates.Text = "Do All States";
                    m_Inc_All_States = false;
                    nRunning.Text = ".......";
                    m_Log_Enable = false;
                }
            Update_States_Display();
            Reset_Timer();
        }

        /// <summary>
        /// The first click arms the test at -90 degrees. Each later click logs the current angle
        /// and asks for the next one, 5 degrees further.
        /// </summary>
        private void bAngularTest_Click(object sender, System.EventArgs e)
        {
            if (m_Angular_Test == true)
            {
                Do_Angular_Test();
            }
            else
            {
                Clear_All_Tests();
                m_Angular_Test = true;
                Reset_Log(false);
                m_Angle = -90;
                bAngularTest.Text = "Set to " + m_Angle.ToString() + "deg";
                nData.Text = m_Angle.ToString();
                nRunning.Text = "Running";
            }
        }
        private void Do_Angular_Test()
        {
            bool iSaturated;

            iSaturated = mShark_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "Angular_Test");
            nLogCount.Text = m_Log_Index.ToString();
            // Readings are taken at -90, -85 and so on up to 90, 37 in all; the step to 95 ends
            // the test and saves the log.
            m_Angle += 5;
            if (m_Angle > 90)
            {
                m_Angular_Test = false;
                nRunning.Text = ".....";
                bAngularTest.Text = "Angular Test";
                Save_Log_Data("Angular Test");
            }
            else
            {
                bAngularTest.Text = "Set to " + m_Angle.ToString() + " Deg";
                nData.Text = m_Angle.ToString();
            }
        }

        private void bApertureTest_Click(object sender, System.EventArgs e)
        {
            if (!(Monitor2.Exists))
            {
                Clear_All_Tests();
            }
            else
            {
                Clear_All_Tests();
                m_Aperture_Test = true;
                // The spot stays centred at (0,0) and only its diameter grows.
                m_Diameter = m_Spot_Size;
                m_MX = 0;
                m_MY = 0;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Reset_Log(false);
                nRunning.Text = "Running";
            }
        }
        private void Do_Aperture_Test()
        {

            // The counter must reach 4 before a reading is taken, so one reading is logged every
            // fifth call.
            if (m_SkipCount++ < 4) return;
            m_SkipCount = 0;
            nData.Text = m_Diameter.ToString();
            mShark_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "Aperture_Test");
            m_Diameter += m_Spot_Size;
            // With m_Spot_Size 10 and m_Square_Size 50, readings are logged for diameters 10
            // through 90. The step to 100 ends the test, draws the small spot again and saves the
            // log.
            if (m_Diameter >= (m_Square_Size * 2))
            {
                m_Aperture_Test = false;
                m_Diameter = m_Spot_Size;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Save_Log_Data("Aperture_Test");
            }
            else Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);
        }

        private void bBlinkTest_Click(object sender, System.EventArgs e)
        {
            // Clicking during the test sets the count to zero and the phase to off, so
            // Next_Blink_Test skips at once to the next, faster stage.
            if (m_Blink_Count > 0)
            {
                m_Blink_Count = 0;
                m_Blink_On = false;
                Next_Blink_Test();
            }
            else
            {
                Clear_All_Tests();
                m_Blink_Test = true;
                Blink_Screen(true);
                Reset_Log(true);
                timer2.Interval = 3200;
                nData.Text = timer2.Interval.ToString();
                timer2.Enabled = true;
                m_Blink_On = true;
                m_Blinks = 1;
                m_Blink_Count = m_Blinks;
                nRunning.Text = "Running";
            }
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            if (m_Blink_Test) Next_Blink_Test();
        }

        /// <summary>
        /// Each call flips the screen. A stage lasts m_Blinks off/on pairs; then the interval
        /// halves and the blink count doubles. From 3200 ms the stages run 1600, 800, 400, 200,
        /// 100, 50 and 25, and integer halving of 25 gives 12, which is below 25 and ends the test.
        /// Returns true only on that final call.
        /// </summary>
        private bool Next_Blink_Test()
        {

            if (m_Blink_On)
            {
                m_Blink_On = false;
                Blink_Screen(false);
                return false;
            }
            else
            {
                m_Blink_On = true;
                Blink_Screen(true);
                if (--m_Blink_Count > 0) return false;
                timer2.Interval = (timer2.Interval / 2);

                nData.Text = timer2.Interval.ToString() + " On";
                m_Blinks = (m_Blinks * 2);
                m_Blink_Count = m_Blinks;
                if (timer2.Interval < 25)
                {
                    timer2.Enabled = false;
                    m_Blink_Test = false;
                    m_Blink_Count = 0;
                    Save_Log_Data("Blink_Test");
                    return true;
                }
                else return false;
            }
        }

        /// <summary>
        /// The button's background mirrors the second monitor's colour, and nData shows the current
        /// interval and phase.
        /// </summary>
        private void Blink_Screen(bool white)
        {
            if (white == true)
            {
                Monitor2.Monitor2.BackColor = System.Drawing.Color.White;
                bBlinkTest.BackColor = System.Drawing.Color.White;
                nData.Text = timer2.Interval.ToString() + " On";
            }
            else
            {
                Monitor2.Monitor2.BackColor = System.Drawing.Color.Black;
                bBlinkTest.BackColor = System.Drawing.Color.Black;
                nData.Text = timer2.Interval.ToString() + " Off";
            }
        }

        private void bLightBoxTest_Click(object sender, System.EventArgs e)
        {
            // The lux meter must be running for every click, whether it arms the test or moves it
            // forward.
            if (!Start_LuxMeter()) return;

            if (m_LightBox_Test == true)
            {
                Do_LightBox_Test();
            }
            else
            {
                Clear_All_Tests();
                m_LightBox_Test = true;
                Reset_Log(false);
                m_LightBox = 0;
                bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
                nData.Text = m_LightBox.ToString();
                nRunning.Text = "Running";
            }
        }

        private void Do_LightBox_Test()
        {
            bool iSaturated;
            // The light box label from the button is logged as the comment instead of nComments.
            iSaturated = mShark_Sensor.Log_Data(m_Log_Index++, nData.Text, bLightBoxTest.Text, "LightBox_Test");
            nLogCount.Text = m_Log_Index.ToString();
            m_LightBox++;
            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            nData.Text = m_LightBox.ToString();

            // The sequence ends when the label for the next index matches the label that
            // Light_Box_Text gives for -1.
            if (bLightBoxTest.Text == m_Util.Light_Box_Text(-1))
            {
                m_LightBox_Test = false;
                nRunning.Text = ".....";
                nData.Text = ".";
                Save_Log_Data("LightBox_Test");
            }
        }

        private void dudYRange_SelectedItemChanged(object sender, System.EventArgs e)
        {
            // Convert.ToInt32 throws if the selected text is not an integer; the chart's Y axis
            // always starts at 0.
            int d = Convert.ToInt32(dudYRange.Text);
            m_LineChart.SetScaleY(0, d);
            tScale.Text = dudYRange.Text;
        }

        private void bReset_Click(object sender, System.EventArgs e)
        {
            // After a sensor reset the input tab is refreshed and the log is cleared with logging
            // turned off.
            mShark_Sensor.SoftwareReset();
            UpdateDisplayedInputTab();
            m_Log_Enable = false;
            Reset_Log(m_Log_Enable);
            UpdateStartStopButton();
        }

        private void chClearLine_CheckedChanged(object sender, System.EventArgs e)
        {
            // Each check box shows or hides its wave on the chart.
            m_LineChart.Enable_Wave(m_Plot_Clear_Wave, chClearLine.Checked);
        }

        private void chIRLine_CheckedChanged(object sender, System.EventArgs e)
        {
            m_LineChart.Enable_Wave(m_Plot_IR_Wave, chIRLine.Checked);
        }

        private void chLuxLine_CheckedChanged(object sender, System.EventArgs e)
        {
            m_LineChart.Enable_Wave(m_Plot_Lux_Wave, chLuxLine.Checked);
        }

        private void cShark_FORM_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Tells the owner, if one has subscribed, that this form has closed.
            if (CloseNotifier != null) CloseNotifier(this);
        }
    }
}
