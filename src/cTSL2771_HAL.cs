/*
 * Reads and writes the registers of an ambient-light and proximity sensor through inherited byte,
 * word, masked and raw I2C calls, and mirrors what it reads or writes in the public Device struct.
 * Getters read a register, update the matching Device fields and return a value; setters write and
 * update the cache. CONTROL, PERS and CONFIG each pack several settings, so their setters call
 * WriteRegByte_Mask with the field's mask. The ENABLE setters instead rebuild the cached Enable
 * byte and write all of it. Register codes are translated to user units: cycles as 256 minus the
 * register, 2720 us per cycle, and gain and drive codes through small lookup ladders.
 */
using System;

namespace LorviBex
{
    public class cTSL2771_HAL : cMB2_API_I2C
    {
        #region Struct
        /// <summary>
        /// Cache of the last values read from or written to the device, in both register codes and
        /// converted units. Being a struct, a copy taken from Device does not follow later updates.
        /// </summary>
        public struct SensorData
        {
            public byte Enable;

            public byte ALS_xGain;
            public UInt32 ALS_xTime;
            public UInt32 Wait_xTime;
            public UInt32 Prox_xTime;

            public UInt32 ALS_Time_us;
            public UInt32 Wait_Time_us;
            public UInt32 Prox_Time_us;

            public byte Wait_Long;
            public byte Prox_Drive_Lowered;
            public byte ALS_Gain_Lowered;

            public byte Prox_Drive_mA;
            public byte Prox_xGain;
            public byte Prox_Pulse;
            public byte Prox_rOffset;
            public byte Prox_rDiode;

            public byte ID;
            public byte Status;
            public byte Config;
            public byte Rev;

            public UInt16 C0DATA;
            public UInt16 C1DATA;
            public UInt16 Prox;

            public UInt16 AILT;
            public UInt16 AIHT;
            public UInt16 PILT;
            public UInt16 PIHT;
            
            public byte APers;
            public byte PPers;

        }


        #endregion

        #region Define macros for 1-bit reg Accessing
        // Registers Addresses
        private static byte rENABLE = 0x00;  // Enable
        private static byte rATIME = 0x01;  // ALS Time
        private static byte rPTIME = 0x02;  // Prox Time
        private static byte rWTIME = 0x03;  // Wait Time
        private static byte rAILTL = 0x04;  // Low Byte ALS low threshold
        private static byte rAILTH = 0x05;  // High Byte ALS low threshold
        private static byte rAIHTL = 0x06;  // Low Byte ALS high threshold
        private static byte rAIHTH = 0x07;  // High Byte ALS hgh threshold
        private static byte rPILTL = 0x08;  // Low Byte Prox Low threshold
        private static byte rPILTH = 0x09;  // High Byte Prox Low threshold
        private static byte rPIHTL = 0x0A;  // Low Byte Prox High threshold
        private static byte rPIHTH = 0x0B;  // High Byte Prox High threshold
        private static byte rPERS  = 0x0C;  // Interrupt Persistance
        private static byte rCONFIG = 0x0D; // Configuration
        private static byte rPPULSE = 0x0E; // Prox Pulse length
        private static byte rCONTROL = 0x0F; // Gain, LED_DRIVE and Prox Current
        private static byte rREV = 0x11;    // Revision
        private static byte rID = 0x12;     // Device ID
        private static byte rSTATUS = 0x13;
        private static byte rC0DATA = 0x14;
        private static byte rC1DATA = 0x16;
        private static byte rPDATA = 0x18;
        private static byte rPOFFSET = 0x1E; // Proximity Offset

        /// <summary>
        /// Shared cache that the getters and setters below update. The ENABLE setters also build on
        /// the cached Enable byte, so it must match the device before they are used.
        /// </summary>
        public SensorData Device;
        #endregion

