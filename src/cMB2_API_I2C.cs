/*
 * Wraps a cMB2_API_2_2 instance so one object can reach sensor registers, raw command bytes, a
 * device at bus address 0x50, an optical switch at address 35, an I2C mux, a password linked list
 * and a caliper. Register helpers put a command byte into a 65-byte buffer. That byte is a
 * protocol prefix ORed with the register number. Most of them then go through WriteReadI2C, and
 * read data comes back in the same buffer starting at index 0. Most transfers store their outcome
 * in Last_Status, which Check_No_Error inspects, so that check reflects only the latest such call.
 * Gang reads either make one embedded gang transfer or step the mux through each channel set in a
 * mask.
 */
using System;
using System.Windows.Forms;

namespace LorviBex
{
    // Using the MB2 Lib API functions, allows the general usage of I2C commands
    public class cMB2_API_I2C
    {
        /// <summary>
        /// Owns the HID link and the Active_Device settings. Its Port, mux address and device
        /// address are the defaults for the parameterless gang and linked-list calls.
        /// </summary>
        public cMB2_API_2_2 MB2_API;

        // Enables Gang Command to target all the proxmity ICs    
        public bool Gang_Enable = false;
        /// <summary>
        /// One bit per gang channel, used as the target set for gang writes when Gang_Enable is
        /// set. 0xFF selects all eight channels.
        /// </summary>
        public byte Gang_Mask = 0xFF;
        // Gang word reads are clamped here: 1023, the 10-bit prox full scale, unless ALS words are read
        public UInt16 Gang_Max = 1023;

        /// <summary>
        /// When true, Check_No_Error shows a message box for each failure it finds. When false, it
        /// only returns false.
        /// </summary>
        public bool Debug_Enabled = false;

        /// <summary>
        /// Result of the most recent transfer made by the methods that assign it. Each call
        /// overwrites it. Read_Gang, Select_Gang, Read_Selected_Prox and Read_Caliper leave it
        /// alone.
        /// </summary>
        public bool Last_Status = false;

        public bool Embedded_Gang = false; // Set true if external mux/gang board is not being used,
                                           // i.e. QStrip 2.0

        public double m_Last_Caliper=0.0;

        // Class constructor
        public cMB2_API_I2C()
        {
            // The API object is created here, so MB2_API is never null after construction.
            // Open_HID_EVM must still be called before any transfer.
            MB2_API = new cMB2_API_2_2();  
        }

        public void Set_Debug_Msg(bool enabled) { MB2_API.MB2_HID.HID_Debug_Msg_Enabled = enabled; }
        /// <summary>
        /// Each version getter starts from an empty string and returns whatever the ref call leaves
        /// in it.
        /// </summary>
        public String Get_EVM_Version() { String EVMVersion = ""; MB2_API.Get_EVM_Version(ref EVMVersion); return EVMVersion; }

        public String Get_FW_Version() { String FWVersion = ""; MB2_API.Get_FW_Version(ref FWVersion); return FWVersion; }

        public String Get_Demo_Version() { String FWVersion = ""; MB2_API.Get_Demo_Version(ref FWVersion); return FWVersion; }

        public bool Open_HID_EVM(IntPtr FormHandle) { return MB2_API.MB2_HID.Open_HID_EVM(FormHandle); }

        public String Get_PartName() { return MB2_API.Active_Device.PartName; }

        /// <summary>
        /// Wlen bytes are sent from Data and Rlen bytes are read back into Data. A gang write is
        /// used only when Gang_Enable is set and nothing is read. Reads always take the
        /// single-device path. When Data starts with 0xAF, 0xFF in Data[1] becomes 0x20. This
        /// happens before the call and again on the buffer afterwards.
        /// </summary>
        public bool WriteReadI2C(byte Wlen, byte Rlen, byte[] Data)
        {
            const byte Fewbyte = (byte)0xaf;
            const byte Fopt    = (byte)0xff;      
           if (Data[0] == Fewbyte) if (Data[1] == Fopt) Data[1]=0x20;
           if (Gang_Enable & (Rlen == 0))
                Last_Status = MB2_API.GangWriteI2C_HID(Gang_Mask, 1, Wlen, Data);
            else 
                Last_Status = MB2_API.WriteReadI2C_HID(Wlen, Rlen, Data, false);
           if (Data[0] == Fewbyte) if (Data[1] == Fopt) Data[1] = 0x20;
            return Last_Status;
        }

