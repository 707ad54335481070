/*
 * Drives a color light sensor over I2C through inherited register read and write helpers, and
 * keeps the last known register values in the public Device cache. Nested parser classes wrap one
 * register byte each and expose its bit fields as masked, shifted properties, for decoding a byte
 * that was read or for composing one to write. Get_ methods read the chip and then update the
 * cache, and Set_ methods write first and then update it. Field setters such as Set_rGain do a
 * masked write and then re-read the register, so the cache matches the chip afterwards.
 * ALS_Time_us and Write_Control_Masked work from the cache, so an earlier Get or Set must have
 * loaded it.
 */
using System;

namespace LorviBex
{
    class cTCS3414_HAL : cMB2_API_I2C
    {
        // Implement Parsers for the control registers

        public class cRegParser
        {
            /// <summary>
            /// Holds one register byte; being a public field, direct writes skip the 8-bit masking
            /// that Contents and the constructors apply.
            /// </summary>
            public int reg;
            public int Contents
            { set { reg = value & 0xFF; } get { return reg; } }
        }
        /// <summary>
        /// Control layout: bits 5 and 4 are read-only status, and bits 1 and 0 are writable.
        /// </summary>
        public class cControlReg : cRegParser
        {
            // Constructor
            public cControlReg(int val) { reg = val & 0xFF; }
            // Readback only
            public int Intr { get { return ((reg & 32) >> 5); } }
            public int ADC_Valid { get { return ((reg & 16) >> 4); } }
            // Read/Write
            public int ADC_EN
            {
                // Clearing the bit before the OR lets a value of 0 actually turn it off; only the
                // value's low bit is used, so 2 leaves the bit clear while 3 sets it.
                set { reg = reg & ~(1 << 1); reg = reg | ((value & 1) << 1); }
                get { return (reg >> 1) & 1; }
            }
            public int Power
            {
                set { reg = reg & ~(1 << 0); reg = reg | (value & 1); }
                get { return (reg >> 0) & 1; }
            }
        }
        /// <summary>
        /// Timing layout: bit 6 is the sync edge, bits 5:4 the integration mode and bits 3:0 the
        /// parameter.
        /// </summary>
        public class cTimingReg : cRegParser
        {
            // Constructor
            public cTimingReg(int val) { reg = val & 0xFF; }
            // Readback
            public int Sync_Edge
            {
                set { reg = reg & ~(1 << 6); reg = reg | ((value & 1) << 6); }
                get { return (reg & (1 << 6)) >> 6; }
            }
            public int Integ_Mode
            {
                // Example: value 2 clears 0x30 and ORs in 0x20; value 5 is masked to 1 and gives
                // 0x10, leaving the other fields untouched.
                set { reg = reg & ~(3 << 4); reg = reg | ((value & 3) << 4); }
                get { return (reg & (3 << 4)) >> 4; }
            }
            public int Param
            {
                set { reg = reg & ~(15 << 0); reg = reg | ((value & 15) << 0); }
                get { return (reg & (15 << 0)) >> 0; }
            }
        }
        /// <summary>
        /// Interrupt layout: bit 6 stops on interrupt, bits 5:4 set the type and bits 2:0 the
        /// persistence; bit 3 and bit 7 are never touched.
        /// </summary>
        public class cInterruptReg : cRegParser
        {
            // Constructor
            public cInterruptReg(int val) { reg = val & 0xFF; }
            // Readback
            public int Intr_Stop
            {
                set { reg = reg & ~(1 << 6); reg = reg | ((value & 1) << 6); }
                get { return (reg & (1 << 6)) >> 6; }
            }
            public int Intr_Type
            {
                set { reg = reg & ~(3 << 4); reg = reg | ((value & 3) << 4); }
                get { return (reg & (3 << 4)) >> 4; }
            }
            public int Persist
            {
                set { reg = reg & ~(7 << 0); reg = reg | ((value & 7) << 0); }
                get { return (reg & (7 << 0)) >> 0; }
            }
        }
        /// <summary>
        /// Only the low two bits are read or written.
        /// </summary>
        public class cIntrSourceReg : cRegParser
        {
            // Constructor
            public cIntrSourceReg(int val) { reg = val & 0xFF; }
            // Readback
            public int Int_Source
            {
                set { reg = reg & ~(3 << 0); reg = reg | ((value & 3) << 0); }
                get { return (reg & (3 << 0)) >> 0; }
            }
        }
        /// <summary>
        /// PartNo is the upper nibble, so 0x10 gives 1; RevNo keeps bit 2 in place without shifting
        /// it, so it yields 0 or 4.
        /// </summary>
        public class cIDReg : cRegParser
        {
            // Constructor
            public cIDReg(int val) { reg = val & 0xFF; }
            // Readback
            public int PartNo { get { return ((reg & (15 << 4)) >> 4); } }
            public int RevNo { get { return ((reg & (1 << 2))); } }
        }
        /// <summary>
        /// Gain occupies bits 6:4 and Prescale bits 2:0.
        /// </summary>
        public class cGainReg : cRegParser
        {
            // Constructor
            public cGainReg(int val) { reg = val & 0xFF; }
            // Readback
            public int Gain
            {
                set { reg = reg & ~(7 << 4); reg = reg | ((value & 7) << 4); }
                get { return (reg & (7 << 4)) >> 4; }
            }
            public int Prescale
            {
                set { reg = reg & ~(7 << 0); reg = reg | ((value & 7) << 0); }
                get { return (reg & (7 << 0)) >> 0; }
            }
        }