        #region Set/Get Device Drivers
        /// <summary>
        /// Reads ALS gain, the three times, wait-long, proximity drive, gain, pulse and diode, then
        /// the two channel counts and the proximity count into Device. Enable, thresholds,
        /// persistence, offset and status are not refreshed here.
        /// </summary>
        public void UpdateDeviceAll()
        {
            Get_ALS_xGain();
            Get_ALS_xTime();
            Get_Wait_xTime();

            Get_Wait_Long();
            Get_Prox_Drive_mA();
            Get_Prox_xGain();

            Get_Prox_xTime();
            Get_Prox_Pulse();
            Get_Prox_rDiode();

            Get_C0DATA();
            Get_C1DATA();
            Get_Prox();
        }

        #endregion

        /// <summary>
        /// Read-modify-write against the cached Enable, not the device, so bits outside mask keep
        /// their cached value. Example: cached 0x03, mask 0x04, data 0x04 gives 0x03 &amp; ~0x04 =
        /// 0x03, then 0x03 | 0x04 = 0x07 is written. Call Get_Enable first if the device may have
        /// changed.
        /// </summary>
        private void Write_Enable_Mask(byte mask, byte data)
        {
            byte en = Device.Enable;
            en &= (byte)~mask;
            data &= mask;
            en |= data;
            Set_Enable(en);
        }

        #region Enable Accessing
        public byte Get_Enable()
        {
            Device.Enable = ReadRegByte(rENABLE);
            return Device.Enable;
        }
        public void Set_Enable(byte x)
        {
            WriteRegByte(rENABLE, x);
            Device.Enable=x;
        }
        public void Set_Power_On(byte y)
        {
            // Each setter here keeps only bit 0 of y and shifts it to its own enable bit. Any odd
            // y enables and any even y disables.
            Write_Enable_Mask(0x01, (byte)(y&0x01));
        }    
        public void Set_ALS_Enable(byte y) 
        {
            Write_Enable_Mask(0x02, (byte)((y&0x01)<<1));
        }
        public void Set_Prox_Enable(byte y)
        {
            Write_Enable_Mask(0x04, (byte)((y & 0x01) << 2));
        }
        public void Set_Wait_Enable(byte y)
        {
            Write_Enable_Mask(0x08,(byte)((y&0x01)<<3));
        }
        public void Set_ALS_Interrupt_Enable(byte y) 
        {
            Write_Enable_Mask(0x10, (byte)((y&0x01)<<4));
        }
        public void Set_Prox_Interrupt_Enable(byte y) 
        {
            Write_Enable_Mask(0x20, (byte)((y&0x01)<<5));
        }
        public void Set_Sleep_After_Interrupt_Enable(byte y)
        {
            Write_Enable_Mask(0x40,(byte)((y&0x01)<<6));
        }
        public byte Get_Power_On()
        {            
            // Each getter here re-reads ENABLE and returns its bit unshifted. Get_Prox_Enable, for
            // example, returns 0 or 4, not 0 or 1, so test against zero.
            return (byte)(Get_Enable()&(byte)0x01);
        }
        public byte Get_ALS_Enable()
        {
            return (byte)(Get_Enable() & (byte)0x02);
        }
        public byte Get_Prox_Enable()
        {
            return (byte)(Get_Enable() & (byte)0x04);
        }
        public byte Get_Wait_Enable()
        {
            return (byte)(Get_Enable() & (byte)0x08);
        }
        public byte Get_ALS_Interrupt_Enable()
        {
            return (byte)(Get_Enable() & (byte)0x10);
        }
        public byte Get_Prox_Interrupt_Enable()
        {
            return (byte)(Get_Enable() & (byte)0x20);
        }
        public byte Get_Sleep_After_Interrupt_Enable()
        {
            return (byte)(Get_Enable() & (byte)0x40);
        }

        #endregion

        #region Clear Interrupts
        public void Clear_Prox_Interrupt()
        {
            // Each clear sends one raw byte with no register address or data following.
            WriteRawByte(0xE5);
        }

