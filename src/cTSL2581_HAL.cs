/*
 * Maps TSL2581 register numbers onto typed getters and setters built on the inherited byte and
 * word accessors. Values are mirrored in the public Device struct. The ENABLE and INTERRUPT
 * setters build the new byte from the cached Device fields instead of reading the chip. So
 * Get_Enable, or an earlier setter, must have made the cache match the hardware, or other bits get
 * overwritten. Gain and integration time are converted between register codes and multipliers,
 * cycles or microseconds.
 */
using System;

namespace LorviBex
{
    // TSL2581 register access, derived from the generic cMB2_API_I2C class
    public class cTSL2581_HAL : cMB2_API_I2C
    {
        /// <summary>
        /// ENABLE and STATUS share address 0. Get_Enable and Get_Status issue the same read.
        /// </summary>
        static byte rENABLE = (byte)(0x0);
        static byte rSTATUS = (byte)(0x0);

        static byte rATIME  = (byte)(0x1);
        static byte rINT = (byte)(0x2);
        static byte rAILTL = (byte)(0x3);
        static byte rAILTH = (byte)(0x4);
        static byte rAIHTL = (byte)(0x5);
        static byte rAIHTH = (byte)(0x6);
        static byte rANALOG = (byte)(0x7);
        static byte rID = (byte)(0x12);
        static byte rID2 = (byte)(0x1e);
        /// <summary>
        /// Channel data registers hold low-then-high byte pairs, read as one word through
        /// ReadRegWord.
        /// </summary>
        static byte rC0DATA = (byte)(0x14);
        static byte rC1DATA = (byte)(0x16);

        /// <summary>
        /// Refreshes gain, integration time and both channel words into Device. Enable, Interrupt,
        /// thresholds and ID are not refreshed.
        /// </summary>
        public void UpdateDeviceAll()
        {
            this.Get_ALS_xGain();
            this.Get_ALS_xTime();
            this.Get_C0Data();
            this.Get_C1Data();
        }

        /// <summary>
        /// Sends raw command 0xE1 with no register byte.
        /// </summary>
        public void Clear_ALS_Interrupt() { this.WriteRawByte((byte)(0xE1)); }

        /// <summary>
        /// Starts from Device.Enable, not from a chip read, changes only the mask bits, writes,
        /// then caches. Example: cached 0x01 with mask 0x02 and data 0x02 gives 0x03. The cache is
        /// updated even if the write failed.
        /// </summary>
        private void Write_Enable_Mask(byte mask, byte data)
        {
            byte rdata = Device.Enable;
            rdata &= (byte)~mask;
            data &= mask;
            rdata |= data;
            this.WriteRegByte(rENABLE, rdata);
            Device.Enable = rdata;
        }
        public void Disable_All_Off() { Write_Enable_Mask(0x03, 0x00); }
        public void Enable_All_On() { Write_Enable_Mask(0x03, 0x03); }
        /// <summary>
        /// Only the low four bits of y are applied.
        /// </summary>
        public void Enable_Mask(byte y) { Write_Enable_Mask(0x0f, y); }

        /// <summary>
        /// y is shifted into position and then masked, so only 0 or 1 makes sense. For example, y =
        /// 2 for power gives 0x02 &amp; 0x01 = 0, which turns power off.
        /// </summary>
        public void Set_Power_On(byte y)      { Write_Enable_Mask(0x01, (byte)(y << 0)); }
        public void Set_ALS_Enable(byte y)    { Write_Enable_Mask(0x02, (byte)(y << 1)); }

        /// <summary>
        /// Both getters read the cache only. Get_ALS_Enable returns 0 or 2, not 0 or 1.
        /// </summary>
        public byte Get_Power_On() { return (byte)(Device.Enable & 0x1); }
        public byte Get_ALS_Enable() { return (byte)(Device.Enable & 0x2); }
        public byte Get_Enable() { Device.Enable = ReadRegByte(rENABLE);
        return Device.Enable; }


        /// <summary>
        /// The register counts down: raw 0xFF means 1 cycle and raw 0 means 256. The call also
        /// updates Device.ALS_xTime and ALS_Time_us.
        /// </summary>
        public UInt32 Get_ALS_xTime()
        {
            UInt32 y = this.Get_ALS_rTime();
            return 256 - y;
        }

        /// <summary>
        /// Cycles 1 to 256 map to register 255 down to 0. 256 - 256 casts to 0, and 0 cycles also
        /// casts to 0, giving the same result as 256.
        /// </summary>
        public void Set_ALS_xTime(UInt32 time)
        {
            this.Set_ALS_rTime((byte)(256 - time));
        }