        // Register Assignments
        static byte rCONTROL = 0x00;
        /// <summary>
        /// Register addresses passed to the inherited helpers; thresholds and data channels are
        /// stored as low/high byte pairs at consecutive addresses.
        /// </summary>
        static byte rTIMING = 0x01;
        static byte rINTERRUPT = 0x02;
        static byte rINTSOURCE = 0x03;
        static byte rID = 0x04;
        static byte rGAIN = 0x07;
        static byte rAILTL = 0x08;
        static byte rAILTH = 0x09;
        static byte rAIHTL = 0x0A;
        static byte rAIHTH = 0x0B;
        static byte rSMBUSBLOCKRD = 0x0F;
        static byte rDATA1LOW = 0x10;
        static byte rDATA1HIGH = 0x11;
        static byte rDATA2LOW = 0x12;
        static byte rDATA2HIGH = 0x13;
        static byte rDATA3LOW = 0x14;
        static byte rDATA3HIGH = 0x15;
        static byte rDATA4LOW = 0x16;
        static byte rDATA4HIGH = 0x17;

        // Define a structure to contain a storing device's parameters.
        public struct SensorData
        {
            /// <summary>
            /// Cached copy of the chip's registers, filled in only by this class's get and set
            /// methods.
            /// </summary>
            public Byte ControlReg;
            public Byte Timing;
            public Byte Interrupt;
            public Byte IntrSource;
            public Byte ID;
            public Byte GainReg;
            public UInt16 AILT;
            public UInt16 AIHT;
            public UInt16 Green;
            public UInt16 Red;
            public UInt16 Blue;
            public UInt16 Clear;
        };

        /// <summary>
        /// Public, so callers can read the cache directly, but it is only as current as the last
        /// call that touched each field.
        /// </summary>
        public SensorData Device;


        // Determine how long to wait for A/D conversion based on current sensor settings
        public UInt32 ALS_Time_us()
        {
            // Read the timing register contents
            int im, ip;
            // Built from the cached Timing byte with no chip read, so the result reflects the last
            // Get_Timing, Set_Timing or timing field setter.
            cTimingReg timing_reg = new cTimingReg(this.Device.Timing);
            im = timing_reg.Integ_Mode;
            ip = timing_reg.Param;

            // Example: Timing 0x01 gives mode 0 and parameter 1, which returns 100000 µs.
            if (im== 0)
            {
                if (ip== 0) return 12 * 1000;
                if (ip==1) return 100 * 1000;
                if (ip==2) return 400 * 1000;
            }
 
            // Any mode other than 0, and mode 0 with a parameter above 2, falls through to 500 ms.
            return (500 * 1000); 
        }
    