        public void Clear_ALS_Interrupt()
        {
            WriteRawByte(0xE6);
        }

        public void Clear_Both_Interrupt()
        {
            WriteRawByte(0xE7);
        }
        #endregion

        #region ALS Time Accessing

        /// <summary>
        /// The cycle count is 256 minus the register: register 0xDB (219) gives 37 cycles, and
        /// register 0 gives 256.
        /// </summary>
        public UInt32 Get_ALS_xTime()
        {
            return (UInt32)((256 - Get_ALS_rTime()));
        }
        /// <summary>
        /// Expects 1..256 cycles. 256 becomes register 0 through the byte cast, and values outside
        /// that range wrap.
        /// </summary>
        public void Set_ALS_xTime(UInt32 time)
        {
            Set_ALS_rTime((byte)(256 - time));
        }

        public UInt32 Get_Prox_xTime()
        {
            return (UInt32)(256 - Get_Prox_rTime());
        }
        public void Set_Prox_xTime(UInt32 time)
        {
            Set_Prox_rTime((byte)(256 - time));
        }
        public UInt32 Get_Wait_xTime()
        {
            return (UInt32)(256 - Get_Wait_rTime());
        }
        public void Set_Wait_xTime(UInt32 time)
        {
            Set_Wait_rTime((byte)(256 - time));
        }

        public byte Get_ALS_rTime()
        {
            byte time;
            time = ReadRegByte(rATIME);
            // Refreshes both the cycle count and its microsecond equivalent from the byte just
            // read.
            Device.ALS_xTime = (UInt32)(256 - time);
            Device.ALS_Time_us = Conv_xTime_us(Device.ALS_xTime);
            return time;
        }


        public void Set_ALS_rTime(UInt32 rTime)
        {
            // The cache is updated before the write using the full argument, while only its low
            // byte reaches the register.
            Device.ALS_xTime = (UInt32)(256 - rTime);
            Device.ALS_Time_us = Conv_xTime_us(Device.ALS_xTime);
            WriteRegByte(rATIME, (byte)rTime);
        }

        public UInt32 Get_Prox_rTime()
        {
            UInt32 time;
            time = ReadRegByte(rPTIME);
            Device.Prox_xTime = (UInt32)(256 - time);
            Device.Prox_Time_us = Conv_xTime_us(Device.Prox_xTime);
            return time;
        }
        public void Set_Prox_rTime(UInt32 rTime)
        {
            Device.Prox_xTime = (UInt32)(256 - rTime);
            Device.Prox_Time_us = Conv_xTime_us(Device.Prox_xTime);
            WriteRegByte(rPTIME, (byte)rTime);
        }
        public UInt32 Get_Wait_rTime()
        {
            UInt32 time;
            time = ReadRegByte(rWTIME);
            Device.Wait_xTime = (UInt32)(256 - time); 
            Device.Wait_Time_us = Conv_xTime_us(Device.Wait_xTime);
            return time;
        }

        public void Set_Wait_rTime(UInt32 rTime)
        {
            Device.Wait_xTime = (UInt32)(256 - rTime); 
            Device.Wait_Time_us = Conv_xTime_us(Device.Wait_xTime);
            WriteRegByte(rWTIME, (byte)rTime);
        }

        public UInt32 Conv_us_xTime(UInt32 time_us)
        {
            // Rounds to the nearest whole 2720 us cycle and clamps to 1..256. Example: 100000 us
            // gives (100000 + 1360) / 2720 = 37; 1000 us gives 1; 800000 us gives 256.
            if (time_us < 2720) return 1;
            else if (time_us > 695000) return 256;
            else return (time_us + 1360) / 2720;
        }

