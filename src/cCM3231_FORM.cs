/*
 * Drives one CM3231 sensor through a cCM3231_App object and refreshes its readings on a timer. The
 * constructor opens the HID link, selects the device, reads or assigns the card id, loads the
 * control defaults into the sensor and starts the timer. Each tick reads lux when power is
 * checked, closes the form if the sensor reports an error, appends a log record if logging is on,
 * and updates the labels. Settings controls forward changes to the sensor, and those that change
 * timing also reset the timer interval. Closing stops the timer and calls every registered close
 * notifier with this form.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// cCM3231_FORM: polls the CM3231 on the timer and shows its data and lux; integration time,
    /// multiplier, high sensitivity, power, LED and logging to CSV.
    /// </summary>
    public partial class cCM3231_FORM : Form, IChildClosing
    {
        #region Form Stuff
        /// <summary>
        /// Each call to SetChildClosingNotifier adds another handler, and all of them run from
        /// FormClosed.
        /// </summary>
        private event ChildClosingNotifier CloseNotifier;

        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }
        #endregion

        private cCM3231_App mCM3231_Sensor;
        private cUtilities m_Util;
        private Demo_sFlags mDemo_Flags;

        /// <summary>
        /// Count of records logged since the last reset, used both as the slot for the next
        /// Log_Data call and as the record count handed to Data_to_Text.
        /// </summary>
        public int m_Log_Index = 0;
        private bool m_Log_Enable = false;

        /// <summary>
        /// cCM3231_FORM - constructor
        /// </summary>
        /// <param name="device_id"> ID string : CM3231_ID, et al </param>
        /// <param name="evm_id"> EVM HID Interface ID</param>
        /// <param name="off"> Vertical Offset</param>
        /// <param name="flags"> Command line parsed variables in Demo_Flags </param>
        public cCM3231_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            mDemo_Flags = flags;
            mCM3231_Sensor = new cCM3231_App();
            m_Util = new cUtilities();

            InitializeComponent();
            // Both X and Y shift by the same offset, so forms opened with growing offsets cascade.
            this.Location = new Point(this.Location.X + off, this.Location.Y + off);

            // Init_HID comes before Set_Device_ID and everything that talks to the board through it.
            mCM3231_Sensor.MB2_API.Init_HID(evm_id);
            mCM3231_Sensor.MB2_API.Set_Device_ID(device_id);

            // The result is ignored: EEPROM_ID ends as "None", the id read back, or a newly
            // written id.
            Check_EEPROM_Init();

            nPartName.Text = mCM3231_Sensor.MB2_API.Active_Device.PartName + " ID " +
                mCM3231_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
            mCM3231_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mCM3231_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            LED_On(false);
            // Uses the designer defaults: IT index 5 ("100"), multiplier index 1 ("1") and high
            // sensitivity off, so the call is Init(false, 1.0, 100).
            Init_Functional();
            mCM3231_Sensor.m_LogStart = DateTime.Now;

            // Runs after Init_Functional because the interval comes from the sensor's configured
            // total time.
            Reset_Timer();
        }

        public bool Check_EEPROM_Init()
        {
            mCM3231_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte ptr = 0;
            byte control = 0;
            bool ok = mCM3231_Sensor.Read_Device_LinkedList(ref ptr, ref control, ref mCM3231_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            if (mCM3231_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                mCM3231_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            // A 255 in either byte returns false without writing an id.
            if (!ok || ptr == 255 || control == 255)
                return false;
            // An empty list gets the card's id: milliseconds since 2011-04-01.
            if (control == 0)
            {
                // Ticks are 100 ns, so dividing by 10000 gives milliseconds; one second elapsed is
                // 10,000,000 ticks, which becomes 1000.
                long delta = (DateTime.Now.Ticks - new DateTime(2011, 4, 1).Ticks) / 10000;
                mCM3231_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = delta.ToString();
                ok = mCM3231_Sensor.Write_Device_LinkedList(ref ptr, mCM3231_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            }
            return ok;
        }

        #region Timer
        private void Reset_Timer()
        {
            double tval = mCM3231_Sensor.Get_Total_Time();
            // The interval never drops below 15 ms, and the int cast truncates: 8.3 becomes 15 and
            // 100.7 becomes 100.
            if (tval < 15)
                tval = 15;
            timer1.Interval = (int)tval;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The next interval counts from the end of this tick. On an error the early return
            // leaves the timer off while the form closes.
            timer1.Enabled = false;

            // With power off there is no read, but logging and the labels still use the last Data
            // and Lux values.
            if (cbPower.Checked)
            {
                mCM3231_Sensor.Read_Lux();
                if (!Check_No_Error())
                    return;
            }
            Do_Log();
            nData.Text = mCM3231_Sensor.Device.Data.ToString() + " Data";
            nLux.Text = mCM3231_Sensor.Device.Lux.ToString("F2") + " Lux";

            timer1.Enabled = true;
        }

        public bool Check_No_Error()
        {
            if (!mCM3231_Sensor.Check_No_Error())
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
            mCM3231_Sensor.Init(cbHiSense.Checked, Convert.ToDouble(cbMPY.Text), Convert.ToUInt32(cbITime.Text));
        }

        private void cbITime_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Passes the list index, not the millisecond text, so index 0 means "800". The timer
            // is reset because the total time changes.
            mCM3231_Sensor.Set_FT_ITr((uint)cbITime.SelectedIndex);
            Reset_Timer();
        }

        private void cbMPY_SelectedIndexChanged(object sender, EventArgs e)
        {
            mCM3231_Sensor.Set_FT_MPYr((uint)cbMPY.SelectedIndex);
            Reset_Timer();
        }

        private void cbHiSense_CheckedChanged(object sender, EventArgs e)
        {
            mCM3231_Sensor.Set_HiSense(cbHiSense.Checked);
        }

        private void cbPower_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPower.Checked)
                mCM3231_Sensor.Power_On();
            else
                mCM3231_Sensor.Power_Off();
        }
        #endregion

        #region LED
        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text holds the LED state, so each click flips it.
            LED_On(bLED.Text == "LED On");
        }

        private void LED_On(bool state)
        {
            if (state)
                bLED.Text = "LED Off";
            else
                bLED.Text = "LED On";
            mCM3231_Sensor.LedState(state);
        }
        #endregion

        #region Log
        private void Do_Log()
        {
            if (!m_Log_Enable)
                return;
            // A false result saves the records gathered so far to a file ending in "Log" plus the
            // count, such as "Log500", then stops logging and clears the count.
            if (!mCM3231_Sensor.Log_Data(m_Log_Index, mDemo_Flags.Seq_Num.ToString(), nComments.Text, "Log"))
            {
                Save_Log_Data("Log" + m_Log_Index.ToString());
                Reset_Log(false);
                return;
            }
            m_Log_Index++;
            nLogCount.Text = m_Log_Index.ToString();
        }

        private void Save_Log_Data(string test)
        {
            // The timer is paused while the file is written and always restarted afterwards.
            timer1.Enabled = false;
            ArrayList str = new ArrayList();
            mCM3231_Sensor.Data_to_Text(m_Log_Index, ref str);
            // Part name, cleaned comment text and suffix joined by underscores, such as
            // "CM3231_run1_Log".
            string filename = mCM3231_Sensor.Get_PartName() + "_" + m_Util.ReplaceInvalidFileNameChars(nComments.Text) + "_" + test;
            m_Util.Print_String_Array(filename, str);
            timer1.Enabled = true;
        }

        private void Reset_Log(bool enable)
        {
            m_Log_Index = 0;
            nLogCount.Text = "0";
            mCM3231_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            bStartStopLog.Text = enable ? "Stop" : "Start";
        }

        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            // Start and Stop keep the index, so resumed logging adds to the existing records.
            m_Log_Enable = !m_Log_Enable;
            bStartStopLog.Text = m_Log_Enable ? "Stop" : "Start";
        }

        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data("Log");
        }

        private void bClearLog_Click(object sender, EventArgs e)
        {
            // Clears the records but keeps logging on or off as it was.
            Reset_Log(m_Log_Enable);
        }
        #endregion

        private void cCM3231_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer stops first so that no tick runs against a closed form.
            timer1.Enabled = false;
            if (CloseNotifier != null)
                CloseNotifier(this);
        }
    }
}
