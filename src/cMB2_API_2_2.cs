using System;
using System.Windows.Forms;


namespace LorviBex
{
    public class cMB2_API_2_2
    {
        // Master API crosses the interface between the API_HID class and the DLL Wrapper
        // However, some of the operations are still performed in the top level class
        public cMB2_API_HID MB2_HID;
        /// <summary>
        /// Port and Address here are the defaults used by the overloads that don't take them, and
        /// by GangWriteI2C_HID.
        /// </summary>
        public sSensor_ID Active_Device; //contains port and address for the Device currently in use

        public cMB2_API_2_2()
        {
            // The class constructor instantiates the API_HID class.
            MB2_HID = new cMB2_API_HID(); // instantiate class
        }

        // sets the active device to the incoming device
        public void Set_Device_ID(sSensor_ID sensor_id)
        {
            Active_Device = sensor_id;
        }

        //=================================================================
        // Ops found in API_HID Class, uses the class member
        //=================================================================
        public bool Init_HID(sEVM_ID evm_id)
        {
            // When no HID board was found the HID layer is never initialised and false is
            // returned.
            if (!evm_id.EVM_HID_Found)
                return false;

            MB2_HID.Init_HID(evm_id);

            return true;
        }

        //Clear API structure for use with a new Device
        public void Clear_Active_Device()
        {
            Active_Device.PartName = "Unknown";
            Active_Device.Port = 0;
            Active_Device.Address = (byte)0x00;
            // 
            Active_Device.Flags.Found = true;
            Active_Device.Flags.Check_PartName = false;
            Active_Device.Flags.TI2CMux = false;
            Active_Device.Flags.Shark = false;

            Active_Device.Flags.TCS3772 = false;
            Active_Device.Flags.TCS3472 = false;
            Active_Device.Flags.TCS3771t = false;
            Active_Device.Flags.TCS3771 = false;
            Active_Device.Flags.TCS3471 = false;

            Active_Device.Flags.TSL2771 = false;
            Active_Device.Flags.TSL2571 = false;
            Active_Device.Flags.TSL2671 = false;
            Active_Device.Flags.TSL2772 = false;
            Active_Device.Flags.TSL2572 = false;
            Active_Device.Flags.TSL2672 = false;

            Active_Device.Flags.TMD2771 = false;
            Active_Device.Flags.TMD2571 = false;
            Active_Device.Flags.TMD2671 = false;
            Active_Device.Flags.TMD2772 = false;
            Active_Device.Flags.TMD2572 = false;
            Active_Device.Flags.TMD2672 = false;

            Active_Device.Flags.TSL2581 = false;
            Active_Device.Flags.TSL4531 = false;            

            Active_Device.Flags.EVM2 = false;

            Active_Device.Flags.TCS3414 = false;

            Active_Device.Flags.TMD3782 = false;  
        }


        //Once the API_HID classes is instantiated with the rxmsf and txmsg
        //pointers, create an API_HID message to the target I2C instance
        public bool WriteReadI2C_HID(byte Address, byte Wlen, byte Rlen, byte[] Data, bool Concatenate = false)
        {
            return (WriteReadI2C_HID(Active_Device.Port, Address, Wlen, Rlen, Data, Concatenate));
        }
        public bool WriteReadI2C_HID(byte Wlen, byte Rlen, byte[] Data, bool Concatenate = false)
        {
            return (WriteReadI2C_HID(Active_Device.Port, Active_Device.Address, Wlen, Rlen, Data, Concatenate));
        }
        /// <summary>
        /// Data carries the Wlen write bytes in and the Rlen read bytes out, so it must hold at
        /// least the larger of the two. Write bytes start at txmsg[8], so Wlen can be at most 57 in
        /// the 65-byte buffer. Read bytes start at rxmsg[7], so Rlen can be at most 58.
        /// </summary>
        public bool WriteReadI2C_HID(byte Port, byte Address, byte Wlen, byte Rlen, byte[] Data, bool Concatenate = false)
        {
            // HID Object
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            // The counter is a byte and wraps from 255 to 0. Check_Sequence only compares this
            // single byte.
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = (byte)(0x10 + Port); 
            // Concatenate selects command 0x11 instead of 0x10. All other fields stay the same.
            if(!Concatenate)
                txmsg[4] = 0x10; //writeReadI2c PWR_ON
            else
                txmsg[4] = 0x11; //writeReadI2c PWR_ON

            // I2C Operation
            txmsg[5] = Address;
            txmsg[6] = Rlen;
            txmsg[7] = Wlen;
            for (int i = 0; i < Wlen; i++)
            {
                txmsg[i + 8] = Data[i];
            }

            // Message operation
            if (!Send_Receive_Check_HID_Message()) 
                return false;

            // Copy Read Data to pointer Data
            for (int i = 0; i < Rlen; i++)
            {
                // These bytes are copied only after the full send, receive, sequence and protocol
                // check has succeeded. On failure Data keeps its written bytes.
                Data[i] = rxmsg[i + 7];
            }

            return true;
        }