        public UInt32 Conv_xTime_us(UInt32 xTime)
        {
            // No range check: 37 cycles give 100640 us, and 256 give 696320 us.
            return xTime * 2720;
        }
        public UInt32 Get_ALS_Time_us()
        {
            // Goes through Get_ALS_rTime, so the register is read fresh and the cache refreshed
            // too.
            return Conv_xTime_us(Get_ALS_xTime());
        }
        public void Set_ALS_Time_us(UInt32 time_us)
        {
            // A request of 100000 us is stored as 37 cycles, so Get_ALS_Time_us then reports
            // 100640.
            Set_ALS_xTime(Conv_us_xTime(time_us));
        }
        public UInt32 Get_Prox_Time_us()
        {
            return Conv_xTime_us(Get_Prox_xTime());
        }
        public void Set_Prox_Time_us(UInt32 time_us)
        {
            Set_Prox_xTime(Conv_us_xTime(time_us));
        }
        public UInt32 Get_Wait_Time_us()
        {
            return Conv_xTime_us(Get_Wait_xTime());
        }
        public void Set_Wait_Time_us(UInt32 time_us)
        {
            Set_Wait_xTime(Conv_us_xTime(time_us));
        }
        #endregion

        #region Set/Get for ALS Thresholds
        public UInt32 Get_ALS_Threshold_Lo()
        {
            // One word read starting at the low-byte address fills the whole 16-bit threshold.
            Device.AILT = ReadRegWord(rAILTL);
            return Device.AILT;
        }

        public UInt32 Get_ALS_Threshold_Hi()
        {
            Device.AIHT = ReadRegWord(rAIHTL);
            return Device.AIHT;
        }

        public void Set_ALS_Threshold(UInt16 hi, UInt16 lo)
        {
            Device.AIHT = hi;
            Device.AILT = lo;
            // Writes the low threshold's two bytes, then the high threshold's, each low byte
            // first. The cache takes the new values before any write.
            WriteRegByte(rAILTL, (byte)(lo & 0xFF));
            WriteRegByte(rAILTH, (byte)((lo >> 8) & 0xFF));
            WriteRegByte(rAIHTL, (byte)(hi & 0xFF));
            WriteRegByte(rAIHTH, (byte)((hi >> 8) & 0xFF));
        }
        #endregion

        #region ALS Threshold Accessing with Short Hand Names
        /// <summary>
        /// These byte setters change one half of the cached 16-bit threshold and keep the other.
        /// AILT 0x1234 becomes 0x12AB after Set_AILTL(0xAB), and 0xAB34 after Set_AILTH(0xAB).
        /// </summary>
        public void Set_AILTL(byte x) { WriteRegByte(rAILTL, x); Device.AILT = (UInt16)((Device.AILT & 0xFF00) | x); }
        public void Set_AILTH(byte x) { WriteRegByte(rAILTH, x); Device.AILT = (UInt16)((Device.AILT & 0xFF) | (x << 8)); }
        public void Set_AIHTL(byte x) { WriteRegByte(rAIHTL, x); Device.AIHT = (UInt16)((Device.AIHT & 0xFF00) | x); }
        public void Set_AIHTH(byte x) { WriteRegByte(rAIHTH, x); Device.AIHT = (UInt16)((Device.AIHT & 0xFF) | (x << 8)); }

        /// <summary>
        /// The byte getters merge the byte read into the cached word the same way, so reading both
        /// halves rebuilds the full threshold.
        /// </summary>
        public byte Get_AILTL() { byte x= ReadRegByte(rAILTL); Device.AILT = (UInt16)((Device.AILT&0xFF00) | x);     return x;  }
        public byte Get_AILTH() { byte x= ReadRegByte(rAILTH); Device.AILT = (UInt16)((Device.AILT&0xFF) | (x << 8));return x;}
        public byte Get_AIHTL() { byte x= ReadRegByte(rAIHTL); Device.AIHT = (UInt16)((Device.AIHT&0xFF00) | x);     return x; }
        public byte Get_AIHTH() { byte x= ReadRegByte(rAIHTH); Device.AIHT = (UInt16)((Device.AIHT&0xFF) | (x << 8));return x;}
        #endregion

