/*
 * Drives one color sensor board from a Windows form. The constructor opens the HID link, reads the
 * part ID and the EEPROM identifier, turns the LED off, applies the minimal sensor setup and
 * starts the polling timer. Each tick stops the timer, reads the four channels only when the
 * control register has both enable bits set, appends a log row if logging is on, refreshes the
 * labels and restarts the timer. The combo boxes and check boxes push settings to the sensor
 * object, and the ones that change timing recompute the timer interval. When Log_Data refuses a
 * row, the log is saved to a file and reset.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// cTCS3414_FORM: polls the TCS3414 on the timer and shows green, red, blue and clear; gain,
    /// prescaler, integration time, power and ADC enable, LED and logging to CSV.
    /// </summary>
    public partial class cTCS3414_FORM : Form, IChildClosing
    {
        #region Form Stuff
        /// <summary>
        /// Subscribers that the FormClosed handler calls with this form.
        /// </summary>
        private event ChildClosingNotifier CloseNotifier;

        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }
        #endregion

        private cTCS3414_APP mTCS3414_Sensor;
        private cUtilities m_Util;
        private Demo_sFlags mDemo_Flags;

        /// <summary>
        /// Rows logged since the last reset. Each new row is written at this index, and saving
        /// passes it to Full_Log_to_Text.
        /// </summary>
        public int m_Log_Index = 0;
        private bool m_Log_Enable = false;

        /// <summary>
        /// cTCS3414_FORM - constructor
        /// </summary>
        /// <param name="device_id"> ID string : TCS3414_ID, et al </param>
        /// <param name="evm_id"> EVM HID Interface ID</param>
        /// <param name="off"> Vertical Offset</param>
        /// <param name="flags"> Command line parsed variables in Demo_Flags </param>
        public cTCS3414_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            mDemo_Flags = flags;
            mTCS3414_Sensor = new cTCS3414_APP();
            m_Util = new cUtilities();

            InitializeComponent();
            // Moves the default location by off pixels on both X and Y.
            this.Location = new Point(this.Location.X + off, this.Location.Y + off);

            // Init_HID comes before Set_Device_ID and Get_ID, which talk to the board through it.
            mTCS3414_Sensor.MB2_API.Init_HID(evm_id);
            mTCS3414_Sensor.MB2_API.Set_Device_ID(device_id);
            mTCS3414_Sensor.Device.ID = mTCS3414_Sensor.Get_ID();

            // Runs before nPartName is built because the label shows the EEPROM_ID that this call
            // sets.
            Check_EEPROM_Init();

            nPartName.Text = mTCS3414_Sensor.MB2_API.Active_Device.PartName + " ID " +
                mTCS3414_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
            mTCS3414_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTCS3414_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            // Starting with false also sets the button text to "LED On", so the first click turns
            // the LED on.
            LED_On(false);
            Init_Functional();
            mTCS3414_Sensor.m_LogStart = DateTime.Now;

            // Runs last, so no tick can fire before the device is set up.
            Reset_Timer();
        }

        /// <summary>
        /// Sets EEPROM_ID to "None" before the read, and again if the read leaves it empty. Returns
        /// false if the read fails or if ptr or control comes back as 255. If control is 0, a new
        /// ID is written and the write result is returned; otherwise it returns true. Ticks are 100
        /// ns each, so dividing by 10000 gives milliseconds: one hour is 36,000,000,000 ticks,
        /// which gives "3600000".
        /// </summary>
        public bool Check_EEPROM_Init()
        {
            mTCS3414_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte ptr = 0;
            byte control = 0;
            bool ok = mTCS3414_Sensor.Read_Device_LinkedList(ref ptr, ref control, ref mTCS3414_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            if (mTCS3414_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "")
                mTCS3414_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            if (!ok || ptr == 255 || control == 255)
                return false;
            // An empty list gets the card's id: milliseconds since 2011-04-01.
            if (control == 0)
            {
                long delta = (DateTime.Now.Ticks - new DateTime(2011, 4, 1).Ticks) / 10000;
                mTCS3414_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = delta.ToString();
                ok = mTCS3414_Sensor.Write_Device_LinkedList(ref ptr, mTCS3414_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            }
            return ok;
        }

        #region Timer
        /// <summary>
        /// Sets the tick period from the sensor's total time, with 15 as the minimum. A value of 12
        /// becomes 15, and the (int) cast truncates 100.7 to 100. It always re-enables the timer,
        /// even when the timer was stopped.
        /// </summary>
        private void Reset_Timer()
        {
            double tval = mTCS3414_Sensor.Get_Total_Time();
            if (tval < 15)
                tval = 15;
            timer1.Interval = (int)tval;
            timer1.Enabled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stops the timer while the device is read so that ticks cannot overlap. On the error
            // return the timer stays off while the form closes.
            timer1.Enabled = false;

            // Reads only when bits 0 and 1 are both set; otherwise the labels keep the last
            // values. If Poll_Light fails but Check_No_Error finds no error, the tick still logs
            // and updates the display.
            if ((mTCS3414_Sensor.Device.ControlReg & 0x03) == 0x03)
                if (!mTCS3414_Sensor.Poll_Light())
                    if (!Check_No_Error())
                        return;
            Do_Log();
            nGreen.Text = mTCS3414_Sensor.Device.Green.ToString() + " Green";
            nRed.Text = mTCS3414_Sensor.Device.Red.ToString() + " Red";
            nBlue.Text = mTCS3414_Sensor.Device.Blue.ToString() + " Blue";
            nClear.Text = mTCS3414_Sensor.Device.Clear.ToString() + " Clear";

            timer1.Enabled = true;
        }

        /// <summary>
        /// Close raises FormClosed, which stops the timer and notifies subscribers.
        /// </summary>
        public bool Check_No_Error()
        {
            if (!mTCS3414_Sensor.Check_No_Error())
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
            // Each control gets its initial value before its handler is attached. The device's
            // starting settings therefore come from Init_Sensor_Min, not from the boxes.
            mTCS3414_Sensor.Init_Sensor_Min();
        }

        private void cbGain_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sends the list index 0 to 3, not the gain shown: "16" sends 2.
            mTCS3414_Sensor.Set_rGain((byte)cbGain.SelectedIndex);
        }

        private void cbPrescale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Sends the index 0 to 6: "8" sends 3.
            mTCS3414_Sensor.Set_rPreScale((byte)cbPrescale.SelectedIndex);
        }

        /// <summary>
        /// Free-running integration (mode 0): parameter 0, 1, 2 = 12, 100, 400 ms.
        /// </summary>
        private void cbATime_SelectedIndexChanged(object sender, EventArgs e)
        {
            mTCS3414_Sensor.Set_IntegParam((byte)cbATime.SelectedIndex);
            Reset_Timer();
        }

        private void cbPower_CheckedChanged(object sender, EventArgs e)
        {
            // Power and ADC enable affect the total time, so the timer interval is recomputed.
            mTCS3414_Sensor.Set_Power_OnB(cbPower.Checked);
            Reset_Timer();
        }

        private void cbADC_CheckedChanged(object sender, EventArgs e)
        {
            mTCS3414_Sensor.Set_ADC_EnableB(cbADC.Checked);
            Reset_Timer();
        }
        #endregion

        #region LED
        private void bLED_Click(object sender, EventArgs e)
        {
            // The button text stands for the current state: "LED On" means the LED is off and
            // should be turned on.
            LED_On(bLED.Text == "LED On");
        }

        private void LED_On(bool state)
        {
            if (state)
                bLED.Text = "LED Off";
            else
                bLED.Text = "LED On";
            mTCS3414_Sensor.SetLEDState(state);
        }
        #endregion

        #region Log
        private void Do_Log()
        {
            if (!m_Log_Enable)
                return;
            // A false result saves the rows with the index in the file name, for example "Log250",
            // then stops logging and clears the counter. The index advances only after a row is
            // accepted.
            if (!mTCS3414_Sensor.Log_Data(m_Log_Index, mDemo_Flags.Seq_Num.ToString(), nComments.Text, "Log"))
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
            // The timer is paused while the file is written and always re-enabled afterwards. The
            // file name is the part name, the cleaned comment text and the test tag joined by
            // underscores.
            timer1.Enabled = false;
            ArrayList str = new ArrayList();
            mTCS3414_Sensor.Full_Log_to_Text(m_Log_Index, ref str);
            string filename = mTCS3414_Sensor.Get_PartName() + "_" + m_Util.ReplaceInvalidFileNameChars(nComments.Text) + "_" + test;
            m_Util.Print_String_Array(filename, str);
            timer1.Enabled = true;
        }

        private void Reset_Log(bool enable)
        {
            m_Log_Index = 0;
            nLogCount.Text = "0";
            mTCS3414_Sensor.m_LogStart = DateTime.Now;
            m_Log_Enable = enable;
            bStartStopLog.Text = enable ? "Stop" : "Start";
        }

        /// <summary>
        /// Toggling does not clear the index, so stopping and starting again adds to the existing
        /// rows.
        /// </summary>
        private void bStartStopLog_Click(object sender, EventArgs e)
        {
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

        private void cTCS3414_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling before the closing subscribers are called.
            timer1.Enabled = false;
            if (CloseNotifier != null)
                CloseNotifier(this);
        }
    }
}