        // HID message operation
        public bool Send_Receive_Check_HID_Message()
        {
            // The three flags are reset first so callers can tell afterwards which stage failed.
            // Get_Demo_Version relies on this.
            Last_Send_Success = false;
            Last_Receive_Success = false;
            Last_Message_Protocol_OK = false;

            if (!Send_HID_Message()) 
                return false;
            if (!Receive_HID_Message()) 
                return false;
            if (!Check_Sequence()) 
                return false;
            if (!Check_Protocol()) 
                return false;
            return true;
        }
        public bool Send_HID_Message()
        {
            Last_Send_Success = MB2_HID.Send_HID_Message(txmsg);
            return Last_Send_Success;
        }
        public bool Receive_HID_Message()
        {
            Last_Receive_Success = MB2_HID.Receive_HID_Message(ref rxmsg);
            return Last_Receive_Success;
        }

        // Check the message protocol before completing the transaction with the host
        public bool Check_Protocol()
        { 
            // A reply with 0x81 in byte 1 is a protocol-error reply: the message got through but
            // the board rejected it.
            if (rxmsg[1] == 0x81)
            {
                Last_Message_Protocol_OK = false;
                return false;
            }
            else
            {
                Last_Message_Protocol_OK = true;
                return true;
            }
        }

        // Keep receiving until the reply carries the sequence number of the sent message
        public bool Check_Sequence()
        {
            // Replies whose sequence byte doesn't match are discarded one by one. The loop ends
            // only on a match or on a receive failure, so it has no count limit.
            if (txmsg[2] != rxmsg[2])
            {
                if (MB2_HID.HID_Debug_Msg_Enabled)
                    MessageBox.Show("Message Sequence Error");

                do
                {
                    Last_Receive_Success = MB2_HID.Receive_HID_Message(ref rxmsg);
                    if (!Last_Receive_Success)
                        return false;
                } while (txmsg[2] != rxmsg[2]);
            }

            return true;
        }

        public byte[] txmsg = new byte[65];
        public byte[] rxmsg = new byte[65];

        public bool Last_Send_Success = false;
        public bool Last_Receive_Success = false;
        public bool Last_Message_Protocol_OK = false;

        public bool InvertPowerLED = false;
        public bool NewConfigMsgFmt = false;
        public bool NeedToCheckVersion = true;

        private byte command_number = 0x00;


        public bool GangReadI2C_HID(byte Mask, byte Delay, byte Port, byte MuxAdd, byte Address, byte Command, byte Rlen, byte[] Data)
        {
            // HID Object
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = (byte)(0x10 + Port); 

            // Command 0x83 reads through the I2C mux at MuxAdd, using Mask and the delay set on
            // the next line.
            txmsg[4] = 0x83; //gangReadI2c Mux PWR_ON

            txmsg[5] = MuxAdd;
            txmsg[6] = Mask;
            txmsg[7] = Delay;   //  us

            // I2C Operation
            txmsg[8] = Address;
            txmsg[9] = Rlen;
            // The write length is fixed at 1 here, so only the single Command byte is written
            // before the read.
            txmsg[10] = 0x01;
            txmsg[11] = Command;

            // Message operation
            if (!Send_Receive_Check_HID_Message())
                return false;

            // Copy Read Data to pointer Data from 10
            for (int i = 0; i < 16; i++)
            {
                // Sixteen bytes are always copied, whatever Rlen is, so Data must hold at least
                // 16.
                Data[i] = rxmsg[i + 10];
            }

            return true;
        }