        #region Set/Get for Proximity Thresholds
        public UInt32 Get_Prox_Threshold_Lo()
        {
            // Same word read as the ALS thresholds, starting at the proximity low threshold's low
            // byte.
            Device.PILT = ReadRegWord(rPILTL);
            return Device.PILT;
        }

        public UInt32 Get_Prox_Threshold_Hi()
        {
            Device.PIHT = ReadRegWord(rPIHTL);
            return Device.PIHT;
        }

        public void Set_Prox_Threshold(UInt16 hi, UInt16 lo)
        {
            Device.PIHT = hi;
            Device.PILT = lo;
            WriteRegByte(rPILTL, (byte)(lo & 0xFF));
            WriteRegByte(rPILTH, (byte)((lo >> 8) & 0xFF));
            WriteRegByte(rPIHTL, (byte)(hi & 0xFF));
            WriteRegByte(rPIHTH, (byte)((hi >> 8) & 0xFF));
        }
        #endregion

        #region Prox Hyster Count Accessing with Short Hand Names
        /// <summary>
        /// Same half-word merge as the ALS byte accessors, applied to PILT and PIHT.
        /// </summary>
        public void Set_PILTL(byte x) { WriteRegByte(rPILTL, x); Device.PILT = (UInt16)((Device.PILT & 0xFF00) | x); }
        public void Set_PILTH(byte x) { WriteRegByte(rPILTH, x); Device.PILT = (UInt16)((Device.PILT & 0xFF) | (x << 8)); }
        public void Set_PIHTL(byte x) { WriteRegByte(rPIHTL, x); Device.PIHT = (UInt16)((Device.PIHT & 0xFF00) | x); }
        public void Set_PIHTH(byte x) { WriteRegByte(rPIHTH, x); Device.PIHT = (UInt16)((Device.PIHT & 0xFF) | (x << 8)); }

        public byte Get_PILTL() { byte x = ReadRegByte(rPILTL); Device.PILT = (UInt16)((Device.PILT & 0xFF00) | x);return x;   }
        public byte Get_PILTH() { byte x = ReadRegByte(rPILTH); Device.PILT = (UInt16)((Device.PILT & 0xFF) | (x << 8));return x;}
        public byte Get_PIHTL() { byte x = ReadRegByte(rPIHTL); Device.PIHT = (UInt16)((Device.PIHT & 0xFF00) | x);return x;}
        public byte Get_PIHTH() { byte x = ReadRegByte(rPIHTH); Device.PIHT = (UInt16)((Device.PIHT & 0xFF) | (x << 8)); return x; }
        #endregion

        #region Set/Get Proximity Persistence
        public byte Get_PPers()
        {
            // Proximity persistence is the upper nibble of PERS; shifting right by 4 leaves 0..15.
            Device.PPers = (byte)((ReadRegByte(rPERS)>>4));
            return Device.PPers;
        }

        public void Set_PPers(byte pers)
        {
            Device.PPers=pers;
            // Moves the 0..15 value into bits 4-7 to match mask 0xF0. The cache keeps the
            // unshifted value, so 3 is cached as 3 and written as 0x30.
            pers <<= 4;
            WriteRegByte_Mask(rPERS, 0xF0, pers);
        }
        #endregion

        #region  Set/Get ALS Persistence
        public byte Get_APers()
        {
            // ALS persistence is the lower nibble of the same PERS register.
            Device.APers = (byte)((ReadRegByte(rPERS)&0x0F));
            return Device.APers;
        }

        public void Set_APers(byte pers)
        {
            Device.APers = pers;
            // No shift is needed: the value already sits in bits 0-3 under mask 0x0F.
            WriteRegByte_Mask(rPERS, 0x0F, pers);
        }
        #endregion

