/*
 * Controls a sensor with separate colour and proximity halves at two I2C addresses, keeping an
 * in-memory shadow copy of every configuration register. Each Set_ method changes one bit field in
 * the matching shadow object, copies the value into the public Device struct, and writes the whole
 * register byte. Fields that share that register are re-sent from the shadow, not read back, and
 * Get_ methods return the shadow rather than querying the device. Init probes both addresses with
 * retries and then calls Reset, which zeros and writes every register. Get_Data reads the raw
 * colour channels and proximity byte and derives lux and colour temperature from them.
 */
using System;
using System.Windows.Forms;

namespace LorviBex
{
    public class cCM36651_Hal : cMB2_API_I2C
    {
        static byte CSAddr = 0x18;  //color sensor address 0x30>>1
        static byte PSAddr = 0x19;  //proximity sensor address 0x32>>1
        /// <summary>
        /// Only Clear_SMB_Interrupt uses this address, reading one byte from it.
        /// </summary>
        static byte ARAddr = 0x0C;  //alert response address

        //register addresses
        static byte rCS_CONF1 = 0x0;      //color sensor registers
        static byte rCS_CONF2 = 0x01;
        static byte rALS_WH_M = 0x02;
        static byte rALS_WH_L = 0x03;
        static byte rALS_WL_M = 0x04;
        static byte rALS_WL_L = 0x05;
        static byte rCS_CONF3 = 0x06;

        static byte rPS_CONF1 = 0x0;      //prox. sensor registers
        static byte rPS_THD = 0x01;
        static byte rPS_CANC = 0x02;
        static byte rPS_CONF2 = 0x03;

        /// <summary>
        /// Shadow registers, one object per device register; every setter edits one of these and
        /// then sends its full byte.
        /// </summary>
        private cCS_CONF1_REG mCS_CONF1;
        private cCS_CONF2_REG mCS_CONF2;
        private cALS_WH_M_REG mALS_WH_M;
        private cALS_WH_L_REG mALS_WH_L;
        private cALS_WL_M_REG mALS_WL_M;
        private cALS_WL_L_REG mALS_WL_L;
        private cCS_CONF3_REG mCS_CONF3;
        private cPS_CONF1_REG mPS_CONF1;
        private cPS_THD_REG mPS_THD;
        private cPS_CANC_REG mPS_CANC;
        private cPS_CONF2_REG mPS_CONF2;

        /// <summary>
        /// Both arrays are indexed by the 2-bit ALS_IT setting (0–3); ALS_IntegTime2ms clamps into
        /// the first, and CalcLux indexes the second directly.
        /// </summary>
        public int[] ALS_IntegTime = { 80, 160, 320, 640 };
        public double[] ALS_Sensitivity = { .18, .088, .044, .022 };

        /// <summary>
        /// Holds one 8-bit register value and reads or writes bit fields inside it by mask and
        /// shift.
        /// </summary>
        public class cRegParser
        {
            int reg;

            /// <summary>
            /// The setter keeps only the low 8 bits, so 0x1A5 is stored as 0xA5; every derived
            /// register class writes through this property.
            /// </summary>
            public int Contents { get { return reg; } set { reg = 0xFF & value; } }

            public byte ByteValue { get { return(byte) reg; } set { reg = (int)value; } }

            /// <summary>
            /// Clears the masked bits, then ORs in the shifted value trimmed to the mask. With reg
            /// 0x31, SetField(2, 0x30, 4) gives 0x01 | 0x20 = 0x21. A value too wide for its field
            /// is cut: SetField(5, 0x30, 4) stores only 0x10, a field value of 1.
            /// </summary>
            public void SetField(int value, int mask, int shift)
            {
                reg = (reg & ~mask) | ((value << shift) & mask);
            } 

            /// <summary>
            /// Inverse of SetField: with reg 0x21, GetField(0x30, 4) returns 2.
            /// </summary>
            public int GetField(int mask, int shift)
            {
                return (reg & mask) >> shift;
            }
        }

        /// <summary>
        /// Bits 5–4 hold ALS_PERS, bit 1 ALS_INT_EN and bit 0 CS_SD; the other bits stay zero as
        /// long as only these setters change the register after construction or Reset.
        /// </summary>
        protected class cCS_CONF1_REG : cRegParser
        {
            public cCS_CONF1_REG(int _value) {Contents = _value;}

            public void Reset() { Contents = 0; }
            
