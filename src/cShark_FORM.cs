/*
 * Runs a Windows Forms window for a light sensor reached through an MB2 HID interface. The
 * constructor connects the sensor object, checks or writes an EEPROM identity, applies default
 * functional settings and starts a timer. Each tick of that timer polls the sensor, logs a sample
 * and refreshes whichever output tab is visible. Register-tab controls write single register bytes
 * through mShark_Sensor and rebuild 16-bit thresholds from high/low byte pairs. A shared
 * LoadingData flag stops control events from writing back values the form is itself loading. The
 * plot treats the chart as a ring buffer indexed by log position modulo MaxPoints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// cShark_FORM class
    /// </summary>
    public partial class cShark_FORM : Form, IChildClosing
    {
        #region Form Stuff
        /// <summary>
        /// Handlers accumulate: each SetChildClosingNotifier call adds one more subscriber, so
        /// registering the same delegate twice subscribes it twice.
        /// </summary>
        private event ChildClosingNotifier CloseNotifier;

        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }
        #endregion

        /// <summary>
        /// Time of the previous tick, used by Do_Interval to show the real spacing between ticks;
        /// it starts at construction time, so the first reading also includes the setup time.
        /// </summary>
        private DateTime m_Last_Time = System.DateTime.Now;
        private System.ComponentModel.IContainer components = null;




        /// <summary>
        /// Count of samples logged so far and the slot handed to Log_Data for the next sample;
        /// Do_Plot and Update_Plot_Data map it onto chart slots.
        /// </summary>
        public int m_Log_Index = 0;
        /// <summary>
        /// Toggled by the Start/Stop button; Do_Log, Do_Plot and Log_Test all return at once while
        /// it is false.
        /// </summary>
        private bool m_Log_Enable = false;
        private int m_SkipCount = 0;
        /// <summary>
        /// Re-entrancy guard: set while the form fills controls from the device so that their
        /// change handlers return instead of writing the same values back to the sensor.
        /// </summary>
        bool LoadingData = false;

        private bool m_Monitor_Spot_Test;
        private Bitmap m_OffScreenMonitor = null;
        /// <summary>
        /// When true, Save_Log_Data appends a LuxMeter column and Log_Text_Options reads the meter.
        /// </summary>
        private bool m_Log_LuxMeter = false;
        private int m_Square_Size = 200;
        private int m_Spot_Size = 100;
        private int m_Inc_Size = 100;
        private bool m_Inc_All_States = false;
        private bool m_Angular_Test = false;
        private int m_Angle = 0;
        private bool m_Aperture_Test = false;
        private bool m_Blink_Test = false;
        private bool m_Blink_On = false;
        private int m_Blinks = 2;
        private int m_Blink_Count = 0;
        private bool m_LightBox_Test = false;
        private int m_LightBox = 0;

        /// <summary>
        /// cShark_FORM - constructor
        /// </summary>
        /// <param name="device_id"> ID string : TSL25821_ID, et al </param>
        /// <param name="evm_id"> EVM HID Interface ID</param>
        /// <param name="off"> Vertical Offset</param>
        /// <param name="flags"> Command line parsed variables in Demo_Flags </param>
        public cShark_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            // Stored first because Do_Demo_Flags, called at the end of the constructor, reads it.
            mDemo_Flags = flags;

            // Form with .dll class : ALS F3 Form
            mShark_Sensor = new cShark_APP();

            // Form Specific.
            m_Util = new cUtilities();

            // Controls exist only after InitializeComponent, so every control access must follow
            // it; the offset moves the window by off in both X and Y.
            InitializeComponent();
            this.Location = new Point(this.Location.X + off, this.Location.Y + off);

            // MB2 Hardware may be initialized from MB2_API Init_HID
            mShark_Sensor.MB2_API.Init_HID(evm_id);
            mShark_Sensor.MB2_API.Set_Device_ID(device_id);

            mShark_Sensor.Device.ID = mShark_Sensor.Get_ID();

            // The result is ignored here; the call matters for the EEPROM_ID it leaves behind,
            // which the caption below shows ("None" if nothing usable was read).
            Check_EEPROM_Init();

            nPartName.Text = mShark_Sensor.MB2_API.Active_Device.PartName + " ID " +
                mShark_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;

            this.Text = "TSL2591";

            LED_On(false);
            // Selects the functional tabs and pushes the functional time and gain to the sensor
            // before the timer interval is computed.
            Init_Functional();

            // Reset_Timer sizes the interval from the sensor's total time set up by
            // Init_Functional.
            Reset_Timer();
            Init_Plot();

            dudYRange.SelectedIndex = 6;
            // Start time for the elapsed minutes that Do_Log shows.
            mShark_Sensor.m_LogStart = DateTime.Now;
            Do_Demo_Flags();

            // Test setup runs only when the test tabs are kept; otherwise Do_Demo_Flags disposes
            // the ALS test tab.
            if (flags.Test_Tabs_Enabled)
                Init_Tests();
        }

        /// <summary>
        /// Reads the device's linked-list record and returns false on a failed read or when the
        /// pointer or control byte is 255. When the control byte is 0, it makes a new ID from the
        /// milliseconds since a fixed reference time, writes it and reads it back. EEPROM_ID is
        /// preset to "None" so the caption has text even if the read leaves it untouched.
        /// </summary>
        public bool Check_EEPROM_Init()
        {
            mShark_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte ptr = 0;
            byte control = 0;
            bool ok = mShark_Sensor.Read_Device_LinkedList(ref ptr, ref control, ref mShark_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            // An empty ID read back is shown as "None" rather than blank.
            if (mShark_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                mShark_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            if (ok == false)
                return false;
            // Either byte equal to 255 ends the check with false, keeping whatever ID text was
            // read.
            if (ptr == 255)
            {
                return false;
            }
            if (control == 255)
            {
                return false;
            }
            // A control byte of 0 is the only case in which this method writes to the device.
            if (control == 0)
            {
                DateTime now = DateTime.Now;
                DateTime early = new DateTime(2011, 4, 01, 0, 0, 0);
                // A tick is 100 ns, so dividing by 10000 gives milliseconds; a span of exactly one
                // day, 864,000,000,000 ticks, gives 86,400,000.
                long delta = (now.Ticks - early.Ticks) / 10000;
                mShark_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = delta.ToString();
                // The write result is replaced by the read-back result, so the method's return
                // reports only whether the ID could be read again.
                ok = mShark_Sensor.Write_Device_LinkedList(ref control, mShark_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
                ok = mShark_Sensor.Read_Device_LinkedList(ref ptr, ref control, ref mShark_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            }
            return ok;
        }

        private void Do_Demo_Flags()
        {
            // Shows the sequence number from the command-line flags in the data field, which
            // Do_Log passes to Log_Data with each sample.
            nData.Text = mDemo_Flags.Seq_Num.ToString();
            mShark_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mShark_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            if (!mDemo_Flags.Test_Tabs_Enabled)
            {
                this.chLuxLine.Visible = false;
                this.nFcnLUX1.Visible = false;
                this.label31.Visible = false;
                // Disposing the tab page removes it from its tab control, hiding the ALS test
                // controls when test tabs are off.
                this.tabALSTest.Dispose();
            }
            if (!mDemo_Flags.Demo_Enabled)
                this.tabOutputDemo.Dispose();
        }

        private void Init_Plot()
        {
            // The chart draws into chWavePlot; its MaxPoints sets the length of each wave and the
            // modulus used for plot slots.
            m_LineChart = new cLineChart(Color.Transparent, chWavePlot);

            int max = m_LineChart.MaxPoints;

            // Three blank waves of MaxPoints points each (clear, IR, lux), all created disabled.
            m_Plot_Clear_Wave = m_LineChart.Gen_Add_Blank_Wave(max);
            m_Plot_IR_Wave = m_LineChart.Gen_Add_Blank_Wave(max);
            m_Plot_Lux_Wave = m_LineChart.Gen_Add_Blank_Wave(max);

            m_LineChart.Enable_Wave(m_Plot_Clear_Wave, false);
            m_LineChart.Enable_Wave(m_Plot_IR_Wave, false);
            m_LineChart.Enable_Wave(m_Plot_Lux_Wave, false);
        }

        /// <summary>
        /// Timer Control
        /// </summary>
        private void Reset_Timer()
        {
            // The interval follows the sensor's total cycle time in milliseconds, floored at 15;
            // 12.3 becomes 15, while 400.7 is cast down to 400 ms even though the label shows
            // "400.70 ms".
            double tval = mShark_Sensor.Get_Total_Time();
            if (tval < 15)
                tval = 15;
            timer1.Interval = (int)tval;
            nTargetInterval.Text = tval.ToString("F2") + " ms";
            // Also re-enables the timer, which matters to callers that had paused it.
            timer1.Enabled = true;
        }

        /// <summary>
        /// Main timer loop
        /// </summary>
        /// <param name="sender"> sender object </param>
        /// <param name="e"> event msg from Timer</param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Paused during the work so the next tick is timed from the end of this one, not from
            // its start.
            timer1.Enabled = false;

            Do_Interval();

            bool enabled = (mShark_Sensor.Device.Enable & Sensor_EN.PON) == Sensor_EN.PON;
            // True only when every bit of PON + AEN is set in Enable; the sensor is polled only
            // then.
            bool async = (mShark_Sensor.Device.Enable & (Sensor_EN.PON + Sensor_EN.AEN)) == (Sensor_EN.PON + Sensor_EN.AEN);

            if (async)
            {
                mShark_Sensor.Poll_Light();
                // On a sensor error this closes the form; the remaining steps of this tick still
                // run.
                Check_No_Error();
            }
            // Logging follows polling so the logged sample is the fresh one, and Do_Tabs follows
            // Do_Log because Do_Plot reads the entry at m_Log_Index - 1, the one just logged.
            Do_Tests();
            Do_Log();
            Do_Tabs();
            Check_Auto();
            
            timer1.Enabled = true;
        }

        /// <summary>
        /// Closes the form and returns false when the sensor reports an error; otherwise returns
        /// true.
        /// </summary>
        public bool Check_No_Error()
        {
            if (!mShark_Sensor.Check_No_Error())
            {
                this.Close();
                return false;
            }
            return true;
        }

        public void Do_Interval()
        {
            DateTime now = DateTime.Now;
            // The cast truncates, so 203.9 ms of elapsed time shows as "203 ms".
            int millisecondDifference = (int)(now - m_Last_Time).TotalMilliseconds;
            this.nActualInterval.Text = millisecondDifference.ToString() + " ms";
            m_Last_Time = now;
        }

        /// <summary>
        /// While auto-gain is active, mirrors the gain the sensor chose into the functional gain
        /// box and the register gain display.
        /// </summary>
        public void Check_Auto()
        {
            if (mShark_Sensor.m_AutoGainALS)
            {
                this.nAutoGain.Text = "AutoGainALS";
                this.nFcnALSGain.Text = mShark_Sensor.Device.ALS_xGain.ToString();
                // Reg_ALSGain_Changed returns without effect if LoadingData is set at this moment.
                Reg_ALSGain_Changed();
            }
            else
            {
                this.nAutoGain.Text = "";
            }
        }
        /// <summary>
        /// Only tabs currently visible are refreshed, so hidden tabs cost no device reads or
        /// drawing.
        /// </summary>
        public void Do_Tabs()
        {
            if (this.tabOutputRegister.Visible == true)
            {
                Do_Register_Display_All();
            }

            if (this.tabOutputFunctional.Visible == true)
            {
                Do_ALS_Functional();
            }

            if (this.tabOutputDemo.Visible == true)
            {
                Do_Demo_Lux();
            }

            if (this.tabOutputPlot.Visible == true)
                Do_Plot();
        }

        public void Do_Plot()
        {
            if (!m_Log_Enable)
                return;
            // Needs at least two logged samples before drawing.
            if (m_Log_Index < 2)
                return;

            // Runs after Do_Log has incremented the index, so with MaxPoints 100 and m_Log_Index
            // 105, slot 5 receives sample 104.
            int i = m_Log_Index % m_LineChart.MaxPoints;

            double val = (double)mShark_Sensor.m_LogData[m_Log_Index-1].Device.C0DATA;
           m_LineChart.Replace_Point_Wave(m_Plot_Clear_Wave, i, val);
            val = (double)mShark_Sensor.m_LogData[m_Log_Index - 1].Device.C1DATA;
            m_LineChart.Replace_Point_Wave(m_Plot_IR_Wave, i, val);
            val = (double)mShark_Sensor.m_LogData[m_Log_Index - 1].Lux;
            m_LineChart.Replace_Point_Wave(m_Plot_Lux_Wave, i, val); 

            m_LineChart.Redraw();
        }

        public void Do_Log()
        {
            bool cont;
            if (!m_Log_Enable)
                return;
            // A false return ends the run: the log is saved to a file named "Log" plus the sample
            // count, reset and the Start/Stop caption updated.
            cont = mShark_Sensor.Log_Data(m_Log_Index, nData.Text, nComments.Text, "Log");
            if (!cont)
            {
                Save_Log_Data("Log" + m_Log_Index.ToString());
                Reset_Log(false);
                UpdateStartStopButton();
            }
            else
            {
                System.TimeSpan ts = DateTime.Now - mShark_Sensor.m_LogStart;
                nTimeSpan.Text = ts.TotalMinutes.ToString("F3") + " Minutes";
                // With m_Inc_All_States set, Next_State runs when the index is 4, 9, 14 and so on,
                // that is after every fifth sample, before the index is incremented.
                if (m_Inc_All_States)
                    if ((m_Log_Index % 5) == 4)
                        Next_State();
                m_Log_Index++;
                nLogCount.Text = m_Log_Index.ToString();
            }
        }

        /// <summary>
        /// Reads the lux meter when enabled and shows its value in nLuxMeter, and assembles the
        /// data, comment, meter and test-tab selections into one text line.
        /// </summary>
        private void Log_Text_Options()
        {
            string temp = nData.Text + " " + nComments.Text;
            if (m_Log_LuxMeter)
            {
                double cval = m_Lux_Meter.Get_Lux();
                nLuxMeter.Text = cval.ToString() + " Lux";
                temp = temp + " " + cval.ToString();
            }
            if (tabALSTest.Visible)
            {
                temp += " " + cbAttenuation.Text + " " + cbLightSource.Text;
            }
        }

        #region Testing code
        /// <summary>
        /// Writes the current log to a file named from the part name and the test name, pausing the
        /// timer so no tick changes the log during the write.
        /// </summary>
        private void Log_Test(string test)
        {
            if (!m_Log_Enable)
                return;

            timer1.Enabled = false;
            System.Collections.ArrayList str = new System.Collections.ArrayList(); 

            mShark_Sensor.ALS_Data_to_Text(test, m_Log_Index, ref str); 
            string filename = mShark_Sensor.Get_PartName() + "_" + test;
            m_Util.Print_String_Array(filename, str);

            // Once the log has reached the user maximum it is reset, passing true.
            if (m_Log_Index >= mShark_Sensor.userLogMax)
                Reset_Log(true);

            timer1.Enabled = true;
        }
        #endregion

        private void tabInputsChanged(object sender, EventArgs e)
        {
            UpdateDisplayedInputTab();
        }

        /// <summary>
        /// Refreshes the newly selected input tab from the device so the controls match the current
        /// sensor state.
        /// </summary>
        private void UpdateDisplayedInputTab()
        {
            if (this.tabInputRegister.Visible == true)
            {
                Update_Registers();
            }

            if (this.tabInputFunctional.Visible == true)
            {
                Update_Functional();
            }

            // Auto-gain is turned off whenever the demo output tab is not showing.
            if (this.tabOutputDemo.Visible == false)
            {
                mShark_Sensor.m_AutoGainALS = false;
            }

            if (this.tabALSTest.Visible == true)
            {
                Update_States_Display();
            }
        }

        private void Update_States_Display()
        {
            this.nTestATime.Text = "ATIME " + mShark_Sensor.Device.ALS_Time_ms.ToString();
            this.nTestAGain.Text = "AGain " + mShark_Sensor.Device.ALS_xGain.ToString();

        }

        /// <summary>
        /// Auto-gain is on only while the demo tab is shown; register and functional tabs turn it
        /// off, and selecting the plot tab rebuilds the chart from the log.
        /// </summary>
        private void tabOutputsChanged(object sender, EventArgs e)
        {
            if (this.tabOutputRegister.Visible == true)
            {
                mShark_Sensor.m_AutoGainALS = false;
            }

            if (this.tabOutputFunctional.Visible == true)
            {
                mShark_Sensor.m_AutoGainALS = false;
            }

            if (this.tabOutputDemo.Visible == true)
            {
                mShark_Sensor.m_AutoGainALS = true;
            }

            if (this.tabOutputPlot.Visible == true)
            {
                Update_Plot_Data();
            }
        }

        /// <summary>
        /// Rebuilds the whole chart from the logged data. With more samples than points it writes
        /// the newest MaxPoints samples to slot i % count: for count 100 and 250 samples, samples
        /// 249 down to 150 fill slots 49..0 and then 99..50. Otherwise samples 0 to m_Log_Index - 1
        /// go into the matching slots, which also covers m_Log_Index equal to count.
        /// </summary>
        private void Update_Plot_Data()
        {
            int count = m_LineChart.MaxPoints;

            if (m_Log_Index > count)
            {
                int dex;
                for (int i = (m_Log_Index - 1); i > (m_Log_Index - count-1); i--)
                {
                    dex = i % count;
                    m_LineChart.Replace_Point_Wave(m_Plot_Clear_Wave, dex, mShark_Sensor.m_LogData[i].Device.C0DATA);
                    m_LineChart.Replace_Point_Wave(m_Plot_IR_Wave, dex, mShark_Sensor.m_LogData[i].Device.C1DATA);
                    m_LineChart.Replace_Point_Wave(m_Plot_Lux_Wave, dex, (double)mShark_Sensor.m_LogData[i].Lux);
                }
            }
            else
            {
                for (int i = 0; i < m_Log_Index; i++)
                {
                    m_LineChart.Replace_Point_Wave(m_Plot_Clear_Wave, i, mShark_Sensor.m_LogData[i].Device.C0DATA);
                    m_LineChart.Replace_Point_Wave(m_Plot_IR_Wave, i, mShark_Sensor.m_LogData[i].Device.C1DATA);
                    m_LineChart.Replace_Point_Wave(m_Plot_Lux_Wave, i, (double)mShark_Sensor.m_LogData[i].Lux);
                }
            }
            m_LineChart.Redraw();
        }

        #region Register Code
        /// <summary>
        /// Pushes every register control's current value to the device, one setter per register,
        /// then turns auto-gain off.
        /// </summary>
        private void Init_Registers()
        {
            this.tabInputs.SelectedTab = this.tabInputRegister;
            this.tabOutputs.SelectedTab = this.tabOutputRegister;

            mShark_Sensor.Set_Power_OnB(this.cbRegPON.Checked);
            mShark_Sensor.Set_ALS_EnableB(this.cbRegAEN.Checked);
            mShark_Sensor.Set_ALS_rTime((uint)this.nRegATIME.Value);
            ALSTime_Changed();
            mShark_Sensor.Set_AILTL((byte)this.nRegAILTL.Value);
            mShark_Sensor.Set_AILTH((byte)this.nRegAILTH.Value);
            mShark_Sensor.Set_AIHTL((byte)this.nRegAIHTL.Value);
            mShark_Sensor.Set_AIHTH((byte)this.nRegAIHTH.Value);
            mShark_Sensor.Set_UILTL((byte)this.nRegUILTL.Value);
            mShark_Sensor.Set_UILTH((byte)this.nRegUILTH.Value);
            mShark_Sensor.Set_UIHTL((byte)this.nRegUIHTL.Value);
            mShark_Sensor.Set_UIHTH((byte)this.nRegUIHTH.Value);
            mShark_Sensor.Set_APers((byte)this.nRegAPERS.Value);
            mShark_Sensor.Set_ALS_Interrupt_EnableB(this.cbIntEnable.Checked);
            mShark_Sensor.Set_ALS_UInterrupt_EnableB(this.cbUIntEnable.Checked);
            mShark_Sensor.Set_Interrupt_PDB(this.cbSAIEnable.Checked);
            mShark_Sensor.Set_ALS_rGain((byte)this.nRegAGAIN.Value);
            Reg_ALSGain_Changed();
            mShark_Sensor.m_AutoGainALS = false;
        }

        /// <summary>
        /// Reads each register back into its control inside LoadingData, so the guarded handlers do
        /// not rewrite the device. nRegAPERS and nRegAGAIN have unguarded handlers, so setting them
        /// here also writes those two registers again.
        /// </summary>
        private void Update_Registers()
        {
            LoadingData = true;
            mShark_Sensor.Get_Enable();
            this.cbRegPON.Checked = (mShark_Sensor.Device.Enable & Sensor_EN.PON) == Sensor_EN.PON;
            this.cbRegAEN.Checked = (mShark_Sensor.Device.Enable & Sensor_EN.AEN) == Sensor_EN.AEN;
            this.nRegATIME.Value = mShark_Sensor.Get_ALS_rTime();
            // The raw ATIME value is used directly as the combo-box index.
            this.nRegATIME_ms.SelectedIndex = (int)this.nRegATIME.Value;
            this.tRegATIME_ms.Text = mShark_Sensor.Get_ALS_Time_ms().ToString() + " ms";

            this.nRegAILTL.Value = mShark_Sensor.Get_AILTL();
            this.nRegAILTH.Value = mShark_Sensor.Get_AILTH();
            this.nRegAIHTL.Value = mShark_Sensor.Get_AIHTL();
            this.nRegAIHTH.Value = mShark_Sensor.Get_AIHTH();
            this.nRegUILTL.Value = mShark_Sensor.Get_UILTL();
            this.nRegUILTH.Value = mShark_Sensor.Get_UILTH();
            this.nRegUIHTL.Value = mShark_Sensor.Get_UIHTL();
            this.nRegUIHTH.Value = mShark_Sensor.Get_UIHTH();
            AIThresholdChanged();
            UIThresholdChanged();

            this.nRegAPERS.Value = mShark_Sensor.Get_APers();
            this.cbIntEnable.Checked = mShark_Sensor.Get_ALS_Interrupt_EnableB();
            this.cbUIntEnable.Checked = mShark_Sensor.Get_ALS_UInterrupt_EnableB();
            this.cbSAIEnable.Checked = mShark_Sensor.Get_Interrupt_PDB();
            this.cbRegAEN.Checked = mShark_Sensor.Get_ALS_EnableB();
            this.nRegAGAIN.Value = mShark_Sensor.Get_ALS_rGain();
            this.nRegAGAIN_X.SelectedIndex = (int)this.nRegAGAIN.Value;
            this.tAGAIN.Text = mShark_Sensor.Get_ALS_xGain().ToString() + " x";
            LoadingData = false;
        }

        private void Do_Register_Display_All()
        {
            this.nRegCDATA.Text = mShark_Sensor.Device.C0DATA.ToString();
            // Splits each 16-bit count into high and low bytes shown in hex; a count of 4660 shows
            // as x12 and x34.
            this.tRegCDATAH.Text = "x" + (mShark_Sensor.Device.C0DATA >> 8).ToString("x");
            this.tRegCDATAL.Text = "x" + (mShark_Sensor.Device.C0DATA & 255).ToString("x");
            this.nRegIRDATA.Text = mShark_Sensor.Device.C1DATA.ToString();
            this.tRegIRDATAH.Text = "x" + (mShark_Sensor.Device.C1DATA >> 8).ToString("x");
            this.tRegIRDATAL.Text = "x" + (mShark_Sensor.Device.C1DATA & 255).ToString("x");
            this.tRegID.Text = "x" + mShark_Sensor.Device.ID.ToString("x2") + "/x" + mShark_Sensor.Device.Rev.ToString("x2");
            this.tAIHT.Text = mShark_Sensor.Device.AIHT.ToString();
            this.tAILT.Text = mShark_Sensor.Device.AILT.ToString();
            this.tUIHT.Text = mShark_Sensor.Device.UIHT.ToString();
            this.tUILT.Text = mShark_Sensor.Device.UILT.ToString();

            // Status is read fresh before its bits are tested.
            mShark_Sensor.Get_Status();
            this.tRegStatus.Text = "x" + mShark_Sensor.Device.Status.ToString("x");
            if ((mShark_Sensor.Device.Status & Sensor_Status.AVALID) == 0)
                this.tALS_Valid.Text = "ALS Not OK";
            else
                this.tALS_Valid.Text = "ALS OK";
            if ((mShark_Sensor.Device.Status & Sensor_Status.AINT) == 0)
                this.tAINT.Text = "AINT False";
            else
                this.tAINT.Text = "AINT True";
            if ((mShark_Sensor.Device.Status & Sensor_Status.NPINTR) == 0)
                this.tUINT.Text = "UINT False";
            else
                this.tUINT.Text = "UINT True";
        }

        private void nPON_CheckedChanged(object sender, EventArgs e)
        {
            mShark_Sensor.Set_Power_OnB(this.cbRegPON.Checked);
            // Re-reads the sensor's total time after the enable change and restarts the timer with
            // it.
            Reset_Timer();
        }

        private void nAEN_CheckedChanged(object sender, EventArgs e)
        {
            mShark_Sensor.Set_ALS_EnableB(this.cbRegAEN.Checked);
            Reset_Timer();
        }

        private void nRegATIME_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_ALS_rTime((uint)nRegATIME.Value);
            // The ms combo box is synced inside LoadingData so its own handler does not set the
            // time a second time.
            LoadingData = true;
            this.nRegATIME_ms.SelectedIndex = (int)this.nRegATIME.Value;
            LoadingData = false;
            ALSTime_Changed();
        }
        private void ALSTime_Changed()
        {
            this.tRegATIME_ms.Text = mShark_Sensor.Get_ALS_Time_ms() + " ms";
            Reset_Timer();
        }

        private void nRegATIME_ms_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            // Combo index n stands for 100 + 100*n ms: index 0 is 100 ms, index 5 is 600 ms; the
            // raw register value the sensor derives is then shown in nRegATIME.
            uint ms = (uint)(100 + 100 * (nRegATIME_ms.SelectedIndex));
            mShark_Sensor.Set_ALS_Time_ms(ms);
            LoadingData = true;
            this.nRegATIME.Value = (int)(mShark_Sensor.Get_ALS_rTime());
            LoadingData = false;
            ALSTime_Changed();
        }

        private void nRegAILTL_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_AILTL((byte)this.nRegAILTL.Value);
            AIThresholdChanged();
        }

        private void nRegAILTH_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_AILTH((byte)this.nRegAILTH.Value);
            AIThresholdChanged();
        }

        private void nRegAIHTL_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_AIHTL((byte)this.nRegAIHTL.Value);
            AIThresholdChanged();
        }

        private void nRegAIHTH_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_AIHTH((byte)this.nRegAIHTH.Value);
            AIThresholdChanged();
        }
        /// <summary>
        /// Rebuilds the low and high ALS thresholds from the byte controls; a high byte of 0x12 and
        /// low byte of 0x34 give 4660. It updates Device.AILT/AIHT and the labels, while the
        /// calling handlers have already written the single register bytes.
        /// </summary>
        private void AIThresholdChanged()
        {
            byte tempHi, tempLo;
            tempHi = (byte)this.nRegAILTH.Value;
            tempLo = (byte)this.nRegAILTL.Value;
            ushort val = (ushort)((tempHi << 8) + tempLo);
            mShark_Sensor.Device.AILT = val;
            this.tAILT.Text = val.ToString();

            tempHi = (byte)this.nRegAIHTH.Value;
            tempLo = (byte)this.nRegAIHTL.Value;
            ushort val2 = (ushort)((tempHi << 8) + tempLo);
            mShark_Sensor.Device.AIHT = val2;
            this.tAIHT.Text = val2.ToString();
        }

        private void nRegAPERS_ValueChanged(object sender, EventArgs e)
        {
            // Unlike most register handlers, this one is not guarded by LoadingData, so
            // programmatic changes also reach the device.
            mShark_Sensor.Set_APers((byte)this.nRegAPERS.Value);
        }

        private void nRegUILTL_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_UILTL((byte)this.nRegUILTL.Value);
            UIThresholdChanged();
        }

        private void nRegUILTH_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_UILTH((byte)this.nRegUILTH.Value);
            UIThresholdChanged();
        }

        private void nRegUIHTL_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_UIHTL((byte)this.nRegUIHTL.Value);
            UIThresholdChanged();
        }

        private void nRegUIHTH_ValueChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_UIHTH((byte)this.nRegUIHTH.Value);
            UIThresholdChanged();
        }

        /// <summary>
        /// Same byte pairing as AIThresholdChanged, for the UILT/UIHT threshold pair.
        /// </summary>
        private void UIThresholdChanged()
        {
            byte tempHi, tempLo;
            tempHi = (byte)this.nRegUILTH.Value;
            tempLo = (byte)this.nRegUILTL.Value;
            ushort val = (ushort)((tempHi << 8) + tempLo);
            mShark_Sensor.Device.UILT = val;
            this.tUILT.Text = val.ToString();

            tempHi = (byte)this.nRegUIHTH.Value;
            tempLo = (byte)this.nRegUIHTL.Value;
            ushort val2 = (ushort)((tempHi << 8) + tempLo);
            mShark_Sensor.Device.UIHT = val2;
            this.tUIHT.Text = val2.ToString();
        }

        private void cbIntEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_ALS_Interrupt_EnableB(this.cbIntEnable.Checked);
        }

        private void cbUIntEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_ALS_UInterrupt_EnableB(this.cbUIntEnable.Checked);
        }

        private void cbIntPDEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            mShark_Sensor.Set_Interrupt_PDB(this.cbSAIEnable.Checked);
        }

        private void nRegAGAIN_ValueChanged(object sender, EventArgs e)
        {
            // No LoadingData guard here; the guard sits inside Reg_ALSGain_Changed, so the gain is
            // written even while the form is loading controls.
            mShark_Sensor.Set_ALS_rGain((byte)this.nRegAGAIN.Value);
            Reg_ALSGain_Changed();
        }

        /// <summary>
        /// Shows the sensor's gain multiplier and syncs the gain combo box to the raw value,
        /// guarded so the combo's handler does not echo it back.
        /// </summary>
        private void Reg_ALSGain_Changed()
        {
            if (LoadingData)
                return;
            this.tAGAIN.Text = mShark_Sensor.Device.ALS_xGain.ToString() + " x";
            LoadingData = true;
            this.nRegAGAIN_X.SelectedIndex = (int)this.nRegAGAIN.Value;
            LoadingData = false;
        }

        private void bRegCtlClearALSInt_Click(object sender, EventArgs e)
        {
            mShark_Sensor.Clear_ALS_Interrupt();
        }

        private void bRegCtlClearALLInts_Click(object sender, EventArgs e)
        {
            mShark_Sensor.Clear_ALL_Interrupts();
        }

        private void bRegCtlClearUInt_Click(object sender, EventArgs e)
        {
            mShark_Sensor.Clear_U_Interrupt();
        }

        private void bRegCtlForceInt_Click(object sender, EventArgs e)
        {
            mShark_Sensor.Force_Interrupts();
        }

        /// <summary>
        /// Sets ALS thresholds 25% below and above the current clear count using a two-bit shift: a
        /// count of 1000 gives 750 and 1250. The high threshold is capped at the sensor's maximum
        /// count, and both are cast to UInt16.
        /// </summary>
        private void bALS_T20_Click(object sender, EventArgs e)
        {
            uint clear = mShark_Sensor.Device.C0DATA;
            uint low_thresh = clear - (clear >> 2); // minus 25%
            uint hi_thresh = clear + (clear >> 2);                  // plus 25%
            uint max_count = mShark_Sensor.Get_Max_Count();
            if (hi_thresh > max_count)
                hi_thresh = max_count;

            mShark_Sensor.Set_ALS_Threshold((UInt16)hi_thresh, (UInt16)low_thresh);
            this.tAIHT.Text = mShark_Sensor.Device.AIHT.ToString();
            this.tAILT.Text = mShark_Sensor.Device.AILT.ToString();

            // Byte controls are filled inside LoadingData so their handlers do not write each byte
            // again.
            LoadingData = true;

            this.nRegAILTL.Value = (int)(mShark_Sensor.Device.AILT & 255);
            this.nRegAILTH.Value = (int)(mShark_Sensor.Device.AILT >> 8);
            this.nRegAIHTL.Value = (int)(mShark_Sensor.Device.AIHT & 255);
            this.nRegAIHTH.Value = (int)(mShark_Sensor.Device.AIHT >> 8);

            LoadingData = false;

            // A persistence low nibble of 0 is raised to 1; setting nRegAPERS also fires its
            // unguarded handler, which writes 1 again.
            if ((mShark_Sensor.Device.APers & 15) == 0)
            {
                mShark_Sensor.Set_APers(1);
                this.nRegAPERS.Value = 1;
            }

            // Clears any pending ALS interrupt after the thresholds change.
            mShark_Sensor.Clear_ALS_Interrupt();
        }

        private void bUI_T50_Click(object sender, EventArgs e)
        {
            uint clear = mShark_Sensor.Device.C0DATA;
            // Same scheme as the 25% button but with a one-bit shift: a clear count of 1000 gives
            // 500 and 1500.
            uint low_thresh = clear - (clear >> 1); // minus 50%
            uint hi_thresh = clear + (clear >> 1);                  // plus 50%
            uint max_count = mShark_Sensor.Get_Max_Count();
            if (hi_thresh > max_count)
                hi_thresh = max_count;

            mShark_Sensor.Set_UI_Threshold((UInt16)hi_thresh, (UInt16)low_thresh);
            this.tUIHT.Text = mShark_Sensor.Device.UIHT.ToString();
            this.tUILT.Text = mShark_Sensor.Device.UILT.ToString();

            LoadingData = true;
            this.nRegUILTL.Value = (int)(mShark_Sensor.Device.UILT & 255);
            this.nRegUILTH.Value = (int)(mShark_Sensor.Device.UILT >> 8);
            this.nRegUIHTL.Value = (int)(mShark_Sensor.Device.UIHT & 255);
            this.nRegUIHTH.Value = (int)(mShark_Sensor.Device.UIHT >> 8);
            LoadingData = false;

            mShark_Sensor.Clear_U_Interrupt();
        }

        private void nRegAGAIN_X_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            // Copies the combo index into the raw gain control, whose handler writes the gain to
            // the sensor.
            this.nRegAGAIN.Value = (decimal)this.nRegAGAIN_X.SelectedIndex;
        }
        #endregion

        #region Functional


        /// <summary>
        /// Selects the functional tabs, sets the sensor to its minimal setup, applies the time and
        /// gain typed in the functional boxes and enables it with auto-gain off. Reset_Timer,
        /// called through ALSTime_Changed_Functional, re-enables the timer before the final line
        /// does.
        /// </summary>
        private void Init_Functional()
        {
            timer1.Enabled = false;
            this.tabInputs.SelectedTab = this.tabInputFunctional;
            this.tabOutputs.SelectedTab = this.tabOutputFunctional;
            mShark_Sensor.Init_Sensor_Min();
            ALSTime_Changed_Functional();
            ALSGain_Changed_Functional();
            mShark_Sensor.Enable_All_On();
            mShark_Sensor.m_AutoGainALS = false;
            timer1.Enabled = true;
        }

        private void Update_Functional()
        {
            uint atime = mShark_Sensor.Get_ALS_Time_ms();
            this.nFcnALSTime.Text = atime.ToString();
            this.nFcnATime.Text = atime.ToString() + " ms";
            this.nFcnALSGain.Text = mShark_Sensor.Get_ALS_xGain().ToString();
        }

        private void Do_ALS_Functional()
        {
            this.nFcnChCValue.Text = mShark_Sensor.Device.C0DATA.ToString();
            this.nFcnChRValue.Text = mShark_Sensor.Device.C1DATA.ToString();

            // Shows "Saturated" instead of a lux value when CloseSaturation2581(100) reports the
            // counts are near saturation.
            if (mShark_Sensor.CloseSaturation2581(100))
                this.nFcnLUX1.Text = "Saturated";
            else
            {
                Display_LUX_Functional();
            }
        }

        private double Get_Lux()
        {
            return mShark_Sensor.Get_LUX_DS_FP();
        }

        private void Display_LUX_Functional()
        {
            double lux =  Get_Lux();
            this.nFcnLUX1.Text = lux.ToString("F4");
            // Shows the IR-to-clear ratio to three decimals, so 300 / 1200 shows 0.250; a zero
            // clear count shows "1" instead of dividing by zero.
            if (mShark_Sensor.Device.C0DATA > 0)
                this.nFcnIR_Clear.Text = ((float)mShark_Sensor.Device.C1DATA / (float)mShark_Sensor.Device.C0DATA).ToString("F3");
            else
                this.nFcnIR_Clear.Text = "1";
        }

        private void ALSGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            ALSGain_Changed_Functional();
        }

        private void ALSGain_Changed_Functional()
        {
            // Convert.ToUInt32 throws a FormatException if the box holds text that is not a whole
            // number.
            mShark_Sensor.Set_ALS_xGain(Convert.ToUInt32(nFcnALSGain.Text));
        }

        private void ALSTime_SelectedIndexChanged(object sender, EventArgs e)
        {
            ALSTime_Changed_Functional();
        }

        private void ALSTime_Changed_Functional()
        {
            // Parsed as a float and then truncated, so "100.9" sets 100 ms.
            uint val = (uint)Convert.ToSingle(nFcnALSTime.Text);
            mShark_Sensor.Set_ALS_Time_ms(val);
            this.nFcnATime.Text = mShark_Sensor.Get_ALS_Time_ms().ToString() + " ms";
            Reset_Timer();
        }
        #endregion

        #region Demo
        /// <summary>
        /// Prepares the demo: minimal sensor setup, 100 ms integration, all enables on and
        /// auto-gain on so the gain tracks the light level.
        /// </summary>
        private void Init_Demo()
        {
            timer1.Enabled = false;
            this.tabOutputs.SelectedTab = this.tabOutputDemo;
            mShark_Sensor.Init_Sensor_Min();
            mShark_Sensor.Set_ALS_Time_ms(100);
            mShark_Sensor.Enable_All_On();
            mShark_Sensor.m_AutoGainALS = true;
            timer1.Enabled = true;
        }

        public void Do_Demo_Lux()
        {
            double dval = Get_Demo_LUX();
            Adjust_Background(dval);
        }

        private double Get_Demo_LUX()
        {
            // The timer is paused while the lux value and channel counts are read and shown, then
            // re-enabled.
            timer1.Enabled = false;
            
            double lux  = Get_Lux();

            this.nDemoClear.Text = mShark_Sensor.Device.C0DATA.ToString() + " CH0";
            this.nDemoIR.Text = mShark_Sensor.Device.C1DATA.ToString() + " CH1";
            this.nDemoLux.Text = lux.ToString("F1") + " LUX";
            timer1.Enabled = true;

            return lux;
        }

        /// <summary>
        /// Maps lux to a gray background on a log scale: values are floored at 5 lux, taken as
        /// 18*log10, capped at 50, then scaled by 3 and offset by 105. At 5 lux this gives 142, and
        /// from about 600 lux up it gives 255.
        /// </summary>
        public void Adjust_Background(double lux)
        {
            if (lux < 5.0)
                lux = 5.0; // 5 Lux or below is black...
            lux = 18.0 * Math.Log10(lux);
            if (lux > 50.0)
                lux = 50.0;
            lux *= 3.0;
            lux += 105.0;
            this.nDemoLux.BackColor = m_Util.Set_Gray((uint)lux);
        }
        #endregion

        #region Log
        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data("Log");
        }

        /// <summary>
        /// Builds the log text from the samples taken so far, appends the lux-meter column if
        /// enabled and writes it to a file named from the part name, the comment text (with invalid
        /// file-name characters replaced) and the test name. The timer is paused throughout, and
        /// the log is reset if it has reached the user maximum.
        /// </summary>
        private void Save_Log_Data(string test)
        {
            timer1.Enabled = false;
            System.Collections.ArrayList str = new System.Collections.ArrayList();
            mShark_Sensor.ALS_Data_to_Text(m_Log_Index, ref str);

            if (this.m_Log_LuxMeter)
                Add_LuxMeter(m_Log_Index, ref str);

            string temp = m_Util.ReplaceInvalidFileNameChars(this.nComments.Text);

            string filename = mShark_Sensor.Get_PartName() + "_" + temp + "_"  + test;
            
            m_Util.Print_String_Array(filename, str);  

            if (m_Log_Index >= mShark_Sensor.userLogMax)
                Reset_Log(true);

            timer1.Enabled = true;
        }

        /// <summary>
        /// Row 0 of the text is the header; rows 1 to count each get one lux-meter value, so str
        /// must hold count + 1 rows and LuxMeter_Log at least count values.
        /// </summary>
        private void Add_LuxMeter(int count, ref System.Collections.ArrayList str)
        {
            str[0] = str[0] + ",LuxMeter";
            for (int i = 0; i < count; i++)
                str[i + 1] = str[i + 1] + "," + LuxMeter_Log[i].ToString();
        }

        private void cbLogSamples_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Lowering the maximum below the samples already logged resets the log immediately.
            mShark_Sensor.userLogMax = Convert.ToInt32(cbLogSamples.Text);
            if (m_Log_Index >= mShark_Sensor.userLogMax)
                Reset_Log();
        }
        #endregion

        #region Main Form Control Buttons
        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            // Only toggles logging; the index is kept, so pressing Start again continues the
            // current log.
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

        private void bClearLog_Click(object sender, EventArgs e)
        {
            // Clears the log while passing on whether logging is currently running.
            Reset_Log(m_Log_Enable);
        }
        #endregion
    }
}