        #region Set/Get Config Bits
        public byte Get_Wait_Long()
        {
            // CONFIG packs three flags: bit 0 proximity drive lowered, bit 1 wait long, bit 2 ALS
            // gain lowered. Each getter returns its flag as 0 or 1.
            Device.Wait_Long = (byte)((ReadRegByte(rCONFIG) & 0x02)>>1);
            return Device.Wait_Long;
        }

        public void Set_Wait_Long(byte wlong)
        {
            // Any nonzero argument sets bit 1, and the cache stores the argument as passed.
            if (wlong == 0)  WriteRegByte_Mask(rCONFIG, 0x02, 0x00); else  WriteRegByte_Mask(rCONFIG, 0x02, 0x02); Device.Wait_Long = wlong;
        } 
        #endregion

        #region Prox. Drive Data
        public byte Get_Prox_Drive_Lowered()
        {
            Device.Prox_Drive_Lowered = (byte)(ReadRegByte(rCONFIG) & 0x01);
            return Device.Prox_Drive_Lowered;
        }

        public void Set_Prox_Drive_Lowered(byte low)
        {
            if (low == 0)
                WriteRegByte_Mask(rCONFIG, 0x01, 0x00);
            else
                WriteRegByte_Mask(rCONFIG, 0x01, 0x01);
            Device.Prox_Drive_Lowered = low;

        }
        #endregion

        #region ALS Gain Bits
        public byte Get_ALS_Gain_Lowered()
        {
            Device.ALS_Gain_Lowered = (byte)((ReadRegByte(rCONFIG) & 0x04)>>2);
            return Device.ALS_Gain_Lowered;
        }

        public void Set_ALS_Gain_Lowered(byte low)
        {
            if (low == 0)
                WriteRegByte_Mask(rCONFIG, 0x04, 0x00);
            else
                WriteRegByte_Mask(rCONFIG, 0x04, 0x04);
            Device.ALS_Gain_Lowered = low;
        }
        #endregion

        #region Prox Pulse Control
        public int Get_Prox_Pulse_us()
        {
            // The pulse count read from PPULSE times 16; for example, 8 pulses give 128.
            return Get_Prox_Pulse() * 16;
        }
        public byte Get_Prox_Pulse()
        {
            Device.Prox_Pulse = ReadRegByte(rPPULSE);
            return Device.Prox_Pulse;
        }

        public void Set_Prox_Pulse(byte pulse)
        {
            WriteRegByte(rPPULSE, pulse);
            Device.Prox_Pulse = pulse;
        }
        #endregion  

        #region Prox. Offset
        public byte Get_Prox_Offset()
        {
            Device.Prox_rOffset = ReadRegByte(rPOFFSET);
            return Device.Prox_rOffset;
        }

        public void Set_Prox_Offset(byte offset)
        {
            WriteRegByte(rPOFFSET, offset);
            Device.Prox_rOffset = offset;
        }
        #endregion

        #region ALS Gain
        public byte Get_ALS_xGain()
        {
            // Reads CONTROL through Get_ALS_rGain, which sets the cached multiplier, and returns
            // that multiplier rather than the code.
            Get_ALS_rGain();
            return Device.ALS_xGain;
        }

        public byte Set_ALS_xGain(byte gain)
        {
            byte trueGain = 0x00;

            // Snaps a requested multiplier to a 2-bit code at thresholds 4, 16 and 64. For
            // example, 10 gives code 1 (8x), 40 gives code 2 (16x), and 200 gives code 3 (120x).
            if (gain < 4)
                trueGain = 0;
            else if (gain < 16)
                trueGain = 1;
            else if (gain < 64)
                trueGain = 2;
            else
                trueGain = 3;

            
            Set_ALS_rGain(trueGain);
            // Returns the multiplier the chosen code maps to, which can differ from the request.
            return Device.ALS_xGain;
        }

