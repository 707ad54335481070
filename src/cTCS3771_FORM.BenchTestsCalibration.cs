/*
 * Runs the form's bench tests and builds its color calibration. Each test button either arms one
 * test or stops it. Arming calls Clear_All_Tests, sets that test's flag and resets its counters.
 * Do_Tests then runs one step of every test whose flag is set, and each test saves its log when
 * its sweep passes the end of its range. The calibration buttons keep three 3x3 matrices, A, B and
 * C, as grids of text boxes. They read these with the Get_ methods, write them with the Set_
 * methods, combine them through clsMatrix and store the results on the sensor object.
 */
using System;

using System.Collections;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LorviBex
{
    public partial class cTCS3771_FORM : Form, IChildClosing
    {
        /// <summary>
        /// Works as a toggle. A click while the all-pulse test runs only resets the log and clears
        /// every test flag. Otherwise it sets up the sensor for proximity work: ALS time 1 us, wait
        /// off, automatic prox power off, 100 mA drive and 255 pulses. It then asks the operator to
        /// set the target distance before arming the test.
        /// </summary>
        private void bAllPulseTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_AllPulse_Test)
            {
                Reset_Log(false);
                Clear_All_Tests();
            }
            else
            {
                mTCS3771_Sensor.Set_ALS_Time_us(1);
                mTCS3771_Sensor.Set_Wait_EnableB(false);
                mTCS3771_Sensor.m_AutoPowerProx = false;
                mTCS3771_Sensor.Set_Prox_Drive_mA(100);
                mTCS3771_Sensor.Set_Prox_Pulse(255);
                
                // Reset_Log is called with false before the modal box and with true only after the
                // counters and the timer are reset.
                Reset_Log(false);
                MessageBox.Show("Set to 255 Pulses, set distance to 1000 counts");
                m_Prox_AllPulse_Test = true;
                m_Prox_AllPulse_Count = 1;
                SkipCount = 0;
                Reset_Timer();
                Reset_Log(true);
            }
        }

        /// <summary>
        /// Must run before any test handler, because those handlers use Monitor2, m_Lux_Meter and
        /// the Spot_Array lists without null checks. LuxMeter_Log is sized to the sensor's LOGMAX
        /// so that it can be indexed by m_Log_Index.
        /// </summary>
        private void Init_Tests()
        {
            Monitor2 = new cMonitor2();
            m_Lux_Meter = new cLux_Meter();
            LuxMeter_Log = new double[mTCS3771_Sensor.LOGMAX];

            // The off-screen bitmap is passed by ref, so InitMonitor2 may replace it. It is copied
            // to the monitor only when a second monitor exists.
            Monitor2.InitMonitor2(ref m_OffScreenMonitor);
            if (Monitor2.Exists) Monitor2.BitBlt(m_OffScreenMonitor);

            // Each channel list later holds a header string and then one comma-separated string
            // per scanned row.
            Spot_Array_Clear = new ArrayList();
            Spot_Array_Red = new ArrayList();
            Spot_Array_Green = new ArrayList();
            Spot_Array_Blue = new ArrayList();
        }

        /// <summary>
        /// Runs one step of each armed test. The flags are independent, so several tests can step
        /// in the same call.
        /// </summary>
        private void Do_Tests()
        {
            if (m_TestA_Scan_Test) Do_TestA_Scan();
            if (m_Log_LuxMeter)
            {
                // The lux reading is stored at the current m_Log_Index before any test below moves
                // the index. This keeps it in line with the sensor row for that index.
                LuxMeter_Log[m_Log_Index] = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = LuxMeter_Log[m_Log_Index].ToString() + " Lux";
            }
            if (m_Pulse_Distance_Test) Do_Pulse_Distance_Test();
            if (m_Monitor_Spot_Test) Do_Monitor_Spot_Test();
            if (m_Aperture_Test) Do_Aperture_Test();
            if (m_Prox_ManyPulse_Test) Do_Prox_ManyPulse_Test();
            if (m_Prox_Power_Test) Do_Prox_Power_Test();
            if (m_Prox_AllPulse_Test) Do_Prox_AllPulse_Test();
            // The all-states sweeps advance only on calls where m_Log_Index mod 3 is 2, that is at
            // indices 2, 5, 8 and so on.
            if (m_Log_Index % 3 == 2)
            {
                if (m_Inc_All_States_LuxMeter) Do_AllState_LuxMeter();
                if (m_Inc_All_States) Do_AllState();
                if (m_Inc_All_States_Lux) Do_AllState_Lux();
            }
        }

        /// <summary>
        /// Stops every test. It clears the mode flags, turns off automatic ALS gain and prox power,
        /// disables the blink timer and switches the LED off. m_Log_LuxMeter and m_LightBox_Test
        /// are not touched, so lux logging and the light-box state carry on through this call.
        /// </summary>
        private void Clear_All_Tests()
        {
            m_Blink_Test = false;
            m_Blink_Count = 0;
            m_Monitor_Spot_Test = false;
            m_Inc_All_States_LuxMeter = false;
            m_Inc_All_States_Lux = false;
            m_Inc_All_States = false;
            m_Aperture_Test = false;
            m_Angular_Test = false;
            mTCS3771_Sensor.m_AutoGainALS = false;
            mTCS3771_Sensor.m_AutoPowerProx = false;
            m_Pulse_Distance_Test = false;
            timer2.Enabled = false;
            nRunning.Text = ".....";
            mTCS3771_Sensor.LedState(false); //Led OFF
            m_Prox_ManyPulse_Test = false;
            m_Prox_Power_Test = false;
            m_Prox_AllPulse_Test = false;
            m_TestA_Scan_Test = false;
        }

        private void bLogLuxMeter_Click(object sender, EventArgs e)
        {
            if (m_TestA_Scan_Test) Do_TestA_Scan();
            if (m_Log_LuxMeter)
            {
                m_Log_LuxMeter = false;
                m_Lux_Meter.Stop();
                bLogLuxMeter.Text = "Start Lux Meter";
            }
            else
            {
                // Start reports whether the meter started. On failure the flag stays false and the
                // button text keeps saying Start.
                m_Log_LuxMeter = m_Lux_Meter.Start();
                if (!m_Log_LuxMeter) return; 
                bLogLuxMeter.Text = "Stop Lux Meter";
            }
        }

        /// <summary>
        /// Makes sure the lux meter is logging and starts it if it is not. It returns false after
        /// telling the operator, so callers that need lux readings can give up before they change
        /// any test state.
        /// </summary>
        private bool Start_LuxMeter()
        {
            if (m_Log_LuxMeter) return true;
            else
            {
                m_Log_LuxMeter = m_Lux_Meter.Start();
                if (m_Log_LuxMeter)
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
        }

        /// <summary>
        /// Repaints the centered spot with the sizes in the combo boxes, then flips Center on each
        /// click.
        /// </summary>
        private void bCenterPoint_Click(object sender, EventArgs e)
        {
            Paint_Spot_Center();
            Center = !Center;
        }

        /// <summary>
        /// Stops all tests first. Convert.ToInt32 throws on non-numeric text, so both size boxes
        /// must hold integers. The spot is painted at offset (0,0) only when the second monitor
        /// exists.
        /// </summary>
        private void Paint_Spot_Center()
        {
            Clear_All_Tests();
            m_Spot_Size = Convert.ToInt32(cbSpotSize.Text);
            m_Square_Size = Convert.ToInt32(cbSquareSize.Text);
            if (!Monitor2.Exists)
            {
                MessageBox.Show("Monitor not available");
            }
            else
            {
                Reset_Timer();
                Update_States_Display();
                Monitor2.Paint_Spot_X(0, 0, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            }
        }

        /// <summary>
        /// Changing either size repaints the center spot. Because the repaint calls
        /// Clear_All_Tests, it also stops any running test.
        /// </summary>
        private void cbSpotSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            Paint_Spot_Center();
        }

        private void cbSquareSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            Paint_Spot_Center();
        }

        /// <summary>
        /// Arms the raster scan of a spot over the square. With a square of 100, the spot starts at
        /// the top-left corner (-50, -50). Each channel list is given its name as the first
        /// element, so the saved log opens each channel with a header row.
        /// </summary>
        private void bPointLightTest_Click(object sender, EventArgs e)
        {
            if (!Monitor2.Exists)
            {
                Clear_All_Tests();
            } 
            else
            {
                m_Spot_Size = Convert.ToInt32(cbSpotSize.Text);
                m_Square_Size = Convert.ToInt32(cbSquareSize.Text);
                mTCS3771_Sensor.Set_ALS_xGain(64);

                Clear_All_Tests();
                m_Monitor_Spot_Test = true;
                m_MX = -m_Square_Size / 2;
                m_MY = -m_Square_Size / 2;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Spot_Array_Clear.Clear();
                Spot_Array_Red.Clear();
                Spot_Array_Green.Clear();
                Spot_Array_Blue.Clear();
                Spot_Array_Clear.Add("Clear");
                Spot_Array_Red.Add("Red");
                Spot_Array_Green.Add("Green");
                Spot_Array_Blue.Add("Blue");
                // The partial-row strings start empty so that the first row holds only the new
                // scan's readings.
                Spot_Clear = "";
                Spot_Red = "";
                Spot_Green = "";
                Spot_Blue = "";
                m_SkipCount = 0;
                nRunning.Text = "Running";
            }
        }

        

        /// <summary>
        /// Advances the spot scan by one reading. The sensor values appended are whatever Device
        /// holds when the call samples, with the spot at the position painted by the previous
        /// sample.
        /// </summary>
        private void Do_Monitor_Spot_Test()
        {
            if (!Monitor2.Exists)
            {
                m_Monitor_Spot_Test = false;
            }else{
                // The first call after each move returns (count 0 < 1), and the second call
                // samples and resets the count, so every position is read on every other call.
                if (m_SkipCount++ < 1) return;
                m_SkipCount = 0;
                
                nData.Text = m_MX.ToString() + ", " + m_MY.ToString();
                // Each channel's readings build up in a comma-terminated row string until the row
                // is complete.
                Spot_Clear = Spot_Clear + (mTCS3771_Sensor.Device.Clear).ToString() + ", ";
                Spot_Red = Spot_Red + (mTCS3771_Sensor.Device.Red).ToString() + ", ";
                Spot_Green = Spot_Green + (mTCS3771_Sensor.Device.Green).ToString() + ", ";
                Spot_Blue = Spot_Blue + (mTCS3771_Sensor.Device.Blue).ToString() + ", ";

                // The spot steps right by half its size, using integer division. With spot 10 and
                // square 100, X runs -50, -45, ... 50, which is 21 positions per row.
                m_MX = m_MX + m_Spot_Size / 2;

                // When X passes the right edge, the row is done: X wraps to the left edge, Y steps
                // down half a spot, and each row string is moved into its channel list.
                if (m_MX > (m_Square_Size / 2))
                {
                    m_MX = -(m_Square_Size / 2);
                    m_MY = m_MY + m_Spot_Size / 2;
                    
                    Spot_Array_Clear.Add(Spot_Clear);
                    Spot_Array_Red.Add(Spot_Red);
                    Spot_Array_Green.Add(Spot_Green);
                    Spot_Array_Blue.Add(Spot_Blue);
                    
                    Spot_Clear = "";
                    Spot_Red = "";
                    Spot_Green = "";
                    Spot_Blue = "";
                }
                // Once Y passes the bottom edge, the scan stops and saves. The repaint below then
                // puts the spot at (0,0), the center.
                if (m_MY > (m_Square_Size / 2))
                {
                    m_Monitor_Spot_Test = false;
                    m_MY = 0;
                    m_MX = 0;
                    Log_Spot("Spot_Test");
                    nRunning.Text = ".....";
                }
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
            }
        }

        /// <summary>
        /// Joins the four channel lists, each with its header, in the order Clear, Red, Green,
        /// Blue. It prints them under a name built from the part name, the comment box and the test
        /// name.
        /// </summary>
        private void Log_Spot(string test)
        {
            // timer1 is switched off for the write and switched back on afterward, even if it was
            // off before the call.
            timer1.Enabled = false;
            ArrayList Monitor_Spot_Log = new ArrayList();
            
            for(int i=0;i<Spot_Array_Clear.Count;i++) Monitor_Spot_Log.Add(Spot_Array_Clear[i]);
            for(int i=0;i<Spot_Array_Red.Count;i++) Monitor_Spot_Log.Add(Spot_Array_Red[i]);
            for(int i=0;i<Spot_Array_Green.Count;i++) Monitor_Spot_Log.Add(Spot_Array_Green[i]);
            for(int i=0;i<Spot_Array_Blue.Count;i++) Monitor_Spot_Log.Add(Spot_Array_Blue[i]);
            
            m_Util.Print_String_Array(mTCS3771_Sensor.Get_PartName() + "_" + nComments.Text + "_" + test, Monitor_Spot_Log);
            timer1.Enabled = true;
        }

        /// <summary>
        /// Toggles the sweep through ALS time, ALS gain and Next_Lux states. Stopping also turns
        /// m_Log_Enable off. Starting calls the three Next_ methods with true before the display is
        /// refreshed and logging begins.
        /// </summary>
        private void bAllStatesLux_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_Lux)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                Clear_All_Tests();
                m_Inc_All_States_Lux = true;
                nRunning.Text = "Running";

                mTCS3771_Sensor.Next_ATime(true);
                mTCS3771_Sensor.Next_AGain(true);
                Next_Lux(true);

                Update_States_Display();
                Reset_Log(true);
            }
        }

        /// <summary>
        /// Same toggle as the lux sweep, but it steps only ALS time and gain.
        /// </summary>
        private void nAllStates_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                Clear_All_Tests();
                m_Inc_All_States = true;
                nRunning.Text = "Running";

                mTCS3771_Sensor.Next_ATime(true);
                mTCS3771_Sensor.Next_AGain(true);
              
                Update_States_Display();
                Reset_Log(true);
            }
        }

        /// <summary>
        /// Starting this sweep needs the lux meter. If Start_LuxMeter fails, the method returns
        /// before any running test is cleared.
        /// </summary>
        private void nAllStates_LuxMeter_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States_LuxMeter)
            {
                Clear_All_Tests();
                m_Log_Enable = false;
            }
            else
            {
                if (!Start_LuxMeter()) return;
   
                Clear_All_Tests();
                m_Inc_All_States_LuxMeter = true;
                nRunning.Text = "Running";

                mTCS3771_Sensor.Next_ATime(true);
                mTCS3771_Sensor.Next_AGain(true);
                
                Update_States_Display();
                Reset_Log(true);
            }
        }

        /// <summary>
        /// A test stepped by hand. The first click arms it at -90 degrees, and each later click
        /// logs one row at the angle shown and moves on.
        /// </summary>
        private void bAngularTest_Click(object sender, EventArgs e)
        {
            if (m_Angular_Test)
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

        /// <summary>
        /// Logs a row with the angle text as its data, then adds 5 degrees. Going from -90 to 90
        /// logs 37 rows. After 90 is logged the angle becomes 95, which ends the test and saves the
        /// log.
        /// </summary>
        private void Do_Angular_Test()
        {
            bool Log_OK = mTCS3771_Sensor.Log_Data(m_Log_Index++,nData.Text, nComments.Text, "Angular_Test");
            nLogCount.Text = m_Log_Index.ToString();
            m_Angle = m_Angle + 5;
            if (m_Angle > 90)
            {
                m_Angular_Test = false;
                nRunning.Text = ".....";
                bAngularTest.Text = "Angular Test";
                Save_Log_Data("Angular Test");
            }
            else{
                bAngularTest.Text = "Set to " + m_Angle.ToString() + " Deg";
                nData.Text = m_Angle.ToString();
            }
        }

        /// <summary>
        /// Starts the aperture sweep at the center with the diameter equal to the spot size. It
        /// uses the current m_Spot_Size and m_Square_Size fields and does not re-read the combo
        /// boxes.
        /// </summary>
        private void bApertureTest_Click(object sender, EventArgs e)
        {
            if (!Monitor2.Exists)
            {
                Clear_All_Tests();
            }
            else
            {
                Clear_All_Tests();
                m_Aperture_Test = true;
                m_Diameter = m_Spot_Size;
                m_MX = 0;
                m_MY = 0;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Spot_Size, m_Square_Size, ref m_OffScreenMonitor);
                Reset_Log(false);
                nRunning.Text = "Running";
            }
        }

        /// <summary>
        /// Returns on four calls in a row (count 0 to 3) and samples on the fifth, so the diameter
        /// changes on every fifth call.
        /// </summary>
        private void Do_Aperture_Test()
        {
            if (m_SkipCount++ < 4) return;
            m_SkipCount = 0;
            nData.Text = m_Diameter.ToString();
            bool Log_OK = mTCS3771_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "Aperture_Test");
            // The diameter grows by one spot size per sample. With spot 10 and square 100 the test
            // logs 10, 20, ... 90. At 100 it stops, repaints the spot at its starting size and
            // saves.
            m_Diameter = m_Diameter + m_Spot_Size;
            
            if (m_Diameter >= m_Square_Size)
            {
                m_Aperture_Test = false;
                m_Diameter = m_Spot_Size;
                Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);
                Save_Log_Data("Aperture_Test");
            }
            else{
                Monitor2.Paint_Spot(m_MX, m_MY, m_Diameter, m_Square_Size, ref m_OffScreenMonitor);
            }
        }

        /// <summary>
        /// While blinking is running, a click ends the current stage early. With count 0 and
        /// m_Blink_On false, Next_Blink_Test takes the turn-on branch, decrements the count to -1
        /// and moves to the next, faster stage. Starting the test shows white and sets a 3200 ms
        /// interval with one blink.
        /// </summary>
        private void bBlinkTest_Click(object sender, EventArgs e)
        {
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
        /// Each tick flips the screen, and a full blink is off then on. After m_Blink_Count blinks,
        /// the interval halves and the blink count doubles, so every stage lasts twice the interval
        /// times the count, for example 2 x 3200 = 6400 ms. The stages run 3200 x1, 1600 x2 ... 50
        /// x64, 25 x128. The next halving gives 12, which is below 25, so the test ends and saves.
        /// The method returns true only on that final step.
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
                m_Blink_Count--;
                if (m_Blink_Count > 0) return false;
                else
                {
                    timer2.Interval = timer2.Interval / 2;
                    nData.Text = timer2.Interval.ToString() + " On";
                    m_Blinks = 2 * m_Blinks;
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
        }

        /// <summary>
        /// The button's color follows the monitor's color, and nData shows the current interval
        /// with On or Off.
        /// </summary>
        private void Blink_Screen(bool white)
        {
            if (white)
            {
                Monitor2.Monitor2.BackColor = Color.White;
                bBlinkTest.BackColor = Color.White;
                nData.Text = timer2.Interval.ToString() + " On";
            }
            else
            {
                Monitor2.Monitor2.BackColor = Color.Black;
                bBlinkTest.BackColor = Color.Black;
                nData.Text = timer2.Interval.ToString() + " Off";
            }
        }


        /// <summary>
        /// Needs the lux meter running. The first click arms the test at setting 0, and each later
        /// click logs one row and moves to the next light-box setting.
        /// </summary>
        private void bLightBoxTest_Click(object sender, EventArgs e)
        {
            if (!Start_LuxMeter()) return;

            if (m_LightBox_Test)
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
            // The button text is passed as the comment, so each row records the label of the
            // setting that was active when the operator clicked.
            bool Log_OK = mTCS3771_Sensor.Log_Data(m_Log_Index++, nData.Text, bLightBoxTest.Text, "LightBox_Test");
            nLogCount.Text = m_Log_Index.ToString();
            m_LightBox++;
            bLightBoxTest.Text = m_Util.Light_Box_Text(m_LightBox);
            nData.Text = m_LightBox.ToString();
            // The sequence ends when the label for the new index matches Light_Box_Text(-1).
            if (bLightBoxTest.Text == m_Util.Light_Box_Text(-1)){
                m_LightBox_Test = false; 
                nRunning.Text = ".....";
                nData.Text = ".";
                Save_Log_Data("LightBox_Test");
            }
        }

    
        /// <summary>
        /// Selects caliper HID number 2 through the board API, starts it, and then sets
        /// m_Caliper_On.
        /// </summary>
        private void bStartCaliper2_Click(object sender, EventArgs e)
        {
            byte ID = 2;
            byte[] buffer = new byte[65];

            mTCS3771_Sensor.MB2_API.Set_Caliper_HID(ID);
            mTCS3771_Sensor.MB2_API.Start_Caliper_HID(ID);
            m_Caliper_On = true;
        }


        /// <summary>
        /// Takes a calibrated reading as the black level, channel by channel. A channel is updated
        /// only when its reading is below the stored white, so a channel at or above white keeps
        /// its old black value.
        /// </summary>
        private void bBlackLevel_Click(object sender, EventArgs e)
        {
            dColor RGB =  mTCS3771_Sensor.Get_Cal_Device_RGB_IR();
            if (RGB.Red < m_White.Red) m_Black.Red = RGB.Red;
            if (RGB.Green < m_White.Green) m_Black.Green = RGB.Green;
            if (RGB.Blue < m_White.Blue) m_Black.Blue = RGB.Blue;
        }

        private void bWhiteCal_Click(object sender, EventArgs e)
        {
            // Uses the white capture as the A diagonal, inverts it, and folds it into the device
            // calibration, so that C = B·A⁻¹ becomes the new device array. White is recaptured
            // through the new calibration and black is reset to 0.
            AMatrix_Cap_White();
            double[,] A = new double[3, 3];
            double[,] B = new double[3, 3];
            if (!Get_A_Matrix(A)) return;
            // A is parsed back from the three-decimal text in the boxes, so the inverse is taken
            // of the rounded white ratios.
            A = clsMatrix.Inverse(A);
            Set_A_Matrix(A);
            // The B boxes show the device array in use before this call replaces it.
            Set_B_Matrix(mTCS3771_Sensor.m_rgb_CalibrationArray);

            B = clsMatrix.Multiply(mTCS3771_Sensor.m_rgb_CalibrationArray, A);
            Set_C_Matrix(B);
            mTCS3771_Sensor.m_rgb_CalibrationArray = B;
            
            m_White = mTCS3771_Sensor.Get_Cal_Device_RGB_IR();
            m_Black.Red=0;
            m_Black.Green=0;
            m_Black.Blue=0;
        }

        /// <summary>
        /// Returns the largest diagonal element, with 0 as the floor. If all three elements are
        /// negative, the result is 0.
        /// </summary>
        public double Max_RGB(double[,] RGB)
        {
            double max = 0;
            if (RGB[0, 0] > max) max = RGB[0, 0];
            if (RGB[1, 1] > max) max = RGB[1, 1];
            if (RGB[2, 2] > max) max = RGB[2, 2];
            return max;
        }

        /// <summary>
        /// Mean of the three diagonal elements.
        /// </summary>
        public double Avg_RGB(double[,] RGB)
        {
            return ((RGB[0, 0] + RGB[1, 1] + RGB[2, 2]) / 3);
        }
 
        /// <summary>
        /// Stores the white that bBlackLevel compares against.
        /// </summary>
        private void bWhiteLevel_Click(object sender, EventArgs e)
        {
            m_White = mTCS3771_Sensor.Get_Cal_Device_RGB_IR();
        }

        private void bCMatrix_Cap_White_Click(object sender, EventArgs e)
        {
            AMatrix_Cap_White();
        }

        /// <summary>
        /// Reads a calibrated white and scales it so green is 1. For example, R 1200, G 1000, B 800
        /// become 1.200, 1.000, 0.800. A is first reset to Get_Unity so that the off-diagonal boxes
        /// are overwritten, and then the ratios go on the diagonal.
        /// </summary>
        private void AMatrix_Cap_White()
        {
            dColor RGB = mTCS3771_Sensor.Get_Cal_Device_RGB_IR();
            dColor RGB1 = mTCS3771_Sensor.Divide_RGB(RGB, RGB.Green);
            Set_A_Matrix(mTCS3771_Sensor.Get_Unity());
            nCMatrix_A00.Text = RGB1.Red.ToString("F3");
            nCMatrix_A11.Text = RGB1.Green.ToString("F3");
            nCMatrix_A22.Text = RGB1.Blue.ToString("F3");
        }

        /// <summary>
        /// Fills column 0 of A with Red, Green and Blue each divided by Clear. For example, R 500,
        /// G 200, B 100 and C 1000 give 0.500, 0.200, 0.100. The Green and Blue captures fill
        /// columns 1 and 2, and each capture overwrites that column's diagonal box set by the white
        /// capture.
        /// </summary>
        private void bCMatrix_Cap_Red_Click(object sender, EventArgs e)
        {
            double Clear = mTCS3771_Sensor.Device.Clear;
            nCMatrix_A00.Text = (mTCS3771_Sensor.Device.Red /Clear).ToString("F3");
            nCMatrix_A10.Text = (mTCS3771_Sensor.Device.Green / Clear).ToString("F3");
            nCMatrix_A20.Text = (mTCS3771_Sensor.Device.Blue / Clear).ToString("F3");
        }

        private void bCMatrix_Cap_Green_Click(object sender, EventArgs e)
        {
            double Clear = mTCS3771_Sensor.Device.Clear;
            nCMatrix_A01.Text = (mTCS3771_Sensor.Device.Red / Clear).ToString("F3");
            nCMatrix_A11.Text = (mTCS3771_Sensor.Device.Green / Clear).ToString("F3");
            nCMatrix_A21.Text = (mTCS3771_Sensor.Device.Blue / Clear).ToString("F3");
        }

        private void bCMatrix_Cap_Blue_Click(object sender, EventArgs e)
        {
            double Clear = mTCS3771_Sensor.Device.Clear;
            nCMatrix_A02.Text = (mTCS3771_Sensor.Device.Red / Clear).ToString("F3");
            nCMatrix_A12.Text = (mTCS3771_Sensor.Device.Green / Clear).ToString("F3");
            nCMatrix_A22.Text = (mTCS3771_Sensor.Device.Blue / Clear).ToString("F3");
        }

        /// <summary>
        /// Computes C = A·B from the text boxes. If either matrix fails to parse, C is left
        /// unchanged.
        /// </summary>
        private void bCMatrix_Calculate_Click(object sender, EventArgs e)
        {
            double[,] A = new double[3, 3];
            double[,] B = new double[3, 3];
            double[,] C = new double[3, 3];
            if (!Get_A_Matrix(A)) return;
            if (!Get_B_Matrix(B)) return;
            C = clsMatrix.Multiply(A, B);
            Set_C_Matrix(C);
            
        }

        /// <summary>
        /// Inverts B in the text boxes. The result is not written to the sensor.
        /// </summary>
        private void bInvert_Matrix_Click(object sender, EventArgs e)
        {
            double[,] ABC = new double[3, 3];
            if (!Get_B_Matrix(ABC)) return;
            ABC = clsMatrix.Inverse(ABC);
            Set_B_Matrix(ABC);
        }

        private void bInvert_A_Matrix_Click(object sender, EventArgs e)
        {
            double[,] ABC = new double[3, 3];
            if (!Get_A_Matrix(ABC)) return;
            ABC = clsMatrix.Inverse(ABC);
            Set_A_Matrix(ABC);
        }

        /// <summary>
        /// Writes Cal[row, col] into box C{row}{col} with three decimals, the same layout the Get_
        /// readers use.
        /// </summary>
        private void Set_C_Matrix(double[,] Cal)
        {
            double[,] ABC = new double[3, 3];
            nCMatrix_C00.Text = Cal[0, 0].ToString("F3");
            nCMatrix_C10.Text = Cal[1, 0].ToString("F3");
            nCMatrix_C20.Text = Cal[2, 0].ToString("F3");
            nCMatrix_C01.Text = Cal[0, 1].ToString("F3");
            nCMatrix_C11.Text = Cal[1, 1].ToString("F3");
            nCMatrix_C21.Text = Cal[2, 1].ToString("F3");
            nCMatrix_C02.Text = Cal[0, 2].ToString("F3");
            nCMatrix_C12.Text = Cal[1, 2].ToString("F3");
            nCMatrix_C22.Text = Cal[2, 2].ToString("F3");
        }

        /// <summary>
        /// Fills the caller's array in place and returns false only when parsing throws, which can
        /// leave the array partly filled. Text that Convert2Double turns into 0 still counts as
        /// read.
        /// </summary>
        private bool Get_A_Matrix(double[,] ABC)
        {
            try
            {
                ABC[0, 0] = Convert2Double(nCMatrix_A00.Text);
                ABC[1, 0] = Convert2Double(nCMatrix_A10.Text);
                ABC[2, 0] = Convert2Double(nCMatrix_A20.Text);
                ABC[0, 1] = Convert2Double(nCMatrix_A01.Text);
                ABC[1, 1] = Convert2Double(nCMatrix_A11.Text);
                ABC[2, 1] = Convert2Double(nCMatrix_A21.Text);
                ABC[0, 2] = Convert2Double(nCMatrix_A02.Text);
                ABC[1, 2] = Convert2Double(nCMatrix_A12.Text);
                ABC[2, 2] = Convert2Double(nCMatrix_A22.Text);
                return true;
            }
            catch
            {
                return false;
            }
        }

        private bool Get_B_Matrix(double[,] ABC)
        {
            try
            {
                ABC[0, 0] = Convert2Double(nCMatrix_B00.Text);
                ABC[1, 0] = Convert2Double(nCMatrix_B10.Text);
                ABC[2, 0] = Convert2Double(nCMatrix_B20.Text);
                ABC[0, 1] = Convert2Double(nCMatrix_B01.Text);
                ABC[1, 1] = Convert2Double(nCMatrix_B11.Text);
                ABC[2, 1] = Convert2Double(nCMatrix_B21.Text);
                ABC[0, 2] = Convert2Double(nCMatrix_B02.Text);
                ABC[1, 2] = Convert2Double(nCMatrix_B12.Text);
                ABC[2, 2] = Convert2Double(nCMatrix_B22.Text);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null when C is empty or does not parse, and the callers then keep the
        /// calibration they have.
        /// </summary>
        private double[,] Get_Cal()
        {
           double[,] ABC = new double[3,3];
           
           // Only C00 is tested for emptiness. An empty box elsewhere goes through Convert2Int32,
           // which catches the FormatException, so that entry reads as 0.
           if (nCMatrix_C00.Text == "") return null;

           try
           {
               ABC[0, 0] = Convert2Double(nCMatrix_C00.Text);
               ABC[1, 0] = Convert2Double(nCMatrix_C10.Text);
               ABC[2, 0] = Convert2Double(nCMatrix_C20.Text);
               ABC[0, 1] = Convert2Double(nCMatrix_C01.Text);
               ABC[1, 1] = Convert2Double(nCMatrix_C11.Text);
               ABC[2, 1] = Convert2Double(nCMatrix_C21.Text);
               ABC[0, 2] = Convert2Double(nCMatrix_C02.Text);
               ABC[1, 2] = Convert2Double(nCMatrix_C12.Text);
               ABC[2, 2] = Convert2Double(nCMatrix_C22.Text);
               return ABC;
           }
           catch
           {
               return null;
           }
        }

        /// <summary>
        /// Reads the A boxes like Get_A_Matrix does, but has no try/catch, so any exception from
        /// Convert2Double reaches the caller.
        /// </summary>
        private double[,] Get_Device_Cal()
        {
            double[,] ABC = new double[3, 3];
            ABC[0, 0] = Convert2Double(nCMatrix_A00.Text);
            ABC[1, 0] = Convert2Double(nCMatrix_A10.Text);
            ABC[2, 0] = Convert2Double(nCMatrix_A20.Text);
            ABC[0, 1] = Convert2Double(nCMatrix_A01.Text);
            ABC[1, 1] = Convert2Double(nCMatrix_A11.Text);
            ABC[2, 1] = Convert2Double(nCMatrix_A21.Text);
            ABC[0, 2] = Convert2Double(nCMatrix_A02.Text);
            ABC[1, 2] = Convert2Double(nCMatrix_A12.Text);
            ABC[2, 2] = Convert2Double(nCMatrix_A22.Text);

            return ABC;
        }

        private void bSetDeviceCalMatrix_Click(object sender, EventArgs e)
        {
            Set_Default_Device_Cal();
        }

        /// <summary>
        /// Replaces the sensor's device array with its default and shows the new array in B.
        /// </summary>
        private void Set_Default_Device_Cal()
        {
            mTCS3771_Sensor.m_rgb_CalibrationArray = mTCS3771_Sensor.Get_Default_Dev_Cal();
            Set_B_Matrix(mTCS3771_Sensor.m_rgb_CalibrationArray);
        }

        private void bSetDeviceFlatCalMatrix_Click(object sender, EventArgs e)
        {
            mTCS3771_Sensor.m_rgb_CalibrationArray = mTCS3771_Sensor.Get_Dev_Flat_Cal();
            Set_B_Matrix(mTCS3771_Sensor.m_rgb_CalibrationArray);
        }

        private void bSetXYZ_Cal_Click(object sender, EventArgs e)
        {
            Set_Default_XYZ_Cal();
        }       

        /// <summary>
        /// Applies the sensor's default XYZ calibration and shows it in A.
        /// </summary>
        private void Set_Default_XYZ_Cal()
        {
            double[,] ABC = new double[3,3];
            ABC = mTCS3771_Sensor.Get_Default_XYZ_Cal();
            mTCS3771_Sensor.Set_XYZ_Calibration(ABC);
            Set_A_Matrix(ABC);
        }

        /// <summary>
        /// Only shows the XYZ-to-Adobe matrix in A. Nothing is applied to the sensor.
        /// </summary>
        private void bSet_Yu_Cal_Click(object sender, EventArgs e)
        {
            double[,] ABC = new double[3,3];
            ABC = mTCS3771_Sensor.Get_XYZ_to_Adobe();
            Set_A_Matrix(ABC);
        }

        private void Set_A_Matrix(double[,] ABC)
        {
            nCMatrix_A00.Text = ABC[0, 0].ToString("F3");
            nCMatrix_A10.Text = ABC[1, 0].ToString("F3");
            nCMatrix_A20.Text = ABC[2, 0].ToString("F3");
            nCMatrix_A01.Text = ABC[0, 1].ToString("F3");
            nCMatrix_A11.Text = ABC[1, 1].ToString("F3");
            nCMatrix_A21.Text = ABC[2, 1].ToString("F3");
            nCMatrix_A02.Text = ABC[0, 2].ToString("F3");
            nCMatrix_A12.Text = ABC[1, 2].ToString("F3");
            nCMatrix_A22.Text = ABC[2, 2].ToString("F3");
        }

        private void Set_B_Matrix(double[,] RGB)
        {
            nCMatrix_B00.Text = RGB[0, 0].ToString("F3");
            nCMatrix_B10.Text = RGB[1, 0].ToString("F3");
            nCMatrix_B20.Text = RGB[2, 0].ToString("F3");
            nCMatrix_B01.Text = RGB[0, 1].ToString("F3");
            nCMatrix_B11.Text = RGB[1, 1].ToString("F3");
            nCMatrix_B21.Text = RGB[2, 1].ToString("F3");
            nCMatrix_B02.Text = RGB[0, 2].ToString("F3");
            nCMatrix_B12.Text = RGB[1, 2].ToString("F3");
            nCMatrix_B22.Text = RGB[2, 2].ToString("F3");
        }

        private void bSetUnity_Click(object sender, EventArgs e)
        {
            Set_A_Unity();
        }

        private void Set_A_Unity()
        {
            Set_A_Matrix(mTCS3771_Sensor.Get_Unity());
        }

        private void bSet_B_Unity_Click(object sender, EventArgs e)
        {
            Set_B_Matrix(mTCS3771_Sensor.Get_Unity());
        }

        /// <summary>
        /// Shows the sensor's current XYZ calibration in C, so it can be edited and written back.
        /// </summary>
        private void bCMatrix_GetCalMatrix_Click(object sender, EventArgs e)
        {
            Set_C_Matrix(mTCS3771_Sensor.m_XYZ_CalibrationArray);
        }

        private void bCMatrix_SetXYZCalMatrix_Click(object sender, EventArgs e)
        {
            double[,] ABC1 = new double[3, 3];
            ABC1 = Get_Cal();
            // A null from Get_Cal leaves the XYZ calibration as it is.
            if (ABC1 != null) mTCS3771_Sensor.Set_XYZ_Calibration(ABC1);
        }        

        private void bCMatrix_SetDevCalMatrix_Click(object sender, EventArgs e)
        {
            // When Get_Cal returns null, ?? assigns the existing array back to itself.
            mTCS3771_Sensor.m_rgb_CalibrationArray = Get_Cal() ?? mTCS3771_Sensor.m_rgb_CalibrationArray;
        }

        private void bLoad_CIE_Gamut_Click(object sender, EventArgs e)
        {
            m_CIE_Plot.Load_CIE_Gamut();
        }

        private void bLoad_sRGB_Gamut_Click(object sender, EventArgs e)
        {
            m_CIE_Plot.Load_sRGB_Gamut();
        }

        private void bLoad_Adobe_Gamut_Click(object sender, EventArgs e)
        {
            m_CIE_Plot.Load_Adobe_Gamut();
        }

        private void bLoad_PELNEZA_Gamut_Click(object sender, EventArgs e)
        {
            m_CIE_Plot.Load_PELNEZA_Gamut();
        }

        private void bCal_Gamut_Outline_Click(object sender, EventArgs e)
        {
            // Builds the outline from the XYZ calibration and keeps it as the plot's second gamut.
            m_CIE_Plot.m_Gamut2 = m_CIE_Plot.GetGamut_FromCal(mTCS3771_Sensor.m_XYZ_CalibrationArray);
        }

        /// <summary>
        /// Parses decimal text by splitting on '.', so the decimal separator is always a period.
        /// Each part goes through Convert2Int32, and a part that is not an integer becomes 0. For
        /// example, '12.345' gives 12 + 345/1000 = 12.345. Text with more than one period shows an
        /// error box and returns 0.
        /// </summary>
        private double Convert2Double(string text)
        {
            int[] IntValues = new int[8];
            int NumParts=0;
            int div = 1;
            double val;
            string[] Values;

            Values = text.Split('.');
            foreach (string Value in Values)
            {
                IntValues[NumParts++] = Convert2Int32(Value);
                
            }
            if(NumParts == 1) return IntValues[0];
            else if(NumParts==2)
            {
                // The divisor is 10 to the number of fraction characters, so leading zeros count:
                // '1.05' gives 1 + 5/100.
                for (int i = 0; i < Values[1].Length; i++) div = 10 * div;
                val = IntValues[1];
                val = val / div;
                // The sign comes from the text of the integer part, not its value, because "-0"
                // parses to 0. So '-0.25' gives 0 - 0.25 and '-1.5' gives -1 - 0.5.
                if (Values[0].TrimStart().StartsWith("-")) val = IntValues[0] - val;
                else val = val + IntValues[0];
                return val;
            }
            else
            { 
                MessageBox.Show("Error in Convert2Double_Period");
                return 0;
            }
        }


        private double Convert2Double1(string s)
        {
            /* FormatException exception handler. */
            try
            {
                double num = Convert.ToDouble(s);
                return num;
            }

            catch (FormatException)
            {
                Convert2_error_count++;
                nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Double - " + s;
                return 0;
            }
        }

        /// <summary>
        /// Each format failure adds to Convert2_error_count and shows the count and the text in
        /// nErrorMsg, then returns 0. Only FormatException is caught, so an out-of-range number
        /// throws an OverflowException to the caller.
        /// </summary>
        private Int32 Convert2Int32(string s)
        {
            /* FormatException exception handler. */
            try
            {
                Int32 num = Convert.ToInt32(s);
                return num;
            }

            catch (FormatException)
            {
                Convert2_error_count++;
                nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s;
                return 0;
            }
        }

        /// <summary>
        /// Follows the same pattern. A negative value or one above 65535 throws an
        /// OverflowException, which is not caught here.
        /// </summary>
        private System.UInt16 Convert2UInt16(string s)
        {
            /* FormatException exception handler. */
            try
            {
                System.UInt16 num = Convert.ToUInt16(s);
                return num;
            }

            catch (FormatException)
            {
                Convert2_error_count++;
                nErrorMsg.Text = Convert2_error_count.ToString() + "FormatException in Convert2Int32 - " + s;
                return 0;
            }
        }

        /// <summary>
        /// Moves the prox power selection down one entry, with indices 0 and 1 both going to 0:
        /// index 3 becomes 2, and index 1 becomes 0. It then applies the new setting through
        /// ProxPower_Changed_Functional.
        /// </summary>
        private void bFcnPowerDown_Click(object sender, EventArgs e)
        {
            byte PowerDown = (byte)nFcnProxPower.SelectedIndex;
            if (PowerDown <= 1) PowerDown = 0; else PowerDown--; 
            nFcnProxPower.SelectedIndex = PowerDown;
            ProxPower_Changed_Functional();
        }
    }
}
