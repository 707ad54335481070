/*
 * Collects a password in a text box. mPassword mirrors every edit, and the caller reads it after
 * the form closes.
 */
using System;
using System.Windows.Forms;

namespace LorviBex
{
    public partial class cPassword : Form
    {
        public string mPassword;

        public cPassword()
        {
            InitializeComponent();
        }

        private void tbPassword_TextChanged(object sender, EventArgs e)
        {
            mPassword = tbPassword.Text;

            // The box accepts Return, so pressing it closes the form with the newline still in
            // mPassword.
            if (mPassword.EndsWith("\n"))
                Close();

        }

        private void bEnter_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            mPassword = "";
            Close();
        }
    }
}