        public byte Get_ALS_rGain()
        {
            byte rGain = (byte)(ReadRegByte(rCONTROL) & 0x03);   // get lower 2 bits only
            // Codes 0..3 map to multipliers 1, 8, 16 and 120.
            if (rGain == 0) Device.ALS_xGain = 1;
            if (rGain == 1) Device.ALS_xGain = 8;
            if (rGain == 2) Device.ALS_xGain = 16;
            if (rGain == 3) Device.ALS_xGain = 120;
            return rGain;
        }

        public void Set_ALS_rGain(byte rgain)
        {
            // The code is written unshifted under mask 0x03. A code above 3 leaves the cached
            // multiplier unchanged.
            WriteRegByte_Mask(rCONTROL, 0x03, rgain);
            if (rgain == 0) Device.ALS_xGain = 1;
            if (rgain == 1) Device.ALS_xGain = 8;
            if (rgain == 2) Device.ALS_xGain = 16;
            if (rgain == 3) Device.ALS_xGain = 120;
        }

        #endregion

        #region Prox Gain

        public byte Set_Prox_xGain(byte xgain)
        {
            byte Gain;

            byte rGain = 0x00;
            // The proximity gain code lives in CONTROL bits 2-3. Requests below 2, 4 and 8 snap to
            // 1x, 2x and 4x, and anything else to 8x. Example: 5 gives code 2, written as 0x08
            // under mask 0x0C, and returns 4.
            if (xgain < 2)
            {
                rGain = 0;
                Gain = 1;
            }
            else if (xgain < 4)
            {
                rGain = 1;
                Gain = 2;
            }
            else if (xgain < 8)
            {
                rGain = 2;
                Gain = 4;
            }
            else 
            {
                rGain = 3;
                Gain = 8;
            }         

            rGain <<= 2;
            WriteRegByte_Mask(rCONTROL, 0x0C, rGain);
            Device.Prox_xGain = Gain;
            return Gain;
        }

        public byte Get_Prox_xGain()
        {
            Get_Prox_rGain();
            return Device.Prox_xGain;
        }

        public byte Get_Prox_rGain()
        {
            // Starts at 8 so code 3, the only value not tested below, maps to 8x.
            byte Gain = 0x08;            
            byte rGain = (byte)((ReadRegByte(rCONTROL) >> 2) & 0x03);
            if (rGain == 0) Gain = 1;
            if (rGain == 1) Gain = 2;
            if (rGain == 2) Gain = 4;
            Device.Prox_xGain = Gain;
            return rGain;
        }

        public void Set_Prox_rGain(byte rgain)
        {
            // Same code-to-multiplier table as Get_Prox_rGain, with 8 as the fallback for any code
            // other than 0..2.
            byte Gain = 8;
            if (rgain == 0) Gain = 1;
            if (rgain == 1) Gain = 2;
            if (rgain == 2) Gain = 4;
            rgain <<= 2;
            WriteRegByte_Mask(rCONTROL, 0x0C, rgain);
            Device.Prox_xGain= Gain;
        }

        #endregion

        #region Prox. Diode
        public byte Get_Prox_rDiode()
        {            
            // Diode selection is CONTROL bits 4-5, returned as 0..3.
            byte rDiode = (byte)((ReadRegByte(rCONTROL)>>4)&0x03);
            Device.Prox_rDiode = rDiode;
            return rDiode;
        }

        public void Set_Prox_rDiode(byte diode)
        {
            Device.Prox_rDiode = diode;
            // Shifts into bits 4-5 to match mask 0x30; the cache keeps the unshifted code.
            diode <<= 4;
            WriteRegByte_Mask(rCONTROL, 0x30, diode);
        }
        #endregion

        #region Prox Drive
        
        public byte Get_Prox_Drive_mA()
        {
            // Returns milliamps via Get_Prox_rDrive, which reads the code and updates the cache.
            Get_Prox_rDrive();
            return Device.Prox_Drive_mA;
        }

