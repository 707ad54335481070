using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// Finds sensors on the board's ports and manages the password list stored on the board.
    /// </summary>
    public class cPELNEZA_Device_Mgr_App : cPELNEZA_Device_Mgr_Hal
    {
        public sSensor_ID[] Devices;
        public int NumDevices = 0;
        public int ActiveIndex = -1;

        public cPELNEZA_Device_Mgr_App() : base()
        {
            // This fixed capacity bounds NumDevices. The scans shown here add at most three
            // entries.
            Devices = new sSensor_ID[18];
        }

        public void Close_All_EVMs()
        {
            MB2_API.MB2_HID.EVM_ID.EVM_HID_Found = false;
            NumDevices = 0;
            ActiveIndex = -1;
        }

        /// <summary>
        /// This is the main routine that finds all devices and loads array with identification data.
        /// Sixx - Port 1 or 2 or 3
        /// Two - Port 1 and 2
        /// </summary>
        /// <returns>Number of devices found</returns>
        public int Find_HID_Devices()
        {
            NumDevices = 0;

            bool rtn = false;

            // ***** Two Board Version *****
            if (LinkedList_Check_EVM_Password("TwoPortLux1"))
            {
                // In this mode both ports are always recorded, even when nothing is found on a
                // port. The Active_Device left over from that scan is stored.
                rtn = Find_HID_Port_Device(1);
                // ***** Change Part Names if Password *****
                if (MB2_API.Active_Device.Flags.TSL2772) { MB2_API.Active_Device.Flags.TSL2772 = false; MB2_API.Active_Device.Flags.TMD2772 = true; }
                if (MB2_API.Active_Device.Flags.TSL2572) { MB2_API.Active_Device.Flags.TSL2572 = false; MB2_API.Active_Device.Flags.TMD2572 = true; }
                Devices[NumDevices] = MB2_API.Active_Device;
                NumDevices++;

                rtn = Find_HID_Port_Device(2);
                // ***** Change Part Names if Password *****
                if (MB2_API.Active_Device.Flags.TSL2772) { MB2_API.Active_Device.Flags.TSL2772 = false; MB2_API.Active_Device.Flags.TMD2772 = true; }
                if (MB2_API.Active_Device.Flags.TSL2572) { MB2_API.Active_Device.Flags.TSL2572 = false; MB2_API.Active_Device.Flags.TMD2572 = true; }
                Devices[NumDevices] = MB2_API.Active_Device;
                NumDevices++;
                return NumDevices;
            }

            // These passwords add a single fixed entry on port 1, address 57, through the mux. No
            // bus scan is done.
            if (LinkedList_Check_EVM_Password("OpticalSwitch8"))
            {
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 57;
                Devices[NumDevices].Flags.TI2CMux = true;
                Devices[NumDevices].PartName = "OpticalSwitch8"; NumDevices++;
                return NumDevices;
            }
            if (LinkedList_Check_EVM_Password("Gesture3"))
            {
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 57;
                Devices[NumDevices].Flags.TI2CMux = true;
                Devices[NumDevices].PartName = "Gesture3"; NumDevices++;
                return NumDevices;
            }
            if (LinkedList_Check_EVM_Password("Gesture4"))
            {
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 57;
                Devices[NumDevices].Flags.TI2CMux = true;
                Devices[NumDevices].PartName = "Gesture4"; NumDevices++;
                return NumDevices;
            }
            if (LinkedList_Check_EVM_Password("Track5"))
            {
                Devices[NumDevices].Port = 1;
                Devices[NumDevices].Address = 57;
                Devices[NumDevices].Flags.TI2CMux = true;
                Devices[NumDevices].PartName = "Track5"; NumDevices++;
                return NumDevices;
            }


            // ***** Sixx Board Version *****
            if (Find_HID_Port_Device(1))
            {
                Devices[NumDevices] = MB2_API.Active_Device;
                NumDevices++;
            }

            if (Find_HID_Port_Device(2))
            {
                Devices[NumDevices] = MB2_API.Active_Device;
                NumDevices++;
            }

            if (Find_HID_Port_Device(3))
            {
                Devices[NumDevices] = MB2_API.Active_Device;
                NumDevices++;
            }

            return NumDevices;
        }

        /// <summary>
        /// Attemps to find a valid device on a port (EVM board connection/card slot).
        /// </summary>
        /// <param name="port">Port to scan for a device</param>
        /// <returns>Boolean, 'true' if a supported device is found.</returns>
        public bool Find_HID_Port_Device(byte port)
        {
            // ***** Clear/Reset Active Device *****
            MB2_API.Clear_Active_Device();

            // Set device port
            MB2_API.Active_Device.Port = port;

            // Setup Known list of device addresses
            MB2_API.Active_Device.Address = 0x29;
            // The addresses are probed in the order 0x29, 0x39, 0x49. The first one that reports a
            // part name wins.
            if (Get_Part_Name())
            {                 
                return true;
            }

            MB2_API.Active_Device.Address = 0x39;
            if (Get_Part_Name())
            {                 
                return true;
            }

            MB2_API.Active_Device.Address = 0x49;
            if (Get_Part_Name())
            {                 
                return true;
            }
            return false;
        }

        /// <summary>
        /// Scans through the array of devices, and provides a list of the detected devices
        /// </summary>
        /// <param name="NumDevices">Length of the array of devices to check</param>
        /// <param name="device_id">Array of devices to list</param>
        /// <returns>A string of the number of devices found and their names</returns>
        public string Get_All_Device_Names(int NumDevices, sSensor_ID[] device_id)
        {
            string device_name = "";
            if (NumDevices == 0)
                return "No Devices Found";
            else
                device_name = device_name + NumDevices.ToString() + " Devices Found\n";
            // The names are joined with spaces and the string ends with a trailing space.
            for (int eCnt = 0; eCnt < NumDevices; eCnt++)
            {
                device_name = device_name + device_id[eCnt].PartName + " ";
            }
            return device_name;
        }

        public bool LinkedList_Erase_EVM_Passwords()
        {
            byte Forward = 0;
            byte Entries = 0;
            byte Loop = 0;
            byte[] PW = new byte[65];
            string new_pw;
            // The first entry is read before the erase, so it can be written back afterwards.
            Read_EVM_LinkedList(ref Forward, ref Entries, ref Loop, PW);
            bool rtn = Erase_EVM_LinkedList();
            if (Entries > 0)
            {
                // A first entry that starts above '9' is replaced with the number of milliseconds
                // since a fixed reference time. Otherwise the entry is restored unchanged.
                if (PW[0] > '9')
                {
                    DateTime now = DateTime.Now;
                    DateTime time = new DateTime(2011, 4, 1, 0, 0, 0);
                    long diff_ms = (now.Ticks - time.Ticks) / TimeSpan.TicksPerMillisecond;
                    new_pw = diff_ms.ToString();
                    rtn = Write_EVM_LinkedList(ref Entries, new_pw);
                }
                else
                    Write_EVM_LinkedList(ref Entries, Loop, PW);
            }
            // When nothing is rewritten, the result reports only the erase.
            return rtn;
        }

        /// <summary>
        /// Checks to make sure a mainboard is connected, then returns a boolean indicating if the found mainboard contans the specific password as part of its linked list
        /// </summary>
        /// <param name="password">Password (linked list entry) to search for</param>
        /// <returns>Boolean indicating if the password is part of the linked list</returns>
        public bool LinkedList_Check_EVM_Password(string password)
        {
            string password_found = "";
            string PW = "";
            byte Forward = 0;
            byte Entries = 0;

            if (!(Read_EVM_LinkedList(ref Forward, ref Entries, ref PW)))
                return false;

            // Entry 0 is not a password. Only entries 1 and up are compared.
            for (byte i = 1; i < Entries; i++)                      // Start searching from the 2nd entry
            {
                Forward = i;
                Read_EVM_LinkedList(ref Forward, ref Entries, ref password_found);

                if (password_found == password)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes a password from the linked list that resides on the EVM
        /// </summary>
        /// <param name="remove">Password (linked list entry) to remove.  If string reads "Clear All", clears all of the strings in the linked list</param>
        public void LinkedList_Remove_Passwords(string remove)
        {
            string[] pw = null;
            byte entries = 0;
            // The list is read before the erase, because the erase destroys it.
            LinkedList_Get_EVM_Passwords(ref entries, ref pw);
            LinkedList_Erase_EVM_Passwords();
            // For "Clear All", nothing beyond entry 0 is restored.
            if (remove == "Clear All") return;
            // The surviving entries are added back one by one, so their order is kept. Every copy
            // of the removed password is dropped.
            for (byte i = 1; i < entries; i++)
            {
                if (pw[i] != remove)
                    LinkedList_Add_EVM_Password(pw[i]);
            }
        }

        /// <summary>
        /// Returns a string of all of the passwords (linked list entries) that reside on an EVM
        /// </summary>
        /// <returns>Newline seperated passwords in a string</returns>
        public string LinkedList_Get_Passwords()
        {
            string[] pw = null;
            string passwordList = "";
            byte forward = 0;
            byte entries = 0;
            LinkedList_Get_EVM_Passwords(ref entries, ref pw);
            for (byte i = 1; i < entries; i++)
            {
                forward = i;
                passwordList += (pw[i] + "\n\r");
            }
            return passwordList;
        }

        /// <summary>
        /// Reads an array of strings from the linked list
        /// </summary>
        /// <param name="entries">Number of PW strings returned</param>
        /// <param name="pw">Array of Password (linked list entry) to read</param>
        public void LinkedList_Get_EVM_Passwords(ref byte entries, ref string[] pw)
        {
            byte Forward = 0;
            entries = 0;
            string pw_i = "";

            bool rtn = Read_EVM_LinkedList(ref Forward, ref entries, ref pw_i);
            if (!rtn) return;
            // On a failed read, pw stays as the caller passed it and entries is 0. Slot 0 is left
            // null.
            pw = new string[entries];

            for (byte i = 1; i < entries; i++)
            {
                Forward = i;
                // Forward is reset to the index before each read, because the read passes it by
                // reference and may change it.
                Read_EVM_LinkedList(ref Forward, ref entries, ref pw[i]);
            }
        }

        /// <summary>
        /// Add string to LinkedList
        /// </summary>
        /// <param name="password">Password (Linked list entry) to add</param>
        /// <returns>Boolean indicating the sucess of writting the password</returns>
        public bool LinkedList_Add_EVM_Password(string password)
        {
            string PW = "";
            byte Forward = 0;
            byte Entries = 0;
            bool rtn = Read_EVM_LinkedList(ref Forward, ref Entries, ref PW);
            if (!rtn) return false;                     // error reading card
            // A value of 0xff in Forward or Entries means there is no room for another entry.
            if (Forward == 0xff) return false;          // memory full
            if (Entries == 0xff) return false;          // max 
            rtn = Write_EVM_LinkedList(ref Entries, password);
            return rtn;
        }
    }
}