        // Write a single byte to a reg address (AUTO-> REPEATED mode)
        public bool WriteRegByte(byte reg, byte wrdata )
        {
             byte[] buffer = new byte[65];

             // Write command is 0xA0 ORed with the register, for example register 0x07 becomes
             // 0xA7, followed by the data byte. Two bytes are sent and none are read.
             buffer[0] = (byte)(0xA0 | reg);
             buffer[1] = wrdata;
             Last_Status = WriteReadI2C(2, 0, buffer);
             return Last_Status;
        }

        /// <summary>
        /// Reads one register byte with up to three attempts. If all three fail it returns 0, which
        /// callers cannot tell apart from a real 0 reading. The reply overwrites buffer[0], which
        /// is why buffer[0] is returned.
        /// </summary>
        public byte ReadRegByte(byte reg)
        {
             byte[] buffer = new byte[65];
             // For example, register 0x12 becomes command 0x92.
             buffer[0] = (byte)(0x80 | reg); // Command : Repeated Byte protocol
             bool lstatus = WriteReadI2C(1, 1, buffer);
             if (!lstatus) 
             { 
                 lstatus = WriteReadI2C(1, 1, buffer); 
                 if (!lstatus)
                 {
                     lstatus = WriteReadI2C(1, 1, buffer); 
                     if (!lstatus)
                         return 0;
                 }
             }
             return buffer[0];
        }

        /// <summary>
        /// Reads two bytes, low byte first. The transfer status is not checked here; it is only
        /// left in Last_Status.
        /// </summary>
        public UInt16 ReadRegWord(byte reg)
        {
             byte[] buffer = new byte[65];
            buffer[0] = (byte)(0xA0 | reg); // Command : Repeated Byte protocol
             WriteReadI2C(1, 2, buffer);
             // Little-endian assembly: bytes 0x34, 0x12 give 0x1234 (4660).
             UInt16 retval = (UInt16)(buffer[0] + (buffer[1]<<8));
             return retval;
        }
        /// <summary>
        /// Reads one byte with no command byte sent first. It therefore returns whatever the device
        /// reports at its current position.
        /// </summary>
        public byte ReadRawByte()
        {       
             byte[] buffer = new byte[65];
             WriteReadI2C(0, 1, buffer);
             return buffer[0];
        }

        /// <summary>
        /// Sends a single byte with no register prefix. The test-mode, user-mode and
        /// interrupt-clear commands use this path.
        /// </summary>
        public bool WriteRawByte(byte wrdata)
        {
             byte[] buffer = new byte[65];
             buffer[0] = wrdata;
             return WriteReadI2C(1, 0, buffer);
        }

        /// <summary>
        /// Overwrites data[0] with the 0xA0 command and reads 32 bytes back into the caller's
        /// array, so data needs at least 32 elements.
        /// </summary>
        public void ReadReg32(byte[] data)
        {
             byte[] buffer = new byte[65];
             data[0] = 0xA0 ;
             WriteReadI2C(1, 32, data);
        }

        /// <summary>
        /// Read-modify-write that changes only the bits in mask and returns the value read back
        /// afterwards. Example: register holds 0xB5, mask 0x03, data 0x02. 0xB5 &amp; ~0x03 = 0xB4,
        /// then | 0x02 = 0xB6 is written. Register 15 reading 0xFF is handled specially: 0x20 is
        /// written first and 0x20 is used as the base instead of the read value.
        /// </summary>
        public byte WriteRegByte_Mask(byte reg, byte mask, byte data)
        {
             byte rdata = ReadRegByte(reg);
            if (reg == 15)  // this line is H3 because 15 is an impossible reg on C3
            {
                if (rdata == 0xFF)
                { 
                    // device reset do default init    
                    this.WriteRegByte(reg, 0x20); 
                    rdata = this.ReadRegByte(reg);
                    rdata = 0x20;
                }

            }

             rdata &= (byte)~mask;
             data &= mask;
             rdata |= data;
             WriteRegByte(reg, rdata);
             rdata = ReadRegByte(reg);
             return rdata;
        }