            public int ALS_PERS { get { return GetField(0x30, 4); } set { SetField(value, 0x30, 4); } }
            public int ALS_INT_EN { get { return GetField(0x02, 1); } set { SetField(value, 0x02, 1); } }
            public int CS_SD { get { return GetField(0x01, 0); } set { SetField(value, 0x01, 0); } }
        } // cCS_CONF1_REG

        /// <summary>
        /// Bit 6 holds CS_Mode and bits 5–4 hold CS_CH.
        /// </summary>
        protected class cCS_CONF2_REG : cRegParser
        {
            public cCS_CONF2_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }

            public int CS_Mode { get { return GetField(0x40, 6); } set { SetField(value, 0x40, 6); } }
            public int CS_CH { get { return GetField(0x30, 4); } set { SetField(value, 0x30, 4); } }
        } // cCS_CONF2_REG

        /// <summary>
        /// Whole-byte register holding the high byte of the 16-bit high threshold; Set_ALS_WH fills
        /// it with hi / 256.
        /// </summary>
        protected class cALS_WH_M_REG : cRegParser 
        {
            public cALS_WH_M_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }

            public int ALS_WH { get { return Contents; } set { Contents = value; } }
        }  // cALS_WH_M_REG

        /// <summary>
        /// Low byte of the high threshold, filled with hi % 256.
        /// </summary>
        protected class cALS_WH_L_REG : cRegParser
        {
            public cALS_WH_L_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }

            public int ALS_WH { get { return Contents; } set { Contents = value; } }
        }  // cALS_WH_L_REG

        /// <summary>
        /// High byte of the 16-bit low threshold, filled by Set_ALS_WL with lo / 256.
        /// </summary>
        protected class cALS_WL_M_REG : cRegParser
        {
            public cALS_WL_M_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }

            public int ALS_WL { get { return Contents; } set { Contents = value; } }
        }  // cALS_WL_M_REG

        /// <summary>
        /// Low byte of the low threshold, filled with lo % 256.
        /// </summary>
        protected class cALS_WL_L_REG : cRegParser
        {
            public cALS_WL_L_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }

            public int ALS_WL { get { return Contents; } set { Contents = value; } }
        }  // cALS_WL_L_REG

        /// <summary>
        /// Four 2-bit fields: R_IT in bits 7–6, ALS_IT in 5–4, B_IT in 3–2 and W_IT in 1–0.
        /// </summary>
        protected class cCS_CONF3_REG : cRegParser
        {
            public cCS_CONF3_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }


            public int R_IT { get { return GetField(0xC0, 6); } set { SetField(value, 0xC0, 6); } }
            public int ALS_IT { get { return GetField(0x30, 4); } set { SetField(value, 0x30, 4); } }
            public int B_IT { get { return GetField(0x0C, 2); } set { SetField(value, 0x0C, 2); } }
            public int W_IT { get { return GetField(0x03, 0); } set { SetField(value, 0x03, 0); } }
        }//cCS_CONF3_REG

        /// <summary>
        /// Bits 7–6 PS_DR, 5–4 PS_IT, 3–2 PS_PERS, bit 1 PS_INT_EN and bit 0 PS_SD.
        /// </summary>
        protected class cPS_CONF1_REG : cRegParser
        {
            public cPS_CONF1_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }

            public int PS_DR { get { return GetField(0xC0, 6); } set { SetField(value, 0xC0, 6); } }
            public int PS_IT { get { return GetField(0x30, 4); } set { SetField(value, 0x30, 4); } }
            public int PS_PERS { get { return GetField(0x0C, 2); } set { SetField(value, 0x0C, 2); } }
            public int PS_INT_EN { get { return GetField(0x02, 1); } set { SetField(value, 0x02, 1); } }
            public int PS_SD { get { return GetField(0x01, 0); } set { SetField(value, 0x01, 0); } }
        }  // cPS_CONF1_REG

        /// <summary>
        /// Whole-byte register; a threshold above 255 keeps only its low byte.
        /// </summary>
        protected class cPS_THD_REG : cRegParser
        {
            public cPS_THD_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }

            public int PS_TH { get { return Contents; } set { Contents = value; } }
        }  // cPS_THD_REG

        protected class cPS_CANC_REG : cRegParser
        {
            public cPS_CANC_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }

            public int PS_CAN { get { return Contents; } set { Contents = value; } }
        }  // cPS_CANC_REG

        /// <summary>
        /// Single-bit fields at bits 4, 2, 1 and 0; the remaining bits stay zero.
        /// </summary>
        protected class cPS_CONF2_REG : cRegParser
        {
            public cPS_CONF2_REG(int _value) { Contents = _value; }

            public void Reset() { Contents = 0; }

            public int PS_MS { get { return GetField(0x10, 4); } set { SetField(value,0x10,4); } }
            public int PS_DIR_INT { get { return GetField(0x04, 2); } set { SetField(value, 0x04, 2); } }
            public int PS_SMART_PERS { get { return GetField(0x02, 1); } set { SetField(value, 0x02, 1); } }
            public int PS_HYS { get { return GetField(0x01, 0); } set { SetField(value, 0x01, 0); } }
        }  // cPS_CONF2_REG

        /// <summary>
        /// Copies what callers passed to the Set_ methods, cast to byte or ushort but not masked to
        /// the field width. Set_ALS_PERS(5) therefore stores 5 here while the register field holds
        /// 1, so the Get_ methods and these fields can disagree.
        /// </summary>
        public struct SensorData
        { 
            public byte CS_SD;          //shutdown
            public byte ALS_INT_EN;     //alert response enable
            public byte ALS_PERS;       //alert persistence
            public byte CS_Mode;        //color sensor mode
            public byte CS_CH;          //color sensor channels 
            public ushort ALS_WH;        //alert high threshold
            public ushort ALS_WL;        //alert low threshold
            public byte R_IT;           //red channel integration time
            public byte ALS_IT;         //white/green channel integration time
            public byte B_IT;           //blue channel integration time
            public byte W_IT;           //window time between samples
            public byte PS_DR;          //IR LED LED drive current
            public byte PS_IT;          //proximity pulse width
            public byte PS_PERS;        //persistence count for proximity
            public byte PS_INT_EN;      //proximity alert response enable
            public byte PS_SD;          //proximity sensor shutdown
            public byte PS_TH;          //proximity threshold
            public byte PS_CAN;         //subtraction value for proximity offset
            public byte PS_MS;          //proximity mean time duty
            public byte PS_DIR_INT;     //proximity interrupt direction
            public byte PS_SMART_PERS;  //proximity smart persistence
            public byte PS_HYS;         //proximity hysteresis

            //raw data values
            public ushort DataR;
            public ushort DataG;
            public ushort DataB;
            public ushort DataW;
            /// <summary>
            /// Recomputed by CalcLux and CalcCT on every colour read, using the stored DataG, DataW
            /// and ALS_IT.
            /// </summary>
            public double Lux;
            public double CT;

            /// <summary>
            /// Last byte returned by Read_PS_Byte.
            /// </summary>
            public byte DataPS;
        }  // SensorData
        /// <summary>
        /// Because Device is a struct, copying it into a variable takes a snapshot that later reads
        /// and setters do not update.
        /// </summary>
        public SensorData Device;

        //constructor
        public cCM36651_Hal()
        {
            // Every shadow starts at zero; nothing reaches the device until Init, Reset or a
            // setter writes it.
            mCS_CONF1 = new cCS_CONF1_REG(0);
            mCS_CONF2 = new cCS_CONF2_REG(0);
            mALS_WH_M = new cALS_WH_M_REG(0);
            mALS_WH_L = new cALS_WH_L_REG(0);
            mALS_WL_M = new cALS_WL_M_REG(0);
            mALS_WL_L = new cALS_WL_L_REG(0);
            mCS_CONF3 = new cCS_CONF3_REG(0);

            mPS_CONF1 = new cPS_CONF1_REG(0);
            mPS_THD = new cPS_THD_REG(0);
            mPS_CANC = new cPS_CANC_REG(0);
            mPS_CONF2 = new cPS_CONF2_REG(0);
        }

        /// <summary>
        /// Probes each sensor by writing 0 to its first configuration register, up to ten tries per
        /// address, with a Clear_SMB_Interrupt read between failed tries. Reset runs even when a
        /// probe gave up.
        /// </summary>
        public void Init(bool gain, double mpy, uint IT)
        {
            int retries = 10;

            //initialize the color sensor
            while (retries > 0)
            {
                Write_Command(CSAddr, rCS_CONF1, 0);
                if (Last_Status)
                    break;
                Clear_SMB_Interrupt();
                retries--;
            }
            // A successful write breaks out with retries still at 1 or more, so 0 here means all
            // ten writes failed; the message box blocks until the user dismisses it.
            if (retries == 0) MessageBox.Show("Error initializing color sensor.");
            //initialize the proximity sensor
            retries = 10;
            while (retries > 0)
            {
                Write_Command(PSAddr, rPS_CONF1, 0);
                if (Last_Status)
                    break;
                Clear_SMB_Interrupt();
                retries--;
            }
            if (retries == 0) MessageBox.Show("Error initializing proximity sensor.");

            //reset the device to default settings
            Reset();

        } //Init

        /// <summary>
        /// Sends a two-byte write (register index, then data) with a read length of 0, and records
        /// the result in Last_Status.
        /// </summary>
        public void Write_Command(byte add, byte cmd, byte data)
        {
            byte[] buffer = new byte[65];

            buffer[0] = cmd;
            buffer[1] = data;

            Last_Status = MB2_API.WriteReadI2C_HID(add, 2, 0, buffer, false);

        } // Write_Command

        /// <summary>
        /// Writes the channel index as a one-byte command and reads two bytes, then combines
        /// packet[0] as the low byte and packet[1] as the high byte: bytes 0x34, 0x12 give 0x1234.
        /// </summary>
        public UInt16 Read_CS_Word(int ch)
        {
            byte[] packet = new byte[65];

            packet[0] = (byte)ch;
            Last_Status = MB2_API.WriteReadI2C_HID(CSAddr, 1, 2, packet, true);

            return (UInt16)((packet[1] << 8) | packet[0]);
        }  // Read_CS_Word

        /// <summary>
        /// Same two-byte read and byte order, but with no command byte written first.
        /// </summary>
        public UInt16 Read_CS_Word()
        {
            byte[] packet = new byte[65];

            Last_Status = MB2_API.WriteReadI2C_HID(CSAddr, 0, 2, packet, true);

            return (UInt16)((packet[1] << 8) | packet[0]);
        }  // Read_CS_Word

        /// <summary>
        /// Reads one byte from the proximity address with no command byte.
        /// </summary>
        public byte Read_PS_Byte()
        {
            byte[] packet = new byte[65];

            Last_Status = MB2_API.WriteReadI2C_HID(PSAddr, 0, 1, packet, false);

            return packet[0];
        }  // Read_PS_Byte

        /// <summary>
        /// Reads one byte from the alert response address and returns it; Init calls this between
        /// failed probe writes.
        /// </summary>
        public byte Clear_SMB_Interrupt()
        {
            byte[] packet = new byte[65];

            packet[0] = 0;
            Last_Status = MB2_API.WriteReadI2C_HID(ARAddr, 0, 1, packet, false);

            return packet[0];
        }  // Clear_SMB_Interrupt

        /// <summary>
        /// The whole CONF1 byte is sent, so ALS_INT_EN and ALS_PERS are re-sent from the shadow
        /// with their last set values. Every setter below follows this pattern for its own
        /// register.
        /// </summary>
        public void Set_CS_SD(int sd)
        {
            Device.CS_SD = (byte)sd;

            mCS_CONF1.CS_SD = sd;
            Write_Command(CSAddr, rCS_CONF1, mCS_CONF1.ByteValue);
        } // Set_CS_SD
        /// <summary>
        /// Returns the masked shadow field, not a value read from the device.
        /// </summary>
        public int Get_CS_SD() { return mCS_CONF1.CS_SD; }

        public void Set_ALS_INT_EN(int en)
        {
            Device.ALS_INT_EN = (byte)en;

            mCS_CONF1.ALS_INT_EN = en;
            Write_Command(CSAddr, rCS_CONF1, mCS_CONF1.ByteValue);
        }  // Set_ALS_INT_EN
        public int Get_ALS_INT_EN() { return mCS_CONF1.ALS_INT_EN; }

        public void Set_ALS_PERS(int pers)
        {
            Device.ALS_PERS = (byte)pers;
            
            mCS_CONF1.ALS_PERS = pers;
            Write_Command(CSAddr, rCS_CONF1, mCS_CONF1.ByteValue);
        }  // Set_ALS_PERS
        public int Get_ALS_PERS() { return mCS_CONF1.ALS_PERS; }

        public void Set_CS_Mode(int mode)
        {
            Device.CS_Mode = (byte)mode;

            mCS_CONF2.CS_Mode = mode;
            Write_Command(CSAddr, rCS_CONF2, mCS_CONF2.ByteValue);
        } // Set_CS_Mode
        public int Get_CS_Mode() { return mCS_CONF2.CS_Mode; }

        public void Set_CS_CH(int ch)
        {
            Device.CS_CH = (byte)ch;

            mCS_CONF2.CS_CH = ch;
            Write_Command(CSAddr, rCS_CONF2, mCS_CONF2.ByteValue);
        } // Set_CS_CH
        public int Get_CS_CH() { return mCS_CONF2.CS_CH; }

        /// <summary>
        /// Splits the threshold into two register bytes and writes the high byte first: 1000
        /// becomes 3 (1000 / 256) and 232 (1000 % 256). A value above 65535 keeps only the low byte
        /// of hi / 256.
        /// </summary>
        public void Set_ALS_WH(int hi)
        {
            Device.ALS_WH = (ushort)hi;

            mALS_WH_M.ALS_WH = hi / 256;
            mALS_WH_L.ALS_WH = hi % 256;
            Write_Command(CSAddr, rALS_WH_M, mALS_WH_M.ByteValue);
            Write_Command(CSAddr, rALS_WH_L, mALS_WH_L.ByteValue);
        } // Set_ALS_WH
        /// <summary>
        /// Rebuilds the value from the shadows: 3 * 256 + 232 = 1000.
        /// </summary>
        public int Get_ALS_WH() { return mALS_WH_M.ALS_WH*256 + mALS_WH_L.ALS_WH;}

        /// <summary>
        /// Same split and write order as Set_ALS_WH, applied to the low-threshold pair.
        /// </summary>
        public void Set_ALS_WL(int lo)
        {
            Device.ALS_WL = (ushort)lo;

            mALS_WL_M.ALS_WL = lo / 256;
            mALS_WL_L.ALS_WL = lo % 256;
            Write_Command(CSAddr, rALS_WL_M, mALS_WL_M.ByteValue);
            Write_Command(CSAddr, rALS_WL_L, mALS_WL_L.ByteValue);
        } // Set_ALS_WL
        public int Get_ALS_WL(){ return mALS_WL_M.ALS_WL*256 + mALS_WL_L.ALS_WL; }

        /// <summary>
        /// R_IT, ALS_IT, B_IT and W_IT all share CONF3, so each of these setters re-sends the other
        /// three fields.
        /// </summary>
        public void Set_R_IT(int time)
        {
            Device.R_IT = (byte)time;

            mCS_CONF3.R_IT = time;
            Write_Command(CSAddr, rCS_CONF3, mCS_CONF3.ByteValue);
        } // Set_R_IT
        public int Get_R_IT() { return mCS_CONF3.R_IT; }

        /// <summary>
        /// CalcLux indexes the four-entry ALS_Sensitivity array with Device.ALS_IT, so only 0–3
        /// keeps colour reads from throwing IndexOutOfRangeException.
        /// </summary>
        public void Set_ALS_IT(int time)
        {
            Device.ALS_IT = (byte)time;

            mCS_CONF3.ALS_IT = time;
            Write_Command(CSAddr, rCS_CONF3, mCS_CONF3.ByteValue);
        } // Set_ALS_IT
        public int Get_ALS_IT() { return mCS_CONF3.ALS_IT; }

        public void Set_B_IT(int time)
        {
            Device.B_IT = (byte)time;

            mCS_CONF3.B_IT = time;
            Write_Command(CSAddr, rCS_CONF3, mCS_CONF3.ByteValue);
        } // Set_B_IT
        public int Get_B_IT() { return mCS_CONF3.B_IT; }

        public void Set_W_IT(int time)
        {
            Device.W_IT = (byte)time;

            mCS_CONF3.W_IT = time;
            Write_Command(CSAddr, rCS_CONF3, mCS_CONF3.ByteValue);
        } // Set_W_IT
        public int Get_W_IT() { return mCS_CONF3.W_IT; }

        /// <summary>
        /// PS_DR, PS_IT, PS_SD, PS_INT_EN and PS_PERS all share PS_CONF1, so each of these setters
        /// re-sends the other four fields.
        /// </summary>
        public void Set_PS_DR(int ratio)
        {
            Device.PS_DR = (byte)ratio;

            mPS_CONF1.PS_DR = ratio;
            Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
        } // Set_PS_DR
        public int Get_PS_DR() { return mPS_CONF1.PS_DR; }

        public void Set_PS_IT(int time)
        {
            Device.PS_IT = (byte)time;
            mPS_CONF1.PS_IT = time;
            Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
        } // Set_PS_IT
        public int Get_PS_IT() { return mPS_CONF1.PS_IT; }

        public void Set_PS_SD(int sd)
        {
            Device.PS_SD = (byte)sd;

            mPS_CONF1.PS_SD = sd;
            Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);

        } // Set_PS_SD
        public int Get_PS_SD() { return mPS_CONF1.PS_SD; }

        public void Set_PS_INT_EN(int en)
        {
            Device.PS_INT_EN = (byte)en;

            mPS_CONF1.PS_INT_EN = en;
            Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
        } // Set_PS_INT_EN
        public int Get_PS_INT_EN() { return mPS_CONF1.PS_INT_EN; }

        public void Set_PS_PERS(int pers)
        {
            Device.PS_PERS = (byte)pers;

            mPS_CONF1.PS_PERS = pers;
            Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
        } // Set_PS_PERS
        public int Get_PS_PERS() { return mPS_CONF1.PS_PERS; }

        /// <summary>
        /// Whole-byte write; Device.PS_TH and the register both keep only the low 8 bits.
        /// </summary>
        public void Set_PS_TH(int thresh)
        {
            Device.PS_TH = (byte)thresh;
            mPS_THD.PS_TH = thresh;
            Write_Command(PSAddr, rPS_THD, mPS_THD.ByteValue);
        } // Set_PS_TH
        public int Get_PS_TH() { return mPS_THD.PS_TH; }

        public void Set_PS_CAN(int level)
        {
            Device.PS_CAN = (byte)level;
            mPS_CANC.PS_CAN = level;
            Write_Command(PSAddr, rPS_CANC, mPS_CANC.ByteValue);
        }  // Set_PS_CAN
        public int Get_PS_CAN() { return mPS_CANC.PS_CAN; }

        /// <summary>
        /// PS_MS, PS_DIR_INT, PS_SMART_PERS and PS_HYS share PS_CONF2 and are re-sent together by
        /// each of these setters.
        /// </summary>
        public void Set_PS_MS(int sel)
        {
            Device.PS_MS = (byte)sel;
            mPS_CONF2.PS_MS = sel;
            Write_Command(PSAddr, rPS_CONF2, mPS_CONF2.ByteValue);
        } //Set_PS_MS
        public int Get_PS_MS() { return mPS_CONF2.PS_MS; }

        public void Set_PS_DIR_INT(int en)
        {
            Device.PS_DIR_INT = (byte)en;

            mPS_CONF2.PS_DIR_INT = en;
            Write_Command(PSAddr, rPS_CONF2, mPS_CONF2.ByteValue);
        }  // Set_PS_DIR_INT
        public int Get_PS_DIR_INT() { return mPS_CONF2.PS_DIR_INT; }

        public void Set_PS_SMART_PERS(int en)
        {
            Device.PS_SMART_PERS = (byte)en;

            mPS_CONF2.PS_SMART_PERS = en;
            Write_Command(PSAddr, rPS_CONF2, mPS_CONF2.ByteValue);
        } // Set_PS_SMART_PERS
        public int Get_PS_SMART_PERS() { return mPS_CONF2.PS_SMART_PERS; }

        public void Set_PS_HYS(int steps)
        {
            Device.PS_HYS = (byte)steps;

            mPS_CONF2.PS_HYS = steps;
            Write_Command(PSAddr, rPS_CONF2, mPS_CONF2.ByteValue);
        } // Set_PS_HYS
        public int Get_PS_HYS() { return mPS_CONF2.PS_HYS; }

        /// <summary>
        /// Zeros every shadow, writes all eleven registers (seven colour, four proximity), then
        /// clears Device, including the last readings. Last_Status reflects only the final write.
        /// </summary>
        public void Reset()
        {
            mCS_CONF1.Reset();
            mCS_CONF2.Reset();
            mALS_WH_M.Reset();
            mALS_WH_L.Reset();
            mALS_WL_M.Reset();
            mALS_WL_L.Reset();
            mCS_CONF3.Reset();

            mPS_CONF1.Reset();
            mPS_THD.Reset();
            mPS_CANC.Reset();
            mPS_CONF2.Reset();

            Write_Command(CSAddr, rCS_CONF1, mCS_CONF1.ByteValue);
            Write_Command(CSAddr, rCS_CONF2, mCS_CONF2.ByteValue);
            Write_Command(CSAddr, rALS_WH_M, mALS_WH_M.ByteValue);
            Write_Command(CSAddr, rALS_WH_L, mALS_WH_L.ByteValue);
            Write_Command(CSAddr, rALS_WL_M, mALS_WL_M.ByteValue);
            Write_Command(CSAddr, rALS_WL_L, mALS_WL_L.ByteValue);
            Write_Command(CSAddr, rCS_CONF3, mCS_CONF3.ByteValue);

            Write_Command(PSAddr, rPS_CONF1, mPS_CONF1.ByteValue);
            Write_Command(PSAddr, rPS_THD, mPS_THD.ByteValue);
            Write_Command(PSAddr, rPS_CANC, mPS_CANC.ByteValue);
            Write_Command(PSAddr, rPS_CONF2, mPS_CONF2.ByteValue);

            Device.CS_SD = 0;
            Device.ALS_INT_EN = 0;
            Device.ALS_PERS = 0;
            Device.CS_Mode = 0;
            Device.CS_CH = 0;
            Device.ALS_WH = 0;
            Device.ALS_WL = 0;
            Device.R_IT = 0;
            Device.ALS_IT = 0;
            Device.B_IT = 0;
            Device.W_IT = 0;
            Device.PS_DR = 0;
            Device.PS_IT = 0;
            Device.PS_PERS = 0;
            Device.PS_INT_EN = 0;
            Device.PS_SD = 0;
            Device.PS_TH = 0;
            Device.PS_CAN = 0;
            Device.PS_MS = 0;
            Device.PS_DIR_INT = 0;
            Device.PS_SMART_PERS = 0;
            Device.PS_HYS = 0;
            Device.DataR = 0;
            Device.DataG = 0;
            Device.DataB = 0;
            Device.DataW = 0;
            Device.Lux = 0;
            Device.CT = 0;
            Device.DataPS = 0;
        }  // Reset

        /// <summary>
        /// Reads the colour channels, then the proximity byte; each read updates Device.
        /// </summary>
        public void Get_Data()
        {
            Get_CS_Data();
            Get_PS_Data();
        } // Get_Data

        /// <summary>
        /// Reads channels 0–3 into red, green, blue and white, then derives lux and colour
        /// temperature from these fresh values.
        /// </summary>
        public void Get_CS_Data()
        {
            Device.DataR = Read_CS_Word(0);
            Device.DataG = Read_CS_Word(1);
            Device.DataB = Read_CS_Word(2);
            Device.DataW = Read_CS_Word(3);
            Device.Lux = CalcLux(Device.ALS_IT, Device.DataG, Device.DataW);
            Device.CT = CalcCT(Device.DataR, Device.DataG, Device.DataB, Device.DataW);
        } // Get_CS_Data

        /// <summary>
        /// Clamps cmd to 0–3, reads that one channel, and recomputes lux and colour temperature
        /// from it plus the last stored values of the other three channels.
        /// </summary>
        public ushort Get_CS_Data(int cmd)
        {
            if (cmd < 0) cmd = 0;
            if (cmd > 3) cmd = 3;
            ushort retval = Read_CS_Word(cmd);
            switch (cmd)
            { 
                case 0: Device.DataR = retval; break;
                case 1: Device.DataG = retval; break;
                case 2: Device.DataB = retval; break;
                case 3: Device.DataW = retval; break;
            }

            Device.Lux = CalcLux(Device.ALS_IT, Device.DataG, Device.DataW);
            Device.CT = CalcCT(Device.DataR, Device.DataG, Device.DataB, Device.DataW);

            return retval;   
        } // Get_CS_Data
        
        public byte Get_PS_Data()
        {
            Device.DataPS = Read_PS_Byte();
            return Device.DataPS;
        }  // Get_PS_Data

        /// <summary>
        /// Uses the green/white ratio to choose a multiplier, then returns green * sensitivity *
        /// multiplier / ratio, which equals white * sensitivity * multiplier. With green 500, white
        /// 1000 and als_it 0, the ratio is 0.5, the multiplier is 2.61 * 0.5 − 0.98 = 0.325, and
        /// the result is 500 * 0.18 * 0.325 / 0.5 = 58.5.
        /// </summary>
        public double CalcLux(int als_it, int green, int white)
        {
            double ret_val = 0.0;
            double ratio = 0.0, mpy =0.0;
            ratio = ((double)green / (double)white);

            // With white 0 and green above 0, the ratio is infinity, giving 1.39702 and a result
            // of 0. With green 0, the ratio is 0 or NaN, every comparison fails, the last branch
            // runs and the result is NaN.
            if (ratio > 0.9) mpy = 1.39702;
            else if (ratio >= 0.5 && ratio <= 0.9)  mpy = 2.61 * ratio - 0.98;
            else mpy = 0.32519;


            ret_val = (green * ALS_Sensitivity[als_it] * mpy) / ratio;

            return ret_val;
        } // CalcLux

        public double CalcCT(int red, int green, int blue, int white)
        {
            double ret_val = 0.0;
            //CCT(R) = (Red -Blue + (Green*0.4))/Green
            //CCT = 2900 * CCT(R)^-0.53 , if 0.85 <= CCT(R) <= 1.40, green/white < 0.5
            //CCT = 2500 * CCT(R)^-0.53, if 0.15 <= CCT(R) <= 0.85, green/white > 0.9
            //CCT = 2700 * CCT(R)^-1.126, if 0.4 <= CCT(R) <= 1.1, 0.5 <= green/white <= 0.9

            double ratio = 0.0, value = 0.0;
            // The bands select on green/white. In the first two bands, an out-of-range value is
            // replaced by one fixed endpoint. In the middle band, an out-of-range value uses the
            // 2900 formula with the unclamped value, and Math.Pow returns NaN for a negative
            // value.
            ratio = (double)green/(double)white;
            // Example: red 600, green 500, blue 400, white 1000 gives ratio 0.5 and value 200 /
            // 500 + 0.4 = 0.8, so the middle band yields 2700 * 0.8^−1.126, about 3470.
            value = (double)(red - blue) / (double)green + 0.4;
            
            if (ratio < 0.5)
            {
                if (value >= 0.85 && value <= 1.4)
                    ret_val = 2900 * Math.Pow(value, -0.53);
                else
                    ret_val = 2900 * Math.Pow(1.4, -0.53);
            }
            else if (ratio > 0.9)
            {
                if (value >= 0.15 && value <= 0.85)
                    ret_val = 2500 * Math.Pow(value, -0.53);
                else
                    ret_val = 2500 * Math.Pow(0.15, -0.53);
            }
            else
            {
                if (value >= 0.4 && value <= 1.1)
                    ret_val = 2700 * Math.Pow(value, -1.126);
                else
                    ret_val = 2900 * Math.Pow(value, -0.53);
            }

            return ret_val;
        }  // CalcCT

        /// <summary>
        /// Clamps the setting to 0–3 before indexing, so −1 maps to 80 and 7 maps to 640.
        /// </summary>
        public int ALS_IntegTime2ms(int it_setting)
        {
            if (it_setting < 0) it_setting = 0;
            if (it_setting > 3) it_setting = 3;
            return ALS_IntegTime[it_setting];
        }  // ALS_IntegTime2ms

        /// <summary>
        /// Rounds up to the next available time: 100 ms gives setting 1 (160 ms), anything 80 or
        /// below gives 0, and anything above 320 gives 3.
        /// </summary>
        public int ms2ALS_IntegTime(int ms)
        {
            int ret_val = 3;
            if (ms <= 80) ret_val = 0;
            else if (ms <= 160) ret_val = 1;
            else if (ms <= 320)ret_val = 2;
            return ret_val;
        }  // ms2ALS_IntegTime

        /// <summary>
        /// Doubles per step: 0, 1 and 2 map to 1, 2 and 4, and any other value, negatives included,
        /// maps to 8.
        /// </summary>
        public int CS_PERS2Count(int pers)
        {
            int ret_val;
            switch(pers)
            {
                case 0: ret_val = 1; break;
                case 1: ret_val = 2; break;
                case 2: ret_val = 4; break;
                default: ret_val = 8; break;
            }
            return ret_val;
        }  // CS_PERS2Count

        /// <summary>
        /// Rounds up to the next power-of-two count: 3 gives setting 2 (count 4), any count of 1 or
        /// less gives 0, and anything above 4 gives 3.
        /// </summary>
        public int Count2CS_PERS(int count)
        {
            int ret_val = 3;
            if (count <= 1) ret_val = 0;
            else if (count <= 2) ret_val = 1;
            else if (count <= 4) ret_val = 2;
            return ret_val;
        }  // Count2CS_PERS

        /// <summary>
        /// Linear mapping: the setting is clamped to 0–3 and the count is setting + 1, so the range
        /// is 1–4.
        /// </summary>
        public int ps_pers2Count(int pers)
        {
            if (pers < 0) pers = 0;
            if (pers > 3) pers = 3;

            return pers + 1;
        }  // ps_pers2Count

        /// <summary>
        /// Inverse of ps_pers2Count, clamped to 0–3: a count of 0 gives 0 and a count of 10 gives
        /// 3.
        /// </summary>
        public int Count2PS_PERS(int count)
        {
            int ret_val = count - 1;

            if (ret_val < 0) ret_val = 0;
            if (ret_val > 3) ret_val = 3;

            return ret_val;

        }  // Count2PS_PERS

    }  // cCM36651_Hal
}
