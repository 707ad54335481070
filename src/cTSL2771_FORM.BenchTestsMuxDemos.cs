/*
 * Runs bench measurements and multi-channel demos for a light and proximity sensor from a Windows
 * form, using a second monitor as a light source. Button handlers clear any running test, set a
 * mode flag and reset the log. The matching Do_ step methods then advance one step per call, log a
 * sample through mTSL2771_Sensor, and call Save_Log_Data or Log_Spot when the sweep ends. The gang
 * routines read one word per channel from up to eight sensors selected by a mask and turn each
 * reading into a level by dividing it by 256. Those levels drive trackbars, labels, switch buttons
 * and their white LEDs. Fields such as m_MX, m_MY, m_Log_Index, m_SkipCount and the OSB record
 * carry state between calls.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;
using System.Threading;

namespace LorviBex
{
    public partial class cTSL2771_FORM : Form, IChildClosing
    {
        #region Lux Meter
        /// <summary>
        /// Toggles lux meter logging. The flag becomes true only when m_Lux_Meter.Start reports
        /// success, so a failed start leaves the flag false and the button text unchanged.
        /// </summary>
        private void bLogLuxMeter_Click_1(object sender, EventArgs e)
        {
            if (m_Log_LuxMeter)
            {
                m_Log_LuxMeter = false;
                m_Lux_Meter.Stop();
                bLogLuxMeter.Text = "Start Lux Meter";
            }
            else
            {
                m_Log_LuxMeter = m_Lux_Meter.Start();
                if (!m_Log_LuxMeter) return;
                bLogLuxMeter.Text = "Stop Lux Meter";
            }
        }

        /// <summary>
        /// Returns true at once if the meter is already logging, so tests that need it can call
        /// this on every click without restarting it. On a failed start it shows a message box and
        /// returns false, and its callers then return without starting their test.
        /// </summary>
        private bool Start_LuxMeter()
        {
            if (m_Log_LuxMeter)
                return true;

            m_Log_LuxMeter = m_Lux_Meter.Start();
            if (m_Log_LuxMeter)
            {
                bLogLuxMeter.Text = "Stop Lux Meter";
                return true;
            }

            MessageBox.Show("Lux Meter didn't start");
            return false;
        }
        #endregion

        #region Center Button
        /// <summary>
        /// Stops any running test, sets ALS gain 16 and time 100000 us, and paints a spot at offset
        /// (0,0), the same position the scan tests use as the middle of the square.
        /// </summary>
        private void bCenterPoint_Click(object sender, EventArgs e)
        {
            Clear_All_Tests();
            mTSL2771_Sensor.Set_ALS_xGain(16);
            mTSL2771_Sensor.Set_ALS_Time_us(100000u);
            Reset_Timer();
            Update_States_Display();
            if (Monitor2.Exists)
                Monitor2.Paint_Spot(0, 0, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            else
                MessageBox.Show("Monitor not available");
        }
        #endregion

        #region Light Spot Test
        /// <summary>
        /// Starts the raster spot scan at the corner (-S/2, -S/2), where S is m_Square_Size, and
        /// empties the row strings and lists that Log_Spot writes out at the end. Without a second
        /// monitor it only clears the tests, and nothing is started.
        /// </summary>
        private void bPointLightTest_Click_1(object sender, EventArgs e)
        {
            if (!Monitor2.Exists)
            {
                Clear_All_Tests();
                return;
            }
            Clear_All_Tests();
            m_Monitor_Spot_Test = true;
            m_MX = -m_Square_Size / 2;
            m_MY = -m_Square_Size / 2;
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            m_ClearLine = "";
            m_IRLine = "";
            Spot_Array_Clear.Clear();
            Spot_Array_IR.Clear();
            Reset_Log(false);
        }

        /// <summary>
        /// One scan step: it logs a sample for the spot painted on the previous step, appends the
        /// two channel readings to the current row strings, then moves the spot. With S=100 and
        /// m_Inc_Size=50, X visits -50, 0 and 50; at 100 the row closes and Y steps, so three rows
        /// of three samples are taken before Y passes 50 and the scan ends.
        /// </summary>
        private void Do_Monitor_Spot_Test()
        {
            if (!Monitor2.Exists)
            {
                m_Monitor_Spot_Test = false;
                return;
            }
            // The post-increment test lets only every second call through. Count 0 returns and
            // becomes 1; count 1 passes and resets. Each spot therefore stays painted across two
            // calls before it is sampled.
            if (m_SkipCount++ < 1) return;
            m_SkipCount = 0;
            nData.Text = m_MX + "," + m_MY;
            // Log_Data receives the index before the increment; m_Log_Index then counts the
            // entries for the userLogMax check in Log_Spot.
            var mTSL2771Sensor = mTSL2771_Sensor;
            var num = m_Log_Index;
            m_Log_Index = num + 1;
            int log_Index = num;
            var data = nData.Text;
            var comments = nComments.Text;
            mTSL2771Sensor.Log_Data(log_Index, data, comments, "Monitor_Spot_Test");
            // The readings come from the Device values just after logging. Each value is followed
            // by a comma, so every row string ends with a trailing comma.
            ushort c0Data = mTSL2771_Sensor.Device.C0DATA;
            ushort c1Data = mTSL2771_Sensor.Device.C1DATA;
            m_ClearLine = m_ClearLine + c0Data + ",";
            m_IRLine = m_IRLine + c1Data + ",";
            m_MX += m_Inc_Size;
            // At the row wrap, X restarts at the left edge and the finished row strings are moved
            // into the lists, so each list entry holds one row of readings.
            if (m_MX > m_Square_Size / 2)
            {
                m_MX = -m_Square_Size / 2;
                m_MY += m_Inc_Size;
                nRunning.Text = m_MY.ToString();
                Spot_Array_Clear.Add(m_ClearLine);
                Spot_Array_IR.Add(m_IRLine);
                m_ClearLine = "";
                m_IRLine = "";
            }
            // The scan ends once Y has passed the bottom edge. The spot position returns to (0,0)
            // and all rows are written out.
            if (m_MY > m_Square_Size / 2)
            {
                m_Monitor_Spot_Test = false;
                m_MY = 0;
                m_MX = 0;
                Log_Spot("Monitor_Spot_Test");
            }
            // The paint comes after the end check, so a finished scan leaves the spot at (0,0).
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
        }

        /// <summary>
        /// Writes the scan as one text block: first the sensor's data lines for the test, then
        /// every clear-channel row, then every IR-channel row, giving two grids of the same size
        /// one after the other. timer1 is off during the write, so no timer step changes the state
        /// meanwhile.
        /// </summary>
        private void Log_Spot(string test)
        {
            timer1.Enabled = false;
            var arrayList = new ArrayList();
            mTSL2771_Sensor.ALS_Prox_Data_to_Text(test, m_Log_Index, ref arrayList, true);
            for (var i = 0; i < Spot_Array_Clear.Count; i++)
                arrayList.Add(Spot_Array_Clear[i]);
            for (var j = 0; j < Spot_Array_IR.Count; j++)
                arrayList.Add(Spot_Array_IR[j]);
            var description = mTSL2771_Sensor.Get_PartName() + "_" + test;
            m_Util.Print_String_Array(description, arrayList);
            // Once the log index has reached userLogMax, the log is reset with true before the
            // timer runs again.
            if (!(m_Log_Index < mTSL2771_Sensor.userLogMax))
                Reset_Log(true);
            timer1.Enabled = true;
        }
        #endregion

        #region ALS States Test
        /// <summary>
        /// Toggle button. A click while the run is active stops it and turns logging off. Otherwise
        /// the run is armed by calling Next_ATime, Next_AGain and Next_Lux with true before logging
        /// is reset.
        /// </summary>
        private void bAllStatesLux_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_Lux)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }
            Clear_All_Tests();
            m_Inc_All_States_Lux = true;
            nRunning.Text = "Running";
            mTSL2771_Sensor.Next_ATime(true);
            mTSL2771_Sensor.Next_AGain(true);
            Next_Lux(true);
            Update_States_Display();
            Reset_Log(true);
        }

        /// <summary>
        /// Same toggle as the lux variant, but it prepares only ALS time and gain.
        /// </summary>
        private void bAllStates_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }
            Clear_All_Tests();
            m_Inc_All_States = true;
            nRunning.Text = "Running";
            mTSL2771_Sensor.Next_ATime(true);
            mTSL2771_Sensor.Next_AGain(true);
            Update_States_Display();
            Reset_Log(true);
        }

        /// <summary>
        /// Same toggle, but the run starts only after Start_LuxMeter succeeds. The stop branch is
        /// checked first, so stopping never depends on the meter.
        /// </summary>
        private void nAllStates_LuxMeter_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_LuxMeter)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
                return;
            }
            if (!Start_LuxMeter())
                return;
            Clear_All_Tests();
            m_Inc_All_States_LuxMeter = true;
            nRunning.Text = "Running";
            mTSL2771_Sensor.Next_ATime(true);
            mTSL2771_Sensor.Next_AGain(true);
            Update_States_Display();
            Reset_Log(true);
        }
        #endregion

        #region Angular Test
        /// <summary>
        /// Manual sweep. The first click arms the test at -90 degrees. Each later click logs the
        /// angle shown in nData, and the button text asks the operator for the next setting.
        /// </summary>
        private void bAngularTest_Click(object sender, EventArgs e)
        {
            if (m_Angular_Test)
            {
                Do_Angular_Test();
                return;
            }
            Clear_All_Tests();
            m_Angular_Test = true;
            Reset_Log(false);
            m_Angle = -90;
            bAngularTest.Text = "Set to " + m_Angle + "deg";
            nData.Text = m_Angle.ToString();
            nRunning.Text = "Running";
        }

        /// <summary>
        /// Logs the current angle, then advances it by 5 degrees. After the entry for 90 the angle
        /// becomes 95 and the run ends, so a full sweep logs 37 entries from -90 to 90 before
        /// Save_Log_Data.
        /// </summary>
        private void Do_Angular_Test()
        {
            var mTSL2771Sensor = mTSL2771_Sensor;
            var num = m_Log_Index;
            m_Log_Index = num + 1;
            int log_Index = num;
            var data = nData.Text;
            var comments = nComments.Text;
            mTSL2771Sensor.Log_Data(log_Index, data, comments, "Angular_Test");
            nLogCount.Text = m_Log_Index.ToString();
            m_Angle += 5;
            if (m_Angle > 90)
            {
                m_Angular_Test = false;
                nRunning.Text = ".....";
                bAngularTest.Text = "Angular Test";
                Save_Log_Data("Angular Test");
                return;
            }
            bAngularTest.Text = "Set to " + m_Angle + " Deg";
            nData.Text = m_Angle.ToString();
        }
        #endregion

        #region Aperture Test
        /// <summary>
        /// Starts with a spot of m_Spot_Size at (0,0), which Do_Aperture_Test then grows. Without a
        /// monitor it only clears the tests.
        /// </summary>
        private void bApertureTest_Click(object sender, EventArgs e)
        {
            if (!Monitor2.Exists)
            {
                Clear_All_Tests();
                return;
            }
            Clear_All_Tests();
            m_Aperture_Test = true;
            m_Diameter = m_Spot_Size;
            m_MX = 0;
            m_MY = 0;
            Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            Reset_Log(false);
            nRunning.Text = "Running";
        }

        /// <summary>
        /// Acts on every fifth call: counts 0 to 3 return, and count 4 resets and goes on. Each
        /// active call logs the diameter painted last time, then enlarges it by m_Spot_Size. With
        /// spot 10 and square 50 the entries are 10, 20, 30 and 40. The next value, 50, reaches the
        /// square, so the spot is repainted at its start size and the log is saved.
        /// </summary>
        private void Do_Aperture_Test()
        {
            if (m_SkipCount++ < 4) return;
            m_SkipCount = 0;
            nData.Text = m_Diameter.ToString();
            var mTSL2771Sensor = mTSL2771_Sensor;
            var num = m_Log_Index;
            m_Log_Index = num + 1;
            int log_Index = num;
            var data = nData.Text;
            var comments = nComments.Text;
            mTSL2771Sensor.Log_Data(log_Index, data, comments, "Aperture_Test");
            m_Diameter += m_Spot_Size;
            if (m_Diameter >= m_Square_Size)
            {
                m_Aperture_Test = false;
                m_Diameter = m_Spot_Size;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Save_Log_Data("Aperture_Test");
                return;
            }
            Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);
        }
        #endregion

        #region Blink Test
        /// <summary>
        /// A click during a run forces the next stage. With the count set to 0 and the screen
        /// marked off, Next_Blink_Test turns the screen white, and because the decremented count is
        /// below 1 it halves the interval at once. Otherwise a new run starts with a white screen,
        /// a 3200 ms period and one blink.
        /// </summary>
        private void bBlinkTest_Click(object sender, EventArgs e)
        {
            if (m_Blink_Count > 0)
            {
                m_Blink_Count = 0;
                m_Blink_On = false;
                Next_Blink_Test();
                return;
            }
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

        /// <summary>
        /// Each timer2 tick flips the screen once while the blink test is on.
        /// </summary>
        private void timer2_Tick_1(object sender, EventArgs e)
        {
            if (m_Blink_Test) Next_Blink_Test();
        }

        /// <summary>
        /// Alternates black and white, and each return to white counts one blink. When a stage's
        /// blinks are done, the interval halves by integer division and the blink count doubles:
        /// 3200 ms x1, 1600 x2, 800 x4, and so on down to 25 x128. Halving 25 gives 12, which is
        /// below the limit, so the timer stops, the log is saved and true is returned. Every other
        /// path returns false.
        /// </summary>
        private bool Next_Blink_Test()
        {
            if (m_Blink_On)
            {
                m_Blink_On = false;
                Blink_Screen(false);
                return false;
            }
            m_Blink_On = true;
            Blink_Screen(true);
            if (--m_Blink_Count > 0)
                return false;
            timer2.Interval /= 2;
            nData.Text = timer2.Interval + " On";
            m_Blinks *= 2;
            m_Blink_Count = m_Blinks;
            if (timer2.Interval >= 25)
                return false;
            timer2.Enabled = false;
            m_Blink_Test = false;
            m_Blink_Count = 0;
            Save_Log_Data("Blink_Test");
            return true;
        }

        /// <summary>
        /// The button takes the same colour as the second monitor, mirroring the state on the main
        /// form. nData shows the current timer2 interval followed by On or Off.
        /// </summary>
        private void Blink_Screen(bool white)
        {
            if (white)
            {
                Monitor2.Monitor2.BackColor = Color.White;
                bBlinkTest.BackColor = Color.White;
                nData.Text = timer2.Interval + " On";
                return;
            }
            Monitor2.Monitor2.BackColor = Color.Black;
            bBlinkTest.BackColor = Color.Black;
            nData.Text = timer2.Interval + " Off";
        }
        #endregion

        #region Light Box Test
        /// <summary>
        /// Needs the lux meter running. The first click arms the test, and each later click logs
        /// the current light box step and moves to the next one.
        /// </summary>
        private void bLightBoxTest_Click(object sender, EventArgs e)
        {
            if (!Start_LuxMeter())
                return;
            if (m_LightBox_Test)
            {
                Do_LightBox_Test();
                return;
            }
            Clear_All_Tests();
            m_LightBox_Test = true;
            Reset_Log(false);
            m_LightBox = 0;
            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            nData.Text = m_LightBox.ToString();
            nRunning.Text = "Running";
        }

        /// <summary>
        /// Logs nData with the button text as its comment, then advances m_LightBox. The run ends
        /// when the text for the new step equals Light_Box_Text(-1), which serves as the end
        /// marker, so the step that produces that text is never logged.
        /// </summary>
        private void Do_LightBox_Test()
        {
            var mTSL2771Sensor = mTSL2771_Sensor;
            var num = m_Log_Index;
            m_Log_Index = num + 1;
            int log_Index = num;
            var frm_LuxText = nData.Text;
            var text = bLightBoxTest.Text;
            mTSL2771Sensor.Log_Data(log_Index, frm_LuxText, text, "LightBox_Test");
            nLogCount.Text = m_Log_Index.ToString();
            m_LightBox++;
            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            nData.Text = m_LightBox.ToString();
            if (bLightBoxTest.Text != m_Util.Light_Box_Text(-1)) return;
            m_LightBox_Test = false;
            nRunning.Text = ".....";
            nData.Text = ".";
            Save_Log_Data("LightBox_Test");
        }
        #endregion

        #region Optical switch
        private void Select_Gang(int shift)
        {
            mTSL2771_Sensor.Select_Gang(shift);
        }

        private void bInit_OpSw_All_Click(object sender, EventArgs e)
        {
            Init_OpticalSw_Gang_All();
        }

        /// <summary>
        /// Forces gang mode and resets the Alg2 selection state, then initialises all sensors. It
        /// turns each of the eight white LEDs off and then back on in order, and reads LED values
        /// back for indices 0 to 31.
        /// </summary>
        private void Init_OpticalSw_Gang_All()
        {
            cbGangEnable.Checked = true;
            mTSL2771_Sensor.Gang_Enable = true;
            m_Optical_Switch_Selected = false;
            m_Optical_Switch_Pushes = 0;
            m_Optical_Switch_Active = 0;
            Init_Gang();
            mTSL2771_Sensor.Init_OpticalSwitch_White_LED();
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(0, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(1, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(2, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(3, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(4, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(5, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(6, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(7, false);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(0, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(1, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(2, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(3, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(4, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(5, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(6, true);
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(7, true);
            var led = new byte[65];
            for (byte index = 0; index < 32; index++)
                led[index] = mTSL2771_Sensor.Read_OpticalSwitch_White_LED(index);
            Update_Functional();
        }
        #endregion

        #region Gesture
        private void bInit_Gesture_All_Click(object sender, EventArgs e)
        {
            Init_Gesture_Gang_All();
        }

        /// <summary>
        /// Enables every channel with mask 255 before Init_Gang. It then raises the prox pulse
        /// count from the 4 that Init_Gang sets to 32, so this call has to come after Init_Gang.
        /// Init_Gesture runs last and builds the channel map and masks.
        /// </summary>
        private void Init_Gesture_Gang_All()
        {
            cbGangEnable.Checked = true;
            mTSL2771_Sensor.Gang_Enable = true;
            mTSL2771_Sensor.Gang_Mask = byte.MaxValue;
            Init_Gang();
            mTSL2771_Sensor.Set_Prox_Pulse(32);
            tabInputs.SelectedTab = tabInputFunctional;
            Update_Functional();
            Init_Gesture();
        }
        #endregion

        #region Prox
        /// <summary>
        /// Shared gang setup. Bit1 is driven high for 100 ms and low again, then timing, pulse,
        /// drive and diode settings are sent. TSL2772 devices get prox gain 4 and all others gain
        /// 1. The sequence ends with Set_Enable(7), selecting gang 0 and refreshing the functional
        /// display.
        /// </summary>
        private void Init_Gang()
        {
            mTSL2771_Sensor.Set_Bit1_Level(true);
            Thread.Sleep(100);
            mTSL2771_Sensor.Set_Bit1_Level(false);
            mTSL2771_Sensor.Set_Prox_Time_us(2700u);
            mTSL2771_Sensor.Set_ALS_Time_us(2700u);
            mTSL2771_Sensor.Set_Prox_Pulse(4);
            mTSL2771_Sensor.Set_Prox_Drive_mA(100);
            mTSL2771_Sensor.Set_Prox_Diode_Type("IR");
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772)
                mTSL2771_Sensor.Set_Prox_xGain(4);
            else
                mTSL2771_Sensor.Set_Prox_xGain(1);
            mTSL2771_Sensor.Set_Enable(7);
            Select_Gang(0);
            Update_Functional();
        }
        #endregion   

        /// <summary>
        /// Leaves gang mode and sends Set_Enable(7) again, so later Do_ calls take the
        /// single-sensor poll path.
        /// </summary>
        private void bDisable_OpSw_All_Click(object sender, EventArgs e)
        {
            mTSL2771_Sensor.Gang_Enable = false;
            mTSL2771_Sensor.Set_Enable(7);
        }

        #region Track5
        /// <summary>
        /// With gang mode off, this is one light poll of the single sensor; with it on, all
        /// channels are read and the tracker is updated.
        /// </summary>
        private void Do_Track5()
        {
            if (!mTSL2771_Sensor.Gang_Enable)
            {
                mTSL2771_Sensor.Poll_Light();
                return;
            }
            Do_Track5_Poll_All();
        }

        /// <summary>
        /// Read_Gang_Lux fills this array, and only its first five entries are used.
        /// </summary>
        private void Do_Track5_Poll_All()
        {
            var array = new double[8];
            Read_Gang_Lux(array, byte.MaxValue);
        }

        /// <summary>
        /// Prepares the five-sensor tracker: all channels on, then Init_Gang, then ALS gain 1 and
        /// 200000 us. Coming after Init_Gang, these ALS settings replace the 2700 us time that
        /// Init_Gang sets.
        /// </summary>
        private void Init_Track5_Gang_All()
        {
            cbGangEnable.Checked = true;
            mTSL2771_Sensor.Gang_Enable = true;
            mTSL2771_Sensor.Gang_Mask = byte.MaxValue;
            mTSL2771_Sensor.Gang_Max = ushort.MaxValue;   // the 16-bit ALS words of Read_Gang_Lux
            Init_Gang();
            mTSL2771_Sensor.Set_LUX_Coef_Standard(53d, 2d, 0.6, 1d);
            mTSL2771_Sensor.Set_ALS_xGain(1);
            mTSL2771_Sensor.Set_ALS_Time_us(200000u);
            tabInputs.SelectedTab = tabInputFunctional;
        }

        /// <summary>
        /// Applies the same lux setup as Init_Track5_Gang_All without changing gang mode or running
        /// Init_Gang.
        /// </summary>
        private void Init_Track5_Canvas()
        {
            mTSL2771_Sensor.Set_LUX_Coef_Standard(53d, 2d, 0.6, 1d);
            mTSL2771_Sensor.Set_ALS_xGain(1);
            mTSL2771_Sensor.Set_ALS_Time_us(200000u);
            tabInputs.SelectedTab = tabInputFunctional;
        }

        /// <summary>
        /// Reads the words at 20 and 22 from every masked channel, then converts channels 1 to 5
        /// into lux[0] to lux[4]. Channels 0, 6 and 7 are read but not converted. The gain 1 and
        /// time 200000 passed here are the values the Track5 init methods program.
        /// </summary>
        private void Read_Gang_Lux(double[] lux, byte mask)
        {
            var array = new ushort[8];
            var array2 = new ushort[8];
            mTSL2771_Sensor.GangReadI2C_Word_Mask(20, array, mask);
            mTSL2771_Sensor.GangReadI2C_Word_Mask(22, array2, mask);
            for (var i = 1; i < 6; i++)
            {
                lux[i - 1] = mTSL2771_Sensor.Get_LUX_FP_Standard(1.0, array[i], array2[i], 1, 200000u);
            }
            Update_Lux_Text(lux);
            Update_Asmuth(lux);
        }

        /// <summary>
        /// F0 rounds each value to a whole number for display.
        /// </summary>
        private void Update_Lux_Text(double[] lux)
        {
            nLux0.Text = (lux[0] / 1.0).ToString("F0");
            nLux1.Text = (lux[1] / 1.0).ToString("F0");
            nLux2.Text = (lux[2] / 1.0).ToString("F0");
            nLux3.Text = (lux[3] / 1.0).ToString("F0");
            nLux4.Text = (lux[4] / 1.0).ToString("F0");
        }

        /// <summary>
        /// Treats the five lux values as a direction with X = lux[2]-lux[0], Y = lux[4]-lux[1] and
        /// Z = lux[3]. Elevation is 90 minus the angle between that vector and Z, and azimuth is
        /// atan2(-Y, X) shifted into 0..360, with 57.3 as degrees per radian. Example: lux =
        /// {0,0,100,0,0} gives X=100 and Y=Z=0, so acos(0) is 90 degrees, elevation 0 and azimuth
        /// 0. nAvgLux receives the square root of the sum of squares of the five readings.
        /// </summary>
        private void Update_Asmuth(double[] lux)
        {
            var num = Math.Sqrt(Math.Pow(lux[0], 2.0) + Math.Pow(lux[1], 2.0) + Math.Pow(lux[2], 2.0) +
                       Math.Pow(lux[3], 2.0) + Math.Pow(lux[4], 2.0));
            var num2 = lux[2] - lux[0];
            var num3 = lux[4] - lux[1];
            var num4 = lux[3];
            var num5 = Math.Sqrt(num2 * num2 + num3 * num3 + num4 * num4);
            var num6 = Math.Acos(num4 / num5);
            var num7 = Math.Atan2(-num3, num2);
            num6 = 90.0 - 57.3 * num6;
            num7 *= 57.3;
            if (num7 < 0.0) num7 += 360.0;
            nAzimuth.Text = num7.ToString("F0");
            nElevation.Text = num6.ToString("F0");
            nAvgLux.Text = num.ToString("F0");
            Update_Track_Canvas(num7, num6);
        }

        private void Update_Track_Canvas(double azimuth, double elevation)
        {
            // A new bitmap is created on every update and replaced on the picture box; the old
            // bitmap and the graphics, pen, brush and font made here are disposed after that.
            CanvasBitmap = new Bitmap(pbTrack_Canvas.Width, pbTrack_Canvas.Height);
            var graphics = Graphics.FromImage(CanvasBitmap);
            var pen = new Pen(Color.Black);
            pen.Width = 1f;
            var brush = new SolidBrush(Color.Black);
            var font = new Font("Arial", 16f);
            graphics.DrawString("N", font, brush, (pbTrack_Canvas.Width - font.Height) / 2, 0f);
            graphics.DrawString("S", font, brush, (pbTrack_Canvas.Width - font.Height) / 2, pbTrack_Canvas.Height - font.Height);
            graphics.DrawString("E", font, brush, 0f, (pbTrack_Canvas.Height - font.Height) / 2);
            graphics.DrawString("W", font, brush, pbTrack_Canvas.Width - font.Height, (pbTrack_Canvas.Height - font.Height) / 2);
            // The compass radius num3 is half the height less one font height, keeping the line
            // clear of the letters. The pointer length is num3 times cos(elevation): 90 degrees
            // shrinks it to the centre, and 0 draws the full radius. Azimuth 0 points up toward N,
            // and 90 points to the right.
            var num = pbTrack_Canvas.Width / 2;
            var num2 = pbTrack_Canvas.Height / 2;
            var num3 = num2 - font.Height;
            var num4 = num3 * Math.Cos(elevation / 57.3);
            var num5 = num + num4 * Math.Sin(azimuth / 57.3);
            var num6 = num2 - num4 * Math.Cos(azimuth / 57.3);
            // The cross axes are drawn with the 1-pixel pen before it is widened to 4 for the
            // pointer.
            graphics.DrawLine(pen, (float)(num - num3), (float)num2, (float)(num + num3), (float)num2);
            graphics.DrawLine(pen, (float)num, (float)(num2 - num3), (float)num, (float)(num2 + num3));
            pen.Width = 4f;
            graphics.DrawLine(pen, (float)num, (float)num2, (float)num5, (float)num6);
            var old = pbTrack_Canvas.Image;
            pbTrack_Canvas.Image = CanvasBitmap;
            if (old != null) old.Dispose();
            graphics.Dispose();
            pen.Dispose();
            brush.Dispose();
            font.Dispose();
        }
        #endregion

        #region Gesture/Optical Switch
        /// <summary>
        /// Both the display and the processor are created anew on each call. If both demo flags are
        /// set, Set_Gmap4s runs last and its map is the one that stays.
        /// </summary>
        private void Init_Gesture()
        {
            mGesture3_Display = new cGestureDisplay(pbGesture_Canvas);
            mGesture3_Process = new cGesture3();
            if (mDemo_Flags.Gesture4_Enabled) Set_Gmap4();
            if (mDemo_Flags.Gesture3_Enabled) Set_Gmap4s();
        }

        /// <summary>
        /// With gang mode off, this is one prox poll; with it on, only the three channels in Gmask3
        /// are read.
        /// </summary>
        private void Do_Gesture()
        {
            if (!mTSL2771_Sensor.Gang_Enable)
            {
                mTSL2771_Sensor.Poll_Prox();
                return;
            }
            Do_Gesture_Ges3();
        }

        /// <summary>
        /// Reads the masked channels, scales them down by 128 and shows them. It then runs the
        /// gesture processor and passes its events to the display. Event_Text reads
        /// m_Gesture3_Events, so it has to follow the line that sets it.
        /// </summary>
        private void Do_Gesture_Ges3()
        {
            var array = new ushort[8];
            Read_Gang_Prox(array, Gmask3);
            var gData = Map_Scale_Gesture3(128, array);
            Update_Gesture(gData);
            m_Gesture3_Events = mGesture3_Process.Do_Gesture3(gData);
            Event_Text();
            mGesture3_Display.Check_Gesture(m_Gesture3_Events);
        }

        /// <summary>
        /// Besides clearing the text, this flips b_g, which switches Event_Text between button
        /// events and gesture events.
        /// </summary>
        private void bClearText_Click(object sender, EventArgs e)
        {
            nGesText.Text = "";
            b_g = !b_g;
        }

        /// <summary>
        /// In button mode, text for all three buttons is appended on every call, but
        /// Button_Event_Text returns an empty string for a button with no event, so only events add
        /// lines. In gesture mode, text is added only when New_Event is set.
        /// </summary>
        private void Event_Text()
        {
            if (b_g)
            {
                nGesText.Text = nGesText.Text + Button_Event_Text(mGesture3_Process.b[0]);
                nGesText.Text = nGesText.Text + Button_Event_Text(mGesture3_Process.b[1]);
                nGesText.Text += Button_Event_Text(mGesture3_Process.b[2]);
                return;
            }
            if (m_Gesture3_Events.New_Event)
                nGesText.Text += Gesture_Event_Text();
        }

        /// <summary>
        /// The flags are tested in a fixed priority, so only the first matching event is reported
        /// even if several are set. With no flag set, an empty string without a line break is
        /// returned.
        /// </summary>
        private string Gesture_Event_Text()
        {
            var text = "";
            if (m_Gesture3_Events.Button_Bottom_Held_Event)
                text += "B2Held";
            else if (m_Gesture3_Events.Button_Right_Held_Event)
                text += "R2Held";
            else if (m_Gesture3_Events.Button_Three_Down_Event)
                text += "3Down";
            else if (m_Gesture3_Events.Gesture_Bottom_LR_Event)
                text += "LR Event";
            else if (m_Gesture3_Events.Gesture_Bottom_RL_Event)
                text += "RL Event";
            else if (m_Gesture3_Events.Gesture_Right_TB_Event)
                text += "TB Event";
            else if (m_Gesture3_Events.Gesture_Right_BT_Event)
                text += "BT Event";
            else
                return text;
            text += "\r\n";
            return text;
        }

        /// <summary>
        /// Pushed takes precedence over held, and held over released. A button with none of these
        /// gives an empty string, not just its name.
        /// </summary>
        private string Button_Event_Text(sButtonEvent b)
        {
            var text = b.button.ToString();
            if (b.button_pushed)
                text += "Pushed";
            else if (b.button_held)
                text += "Held";
            else if (b.button_released)
                text += "Released";
            else
                return "";
            text += "\r\n";
            return text;
        }

        /// <summary>
        /// Picks the channels named by Gmap4 and divides each by the integer scale; a reading of
        /// 1000 with scale 128 gives 7. lt is always 0 here.
        /// </summary>
        private sGesData Map_Scale_Gesture3(int scale, ushort[] prox)
        {
            sGesData result;
            result.lt = 0;
            result.rb = prox[Gmap4.rb] / scale;
            result.rt = prox[Gmap4.rt] / scale;
            result.lb = prox[Gmap4.lb] / scale;
            return result;
        }

        /// <summary>
        /// Only the three mapped channels are shown, on bars and labels 1, 6 and 7.
        /// </summary>
        private void Update_Gesture(sGesData g)
        {
            GtrackBar1.Value = g.rt;
            GtrackBar6.Value = g.lb;
            GtrackBar7.Value = g.rb;
            nGProx1.Text = g.rt.ToString();
            nGProx6.Text = g.lb.ToString();
            nGProx7.Text = g.rb.ToString();
        }

        /// <summary>
        /// Channel map for one board layout. Get_Mask follows so that Gmask3 matches the new map.
        /// </summary>
        private void Set_Gmap4()
        {
            Gmap4.rt = 6;
            Gmap4.rb = 5;
            Gmap4.lt = 7;
            Gmap4.lb = 0;
            Get_Mask();
        }

        private void Set_Gmap4s()
        {
            Gmap4.rt = 7;
            Gmap4.rb = 6;
            Gmap4.lt = 0;
            Gmap4.lb = 1;
            Get_Mask();
        }

        /// <summary>
        /// Gmask3 sets one bit for each mapped channel. With Set_Gmap4's rt 6, lb 0 and rb 5 it is
        /// 64 + 1 + 32 = 97, so Read_Gang_Prox reads only those three channels.
        /// </summary>
        private void Get_Mask()
        {
            byte b = 0;
            b = (byte)(b + (1 << Gmap4.rt));
            b = (byte)(b + (1 << Gmap4.lb));
            b = (byte)(b + (1 << Gmap4.rb));
            Gmask3 = b;
            var b2 = byte.MaxValue;
            b2 = (byte)(b2 + (1 << Gmap4.lt));
            Gmask4 = b2;
        }

        /// <summary>
        /// Chooses the algorithm from the list selection; an index outside 0 to 3 runs nothing.
        /// </summary>
        private void Do_OpticalSwitch8()
        {
            if (!mTSL2771_Sensor.Gang_Enable)
            {
                mTSL2771_Sensor.Poll_Prox();
                return;
            }
            var selectedIndex = cbOpticalSwitchAlgorithm.SelectedIndex;
            if (selectedIndex == 0) Do_OpticalSlider();
            if (selectedIndex == 1) Do_OpticalSwitch1();
            if (selectedIndex == 2) Do_OpticalSwitchSlider();
            if (selectedIndex == 3) Do_OpticalSwitch_Alg2();
        }

        /// <summary>
        /// State machine over all eight channels. When nothing is selected, the first single pushed
        /// channel becomes selected and turns gray. While a channel is selected, all channels back
        /// at level 0 clears the selection. Finding the same channel again counts a push, and from
        /// the 11th consecutive find it turns red. Any other result, including -1 when no single
        /// channel qualifies, clears the selection.
        /// </summary>
        private void Do_OpticalSwitch_Alg2()
        {
            var array = new ushort[8];
            Read_Gang_Prox(array, byte.MaxValue);
            Update_TrackBar(array);
            Update_Prox4(array);
            if (m_Optical_Switch_Selected)
            {
                if (Check_All_Gang_State(0, array))
                {
                    m_Optical_Switch_Selected = false;
                    m_Optical_Switch_Pushes = 0;
                    Set_All_Switch_Color_White();
                    return;
                }
                if (m_Optical_Switch_Pushes <= 0) return;
                var num2 = Find_Gang_Pushed(array);
                if (num2 == m_Optical_Switch_Active)
                {
                    if (++m_Optical_Switch_Pushes > 10)
                    {
                        Set_Switch_Color(m_Optical_Switch_Active, Color.Red);
                        return;
                    }
                }
                else
                {
                    m_Optical_Switch_Selected = false;
                    m_Optical_Switch_Pushes = 0;
                    Set_All_Switch_Color_White();
                }
                return;
            }
            var num3 = Find_Gang_Pushed(array);
            if (num3 < 0) return;
            m_Optical_Switch_Selected = true;
            m_Optical_Switch_Pushes = 1;
            m_Optical_Switch_Active = num3;
            Set_Switch_Color(m_Optical_Switch_Active, Color.Gray);
        }

        /// <summary>
        /// Timing state lives in OSB across calls, in DateTime ticks compared with delay, and -1
        /// marks an unset time. A held channel turns red after delay, returns to white after
        /// another delay, and then repeats, so holding makes it blink. Releasing, when no channel
        /// is pushed, or moving to another channel restarts the timing.
        /// </summary>
        private void Do_OpticalSwitch1()
        {
            var array = new ushort[8];
            Read_Gang_Prox(array, byte.MaxValue);
            var num = Find_Gang_Pushed(array);
            if (num < 0)
            {
                Set_Switch_Color(OSB.active_switch, Color.White);
                OSB.push_started = false;
                OSB.push_start_time = -1L;
                OSB.held_start_time = -1L;
                return;
            }
            if (!OSB.push_started)
            {
                Set_Switch_Color(OSB.active_switch, Color.White);
                OSB.push_started = true;
                OSB.active_switch = num;
                OSB.push_start_time = DateTime.Now.Ticks;
                OSB.held_start_time = -1L;
                return;
            }
            if (num != OSB.active_switch)
            {
                Set_Switch_Color(OSB.active_switch, Color.White);
                OSB.active_switch = num;
                OSB.push_start_time = DateTime.Now.Ticks;
                OSB.held_start_time = -1L;
                return;
            }
            if (OSB.push_start_time > 0L)
            {
                if (DateTime.Now.Ticks - OSB.push_start_time > delay)
                {
                    OSB.held_start_time = DateTime.Now.Ticks;
                    OSB.push_start_time = -1L;
                    Set_Switch_Color(OSB.active_switch, Color.Red);
                    // Update repaints the form at once instead of waiting for the message loop.
                    Update();
                    return;
                }
            }
            else
            {
                if (OSB.held_start_time <= 0L) return;
                if (DateTime.Now.Ticks - OSB.held_start_time > delay)
                {
                    OSB.push_start_time = DateTime.Now.Ticks;
                    OSB.held_start_time = -1L;
                    Set_Switch_Color(OSB.active_switch, Color.White);
                    Update();
                }
            }
        }

        /// <summary>
        /// Blocking confirmation: a push must be found again on the same channel after 500 ms, and
        /// it then shows red for another 500 ms. timer1 is off throughout and is turned back on at
        /// each exit. Update is needed to get the red onto the screen because the UI thread is held
        /// in Sleep.
        /// </summary>
        private void Do_OpticalSwitch()
        {
            timer1.Enabled = false;
            var array = new ushort[8];
            Read_Gang_Prox(array, byte.MaxValue);
            int num3 = Find_Gang_Pushed(array);
            if (num3 < 0)
            {
                timer1.Enabled = true;
                return;
            }
            Thread.Sleep(500);
            Read_Gang_Prox(array, byte.MaxValue);
            int num4 = Find_Gang_Pushed(array);
            if (num4 != num3)
            {
                timer1.Enabled = true;
                return;
            }
            Set_Switch_Color(num4, Color.Red);
            Update();
            Thread.Sleep(500);
            Set_Switch_Color(num3, Color.White);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Same steps as Do_OpticalSwitch, but only channels 0 to 2 are checked.
        /// </summary>
        private void Do_OpticalSwitch3()
        {
            timer1.Enabled = false;
            var array = new ushort[8];
            Read_Gang_Prox(array, byte.MaxValue);
            int num3 = Find_Gang_Pushed3(array);
            if (num3 < 0)
            {
                timer1.Enabled = true;
                return;
            }
            Thread.Sleep(500);
            Read_Gang_Prox(array, byte.MaxValue);
            int num4 = Find_Gang_Pushed3(array);
            if (num4 != num3)
            {
                timer1.Enabled = true;
                return;
            }
            Set_Switch_Color(num4, Color.Red);
            Update();
            Thread.Sleep(500);
            Set_Switch_Color(num3, Color.White);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Colours each of the eight switches from its level, the reading divided by 256.
        /// </summary>
        private void Do_OpticalSlider()
        {
            var array = new ushort[8];
            Read_Gang_Prox(array, byte.MaxValue);
            Update_TrackBar(array);
            Update_Prox4(array);
            for (var i = 0; i < 8; i++)
                Set_Switch_Color(i, array[i] / 256);
        }

        /// <summary>
        /// Runs the blocking three-channel check first, which can hold the thread for about a
        /// second. It then reads again and colours switches 2 to 5 by level.
        /// </summary>
        private void Do_OpticalSwitchSlider()
        {
            Do_OpticalSwitch3();
            var array = new ushort[8];
            Read_Gang_Prox(array, byte.MaxValue);
            Update_TrackBar(array);
            Update_Prox4(array);
            Set_Switch_Color(2, array[2] / 256);
            Set_Switch_Color(3, array[3] / 256);
            Set_Switch_Color(4, array[4] / 256);
            Set_Switch_Color(5, array[5] / 256);
        }

        /// <summary>
        /// Level 3 gives red; any other non-zero level, including 4 and above, gives gray; and 0
        /// gives white.
        /// </summary>
        private void Set_Switch_Color(int position, int prox)
        {
            if (prox == 3)
            {
                Set_Switch_Color(position, Color.Red);
                return;
            }
            if (prox > 0)
            {
                Set_Switch_Color(position, Color.Gray);
                return;
            }
            Set_Switch_Color(position, Color.White);
        }

        /// <summary>
        /// Counts the level in position[0..3] and returns true only for level 3. Levels above 3 are
        /// not counted.
        /// </summary>
        private bool Check_Position(int Prox, int[] position)
        {
            if (Prox == 3)
            {
                position[3]++;
                return true;
            }
            if (Prox == 2) position[2]++;
            if (Prox == 1) position[1]++;
            if (Prox == 0) position[0]++;
            return false;
        }

        /// <summary>
        /// Returns the highest of channels 0 to 2 at level 3, but only when exactly one of them is
        /// at level 3 and none is at level 2; otherwise it returns -1.
        /// </summary>
        private int Find_Gang_Pushed3(ushort[] prox)
        {
            var result = 0;
            var array = new int[4];
            if (Check_Position(prox[0] / 256, array))
                result = 0;
            if (Check_Position(prox[1] / 256, array))
                result = 1;
            if (Check_Position(prox[2] / 256, array))
                result = 2;
            if (array[3] == 1 & array[2] == 0)
                return result;
            return -1;
        }

        /// <summary>
        /// Example: a reading of 900 on channel 4 and 100 everywhere else gives levels 3 and 0, so
        /// 4 is returned. If another channel reads 600 (level 2) the result is -1, and two channels
        /// at level 3 also give -1. Readings of 1024 and above reach level 4 and neither count nor
        /// block.
        /// </summary>
        private int Find_Gang_Pushed(ushort[] prox)
        {
            var result = 0;
            var array = new int[4];
            for (var i = 0; i < 8; i++)
                if (Check_Position(prox[i] / 256, array))
                    result = i;
            if (array[3] == 1 & array[2] == 0)
                return result;
            return -1;
        }

        /// <summary>
        /// True only when all eight channels are at the given level; Alg2 passes 0 to detect that
        /// everything is released.
        /// </summary>
        private bool Check_All_Gang_State(ushort state, ushort[] prox)
        {
            for (var i = 0; i < 8; i++)
            {
                if (prox[i] / 256 != state)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the word at 24 into prox for each channel in the mask, then shows all eight values
        /// on the bars and labels.
        /// </summary>
        private void Read_Gang_Prox(ushort[] prox, byte mask)
        {
            mTSL2771_Sensor.GangReadI2C_Word_Mask(24, prox, mask);
            Update_TrackBar(prox);
            Update_Prox4(prox);
        }

        /// <summary>
        /// Copies each reading into the matching trackbar; bars 0 to 7 belong to channels 0 to 7.
        /// </summary>
        private void Update_TrackBar(ushort[] prox)
        {
            TrackBar[] bars = { trackBar0, trackBar1, trackBar2, trackBar3, trackBar4, trackBar5, trackBar6, trackBar7 };
            for (var i = 0; i < 8; i++)
                bars[i].Value = prox[i];
        }

        private void Update_Prox4(ushort[] prox)
        {
            Label[] labels = { nProx0, nProx1, nProx2, nProx3, nProx4, nProx5, nProx6, nProx7 };
            for (var i = 0; i < 8; i++)
                labels[i].Text = prox[i].ToString();
        }

        private void Set_All_Switch_Color_White()
        {
            for (var i = 0; i < 8; i++)
                Set_Switch_Color(i, Color.White);
        }

        /// <summary>
        /// The switch buttons are indexed by channel, 0 to 7.
        /// </summary>
        private void Set_Switch_Color(int position, Color color)
        {
            Button[] switches = { Switch0, Switch1, Switch2, Switch3, Switch4, Switch5, Switch6, Switch7 };
            switches[position].BackColor = color;
            // The white LED under a switch is lit while that switch shows pressed (red).
            mTSL2771_Sensor.Set_OpticalSwitch_White_LED(position, color == Color.Red);
        }

        // The EP box selects the board's embedded gang read (one report for all 8 channels)
        // instead of switching the mux before each channel's read.
        private void Check_EmbeddedPoll()
        {
            mTSL2771_Sensor.Embedded_Gang = cbEmbeddedPoll.Checked;
        }

        private void cbEmbeddedPoll_CheckedChanged(object sender, EventArgs e)
        {
            Check_EmbeddedPoll();
        }

        /// <summary>
        /// Gang mode follows the check box. The Do_ methods read Gang_Enable on every call to
        /// choose between single and gang polling.
        /// </summary>
        private void cbGangEnable_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2771_Sensor.Gang_Enable = cbGangEnable.Checked;
        }
        #endregion
    }
}