        // Register read
        public Byte Get_Control() 
        { 
            // Reads the chip and refreshes the cache, so later cache-based calls see this value.
            Device.ControlReg = ReadRegByte(rCONTROL); 
            return Device.ControlReg; 
        }
        public void Set_Control(Byte x) 
        { 
            // The cache is updated only after the write call returns.
            WriteRegByte(rCONTROL, x);
            Device.ControlReg = x;
        }
        public Byte Get_Timing() 
        { 
            Device.Timing = ReadRegByte(rTIMING);
            return Device.Timing; 
        }
        public void Set_Timing(Byte x) 
        { 
            WriteRegByte(rTIMING, x);
            Device.Timing = x;
        }
        public Byte Get_Interrupt() 
        { 
            Device.Interrupt = ReadRegByte(rINTERRUPT); 
            return Device.Interrupt; 
        }
        public void Set_Interrupt(Byte x) 
        { 
            WriteRegByte(rINTERRUPT, x);
            Device.Interrupt = x;
        }
        public Byte Get_IntrSource() 
        { 
            Device.IntrSource = ReadRegByte(rINTSOURCE); 
            return Device.IntrSource; 
        }
        public void Set_IntrSource(Byte x) 
        { 
            WriteRegByte(rINTSOURCE, x);
            Device.IntrSource = x;
        }
        public Byte Get_ID() 
        { 
            Device.ID = ReadRegByte(rID); 
            return Device.ID;
        }
        public Byte Get_GainReg() 
        { 
            Device.GainReg = ReadRegByte(rGAIN);
            return Device.GainReg; 
        }
        public void Set_GainReg(Byte x) 
        { 
            WriteRegByte(rGAIN, x);
            Device.GainReg = x;
        }
        public void Clear_ALS_Interrupt() 
        { 
            // Sends a single raw byte with no register address in front.
            WriteRawByte(0xE0); 
        }
        public Byte Clear_ALS_SMB_Interrupt() 
        {
            // The 65-byte buffer is filled in by the call below; its first byte is zeroed
            // beforehand and then returned.
            Byte[] rbuf = new Byte[65];
            rbuf[0] = 0;
            MB2_API.WriteReadI2C_HID((byte)0x0C, (byte)0x00, (byte)0x01, rbuf, false);
        
            return rbuf[0];
        }
        public UInt16 Get_ALS_Threshold_Lo() 
        { 
            // Reads the pair as one word, starting at its low-byte address.
            Device.AILT = ReadRegWord(rAILTL);
            return Device.AILT; 
        }
        public UInt16 Get_ALS_Threshold_Hi() 
        { 
            Device.AIHT = ReadRegWord(rAIHTL);
            return Device.AIHT; 
        }
        public void Set_ALS_Threshold(UInt16 hi, UInt16 lo) 
        { 
            Device.AIHT = hi; Device.AILT = lo;
            // Each threshold is split into low and high bytes, low first; for example, hi 0x1234
            // writes 0x34 to rAIHTL and 0x12 to rAIHTH.
            WriteRegByte(rAILTL, (Byte) (lo & 0xFF));
            WriteRegByte(rAILTH, (Byte) ((lo >> 8) & 0xFF));
            WriteRegByte(rAIHTL, (Byte) (hi & 0xFF));
            WriteRegByte(rAIHTH, (Byte) ((hi >> 8) & 0xFF));
        }
        /// <summary>
        /// These single-byte setters do not update Device.AILT or Device.AIHT.
        /// </summary>
        public void Set_AILTL(Byte x) 
        { 
            WriteRegByte(rAILTL, x);
        }
        public void Set_AILTH(Byte x) 
        { 
            WriteRegByte(rAILTH, x);
        }
        public void Set_AIHTL(Byte x) 
        { 
            WriteRegByte(rAIHTL, x);
        }
        public void Set_AIHTH(Byte x) 
        { 
            WriteRegByte(rAIHTH, x);
        }
        /// <summary>
        /// These byte reads go straight to the chip and leave the cache unchanged.
        /// </summary>
        public Byte Get_AILTL() 
        { 
            return ReadRegByte(rAILTL); 
        }
        public Byte Get_AILTH() 
        { 
            return ReadRegByte(rAILTH); 
        }
        public Byte Get_AIHTL() 
        { 
            return ReadRegByte(rAIHTL); 
        }
        public Byte Get_AIHTH() 
        { 
            return ReadRegByte(rAIHTH); 
        }
        public UInt16 Get_Clear() 
        { 
            // Channel mapping: Green is DATA1, Red DATA2, Blue DATA3 and Clear DATA4, each read as
            // a word from its low address.
            Device.Clear = ReadRegWord(rDATA4LOW); 
            return Device.Clear; 
        }
        public UInt16 Get_Red() 
        { 
            Device.Red = ReadRegWord(rDATA2LOW); 
            return Device.Red; 
        }
        public UInt16 Get_Green() 
        { 
            Device.Green = ReadRegWord(rDATA1LOW); 
            return Device.Green; 
        }
        public UInt16 Get_Blue() 
        { 
            Device.Blue = ReadRegWord(rDATA3LOW); 
            return Device.Blue; 
        }
        // Control register write
        private void Write_Control_Masked(Byte mask, Byte data)
        {
            Byte curr;
            // Starts from the cached control byte, not a fresh read, so a value left stale by a
            // missed Get_Control carries into the write.
            curr = Device.ControlReg;
            // Example: cache 0x03, mask 0x01, data 0 gives 0x02, clearing power and keeping ADC
            // enable.
            curr = (Byte)(curr & ~(mask));
            data = (Byte)(data & mask);
            curr = (Byte)(curr | data);
            Set_Control(curr);
        }
        public void Set_Power_On(Byte y)
        {
            Write_Control_Masked(0x01, y);
        }
        public void Set_ADC_Enable(Byte y)
        {
            // y is shifted into bit 1 before the 0x02 mask, so only y's low bit counts.
            Write_Control_Masked(0x02, (Byte)(y << 1));
        }