        public UInt32 Get_ALS_rTime()
        {            
            UInt32 raw = this.ReadRegByte(rATIME);
            Device.ALS_xTime = 256 - raw;
            Device.ALS_Time_us = Conv_xTime_us(Device.ALS_xTime);
            return raw;
        }

        public void Set_ALS_rTime(UInt32 rTime)
        {
            Device.ALS_xTime = 256 - rTime;
            Device.ALS_Time_us = Conv_xTime_us(Device.ALS_xTime);
             this.WriteRegByte(rATIME, (byte)rTime);
        }

        /// <summary>
        /// Rounds to the nearest 2720 us cycle and clamps to 1 to 256. Example: 100000 us gives
        /// (100000 + 1360) / 2720 = 37. Anything above 695000 gives 256, which is 696320 us.
        /// </summary>
        public UInt32 Conv_us_xTime(UInt32 time_us)
        {            
            if (time_us > 695000) return 256;
            else if (time_us < 2720) return 1;
            else return (time_us + 1360) / (2720);
        }
        public UInt32 Conv_xTime_us(UInt32 xTime)
        {
            return xTime * (2720);
        }

        public UInt32 Get_ALS_Time_us() { return Conv_xTime_us(Get_ALS_xTime()); }
        /// <summary>
        /// Example: 100000 us becomes 37 cycles, so register 219 is written.
        /// </summary>
        public void Set_ALS_Time_us(UInt32 time_us) {Set_ALS_xTime(Conv_us_xTime(time_us)); }

        /// <summary>
        /// Both thresholds are read as one word starting at the low-byte register, and the result
        /// is cached.
        /// </summary>
        public UInt32 Get_ALS_Threshold_Lo()
        {
            Device.AILT = this.ReadRegWord(rAILTL);
            return Device.AILT;
        }
        public UInt32 Get_ALS_Threshold_Hi()
        {
            Device.AIHT = this.ReadRegWord(rAIHTL);
            return Device.AIHT;
        }

        /// <summary>
        /// Writes four single bytes, low then high for each threshold. Example: hi 1000 = 0x03E8
        /// puts 0xE8 in AIHTL and 0x03 in AIHTH. The cache is set before any write, whatever the
        /// outcome.
        /// </summary>
        public void Set_ALS_Threshold(UInt16 hi, UInt16 lo)
        {
            Device.AIHT = hi;
            Device.AILT = lo;
            WriteRegByte(rAILTL, (byte)(lo &0xff));
            WriteRegByte(rAILTH, (byte)((lo >> 8)&0xff));
            WriteRegByte(rAIHTL, (byte)(hi & 0xff));
            WriteRegByte(rAIHTH, (byte)((hi >> 8) & 0xff));
        }
        /// <summary>
        /// The single-byte setters and getters that follow touch the chip only. Device.AILT and
        /// AIHT are not updated.
        /// </summary>
        public void Set_AILTL(byte x)
        {
            this.WriteRegByte(rAILTL, x);
        }
        public void Set_AILTH(byte x)
        {
            this.WriteRegByte(rAILTH, x);
        }
        public void Set_AIHTL(byte x)
        {
            this.WriteRegByte(rAIHTL, x);
        }
        public void Set_AIHTH(byte x)
        {
            this.WriteRegByte(rAIHTH, x);
        }

        public byte Get_AILTL()
        {
            return this.ReadRegByte(rAILTL);
        }
        public byte Get_AILTH()
        {
            return this.ReadRegByte(rAILTH);
        }
        public byte Get_AIHTL()
        {
            return this.ReadRegByte(rAIHTL);
        }
        public byte Get_AIHTH()
        {
            return this.ReadRegByte(rAIHTH);
        }
        /// <summary>
        /// Same cached read-modify-write pattern as Write_Enable_Mask, on Device.Interrupt and
        /// register 2.
        /// </summary>
        private void Write_Interrupt_Mask(byte mask, byte data)
        {
            byte rdata;
            rdata = Device.Interrupt;
            rdata &= (byte)~mask;
            data &= mask;
            rdata |= data;
            this.WriteRegByte(rINT, rdata);
            Device.Interrupt = rdata;
        }

        public byte Get_APers() { return (byte)(Device.Interrupt & 0x0F); }
        /// <summary>
        /// Persistence uses the low four bits of INTERRUPT.
        /// </summary>
        public void Set_APers(byte pers) { Write_Interrupt_Mask(0x0F, pers); }

