/*
 * Builds the device manager form, keeps it in the shared static GUIMgr, runs its startup routine,
 * then runs the Windows Forms message loop on it until the form closes.
 */
using System;
using System.Windows.Forms;

namespace LorviBex
{
    static class Program
    {
        public static cPELNEZA_Device_Mgr_FORM GUIMgr;
        public static string myDevicePathName;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            GUIMgr = new cPELNEZA_Device_Mgr_FORM();
            // Startup runs before Application.Run, so it finishes before the form is first shown.
            GUIMgr.cPELNEZA_Device_Mgr_Startup();
            Application.Run(GUIMgr);
        }
    }
}