        // Convenience functions to read and modify the control register
        // Read the current control register state, modify the power 
        // on or ADC enable, then write the register
        public void Set_Control(Byte Power, Byte ADC)
        {
            // The whole byte is built from these two bits, so every other control bit is written
            // as 0.
            Byte power = (Byte)(Power & 0x01);
            Byte adc = (Byte)((ADC & 0x01) << 1);
            Byte final = (Byte)(adc | power);
            Set_Control(final);
            // Re-reads so the cache holds the chip's value, including its status bits.
            Get_Control();
        }

        
        public void Set_rGain(Byte gain)
        {
            // The gain is shifted into bits 6:4 and passed with mask 0x70, so gain 3 gives 0x30.
            WriteRegByte_Mask(rGAIN, 0x70, (Byte)(gain << 4));
            // Re-reads to bring the cache in line, since the masked write does not update Device
            // itself.
            Get_GainReg();
        }
        public void Set_rPreScale(Byte prescale)
        {
            WriteRegByte_Mask(rGAIN, 0x7, (Byte)(prescale << 0));
            Get_GainReg();
        }
        /// <summary>
        /// The timing setters shift each field into position (edge into bit 6, mode into bits 5:4,
        /// parameter into bits 3:0) and then refresh Device.Timing.
        /// </summary>
        public void Set_SyncEdge(Byte edge)
        {
            WriteRegByte_Mask(rTIMING, 0x40, (Byte)(edge << 6));
            Get_Timing();
        }
        public void Set_IntegMode(Byte mode)
        {
            WriteRegByte_Mask(rTIMING, 0x30, (Byte)(mode << 4));
            Get_Timing();
        }
        public void Set_IntegParam(Byte param)
        {
            WriteRegByte_Mask(rTIMING, 0xF, (Byte)(param << 0));
            Get_Timing();
        }
        /// <summary>
        /// The interrupt setters follow the same pattern with masks 0x40, 0x30 and 0x07 and then
        /// refresh Device.Interrupt.
        /// </summary>
        public void Set_StopOnIntr(Byte stop)
        {
            WriteRegByte_Mask(rINTERRUPT, 0x40, (Byte)(stop << 6));
            Get_Interrupt();
        }
        public void Set_IntrMode(Byte mode)
        {
            WriteRegByte_Mask(rINTERRUPT, 0x30, (Byte)(mode << 4));
            Get_Interrupt();
        }
        public void Set_Persist(Byte persist)
        {
            WriteRegByte_Mask(rINTERRUPT, 0x7, (Byte)(persist << 0));
            Get_Interrupt();
        }

        public void SetColorLEDState(bool enable)
        {                    
            // Passes the flag to an inherited bit-level call and changes no register or cache
            // here.
            Set_Bit1_Level(enable);
        }
        
    }
}
