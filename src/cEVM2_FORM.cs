using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// cEVM2_FORM: the board itself; its power LED and its firmware version.
    /// </summary>
    public partial class cEVM2_FORM : Form, IChildClosing
    {
        #region Form Stuff
        private event ChildClosingNotifier CloseNotifier;

        public void SetChildClosingNotifier(ChildClosingNotifier notifier)
        {
            CloseNotifier += notifier;
        }
        #endregion

        private cEVM2_APP mEVM2;
        private Demo_sFlags mDemo_Flags;

        /// <summary>
        /// cEVM2_FORM - constructor
        /// </summary>
        /// <param name="device_id"> ID string : EVM2 </param>
        /// <param name="evm_id"> EVM HID Interface ID</param>
        /// <param name="off"> Vertical Offset</param>
        /// <param name="flags"> Command line parsed variables in Demo_Flags </param>
        public cEVM2_FORM(sSensor_ID device_id, sEVM_ID evm_id, int off, Demo_sFlags flags)
        {
            mDemo_Flags = flags;
            mEVM2 = new cEVM2_APP();

            InitializeComponent();
            this.Location = new Point(this.Location.X + off, this.Location.Y + off);

            mEVM2.MB2_API.Init_HID(evm_id);
            mEVM2.MB2_API.Set_Device_ID(device_id);
            mEVM2.Set_Debug_Msg(mDemo_Flags.Debug_Msg_Enabled);

            nFWVersion.Text = mEVM2.Get_FW_Version();
            LED_On(false);
        }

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
            mEVM2.LedState(state);
        }

        private void cEVM2_FORM_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CloseNotifier != null)
                CloseNotifier(this);
        }
    }
}