        /// <summary>
        /// Returns the register with the mask bits cleared rather than isolated. For example, 0xB6
        /// with mask 0x03 gives 0xB4.
        /// </summary>
        public byte ReadRegByte_Mask(byte reg, byte mask)
        {
             byte rdata = ReadRegByte(reg);
             rdata &= (byte)~mask;
             return rdata;
        }
        /// <summary>
        /// Sends raw command 0xE8 with no register byte. Set_User_Mode below sends 0xE9 the same
        /// way.
        /// </summary>
        public bool Set_Test_Mode()
        { 
             byte[] buffer = new byte[1];
             buffer[0] =0;
             return WriteRawByte(0xE8);
        }
        public bool Set_User_Mode()
        {
             byte[] buffer = new byte[1];
             buffer[0] = 0;
             return WriteRawByte(0xE9);
        }
        /// <summary>
        /// Puts StartAddress at buffer[0] and copies Wlen bytes after it, so Wlen + 1 bytes go to
        /// address 0x50. Data needs at least Wlen bytes, and Wlen can be at most 64 to fit the
        /// buffer.
        /// </summary>
        public bool WriteROM_I2C(byte StartAddress, byte Wlen, byte[] Data)
        {
            byte[] buffer = new byte[65];

            buffer[0] = StartAddress;

            for (int i = 0; i < Wlen; i++)
                buffer[i + 1] = Data[i];
            Wlen++;
            Last_Status = MB2_API.WriteReadI2C_HID((byte)0x50, Wlen, (byte)0, buffer, false);
            return Last_Status;
        }
        /// <summary>
        /// Data[0] is overwritten with StartAddress as the one-byte write. ReadLength bytes then
        /// come back into Data from index 0, so Data must hold at least ReadLength bytes.
        /// </summary>
        public bool ReadROM_I2C(byte StartAddress, byte ReadLength, ref byte[] Data)
        {
            Data[0] = (byte)StartAddress;
            Last_Status = MB2_API.WriteReadI2C_HID((byte)0x50, (byte)1, ReadLength, Data, false);
            return Last_Status;
        }

        public void Set_Bit1_Level(bool enable)
        {
            Last_Status = MB2_API.Set_Port_Bit1_Level(MB2_API.Active_Device.Port, enable);
        }

        /// <summary>
        /// Same call as Set_Bit1_Level, on the active device's port.
        /// </summary>
        public void Set_Port_Out_HID1(bool enable)
        {
            Last_Status = MB2_API.Set_Port_Bit1_Level(MB2_API.Active_Device.Port, enable);
        }

        public void SetLEDState(bool enable)
        {
            // Switches LED index 4 of the board through the HID LED call.
            Last_Status = MB2_API.Set_LED_HID(4, enable);
        }

        public bool WriteByteNoCmdI2C(byte Data)
        {
            byte[] buffer = new byte[65];

            buffer[0] = Data;

            // Uses the four-argument overload to write one byte (buffer[0]) with zero bytes read.
            // No register prefix is added.
            Last_Status = MB2_API.WriteReadI2C_HID((byte)0x01, (byte)0, buffer,false);

            return Last_Status;
        }
        /// <summary>
        /// Sends six register/value pairs to the device at address 35, each as a two-byte write.
        /// The order is kept as written. Last_Status holds only the result of the final write.
        /// </summary>
        public void Init_OpticalSwitch_White_LED()
        {
            byte[] buffer = new byte[65];        
            // Init Optical Switch    
            buffer[0] = 0;
            buffer[1] = 255; // ALL off
            Last_Status = MB2_API.WriteReadI2C_HID((byte)(35), (byte)2, (byte)0, buffer,false);
            buffer[0] = 6;
            buffer[1] = 255; // ALL Cont
            Last_Status = MB2_API.WriteReadI2C_HID((byte)(35), (byte)2, (byte)0, buffer,false);
            buffer[0] = 7;
            buffer[1] = 0;   // ALL common
            Last_Status = MB2_API.WriteReadI2C_HID((byte)(35), (byte)2, (byte)0, buffer,false);

            buffer[0] = 15;
            buffer[1] = 64;
            Last_Status = MB2_API.WriteReadI2C_HID((byte)(35), (byte)2, (byte)0, buffer,false);
            buffer[0] = 16;
            buffer[1] = 112;
            Last_Status = MB2_API.WriteReadI2C_HID((byte)(35), (byte)2, (byte)0, buffer,false);
            buffer[0] = 17;
            buffer[1] = 255;
            Last_Status = MB2_API.WriteReadI2C_HID((byte)(35), (byte)2, (byte)0, buffer,false);
        }

