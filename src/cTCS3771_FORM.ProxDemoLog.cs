/*
 * Partial form code that turns user input into settings on the sensor object and shows the sensor
 * readings as text, a histogram, scope waves and log files. Each control handler writes one
 * setting to the sensor object, then updates the control text so the screen matches the new state.
 * The demo, histogram and test-sequence methods run once per reading and share the form's
 * counters: m_Log_Index, the sensor's m_Prox_Index, the thresholds and m_Distance_Set. Many
 * handlers turn timer1 off while they work and back on afterwards, so no reading starts while
 * settings or logs are half-changed. Test sequences step through sensor states one full sample
 * block at a time, write one log record per step and save a file when the last state is done.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using System.Timers;
using System.Threading;

using System.Windows.Forms.DataVisualization.Charting;


namespace LorviBex
{
    public partial class cTCS3771_FORM : Form, IChildClosing
    {

        #region ProxFunctional

        private void ProxPower_Changed_Functional()
        {
            // Writes the setting first so that the time read back below reflects the power level
            // just chosen.
            Set_ProxPower((byte)nFcnProxPower.SelectedIndex);

            // adjust prox time shown in display.
            Double tTime;	// temp time, ms

            // The total is integration time plus pulse time, in µs, turned into ms. For example
            // 2500 µs plus 300 µs gives 2.80 ms.
            tTime = ((mTCS3771_Sensor.Get_Prox_Time_us() +
                (mTCS3771_Sensor.Get_Prox_Pulse_us())) / (Double)1000);
            nFcnProxTime.Text = tTime.ToString("F2") + " ms";
            // reset proximity scope

            Reset_Timer();
        }
        private void Set_ProxPower(byte index)
        {
            mTCS3771_Sensor.Set_Prox_Power2(index);
            // Writing SelectedIndex back keeps the combo box in line when this is called from code
            // rather than from the box itself.
            nFcnProxPower.SelectedIndex = index;
        }

        private void nFcnProxDiode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ProxDiode_Changed_Functional();
        }

        private void ProxDiode_Changed_Functional()
        {
            mTCS3771_Sensor.Set_Prox_rDiode((byte)nFcnProxDiode.SelectedIndex);
        }

        private void sldrProxRelease_Scroll(object sender, EventArgs e)
        {
            // Each slider only stores its value here; Update_Prox_Thresholds then clamps both
            // values and writes them back to the labels and sliders.
            m_Prox_Release_Threshold = (uint)sldrProxRelease.Value;
            Update_Prox_Thresholds();
        }

        private void sldrProxDetect_Scroll(object sender, EventArgs e)
        {
            m_Prox_Detect_Threshold = (uint)sldrProxDetect.Value;
            Update_Prox_Thresholds();
        }

        /// <summary>
        /// Keeps both thresholds within 1 to m_Max_Prox_Threshold, then makes labels and sliders
        /// show the clamped values. A zero from ProxSet_Stdev ends up as 1 here.
        /// </summary>
        private void Update_Prox_Thresholds()
        {
            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold)
                m_Prox_Detect_Threshold = m_Max_Prox_Threshold;
            if (m_Prox_Release_Threshold > m_Max_Prox_Threshold)
                m_Prox_Release_Threshold = m_Max_Prox_Threshold;

            if (m_Prox_Detect_Threshold < (uint)1)
                m_Prox_Detect_Threshold = (uint)1;
            if (m_Prox_Release_Threshold < (uint)1)
                m_Prox_Release_Threshold = (uint)1;

            lProxDetectThresh.Text = m_Prox_Detect_Threshold.ToString();
            lProxReleaseThresh.Text = m_Prox_Release_Threshold.ToString();
            sldrProxDetect.Value = (Int32)m_Prox_Detect_Threshold;
            sldrProxRelease.Value = (Int32)m_Prox_Release_Threshold;
        }

        /// <summary>
        /// Sets detect and release thresholds at avg plus or minus k·stdev/√SAMPLES, where k is the
        /// chosen number of standard deviations. For example avg 200, stdev 8, k 3 and 64 samples
        /// give 24/8 = 3, so detect is 203 and release is 197.
        /// </summary>
        private void ProxSet_Stdev(Int32 stdev)
        {
            Double avg, tst;

            avg = mTCS3771_Sensor.m_Last_ProxAvg;
            tst = mTCS3771_Sensor.m_Last_ProxStdev * stdev;
            Double rootn = (Double)Math.Sqrt((Double)mTCS3771_Sensor.SAMPLES);
            tst = tst / rootn;

            m_Prox_Detect_Threshold = (UInt32)(avg + tst);
            if (m_Prox_Detect_Threshold > m_Max_Prox_Threshold)
                m_Prox_Detect_Threshold = m_Max_Prox_Threshold;

            // Stops the unsigned release value from wrapping when the margin is larger than the
            // average; it becomes 0 instead.
            if (tst > avg)
                m_Prox_Release_Threshold = 0;
            else
                m_Prox_Release_Threshold = (UInt32)(avg - tst);
            Update_Prox_Thresholds();
        }

        private void nFcnProxSet_Click(object sender, EventArgs e)
        {
            // The combo index is zero-based, so index 0 means one standard deviation.
            ProxSet_Stdev(cbStdevSelect.SelectedIndex + 1);
        }
        #endregion

        #region ProxDemo
        /// <summary>
        /// Switches both tab sets to the demo pages and puts the sensor in demo mode: minimal init,
        /// a 50 ms ALS time and automatic gain and prox power. The timer stays off until the setup
        /// is done.
        /// </summary>
        private void Init_Demo()
        {
            timer1.Enabled = false;

            Tabs.SelectedTab = tabInputDemo;
            tabOutput.SelectedTab = tabOutputDemo;

            m_Demo_Inches = false;
            mTCS3771_Sensor.Init_Sensor_Min();
            mTCS3771_Sensor.Set_ALS_Time_us((UInt32)50000);
            mTCS3771_Sensor.m_AutoGainALS = true;
            mTCS3771_Sensor.m_AutoPowerProx = true;
            timer1.Enabled = true;
        }

        //-------------------------------------------

        private void bDemoCal_Click(object sender, EventArgs e)
        {
            CalDistance();
        }

        //-------------------------------------------

        private void CalDistance()
        {
            timer1.Enabled = false;
            // Calibration uses a fixed prox power level, so the stored scale factor applies to
            // that level.
            mTCS3771_Sensor.Set_Prox_Power2(5);
            MessageBox.Show("Set Target at 100 mm (4 Inches)", "Pelneza Proximity Sensor",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            // Calibrates from the latest prox average, whatever OK or Cancel returns.
            AdjustDist(mTCS3771_Sensor.m_Last_ProxAvg);
            // The timer was off while the message box was open, so no reading ran during
            // calibration.
            timer1.Enabled = true;
        }

        //-------------------------------------------

        private void nDemoReset_Click(object sender, EventArgs e)
        {
            Init_Demo();
        }

        //-------------------------------------------

        private void InchesMM_Click(object sender, EventArgs e)
        {
            // Toggles the unit; each button then shows the other unit it would switch to next.
            if (m_Demo_Inches == true)
            {
                m_Demo_Inches = false;
                bDemoInchesMM.Text = "inches";
                bDemoCal.Text = "Cal to 100 mm";
            }
            else
            {
                m_Demo_Inches = true;
                bDemoInchesMM.Text = "mm";
                bDemoCal.Text = "Cal to 4 inches";
            }
        }
        //-------------------------------------------

        private Double Get_Distance(UInt32 Prox)
        {
            // A zero count would give no usable distance, so the method returns 0, and AdjustDist
            // and CalcDistance both treat 0 as "no reading".
            if (Prox == 0)
                return 0;

            Double tDist = 0;
            tDist = mTCS3771_Sensor.Calc_Relative_Distance(Prox);
            // Distance is the calibration scale times the square root of the sensor's relative
            // distance, capped at 1300 mm.
            tDist = m_Demo_DistScaleFactor * Math.Sqrt(tDist);
            if (tDist > 1300)
                tDist = 1300;
            return tDist;
        }

        //-------------------------------------------

        private void CalcDistance(UInt32 Prox)
        {
            // Zero counts produce no update, so the last shown distance stays on screen.
            if (Prox == 0)
                return;		// don't do div by 0

            Double tDist = 0;
            tDist = Get_Distance(Prox);

            // Inches are mm divided by 25.4. For example 100 mm shows as 3.9 in.
            if (m_Demo_Inches == true)
                nDemoProxDistance.Text = (tDist / 25.4).ToString("F1") + " in";
            else
                nDemoProxDistance.Text = tDist.ToString("F0") + " mm";
        }

        //-------------------------------------------

        private void AdjustDist(Double AvgProx)
        {
            // Rescales the factor so this average reads exactly 100 mm. The result is linear in
            // the factor, so a reading of 250 with factor 1 gives a new factor of 0.4, and the
            // same reading then yields 100.
            Double tDist = Get_Distance((UInt32)AvgProx);
            if (tDist == 0)
                return;		// don't do div by 0
            m_Demo_DistScaleFactor = (m_Demo_DistScaleFactor * 100) / tDist;
        }

        //-------------------------------------------

        private void Do_Demo_Prox()
        {
            // Called for its side effect of refreshing Device.Prox_Drive_mA, which the next line
            // shows.
            mTCS3771_Sensor.Get_Prox_Drive_mA();
            nDemoProxDrive.Text = mTCS3771_Sensor.Device.Prox_Drive_mA.ToString() + " mA";
            nDemoProxPulses.Text = mTCS3771_Sensor.Get_Prox_Pulse().ToString() + " Pulses";

            Double tValue = mTCS3771_Sensor.Device.Prox;
            if (tValue == 0)
                return;		// don't do div by 0

            // Counts above 1022 are shown as saturated and no distance is worked out from them.
            if (tValue > 1022)
            {
                nDemoProxCount.Text = "Saturated";
            }
            else
            {
                nDemoProxCount.Text = tValue.ToString() + " Counts";
                CalcDistance((UInt32)tValue);
            }
        }
        #endregion

        #region ALSDemo
        public void Do_Demo_Lux()
        {
            Double tLux = Get_Demo_LUX();
            Adjust_Background(tLux);
        }

        //-------------------------------------------

        private Double Get_Demo_LUX()
        {
            // The timer is off while the light channels are read, so the shown channels and the
            // lux all come from one read.
            timer1.Enabled = false;
            Double tLux = mTCS3771_Sensor.Get_LUX();
            nDemoClear.Text = mTCS3771_Sensor.Device.Clear.ToString() + "C";
            nDemoRed.Text = mTCS3771_Sensor.Device.Red.ToString() + "R";
            nDemoGreen.Text = mTCS3771_Sensor.Device.Green.ToString() + "G";
            nDemoBlue.Text = mTCS3771_Sensor.Device.Blue.ToString() + "B";
            nDemoLux.Text = tLux.ToString("F1") + " LUX";
            timer1.Enabled = true;
            return tLux;
        }

        //-------------------------------------------

        public void Adjust_Background(Double lux)
        {	// background adjust from dark = dark Gray to bright White
            // dB conversion of LUX

            if (lux < 5)
                lux = 5;

            // Maps lux to a gray level. Values under 5 are raised to 5, then 18·log10 is capped at
            // 50 and scaled to 105–255. For example 5 lux gives about 12.6, then 37.7, then 142.
            // Any value from about 600 lux up reaches the cap and gives 255.
            lux = 18 * Math.Log10(lux);

            if (lux > 50)
            {
                lux = 50;
            }

            lux = lux * 3;
            lux = lux + 105;

            nDemoLux.BackColor = m_Util.Set_Gray((UInt32)lux);
        }
        #endregion

        #region Histo/Log

        // functional tab items

        private void bFcnReset_Click(object sender, EventArgs e)
        {
            // Re-inits the functional tab and then restarts the timer so sampling starts fresh
            // under the new settings.
            Init_Functional();
            Reset_Timer();
        }

        public void Do_Histogram()
        {
            Double ProxAvg = mTCS3771_Sensor.m_Last_ProxAvg;
            Double ProxStdev = mTCS3771_Sensor.m_Last_ProxStdev;
            nStdev.Text = "Stdev = " + ProxStdev.ToString("F1");

            // In block mode the range comes from the latest sample block. Otherwise it is a
            // running min/max over live readings, which bHistoClear_Click and bMode_Click reset.
            if (mHisto_Mode == true)
            {	// histogram from latest sample block
                hProx_Max = mTCS3771_Sensor.m_Last_ProxMax;
                hProx_Min = mTCS3771_Sensor.m_Last_ProxMin;
            }
            else
            {   // histogram of long term max and min
                if (hProx_Min > mTCS3771_Sensor.Device.Prox)
                    hProx_Min = (Int32)mTCS3771_Sensor.Device.Prox;
                if (hProx_Max < mTCS3771_Sensor.Device.Prox)
                    hProx_Max = (Int32)mTCS3771_Sensor.Device.Prox;
            }

            nHistoProx.Text = ProxAvg.ToString("F0");
            nHistoNumStdev.Text = "#Stdev = " + ((hProx_Max - hProx_Min) / ProxStdev).ToString("F1");
            nHistoMax.Text = hProx_Max.ToString();
            nHistoMin.Text = hProx_Min.ToString();
            nHistoMaxMin.Text = "Max-Min = " + (hProx_Max - hProx_Min).ToString();

            // The labels update every call, but the histogram is only rebuilt once a full sample
            // block has been collected.
            if (mTCS3771_Sensor.m_Prox_Index < mTCS3771_Sensor.SAMPLES)
                return;

            Int32[] Prox = null;
            mTCS3771_Sensor.Gen_Prox_Arr(mTCS3771_Sensor.m_Prox_Index,
                                         ref Prox);

            // The histogram's upper bound grows with Prox_xTime times 1024, minus 1, capped at
            // 65535. For example Prox_xTime 1 gives 1023, and 64 or more gives 65535.
            Int32 tPt = Math.Min((Int32)mTCS3771_Sensor.Device.Prox_xTime * 1024 - 1,
                                 65535);

            if (mHisto_Mode == true)
                m_Histo.Gen_Histogram(0, tPt, m_Prox_Detect_Threshold,
                    m_Prox_Release_Threshold, mTCS3771_Sensor.SAMPLES,
                    Prox);
            else
                m_Histo.Gen_Histogram1(0, tPt, Prox[0]);

            // Draws to the off-screen bitmap first, then copies it to the screen in one step.
            m_Histo.Paint_Histogram(m_OffScreenHistoBM);

            try
            {
                m_HistoScreen.DrawImage(m_OffScreenHistoBM, 0, 0);
                // The indicator has hysteresis: it turns red above detect and white below release,
                // and keeps its color in between.
                if (mTCS3771_Sensor.m_Last_ProxAvg > (Int32)m_Prox_Detect_Threshold)
                    bHistoProxEvent.BackColor = Color.Red;
                if (mTCS3771_Sensor.m_Last_ProxAvg < (Int32)m_Prox_Release_Threshold)
                    bHistoProxEvent.BackColor = Color.White;
            }
            catch (Exception) { }
        }

        //-------------------------------------------

        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data("Log");
        }

        //-------------------------------------------

        private void Save_Log_Data(String test)
        {
            // The timer is off while the file is built, so the log index and data do not change
            // mid-write.
            timer1.Enabled = false;
            ArrayList Logoutput = new ArrayList();

            mTCS3771_Sensor.ALS_Prox_Data_to_Text(m_Log_Index,
                ref Logoutput);

            if (m_Log_LuxMeter == true)
                Add_LuxMeter(m_Log_Index, ref Logoutput);

            String filename = m_Util.ReplaceInvalidFileNameChars(nComments.Text);

            // The name is part name, cleaned-up comment text, test name and a 12-hour "hh#mm#ss"
            // time, so saves in the same second overwrite one another.
            filename = mTCS3771_Sensor.Get_PartName() + "_" + filename + "_" +
                test + "_" + DateTime.Now.ToString("hh#mm#ss");
            m_Util.Print_String_Array(filename, Logoutput);
            // Once the log is full the buffer is cleared, so recording starts again from index 0
            // after the save.
            if (m_Log_Index >= mTCS3771_Sensor.userLogMax)
                Reset_Log();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Appends a lux-meter column. Row 0 is the header and data rows start at 1, so str must
        /// hold at least count+1 lines.
        /// </summary>
        void Add_LuxMeter(Int32 count, ref ArrayList str)
        {
            str[0] = str[0].ToString() + ",LuxMeter";
            for (int i = 0; i < count; i++)
                str[i + 1] = str[i + 1].ToString() + "," +
                    LuxMeter_Log[i].ToString();
        }

        //---------------------------------------------

        private void cbLogSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            LogSamples_Changed();
        }

        private void LogSamples_Changed()
        {
            // Runs on both list selection and typed text. The value is capped at LOGMAX, and the
            // log is cleared if its index is already past the new limit.
            mTCS3771_Sensor.userLogMax =
                Convert2Int32(cbLogSamples.Text);

            if (mTCS3771_Sensor.userLogMax > mTCS3771_Sensor.LOGMAX)
                mTCS3771_Sensor.userLogMax = mTCS3771_Sensor.LOGMAX;

            if (m_Log_Index >= mTCS3771_Sensor.userLogMax)
                Reset_Log();
        }

        private void cbLogSamples_TextUpdate(object sender, EventArgs e)
        {
            LogSamples_Changed();
        }

        private void toggleStartStopBtn()
        {
            m_Log_Enable = !m_Log_Enable;
            UpdateStartStopButton();
        }

        private void UpdateStartStopButton()
        {
            if (m_Log_Enable)
                bStartStopLog.Text = "Stop";
            else
                bStartStopLog.Text = "Start";
        }

        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            toggleStartStopBtn();
            nPressStartToBegin.Text = "";
        }

        private void bClearLog_Click(object sender, EventArgs e)
        {
            Reset_Log(m_Log_Enable);
        }

        private void Reset_Log()
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Clears scope waves, log and skip counters and the sensor's prox sample index together,
        /// and restamps the log start time so elapsed times count from here. The enable flag and
        /// button text are set last.
        /// </summary>
        private void Reset_Log(bool enable)
        {
            m_Scope.Clear_All_Waves();
            m_Log_Index = 0;
            m_SkipCount = 0;
            nLogCount.Text = m_Log_Index.ToString();
            mTCS3771_Sensor.m_LogStart = System.DateTime.Now;
            m_Log_Enable = enable;
            mTCS3771_Sensor.m_Prox_Index = 0;

            UpdateStartStopButton();
        }

        //---------------------------------------------

        private void cbLuxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Lux_Scale();
        }

        private void Check_Lux_Scale()
        {
            int tIndex = cbLuxScale.SelectedIndex;
            // Index 0 hides the lux wave; other indexes show it with a plot scale of 1, 10, 100,
            // 0.1 or 0.01.
            if (tIndex == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, true);
                if (tIndex == 1)
                    m_Plot_Lux_Scale = 1;
                else if (tIndex == 2)
                    m_Plot_Lux_Scale = 10;
                else if (tIndex == 3)
                    m_Plot_Lux_Scale = 100;

                else if (tIndex == 4)
                    m_Plot_Lux_Scale = .1;	// widest lux to net real values on screen
                else
                    m_Plot_Lux_Scale = 0.01;	// widest lux to get real values
            }
        }

        //---------------------------------------------

        private void Stop_All_Waves()
        {
            m_Scope.Enable_Wave(m_Plot_Prox_Wave, false);
            m_Scope.Enable_Wave(m_Plot_ProxStdev_Wave, false);
            m_Scope.Enable_Wave(m_Plot_ProxDist_Wave, false);
        }

        private void cbProxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Prox_Scale();
        }

        private void Check_Prox_Scale()
        {
            int tIndex = cbProxScale.SelectedIndex;

            // Each option first turns all three prox waves off, so at most one of them shows. An
            // index above 4 leaves the waves and scale as they were.
            if (tIndex == 0)
            {	// all waves off
                Stop_All_Waves();
            }
            else if (tIndex == 1)
            {	// prox ON
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);
                m_Plot_Prox_Scale = 1;
            }
            else if (tIndex == 2)
            {	// prox ON /10
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);
                m_Plot_Prox_Scale = 10;
            }
            else if (tIndex == 3)
            {	// prox Stdev On
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_ProxStdev_Wave, true);
                m_Plot_Prox_Scale = 10;
            }
            else if (tIndex == 4)
            {	// prox distance On
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_ProxDist_Wave, true);
                m_Plot_Prox_Scale = 10;
            }
        }

        //---------------------------------------------

        private void cbRedScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_RGB_Scale();
        }

        private void Check_RGB_Scale()
        {	// min LUX = 0.015384615384615385
            int tIndex = cbRGBScale.SelectedIndex;
            // The red, green and blue waves are shown or hidden together and share one scale.
            // Index 4 and up use 1/65.
            if (tIndex == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Red_Wave, false);
                m_Scope.Enable_Wave(m_Plot_Green_Wave, false);
                m_Scope.Enable_Wave(m_Plot_Blue_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Red_Wave, true);
                m_Scope.Enable_Wave(m_Plot_Green_Wave, true);
                m_Scope.Enable_Wave(m_Plot_Blue_Wave, true);
                if (tIndex == 1)
                    m_Plot_RGB_Scale = 1;
                else if (tIndex == 2)
                    m_Plot_RGB_Scale = 10;
                else if (tIndex == 3)
                    m_Plot_RGB_Scale = .1;	// widest lux to net real values on screen
                else
                    m_Plot_RGB_Scale = 1.0 / 65;	// widest lux to get real values
            }
        }

        //---------------------------------------------

        private void cbClearScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Clear_Scale();
        }

        private void Check_Clear_Scale()
        {
            Int32 tIndex = cbClearScale.SelectedIndex;
            // Same scheme as the RGB scale: index 0 hides the wave, and other indexes pick 1, 10,
            // 0.1 or 1/65.
            if (tIndex == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, true);
                if (tIndex == 1)
                    m_Plot_Clear_Scale = 1;
                else if (tIndex == 2)
                    m_Plot_Clear_Scale = 10;
                else if (tIndex == 3)
                    m_Plot_Clear_Scale = .1;	// widest lux to net real values on screen
                else
                    m_Plot_Clear_Scale = 1.0 / 65;	// widest lux to get real values
            }
        }

        //----------------------------------------------

        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text shows the action a click will take, so "LED On" means the LED is off
            // now and the click turns it on.
            LED_On(bLED.Text == "LED On");
        }

        private void LED_On(bool state)
        {
            if (!state)
            {
                bLED.Text = "LED On";
                mTCS3771_Sensor.LedState(false);
            }
            else
            {
                bLED.Text = "LED Off";
                mTCS3771_Sensor.LedState(true);
            }
        }

        private void bDB_LED_Click(object sender, EventArgs e)
        {
            DB_LED_On(bDB_LED.Text == "LED On");
        }

        private void DB_LED_On(bool state)
        {
            if (!state)
            {
                bDB_LED.Text = "LED On";
                // Here the port value is the opposite of the LED state: turning the LED off writes
                // true and turning it on writes false.
                mTCS3771_Sensor.Set_Port_Out_HID1(true);
            }
            else
            {
                bDB_LED.Text = "LED Off";
                mTCS3771_Sensor.Set_Port_Out_HID1(false);
            }
        }

        //-----------------------------------------------

        private void bHistoClear_Click(object sender, EventArgs e)
        {
            // Min starts at the top of the threshold range and max at 0, so the first reading sets
            // both.
            hProx_Min = (Int32)m_Max_Prox_Threshold;
            hProx_Max = 0;
            m_Histo.Clear_Hist();
        }

        //-----------------------------------------------

        private void bMode_Click(object sender, EventArgs e)
        {
            hProx_Min = (Int32)m_Max_Prox_Threshold;
            hProx_Max = 0;
            // Switching modes also resets the running range and buckets, so data from the two
            // modes never mixes.
            mHisto_Mode = !mHisto_Mode;
            m_Histo.Clear_Hist();
        }

        //-----------------------------------------------

        private void cbHistBuckets_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_Histo.Set_Histo_Buckets(Convert2Int32(cbHistBuckets.Text));
        }
        #endregion

        #region TestSequences

        public void Do_Pulse_Distance_Test()
        {
            TimeSpan tRun;
            bool actuate, done;

            // A step runs only when the block index equals SAMPLES exactly. Each step logs one
            // record, then moves prox power on; a saturated average of 1023 forces the power to
            // wrap.
            if (mTCS3771_Sensor.m_Prox_Index == mTCS3771_Sensor.SAMPLES)
            {
                mTCS3771_Sensor.Log_Data(m_Log_Index++, nData.Text,
                    nComments.Text, "Prox_Distance_Test");
                nLogCount.Text = m_Log_Index.ToString();

                tRun = System.DateTime.Now - mTCS3771_Sensor.m_LogStart;
                nTimeSpan.Text = tRun.TotalMinutes.ToString("F3") +
                    " Minutes";

                mTCS3771_Sensor.m_Prox_Index = 0;

                actuate = mTCS3771_Sensor.Next_Prox_Power2(false);
                if (mTCS3771_Sensor.m_Last_ProxAvg == 1023)
                {
                    mTCS3771_Sensor.Next_Prox_Power2(true);
                    actuate = true;
                }
                if (actuate)
                {
                    // On each power wrap the diode setting goes from 0 to 2. On the next wrap it
                    // goes back to 0 and the reflector moves on, so every distance is swept with
                    // both diode settings.
                    if (mTCS3771_Sensor.Device.Prox_rDiode == 0)         //Next diode
                    {
                        mTCS3771_Sensor.Set_Prox_rDiode(2);
                        return;
                    }

                    mTCS3771_Sensor.Set_Prox_rDiode(0);
                    done = Next_Distance(false);

                    if (done)
                    {
                        Save_Log_Data("Prox_Distance_Test");
                        Clear_All_Tests();
                    }
                }
            }
            // Shows the current diode, drive and pulse settings on both test tabs.
            nProxTestText.Text = nLATestText.Text = "Diode=" +
                mTCS3771_Sensor.Device.Prox_rDiode.ToString() +
                ", Drive=" + mTCS3771_Sensor.Device.Prox_Drive_mA.ToString() +
                "mA, Pulse=" + mTCS3771_Sensor.Device.Prox_Pulse.ToString();
        }

        //-----------------------------------------------------------

        public bool Next_Distance(bool init)
        {
            const int actuatorInterruptDelay = 50;


            // The first step from 0 sets 5 mm. Below 20 mm each step multiplies by √2 (5, about
            // 7.07, about 10, about 14.1, about 20), and after that each step adds 10 mm. Each
            // step moves the actuator once and waits 50 ms.
            if ((m_Distance_Set == 0) && !init)
            {
                m_Distance_Set = 5;
                nData.Text = m_Distance_Set.ToString();
                txtProx_Test.Text = m_Distance_Set.ToString() + "mm";
                txtProx_Test2.Text = "Automation underway...";


                //actuate the reflector
                LinAct.StepLinearActuator();
                Thread.Sleep(actuatorInterruptDelay);
                // Clearing ZeroFlag makes the next Distance Test start re-zero the actuator.
                ZeroFlag = false;
                return false;
            }
            else
            {
                if ((m_Distance_Set < 20) && !init)
                    m_Distance_Set *= Math.Sqrt(2);
                else
                    m_Distance_Set += 10;

                if ((m_Distance_Set < 160) & !init)
                {
                    txtProx_Test.Text = m_Distance_Set.ToString() + "mm";
                    //actuate the reflector
                    LinAct.StepLinearActuator();
                    Thread.Sleep(actuatorInterruptDelay);

                    nData.Text = m_Distance_Set.ToString();
                    return false;
                }
                else if ((m_Distance_Set == 160) && !init)
                {
                    LinAct.StepLinearActuator();
                    txtProx_Test.Text = 999.ToString();
                    MessageBox.Show("Remove reflector from carriage and hit OK");

                    m_Distance_Set = 999;
                    nData.Text = m_Distance_Set.ToString();

                    return false;
                }
                else
                {
                    m_Distance_Set = 999;
                    txtProx_Test.Text = 999.ToString();
                    nData.Text = m_Distance_Set.ToString();
                    txtProx_Test2.Text = "Save file, replace DUT, click 'Distance Test' to repeat";
                    return true;
                }
            }
        }

        //---------------------------------------------

        public void Do_Prox_ManyPulse_Test()
        {
            // A saturated reading completes the block at once, because more samples at this
            // setting would add nothing.
            if (mTCS3771_Sensor.Device.Prox == 1023)
                mTCS3771_Sensor.m_Prox_Index = mTCS3771_Sensor.SAMPLES;
            // prox not deterministic at different ranges

            if (mTCS3771_Sensor.m_Prox_Index >= mTCS3771_Sensor.SAMPLES)
            {
                mTCS3771_Sensor.Log_Data(m_Log_Index++, nData.Text,
                    nComments.Text, "Prox_ManyPulse_Test");
                nLogCount.Text = m_Log_Index.ToString();

                mTCS3771_Sensor.m_Prox_Index = 0;

                // When the pulse count wraps, it is reset, the log is saved and the test stops.
                if (mTCS3771_Sensor.Next_Prox_Pulse(false))
                {
                    mTCS3771_Sensor.Next_Prox_Pulse(true);
                    Save_Log_Data("Prox_ManyPulse_Test");
                    Clear_All_Tests();
                }

                // The block is at least four samples per pulse, so longer pulse trains get longer
                // blocks. For example 32 pulses need 128 samples, and SAMPLES never shrinks here.
                int tByteCnt = mTCS3771_Sensor.Get_Prox_Pulse() * 4;
                if (mTCS3771_Sensor.SAMPLES < tByteCnt)		// byte align max prox event
                    mTCS3771_Sensor.SAMPLES = tByteCnt;
            }
            nProxTestText.Text = "Diode=" +
                 mTCS3771_Sensor.Device.Prox_rDiode.ToString() +
                 ", Drive=" + mTCS3771_Sensor.Device.Prox_Drive_mA.ToString() +
                 "mA, Pulse=" + mTCS3771_Sensor.Device.Prox_Pulse.ToString() +
                 ", Samples=" + mTCS3771_Sensor.SAMPLES.ToString();
        }

        //-------------------------------------------------------------------------

        public void Do_Prox_Power_Test()
        {
            // One log record per full block; the test ends when the power setting wraps, and the
            // power is reset before saving.
            if (mTCS3771_Sensor.m_Prox_Index >= mTCS3771_Sensor.SAMPLES)
            {
                mTCS3771_Sensor.Log_Data(m_Log_Index++, nData.Text,
                    nComments.Text, "Prox_Power_Test");
                nLogCount.Text = m_Log_Index.ToString();

                mTCS3771_Sensor.m_Prox_Index = 0;

                if (mTCS3771_Sensor.Next_Prox_Power2(false))
                {
                    mTCS3771_Sensor.Next_Prox_Power2(true);
                    Save_Log_Data("Prox_Power_Test");
                    Clear_All_Tests();
                }
            }
            nProxTestText.Text = "Diode=" +
                 mTCS3771_Sensor.Device.Prox_rDiode.ToString() +
                 ", Drive=" + mTCS3771_Sensor.Device.Prox_Drive_mA.ToString() +
                 "mA, Pulse=" + mTCS3771_Sensor.Device.Prox_Pulse.ToString();
        }

        //------------------------------------------------------------

        public void Do_Prox_AllPulse_Test()
        {
            // The pulse value counts down from 255 as m_Prox_AllPulse_Count goes up from 1 (the
            // byte cast wraps 256 to 0 when the count is 0).
            byte pulseVal = (byte)(256 - m_Prox_AllPulse_Count);

            // A saturated reading skips its pulse value at once without logging, and the skip is
            // counted.
            if (mTCS3771_Sensor.Device.Prox == 1023)
            {
                SkipCount++;
                m_Prox_AllPulse_Count++;
                pulseVal--;
                mTCS3771_Sensor.Set_Prox_Pulse(pulseVal);
            }
            else if (mTCS3771_Sensor.m_Prox_Index >= (((m_Prox_AllPulse_Count - SkipCount) * mTCS3771_Sensor.SAMPLES) + SkipCount))
            {
                mTCS3771_Sensor.Log_Data(m_Log_Index++, nData.Text,
                    nComments.Text, "Prox_AllPulse_Test");

                // The last logged value is 1 pulse, after which the file is saved and this test's
                // flag is cleared.
                if (pulseVal == 1)
                {
                    Save_Log_Data("Prox_AllPulse_Test");
                    m_Prox_AllPulse_Test = false;
                    return;
                }
                else
                {
                    m_Prox_AllPulse_Count++;
                    pulseVal--;
                    mTCS3771_Sensor.Set_Prox_Pulse(pulseVal);
                }
            }
            nProxTestText.Text = "Diode=" +
                 mTCS3771_Sensor.Device.Prox_rDiode.ToString() +
                 ", Drive=" + mTCS3771_Sensor.Device.Prox_Drive_mA.ToString() +
                 "mA, Pulse=" + mTCS3771_Sensor.Device.Prox_Pulse.ToString();
        }

        //---------------------------------------------------------------

        private void Do_AllState_LuxMeter()
        {
            mTCS3771_Sensor.Log_Data(m_Log_Index++, nData.Text,
                nComments.Text, "ALS_All_States_LuxMeter_Test");

            // Gain is the inner loop and ATime the outer one: ATime only moves when gain wraps,
            // and the test ends when both wrap. Each call logs one record.
            if (mTCS3771_Sensor.Next_AGain(false))
                if (mTCS3771_Sensor.Next_ATime(false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data("ALS_All_States_LuxMeter_Test");
                    Clear_All_Tests();
                }
            Update_States_Display();
            Reset_Timer();
        }

        //---------------------------------------------------------------

        private void Do_AllState_Lux()
        {
            mTCS3771_Sensor.Log_Data(m_Log_Index++, nData.Text,
                nComments.Text, "ALS_All_States_Lux_Test");

            // A third loop level: the lux step moves only when both gain and time wrap, so every
            // gain and time pair is logged at each lux level.
            if (mTCS3771_Sensor.Next_AGain(false))
                if (mTCS3771_Sensor.Next_ATime(false))
                    if (Next_Lux(false))
                    {
                        nRunning.Text = ".......";
                        Save_Log_Data("ALS_All_States_Lux_Test");
                        Clear_All_Tests();
                    }
            Update_States_Display();
            Reset_Timer();
        }

        //-----------------------------------------------------------

        private void Do_AllState()
        {
            mTCS3771_Sensor.Log_Data(m_Log_Index++, nData.Text,
                nComments.Text, "ALS_All_States_Test");

            if (mTCS3771_Sensor.Next_AGain(false))
                if (mTCS3771_Sensor.Next_ATime(false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data("ALS_All_States_Test");
                    Clear_All_Tests();
                }
            Update_States_Display();
            Reset_Timer();
        }

        //------------------------------------------------------------

        private bool Next_Lux(bool init)
        {
            // With init the sequence restarts at 1 lux. Each later call moves to the next level in
            // 1, 3, 5, 10, 15, 20, 50, 100, 200, 400, 600, 800, 1000, 2500, 5000 and shows a
            // blocking prompt. After 5000 it returns true with no prompt.
            if (init == true)
            {
                m_Lux_Set = 1;
                MessageBox.Show("Set Lux to " + m_Lux_Set.ToString() + " Lux");
                nData.Text = m_Lux_Set.ToString();
                return true;
            }

            if (m_Lux_Set == 1)
                m_Lux_Set = 3;
            else if (m_Lux_Set == 3)
                m_Lux_Set = 5;
            else if (m_Lux_Set == 5)
                m_Lux_Set = 10;
            else if (m_Lux_Set == 10)
                m_Lux_Set = 15;
            else if (m_Lux_Set == 15)
                m_Lux_Set = 20;
            else if (m_Lux_Set == 20)
                m_Lux_Set = 50;
            else if (m_Lux_Set == 50)
                m_Lux_Set = 100;
            else if (m_Lux_Set == 100)
                m_Lux_Set = 200;
            else if (m_Lux_Set == 200)
                m_Lux_Set = 400;
            else if (m_Lux_Set == 400)
                m_Lux_Set = 600;
            else if (m_Lux_Set == 600)
                m_Lux_Set = 800;
            else if (m_Lux_Set == 800)
                m_Lux_Set = 1000;
            else if (m_Lux_Set == 1000)
                m_Lux_Set = 2500;
            else if (m_Lux_Set == 2500)
                m_Lux_Set = 5000;
            else
                return true;

            MessageBox.Show("Set Lux to " + m_Lux_Set.ToString() + " Lux");
            nData.Text = m_Lux_Set.ToString();
            return false;
        }

        private void cbTestProxSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing block size or prefilter settings clears the log, so blocks of different
            // sizes never mix in one file.
            mTCS3771_Sensor.SAMPLES =
                Convert2Int32(cbTestProxSamples.Text);
            Reset_Log();
        }

        private void cbProxPrefilterSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTCS3771_Sensor.PRE_SAMPLES =
                Convert2Int32(cbProxPrefilterSamples.Text);
            Reset_Log();
        }

        private void cbProxPrefilterIIR_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3771_Sensor.m_Prox_PrefilterIIR = cbProxPrefilterIIR.Checked;
            // Only one prefilter can be on. Unchecking the other box fires its handler too, which
            // clears its flag and calls Reset_Log again.
            if (cbProxPrefilterIIR.Checked) cbProxPrefilterFIR.Checked = false;
            Reset_Log();
        }

        private void cbProxPrefilterFIR_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3771_Sensor.m_Prox_PrefilterFIR = cbProxPrefilterFIR.Checked;
            if (cbProxPrefilterFIR.Checked) cbProxPrefilterIIR.Checked = false;
            Reset_Log();
        }

        private void bDistTest_Click(object sender, EventArgs e)
        {
            // The same button stops a running test and starts a new one.
            if (m_Pulse_Distance_Test)
            {
                Clear_All_Tests();
            }

            else
            {
                // A 1 µs ALS time and no wait state keep each prox cycle short during the sweep.
                mTCS3771_Sensor.Set_ALS_Time_us((UInt32)1);
                mTCS3771_Sensor.Set_Wait_EnableB(false);
                m_Distance_Set = 0;
                txtProx_Test.Text = "0mm";
                txtProx_Test2.Text = "Automation commencing...";
                // Repaints before the blocking sleep below, so the "commencing" text shows while
                // the actuator moves.
                Update();   // this window (Form.ActiveForm is null under Mono without a window manager)

                //zero the linear actuator at the start of the test
                if (!ZeroFlag)
                {
                    //actuate the reflector
                    LinAct.StepLinearActuator();
                    // The first run after start or after a finished sweep moves the actuator and
                    // waits 6 s for it to settle at zero. The UI thread is blocked for that time.
                    Thread.Sleep(6000);
                    ZeroFlag = true;
                }
                nData.Text = m_Distance_Set.ToString();
                m_Pulse_Distance_Test = true;
                mTCS3771_Sensor.m_AutoPowerProx = false;

                // An empty-looking "." comment is replaced by the time so the saved file name is
                // unique.
                if (nComments.Text == ".")
                    nComments.Text = System.DateTime.Now.ToString("hh#mm#ss");

                mTCS3771_Sensor.Set_Prox_rDiode(0);
                // Starts the test at diode 0 and index 0, with the log enable flag off.
                Reset_Log(false);
            }
        }

        //---------------------------------------------------

        private void bProxPulseTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_ManyPulse_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTCS3771_Sensor.Set_ALS_Time_us((UInt32)1);
                mTCS3771_Sensor.Set_Wait_EnableB(false);
                m_Prox_ManyPulse_Test = true;
                mTCS3771_Sensor.m_AutoPowerProx = false;
                // Resets the pulse sequence, then starts from 1 pulse with 64-sample blocks.
                // Do_Prox_ManyPulse_Test may raise the block size later.
                mTCS3771_Sensor.Next_Prox_Pulse(true);
                mTCS3771_Sensor.Set_Prox_Pulse(1);
                mTCS3771_Sensor.SAMPLES = 64;
                Reset_Timer();
                Reset_Log(true);
            }
        }

        //--------------------------------------------------

        private void bProxPowerTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_Power_Test)
            {
                Clear_All_Tests();
            }
            else
            {
                mTCS3771_Sensor.Set_ALS_Time_us((UInt32)1);
                mTCS3771_Sensor.Set_Wait_EnableB(false);
                m_Prox_Power_Test = true;
                mTCS3771_Sensor.m_AutoPowerProx = false;
                // Resets power to the first level and restarts timer and log, so the first logged
                // block uses that setting.
                mTCS3771_Sensor.Next_Prox_Power2(true);
                Reset_Timer();
                Reset_Log(true);
            }
        }
        #endregion

    }
}
