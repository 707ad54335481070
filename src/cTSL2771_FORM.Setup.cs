/*
 * Builds and configures the sensor evaluation window, then drives its polling loop. The
 * constructor opens the HID link, reads the device ID, checks or writes the board EEPROM identity,
 * and strips tabs and controls. The tabs removed depend first on the demo mode (Track5, Gesture,
 * Optical Switch or standard) and then on which part flags are set. Multiplexed boards get a port
 * scan and gang initialisation; other boards get the functional view, lux-equation display and
 * plot bitmaps. Reset_Timer starts timer1, and each tick polls the sensor, refreshes tabs, logs,
 * runs tests and mirrors auto-gain state. When the form closes, every registered close notifier is
 * called.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Diagnostics;
using System.Threading;


namespace LorviBex
{
    #region class cTSL2771_FORM

    public partial class cTSL2771_FORM : Form, IChildClosing
    {
        //---------------------------------------------
        #region Old Forms to new Forms

        // Add event notifier
        private event ChildClosingNotifier CloseNotifier;
        // always succeeds
        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            // Each call adds another handler, so registering the same notifier twice makes it run
            // twice on close.
            CloseNotifier += notifier;
        }

        /// <summary>
        /// Runs after the window has closed, including the Close() issued by Check_No_Error, and
        /// passes this form to every registered handler.
        /// </summary>
        private void cTSL2771_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CloseNotifier != null) CloseNotifier(this);
        }

        #endregion
        // old to new forms

        //---------------------------------------------
        #region Variables

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Time of the previous timer tick, used by Do_Interval; the first tick measures from when
        /// the form object was created.
        /// </summary>
        private DateTime m_Last_Time = DateTime.Now;
        public int m_Log_Index = 0;
        private bool m_Log_Enable = false;
        private int m_SkipCount = 0;
        private bool mHisto_Mode = true;
        private double m_GlassAtten = 6.0;
        private bool m_Lux_Custom = false;
        /// <summary>
        /// Set only by Dispose_ALS; Init_LuxEqPlot checks it so it does not build graphics on the
        /// lux-equation tab after that tab is disposed.
        /// </summary>
        private bool ALS_Disposed = false;
        private int m_Lux_Set = 1;

        private double m_Plot_Clear_Scale = 1.0;
        private double m_Plot_IR_Scale = 1.0;
        private double m_Plot_Prox_Scale = 1.0;
        private double m_Plot_Lux_Scale = 1.0;
        private bool m_Plot_Clear_SubAvg = false;


        private uint m_Prox_Detect_Threshold = 600;
        private uint m_Prox_Release_Threshold = 400;
        private uint m_Max_Prox_Threshold = 1023;
        private int hProx_Min = 0;
        private int hProx_Max = 0;


        private double m_Distance_Set = 5;
        public bool ZeroFlag = false;
        public bool m_Caliper_On = false;
        private bool m_Demo_Inches = false;
        private double m_Demo_DistScaleFactor = 1.0;

        private bool mLuxEq_FOK = false;
        private bool mLuxEq_IOK = false;
        private bool mLuxEq_DOK = false;
        private bool mDimmedHidden = true;

        private int m_Prox_Demo_Index = 0;
        private int SkipCount = 0;

        private bool m_Pulse_Distance_Test = false;
        private bool m_Prox_ManyPulse_Test = false;
        private bool m_Prox_Power_Test = false;
        private bool m_Prox_Offset_Test = false;
        private bool m_Prox_AllPulse_Test = false;
        private byte m_Prox_AllPulse_Count = 0;

        private bool m_Monitor_Spot_Test = false;
        private Bitmap m_OffScreenMonitor = null;


        private bool m_Log_LuxMeter = false;

        private int m_Square_Size = 200;
        private int m_Spot_Size = 100;
        private int m_Inc_Size = 100;


        private bool m_Inc_All_States_LuxMeter = false;
        private bool m_Inc_All_States_Lux = false;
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
        private bool b_g = true;

        private bool m_Optical_Switch_Selected = false;
        private int m_Optical_Switch_Pushes = 0;
        private int m_Optical_Switch_Active = 0;
        private int delay = 5000000;
        private int Convert2_error_count = 0;

        private bool m_Offset_Cal_LD = false;
        private bool m_Offset_Cal_8P = false;
        private bool m_Offset_Cal_Baseline = false;
        private bool m_offset_cal_high = true;
        private int m_offset_threshold = 150;
        /// <summary>
        /// Fixes the size of m_offset_cal_array, which the constructor allocates once, so changing
        /// it afterwards does not resize the array.
        /// </summary>
        private int m_offset_array_length = 8;
        #endregion
        //---------------------------------------------

        public cTSL2771_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags )
        {
            // Designer controls must exist before anything below moves the window, disposes tabs
            // or writes control text.
            InitializeComponent();
            this.Location = new Point(this.Location.X + off, this.Location.Y + off);

            mDemo_Flags = flags;

            // The sensor application object owns the HID API and device state that every later
            // step reads.
            mTSL2771_Sensor = new cTSL2771_APP();
            int sdf = mTSL2771_Sensor.Get_Prox_Offset();
            m_Prox_Demo_Power = new int[1024];

            m_offset_cal_array = new int[m_offset_array_length];

            m_Util = new cUtilities();
            m_Histo = new cHistogram();



            // The HID link must be initialised and the device ID set before Get_ID, which reads
            // from the hardware.
            mTSL2771_Sensor.MB2_API.Init_HID(evm_id);
            mTSL2771_Sensor.MB2_API.Set_Device_ID(device_id);
            mTSL2771_Sensor.Device.ID = mTSL2771_Sensor.Get_ID();


            // Runs before Do_Parts because Do_Parts shows EEPROM_ID in nPartName, and
            // Check_For_Module may rename the part before the title is chosen.
            Check_EEPROM_Init();
            Check_EmbeddedPoll();

            LED_On(false);

            nErrorMsg.Text = "";
            // The histogram graphics and bitmap take the tab's size at construction time. A later
            // resize of the tab is not reflected in the bitmap.
            // The output tab control gets its window before the pages do: under Mono a page whose
            // window is made first (CreateGraphics here and in the plot inits) is never shown.
            IntPtr tabs_handle = tabOutputs.Handle;
            // Made before Do_Demo_Flags and Do_Parts, which may dispose this tab for muxed or
            // non-proximity parts.
            m_HistoScreen = tabOutputHisto.CreateGraphics();
            m_OffScreenHistoBM = new Bitmap(tabOutputHisto.Width, tabOutputHisto.Height);
            m_Histo.InitHisto(this.BackColor, 32);

            mTSL2771_Sensor.m_LogStart = System.DateTime.Now;

            // Without test tabs the IRR check box is hidden, and Do_Demo_Flags also disposes the
            // test tab and gang controls.
            if (flags.Test_Tabs_Enabled) Init_Tests();
            else cbIRR.Visible = false;

            // Order matters: demo-mode tab pruning comes first, then part-based pruning in
            // Do_Parts, then lux coefficients, and only then the plots that read those
            // coefficients.
            Do_Demo_Flags();
            Do_Parts();
            Do_Parts_SetLuxEq();
            ShowDimmed(false);
            byte[] data;

            // Takes the mux flag from the constructor argument, while Do_Parts and timer1_Tick
            // read it from the active device flags.
            if (device_id.Flags.TI2CMux)
            {
                // Port_Scan fills this buffer and byte 2 decides the address: when it equals 0x29
                // the active device uses 0x29, otherwise 0x39.
                data = new byte[65];
                if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled)
                {
                    mTSL2771_Sensor.MB2_API.Port_Scan(1, data);
                    if (data[2] == 0x29) Set_Add29(true);
                    else Set_Add29(false);
                    // Gesture, optical switch and Track5 each rescan and reset the address before
                    // their gang init, so when several flags are set, the last matching block sets
                    // the final address.
                    Init_Gesture_Gang_All();
                }
                if (mDemo_Flags.OpticalSwitch8_Enabled)
                {
                    mTSL2771_Sensor.MB2_API.Port_Scan(1, data);
                    if (data[2] == 0x29) Set_Add29(true);
                    else Set_Add29(false);
                    Init_OpticalSw_Gang_All();
                }
                if ( mDemo_Flags.Track5_Enabled)
                {
                    mTSL2771_Sensor.MB2_API.Port_Scan(1, data);
                    if (data[2] == 0x29) Set_Add29(true);
                    else Set_Add29(false);
                    Init_Track5_Gang_All();
                }
            }
            else
            {
                Init_Functional();
                // A non-muxed board never uses the eight-channel optical switch output, so that
                // tab is removed here as well as in Do_Parts.
                tabOutputOpticalSwitch8.Dispose();
                LuxEq_Display_Standard_Coef();
                LuxEq_Display_Reset();
                Init_Plot();
                Init_LuxEqPlot();
            }
            // Starts polling last, after all controls and plot bitmaps exist, because the first
            // tick writes to them.
            Reset_Timer();
        }

        //-------------------------------------------
        private void Set_Add29(bool state)
        {
            // Both check boxes mirror the scanned address, so the optical switch and gesture views
            // agree on it.
            cb_OpSw_Add29.Checked = state;
            cb_Gesture_Add29.Checked = state;
            if (state) mTSL2771_Sensor.MB2_API.Active_Device.Address = 0x29;
            else mTSL2771_Sensor.MB2_API.Active_Device.Address = 0x39;


        }

        //-------------------------------------------
        public bool Check_EEPROM_Init()
        {
            // Muxed demo boards return early with EEPROM_ID left as "Muxed" and skip the EEPROM
            // read and write below.
            mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "Muxed";
            if (mDemo_Flags.OpticalSwitch8_Enabled) return true;
            if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled) return true;
            if (mDemo_Flags.Track5_Enabled) return true;

            // Reset to "None" before the read so that a read that leaves the ID empty still shows
            // a value.
            mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None";
            byte nLinkedEntries = 0;
            byte nLinkedByte = 0;
            bool rtnBool = mTSL2771_Sensor.Read_Device_LinkedList(ref nLinkedEntries, ref nLinkedByte, ref mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID == "") mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = "None"; // no EEPROM during Dev

            // The module check runs even if the read failed, because it reads again on its own.
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.Check_PartName) Check_For_Module();

            if (!rtnBool) return false;
            // 255 entries is treated as a blank EEPROM, so nLinkedByte is forced to 0 and a new
            // identity is written below.
            if (nLinkedEntries == 255) nLinkedByte = 0; //  - must be new EEPROM  // is Board EEPROM bad?
            // If nLinkedByte is 255, the method returns false and nothing is written.
            if (nLinkedByte == 255) return false; //  - most likely failure reading EEPROM during Dev

            // Update EEProm
            if (nLinkedByte == 0)
            {
                // The new ID is the number of whole milliseconds between now and a fixed reference
                // date. It is written as a decimal string, so each board gets a value that grows
                // over time.
                DateTime EEPromDate = DateTime.Now;
                DateTime ARefDate = new DateTime(2011, 4, 01, 0, 0, 0);
                long difference = (EEPromDate.Ticks - ARefDate.Ticks) / TimeSpan.TicksPerMillisecond;
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID = difference.ToString();
                // The ID is written first and the part name second, both through the same
                // nLinkedByte reference. The result returned is the result of the part-name write
                // only.
                rtnBool = mTSL2771_Sensor.Write_Device_LinkedList(ref nLinkedByte, mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID);

                rtnBool = mTSL2771_Sensor.Write_Device_LinkedList(ref nLinkedByte, mTSL2771_Sensor.MB2_API.Active_Device.PartName);
            }
            return rtnBool;
        }

        //-------------------------------------------
        public bool Check_For_Module()
        {
            // Reads the EEPROM linked list and then entry 1, to decide whether the stored part
            // name matches the detected part.
            string downID = "";
            byte nLinkedEntries = 0;
            byte nLinkedByte = 0;
            bool rtnBool = mTSL2771_Sensor.Read_Device_LinkedList(ref nLinkedEntries, ref nLinkedByte, ref downID);

            // nLinkedByte 0 means no EEPROM. The user can still mark a TSL2772, TSL2672 or TSL2572
            // as a module, but the method returns false.
            if (nLinkedByte == 0) // no EEPROM 
            {
                Ask_2772_Module("No EEPROM");
                return false;
            }

            // nLinkedByte 1 is handled by asking the user and then writing the current part name
            // into entry 1. If the user answered Yes, that name is already the renamed TMD name.
            if (nLinkedByte == 1)
            {
                Ask_2772_Module("Check 2772");
                nLinkedEntries = 1;
                rtnBool = mTSL2771_Sensor.Write_Device_LinkedList(ref nLinkedEntries, mTSL2771_Sensor.MB2_API.Active_Device.PartName);
            }
            nLinkedEntries = 1;
            // Re-reads entry 1 so downID holds the stored part name, including one just written
            // above.
            rtnBool = mTSL2771_Sensor.Read_Device_LinkedList(ref nLinkedEntries, ref nLinkedByte, ref downID);
            if (nLinkedByte > 1)
            {
                if (downID == mTSL2771_Sensor.MB2_API.Active_Device.PartName)
                {
                    return true;
                }
                else
                {
                    // When the names differ, the method first tries to rename the detected part as
                    // a module. A message box appears only if that rename is refused; the method
                    // still returns true either way.
                    if (Change_to_2772_Module()) return true;
                    string sResult = "EEPROM != Partname: " + downID + "!=" + mTSL2771_Sensor.MB2_API.Active_Device.PartName;
                    System.Windows.Forms.MessageBox.Show(sResult);
                }
            }
            return true;
        }
        //-------------------------------------------
        private void Ask_2772_Module(string title)
        {
            // Only the three TSL x72 flags can become modules; for any other part the question is
            // never shown.
            if (!mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 &&
                !mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 &&
                !mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572) return;

            System.Windows.Forms.DialogResult result;
            result = System.Windows.Forms.MessageBox.Show("Is this a Module (TMD)?", title, MessageBoxButtons.YesNo);
            if (result == DialogResult.No) return;
            Change_to_2772_Module();
        }
        //-------------------------------------------
        private bool Change_to_2772_Module()
        {
            // Throws IndexOutOfRangeException if the part name is shorter than seven characters.
            char[] sArray = mTSL2771_Sensor.MB2_API.Active_Device.PartName.ToCharArray();
            // Example: "TSL2772" has '2' at index 6, so characters 1 and 2 become 'M' and 'D',
            // giving "TMD2772". A name with anything else at index 6 is left unchanged and false
            // is returned.
            if (sArray[6] != '2') return false;

            sArray[1] = 'M';
            sArray[2] = 'D';
            string sString = new string(sArray);
            mTSL2771_Sensor.MB2_API.Active_Device.PartName = sString;

            // Each TSL flag is cleared and its TMD counterpart set, so Do_Parts and
            // Do_Parts_SetLuxEq see the module part.
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 == true)
            {
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 = false;
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 = true;
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 == true)
            {
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 = false;
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672 = true;
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572 == true)
            {
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572 = false;
                mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2572 = true;
            }
            // Stored passwords are erased before the new part name is written to entry 1.
            mTSL2771_Sensor.LinkedList_Erase_Device_Passwords();

            byte nLinkedEntries = 1;
            bool rtnBool = mTSL2771_Sensor.Write_Device_LinkedList(ref nLinkedEntries, mTSL2771_Sensor.MB2_API.Active_Device.PartName);
            // The title and nPartName are updated here because this can run after Do_Parts has
            // already set them.
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2572 == true)
            {
                this.Text = "TMD2572";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672 == true)
            {
                this.Text = "TMD2672";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 == true)
            {
                this.Text = "TMD2772";
            }
            nPartName.Text = mTSL2771_Sensor.MB2_API.Active_Device.PartName + " ID" + mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
            return true;
        }
        //-------------------------------------------
        private void Do_Demo_Flags()
        {
            // Shows the sequence number and passes the debug-message setting to the sensor before
            // any tabs are pruned.
            nData.Text = mDemo_Flags.Seq_Num.ToString();
            mTSL2771_Sensor.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);
            mTSL2771_Sensor.Debug_Enabled = mDemo_Flags.Debug_Msg_Enabled;

            // Demo modes take precedence in this order: Track5, then Gesture4 or Gesture3, then
            // OpticalSwitch8. Each mode disposes the ALS, plot, histogram and demo tabs and the
            // 2772-only controls, and selects its own output tab.
            if (mDemo_Flags.Track5_Enabled)
            {
                tabInputsTest.Dispose();
                tabInputDemo.Dispose();
                tabInputLuxEq.Dispose();
                tabOutputLuxEqPlot.Dispose();
                tabOutputHisto.Dispose();
                tabOutputPlot.Dispose();
                tabOutputDemo.Dispose();
                Dispose_2772();
                tabOutputOpticalSwitch8.Dispose();
                tabOutputGesture4.Dispose();
                // Track5 also removes the proximity register tabs and proximity group boxes, which
                // the gesture and optical switch modes keep.
                tabOutputs.SelectedTab = tabOutputTrack5;
                tabInputsRegisterProxInt.Dispose();
                tabInputsRegisterProximity.Dispose();
                gFunctProxSensor.Dispose();
                gRegOutProx.Dispose();
                gOutFunctProx.Dispose();

                this.Text = "Track5";
            }
            else if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled)
            {
                tabInputsTest.Dispose();
                tabInputDemo.Dispose();
                tabInputLuxEq.Dispose();
                tabOutputLuxEqPlot.Dispose();
                tabOutputHisto.Dispose();
                tabOutputPlot.Dispose();
                tabOutputDemo.Dispose();
                Dispose_2772();
                tabOutputOpticalSwitch8.Dispose();
                tabOutputTrack5.Dispose();
                tabOutputs.SelectedTab = tabOutputGesture4;
                tabInputsRegister.SelectedTab = tabInputsRegisterProximity;

                this.Text = "Gesture";
            }
            else if (mDemo_Flags.OpticalSwitch8_Enabled)
            {
                tabInputsTest.Dispose();
                tabInputDemo.Dispose();
                tabInputLuxEq.Dispose();
                tabOutputLuxEqPlot.Dispose();
                tabOutputHisto.Dispose();
                tabOutputPlot.Dispose();
                tabOutputDemo.Dispose();
                Dispose_2772();
                tabOutputGesture4.Dispose();
                tabOutputTrack5.Dispose();
                tabOutputs.SelectedTab = tabOutputOpticalSwitch8;
                tabInputsRegister.SelectedTab = tabInputsRegisterProximity;

                this.Text = "Optical Switch";
            }
            else
            {
                // Standard mode removes only what is switched off. Demo tabs go when demo is
                // disabled, test tabs and raw register controls when tests are disabled, and the
                // long-distance tab when long distance is disabled.
                if (mDemo_Flags.Demo_Enabled == false)
                {
                    tabInputDemo.Dispose();
                    tabOutputDemo.Dispose();
                }

                if (mDemo_Flags.Test_Tabs_Enabled == false)
                {
                    tabInputsTest.Dispose();
                    gbGang.Dispose();
                    bRegReadRaw.Dispose();
                    tRegReadRaw.Dispose();
                }
                else
                {
                    // The linear actuator is created only when test tabs are on, and only once,
                    // using the EVM ID of the open HID link.
                    if (LinAct == null)
                        LinAct = new cLinearActuator_APP(mTSL2771_Sensor.MB2_API.MB2_HID.EVM_ID);
                }

                if (mDemo_Flags.LongDist_Enabled == false)
                {
                    tabInputLongDist.Dispose();
                }
            }
        }
        //-------------------------------------------
        private void Do_Parts()
        {
            nPartName.Text = mTSL2771_Sensor.MB2_API.Active_Device.PartName + " ID" + mTSL2771_Sensor.MB2_API.Active_Device.Flags.EEPROM_ID;
            // Stays "Unknown Device" unless one of the part flags below matches.
            this.Text = "Unknown Device";

            // Non-muxed boards lose all three gang output tabs. Muxed boards only get a mode title
            // and return before any part-based pruning.
            if (!mTSL2771_Sensor.MB2_API.Active_Device.Flags.TI2CMux )
            {
                tabOutputOpticalSwitch8.Dispose();
                tabOutputGesture4.Dispose();
                tabOutputTrack5.Dispose();
            }
            else
            {
                if (mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled) this.Text = "Gesture";
                if (mDemo_Flags.OpticalSwitch8_Enabled) this.Text = "Optical Switch";
                if (mDemo_Flags.Track5_Enabled) this.Text = "Light Tracker";
                return;
            }

            // The blocks are not exclusive; each set flag applies its disposals and the last match
            // sets the title. x571 parts lose the proximity UI, x671 parts lose the ALS UI, and
            // all x571, x671 and x771 parts lose the 2772-only controls.
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2571 == true)
            {
                Dispose_Prox();
                Dispose_2772();
                this.Text = "TSL2571";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2671 == true)
            {
                Dispose_ALS();
                Dispose_2772();
                this.Text = "TSL2671";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771 == true)
            {
                Dispose_2772();
                this.Text = "TSL2771";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2571 == true)
            {
                Dispose_Prox();
                Dispose_2772();
                this.Text = "TMD2571";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2671 == true)
            {
                Dispose_ALS();
                Dispose_2772();
                this.Text = "TMD2671";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771 == true)
            {
                Dispose_2772();
                this.Text = "TMD2771";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2572 == true)
            {
                Dispose_Prox();
                this.Text = "TMD2572";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672 == true)
            {
                Dispose_ALS();
                this.Text = "TMD2672";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 == true)
            {
                this.Text = "TMD2772";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572 == true)
            {
                Dispose_Prox();
                this.Text = "TSL2572";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 == true)
            {
                Dispose_ALS();
                this.Text = "TSL2672";
            }
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 == true)
            {
                this.Text = "TSL2772";
            }
        }
        //-------------------------------------------
        private void Do_Parts_SetLuxEq()
        {
            // Chosen in this order, the first set flag wins. Parts share coefficient sets by
            // family: TSL x71, TMD x71, TSL x72 and TMD x72. If no flag is set, the standard
            // coefficients are left unchanged.
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2571 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(53, 2, 0.6, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2671 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(53, 2, 0.6, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2771 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(53, 2, 0.6, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2571 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(24, 2, 0.6, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2671 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(24, 2, 0.6, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2771 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(24, 2, 0.6, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2572 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(60, 1.87, 0.63, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2672 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(60, 1.87, 0.63, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TSL2772 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(60, 1.87, 0.63, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2572 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(20, 1.75, 0.63, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2672 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(20, 1.75, 0.63, 1);
            }
            else if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TMD2772 == true)
            {
                mTSL2771_Sensor.Set_LUX_Coef_Standard(20, 1.75, 0.63, 1);
            }


        }
        //-------------------------------------------
        private void Dispose_2772()
        {
            // Marks the sensor as lacking the 2772 features and disposes the gain, saturation,
            // offset and related register controls.
            mTSL2771_Sensor.m_2772Dev = false;
            lRegProxGain.Dispose();
            nRegProxGainR.Dispose();
            nRegProxGainX.Dispose();
            tRegProxGainX.Dispose();
            tProx_Saturated.Dispose();
            cbRegALS_AGL.Dispose();
            cbRegProxPDL.Dispose();
            nRegSAI.Dispose();
            lRegProxOffset.Dispose();
            nRegProxOffset.Dispose();
            cbRegProxOPP.Dispose();
        }
        //-------------------------------------------
        private void Dispose_Prox()
        {
            // Clears the proximity capability flag on the sensor and disposes the proximity
            // register tabs, demo and histogram tabs, and proximity controls.
            mTSL2771_Sensor.m_ProxDev = false;
            tabInputsRegisterProximity.Dispose();
            tabInputsRegisterProxInt.Dispose();
            tabInputDemo.Dispose();
            tabOutputHisto.Dispose();

            nRegPIEN.Dispose();
            nRegPEN.Dispose();
            tProx_Valid.Dispose();
            bRegCtlClearBothInt.Dispose();
            bRegCtlClearProxInt.Dispose();
            tPINT.Dispose();
            gRegOutProx.Dispose();
            gFunctProxSensor.Dispose();
            gOutFunctProx.Dispose();
            nProxDemoCount.Dispose();
            nProxDemoDistance.Dispose();
            nProxDemoDrive.Dispose();
            nProxDemoPulses.Dispose();
            cbProxScale.Dispose();
        }
        //-------------------------------------------
        private void Dispose_ALS()
        {
            // Besides disposing the ALS tabs and controls, this sets ALS_Disposed, which
            // Init_LuxEqPlot reads later.
            ALS_Disposed = true;
            mTSL2771_Sensor.m_ALSDev = false;
            tabInputsRegisterALS.Dispose();
            tabInputsRegisterALSInt.Dispose();
            tabInputLuxEq.Dispose();
            tabOutputLuxEqPlot.Dispose();

            nRegAIEN.Dispose();
            nRegAEN.Dispose();
            tALS_Valid.Dispose();
            bRegCtlClearBothInt.Dispose();
            bRegCtlClearALSInt.Dispose();
            tAINT.Dispose();
            gFunctALSSensor.Dispose();
            gOutFunctALS.Dispose();
            gRegOutALS.Dispose();
            nALSDemoLux.Dispose();
            nALSDemoClear.Dispose();
            nALSDemoIR.Dispose();
            cbClearScale.Dispose();
            cbIRScale.Dispose();
            cbLuxScale.Dispose();
        }
        //-----------------------------------------------------------------------------
        private void Init_Plot() // initialize plotting
        {
            // Plot size comes from the tab's size when this runs, like the histogram bitmap.
            m_PlotScreen = tabOutputPlot.CreateGraphics();
            m_OffScreenPlotBM = new Bitmap(tabOutputPlot.Width, tabOutputPlot.Height);
            m_Scope = new cDraw_Scope(this.BackColor, m_OffScreenPlotBM);
            // Drawable width is the bitmap width minus the scope margins. For example, a 600-pixel
            // bitmap with margins of 50 and 20 gives 530 columns, and each wave gets that many
            // samples.
            m_Plot_Width = m_OffScreenPlotBM.Width - m_Scope.SHRINKL - m_Scope.SHRINKR;
            // Horizontal range is one unit per plot column; vertical range runs from 0 to 1024.
            m_Scope.Set_Scale(0, m_Plot_Width, 0, 1024);  // (time,displacement) 
            m_Plot_Clear_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_IR_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Prox_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_Lux_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_ProxStdev_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);
            m_Plot_ProxDist_Wave = m_Scope.Gen_Add_Blank_Wave(m_Plot_Width);

            // Applies the current scale selections to the new waves; these run after the waves
            // exist.
            Check_Clear_Scale();
            Check_IR_Scale();
            Check_Prox_Scale();
            Check_Lux_Scale();
        }
        //-----------------------------------------------------------------------------
        private void Init_LuxEqPlot() // initialize plotting
        {
            // Skips the whole setup when the ALS UI was disposed, so the lux-equation fields stay
            // unset for ALS-less parts.
            if (ALS_Disposed == true) return;
            m_LuxEqPlotScreen = tabOutputLuxEqPlot.CreateGraphics();
            m_OffScreenLuxEqPlotBM = new Bitmap(tabOutputLuxEqPlot.Width, tabOutputLuxEqPlot.Height);
            m_LuxEqScope = new cDraw_Scope(this.BackColor, m_OffScreenLuxEqPlotBM);
            // Both axes are normalised to 0..1, so the equation lines and points below use
            // fractions, not raw counts.
            m_LuxEqScope.Set_Scale(0, 1, 0, 1);

            // Two 2-point segments per equation set; equation 1 and equation 2 each have a pair.
            m_Seg1_Line_LuxEq1 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_Seg2_Line_LuxEq1 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_Seg1_Line_LuxEq2 = m_LuxEqScope.Gen_Add_Blank_Wave(2);
            m_Seg2_Line_LuxEq2 = m_LuxEqScope.Gen_Add_Blank_Wave(2);

            m_LuxEqScope.Enable_Wave(m_Seg1_Line_LuxEq1, true);
            m_LuxEqScope.Enable_Wave(m_Seg2_Line_LuxEq1, true);
            m_LuxEqScope.Enable_Wave(m_Seg1_Line_LuxEq2, true);
            m_LuxEqScope.Enable_Wave(m_Seg2_Line_LuxEq2, true);

            m_LuxEq_Point = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq_Point, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq_Point, 0.02, 0.4, 0.2);

            m_LuxEq2_FPoint = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq2_FPoint, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_FPoint, 0.02, 0, 0);

            m_LuxEq2_IPoint = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq2_IPoint, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_IPoint, 0.02, 0, 0);

            m_LuxEq2_DPoint = m_LuxEqScope.Gen_Add_Blank_Wave(5);
            m_LuxEqScope.Enable_Wave(m_LuxEq2_DPoint, true);
            m_LuxEqScope.Set_Point_Wave(m_LuxEq2_DPoint, 0.02, 0, 0);

            // Style 1 applies while the equation lines are built, and style 0 is restored
            // afterwards.
            m_LuxEqScope.Set_Style(1);
            // Coefficients are stored as integers scaled by 1000, so dividing by 1000d restores
            // the fractional values.
            Set_LuxEq1_Plot(mTSL2771_Sensor.m_iCoefB / 1000d, mTSL2771_Sensor.m_iCoefC / 1000d, mTSL2771_Sensor.m_iCoefD / 1000d);
            Set_LuxEq2_Plot(mTSL2771_Sensor.m_iCoefB / 1000d, mTSL2771_Sensor.m_iCoefC / 1000d, mTSL2771_Sensor.m_iCoefD / 1000d);

            m_LuxEqScope.Set_Style(0);

        }
        //---------------------------------------------
        private void Set_LuxEq1_Plot(double CoefB, double CoefC, double CoefD)
        {
            // Calculate End Points - convert ((x-CoefC) / CoefD)  to normalized    x = m1*y + b1; a = CoefC and b = CoefD
            double m1 = ((1.0 - CoefC) / (CoefB - CoefD));
            // Example with B=2, C=0.6, D=1: m1=(1-0.6)/(2-1)=0.4, b1=1-0.4*2=0.2, m2=0.6. The
            // first segment is passed as (0,1,0.4,0.2) and the second as (0.4,0.2,0.6,0). If CoefB
            // equals CoefD or CoefD is 0, the double division yields infinity or NaN instead of
            // throwing.
            double b1 = 1.0 - m1 * CoefB;
            double m2 = (CoefC / CoefD);

            m_LuxEqScope.Set_Line_Wave(m_Seg1_Line_LuxEq1, 0, 1, m1, b1);
            m_LuxEqScope.Set_Line_Wave(m_Seg2_Line_LuxEq1, m1, b1, m2, 0);
        }
        //---------------------------------------------
        private void Set_LuxEq2_Plot(double CoefB, double CoefC, double CoefD)
        {
            // Calculate End Points - convert ((x-CoefC) / CoefD)  to normalized    x = m1*y + b1; a = CoefC and b = CoefD
            double m1 = ((1.0 - CoefC) / (CoefB - CoefD));
            // Same calculation as Set_LuxEq1_Plot, applied to the second pair of segments.
            double b1 = 1.0 - m1 * CoefB;
            double m2 = (CoefC / CoefD);

            m_LuxEqScope.Set_Line_Wave(m_Seg1_Line_LuxEq2, 0, 1, m1, b1);
            m_LuxEqScope.Set_Line_Wave(m_Seg2_Line_LuxEq2, m1, b1, m2, 0);
        }
        //-----------------------------------------------------------------------------
        private void Reset_Timer()
        {
            // The timer is stopped first so no tick fires while the interval is changed and during
            // the sleep below.
            timer1.Enabled = false;
            double dpollme = mTSL2771_Sensor.Get_Total_Time_ms();
            // The interval is the device's total cycle time with a 15 ms floor. For example, 100
            // ms gives a 100 ms interval, and the UI thread sleeps 200 ms before polling starts.
            if (dpollme < 15) dpollme = 15;
            timer1.Interval = (int)dpollme;
            nTargetInterval.Text = dpollme.ToString("F0") + " ms";
            Thread.Sleep((int)(dpollme * 2.0d));
            timer1.Enabled = true; // ms rate
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped for the whole tick so a slow poll or a message box inside it cannot start an
            // overlapping tick.
            timer1.Enabled = false;
            Do_Interval();

            bool bALS_On = ((mTSL2771_Sensor.Device.Enable & 0x01) == 0x01);
            // Light polling needs both bits 0x01 and 0x02 of the enable register. Proximity
            // polling needs bits 0x01 and 0x04.
            bool bPRX_On = ((mTSL2771_Sensor.Device.Enable & 0x03) == 0x03);
            bool bptd_Mode = ((mTSL2771_Sensor.Device.Enable & 0x05) == 0x05);

            // Each enabled gang mode on a muxed board runs its own update before the single-sensor
            // polling.
            if (mTSL2771_Sensor.MB2_API.Active_Device.Flags.TI2CMux)
            {
                if ( mDemo_Flags.OpticalSwitch8_Enabled ) Do_OpticalSwitch8();
                if ( mDemo_Flags.Gesture4_Enabled || mDemo_Flags.Gesture3_Enabled ) Do_Gesture();
                if ( mDemo_Flags.Track5_Enabled ) Do_Track5();
            }
            // A failed poll that the sensor also reports as an error closes the form. The tick
            // returns with the timer left disabled, so polling stops.
            if (bPRX_On) if (!mTSL2771_Sensor.Poll_Light())  if (!Check_No_Error()) return;
            if (bptd_Mode) if (!mTSL2771_Sensor.Poll_Prox())  if (!Check_No_Error()) return;
            
            if (m_Caliper_On)
            {
                nCaliper.Text = mTSL2771_Sensor.Read_Caliper().ToString();
            }

            // Tab refresh, sample counters, logging, tests and auto-gain display run only after
            // both polls succeed or are skipped.
            Do_Tabs();

            nSampleCount.Text = mTSL2771_Sensor.m_Prox_Index.ToString();
            nSampleCountHisto.Text = nSampleCount.Text;
            Do_Log();

            Do_Tests();
            Check_Auto();
            // Re-enabled last, so the next interval is counted from the end of this tick's work.
            timer1.Enabled = true;
        }

        public bool Check_No_Error()
        {
            if (!mTSL2771_Sensor.Check_No_Error())
            {
                // Closing raises FormClosed, which notifies registered close handlers.
                Close();
                return false;
            }
            return true;

        }
        public void Do_Interval()
        {
            long StartTicks = m_Last_Time.Ticks;
            long EndTicks = DateTime.Now.Ticks;

            // Whole milliseconds since the previous call. It includes the tick's own run time, so
            // it can exceed the target interval.
            long elapsedTicks = (EndTicks - StartTicks) / TimeSpan.TicksPerMillisecond;
            nActualInterval.Text = elapsedTicks.ToString() + " ms";
            m_Last_Time = DateTime.Now; 
        }
        /// <summary>
        /// Mirrors the sensor's auto modes each tick. When ALS auto-gain is on, the gain field and
        /// register view follow the sensor; when proximity auto-power is on, the power selector
        /// follows the sensor's index. Labels are cleared when each mode is off.
        /// </summary>
        public void Check_Auto()
        {
            if (mTSL2771_Sensor.m_AutoGainALS)
            {

                nAutoGain.Text = "AutoGainALS";
                nFcnALSGain.Text = mTSL2771_Sensor.Device.ALS_xGain.ToString();
                Reg_ALSGain_Changed();
            }
            else nAutoGain.Text = "";

            if (mTSL2771_Sensor.m_AutoPowerProx)
            {
                // Assumes the sensor's power index is a valid item index for nFcnProxPower.
                nFcnProxPower.SelectedIndex = (int)mTSL2771_Sensor.Get_Prox_Power_Index();
                nAutoProx.Text = "AutoPowerProx";
            }
            else nAutoProx.Text = "";

        }
        //-----------------------------------------------------------------------------

    }
    // cTSL2771_FORM

    #endregion
}