        /// <summary>
        /// Turns one bit of register 8 on or off while keeping the others. Example: LED 3 gives
        /// mask 0x08. If register 8 reads 0x05, On writes 0x0D. With 0x0D read, Off writes 0x05.
        /// LED values of 8 or more shift the bit out of the low byte, so the value read back is
        /// written unchanged.
        /// </summary>
        public void Set_OpticalSwitch_White_LED(int LED, bool On)
        {

            int LEDMask = 1;
            int Dummy = 1;
            // Convert LED number to bit mask
            for (int i = 0; i < LED; i++)
                LEDMask <<= 1;


            // Write the OpticalSwitch to HID/I2C
            byte[] buffer = new byte[65];

            // Init Optical Switch   
            buffer[0] = (byte)((byte)0x8);
            // The current bank is read first so that other LEDs keep their state. This read sets
            // Last_Status, which the write below then overwrites.
            Dummy = Read_OpticalSwitch_White_LED(0x8);
            // Set the Bit Bank
            if (On)
                LEDMask |= Dummy;
            else
                LEDMask = Dummy & ~LEDMask;
            buffer[1] = (byte)(LEDMask&0xff);

            Last_Status = MB2_API.WriteReadI2C_HID((byte)(35), (byte)2, (byte)0, buffer, false);
        }


        // read register   
        public byte Read_OpticalSwitch_White_LED(byte Register)
        {
            byte[] buffer = new byte[65];
            buffer[0] = (byte)(Register);
            Last_Status = MB2_API.WriteReadI2C_HID((byte)(35), (byte)1, (byte) 1,  buffer,false);

            return buffer[0];
        }
        /// <summary>
        /// Checks for a closed HID write handle first, because in that case Last_Status may no
        /// longer mean anything. Otherwise it reports false whenever the last recorded transfer
        /// failed. Only with Debug_Enabled does it show which of the protocol, receive or send
        /// flags is false.
        /// </summary>
        public bool Check_No_Error()
        {
            // first report if synthetic/critical failure
            if (MB2_API.MB2_HID.EVM_ID.HID_Handles.write.IsClosed)
            {
                if (Debug_Enabled)
                    MessageBox.Show("HID Write Error - Device Closed");
                return false;
            }
             // second, check last HID/I2C message status
            else if (!Last_Status)
            {
                if (Debug_Enabled) // show error only when enabled/debugging
                {
                    if (!MB2_API.Last_Message_Protocol_OK)
                        MessageBox.Show("HID Message Protocol Error");
                    if (!MB2_API.Last_Receive_Success)
                        MessageBox.Show("HID Message Receive Error");
                    if (!MB2_API.Last_Send_Success)
                        MessageBox.Show("HID Message Send Error");
                }
                return false;
            }

            else
                return true;
            
        }

          public byte Read_Gang()
        {
            return Read_Gang(MB2_API.Active_Device.Port, MB2_API.Active_Device.Flags.TI2CMux_Add);
        }
        /// <summary>
        /// Reads the mux's current byte at Mux_Add on the given port, with no write first. The
        /// transfer status is discarded and only the byte is returned.
        /// </summary>
        public byte Read_Gang(byte Port, byte Mux_Add) 
        {
           byte[] buffer = new byte[65];           
           bool Bus_Select_Attempt = MB2_API.WriteReadI2C_HID(Port, Mux_Add, (byte)0, (byte)1, buffer, false);

              return buffer[0];

        }