        // version checking
        public bool Get_FW_Version(ref string str)
        {
            str = "FW_Version Error";

            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x00;
            txmsg[4] = 0x00;

            if (!Send_Receive_Check_HID_Message())
                return false;

            // Bytes 5, 6 and 7 are shown as major.minor.build. For example, 1, 0, 14 gives "FW Ver
            // 1.0.14".
            Version ver = new Version(rxmsg[5], rxmsg[6], rxmsg[7]);
            str = "FW Ver " + ver.ToString();

            if (NeedToCheckVersion)
            {
                // The feature checks use only bytes 6 and 7 as major.minor. For example, 1, 0, 14
                // gives iver 0.14, which switches on both the inverted power LED and the new
                // config format (0.12 or higher).
                Version iver = new Version(rxmsg[6], rxmsg[7]);
                if (iver >= new Version(0, 14))
                    InvertPowerLED = true;
                else
                    InvertPowerLED = false;

                if (iver >= new Version(0, 12))
                    NewConfigMsgFmt = true;
                else
                    NewConfigMsgFmt = false;
            }

            // This is reached only after a successful reply. A failed query returns earlier, so
            // the check is retried on the next LED or direction call.
            NeedToCheckVersion = false;
            
            return true;
        }
        public bool Get_EVM_Version(ref string str)
        {
            str = "Get_EVM_Version Error";

            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x00;
            txmsg[4] = 0x01;

            if (!Send_Receive_Check_HID_Message())
                return false;

            // The whole 65-byte reply is decoded, then the 5 header bytes are dropped and 26
            // characters are kept. The result is reply bytes 5 to 30, including any trailing NUL
            // bytes.
            str = System.Text.Encoding.ASCII.GetString(rxmsg);
            str = str.Remove(0, 5);
            str = str.Remove(26);
            return true;
        }
        public bool Get_Demo_Version(ref string str)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x00;
            txmsg[4] = 0x02; 

            if (!Send_Receive_Check_HID_Message())
            {
                // A reply that arrived but was a protocol error gives an empty string. This keeps
                // a board that doesn't know this command apart from a communication failure.
                if (Last_Send_Success && Last_Receive_Success && !Last_Message_Protocol_OK)
                    str = "";
                else
                    str = "Demo_Ver Error";
                return false;
            }

            str = String.Format("Demo Ver {0}.{1}.{2}", rxmsg[5], rxmsg[6], rxmsg[7]);
            return true;
        }

        //Port scan updated so it send back the number of elements as well
        public bool Port_Scan(byte port, byte[] data)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = (byte)(0x10 + port); 
            txmsg[4] = 0x02;

            if (!Send_Receive_Check_HID_Message())
                return false;

            // data[0] is the element count from the board, capped at 60. Entries 1 to count-1
            // mirror rxmsg[6] onward, so data needs room for up to 60 bytes.
            data[0] = rxmsg[5];

            if (data[0] >= 60)
                data[0] = 60;

            for (int i = 1; i < data[0]; i++)
            {
                data[i] = rxmsg[5 + i];
            }

