/*
 * Runs the main window that finds a USB HID evaluation board, opens one child window per detected
 * light-sensor part, and manages the unlock codes stored on the board. Startup builds the
 * controls, reads the option checkboxes into mDemo_Flags, creates the device manager, then runs
 * Init_All (open the board, read firmware, serial ID and stored codes), Open_All (open child
 * windows) and Add_Devices (fill the forced-type list). The codes found on the board set
 * m_Preliminary, m_Proprietary, the demo flags and some checkboxes, and these decide which part
 * names Check_Device_Type accepts and which windows Open_Device_Form creates. Every child window
 * goes through RegisterForm, so Close_All can close them together before the board is reopened or
 * after it is unplugged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Security.Permissions;
namespace LorviBex
{
    public partial class cPELNEZA_Device_Mgr_FORM : Form
    {

        /// <summary>
        /// Counts clicks on the borderless bPassword button; the third click and the fifth and
        /// later clicks trigger different actions in bPassword_Click.
        /// </summary>
        private int mPassword_Cnt = 0;

        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        private const int DBT_DEVTYP_HANDLE = 6;
        private const int BROADCAST_QUERY_DENY = 0x424D5144;

        /// <summary>
        /// Windows device-change message and its wParam for a completed removal; WndProc compares
        /// against these two values.
        /// </summary>
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEQUERYREMOVE = 0x8001;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        private const int DBT_DEVTYP_VOLUME = 0x00000002;



        /// <summary>
        /// Owns the HID connection and the detected Devices array; created once in startup and
        /// shared by every method here.
        /// </summary>
        private cPELNEZA_Device_Mgr_App mDevice_Mgr;
        /// <summary>
        /// Set to 1 in Init_All when the board opens; bClear_Password_Click does nothing while it
        /// is 0.
        /// </summary>
        public int m_NumEVMs = 0;
        /// <summary>
        /// Option and demo switches handed to each child window's constructor; Seq_Num is also
        /// mirrored in the nSeq_Num text box.
        /// </summary>
        private Demo_sFlags mDemo_Flags;
        private cPassword mPassword_Dialog;
        /// <summary>
        /// Client height and width worked out in startup from the pSizeGauge panel; used again when
        /// Password_Proprietary falls back to the fixed dialog.
        /// </summary>
        private int mDefaultHeight;
        private int mDefaultWidth;
        /// <summary>
        /// Every child window opened through RegisterForm, kept so Close_All_Sensors can close them
        /// together.
        /// </summary>
        private List<Form> mChildFormList = new List<Form>();
        /// <summary>
        /// True only while Close_All_Sensors is looping over mChildFormList, so ChildClosing leaves
        /// the list alone during that loop.
        /// </summary>
        private bool DeletingAllChildForms = false;
        /// <summary>
        /// Once true, Check_Device_Type also accepts the preliminary part names.
        /// </summary>
        private bool m_Preliminary = false;
        /// <summary>
        /// Once true, the extra part names and the EVM2, CM36651 and CM3231 windows are allowed,
        /// and Force_Device_Type goes on even when no board was found.
        /// </summary>
        private bool m_Proprietary = false;
        /// <summary>
        /// Makes bRead_LuxMeter_Click create m_Lux_Meter on the first click only.
        /// </summary>
        private bool Lux_Opened = false;

        // Keep a list of clients using events:
        public delegate void usbEventsHandler(object sender, EventArgs e);
        /// <summary>
        /// Backing delegate for the usbEvent event; changed only through the compare-and-swap loops
        /// in its accessors.
        /// </summary>
        private usbEventsHandler mUsbEvent;

        cLux_Meter m_Lux_Meter;

        /// <summary>
        /// InitializeComponent runs here, so the controls do not exist until this method is called.
        /// The steps run in a set order: checkbox states are copied into the flags before anything
        /// reads them, and the device manager must exist before Init_All and Open_All use it.
        /// </summary>
        public void cPELNEZA_Device_Mgr_Startup()
        {
            InitializeComponent();

            mDemo_Flags.Seq_Num = 1;
            nSeq_Num.Text = mDemo_Flags.Seq_Num.ToString();

            // Copies the checkbox defaults into mDemo_Flags before any child window is given a
            // copy of the flags.
            Update_Flags();

            mDevice_Mgr = new cPELNEZA_Device_Mgr_App();

            FormBorderStyle = FormBorderStyle.FixedDialog;

            // The window is cut back to the gauge panel's bottom-right corner: 250 + 50 = 300 wide
            // and 63 + 50 = 113 high. Controls right of x = 300 (forced type, addresses,
            // passwords) stay hidden until Password_Proprietary makes the border sizable.
            mDefaultWidth = pSizeGauge.Location.X + pSizeGauge.Size.Width;

            mDefaultHeight = pSizeGauge.Location.Y + pSizeGauge.Size.Height;

            this.ClientSize = new System.Drawing.Size(mDefaultWidth, mDefaultHeight);

            // Title shows the assembly version in the form built by VersionNo.
            this.Text = "Digital Light Sensor v" + VersionNo();

            Init_All();

            Open_All();

            Add_Devices();
        }

        /// <summary>
        /// Builds a version label from the assembly version. Major.Minor comes first. A Revision
        /// above 0 gives "1.2 enh 3", and Build 0 gives plain "1.2". A Build from 1 to 26 adds one
        /// letter (Build 3 gives "1.2c"). A Build from 27 to 676 adds two letters in base 26: Build
        /// 27 gives (26/26=1, 26%26+1=1) "1.2aa", and Build 28 gives "1.2ab". Any larger Build
        /// gives "1.2??".
        /// </summary>
        public string VersionNo()
        {
            var v = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
            String rev = v.ToString(2);
            
            if(v.Revision > 0) return rev + " enh " + v.Revision.ToString();
            if(v.Build == 0) return rev;

            // 96 + Build turns 1..26 into the codes of 'a'..'z'.
            if (v.Build < 27) return rev + (char)(96 + v.Build);
            else if (v.Build < 677) return rev + (char)(96+(v.Build - 1) / 26) + (char)(96+(v.Build - 1) % 26 + 1); ;
            return rev + "??";
        }

        #region EVM_Control
        /// <summary>
        /// Rebuilds the whole connection: closes every child window and the board, then reopens the
        /// board using this window's handle. When the board is found it runs device discovery,
        /// firmware and demo-version reads, serial-ID setup and the stored-code check, in that
        /// order. When no board is found the labels are left at "No_HID " and "Looking for EVM".
        /// </summary>
        public void Init_All()
        {
            Close_All();

            tPasswords.Text = "";

            int PartNameID = 0;
            nFW.Text = "No_EVM";
            nStatus.Text = "Looking for EVM";
            String FW_String = "No_HID ";
            bool found = mDevice_Mgr.Open_HID_EVM(this.Handle);
            if (found)
            {
                m_NumEVMs = 1;
                PartNameID = mDevice_Mgr.Find_HID_Devices();
                nStatus.Text = "Looking for Devices";
                FW_String = mDevice_Mgr.Get_FW_Version();
                String dp = mDevice_Mgr.Get_Demo_Version();
                // The demo version goes on a second line of the firmware label only when the board
                // returns a non-empty string.
                if (dp.Length > 0) FW_String = FW_String + "\n" + dp;

                Check_HID_EVM_Init();
                nStatus.Text = "Looking for EVM Passwords";
                // Must follow Find_HID_Devices, because Password_TwoPortLux1 writes flags into
                // Devices[0] and Devices[1].
                Check_EVM_Passwords();

                tPasswords.Text = mDevice_Mgr.LinkedList_Get_Passwords();
            }
            nFW.Text = FW_String;
        }
        

        /// <summary>
        /// Counts devices whose PartName is not "NoPart" and, when there are any, opens windows for
        /// them. With the two-port flag on Devices[0], one combined window covers devices 0 and 1.
        /// Otherwise each device gets its own window, offset by 50 per index (device 2 at 100). Ptr
        /// counts the windows actually opened, so the status reads "No Released Devices" when every
        /// Open_Device_Form call returned false.
        /// </summary>
        public void Open_All()
        {
            int PartName = 0;
            int Ptr = 0;

            for (int i = 0; i < mDevice_Mgr.NumDevices; i++) if (mDevice_Mgr.Devices[i].PartName != "NoPart") PartName++;
            if (PartName == 0) nStatus.Text = "No Devices";
            else
            {
                if (mDevice_Mgr.Devices[0].Flags.TwoPortLux)
                {
                    Open_TwoPortLux_Form(mDevice_Mgr.Devices[0], mDevice_Mgr.Devices[1], 0);
                    Ptr = 2;
                }
                else 
                {
                    for (int i = 0; i < mDevice_Mgr.NumDevices; i++)
                    {
                        if(Open_Device_Form(mDevice_Mgr.Devices[i], i * 50)) Ptr++;
                    }
                }
                if (Ptr == 0) nStatus.Text = "No Released Devices";
                else nStatus.Text = Ptr.ToString() + " Devices Found";
            }

            // The board's own EVM2 window opens only when test tabs are enabled, and it opens even
            // if no sensor device was found.
            if(mDemo_Flags.Test_Tabs_Enabled) Open_EVM_Form();
        }

        /// <summary>
        /// Set device ID to lock on to special EVM
        /// </summary>
        public bool Get_HID_ID(ref int device)
        {
            for (int i = 0; i < mDevice_Mgr.NumDevices; i++)
                if (mDevice_Mgr.MB2_API.MB2_HID.EVM_ID.EVM_HID_Found)
                {
                    device = i;
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Reads slot 0 of the board's linked list. A string_ptr of 0 means no ID has been stored
        /// yet, so a new one is made and written. Returns false only when the read fails or the
        /// write of a new ID fails.
        /// </summary>
        public bool Check_HID_EVM_Init()
        {
            String str = "";
            byte status = 0;
            byte string_ptr = 0;

            // returns EVM PID only
            bool success = mDevice_Mgr.Read_EVM_LinkedList(ref status, ref string_ptr, ref str);
           
            if (!success) return false;

            // Initialize EVM sequence
            if (string_ptr == 0)
            {
                // get time for serial number
                System.DateTime ut = System.DateTime.Now;
                System.DateTime Epoch = new DateTime(2011, 4, 1, 0, 0, 0);
                // Ticks are 100 ns units, so dividing by 10000 gives the milliseconds since the
                // fixed epoch, written as a decimal string to act as a unique serial number.
                str = (((ut.Ticks - Epoch.Ticks) / 10000)).ToString();
                
                // Write Ser# to Linked List Address 0
                success = mDevice_Mgr.Write_EVM_LinkedList(ref string_ptr,str);
                
                // Show EVM ID
                tEVM_ID.Text = "EVM ID " + str;
                return success;
            }
            else
            {
                // Show EVM ID
                tEVM_ID.Text = "EVM ID " + str;
                return true;
            }
        }

        /// <summary>
        /// Copies the three checkboxes into mDemo_Flags. Open_Device_Form calls this again so that
        /// each new window gets the current checkbox states.
        /// </summary>
        public void Update_Flags()
        {
            mDemo_Flags.Test_Tabs_Enabled = cbTestTabs_Enabled.Checked;

            mDemo_Flags.Debug_Msg_Enabled = cbDebugMsg_Enabled.Checked;

            mDemo_Flags.Demo_Enabled = cbDemoEnabled.Checked;

        }

        /// <summary>
        /// Children are closed before the board connection so that no open window is left using a
        /// closed board.
        /// </summary>
        public void Close_All()
        {
            // need to close all connected forms
            Close_All_Sensors();
            mDevice_Mgr.Close_All_EVMs();
        }

        /// <summary>
        /// The flag stays set during the loop because a child reporting its close through
        /// ChildClosing would otherwise remove itself from mChildFormList while foreach is still
        /// enumerating it, and that throws. The list is then cleared in one step.
        /// </summary>
        public void Close_All_Sensors()
        {
            DeletingAllChildForms = true;
            foreach (Form form in mChildFormList)
                form.Close();
            mChildFormList.Clear();
            DeletingAllChildForms = false;
        }

        /// <summary>
        /// Callback given to each child by RegisterForm; removes a window that the user closed on
        /// its own.
        /// </summary>
        void ChildClosing(Form frm)
        {
            if (!DeletingAllChildForms)
                mChildFormList.Remove(frm);
        }

        /// <summary>
        /// The constraint requires both Form and IChildClosing, so the close-notifier hook is known
        /// to exist. The notifier is set and the form is listed before Show.
        /// </summary>
        void RegisterForm<F>(F frm)
            where F : Form, IChildClosing
        {
            frm.SetChildClosingNotifier(ChildClosing);
            mChildFormList.Add(frm);
            frm.Show();
        }

        /// <summary>
        /// Always returns true; opens one window that covers both sensor ports, using the board ID
        /// and the given offset.
        /// </summary>
        public bool Open_TwoPortLux_Form(sSensor_ID id1, sSensor_ID id2, int off)
        {
            sEVM_ID evm_id = mDevice_Mgr.MB2_API.MB2_HID.EVM_ID;
            RegisterForm(new cTwoPortLux_FORM(id1, id2, evm_id, off, mDemo_Flags));
            return true;
        }

        /// <summary>
        /// Chooses the window class from the first set flag, in the order written: the mux flag
        /// first, then released parts, then preliminary parts, then, only when m_Proprietary is
        /// set, EVM2, CM36651 and CM3231. Returns false when no branch matches, and Open_All uses
        /// that to count only the windows that opened.
        /// </summary>
        public bool Open_Device_Form(sSensor_ID id, int off)
        {
            Update_Flags();
            // Mux address is the selected index plus 0x70, so the list entries 0x70..0x77 map to
            // indices 0..7 (index 7 gives 0x77).
            id.Flags.TI2CMux_Add = (byte)(cbMuxAdd.SelectedIndex + 0x70);

            sEVM_ID evm_id = mDevice_Mgr.MB2_API.MB2_HID.EVM_ID;

            ////**** MUX ****///
            if (id.Flags.TI2CMux)
            {
                RegisterForm(new cTSL2771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TSL2571)
            {
                RegisterForm(new cTSL2771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TSL2771)
            {
                RegisterForm(new cTSL2771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TSL2581)
            {
                RegisterForm(new cTSL2581_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TSL2671)
            {
                RegisterForm(new cTSL2771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TMD2771)
            {
                RegisterForm(new cTSL2771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TMD2671)
            {
                RegisterForm(new cTSL2771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TCS3771 || id.Flags.TCS3771t)
            {
                RegisterForm(new cTCS3771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TCS3471)
            {
                RegisterForm(new cTCS3771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TCS3772)
            {
                RegisterForm(new cTCS3771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TCS3472)
            {
                RegisterForm(new cTCS3771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }

            ////**** Preliminary Devices ****////
            else if (id.Flags.TSL2772)
            {
                RegisterForm(new cTSL2771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TSL2672)
            {
                RegisterForm(new cTSL2771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TSL2572)
            {
                RegisterForm(new cTSL2771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TSL4531)
            {
                RegisterForm(new cTSL4531_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.Shark)
            {
                RegisterForm(new cShark_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TCS3414)
            {
                RegisterForm(new cTCS3414_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else if (id.Flags.TMD3782)
            {
                RegisterForm(new cTCS3771_FORM(id, evm_id, off, mDemo_Flags));
                return true;
            }
            else 
            {
                ////**** Proprietary Devices ****////

                if (m_Proprietary)
                {
                    if (id.Flags.EVM2)
                    {
                        RegisterForm(new cEVM2_FORM(id, evm_id, off, mDemo_Flags));
                        return true;
                    }
                    else if (id.Flags.CM36651)
                    {
                        RegisterForm(new cCM36651_FORM(id, evm_id, off, mDemo_Flags));
                        return true;
                    }
                    else if (id.Flags.CM3231)
                    {
                        RegisterForm(new cCM3231_FORM(id, evm_id, off, mDemo_Flags));
                        return true;
                    }
                }
                return false;

            }
        }
        #endregion

        #region Click_Boxes

        /// <summary>
        /// Bumps the sequence number shown in nSeq_Num, asks the board layer to check its version
        /// again, then runs a full close, reopen and window rebuild.
        /// </summary>
        private void bReset_Click(object sender, EventArgs e)
        {
            mDemo_Flags.Seq_Num++;
            nSeq_Num.Text = mDemo_Flags.Seq_Num.ToString();
            mDevice_Mgr.MB2_API.NeedToCheckVersion = true;
            Init_All();

            Open_All();
        }

        private void bForce_Click(object sender, EventArgs e)
        {
            Force_Device_Type();
        }

        /// <summary>
        /// Does nothing until a part is chosen in cbDeviceType.
        /// </summary>
        private void Force_Device_Type()
        {
            if (cbDeviceType.SelectedItem == null) return;
            String str1 = cbDeviceType.SelectedItem.ToString();

            Force_Device_Type(str1);
        }

        /// <summary>
        /// Closes everything, reopens the board, and builds a single device ID from the chosen
        /// name, the address list and port 1. Without m_Proprietary it stops when no board is
        /// found; with it, it goes on without a board.
        /// </summary>
        private void Force_Device_Type(String str1)
        {
            bool found = false;
            Close_All();
            found = mDevice_Mgr.Open_HID_EVM(this.Handle);

           if (!m_Proprietary) if (!found) return;
            sSensor_ID device_id;
            device_id = new sSensor_ID();

            device_id.Address = Get_cbAdd();
            device_id.PartName = str1;
            device_id.Port = 1;

            // Setting the demo flag from the chosen name lets Check_Device_Type fall through to
            // the mux branch for these entries; any other name opens without a demo.
            mDemo_Flags.OpticalSwitch8_Enabled = mDemo_Flags.Gesture3_Enabled = mDemo_Flags.Gesture4_Enabled = mDemo_Flags.Track5_Enabled = false;
            if (str1 == "OpticalSwitch8") mDemo_Flags.OpticalSwitch8_Enabled = true;
            if (str1 == "Gesture3") mDemo_Flags.Gesture3_Enabled = true;
            if (str1 == "Gesture4") mDemo_Flags.Gesture4_Enabled = true;
            if (str1 == "Track5") mDemo_Flags.Track5_Enabled = true;

            Force_Device_Type(ref device_id);

        }

        /// <summary>
        /// Opens the board's own EVM2 window at offset 200, only when the board was found.
        /// </summary>
        private void Open_EVM_Form()
        {
            if (mDevice_Mgr.MB2_API.MB2_HID.EVM_ID.EVM_HID_Found)
            {
                sSensor_ID device_id;
                device_id = new sSensor_ID();
                device_id.Flags.EVM2 = true;
                device_id.Address = Get_cbAdd();
                device_id.PartName = "EVM2";
                device_id.Port = 1;

                RegisterForm(new cEVM2_FORM(device_id, mDevice_Mgr.MB2_API.MB2_HID.EVM_ID, 200,mDemo_Flags));
            }
        }

        /// <summary>
        /// Clears the type flags first so that only the one flag Check_Device_Type sets is on when
        /// Open_Device_Form checks them in order.
        /// </summary>
        private void Force_Device_Type(ref sSensor_ID device_id)
        {

            Clear_All_Types(ref device_id);
            if (Check_Device_Type(ref device_id)) Open_Device_Form(device_id, 0);
        }

        /// <summary>
        /// Leaves the EVM2, CM3231 and CM36651 flags as they were.
        /// </summary>
        private void Clear_All_Types(ref sSensor_ID device_id)
        {
            device_id.Flags.TSL2571 = false;
            device_id.Flags.TSL2671 = false;
            device_id.Flags.TSL2771 = false;
            device_id.Flags.TCS3771 = false;
            device_id.Flags.TCS3471 = false;
            device_id.Flags.TMD2571 = false;
            device_id.Flags.TMD2671 = false;
            device_id.Flags.TMD2771 = false;

            // Preliminary
            device_id.Flags.TSL2572 = false;
            device_id.Flags.TSL2672 = false;
            device_id.Flags.TSL2772 = false;
            device_id.Flags.TSL2581 = false;
            device_id.Flags.TSL4531 = false;
            device_id.Flags.Shark = false;
            device_id.Flags.TCS3414 = false;
            device_id.Flags.TMD3782 = false;

            device_id.Flags.TI2CMux = false;
            device_id.Flags.TwoPortLux = false;
        
        }

        /// <summary>
        /// Configures XX_ID[] structure for specfic devices
        /// </summary>
        /// <param name="device_id"></param>
        /// <returns></returns>
        private bool Check_Device_Type(ref sSensor_ID device_id)
        {
            string str1 = device_id.PartName;
 
            ///*** Released Devices ****///

            if (str1 == "TSL2571")
            {
                device_id.Flags.TSL2571 = true;
                return true;
            }
            else if (str1 == "TSL2671")            {
                device_id.Flags.TSL2671 = true;
                return true;
            }
            else if (str1 == "TSL2771")
            {
                device_id.Flags.TSL2771 = true;
                return true;
            }
            else if (str1 == "TMD2571")
            {
                device_id.Flags.TMD2571 = true;
                return true;
            }
            else if (str1 == "TMD2671")
            {
                device_id.Flags.TMD2671 = true;
                return true;
            }
            else if (str1 == "TMD2771")
            {
                device_id.Flags.TMD2771 = true;
                return true;
            }
            else if (str1 == "TSL2581")
            {
                device_id.Flags.TSL2581 = true;
                return true;
            }
            else if (str1 == "TCS3771")
            {
                device_id.Flags.TCS3771 = true;
                return true;
            }
             else if (str1 == "TCS3471")
            {
                device_id.Flags.TCS3471 = true;
                return true;
            }
            else if (str1 == "TCS3414")
            {
                device_id.Flags.TCS3414 = true;
                return true;
            }
            else if (str1 == "TMD3782")
            {
                device_id.Flags.TMD3782 = true;
                return true;
            }
            else {
                if (m_Preliminary)
                {

                    ///*** Preliminary Samples ****///
                    if (str1 == "TSL2572")
                    {
                        device_id.Flags.TSL2572 = true;
                        return true;
                    }
                    else if (str1 == "TSL2672")
                    {
                        device_id.Flags.TSL2672 = true;
                        return true;
                    }
                    else if (str1 == "TSL2772")
                    {
                        device_id.Flags.TSL2772 = true;
                        return true;
                    }
                    else if (str1 == "TSL4531")
                    {
                        device_id.Flags.TSL4531 = true;
                        return true;
                    }
                }

                /// Non PELNEZA EVM2 and parts
                if (m_Proprietary)
                {
                    if (str1 == "EVM2")
                    {
                        if (mDevice_Mgr.MB2_API.MB2_HID.EVM_ID.EVM_HID_Found)
                        {
                            device_id.Flags.EVM2 = true;

                            // An EVM2 choice turns off all four demo flags, so later mux checks
                            // fall through for this session until the stored codes set them again.
                            mDemo_Flags.OpticalSwitch8_Enabled = false;
                            mDemo_Flags.Gesture3_Enabled = false;
                            mDemo_Flags.Gesture4_Enabled = false;
                            mDemo_Flags.Track5_Enabled = false;
                            return true;
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("No EVM2 Connected");
                            return false;
                        }
                    }
                    else if (str1 == ".")
                    {
                        // The "." and ".." entries replace the address from the address list and
                        // the part name with fixed values before the window opens.
                        device_id.Address = 0x20;
                        device_id.PartName = "CM3231";
                        device_id.Flags.CM3231 = true;
                        return true;
                    }
                    else if (str1 == "..")
                    {
                        device_id.Address = 0x18;
                        device_id.PartName = "CM36651";
                        device_id.Flags.CM36651 = true;
                        return true;
                    }
                    else if(device_id.Flags.TwoPortLux)
                        {
                            return true;
                        }

                }

                    // Reached by any name not accepted above; the mux window opens when one of the
                    // demo flags is set, by Force_Device_Type from the chosen name or by a stored
                    // code.
                    if (mDemo_Flags.OpticalSwitch8_Enabled)
                    {
                        device_id.Flags.TI2CMux = true;
                        return true;
                    }
                    else if (mDemo_Flags.Gesture3_Enabled)
                    {
                        device_id.Flags.TI2CMux = true;
                        return true;
                    }
                    else if (mDemo_Flags.Gesture4_Enabled)
                    {
                        device_id.Flags.TI2CMux = true;
                        return true;
                    }
                    else if (mDemo_Flags.Track5_Enabled)
                    {
                        device_id.Flags.TI2CMux = true;
                        return true;
                    }

                    return false;
            }
        }

        /// <summary>
        /// Index 0 gives 0x29 and 1 gives 0x39. Any other index, including -1 when nothing is
        /// selected, gives 0x49.
        /// </summary>
        private Byte Get_cbAdd()
        {
            Int32 i = cbDeviceAdd.SelectedIndex;
            if (i == 0) return 0x29;
            else if (i == 1) return 0x39;
            else return 0x49;
        }


        private void bGetFWVersion_Click(object sender, EventArgs e)
        {
            Get_FWVersion();
        }

        /// <summary>
        /// Does nothing when no board is connected; otherwise refreshes the label in the same
        /// two-line format Init_All uses.
        /// </summary>
        private void Get_FWVersion()
        {
            if (!mDevice_Mgr.MB2_API.MB2_HID.EVM_ID.EVM_HID_Found) return;
            String str1 = mDevice_Mgr.Get_FW_Version();
            String str2 = mDevice_Mgr.Get_Demo_Version();
            if (str2.Length > 0) str1 = str1 + "\n" + str2;

            nFW.Text = str1;
        }


        #endregion



        #region Selection_Boxes
        /// <summary>
        /// These strings are matched exactly by Force_Device_Type and Check_Device_Type, so a
        /// change here must be made there too.
        /// </summary>
        private void Add_Devices()
        {
            ///*** PELNEZA RELEASE  Devices ****///
            cbDeviceType.Items.Add("EVM2");
            cbDeviceType.Items.Add("TSL2581");
            cbDeviceType.Items.Add("TSL2571");
            cbDeviceType.Items.Add("TSL2771");
            cbDeviceType.Items.Add("TMD2771");
            cbDeviceType.Items.Add("TMD2671");
            cbDeviceType.Items.Add("TSL2772");
            cbDeviceType.Items.Add("TSL2572");
            cbDeviceType.Items.Add("TSL2672");
            cbDeviceType.Items.Add("TCS3771");
            cbDeviceType.Items.Add("TCS3471");
            cbDeviceType.Items.Add("TSL4531");
            cbDeviceType.Items.Add("TCS3414");
            cbDeviceType.Items.Add("TMD3782");
            cbDeviceType.Items.Add("OpticalSwitch8");
            cbDeviceType.Items.Add("TwoPortLux1");
            cbDeviceType.Items.Add("Gesture3");
            cbDeviceType.Items.Add("Gesture4");
            cbDeviceType.Items.Add("Track5");

            cbDeviceType.Items.Add(".");
            cbDeviceType.Items.Add("..");
        }
        #endregion


        #region Demo_Options
        /// <summary>
        /// Resets the four demo flags, then re-reads every stored code in read-only mode, so a demo
        /// stays on only when its code is still on the board. Flags such as m_Preliminary,
        /// m_Proprietary and the checkboxes are only ever set here, never cleared. The one
        /// exception is that a missing Proprietary code puts back the fixed dialog size.
        /// </summary>
        private void Check_EVM_Passwords()
        {

            /// Called when form is initialized to check if passwords are found
            /// 
            // the demos follow the codes now stored (a cleared code no longer opens its demo)
            mDemo_Flags.OpticalSwitch8_Enabled = mDemo_Flags.Gesture3_Enabled = mDemo_Flags.Gesture4_Enabled = mDemo_Flags.Track5_Enabled = false;
            Password_Proprietary(false);
            Password_Preliminary(false);
            Password_Demo(false);
            Password_Test(false);
            Password_TwoPortLux1(false);
            Password_OpticalSwitch8(false);
            Password_Gesture3(false);
            Password_Gesture4(false);
            Password_Track5(false);
            Password_LongDist(false);
        }
 
        
        /// <summary>
        /// Same pattern as the other Password_ methods: check the board for the code, store it when
        /// missing and add is true, then enable the feature when it was found or just added. The
        /// return value is whether the code was found before any write, so a freshly added code
        /// returns false.
        /// </summary>
        private bool Password_Track5(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("Track5");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("Track5");
                }
            if (found || add)
            {
                mDemo_Flags.Track5_Enabled = true;
            }
            return found;
        }

        private bool Password_Gesture3(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("Gesture3");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("Gesture3");
                }
            if (found || add)
            {
                mDemo_Flags.Gesture3_Enabled = true;
            }
            return found;
        }

        private bool Password_Gesture4(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("Gesture4");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("Gesture4");
                }
            if (found || add)
            {
                mDemo_Flags.Gesture4_Enabled = true;
            }
            return found;
        }

        
        private bool Password_TwoPortLux1(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("TwoPortLux1");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("TwoPortLux1");
                }
            // Indexes Devices[0] and Devices[1] directly, so at least two entries must exist once
            // the code is found or added.
            if (found || add)
            {
                mDevice_Mgr.Devices[0].Flags.TwoPortLux = true;
                mDevice_Mgr.Devices[1].Flags.TwoPortLux = true;
            }
            return found;
        }

        private bool Password_OpticalSwitch8(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("OpticalSwitch8");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("OpticalSwitch8");
                }
            if (found || add)
            {
                mDemo_Flags.OpticalSwitch8_Enabled = true;
            }
            return found;
        }

        /// <summary>
        /// The stored name is "DebugTest", while Check_EVM_Passwords and the Set button both reach
        /// it through this method.
        /// </summary>
        private bool Password_Test(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("DebugTest");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("DebugTest");
                }
            if (found || add)
            {
                cbTestTabs_Enabled.Checked = true;
            }
            return found;
        }

        /// <summary>
        /// Along with its own flag, LongDist also ticks the debug-message checkbox.
        /// </summary>
        private bool Password_LongDist(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("LongDist");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("LongDist");
                }
            if (found || add)
            {
                cbDebugMsg_Enabled.Checked = true;
                mDemo_Flags.LongDist_Enabled = true;
            }
            return found;
        }


        private bool Password_Demo(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("Demo");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("Demo");
                }
            if (found || add)
            {
                cbDebugMsg_Enabled.Checked = true;
            }
            return found;
        }

        private bool Password_Preliminary(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("Preliminary");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("Preliminary");
                }
            if (found || add)
            {
                m_Preliminary = true;
            }
            return found;
        }


        /// <summary>
        /// Adding a missing Proprietary code also adds Preliminary, then calls Check_EVM_Passwords.
        /// That call comes back here with add false and now finds the code, so it does not recurse
        /// again. When the code is found or added, the window becomes resizable so the hidden
        /// controls can be reached; when neither, the fixed dialog and default size are put back.
        /// </summary>
        private bool Password_Proprietary(bool add)
        {
            bool found = mDevice_Mgr.LinkedList_Check_EVM_Password("Proprietary");
            if (!found) if (add)
                {
                    mDevice_Mgr.LinkedList_Add_EVM_Password("Proprietary");
                    Password_Preliminary(add);
                    Check_EVM_Passwords();
                }
            if (found || add)
            {
                m_Proprietary = true;
                FormBorderStyle = FormBorderStyle.Sizable;
                Password_Preliminary(add);
            }

            else
            {

                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.ClientSize = new System.Drawing.Size(mDefaultWidth, mDefaultHeight);


            }
            return found;
        }

        /// <summary>
        /// Hidden flat button with no text, drawn in the control background colour. The third click
        /// turns on preliminary parts, the fourth does nothing, and from the fifth click on each
        /// click opens the password dialog.
        /// </summary>
        private void bPassword_Click(object sender, EventArgs e)
        {
            mPassword_Cnt++;
            if (mPassword_Cnt == 3)
            {
                m_Preliminary = true;
            }
            else if (mPassword_Cnt > 4)
            {
                mPassword_Dialog = new cPassword();
                mPassword_Dialog.ShowDialog();

                String str = mPassword_Dialog.mPassword;
                mPassword_Dialog.Dispose();

                // Drops any trailing CR and LF characters so a typed code compares equal to the
                // plain names below.
                str = str.TrimEnd("\r\n".ToCharArray());
                if (str == "Preliminary") Password_Preliminary(true);
                if (str == "Proprietary") Password_Proprietary(true);
                if (str == "Demo") Password_Demo(true);
                if (str == "LongDist") Password_LongDist(true);
                // "Clear" erases every stored code on the board, then re-reads the codes and
                // rebuilds the board connection and all windows.
                if (str == "Clear")
                {
                    mDevice_Mgr.LinkedList_Erase_EVM_Passwords();
                    Check_EVM_Passwords();
                    Init_All();

                    Open_All();
                }

            }

        }

        /// <summary>
        /// Handles a code chosen in cbPassword. Demo codes that change which windows appear
        /// (OpticalSwitch8, Gesture3, Gesture4, Track5) and "Clear" also re-read the codes and
        /// rebuild all windows. "Clear All" in the list matches none of the names here, so choosing
        /// it changes nothing.
        /// </summary>
        private void bPassword_Set(String password)
        {
            if (password == "Preliminary") Password_Preliminary(true);
            if (password == "Proprietary") Password_Proprietary(true);
            if (password == "LongDist") Password_LongDist(true);
            if (password == "Demo") Password_Demo(true);
            if (password == "TwoPortLux1") Password_TwoPortLux1(true);
            if (password == "OpticalSwitch8")
                {
                    Password_OpticalSwitch8(true);
                     Check_EVM_Passwords();
                     Init_All();
                     Open_All();
                     
                }
            if (password == "Gesture3")
            {
                Password_Gesture3(true);
                Check_EVM_Passwords();
                Init_All();
                Open_All();
            }
            if (password == "Gesture4")
            {
                Password_Gesture4(true);
                Check_EVM_Passwords();
                Init_All();
                Open_All();
            }

            if (password == "Track5")
            {
                Password_Track5(true);
                Check_EVM_Passwords();
                Init_All();
                Open_All();
            }


            if (password == "DebugTest") Password_Test(true);
            if (password == "Clear")
            {
                mDevice_Mgr.LinkedList_Erase_EVM_Passwords();
                Check_EVM_Passwords();
                Init_All();
                Open_All();
            }
        }


         // Add USB Detect
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {

            // On a completed device removal, the window list and board are closed only when the
            // removed device matches the open board. The message is always passed on to the base
            // handler.
            if (m.Msg == WM_DEVICECHANGE)
            {
                if (m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
                {
                    if (mDevice_Mgr.MB2_API.MB2_HID.DeviceNameMatch(m))
                    {
                        this.Close_All();
                    }
                }

            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Custom add and remove use compare-and-swap loops so that subscribers changing at the
        /// same time do not lose each other's handlers.
        /// </summary>
        public event usbEventsHandler usbEvent
        {
            add
            {
                usbEventsHandler handler = this.mUsbEvent;

                usbEventsHandler comparand;
                // Lock-free add: the new chain is built from a snapshot and stored only if mUsbEvent
                // still equals that snapshot. Otherwise the loop retries with the current value.
                do
                {
                    comparand = handler;
                    usbEventsHandler value2 = (usbEventsHandler)Delegate.Combine(comparand, value);
                    handler =
                        Interlocked.CompareExchange<usbEventsHandler>(ref this.mUsbEvent, value2, comparand);
                }
                while (handler != comparand);
            }
            // Same retry loop as add, using Delegate.Remove on the snapshot.
            remove
            {
                usbEventsHandler handler = this.mUsbEvent;
                usbEventsHandler comparand;
                do
                {
                    comparand = handler;
                    usbEventsHandler value2 = (usbEventsHandler)Delegate.Remove(comparand, value);
                    handler = Interlocked.CompareExchange<usbEventsHandler>(ref this.mUsbEvent, value2, comparand);
                }
                while (handler != comparand);
            }
        }

        protected virtual void onUsbEvent(EventArgs e)
        {
            // The local copy keeps a handler removed after the null check from turning the call
            // into a null call.
            usbEventsHandler usb = this.mUsbEvent;
            if (usb != null)
            {
                usb(this, e);
            }
        }
        #endregion

        private void bBootLoader_Click(object sender, EventArgs e)
        {
        }
        

        /// <summary>
        /// Text that is not a valid integer is ignored and Seq_Num keeps its last value.
        /// </summary>
        private void nSeq_Num_TextChanged(object sender, EventArgs e)
        {
            try
            {
                mDemo_Flags.Seq_Num = Convert.ToInt32(nSeq_Num.Text);
            }
            catch
            {

            }
        }



        /// <summary>
        /// Needs a board to have been found. Closes all windows, removes the chosen code, then
        /// re-reads the codes and refreshes the list label.
        /// </summary>
        private void bClear_Password_Click(object sender, EventArgs e)
        {
            String password = cbPassword.Text;
            if (m_NumEVMs == 0) return;
            Close_All();
            mDevice_Mgr.LinkedList_Remove_Passwords(password);
            Check_EVM_Passwords();
            tPasswords.Text = mDevice_Mgr.LinkedList_Get_Passwords();
        }

        /// <summary>
        /// The label is refreshed from the board after the set, so it shows what was actually
        /// stored.
        /// </summary>
        private void bSet_Password_Click(object sender, EventArgs e)
        {
            string password = cbPassword.Text;
            bPassword_Set(password);
            tPasswords.Text = mDevice_Mgr.LinkedList_Get_Passwords();
        }

        /// <summary>
        /// The meter object is created on the first click and reused after that; each click shows a
        /// fresh reading on the button itself.
        /// </summary>
        private void bRead_LuxMeter_Click(object sender, EventArgs e)
        {
            if (!Lux_Opened)
            {
                m_Lux_Meter = new cLux_Meter();
                Lux_Opened =true;
            }
            double lux_meter = m_Lux_Meter.Get_Lux();
            bRead_LuxMeter.Text = lux_meter.ToString() + " Lux";
        }



        /// <summary>
        /// The sequence-number box is visible only while test tabs are enabled.
        /// </summary>
        private void cbTestTabs_Enabled_CheckedChanged(object sender, EventArgs e)
        {
            nSeq_Num.Visible = cbTestTabs_Enabled.Checked;
        }


    }// End Class
}// End Namespace