        public bool Select_Gang(int shift)
        {
            return Select_Gang(MB2_API.Active_Device.Port, MB2_API.Active_Device.Flags.TI2CMux_Add, shift);
        }

        /// <summary>
        /// Selects a single mux channel by writing 1 shifted left by shift: shift 0 gives 0x01,
        /// shift 7 gives 0x80. For shift 8 to 31 the byte is 0, so nothing is sent and false is
        /// returned. The mux is read back afterwards, but that value is not used. The result
        /// reflects only the write.
        /// </summary>
        public bool Select_Gang(byte Port, byte Mux_Add ,int shift)
        {
            bool Bus_Select_Attempt = false;
           
            byte[] buffer = new byte[65];

            byte cmd = (byte)(0x01 << shift); // Shift Register selecting I2C Bus HERE:

            buffer[0] = cmd;

            if (buffer[0] != 0) // do not send no-op
                Bus_Select_Attempt = MB2_API.WriteReadI2C_HID(Port, Mux_Add, (byte)1, (byte)0, buffer, false);

            byte data     = Read_Gang(Port, Mux_Add);

            return Bus_Select_Attempt;
        }

        public void GangReadI2C_Word_Mask(byte Register, UInt16[] prox, byte mask)
        {
            GangReadI2C_Word_Mask(MB2_API.Active_Device.Port, MB2_API.Active_Device.Flags.TI2CMux_Add, MB2_API.Active_Device.Address, Register, prox, mask);
        }

        // Read samesensor(PELNEZA_H1_I2C Address) in N proxmity boards
        public void GangReadI2C_Word_Mask(byte Port, byte Mux_Add, byte Address, byte Register, UInt16[] prox, byte mask)         
        {
            // Same 0xA0 prefix as ReadRegWord, for example register 0x14 becomes 0xB4.
            byte reg = (byte)(0xA0 | Register);
            UInt16 retval = 0;
            if (Embedded_Gang)
            {
                byte[] buffer = new byte[65];
                bool lstatus =  MB2_API.GangReadI2C_HID(mask, 1, Port, Mux_Add, Address, reg , 2, buffer);
                if (!lstatus)
                    return;
                for (int i = 0; i < 16; i += 2)
                {
                    retval = (UInt16)(buffer[i] + (buffer[i + 1] << 8));
                    // Readings are clamped to Gang_Max (1023, the 10-bit full scale); for example
                    // 0x0412 (1042) is stored as 1023.
                    if (retval > Gang_Max)
                        retval = Gang_Max;
                    prox[i / 2] = retval;
                }
            }
            else
            {
                if ((mask & 0x01) == 0x01) Read_Selected_Prox(Port, Mux_Add, Address, Register, 0, prox);
                if ((mask & 0x02) == 0x02) Read_Selected_Prox(Port, Mux_Add, Address, Register, 1, prox);
                if ((mask & 0x04) == 0x04) Read_Selected_Prox(Port, Mux_Add, Address, Register, 2, prox);
                if ((mask & 0x08) == 0x08) Read_Selected_Prox(Port, Mux_Add, Address, Register, 3, prox);
                if ((mask & 0x10) == 0x10) Read_Selected_Prox(Port, Mux_Add, Address, Register, 4, prox);
                if ((mask & 0x20) == 0x20) Read_Selected_Prox(Port, Mux_Add, Address, Register, 5, prox);
                if ((mask & 0x40) == 0x40) Read_Selected_Prox(Port, Mux_Add, Address, Register, 6, prox);
                if ((mask & 0x80) == 0x80) Read_Selected_Prox(Port, Mux_Add, Address, Register, 7, prox);
            }
        }
        // Read samesensor(PELNEZA_H1_I2C Address) in N proxmity boards
        public void Read_Selected_Prox(byte Port, byte Mux_Add, byte Address, byte Register, int i, UInt16[] prox)         
        {
            byte reg = (byte)(0xA0 | Register);
           byte[] buffer = new byte[65];
            Select_Gang(Port, Mux_Add, i);
            buffer[0] = reg;
            MB2_API.WriteReadI2C_HID(Port, Address, (byte)1, (byte)2, buffer, false);
            prox[i] = (UInt16)(buffer[0] + (buffer[1] << 8));
            if (prox[i] > Gang_Max)
                prox[i] = Gang_Max;  
        }