            return true;
        }


        // Set LED 
        public bool Set_LED_HID(byte led, bool state)
        {
            string str;
            // The firmware version is fetched first so that InvertPowerLED is known before the
            // level byte is built.
            if(NeedToCheckVersion)
            {
                str = "";
                Get_FW_Version(ref str);
            }

            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x14;
            txmsg[4] = 0x21;
            txmsg[5] = led;
            txmsg[6] = 0x00; //unused
            // newer firmware inverts the power LED level
            if (led == 4 && InvertPowerLED)
                state = !state;

            if (state)
                txmsg[7] = 0x01;
            else
                txmsg[7] = 0x00;

            return Send_Receive_Check_HID_Message();
        }

        //=================================================================
        // Lower level HID Ops
        //=================================================================

        //Sets the Port Bit 1 to OUTPUT, then sets the level according to the variable state (bool)
        //state:: TRUE: Sets Output value to 1, PORT BIT 1 is now INPUT
        //        FALSE: Sets Output value to 0, PORT BIT 1 is now OUTPUT
        public bool Set_Port_Bit1_Level(byte port, bool state)
        {
            // True does not drive the line. It only turns bit 7 into an input. False makes bit 7
            // an output and writes 0. Bit 7 is fixed here.
            if (state)
                return (Set_Bit1_In(port));
            else
            {
                //Potential time delay where spi mode might be incorrectly sampled
                Set_Bit1_Out(port);
                return (Set_Port_Bit_Level(port, 0x07, state));
            }
        }

        // Set Pin Level - must setup direction first
        public bool Set_Port_Bit_Level(byte port, byte bit, bool level)
        {
            //Set to Output and Write Bit Level
            Set_Bit1_Out(port); //set to output

            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x21;
            txmsg[5] = bit;
            txmsg[6] = 0x00; //unused

            if (level)
                txmsg[7] = 0x01;
            else
                txmsg[7] = 0x00;

            return Send_Receive_Check_HID_Message();
        }

        public bool Set_Port_Bit_Level2(byte port, byte bit, bool level)
        {
            //Write Bit Level
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x21;
            txmsg[5] = bit;
            txmsg[6] = 0x00; //unused

            if (level)
                txmsg[7] = 0x01;
            else
                txmsg[7] = 0x00;

            return Send_Receive_Check_HID_Message();
        }



        // Set Port Bit Configuration
        // port: 0, 1, 2
        // dir: INPUT, OUTPUT
        // bit: 0-7
        // type: OPEN-DRAIN, PUSH-PULL
        // PU: OPEN, CLOSED (pull-up resistor)
        public bool Set_Bit_Config(byte port, byte dir, byte bit, byte type, byte PU)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x20;
            txmsg[5] = bit;
            txmsg[6] = dir;
            txmsg[7] = type;
            txmsg[8] = PU;
            txmsg[9] = 0;

            return Send_Receive_Check_HID_Message();
        }

        // Get Port Bit Level 
        public bool Get_Port_Bit_Level(byte port, byte bit, out bool level)
        {
            bool ret;
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x21;
            txmsg[5] = (byte)bit;
            // Byte 6 = 0x01 turns command 0x21 into a read of the pin. Set_Port_Bit_Level sends
            // 0x00 here to write.
            txmsg[6] = 0x01;
            txmsg[7] = 0x00;

            ret = Send_Receive_Check_HID_Message();

            // level is taken from rxmsg even when the transaction failed, so it is only meaningful
            // when true is returned.
            level = (rxmsg[7] == 1);
            return ret;
        }

        // Configure pin as Input
        public bool Set_Bit1_In(byte port)
        {
            return (Set_Port_Bit_Dir(port, 0x07, true));
        }

        // Configure pin as Output
        public bool Set_Bit1_Out(byte port)
        {
            return (Set_Port_Bit_Dir(port, 0x07, false));
        }
        
        // Configure port input (true) / output (false)
        public bool Set_Port_Bit_Dir(byte port, byte bit, bool input)
        {
            string str;
            // The firmware version must be known before the message is built, because
            // NewConfigMsgFmt decides the message length.
            if(NeedToCheckVersion)
            {
                str = "";
                Get_FW_Version(ref str);
            }

            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = (byte)(0x10 + port);
            txmsg[4] = 0x20;
            txmsg[5] = bit;

            if (input)
                txmsg[6] = 0x00;
            else
                txmsg[6] = 0x01;

            txmsg[7] = 0x00;
            txmsg[8] = 0x00;

            // Newer firmware (0.12 or higher) takes two more zero bytes in the config message.
            if(NewConfigMsgFmt)
            {
                txmsg[9] = 0x00;
                txmsg[10] = 0x00;
            }

            return Send_Receive_Check_HID_Message();
        }

        // Set LED Color (1 byte color)
        public bool Set_LED_Color8_HID(byte color)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            //EVM2 PIC
            txmsg[3] = 0x20;
            txmsg[4] = 0x00;

            txmsg[5] = (byte)color;

            return Send_Receive_Check_HID_Message();
        }

        public bool Set_LCD_HID(byte line, string msg)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x25; //Hard coding to LCD port
            txmsg[4] = line; //Line on LCD Screen

            int i;
            //Load string msg to API MSG
            for (i = 0; i < msg.Length; i++)
            {
                // Each character is truncated to its low byte. The copy stops at an embedded NUL
                // or at the end of msg. A terminator is always written at i + 5, so msg may hold
                // at most 59 characters before the buffer index overflows.
                txmsg[i + 5] = (byte)msg[i];
                if (msg[i] == 0x00)
                    break;
            }

            txmsg[i + 5] = 0;

            return Send_Receive_Check_HID_Message();
        }

        //String length <= 56
        //String must only contain ASCII 7-bit characters
        //Returns the number of entries on the table
        public bool Write_LinkedList_HID(byte port, ref byte entries, string s)
        {
            int i = 0;
            byte[] data = new byte[65];

            // 56 characters, starting at txmsg[7], fit in the report and match the read-side cap
            // in Read_LinkedList_HID.
            if (s.Length > 56)
                return false;

            byte length = (byte)s.Length;
            for (i = 0; i < length; i++) data[i] = (byte)s[i];

            return Write_LinkedList_HID(port, ref entries, length, data);
        }

        public bool Write_LinkedList_HID(byte port, ref byte entries, byte length, byte[] data)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x31;
            txmsg[4] = port;
            txmsg[5] = 0x03;
            txmsg[6] = length;
            for (int i = 0; i < length; i++)
                txmsg[7 + i] = data[i];

            bool ret = Send_Receive_Check_HID_Message();

            // The board echoes the length in byte 6. A mismatch counts as failure, even if the
            // transaction itself passed.
            if (rxmsg[6] != txmsg[6])
                return false;

            // The returned count is the number of entries after the write.
            entries = rxmsg[7];

            return ret;
        }

        public bool Read_LinkedList_HID(byte port, ref byte entry, ref byte entries, ref string s)
        {
            byte[] data = new byte[65];
            byte length = 0;
            bool ret = Read_LinkedList_HID(port, ref entry, ref entries, ref length, data);
            s = System.Text.Encoding.ASCII.GetString(data);
            // data is a full 65-byte buffer, so the decoded string is cut to the reported length,
            // which is capped at 56.
            s = s.Remove(length);

            return ret;
        }

        public bool Read_LinkedList_HID(byte port, ref byte entry, ref byte entries, ref byte length, byte[] data)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x31;
            txmsg[4] = port;
            txmsg[5] = 0x02;
            txmsg[6] = entry;

            if (!Send_Receive_Check_HID_Message())
                return false;

            //if Read_Dead, return false
            if (rxmsg[4] == 0xFF)
                return false;

            length = rxmsg[8];

            // The length is capped so the copy from rxmsg[9] stays inside both the 65-byte reply
            // and the callers' buffers.
            if (length > 56)
                length = 56;

            for (int j = 0; j < length; j++)
                data[j] = rxmsg[9 + j];

            entry = rxmsg[6];
            entries = rxmsg[7];
            return true;
        }

        //A return value of false suggests no linked list was abailable to erase
        public bool Erase_LinkedList_HID(byte port)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x31;
            txmsg[4] = port;
            txmsg[5] = 0x04;
            // The command carries the word "Erase" in bytes 6 to 10 along with the erase
            // subcommand 0x04.
            txmsg[6] = 0x45;	// "E
            txmsg[7] = 0x72;	// r
            txmsg[8] = 0x61;	// a
            txmsg[9] = 0x73;	// s
            txmsg[10] = 0x65;	// e

            return Send_Receive_Check_HID_Message();
        }


        public bool Read_Memory_HID(byte port, ref byte length, byte add_msb, byte add_lsb, byte[] data)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x30;
            txmsg[4] = port;
            txmsg[5] = 0x02;
            txmsg[6] = length;
            // The address goes out LSB first, although the parameters are in MSB, LSB order.
            txmsg[7] = add_lsb;
            txmsg[8] = add_msb;

            if (!Send_Receive_Check_HID_Message())
                return false;

            //if Read_Dead, return false
            if (rxmsg[3] == 0xFF)
                return false;

            // The returned length is capped at 56, the most that copying from rxmsg[9] can
            // supply, and data must be large enough for that length.
            length = rxmsg[6];
            if (length > 56)
                length = 56;
            for (int j = 0; j < length; j++)
                data[j] = rxmsg[9 + j];

            return true;
        }

        // Set Caliper 
        // port: 0, 1, 2
        public bool Set_Caliper_HID(byte port)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x21;
            txmsg[4] = port;	
            txmsg[5] = 0x00;

            if (!Send_Receive_Check_HID_Message())
                return false;

            if (rxmsg[3] == 0xFF)
                return false;

            // Byte 6 echoes the caliper state. Set and Start succeed only on 1, Stop only on 0.
            if (rxmsg[6] == 1)
                return true;
            else
                return false;
        }

        // Start Caliper 
        public bool Start_Caliper_HID(byte port)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x21;
            txmsg[4] = port;
            txmsg[5] = 0x01;
            txmsg[6] = 0x01;

            if (!Send_Receive_Check_HID_Message())
                return false;

            if (rxmsg[3] == 0xFF)
                return false;

            if (rxmsg[6] == 1)
                return true;
            else
                return false;
        }

        // Stop Caliper 
        public bool Stop_Caliper_HID(byte port)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x21;
            txmsg[4] = port;
            txmsg[5] = 0x01;
            txmsg[6] = 0x00;

            if (!Send_Receive_Check_HID_Message())
                return false;

            if (rxmsg[3] == 0xFF)
                return false;

            if (rxmsg[6] == 0)
                return true;
            else
                return false;
        }

        // Read Caliper counts 
        public bool Read_Caliper_HID(byte port, byte[] data)
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x21;
            txmsg[4] = port;	
            txmsg[5] = 0x02;

            if (!Send_Receive_Check_HID_Message())
                return false;

            if (rxmsg[3] == 0xFF)
                return false;

            // The count is returned as four raw reply bytes. Their ordering is left to the caller.
            for (int i = 0; i < 4; i++)
                data[i] = rxmsg[6 + i];

            return true;
        }
        
        // Gang Write I2C - Uses TI MUX
        public bool GangWriteI2C_HID(byte Mask, byte Delay, byte Wlen, byte[] Data)
        {
            // HID Object
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            txmsg[2] = command_number++; // sequence number
            // Port, mux address and device address all come from Active_Device, so Set_Device_ID
            // must be called first.
            txmsg[3] = (byte)(0x10 + Active_Device.Port);
            txmsg[4] = 0x82; //GangWrite PWR_ON

            // I2C Operation
            txmsg[5] = Active_Device.Flags.TI2CMux_Add;
            txmsg[6] = Mask;
            txmsg[7] = Delay;
            txmsg[8] = Active_Device.Address;
            txmsg[9] = 0x00;
            txmsg[10] = Wlen;

            for (int i = 0; i < Wlen; i++)
            {
                // Data starts at txmsg[11], so Wlen can be at most 54 in the 65-byte buffer.
                txmsg[i + 11] = Data[i];
            }

            // Message operation
            if (!Send_Receive_Check_HID_Message())
                return false;

            return true;
        }

        // used for the illegal command test
        public bool Illegal_Command_Test()
        {
            txmsg[0] = 0x00; // Report ID unused
            txmsg[1] = 0x01; // unused
            // One sequence number is used for all three probes below, because the counter is not
            // advanced between them.
            txmsg[2] = command_number++; // sequence number
            txmsg[3] = 0x00; //command
            txmsg[4] = 0x02; 

            // Message operation
            if (!Illegal_Command_Check())
                return false;
            // Byte 4 = 0xFF is the expected marker in a protocol-error reply.
            if (rxmsg[4] != 0xFF)
                return false;

            txmsg[3] = 0x01; //Port
            if (rxmsg[3] != 0xFF)
                return false;
            if (!Illegal_Command_Check())
                return false;

            // Command byte 0x0A is outside the command range used by this class, so a protocol
            // error is expected.
            txmsg[3] = 0x0A;  //Command out of expected Range
            if (!Illegal_Command_Check())
                return false;
            if (rxmsg[3] != 0xFF)
                return false;

            return true;
        }

        /// <summary>
        /// This works like Send_Receive_Check_HID_Message but reverses the protocol test: success
        /// means the board answered with the 0x81 error reply.
        /// </summary>
        public bool Illegal_Command_Check()
        {
            Last_Send_Success = false;
            Last_Receive_Success = false;
            Last_Message_Protocol_OK = false;

            if (!Send_HID_Message())
                return false;
            if (!Receive_HID_Message())
                return false;
            if (!Check_Sequence())
                return false;

            // Expect a Protocol Error reply
            if (rxmsg[1] != 0x81)
            {
                Last_Message_Protocol_OK = false;
                return false;
            }
            else
            {
                Last_Message_Protocol_OK = true;
                return true;
            }
        }        
    }
}
