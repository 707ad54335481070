/*
 * Opens the board through the HID interface, reads or assigns the card's EEPROM id, powers the
 * sensor and then refreshes the data and lux labels on a timer whose interval follows the sensor's
 * total cycle time. Each tick polls the part while Power is checked, closes the form on a device
 * error, and adds a log row while logging is on. The combo box, check boxes and LED button write
 * settings straight to the sensor object, and re-arm the timer where timing changes. Closing stops
 * the timer and calls the handlers a parent registered through SetChildClosingNotifier.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// cTSL4531_FORM: polls the TSL4531 on the timer and shows its data and lux; integration
    /// time, power save, power, LED and logging to CSV.
    /// </summary>
    public partial class cTSL4531_FORM : Form, IChildClosing
    {
        #region Form Stuff
        /// <summary>
        /// Multicast: each SetChildClosingNotifier call adds one handler, and all of them run once
        /// when the form closes.
        /// </summary>
        private event ChildClosingNotifier CloseNotifier;

        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }
        #endregion

        private cTSL4531_App mTSL4531_Sensor;
        private cUtilities m_Util;
        private Demo_sFlags mDemo_Flags;

        /// <summary>
        /// Number of rows logged since the last reset; it is also the row index passed to Log_Data
        /// and the count passed to Data_to_Text.
        /// </summary>
        public int m_Log_Index = 0;
        private bool m_Log_Enable = false;
        /// <summary>
        /// Set while Init_Functional moves the combo box, so its change handler does not write the
        /// value just read back to the part.
        /// </summary>
        private bool LoadingData = false;

        /// <summary>
        /// cTSL4531_FORM - constructor
        /// </summary>
        /// <param name="device_id"> ID string : TSL4531_ID, et al </param>
        /// <param name="evm_id"> EVM HID Interface ID</param>
        /// <param name="off"> Vertical Offset</param>
        /// <param name="flags"> Command line parsed variables in Demo_Flags </param>
        public cTSL4531_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            mDemo_Flags = flags;
            mTSL4531_Sensor = new cTSL4531_App();
            m_Util = new cUtilities();

            InitializeComponent();
            // Moves the window right and down by off pixels.
            this.Location = new Point(this.Location.X + off, this.Location.Y + off);

            // Init_HID comes before Set_Device_ID and Get_ID, which talk to the board through it.
            mTSL4531_Sensor.MB2_API.Init_HID(evm_id);
            mTSL4531_Sensor.MB2_API.Set_Device_ID(device_id);
            mTSL4531_Sensor.Device.ID = mTSL4531_Sensor.Get_ID();

            Check_EEPROM_Init();

            nPartName.Text = mTSL4531_Sensor.MB2_API.Active_Device.PartName + " ID " +
                mTSL4531_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
            mTSL4531_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTSL4531_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            // Turns the LED off and leaves the button reading "LED On".
            LED_On(false);
            Init_Functional();
            mTSL4531_Sensor.m_LogStart = DateTime.Now;

            // The timer starts only after the part is configured, so the first tick polls with the
            // timing just set.
            Reset_Timer();
        }

        public bool Check_EEPROM_Init()
        {
            mTSL4531_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte ptr = 0;
            byte control = 0;
            // The id is preset to "None" and set back to "None" if the read leaves it empty.
            bool ok = mTSL4531_Sensor.Read_Device_LinkedList(ref ptr, ref control, ref mTSL4531_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            if (mTSL4531_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                mTSL4531_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            // A value of 255 in ptr or control counts as a failed read, and nothing is written.
            if (!ok || ptr == 255 || control == 255)
                return false;
            // An empty list gets the card's id: milliseconds since 2011-04-01.
            if (control == 0)
            {
                // Ticks are 100 ns each, so dividing by 10000 gives milliseconds; one second is
                // 10,000,000 ticks and becomes 1000.
                long delta = (DateTime.Now.Ticks - new DateTime(2011, 4, 1).Ticks) / 10000;
                mTSL4531_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = delta.ToString();
                // The result now reflects the write, not the read.
                ok = mTSL4531_Sensor.Write_Device_LinkedList(ref ptr, mTSL4531_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            }
            return ok;
        }

        #region Timer
        private void Reset_Timer()
        {
            double tval = mTSL4531_Sensor.Get_Total_Time();
            // Floors the interval at 15 ms and truncates the fraction: 7.5 becomes 15 and 102.7
            // becomes 102.
            if (tval < 15)
                tval = 15;
            timer1.Interval = (int)tval;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer stays off for the tick; on the error path it is never re-enabled because
            // the form is closing.
            timer1.Enabled = false;

            // With Power unchecked there is no poll, but the labels and the log still take the
            // last values held.
            if (cbPower.Checked)
            {
                mTSL4531_Sensor.Poll_All();
                if (!Check_No_Error())
                    return;
            }
            Do_Log();
            nData.Text = mTSL4531_Sensor.Device.Data.ToString() + " Data";
            nLux.Text = mTSL4531_Sensor.Get_LUX().ToString() + " Lux";

            timer1.Enabled = true;
        }

        public bool Check_No_Error()
        {
            if (!mTSL4531_Sensor.Check_No_Error())
            {
                this.Close();
                return false;
            }
            return true;
        }
        #endregion

        #region Functional
        /// <summary>
        /// Powers the part up and reads the integration time it holds.
        /// </summary>
        private void Init_Functional()
        {
            mTSL4531_Sensor.Enable_On();
            mTSL4531_Sensor.Set_PowerSaveSkip(cbPowerSave.Checked);
            mTSL4531_Sensor.UpdateDeviceAll();
            LoadingData = true;
            // Maps the part's time to a list entry: 200000 us gives "200", which is index 1; a
            // value not in the list gives -1 and clears the selection.
            cbATime.SelectedIndex = cbATime.Items.IndexOf((mTSL4531_Sensor.Device.ALS_Time_us / 1000).ToString());
            LoadingData = false;
        }

        private void cbATime_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LoadingData)
                return;
            // For example, "100" sends 100000 us, and Reset_Timer then fits the interval to the
            // new cycle.
            mTSL4531_Sensor.Set_ALS_Time_us(Convert.ToUInt32(cbATime.Text) * 1000);
            Reset_Timer();
        }

        private void cbPowerSave_CheckedChanged(object sender, EventArgs e)
        {
            mTSL4531_Sensor.Set_PowerSaveSkip(cbPowerSave.Checked);
            Reset_Timer();
        }

        private void cbPower_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPower.Checked)
                mTSL4531_Sensor.Enable_On();
            else
                mTSL4531_Sensor.Disable_Off();
        }
        #endregion

        #region LED
        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text carries the state: "LED On" means the LED is off, so a click turns
            // it on.
            LED_On(bLED.Text == "LED On");
        }

        private void LED_On(bool state)
        {
            if (state)
                bLED.Text = "LED Off";
            else
                bLED.Text = "LED On";
            mTSL4531_Sensor.LedState(state);
        }
        #endregion

        #region Log
        private void Do_Log()
        {
            if (!m_Log_Enable)
                return;
            // A false return from Log_Data ends the run: the rows so far are saved with the index
            // in the file name, then the log is reset and logging stops.
            if (!mTSL4531_Sensor.Log_Data(m_Log_Index, mDemo_Flags.Seq_Num.ToString(), nComments.Text, "Log"))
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
            timer1.Enabled = false;
            ArrayList str = new ArrayList();
            mTSL4531_Sensor.Data_to_Text(m_Log_Index, ref str);
            // Comment characters that are invalid in a file name are replaced first.
            string filename = mTSL4531_Sensor.Get_PartName() + "_" + m_Util.ReplaceInvalidFileNameChars(nComments.Text) + "_" + test;
            m_Util.Print_String_Array(filename, str);
            timer1.Enabled = true;
        }

        private void Reset_Log(bool enable)
        {
            // The next row goes to index 0, and the start time is reset.
            m_Log_Index = 0;
            nLogCount.Text = "0";
            mTSL4531_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            bStartStopLog.Text = enable ? "Stop" : "Start";
        }

        private void bStartStopLog_Click(object sender, EventArgs e)
        {
            // Toggling does not clear the index, so a restarted log continues after its last row.
            m_Log_Enable = !m_Log_Enable;
            bStartStopLog.Text = m_Log_Enable ? "Stop" : "Start";
        }

        private void bLog_Click(object sender, EventArgs e)
        {
            Save_Log_Data("Log");
        }

        private void bClearLog_Click(object sender, EventArgs e)
        {
            // Clears the log but keeps the current Start/Stop state.
            Reset_Log(m_Log_Enable);
        }
        #endregion

        private void cTSL4531_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer before notifying, so no tick runs against the closed form;
            // CloseNotifier is null when no handler was added.
            timer1.Enabled = false;
            if (CloseNotifier != null)
                CloseNotifier(this);
        }
    }
}