        /// <summary>
        /// Device variants use the active device's port. EVM variants use port 0.
        /// </summary>
        public bool Read_Device_LinkedList(ref byte entry, ref byte entries, ref String id) { return MB2_API.Read_LinkedList_HID(MB2_API.Active_Device.Port, ref entry, ref entries, ref id); }
        public bool Read_EVM_LinkedList   (ref byte entry, ref byte entries, ref String id) { return MB2_API.Read_LinkedList_HID((byte)0x00, ref entry, ref entries, ref id); }

        public bool Write_Device_LinkedList(ref byte entries, String id) { return MB2_API.Write_LinkedList_HID(MB2_API.Active_Device.Port, ref entries, id); }

        public bool Write_EVM_LinkedList   (ref byte entries, String id) { return MB2_API.Write_LinkedList_HID((byte)0x00, ref entries, id); }

        public bool Read_Device_LinkedList(ref byte entry, ref byte entries, ref byte length, byte[] data) { return MB2_API.Read_LinkedList_HID(MB2_API.Active_Device.Port, ref entry, ref entries, ref length, data); }

        public bool Read_EVM_LinkedList(ref byte entry, ref byte entries, ref byte length, byte[] data) { return MB2_API.Read_LinkedList_HID((byte)0x00, ref entry, ref entries, ref length, data); }

        public bool Write_Device_LinkedList(ref byte entries, byte length, byte[] data) { return MB2_API.Write_LinkedList_HID(MB2_API.Active_Device.Port, ref entries, length, data); }

        public bool Write_EVM_LinkedList(ref byte entries, byte length, byte[] data) { return MB2_API.Write_LinkedList_HID((byte)0x00, ref entries, length, data); }

