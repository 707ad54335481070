/*
 * Opens the board's HID device node as a read-write FileStream held in static fields, so all
 * instances share one open device and its path. Each instance holds its own copy of EVM_ID.
 * Open_HID_EVM fills that copy's handles with the stream's handle, and Init_HID replaces the copy
 * with one passed in. Sending and receiving work only while the copy's write handle is the shared
 * stream's handle and still open.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;

namespace LorviBex
{
    /// <summary>
    /// HID layer of the MB2 board: 65-byte output reports out, 64-byte input reports in, over a
    /// hidraw-style device path (environment variable MB2_HID_DEVICE, default /dev/hidraw0).
    /// </summary>
    public class cMB2_API_HID
    {
        public sEVM_ID EVM_ID;
        public bool HID_Debug_Msg_Enabled = false;

        // one board: the stream is shared by every instance that was handed its EVM_ID
        private static FileStream m_Device;
        private static string m_DevicePathName;

        public cMB2_API_HID()
        {
            // A closed handle marks an instance that has not been opened, so Is_Open stays false
            // until Open_HID_EVM or Init_HID supplies a live handle.
            SafeFileHandle closed = new SafeFileHandle(IntPtr.Zero, false);
            closed.Close();
            EVM_ID.HID_Handles.hid = EVM_ID.HID_Handles.read = EVM_ID.HID_Handles.write = closed;
        }

        public bool Open_HID_EVM(IntPtr FormHandle)
        {
            string path = Environment.GetEnvironmentVariable("MB2_HID_DEVICE");
            if (String.IsNullOrEmpty(path)) path = "/dev/hidraw0";

            // Reopening disposes the previous stream, which closes the handle still held by any
            // EVM_ID copied earlier.
            if (m_Device != null) m_Device.Dispose();
            m_Device = null;
            EVM_ID.EVM_HID_Found = false;
            try
            {
                // A buffer size of 1 sends writes straight to the device instead of collecting
                // them in a buffer.
                m_Device = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1, false);
            }
            catch (Exception e)
            {
                if (HID_Debug_Msg_Enabled) MessageBox.Show("HID Open Error " + e.Message);
                return false;
            }
            m_DevicePathName = path;
            Program.myDevicePathName = path;
            EVM_ID.HID_Handles.hid = EVM_ID.HID_Handles.read = EVM_ID.HID_Handles.write = m_Device.SafeFileHandle;
            EVM_ID.HID_Handles.FormHandle = FormHandle;
            EVM_ID.EVM_HID_Found = true;
            return true;
        }

        public void Init_HID(sEVM_ID evm_id)
        {
            EVM_ID = evm_id;
        }

        private bool Is_Open()
        {
            return m_Device != null && EVM_ID.HID_Handles.write == m_Device.SafeFileHandle && !EVM_ID.HID_Handles.write.IsClosed;
        }

        public bool Send_HID_Message(byte[] txmsg)
        {
            if (!Is_Open()) return false;
            try
            {
                // txmsg must hold at least 65 bytes; exactly 65 are sent per report.
                m_Device.Write(txmsg, 0, 65);
                m_Device.Flush();
                return true;
            }
            catch (IOException) { return false; }
        }

        // one input report into rxmsg[1..64]
        public bool Receive_HID_Message(ref byte[] rxmsg)
        {
            if (!Is_Open()) return false;
            try
            {
                int count = 0;
                while (count < 64)
                {
                    // Reads fill rxmsg from index 1 on and leave rxmsg[0] untouched, so rxmsg
                    // needs at least 65 bytes. A read that returns no bytes gives false.
                    int n = m_Device.Read(rxmsg, 1 + count, 64 - count);
                    if (n <= 0) return false;
                    count += n;
                }
                return true;
            }
            catch (IOException) { return false; }
        }

        // DEV_BROADCAST_DEVICEINTERFACE: size, type, reserved, class guid, then the device name
        public bool DeviceNameMatch(Message m)
        {
            if (m.LParam == IntPtr.Zero || m_DevicePathName == null) return false;
            string name = Marshal.PtrToStringAuto(new IntPtr(m.LParam.ToInt64() + 28));
            // The path comparison ignores case. Nothing matches before a device has been opened.
            return String.Equals(name, m_DevicePathName, StringComparison.OrdinalIgnoreCase);
        }
    }
}
