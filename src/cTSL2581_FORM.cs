/*
 * Drives one light sensor board from a Windows form, with the same startup, polling, error-close
 * and logging flow as the color sensor form. Each tick reads C0 and C1 only when power and ALS are
 * both on, then logs, shows counts, lux or saturation and the interrupt flag, and mirrors the gain
 * into the combo box when auto gain is on. An all-states sweep enables logging and steps the
 * integration time and gain: every fifth row Do_Log calls Next_State, and when time and gain have
 * both wrapped, Stop_All_States ends the run. LoadingData keeps the gain handler quiet while code
 * changes the gain selection.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// cTSL2581_FORM: polls the TSL2581 on the timer and shows C0, C1 and lux; gain, integration
    /// time, power and ALS enable, interrupt thresholds, auto gain, LED and logging to CSV.
    /// </summary>
    public partial class cTSL2581_FORM : Form, IChildClosing
    {
        #region Form Stuff
        private event ChildClosingNotifier CloseNotifier;

        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }
        #endregion

        private cTSL2581_APP mTSL2581_Sensor;
        private cUtilities m_Util;
        private Demo_sFlags mDemo_Flags;

        public int m_Log_Index = 0;
        private bool m_Log_Enable = false;
        /// <summary>
        /// True while a sweep runs; Do_Log then advances the time and gain state every fifth row.
        /// </summary>
        private bool m_Inc_All_States = false;
        /// <summary>
        /// Set only during Show_Gain so that the programmatic selection change is not sent back to
        /// the sensor.
        /// </summary>
        private bool LoadingData = false;

        /// <summary>
        /// cTSL2581_FORM - constructor
        /// </summary>
        /// <param name="device_id"> ID string : TSL2581_ID, et al </param>
        /// <param name="evm_id"> EVM HID Interface ID</param>
        /// <param name="off"> Vertical Offset</param>
        /// <param name="flags"> Command line parsed variables in Demo_Flags </param>
        public cTSL2581_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            mDemo_Flags = flags;
            mTSL2581_Sensor = new cTSL2581_APP();
            m_Util = new cUtilities();

            InitializeComponent();
            this.Location = new Point(this.Location.X + off, this.Location.Y + off);

            // Init_HID comes before Set_Device_ID and Get_ID, which talk to the board through it.
            mTSL2581_Sensor.MB2_API.Init_HID(evm_id);
            mTSL2581_Sensor.MB2_API.Set_Device_ID(device_id);
            mTSL2581_Sensor.Device.ID = mTSL2581_Sensor.Get_ID();

            Check_EEPROM_Init();

            nPartName.Text = mTSL2581_Sensor.MB2_API.Active_Device.PartName + " ID " +
                mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
            mTSL2581_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTSL2581_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            LED_On(false);
            // Unlike the color form, it pushes the gain and time shown in the boxes ("1" and
            // "100") to the sensor, because their handlers were attached after the defaults were
            // set.
            Init_Functional();
            mTSL2581_Sensor.m_LogStart = DateTime.Now;

            Reset_Timer();
        }

        public bool Check_EEPROM_Init()
        {
            mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte ptr = 0;
            byte control = 0;
            bool ok = mTSL2581_Sensor.Read_Device_LinkedList(ref ptr, ref control, ref mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            if (mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            if (!ok || ptr == 255 || control == 255)
                return false;
            // An empty list gets the card's id: milliseconds since 2011-04-01.
            if (control == 0)
            {
                long delta = (DateTime.Now.Ticks - new DateTime(2011, 4, 1).Ticks) / 10000;
                mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = delta.ToString();
                ok = mTSL2581_Sensor.Write_Device_LinkedList(ref ptr, mTSL2581_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            }
            return ok;
        }

        #region Timer
        private void Reset_Timer()
        {
            double tval = mTSL2581_Sensor.Get_Total_Time();
            if (tval < 15)
                tval = 15;
            timer1.Interval = (int)tval;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            if (mTSL2581_Sensor.Get_Power_OnB() && mTSL2581_Sensor.Get_ALS_EnableB())
            {
                // The result is ignored; Check_No_Error alone decides whether the tick aborts.
                mTSL2581_Sensor.Poll_Light();
                if (!Check_No_Error())
                    return;
            }
            // Logging runs before the display and auto gain steps, so a sweep step inside Do_Log
            // comes before Show_Gain.
            Do_Log();
            Do_ALS_Functional();
            Check_Auto();

            timer1.Enabled = true;
        }

        public bool Check_No_Error()
        {
            if (!mTSL2581_Sensor.Check_No_Error())
            {
                this.Close();
                return false;
            }
            return true;
        }
        #endregion

        #region Functional
        private void Init_Functional()
        {
            mTSL2581_Sensor.Init_Sensor_Min();
            ALSGain_Changed();
            ALSTime_Changed();
        }

        private void Do_ALS_Functional()
        {
            nC0.Text = mTSL2581_Sensor.Device.C0DATA.ToString() + " C0";
            nC1.Text = mTSL2581_Sensor.Device.C1DATA.ToString() + " C1";
            // Shows "Saturated" when the sensor object reports it for the argument 100; otherwise
            // shows lux to two decimals.
            if (mTSL2581_Sensor.CloseSaturation2581(100))
                nLux.Text = "Saturated";
            else
                nLux.Text = mTSL2581_Sensor.Get_LUX_DS_FP().ToString("F2") + " Lux";
            if (mTSL2581_Sensor.Get_AINT() == 0)
                tAINT.Text = "AINT False";
            else
                tAINT.Text = "AINT True";
        }

        private void Check_Auto()
        {
            if (mTSL2581_Sensor.m_AutoGainALS)
                Show_Gain();
        }

        private void Show_Gain()
        {
            LoadingData = true;
            // Selects the entry whose text matches the gain value: a gain of 16 matches "16",
            // index 2. A value not in the list gives IndexOf -1, which clears the selection.
            cbGain.SelectedIndex = cbGain.Items.IndexOf(mTSL2581_Sensor.Device.ALS_xGain.ToString());
            LoadingData = false;
        }

        private void cbGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            ALSGain_Changed();
        }

        private void ALSGain_Changed()
        {
            // Sends the gain value itself, not the index: "120" sends 120.
            mTSL2581_Sensor.Set_ALS_xGain(Convert.ToByte(cbGain.Text));
        }

        private void cbATime_SelectedIndexChanged(object sender, EventArgs e)
        {
            ALSTime_Changed();
        }

        private void ALSTime_Changed()
        {
            // Converts the box's milliseconds to microseconds: "100" becomes 100000 and "400"
            // becomes 400000. The timer is then reset because the integration time changed.
            mTSL2581_Sensor.Set_ALS_Time_us((uint)(Convert.ToDouble(cbATime.Text) * 1000));
            Reset_Timer();
        }

        private void cbPower_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_Power_OnB(cbPower.Checked);
            Reset_Timer();
        }

        private void cbALSEnable_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_ALS_EnableB(cbALSEnable.Checked);
            Reset_Timer();
        }

        private void cbAutoGain_CheckedChanged(object sender, EventArgs e)
        {
            // Sets only the flag; each tick's Check_Auto copies the sensor's gain into the box.
            mTSL2581_Sensor.m_AutoGainALS = cbAutoGain.Checked;
        }

        private void cbIntEnable_CheckedChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_ALS_Interrupt_EnableB(cbIntEnable.Checked);
        }

        private void nAILT_ValueChanged(object sender, EventArgs e)
        {
            // Both threshold handlers send the high and low values together. The boxes' maximum of
            // 65535 keeps the UInt16 casts in range.
            mTSL2581_Sensor.Set_ALS_Threshold((UInt16)nAIHT.Value, (UInt16)nAILT.Value);
        }

        private void nAIHT_ValueChanged(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Set_ALS_Threshold((UInt16)nAIHT.Value, (UInt16)nAILT.Value);
        }

        private void bClearInt_Click(object sender, EventArgs e)
        {
            mTSL2581_Sensor.Clear_ALS_Interrupt();
        }
        #endregion

        #region All States
        /// <summary>
        /// A second click stops the sweep. Unchecking auto gain fires its handler, which clears
        /// m_AutoGainALS so the gain changes only by sweep steps. The log is then cleared and
        /// enabled, and time and gain are stepped with true before the first tick.
        /// </summary>
        private void bAllStates_Click(object sender, EventArgs e)
        {
            if (m_Inc_All_States)
            {
                Stop_All_States();
                return;
            }
            cbAutoGain.Checked = false;
            Reset_Log(true);
            m_Inc_All_States = true;
            bAllStates.Text = "Stop All States";
            mTSL2581_Sensor.Next_ATime(true);
            mTSL2581_Sensor.Next_AGain(true);
            Show_Gain();
            Reset_Timer();
        }

        /// <summary>
        /// Time is the inner loop: the gain steps when the time wraps, and the run ends when the
        /// gain wraps too, after every time and gain pair has been logged.
        /// </summary>
        private void Next_State()
        {
            // After Stop_All_States, Show_Gain and Reset_Timer still run for the final state.
            if (!mTSL2581_Sensor.Next_ATime(false))
                if (!mTSL2581_Sensor.Next_AGain(false))
                    Stop_All_States();
            Show_Gain();
            Reset_Timer();
        }

        /// <summary>
        /// The logged rows and their index are kept, so "Save Log" still writes the sweep's
        /// results.
        /// </summary>
        private void Stop_All_States()
        {
            m_Inc_All_States = false;
            bAllStates.Text = "Do All States";
            // The part goes back to the time the box shows; the gain box follows the sweep.
            ALSTime_Changed();
            m_Log_Enable = false;
            bStartStopLog.Text = "Start";
        }
        #endregion

        #region LED
        private void bLED_Click(object sender, EventArgs e)
        {
            LED_On(bLED.Text == "LED On");
        }

        private void LED_On(bool state)
        {
            if (state)
                bLED.Text = "LED Off";
            else
                bLED.Text = "LED On";
            mTSL2581_Sensor.LedState(state);
        }
        #endregion

        #region Log
        private void Do_Log()
        {
            if (!m_Log_Enable)
                return;
            if (!mTSL2581_Sensor.Log_Data(m_Log_Index, mDemo_Flags.Seq_Num.ToString(), nComments.Text, "Log"))
            {
                Save_Log_Data("Log" + m_Log_Index.ToString());
                Reset_Log(false);
                return;
            }
            // Steps after rows 4, 9, 14 and so on, so each state gets five rows (0 to 4, 5 to 9,
            // and so on). The fifth row is logged before the state changes.
            if (m_Inc_All_States && (m_Log_Index % 5) == 4)
                Next_State();
            m_Log_Index++;
            nLogCount.Text = m_Log_Index.ToString();
        }

        private void Save_Log_Data(string test)
        {
            timer1.Enabled = false;
            ArrayList str = new ArrayList();
            // Rows are formatted by ALS_Data_to_Text, using the current row count.
            mTSL2581_Sensor.ALS_Data_to_Text(m_Log_Index, ref str);
            string filename = mTSL2581_Sensor.Get_PartName() + "_" + m_Util.ReplaceInvalidFileNameChars(nComments.Text) + "_" + test;
            m_Util.Print_String_Array(filename, str);
            timer1.Enabled = true;
        }

        private void Reset_Log(bool enable)
        {
            m_Log_Index = 0;
            nLogCount.Text = "0";
            mTSL2581_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            bStartStopLog.Text = enable ? "Stop" : "Start";
        }

        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            // Toggling does not clear the index, so stopping and starting again adds to the
            // existing rows.
            m_Log_Enable = !m_Log_Enable;
            bStartStopLog.Text = m_Log_Enable ? "Stop" : "Start";
        }

        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data("Log");
        }

        private void bClearLog_Click(object sender, EventArgs e)
        {
            // Clears the rows and keeps logging on or off as it was.
            Reset_Log(m_Log_Enable);
        }
        #endregion

        private void cTSL2581_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling before the closing subscribers are called.
            timer1.Enabled = false;
            if (CloseNotifier != null)
                CloseNotifier(this);
        }
    }
}