        /// <summary>
        /// Erases the list on the given port. The EVM variant on the next line uses port 0.
        /// </summary>
        public bool Erase_Device_LinkedList(byte port) { return MB2_API.Erase_LinkedList_HID(port); }
        public bool Erase_EVM_LinkedList() { return MB2_API.Erase_LinkedList_HID(0); }
        /// <summary>
        /// Keeps entry 0 across an erase. It reads entry 0 into data before erasing. If the list
        /// had entries, it either rewrites that entry as it was (first byte at or below '9') or
        /// writes a fresh time-based number string. The else binds to the inner if, so an empty
        /// list is only erased. The return value is the erase result in the rewrite branch and the
        /// write result in the time branch.
        /// </summary>
        public bool LinkedList_Erase_Device_Passwords()
        {
            byte entry = 0;
            byte entries = 0;
            byte length = 0;
            byte[] data = new byte[65];
            Read_Device_LinkedList(ref entry, ref entries, ref length, data); // read pass0 into data buffer if available
            Boolean result = Erase_Device_LinkedList(MB2_API.Active_Device.Port);
            if (entries > 0)
                if (data[0] <= (byte)'9') // rewrite only for passwords starting with numbers
                    Write_Device_LinkedList(ref entries, length, data);
                else
                {
                    DateTime t = DateTime.Now;
                    DateTime e = new DateTime(2011, 04, 01, 0, 0, 0);
                    Int64 seconds = (t.Ticks - e.Ticks) / 10000;  // milliseconds since 1 April 2011
                    String time = seconds.ToString();
                    result = Write_Device_LinkedList(ref entries, time);
                }
            return result;
        }
        public bool LinkedList_Erase_Device_All() { return Erase_Device_LinkedList(MB2_API.Active_Device.Port); }
        /// <summary>
        /// Entry 0 is read only to learn the entry count, and only entries 1 to entries-1 are
        /// compared. A password equal to entry 0 is never matched. A failed first read returns
        /// false.
        /// </summary>
        public bool LinkedList_Check_Device_Password(String password)
        {
            String tempPW = "";
            String dummy = "";
            byte entry = 0;
            byte entries = 0;
            bool result = Read_Device_LinkedList(ref entry, ref entries, ref dummy); // entry 0 has the total arrays
            if (!result)
                return false;
            for (byte i = 1; i < entries; i++)
            {
                entry = i;
                result = Read_Device_LinkedList(ref entry, ref entries, ref tempPW);
                if (tempPW == password)
                    return true;
            }
            return false;
        }
       /// <summary>
       /// Takes a snapshot of all entries and erases the list, which keeps entry 0. It then re-adds
       /// every later entry that differs from remove, so all copies of remove are dropped. If the
       /// first read fails, pw stays null and nothing is erased.
       /// </summary>
       public void LinkedList_Remove_Device_Passwords(String remove)
        {
            String[] pw = null;
            byte numberOfPws = 0;
            LinkedList_Get_Device_Passwords(ref numberOfPws, ref pw);
            if (pw == null)
                return;
            LinkedList_Erase_Device_Passwords();
            for (byte i = 1; i < numberOfPws; i++)
            {
                if (pw[i]!= remove)
                    LinkedList_Add_Device_Password(pw[i]);
            }
        }
       /// <summary>
       /// Joins every entry, including entry 0, with "\n\r" after each one. If the count read
       /// fails, numberOfPws stays 0 and an empty string is returned.
       /// </summary>
       public String LinkedList_Get_Device_Passwords()
        {
            String[] pw = null;
            String tempPW = "";
            byte entry = 0;
            byte numberOfPws=0;
          LinkedList_Get_Device_Passwords(ref numberOfPws, ref pw);
          for (byte i = 0; i < numberOfPws; i++)
          {
              entry = i;
              tempPW += pw[i]+"\n\r";
          }
          return tempPW;
        }
       /// <summary>
       /// entries is reset to 0 before the read, so a failed read leaves the caller with 0 and pw
       /// unchanged. Otherwise the array is sized from the count reported with entry 0, and each
       /// slot is filled by reading that entry index.
       /// </summary>
       public void LinkedList_Get_Device_Passwords(ref byte entries, ref String[] pw)
        {
            byte entry = 0;
            entries = 0;
            String tempPW = "";
            bool result = Read_Device_LinkedList(ref entry, ref entries, ref tempPW); // entry 0 has the total arrays
            if (!result)
            {
                return;
            }

            pw = new String[entries];
            for (byte i = 0; i < entries; i++)
            {
                entry = i;
                Read_Device_LinkedList(ref entry, ref entries, ref pw[i]);
            }
        }
       /// <summary>
       /// Appends a password only after the entry-0 read succeeds and both limit checks pass.
       /// entries is passed by ref into the write, so the write sees the count that was just read.
       /// </summary>
       public bool LinkedList_Add_Device_Password(String password)
        {
            String tempPW = "";
            byte entry = 0;
            byte entries = 0;
            bool result = Read_Device_LinkedList(ref entry, ref entries, ref tempPW); // entry 0 has the total arrays
            if (!result)
                return false;
            else if (entry == 255)  // reading last entry
                return false;
            else if (entries == 255)  // not enough space in the linked list
                return false;
            else
            return Write_Device_LinkedList(ref entries, password);
        }

        /// <summary>
        /// Reads four bytes at offset 2 and assembles a little-endian Int32, then divides by 100.
        /// For example, bytes 0x39, 0x30, 0, 0 give 12345, which becomes 123.45. The result is
        /// cached in m_Last_Caliper. The read status is not checked.
        /// </summary>
        public double Read_Caliper()
        {
            // Convert to the system...
            byte RegOffset = 0x2;
            byte[] Data = new byte[65];
            bool lstatus = MB2_API.Read_Caliper_HID(RegOffset, Data);
            Int32 ucData;
            ucData = (Data[3] << 24) + (Data[2] << 16) + (Data[1] << 8) + Data[0] ;
            m_Last_Caliper = ((double) ucData)/100;
            return m_Last_Caliper;
        }
    }
}