        public byte Get_ALS_Interrupt_Enable() { return (byte)(Device.Interrupt & 0x10); }
        /// <summary>
        /// Any nonzero y sets bit 4, and 0 clears it.
        /// </summary>
        public void Set_ALS_Interrupt_Enable(byte y)        { 
                    if (y==0) 
                    Write_Interrupt_Mask(0x10, 0);
                else 
                    Write_Interrupt_Mask(0x10, 0x10); 
        }

        public byte Get_ALS_Stop() { return (byte)(Device.Interrupt & 0x40); }
        /// <summary>
        /// Any nonzero y sets bit 6, and 0 clears it.
        /// </summary>
        public void Set_ALS_Stop(byte y)
        {
            if (y == 0)
                Write_Interrupt_Mask(0x40, 0);
            else
                Write_Interrupt_Mask(0x40, 0x40);
        }

        /// <summary>
        /// Reads the gain code from the chip and returns the multiplier that call cached.
        /// </summary>
        public byte Get_ALS_xGain() { 
            Get_ALS_rGain();
            return Device.ALS_xGain; 
        }

        /// <summary>
        /// Rounds a requested multiplier down to a supported code: below 4 gives 1x, 4 to 15 gives
        /// 8x, 16 to 63 gives 16x, 64 and above gives 120x. Example: 10 selects code 1 and returns
        /// 8. The caller gets the multiplier actually set.
        /// </summary>
        public byte Set_ALS_xGain(byte gain)
        {
            byte rgain = 0;
            if (gain < 4)  rgain = 0;
            else if (gain < 16) rgain = 1;
            else if (gain < 64) rgain = 2;
            else rgain = 3;
            this.Set_ALS_rGain(rgain);
            return Device.ALS_xGain;
        }

        /// <summary>
        /// Only the low two bits of ANALOG are the gain code, mapped 0, 1, 2, 3 to 1, 8, 16, 120.
        /// </summary>
        public byte Get_ALS_rGain()
        {
            byte rgain = (byte)(this.ReadRegByte(rANALOG) & 0x03);
            if (rgain == 0) Device.ALS_xGain = 1;
            if (rgain == 1) Device.ALS_xGain = 8;
            if (rgain == 2) Device.ALS_xGain = 16;
            if (rgain == 3) Device.ALS_xGain = 120;
            return rgain;
        }

        /// <summary>
        /// Uses WriteRegByte_Mask so the other ANALOG bits keep their chip values. Only codes 0 to
        /// 3 update Device.ALS_xGain.
        /// </summary>
        public void Set_ALS_rGain(byte rgain)
        {          
            this.WriteRegByte_Mask(rANALOG, 0x03, rgain);
            if (rgain == 0) Device.ALS_xGain = 1;
            if (rgain == 1) Device.ALS_xGain = 8;
            if (rgain == 2) Device.ALS_xGain = 16;
            if (rgain == 3) Device.ALS_xGain = 120;
        }

        public byte Get_ID() {  Device.ID = ReadRegByte(rID);
         return Device.ID; }
        public byte Get_ID2() { Device.ID = ReadRegByte(rID2);
        return Device.ID; }
        public byte Get_Status() { Device.Status = ReadRegByte(rSTATUS);
        return Device.Status; }
        /// <summary>
        /// Returns the masked bit (0x10 or 0) rather than 0 or 1. Get_AINT below does the same with
        /// 0x20.
        /// </summary>
        public byte Get_AValid() { Device.Status = ReadRegByte(rSTATUS);
        return (byte)(Device.Status & 0x10); }
        public byte Get_AINT() { Device.Status = ReadRegByte(rSTATUS);
        return (byte)(Device.Status & 0x20); }

        /// <summary>
        /// Each channel getter reads its word and caches it in Device.
        /// </summary>
        public UInt16 Get_C0Data() { Device.C0DATA = ReadRegWord(rC0DATA);
        return Device.C0DATA; }
        public UInt16 Get_C1Data() { Device.C1DATA = ReadRegWord(rC1DATA);
        return Device.C1DATA; }

        /// <summary>
        /// Cache of the values last written or read. Each field changes only when a method that
        /// touches it runs.
        /// </summary>
        public struct SensorData
                {
                    public byte Enable;
                    public byte ALS_xGain;
                    public UInt32 ALS_xTime;
                    public UInt32 ALS_Time_us;
                    public byte ID;
                    public byte ID2;
                    public byte Status;
                    public byte Rev;
                    public UInt16 C0DATA;
                    public UInt16 C1DATA;
                    public UInt16 AILT;
                    public UInt16 AIHT;
                    public byte Interrupt;
                    public bool Inited;
                }
        /// <summary>
        /// Device is a field, not a property, so assignments such as Device.Enable = x change the
        /// stored struct in place.
        /// </summary>
        public SensorData Device;
    }
}
