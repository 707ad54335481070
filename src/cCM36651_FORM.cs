/*
 * Runs one sensor window. The constructor ties the board API to one HID interface and device id,
 * reads the card's id or writes a new one, switches the LED off, initialises the sensor and starts
 * a one-shot polling timer. Each tick reads a sample and closes the form if the sensor reports an
 * error. Otherwise it logs the sample when logging is on, shows the seven readings and rearms the
 * timer, so ticks never overlap. Each settings control writes its value straight to the sensor
 * object, and integration-time controls also recompute the poll interval. Logged samples are
 * counted by m_Log_Index and written to a text file on request or when Log_Data returns false.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// cCM36651_FORM: polls the CM36651 on the timer and shows R, G, B, W, lux, CT and prox; the
    /// colour and prox settings, LED and logging to CSV.
    /// </summary>
    public partial class cCM36651_FORM : Form, IChildClosing
    {
        #region Form Stuff
        /// <summary>
        /// Listeners added through SetChildClosingNotifier. It is raised with this form from the
        /// FormClosed handler.
        /// </summary>
        private event ChildClosingNotifier CloseNotifier;

        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }
        #endregion

        private cCM36651_App mCM36651_Sensor;
        private cUtilities m_Util;
        private Demo_sFlags mDemo_Flags;

        /// <summary>
        /// Number of samples logged since the last reset. It is also the slot passed to Log_Data
        /// and the count passed to Data_to_Text, and nLogCount mirrors it.
        /// </summary>
        public int m_Log_Index = 0;
        private bool m_Log_Enable = false;

        /// <summary>
        /// cCM36651_FORM - constructor
        /// </summary>
        /// <param name="device_id"> ID string : CM36651_ID, et al </param>
        /// <param name="evm_id"> EVM HID Interface ID</param>
        /// <param name="off"> Vertical Offset</param>
        /// <param name="flags"> Command line parsed variables in Demo_Flags </param>
        public cCM36651_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            mDemo_Flags = flags;
            mCM36651_Sensor = new cCM36651_App();
            m_Util = new cUtilities();

            InitializeComponent();
            // off moves both X and Y, so forms opened with growing offsets cascade instead of
            // stacking.
            this.Location = new Point(this.Location.X + off, this.Location.Y + off);

            // Init_HID comes before Set_Device_ID and everything that talks to the board through it.
            mCM36651_Sensor.MB2_API.Init_HID(evm_id);
            mCM36651_Sensor.MB2_API.Set_Device_ID(device_id);

            // The result is ignored here. The label below shows whatever EEPROM_ID this leaves,
            // "None" included.
            Check_EEPROM_Init();

            nPartName.Text = mCM36651_Sensor.MB2_API.Active_Device.PartName + " ID " +
                mCM36651_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
            mCM36651_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mCM36651_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            LED_On(false);
            Init_Functional();
            mCM36651_Sensor.m_LogStart = DateTime.Now;

            // Started last, so the first tick finds the sensor initialised, the LED set and
            // m_LogStart recorded.
            Reset_Timer();
        }

        public bool Check_EEPROM_Init()
        {
            // Preset so that a failed read leaves "None" rather than an earlier id.
            mCM36651_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte ptr = 0;
            byte control = 0;
            bool ok = mCM36651_Sensor.Read_Device_LinkedList(ref ptr, ref control, ref mCM36651_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            if (mCM36651_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                mCM36651_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            // A failed read, or 255 in either value, returns false without writing anything.
            if (!ok || ptr == 255 || control == 255)
                return false;
            // An empty list gets the card's id: milliseconds since 2011-04-01.
            if (control == 0)
            {
                long delta = (DateTime.Now.Ticks - new DateTime(2011, 4, 1).Ticks) / 10000;
                mCM36651_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = delta.ToString();
                ok = mCM36651_Sensor.Write_Device_LinkedList(ref ptr, mCM36651_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            }
            // After a write this is the write's result; otherwise it is the read's.
            return ok;
        }

        #region Timer
        private void Reset_Timer()
        {
            // Floor of 15 ms. A total of 8 gives an interval of 15, and a total of 40.6 gives 40
            // after the cast truncates.
            double tval = mCM36651_Sensor.Get_Total_Time();
            if (tval < 15)
                tval = 15;
            timer1.Interval = (int)tval;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays off for the whole tick and comes back on only at its end. An error
            // return leaves it off while the form closes.
            timer1.Enabled = false;

            mCM36651_Sensor.Get_Data();
            if (!Check_No_Error())
                return;
            // Do_Log may save the file and switch logging off; the labels are still updated for
            // this sample.
            Do_Log();
            nR.Text = mCM36651_Sensor.Device.DataR.ToString() + " R";
            nG.Text = mCM36651_Sensor.Device.DataG.ToString() + " G";
            nB.Text = mCM36651_Sensor.Device.DataB.ToString() + " B";
            nW.Text = mCM36651_Sensor.Device.DataW.ToString() + " W";
            // F1 shows lux with one decimal; F0 rounds colour temperature to whole kelvin.
            nLux.Text = mCM36651_Sensor.Device.Lux.ToString("F1") + " Lux";
            nCT.Text = mCM36651_Sensor.Device.CT.ToString("F0") + " K";
            nPS.Text = mCM36651_Sensor.Device.DataPS.ToString() + " Prox";

            timer1.Enabled = true;
        }

        public bool Check_No_Error()
        {
            // Closing raises FormClosed, which stops the timer and notifies the listeners.
            if (!mCM36651_Sensor.Check_No_Error())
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
            mCM36651_Sensor.Init(false, 0, 0);
        }

        private void cbCS_SD_CheckedChanged(object sender, EventArgs e)
        {
            // Checkbox handlers pass 1 for checked and 0 for unchecked. Numeric handlers pass the
            // control's Value cast to int, so this form makes no range check of its own.
            mCM36651_Sensor.Set_CS_SD(cbCS_SD.Checked ? 1 : 0);
        }

        private void cbALS_INT_EN_CheckedChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_ALS_INT_EN(cbALS_INT_EN.Checked ? 1 : 0);
        }

        private void nALS_PERS_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_ALS_PERS((int)nALS_PERS.Value);
        }

        private void cbCS_Mode_CheckedChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_CS_Mode(cbCS_Mode.Checked ? 1 : 0);
        }

        private void nCS_CH_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_CS_CH((int)nCS_CH.Value);
        }

        private void nALS_WH_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_ALS_WH((int)nALS_WH.Value);
        }

        private void nALS_WL_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_ALS_WL((int)nALS_WL.Value);
        }

        private void nR_IT_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_R_IT((int)nR_IT.Value);
            // After each integration-time change the poll interval is recomputed from
            // Get_Total_Time and the timer restarted.
            Reset_Timer();
        }

        private void nALS_IT_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_ALS_IT((int)nALS_IT.Value);
            Reset_Timer();
        }

        private void nB_IT_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_B_IT((int)nB_IT.Value);
            Reset_Timer();
        }

        private void nW_IT_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_W_IT((int)nW_IT.Value);
            Reset_Timer();
        }

        private void cbPS_SD_CheckedChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_SD(cbPS_SD.Checked ? 1 : 0);
        }

        private void cbPS_INT_EN_CheckedChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_INT_EN(cbPS_INT_EN.Checked ? 1 : 0);
        }

        private void nPS_DR_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_DR((int)nPS_DR.Value);
        }

        private void nPS_IT_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_IT((int)nPS_IT.Value);
        }

        private void nPS_PERS_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_PERS((int)nPS_PERS.Value);
        }

        private void nPS_TH_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_TH((int)nPS_TH.Value);
        }

        private void nPS_CAN_ValueChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_CAN((int)nPS_CAN.Value);
        }

        private void cbPS_MS_CheckedChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_MS(cbPS_MS.Checked ? 1 : 0);
        }

        private void cbPS_DIR_INT_CheckedChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_DIR_INT(cbPS_DIR_INT.Checked ? 1 : 0);
        }

        private void cbPS_SMART_PERS_CheckedChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_SMART_PERS(cbPS_SMART_PERS.Checked ? 1 : 0);
        }

        private void cbPS_HYS_CheckedChanged(object sender, EventArgs e)
        {
            mCM36651_Sensor.Set_PS_HYS(cbPS_HYS.Checked ? 1 : 0);
        }
        #endregion

        #region LED
        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text is the state. "LED On" means the LED is off, so a click turns it on
            // and flips the text.
            LED_On(bLED.Text == "LED On");
        }

        private void LED_On(bool state)
        {
            if (state)
                bLED.Text = "LED Off";
            else
                bLED.Text = "LED On";
            // The text is set before the board call, and the call's result is not checked.
            mCM36651_Sensor.SetLEDState(state);
        }
        #endregion

        #region Log
        private void Do_Log()
        {
            if (!m_Log_Enable)
                return;
            // Log_Data stores this sample at slot m_Log_Index. On a false return, everything
            // collected is saved with the suffix "Log" plus the count ("Log500" after 500
            // samples), then the log is reset with logging switched off.
            if (!mCM36651_Sensor.Log_Data(m_Log_Index, mDemo_Flags.Seq_Num.ToString(), nComments.Text, "Log"))
            {
                Save_Log_Data("Log" + m_Log_Index.ToString());
                Reset_Log(false);
                return;
            }
            // Incremented only after a sample is stored, so the count equals the number of samples
            // held.
            m_Log_Index++;
            nLogCount.Text = m_Log_Index.ToString();
        }

        private void Save_Log_Data(string test)
        {
            // Polling stops during the write. It is re-enabled unconditionally at the end, so a
            // call made inside a tick, which had turned the timer off, also leaves polling
            // running.
            timer1.Enabled = false;
            ArrayList str = new ArrayList();
            mCM36651_Sensor.Data_to_Text(m_Log_Index, ref str);
            // The name is the part name, the comment text with characters invalid in file names
            // replaced, and the suffix, joined by underscores.
            string filename = mCM36651_Sensor.Get_PartName() + "_" + m_Util.ReplaceInvalidFileNameChars(nComments.Text) + "_" + test;
            m_Util.Print_String_Array(filename, str);
            timer1.Enabled = true;
        }

        private void Reset_Log(bool enable)
        {
            m_Log_Index = 0;
            nLogCount.Text = "0";
            // Restarting m_LogStart together with the index gives the new log its own time base.
            mCM36651_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            bStartStopLog.Text = enable ? "Stop" : "Start";
        }

        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            // Toggling does not clear the index, so stopping and starting again appends to the
            // same log.
            m_Log_Enable = !m_Log_Enable;
            bStartStopLog.Text = m_Log_Enable ? "Stop" : "Start";
        }

        private void bLog_Click(object sender, EventArgs e)
        {
            // Saves the log so far without clearing it or changing whether logging is on.
            Save_Log_Data("Log");
        }

        private void bClearLog_Click(object sender, EventArgs e)
        {
            // Passing the current state clears the samples but leaves logging running or stopped
            // as it was.
            Reset_Log(m_Log_Enable);
        }
        #endregion

        private void cCM36651_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Polling stops first, so no tick reaches the sensor after the form has closed; then
            // the listeners are told.
            timer1.Enabled = false;
            if (CloseNotifier != null)
                CloseNotifier(this);
        }
    }
}
