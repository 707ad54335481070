/*
 * Drives the sensor form's demo readouts, proximity histogram, log saving, scope wave scaling, LED
 * button and a set of automated proximity and ALS test sweeps. Do_Tests runs every enabled test on
 * each call. The flags it checks are raised by the test buttons and lowered together by
 * Clear_All_Tests. Most proximity tests wait until mTSL2771_Sensor.m_Prox_Index reaches SAMPLES,
 * log one row at m_Log_Index, zero m_Prox_Index and step a sensor setting, then save through
 * Save_Log_Data once the stepping routine returns true. Reset_Log zeroes m_Log_Index and
 * m_Prox_Index, so the button handlers call it last to start each test from an empty log.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using System.Threading;

// Namespace
namespace LorviBex
{
    public partial class cTSL2771_FORM : Form, IChildClosing
    {
        // **************************************************
        // DEMO MODE
        // **************************************************
        private void Do_Demo_Prox()
        {

            Int32 p;
            double distance;

            // Called before Device.Prox_Drive_mA is read for the label; its own return value is
            // discarded.
            mTSL2771_Sensor.Get_Prox_Drive_mA();
            nProxDemoDrive.Text = mTSL2771_Sensor.Device.Prox_Drive_mA + " mA";
            nProxDemoPulses.Text = mTSL2771_Sensor.Get_Prox_Pulse() + " Pulses";

            p = mTSL2771_Sensor.Device.Prox;
            // A zero reading returns before any distance, which keeps the labels unchanged.
            if (p == 0)
                return;

            // A count of 1023 or above is shown as saturation, the same full-scale value the pulse
            // tests check; the distance label then keeps its previous text.
            if (p > 1022)
            {
                nProxDemoCount.Text = "Saturated";
            }
            else
            {
                // The distance is Get_Distance's, which Cal to 100 mm scales so that the
                // calibration point reads 100 mm (3.9 in).
                distance = Get_Distance((UInt32)p);
                // m_Demo_Inches picks the unit: a 254 mm distance shows as "10.0 in", otherwise as
                // "254 mm".
                if (m_Demo_Inches)
                    nProxDemoDistance.Text = (distance / 25.4).ToString("F1") + " in";
                else
                    nProxDemoDistance.Text = distance.ToString("F0") + " mm";
                // Clears the two lowest bits of the count shown, e.g. 1021 becomes 1020.
                p &= 0x3fc;
                nProxDemoCount.Text = p + " Counts";
            }
        }

        public void Do_Demo_Lux()
        {
            double lux;
            lux = Get_Demo_LUX();
            Adjust_Background(lux);
        }

        /// <summary>
        /// Reads lux through Get_Lux, then writes the raw C0DATA and C1DATA values and the lux
        /// figure with timer1 turned off, turning it back on before returning the lux.
        /// </summary>
        private double Get_Demo_LUX()
        {
            double lux;
            lux = Get_Lux();
            timer1.Enabled = false;
            nALSDemoClear.Text = mTSL2771_Sensor.Device.C0DATA + " C0DATA";
            nALSDemoIR.Text = mTSL2771_Sensor.Device.C1DATA + " C1DATA";
            nALSDemoLux.Text = lux.ToString("F1") + " LUX";
            timer1.Enabled = true;
            return lux;
        }


        /// <summary>
        /// Maps lux to a gray level for the lux label: clamp below at 5, take 18·log10, cap at 50,
        /// then multiply by 3 and add 105, giving 142 to 255. For example 100 lux gives 36, then
        /// 108 + 105 = 213; any lux from about 600 up hits the cap and gives 255, and anything
        /// under 5 gives 142.
        /// </summary>
        public void Adjust_Background(double lux)
        {
            UInt32 color;
            if (lux < 5)
                lux = 5;
            lux = 18 * Math.Log10(lux);
            if (lux > 50)
                lux = 50;
            lux *= 3;
            lux += 105;
            color = (UInt32)lux;
            nALSDemoLux.BackColor = m_Util.Set_Gray(color);
        }

        // **************************************************
        // RESET
        // **************************************************
        private void bFcnReset_Click(object sender, EventArgs e)
        {
            Init_Functional();
            Reset_Timer();
        }


        // **************************************************
        // PROXIMITY DRAW HISTOGRAM 
        // **************************************************
        public void Do_Histogram()
        {
            // Shows the last proximity statistics and redraws the histogram. In histogram mode the
            // Max/Min labels come from m_Last_ProxStats; otherwise hProx_Min and hProx_Max track
            // running extremes of Device.Prox until bHistoClear or bMode resets them.
            double avg, stdev;
            Graphics gr;
            avg = mTSL2771_Sensor.m_Last_ProxStats.Avg;
            stdev = mTSL2771_Sensor.m_Last_ProxStats.Stdev;
            nStdev.Text = "Stdev = " + stdev.ToString("F1");
            if (mHisto_Mode)
            {
                hProx_Max = mTSL2771_Sensor.m_Last_ProxStats.Max;
                hProx_Min = mTSL2771_Sensor.m_Last_ProxStats.Min;
            }
            else
            {
                if (hProx_Min > mTSL2771_Sensor.Device.Prox)
                    hProx_Min = mTSL2771_Sensor.Device.Prox;
                if (hProx_Max < mTSL2771_Sensor.Device.Prox)
                    hProx_Max = mTSL2771_Sensor.Device.Prox;
            }
            nHistoProx.Text = avg.ToString("F0");
            nHistoMax.Text = hProx_Max.ToString();
            nHistoMin.Text = hProx_Min.ToString();
            nHistoMaxMin.Text = ("Max-Min = " + (hProx_Max - hProx_Min));
            // #Stdev is the range measured in standard deviations, e.g. max 520, min 500 and stdev
            // 4 give 5.0; a zero stdev does not throw but shows an infinite or NaN value.
            nHistoNumStdev.Text = ("#Stdev = " + ((double)(hProx_Max - hProx_Min) / stdev).ToString("F1"));
            // Labels update on every call, but the histogram is drawn only once m_Prox_Index has
            // reached SAMPLES.
            if (mTSL2771_Sensor.m_Prox_Index < mTSL2771_Sensor.SAMPLES)
                return;
            Int32[] prox = null;
            mTSL2771_Sensor.Gen_Prox_Arr(mTSL2771_Sensor.m_Prox_Index, ref prox);
            // Autoscale histogram, simulate threshold line, update display
            Int32 xageMax;
            // The upper axis limit is Prox_xTime × 1024 − 1 capped at 0xffff: an xTime of 1 gives
            // 1023, 64 gives exactly 65535, and anything larger is held at 65535.
            xageMax = Math.Min((Int32)mTSL2771_Sensor.Device.Prox_xTime * 1024 - 1, 0xffff);
            // Histogram mode bins the whole SAMPLES array from Gen_Prox_Arr with both thresholds;
            // the other mode feeds only the current Device.Prox reading to Gen_Histogram1.
            if (mHisto_Mode)
                m_Histo.Gen_Histogram(0, xageMax, m_Prox_Detect_Threshold, m_Prox_Release_Threshold, mTSL2771_Sensor.SAMPLES, prox);
            else
                m_Histo.Gen_Histogram1(0, xageMax, mTSL2771_Sensor.Device.Prox);
            m_Histo.Paint_Histogram(m_OffScreenHistoBM);
            // Any exception from drawing the off-screen bitmap or setting the event colour is
            // caught and dropped, so Do_Histogram returns normally.
            try
            {
                gr = m_HistoScreen;
                gr.DrawImage(m_OffScreenHistoBM, 0, 0);
                // The two thresholds act as hysteresis: the event button turns red above the
                // detect threshold, white below the release threshold, and keeps its colour in
                // between.
                if (mTSL2771_Sensor.m_Last_ProxStats.Avg > m_Prox_Detect_Threshold)
                    bHistoProxEvent.BackColor = Color.Red;
                if (mTSL2771_Sensor.m_Last_ProxStats.Avg < m_Prox_Release_Threshold)
                    bHistoProxEvent.BackColor = Color.White;
            }
            catch
            {
            }
        }


        // *********************************************************
        // Logging Routines
        // *********************************************************

        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data("Log");
        }
        /// <summary>
        /// Builds the log text for the device types present, optionally adds the lux meter column,
        /// and writes it under a name made from the part, data, comments, test name and time;
        /// timer1 is off while this runs.
        /// </summary>
        private void Save_Log_Data(String test)
        {
            timer1.Enabled = false;
            String s_com, s_data, filename;
            ArrayList str = new ArrayList();
            // With the ALS flag set, the combined ALS and proximity format is used only when
            // m_ProxDev is also set; without the ALS flag, the proximity format is used whatever
            // m_ProxDev says.
            if (mTSL2771_Sensor.m_ALSDev)
            {
                if (mTSL2771_Sensor.m_ProxDev)
                    mTSL2771_Sensor.ALS_Prox_Data_to_Text(m_Log_Index, ref str, true);
                else
                    mTSL2771_Sensor.ALS_Data_to_Text(m_Log_Index, ref str, true);
            }
            else
            {
                mTSL2771_Sensor.Prox_Data_to_Text(m_Log_Index, ref str, true);
            }
            if (m_Log_LuxMeter)
                Add_LuxMeter(m_Log_Index, ref str);
            s_com = m_Util.ReplaceInvalidFileNameChars(nComments.Text);
            s_data = m_Util.ReplaceInvalidFileNameChars(nData.Text);
            // For data "50", comments "run" and test "Log" saved at 3:04:05 PM, the name ends
            // "_50_run_Log_03_04_05". "hh" is the 12-hour clock, so morning and afternoon saves
            // share the same time text.
            filename = mTSL2771_Sensor.Get_PartName() + "_" + s_data + "_" + s_com + "_" + test;
            filename += "_" + DateTime.Now.ToString("hh_mm_ss");
            m_Util.Print_String_Array(filename, str);
            // The log is cleared only once m_Log_Index has reached userLogMax; below that, logging
            // keeps appending after a save.
            if (m_Log_Index >= mTSL2771_Sensor.userLogMax)
                Reset_Log();
            timer1.Enabled = true;
        }

        /// <summary>
        /// Adds a LuxMeter column: str[0] is the header and str[1..count] the data rows, so str
        /// must hold at least count + 1 entries. A header "Prox,LogDate" becomes
        /// "Prox,LuxMeter,LogDate"; a header without ",LogDate" gets the column at the end.
        /// </summary>
        private void Add_LuxMeter(Int32 count, ref ArrayList str)
        {
            String s = Convert.ToString(str[0]);
            int j = s.IndexOf(",LogDate");
            if (j > -1)
                str[0] = (s.Substring(0, j) + (",LuxMeter") + s.Substring(j));
            else
                str[0] += ",LuxMeter";
            // Row i + 1 gets LuxMeter_Log[i], the lux meter value Do_Tests stored at that log
            // index.
            for (int i = 0; i < count; i++)
                str[i + 1] += ("," + LuxMeter_Log[i].ToString());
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
            // Clearing nPressStartToBegin removes the prompt once logging has been toggled.
            nPressStartToBegin.Text = "";
        }

        private void bClearLog_Click(object sender, EventArgs e)
        {
            Reset_Log(m_Log_Enable);
        }

        /// <summary>
        /// Resets the log while keeping the current enable state.
        /// </summary>
        private void Reset_Log()
        {
            Reset_Log(m_Log_Enable);
        }

        private void Reset_Log(Boolean enable)
        {
            // A failure while clearing the scope waves is ignored, so the counters below are still
            // reset.
            try
            {
                m_Scope.Clear_All_Waves();
            }
            catch
            {
            }
            m_Log_Index = 0;
            m_SkipCount = 0;
            nLogCount.Text = m_Log_Index.ToString();
            mTSL2771_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            // Zeroing m_Prox_Index makes every running test wait for a fresh SAMPLES readings
            // before its next step.
            mTSL2771_Sensor.m_Prox_Index = 0;
            UpdateStartStopButton();
        }

        private void cbLuxScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Lux_Scale();
        }
        /// <summary>
        /// Index 0 hides the lux wave. Indexes 1 to 4 show it at ×1, ×10, ×100 and ×0.1. Any other
        /// index, including −1 with nothing selected, shows it at ×0.01.
        /// </summary>
        private void Check_Lux_Scale()
        {
            int index = cbLuxScale.SelectedIndex;
            if (index == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Lux_Wave, true);
                if (index == 1)
                    m_Plot_Lux_Scale = 1.0;
                else if (index == 2)
                    m_Plot_Lux_Scale = 10.0;
                else if (index == 3)
                    m_Plot_Lux_Scale = 100.0;
                else if (index == 4)
                    m_Plot_Lux_Scale = 0.1;
                else
                    m_Plot_Lux_Scale = 0.01;
            }
        }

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
        /// <summary>
        /// Only one of the three proximity waves is visible at a time. Indexes 1 and 2 show the raw
        /// wave at ×1 and ×10, 3 the stdev wave and 4 the distance wave at ×10. An index outside 0
        /// to 4 leaves the waves and scale as they were.
        /// </summary>
        private void Check_Prox_Scale()
        {
            int index = cbProxScale.SelectedIndex;
            if (index == 0)
            {
                Stop_All_Waves();
            }
            else if (index == 1)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);
                m_Plot_Prox_Scale = 1.0;
            }
            else if (index == 2)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_Prox_Wave, true);
                m_Plot_Prox_Scale = 10.0;
            }
            else if (index == 3)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_ProxStdev_Wave, true);
                m_Plot_Prox_Scale = 10.0;
            }
            else if (index == 4)
            {
                Stop_All_Waves();
                m_Scope.Enable_Wave(m_Plot_ProxDist_Wave, true);
                m_Plot_Prox_Scale = 10.0;
            }
        }
        private void cbIRScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_IR_Scale();
        }
        /// <summary>
        /// Index 0 hides the IR wave. Indexes 1 to 3 scale it by 1, 10 and 0.1, and any other
        /// index, −1 included, scales it by 1/65.
        /// </summary>
        private void Check_IR_Scale()
        {
            int index = cbIRScale.SelectedIndex;
            if (index == 0)
            {
                m_Scope.Enable_Wave(m_Plot_IR_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_IR_Wave, true);
                if (index == 1)
                    m_Plot_IR_Scale = 1.0;
                else if (index == 2)
                    m_Plot_IR_Scale = 10.0;
                else if (index == 3)
                    m_Plot_IR_Scale = 0.10;
                else
                    m_Plot_IR_Scale = 1.0 / 65.0;
            }
        }

        private void cbClearScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            Check_Clear_Scale();
        }
        /// <summary>
        /// m_Plot_Clear_SubAvg is cleared for every visible choice except the last, which sets it
        /// with a scale of 1; an index of −1 also reaches that branch.
        /// </summary>
        private void Check_Clear_Scale()
        {
            int index = cbClearScale.SelectedIndex;
            if (index == 0)
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, false);
            }
            else
            {
                m_Scope.Enable_Wave(m_Plot_Clear_Wave, true);
                m_Plot_Clear_SubAvg = false;
                if (index == 1)
                    m_Plot_Clear_Scale = 1.0;
                else if (index == 2)
                    m_Plot_Clear_Scale = 10.0;
                else if (index == 3)
                    m_Plot_Clear_Scale = 0.1;
                else if (index == 4)
                    m_Plot_Clear_Scale = 1.0 / 65.0;
                else
                {
                    m_Plot_Clear_SubAvg = true;
                    m_Plot_Clear_Scale = 1.0;
                }
            }
        }

        // ******************************************
        // LED
        // ******************************************
        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text doubles as the state: while it reads "LED On" the LED is off, so a
            // click turns it on and LED_On relabels the button "LED Off".
            LED_On(bLED.Text == "LED On");
        }
        private void LED_On(Boolean state)
        {
            if (!state)
            {
                bLED.Text = "LED On";
                mTSL2771_Sensor.LedState(false);
            }
            else
            {
                bLED.Text = "LED Off";
                mTSL2771_Sensor.LedState(true);
            }
        }

        // ********************************************
        // Histogram
        // ********************************************
        private void bHistoClear_Click(object sender, EventArgs e)
        {
            // Min starts at m_Max_Prox_Threshold and max at 0, so the first reading in running
            // mode replaces both.
            hProx_Min = (Int32)m_Max_Prox_Threshold;
            hProx_Max = 0;
            m_Histo.Clear_Hist();
        }

        private void bMode_Click(object sender, EventArgs e)
        {
            hProx_Min = (Int32)m_Max_Prox_Threshold;
            hProx_Max = 0;
            // Switching between array and running-extreme modes also resets the extremes and
            // clears the histogram, so data from the two modes is not mixed.
            mHisto_Mode = !mHisto_Mode;
            m_Histo.Clear_Hist();
        }
        private void cbHistBuckets_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_Histo.Set_Histo_Buckets(Convert2Int32(cbHistBuckets.Text));
        }

        // ******************************************
        // PROXIMITY TEST
        // ******************************************
        public void Do_Pulse_Distance_Test()
        {
            // For each distance, sweeps drive power with diode 0 and then with diode 2, logging
            // one row per SAMPLES readings. A true return from Next_Prox_Power2, or a saturated
            // 1023 average, ends a pass. After diode 0 the diode switches to 2 and the same
            // distance is swept again; after diode 2 it returns to 0 and Next_Distance moves the
            // carriage. When Next_Distance returns true, the log is saved and the tests stop.
            Boolean check, tmp;

            if (mTSL2771_Sensor.m_Prox_Index >= mTSL2771_Sensor.SAMPLES)
            {
                mTSL2771_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "Prox_Distance_Test");
                nLogCount.Text = m_Log_Index.ToString();

                mTSL2771_Sensor.m_Prox_Index = 0;
                check = mTSL2771_Sensor.Next_Prox_Power2(false);
                // A saturated average reinitialises the power setting with Next_Prox_Power2(true)
                // and ends the pass at once.
                if (mTSL2771_Sensor.m_Last_ProxStats.Avg == 1023)
                {
                    mTSL2771_Sensor.Next_Prox_Power2(true);
                    check = true;
                }
                if (check)
                {
                    if (mTSL2771_Sensor.Device.Prox_rDiode == 0)
                    {
                        mTSL2771_Sensor.Set_Prox_rDiode(2);
                        // Returns before nProxTestText is updated; the label catches up on the
                        // next call.
                        return;
                    }
                    else
                    {
                        mTSL2771_Sensor.Set_Prox_rDiode(0);
                        tmp = Next_Distance(false);
                        if (tmp)
                        {
                            Save_Log_Data("Prox_Distance_Test");
                            Clear_All_Tests();
                        }
                    }
                }
            }
            nProxTestText.Text = "Diode=" + mTSL2771_Sensor.Device.Prox_rDiode + ", Drive=" + mTSL2771_Sensor.Device.Prox_Drive_mA + "mA, Pulse=" + mTSL2771_Sensor.Device.Prox_Pulse;
        }

        /// <summary>
        /// Steps the carriage through 5, 7.07, 10, 14.14 and 20 mm (each ×√2), then 30 to 150 mm in
        /// 10 mm steps, then 160 mm, where the user is asked to remove the reflector and the set
        /// point becomes 999. The next call adds 10 to 999, matches none of the stepping branches,
        /// restores 999 and returns true to end the test. With init true the first branch is
        /// skipped and every stepping branch fails, so it also sets 999 and returns true.
        /// </summary>
        public Boolean Next_Distance(Boolean init)
        {
            int delay = 50;
            if ((m_Distance_Set == 0) && !init)
            {
                m_Distance_Set = 5;
                nData.Text = m_Distance_Set.ToString();
                txtProx_Test.Text = m_Distance_Set.ToString() + "mm";
                txtProx_Test2.Text = "Automation underway...";
                LinAct.StepLinearActuator();
                System.Threading.Thread.Sleep(delay);
                // Clearing ZeroFlag makes the next bDistTest_Click run the 6 s actuator step again
                // before a new sweep.
                ZeroFlag = false;
                return false;
            }
            else
            {
                // The 1e-6 margins absorb rounding in the √2 products: 5·√2⁴ lands within a hair
                // of 20, so that value takes the +10 branch next time and the sweep continues at
                // 30.
                if ((m_Distance_Set < 20 - 1e-6) && !init)
                    m_Distance_Set = m_Distance_Set * Math.Sqrt(2);
                else
                    m_Distance_Set += 10;
                if ((m_Distance_Set < 160 - 1e-6) & !init)
                {
                    // m_Distance_Set.ToString() prints the full double, so the √2 steps appear
                    // with many decimal places.
                    txtProx_Test.Text = m_Distance_Set.ToString() + "mm";
                    // Each stepping call moves the actuator and then sleeps 50 ms before
                    // returning.
                    LinAct.StepLinearActuator();
                    System.Threading.Thread.Sleep(delay);
                    nData.Text = m_Distance_Set.ToString();
                    return false;
                }
                else if ((Math.Abs(m_Distance_Set - 160) < 1e-6) && !init)
                {
                    LinAct.StepLinearActuator();
                    txtProx_Test.Text = "999";
                    // MessageBox.Show blocks until the user presses OK.
                    MessageBox.Show("Remove reflector from carriage and hit OK");
                    m_Distance_Set = 999;
                    nData.Text = m_Distance_Set.ToString();
                    return false;
                }
                else
                {
                    m_Distance_Set = 999;
                    txtProx_Test.Text = "999";
                    nData.Text = m_Distance_Set.ToString();
                    txtProx_Test2.Text = "Save file, replace DUT, click 'Distance Test' to repeat";
                    return true;
                }
            }
        }

        /// <summary>
        /// A 1023 reading forces m_Prox_Index to SAMPLES, so a saturated pulse setting is logged
        /// and stepped past at once. After each step SAMPLES is raised to four times the pulse
        /// count when that is larger, and never lowered: with SAMPLES at 64, 32 pulses gives 128.
        /// </summary>
        public void Do_Prox_ManyPulse_Test()
        {
            Boolean check;
            Int32 tmpSamples;
            if (mTSL2771_Sensor.Device.Prox == 1023)
                mTSL2771_Sensor.m_Prox_Index = mTSL2771_Sensor.SAMPLES;
            if (mTSL2771_Sensor.m_Prox_Index >= mTSL2771_Sensor.SAMPLES)
            {
                mTSL2771_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "Prox_ManyPulse_Test");
                nLogCount.Text = m_Log_Index.ToString();

                mTSL2771_Sensor.m_Prox_Index = 0;
                check = mTSL2771_Sensor.Next_Prox_Pulse(false);
                // On completion Next_Prox_Pulse(true) reinitialises the pulse setting before the
                // log is saved; the SAMPLES update below still runs.
                if (check)
                {
                    mTSL2771_Sensor.Next_Prox_Pulse(true);
                    Save_Log_Data("Prox_Pulse_Test");
                    Clear_All_Tests();
                }
                tmpSamples = mTSL2771_Sensor.Get_Prox_Pulse() * 4;
                if (mTSL2771_Sensor.SAMPLES < tmpSamples)
                    mTSL2771_Sensor.SAMPLES = tmpSamples;
            }
            nProxTestText.Text = "Diode=" + mTSL2771_Sensor.Device.Prox_rDiode + ", Drive=" + mTSL2771_Sensor.Device.Prox_Drive_mA + "mA, Pulse=" + mTSL2771_Sensor.Device.Prox_Pulse + ", Samples=" + mTSL2771_Sensor.SAMPLES;
        }

        public void Do_Prox_Power_Test()
        {
            Boolean check;
            if (mTSL2771_Sensor.m_Prox_Index >= mTSL2771_Sensor.SAMPLES)
            {
                mTSL2771_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "Prox_Power_Test");
                nLogCount.Text = m_Log_Index.ToString();

                mTSL2771_Sensor.m_Prox_Index = 0;
                check = mTSL2771_Sensor.Next_Prox_Power2(false);
                if (check)
                {
                    mTSL2771_Sensor.Next_Prox_Power2(true);
                    Save_Log_Data("Prox_Power_Test");
                    Clear_All_Tests();
                }
            }
            nProxTestText.Text = "Diode=" + mTSL2771_Sensor.Device.Prox_rDiode + ", Drive=" + mTSL2771_Sensor.Device.Prox_Drive_mA + "mA, Pulse=" + mTSL2771_Sensor.Device.Prox_Pulse;
        }
        /// <summary>
        /// Counts the pulse setting down from 255 (m_Prox_AllPulse_Count 1) to 1 in single steps.
        /// m_Prox_Index is not zeroed between steps, so the step threshold is cumulative: with
        /// SAMPLES 64 and no skips, steps fire at 64, 128 and 192 readings. A 1023 reading skips
        /// that pulse count without logging and adds one to SkipCount, which the threshold takes
        /// into account. The sweep ends after the row logged at 1 pulse.
        /// </summary>
        public void Do_Prox_AllPulse_Test()
        {
            byte tmpPulse;
            tmpPulse = (byte)(256 - m_Prox_AllPulse_Count);
            if (mTSL2771_Sensor.Device.Prox == 1023)
            {
                SkipCount++;
                m_Prox_AllPulse_Count++;
                tmpPulse -= 1;
                mTSL2771_Sensor.Set_Prox_Pulse(tmpPulse);
            }
            else if (mTSL2771_Sensor.m_Prox_Index >= ((m_Prox_AllPulse_Count - SkipCount) * mTSL2771_Sensor.SAMPLES + SkipCount))
            {
                mTSL2771_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "Prox_AllPulse_Test");
                if (tmpPulse == 1)
                {
                    Save_Log_Data("Prox_AllPulse_Test");
                    Clear_All_Tests();
                    return;
                }
                m_Prox_AllPulse_Count++;
                tmpPulse -= 1;
                mTSL2771_Sensor.Set_Prox_Pulse(tmpPulse);
            }
            nProxTestText.Text = "Diode=" + mTSL2771_Sensor.Device.Prox_rDiode + ", Drive=" + mTSL2771_Sensor.Device.Prox_Drive_mA + "mA, Pulse=" + mTSL2771_Sensor.Device.Prox_Pulse;
        }
        /// <summary>
        /// Nested sweep: each true from Next_Prox_Power2 steps the offset once through
        /// Next_Prox_Offset2. When both return true on the same step, both are reinitialised and
        /// the log is saved.
        /// </summary>
        public void Do_Prox_Offset_Test()
        {
            if (mTSL2771_Sensor.m_Prox_Index >= mTSL2771_Sensor.SAMPLES)
            {
                mTSL2771_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "Prox_Offset_Test");
                nLogCount.Text = m_Log_Index.ToString();

                mTSL2771_Sensor.m_Prox_Index = 0;
                if (mTSL2771_Sensor.Next_Prox_Power2(false))
                    if (mTSL2771_Sensor.Next_Prox_Offset2(false))
                    {
                        mTSL2771_Sensor.Next_Prox_Offset2(true);
                        mTSL2771_Sensor.Next_Prox_Power2(true);
                        Save_Log_Data("Prox_Offset_Test");
                        Clear_All_Tests();
                    }
            }
            nProxTestText.Text = "Diode=" + mTSL2771_Sensor.Device.Prox_rDiode + ", Drive=" + mTSL2771_Sensor.Device.Prox_Drive_mA + "mA, Pulse=" + mTSL2771_Sensor.Device.Prox_Pulse + ", Offset=" + mTSL2771_Sensor.Device.Prox_rOffset;
        }


        // AGain, Atime, Lux   LED
        private void Do_AllState_LuxMeter()
        {
            mTSL2771_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_LuxMeter_Test");
            if (mTSL2771_Sensor.Next_AGain(false))
                if (mTSL2771_Sensor.Next_ATime(false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data("ALS_All_States_LuxMeter_Test");
                    Clear_All_Tests();
                }
            Update_States_Display();
            Reset_Timer();
        }
        /// <summary>
        /// Like Do_AllState, with lux as the outermost level: a finished gain and time pass calls
        /// Next_Lux, which prompts for the next light level, and the sweep ends when Next_Lux
        /// returns true.
        /// </summary>
        private void Do_AllState_Lux()
        {
            mTSL2771_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_Lux_Test");
            if (mTSL2771_Sensor.Next_AGain(false))
                if (mTSL2771_Sensor.Next_ATime(false))
                    if (Next_Lux(false))
                    {
                        nRunning.Text = ".......";
                        Save_Log_Data("ALS_All_States_Lux_Test");
                        Clear_All_Tests();
                    }
            Update_States_Display();
            Reset_Timer();
        }
        private void Do_AllState()
        {
            mTSL2771_Sensor.Log_Data(m_Log_Index++, nData.Text, nComments.Text, "ALS_All_States_Test");
            if (mTSL2771_Sensor.Next_AGain(false))
                if (mTSL2771_Sensor.Next_ATime(false))
                {
                    nRunning.Text = ".......";
                    Save_Log_Data("ALS_All_States_Test");
                    Clear_All_Tests();
                }
            Update_States_Display();
            Reset_Timer();
        }
        /// <summary>
        /// Walks 1, 3, 5, 10, 15, 20, 50, 100, 200, 400, 600, 800, 1000, 2500 and 5000 lux,
        /// prompting with a MessageBox and writing the level to nData at each step. From 5000, or
        /// from any value not on the list, it returns true without prompting. With init set it
        /// starts at 1 and also returns true.
        /// </summary>
        private Boolean Next_Lux(Boolean init)
        {
            if (init)
            {
                m_Lux_Set = 1;
                MessageBox.Show("Set Lux to " + m_Lux_Set.ToString() + " Lux");
                nData.Text = m_Lux_Set.ToString();
                return (true);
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
                return (true);

            MessageBox.Show("Set Lux to " + m_Lux_Set.ToString() + " Lux");
            nData.Text = m_Lux_Set.ToString();
            return (false);
        }

        // ****************** AUTO-POWER Samples ************************
        private void cbTestProxSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset_Log restarts m_Prox_Index, so the next test step uses the new sample count.
            mTSL2771_Sensor.SAMPLES = Convert2Int32(cbTestProxSamples.Text);
            Reset_Log();
        }


        // ************** USER-DEFINED PRE-FILTERS *****************
        private void cbProxPrefilterSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resetting the log restarts collection with the new pre-filter length.
            mTSL2771_Sensor.PRE_SAMPLES = Convert2Int32(cbProxPrefilterSamples.Text);
            Reset_Log();
        }
        private void cbProxPrefilterIIR_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.m_Prox_PrefilterIIR = cbProxPrefilterIIR.Checked;
            cbProxPrefilterFIR.Checked = false;
            Reset_Log();
        }
        private void cbProxPrefilterFIR_CheckedChanged(object sender, System.EventArgs e)
        {
            mTSL2771_Sensor.m_Prox_PrefilterFIR = cbProxPrefilterFIR.Checked;
            cbProxPrefilterIIR.Checked = false;
            Reset_Log();
        }


        // *******************************************
        // TEST
        // *******************************************
        private void bDistTest_Click(object sender, EventArgs e)
        {
            // A second click while running stops every test instead of restarting it.
            if (m_Pulse_Distance_Test)
            {
                Clear_All_Tests();
                return;
            }

            // Each proximity test button sets the ALS time to 1 µs before starting.
            mTSL2771_Sensor.Set_ALS_Time_us(1);
            m_Distance_Set=0;


            txtProx_Test.Text = "0mm";
            txtProx_Test2.Text = "Automation commencing...";
            Update();   // this window (Form.ActiveForm is null under Mono without a window manager)
            // The 6 s actuator step runs only while ZeroFlag is clear. Next_Distance clears it on
            // its first step, so each new sweep repeats it.
            if (!ZeroFlag)
            {
                LinAct.StepLinearActuator(); System.Threading.Thread.Sleep(6000);
                ZeroFlag = true;
            }
            nData.Text = m_Distance_Set.ToString();


            m_Pulse_Distance_Test = true;
            mTSL2771_Sensor.m_AutoPowerProx = false;
            // A lone "." comment is replaced with the start time as "hh#mm#ss", which
            // Save_Log_Data then uses in the file name.
            if (nComments.Text == ".")
                nComments.Text = DateTime.Now.ToString("hh#mm#ss");
            mTSL2771_Sensor.Set_Prox_rDiode(0);
            // Reset_Log(false) zeroes the counters and leaves m_Log_Enable off.
            Reset_Log(false);
        }
        private void bProxPulseTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_ManyPulse_Test)
            {
                Clear_All_Tests();
                return;
            }
            else
            {
                mTSL2771_Sensor.Set_ALS_Time_us(1);
                mTSL2771_Sensor.Set_Wait_EnableB(false);
            }
            m_Prox_ManyPulse_Test = true;
            mTSL2771_Sensor.m_AutoPowerProx = false;
            // The pulse sweep starts from 1 pulse and 64 samples; Do_Prox_ManyPulse_Test raises
            // SAMPLES as the pulse count grows.
            mTSL2771_Sensor.Next_Prox_Pulse(true);
            mTSL2771_Sensor.Set_Prox_Pulse(1);
            mTSL2771_Sensor.SAMPLES = 64;
            Reset_Timer();
            Reset_Log(false);
            return;
        }
        private void bProxPowerTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_Power_Test)
            {
                Clear_All_Tests();
                return;
            }
            else
            {
                mTSL2771_Sensor.Set_ALS_Time_us(1);
                mTSL2771_Sensor.Set_Wait_EnableB(false);
            }
            m_Prox_Power_Test = true;
            mTSL2771_Sensor.m_AutoPowerProx = false;
            mTSL2771_Sensor.Next_Prox_Power2(true);
            Reset_Timer();
            Reset_Log(false);
        }
        private void bAllPulseTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_AllPulse_Test)
            {
                // Stopping this test also resets the log, unlike the other test buttons.
                Reset_Log(false);
                Clear_All_Tests();
                return;
            }
            else
            {
                mTSL2771_Sensor.Set_ALS_Time_us(1);
                mTSL2771_Sensor.Set_Wait_EnableB(false);
                mTSL2771_Sensor.m_AutoPowerProx = false;
                // Drive 100 mA and 255 pulses match m_Prox_AllPulse_Count 1, the starting point of
                // the countdown.
                mTSL2771_Sensor.Set_Prox_Drive_mA(100);
                mTSL2771_Sensor.Set_Prox_Pulse(255);
                Reset_Log(false);
                System.Windows.Forms.MessageBox.Show("Set to 255 Pulses, set distance to 1000 counts");
            }
            m_Prox_AllPulse_Test = true;
            m_Prox_AllPulse_Count = 1;
            SkipCount = 0;
            Reset_Timer();
            // The earlier Reset_Log(false) clears the log before the prompt; this Reset_Log(true)
            // then enables logging for the sweep.
            Reset_Log(true);
        }
        private void bProxOffsetTest_Click(object sender, EventArgs e)
        {
            if (m_Prox_Offset_Test)
            {
                Clear_All_Tests();
                return;
            }
            else
            {
                mTSL2771_Sensor.Set_ALS_Time_us(1);
                mTSL2771_Sensor.Set_Wait_EnableB(false);
            }
            m_Prox_Offset_Test = true;
            mTSL2771_Sensor.m_AutoPowerProx = false;
            mTSL2771_Sensor.Next_Prox_Power2(true);
            mTSL2771_Sensor.Next_Prox_Offset2(true);
            Reset_Timer();
            Reset_Log(false);
        }

        // Initialize tests
        private void Init_Tests()
        {
            // LuxMeter_Log is sized LOGMAX and indexed by m_Log_Index in Do_Tests, so this must
            // run before lux-meter logging starts.
            Monitor2 = new cMonitor2();
            m_Lux_Meter = new cLux_Meter();
            LuxMeter_Log = new double[mTSL2771_Sensor.LOGMAX];
            Monitor2.InitMonitor2(ref m_OffScreenMonitor);
            if (Monitor2.Exists)
                Monitor2.BitBlt(m_OffScreenMonitor);
            Spot_Array_Clear = new ArrayList();
            Spot_Array_IR = new ArrayList();
        }

        // DO TESTS
        private void Do_Tests()
        {
            if (m_Offset_Cal_LD)
                Do_Offset_Cal_LD();
            // The lux meter value is stored at the current m_Log_Index before the tests below log
            // a row with m_Log_Index++. It therefore shares that row's index, the pairing
            // Add_LuxMeter relies on.
            if (m_Log_LuxMeter)
            {
                LuxMeter_Log[m_Log_Index] = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = LuxMeter_Log[m_Log_Index].ToString() + " Lux";
            }
            // The flags are independent, so more than one test can run in the same call.
            if (m_Pulse_Distance_Test)
            {
                Do_Pulse_Distance_Test();
            }
            if (m_Monitor_Spot_Test)
            {
                Do_Monitor_Spot_Test();
            }
            if (m_Aperture_Test)
            {
                Do_Aperture_Test();
            }
            if (m_Prox_ManyPulse_Test)
            {
                Do_Prox_ManyPulse_Test();
            }
            if (m_Prox_Power_Test)
            {
                Do_Prox_Power_Test();
            }
            if (m_Prox_Offset_Test)
            {
                Do_Prox_Offset_Test();
            }
            if (m_Prox_AllPulse_Test)
            {
                Do_Prox_AllPulse_Test();
            }

            // The all-states sweeps step only when m_Log_Index % 3 is 2, e.g. at 2, 5 and 8.
            if ((m_Log_Index % 3) == 2)
            {
                if (m_Inc_All_States_LuxMeter)
                {
                    Do_AllState_LuxMeter();
                }
                if (m_Inc_All_States)
                {
                    Do_AllState();
                }
                if (m_Inc_All_States_Lux)
                {
                    Do_AllState_Lux();
                }
            }
        }

        // Long-distance offset calibration: a successive approximation of the prox offset
        // register. Each step averages m_offset_array_length readings; while the average is above
        // m_offset_threshold the offset is raised by m_offset_change, else lowered, and the change
        // halves until it reaches 0.
        private void bLD_OffsetCal_Click(object sender, EventArgs e)
        {
            m_offset_value = 64;
            m_offset_change = 32;
            m_offset_count = 0;
            m_offset_iter = 0;
            m_Offset_Cal_LD = true;
        }

        /// <summary>
        /// Starting at 64 with a change of 32, six steps (32, 16, 8, 4, 2, 1) settle the offset
        /// between 1 and 127: all high ends at 127, all low at 1. The calibration stops itself when
        /// the change shifts to 0, and m_offset_cal_array must hold m_offset_array_length entries.
        /// </summary>
        private void Do_Offset_Cal_LD()
        {
            m_offset_cal_array[m_offset_count++] = mTSL2771_Sensor.Device.Prox;
            if (m_offset_count < m_offset_array_length) return;
            m_offset_count = 0;
            m_offset_iter++;
            m_offset_cal_high = m_Util.Calc_Avg(m_offset_array_length, m_offset_array_length, m_offset_cal_array) > m_offset_threshold;
            if (m_offset_cal_high) m_offset_value = (byte)(m_offset_value + m_offset_change);
            else m_offset_value = (byte)(m_offset_value - m_offset_change);
            m_offset_change >>= 1;
            mTSL2771_Sensor.Set_Prox_Offset(m_offset_value);
            nOffsetCal.Text = m_offset_value.ToString();
            if (m_offset_change == 0) m_Offset_Cal_LD = false;
        }

        // Clear Tests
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
            mTSL2771_Sensor.m_AutoGainALS = false;
            mTSL2771_Sensor.m_AutoPowerProx = false;

            m_Pulse_Distance_Test = false;
            timer2.Enabled = false;
            nRunning.Text = ".....";
            mTSL2771_Sensor.LedState(false);
            m_Prox_ManyPulse_Test = false;
            m_Prox_Power_Test = false;
            m_Prox_AllPulse_Test = false;
            m_Prox_Offset_Test = false;
        }

    }//TSL2771_FORM
}//#end NameSpace