        public byte Set_Prox_Drive_mA(byte power)
        {
            byte Power = 0;
            byte rPower = 0;
            Device.Prox_Drive_mA = power;
            // Snaps the request down to 12, 25, 50 or 100 with codes 3, 2, 1, 0. For example, 30
            // gives code 2, written as 0x80 under mask 0xC0, and returns 25. Device.Prox_Drive_mA
            // keeps the requested 30.
            if (power < 25)
            {
                rPower = 3;
                Power = 12;
            }
            else if (power < 50)
            {
                rPower = 2;
                Power = 25;
            }
            else if (power < 100)
            {
                rPower = 1;
                Power = 50;
            }
            else
            {
                rPower = 0;
                Power = 100;
            }
            rPower <<= 6;
            
            WriteRegByte_Mask(rCONTROL, 0xC0, rPower);
            return Power;
        }

        public byte Set_Prox_rDrive(byte rpower)
        {
            byte Power;
            // The code goes into bits 6-7, and any code other than 0..2 is reported as 12.
            byte Drive = (byte)(rpower << 6);
            WriteRegByte_Mask(rCONTROL, 0xC0, Drive);
            if (rpower == 0)
                Power = 100;
            else if (rpower == 1)
                Power = 50;
            else if (rpower == 2)
                Power = 25;
            else
                Power =12;
            Device.Prox_Drive_mA= Power;
            return Power;
        }

        public byte Get_Prox_rDrive()
        {
            byte Power;
            // Shifting a byte right by 6 leaves only bits 6-7, so no mask is needed and the code
            // is 0..3.
            byte power = (byte)(ReadRegByte(rCONTROL) >> 6);
            if (power == 0)
                Power = 100;
            else if (power == 1)
                Power = 50;
            else if (power == 2)
                Power = 25;
            else
                Power = 12;
            Device.Prox_Drive_mA = Power;
            return power;

        }

        #endregion


        #region Device Accessing
        public byte Get_Revision()
        {
            // Only the low nibble of REV is kept.
            Device.Rev = (byte)((ReadRegByte(rREV)&0x0F));
            return Device.Rev;
        }
        public byte Get_ID()
        {
            Device.ID = ReadRegByte(rID);
            return Device.ID;
        }

        public byte Get_Config()
        {
            Device.Config = ReadRegByte(rCONFIG);
            return Device.Config;
        }

        public byte Get_Status()
        {
            Device.Status = ReadRegByte(rSTATUS);
            return Device.Status;
        }

        public byte Get_AValid()
        {
            // Each status getter does a fresh read, updates the cached Status and returns its bit
            // in place. That gives 0 or 1 here, 0 or 4 for PST1, 0 or 8 for PST2, 0 or 0x10 for
            // AINT, and 0 or 0x20 for PINT.
            Device.Status = ReadRegByte(rSTATUS);
            return (byte)(Device.Status & 0x01);
        }

        public byte Get_PST1()
        {
            Device.Status = ReadRegByte(rSTATUS);
            return (byte)(Device.Status & 4);
        }
        public byte Get_PST2()
        {
            Device.Status = ReadRegByte(rSTATUS);
            return (byte)(Device.Status & 8);
        }

        public byte Get_AINT()
        {
            Device.Status = ReadRegByte(rSTATUS);            
            return (byte)(Device.Status & 0x10);
        }
        public byte Get_PINT()
        {
            Device.Status = ReadRegByte(rSTATUS);
            return (byte)(Device.Status & 0x20);
        }

        /// <summary>
        /// Each count is its own word read, so C0DATA, C1DATA and Prox come from separate bus
        /// transactions.
        /// </summary>
        public UInt16 Get_C0DATA() { Device.C0DATA = ReadRegWord(rC0DATA); return Device.C0DATA;}
        public UInt16 Get_C1DATA()
        {
            Device.C1DATA=  ReadRegWord(rC1DATA);
            return Device.C1DATA;
        }
        public UInt16 Get_Prox() 
        {
            Device.Prox=  ReadRegWord(rPDATA);
            return Device.Prox;
        }

        #endregion
    }
}
