using System;
using System.Linq;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// Bits of the ENABLE register, masks for the register byte.
    /// </summary>
    public static class Sensor_EN
    {
        public const byte PON = 0x01, AEN = 0x02, AIEN = 0x10, SAI = 0x40, NPIEN = 0x80;
    }

    /// <summary>
    /// Bits of the STATUS register.
    /// </summary>
    public static class Sensor_Status
    {
        public const byte AVALID = 0x01, AINT = 0x10, NPINTR = 0x20;
    }

    public class cShark_HAL : cMB2_API_I2C
    {
        /// <summary>
        /// Host-side cache of the sensor registers. Each Get_ method refreshes its own fields from
        /// the chip; setters write both cache and chip, except the single-byte threshold accessors,
        /// which touch only the chip.
        /// </summary>
        public struct SensorData
        {
            public byte Enable;		//Current value of ENABLE register
            public byte Config;		//Current Value of CONFIG register
            public uint ALS_xGain;	//ALS Gain Value
            public uint ALS_Time_ms;	//ALS Time in Milliseconds
            public byte Rev;		//Device Rev Number
            public byte ID;		//Device ID
            public byte ID2;		//2nd Device ID
            public byte Status;		//Device Status.

            public ushort C0DATA;		//Channel 0 Data Value
            public ushort C1DATA;		//Channel 1 Data value

            public ushort AILT;		//ALS Interrupt Low Threshold register
            public ushort AIHT;		//ALS Interrupt High Threshold register

            public ushort UILT;		//UI Interrupt Low Threshold register
            public ushort UIHT;		//UI Interrupt High Threshold register

            public byte APers;		//ALS Interrupt Persistence register

        };

        /// <summary>
        /// Device is a field holding a struct, so members are assigned in place; copying it into a
        /// local gives a snapshot that later calls do not update.
        /// </summary>
        public SensorData Device;
        public void UpdateDeviceAll()
        {
            // Both Get_ALS_xGain and Get_ALS_xTime reread CONFIG. The return values are discarded;
            // only the refreshed Device fields matter. ENABLE, STATUS, thresholds and persistence
            // are not refreshed here.
            Get_ALS_xGain();
            Get_ALS_xTime();
            Get_C0DATA();
            Get_C1DATA();
        }
        // Define the sensor registers
        static byte rENABLE = 0x00;
        static byte rCONFIG = 0x01;
        static byte rAILTL = 0x04;
        static byte rAILTH = 0x05;
        static byte rAIHTL = 0x06;
        static byte rAIHTH = 0x07;
        static byte rUILTL = 0x08;
        static byte rUILTH = 0x09;
        static byte rUIHTL = 0x0A;
        static byte rUIHTH = 0x0B;
        static byte rPERS = 0x0C;
        static byte rOFFSET = 0x0E;
        static byte rREV = 0x11;
        static byte rID = 0x12;
        static byte rSTATUS = 0x13;
        /// <summary>
        /// Each channel data register is a 16-bit word, two addresses apart.
        /// </summary>
        static byte rC0DATA = 0x14;
        static byte rC1DATA = 0x16;

        /// <summary>
        /// Force Clear or + Clear ALS Interrupt
        /// </summary>
        public void Clear_ALS_Interrupt()
        {
            // Sends one byte with no register data. Device.Status is not refreshed, so call
            // Get_Status to see the effect.
            WriteRawByte(0xE6);
        }
        /// <summary>
        /// Force Clear Untouched Interrupts
        /// </summary>
        public void Clear_U_Interrupt()
        {
            WriteRawByte(0xEA);
        }
        /// <summary>
        /// Force Clear ALS and Untouched Interrupts
        /// </summary>
        public void Clear_ALL_Interrupts()
        {
            WriteRawByte(0xE7);
        }

        /// <summary>
        /// Set an Interrupt to any ALS channel
        /// </summary>
        public void Force_Interrupts()
        {
            WriteRawByte(0xE4);
        }
        /// <summary>
        /// Write to the ENABLE register with a mask, makes writing single bits possible
        /// </summary>
        /// <param name="mask">Selects what bits to write</param>
        /// <param name="data">by masked, value to write to ENABLE bits</param>
        private void Write_Enable_Mask(byte mask, byte data)
        {
            // Read-modify-write against the cached Device.Enable, not the chip. If the cache is
            // stale, for example before any Get_Enable or after the sensor changes ENABLE itself,
            // the stale bits are written back. Call Get_Enable first when the hardware state
            // matters.
            byte temp = Device.Enable;
            temp &= (byte)~(mask);		//Clear bits to be written first
            data &= (byte)(mask);		//mask incoming data to make sure only IO bits are toggled
            temp |= data;			//combine current data with IO data.
            // The cache is updated only after the write returns, so a throwing write leaves
            // Device.Enable at its old value.
            WriteRegByte(rENABLE, temp);	//Write it back to the hardware
            Device.Enable = temp;         //Update the local data structure
        }
		
        /// <summary>
        /// Turn off both Power Bit and the ALS Enable Bit
        /// </summary>
        public void Disable_All_Off()
        {
            Write_Enable_Mask(0x03, 0x00);
        }

        /// <summary>
        /// Turn on, both Power Bit and the ALS Enable Bit
        /// </summary>
        public void Enable_All_On()
        {
            Write_Enable_Mask(0x03, 0x03);
        }
        /// <summary>
        /// Write to the Enable Register with a mask, bits set in the mask are writable
        /// </summary>
        /// <param name="y">Set new Data for the Masked bits</param>
        public void Enable_Mask(byte y)
        {
            // Mask 0x0F means only the low four bits come from y. Bits 4, 6 and 7 keep their
            // cached values.
            Write_Enable_Mask(0xF, y);
        }
        /// <summary>
        /// This routine is not commonly used.  It sets the software controlled power state in the ENABLE Register.
        /// 
        /// This is an internal state only, the sensor may automatically disable itself, or use more power if a functional is turned on 
        /// depending on its condition.  For example, the ALS is turned off when an Untouched Interrupt occurs.  This is to save power 
        /// the demo will turn it back on once the untouched state occurs again.  The functions will continue to work as expected, but 
        /// is a surprise if the low level register is inspected.  The ENABLE register will return the current Operational State of the 
        /// device based on the most recent enable set by the host and not on the current hardware enable state which may have been changed.
        /// 
        /// As a general rule for detecting hardware state use the Get_Status() function instead.
        /// </summary>
        /// <param name="y">1 to turn on, 0 to turn off</param>		
        public void Set_Power_On(byte y)
        {
            // y is not masked before the call, so only its bit 0 counts: 1 and 3 power on, 0 and 2
            // power off.
            Write_Enable_Mask(0x01, y);
        }

        /// <summary>
        /// This routine is not commonly used.  It sets the software controlled ALS enable state in the ENABLE Register
        /// 
        /// This is an internal state only, the sensor may automatically disable itself, or use more power if a functional is turned on 
        /// depending on its condition.  For example, the ALS is turned off when an Untouched Interrupt occurs.  This is to save power 
        /// the demo will turn it back on once the untouched state occurs again.  The functions will continue to work as expected, but 
        /// is a surprise if the low level register is inspected.  The ENABLE register will return the current Operational State of the 
        /// device based on the most recent enable set by the host and not on the current hardware enable state which may have been changed.
        /// 
        /// As a general rule for detecting hardware state use the Get_Status() function instead.
        /// </summary>
        /// <param name="y">1 to turn on, 0 to turn off</param>
        public void Set_ALS_Enable(byte y)
        {
            // Shifted into bit 1 and masked there, so again only bit 0 of y counts.
            Write_Enable_Mask(0x02, (byte)(y << 1));
        }

        /// <summary>
        /// Function returns the internal functional state of the device not the actual hardware state. See Set_Power_On for details
        /// </summary>
        /// <returns>returns on if powered on</returns>
        public byte Get_Power_On()
        {
            // Answers from the cache with no bus access.
            return (byte)(Device.Enable & 0x01);
        }
        /// <summary>
        /// Function returns the internal functional state of the device not the actual hardware state. See Set_Power_On for details
        /// </summary>
        /// <returns>returns on if ALS is enabled</returns>
        public byte Get_ALS_Enable()
        {
            // Returns the bit in place, 0x02 when enabled, not 1. Test against zero.
            return (byte)(Device.Enable & 0x02);
        }

        /// <summary>
        /// Reads the Enable Register and returns and all of its contents, for visibility and debuging.
        /// Not normally called by the user code because the ENABLE register represents the internal state, which may not be the
        /// actual hardware state.
        /// </summary>
        /// <returns>byte value of the ENABLE register</returns>
        public byte Get_Enable()
        {
            Device.Enable = (byte)ReadRegByte(rENABLE);
            return Device.Enable;
        }

        /// <summary>
        /// ALS Interrupt Enable bit,   1 to enable, 0 to Disable
        /// It sets the software controlled state of the functions controlled by the ENABLE Register
        /// 
        /// This is an internal state only, the sensor may automatically disable itself, or use more power if a functional is turned on 
        /// depending on its condition.  For example, the ALS is turned off when an Untouched Interrupt occurs.  This is to save power 
        /// the demo will turn it back on once the untouched state occurs again.  The functions will continue to work as expected, but 
        /// is a surprise if the low level register is inspected.  The ENABLE register will return the current Operational State of the 
        /// device based on the most recent enable set by the host and not on the current hardware enable state which may have been changed.
        /// 
        /// As a general rule for detecting hardware state use the Get_Status() function instead.
        /// </summary>
        /// <param name="y">1 to turn on, 0 to turn off</param>
        public void Set_ALS_Interrupt_Enable(byte y)
        {
            // Bit 0 of y is shifted into bit 4; other bits of y are dropped.
            Write_Enable_Mask(0x10, (byte)((y & 0x01) << 4));
        }
        /// <summary>
        /// This routine is not commonly used.  ALS Interrupt Enable bit,   1 enabled, 0 disabled
        /// It returns the software controlled state of the functions controlled by the ENABLE Register
        /// 
        /// This is an internal state only, the sensor may automatically disable itself, or use more power if a functional is turned on 
        /// depending on its condition.  For example, the ALS is turned off when an Untouched Interrupt occurs.  This is to save power 
        /// the demo will turn it back on once the untouched state occurs again.  The functions will continue to work as expected, but 
        /// is a surprise if the low level register is inspected.  The ENABLE register will return the current Operational State of the 
        /// device based on the most recent enable set by the host and not on the current hardware enable state which may have been changed.
        /// 
        /// As a general rule for detecting hardware state use the Get_Status() function instead.
        /// </summary>
        /// <returns>returns the value of register bit, 16</returns>
        public byte Get_ALS_Interrupt_Enable()
        {
            // Reads ENABLE from the chip, refreshing the cache, and returns 0x10 or 0, not 1.
            return (byte)(Get_Enable() & 0x10);
        }

        /// <summary>
        /// Untouched Interrupt Enable bit,   1 enabled, 0 disabled
        /// It sets the software controlled state of the functions controlled by the ENABLE Register
        /// 
        /// This is an internal state only, the sensor may automatically disable itself, or use more power if a functional is turned on 
        /// depending on its condition.  For example, the ALS is turned off when an Untouched Interrupt occurs.  This is to save power 
        /// the demo will turn it back on once the untouched state occurs again.  The functions will continue to work as expected, but 
        /// is a surprise if the low level register is inspected.  The ENABLE register will return the current Operational State of the 
        /// device based on the most recent enable set by the host and not on the current hardware enable state which may have been changed.
        /// 
        /// As a general rule for detecting hardware state use the Get_Status() function instead.
        /// </summary>
        /// <param name="y">1 enabled, 0 disabled</param>
        public void Set_ALS_UInterrupt_Enable(byte y)
        {
            Write_Enable_Mask(0x80, (byte)((y & 0x01) << 7));
        }
        public byte Get_ALS_UInterrupt_Enable()
        {
            // Reads the chip and returns 0x80 or 0.
            return (byte)(Get_Enable() & 0x080);
        }

        /// <summary>
        /// 1 Masks the Interrupt, 0 lets Interrupts come through, this makes writing of the Enable Register possible without the 
        /// interrupt Pin getting pulled down by the sensor.
        /// 
        /// It sets the software controlled state of the functions controlled by the ENABLE Register
        /// 
        /// This is an internal state only, the sensor may automatically disable itself, or use more power if a functional is turned on 
        /// depending on its condition.  For example, the ALS is turned off when an Untouched Interrupt occurs.  This is to save power 
        /// the demo will turn it back on once the untouched state occurs again.  The functions will continue to work as expected, but 
        /// is a surprise if the low level register is inspected.  The ENABLE register will return the current Operational State of the 
        /// device based on the most recent enable set by the host and not on the current hardware enable state which may have been changed.
        /// 
        /// As a general rule for detecting hardware state use the Get_Status() function instead.
        /// </summary>
        /// <param name="y">1 Masks the Interrupt, 0 lets Interrupts come through</param>		
        public void Set_Interrupt_PD(byte y)
        {
            Write_Enable_Mask(0x40, (byte)((y & 0x01) << 6));
        }
        /// <summary>
        /// ALS Interrupt Masked.  1 Masks the Interrupt, 0 lets Interrupts come through
        /// This is to allow the host to write the enable register safely.
        /// 
        /// It returns the software controlled state of the functions controlled by the ENABLE Register
        /// 
        /// This is an internal state only, the sensor may automatically disable itself, or use more power if a functional is turned on 
        /// depending on its condition.  For example, the ALS is turned off when an Untouched Interrupt occurs.  This is to save power 
        /// the demo will turn it back on once the untouched state occurs again.  The functions will continue to work as expected, but 
        /// is a surprise if the low level register is inspected.  The ENABLE register will return the current Operational State of the 
        /// device based on the most recent enable set by the host and not on the current hardware enable state which may have been changed.
        /// 
        /// As a general rule for detecting hardware state use the Get_Status() function instead.
        /// </summary>
        /// <returns>ALS Interrupt Masked, masked 0x40</returns>
        public byte Get_Interrupt_PD()
        {
            // Reads the chip and returns 0x40 or 0.
            return (byte)(Get_Enable() & 0x40);
        }

        // For completeness, the time register is set in several different ways by different host products.
        // Ambient converts these functions to their most understandable form
        // ALS_xTime			256 - rTime
        // ALS_rTime			[0..5] Raw
        // ALS_Time_ms		[100..600] ms
        //  rTime is the purest form, but sometimes milliseconds are more convienent for the host.

        /// <summary>
        /// The xTime value is derived from the raw time register value as 256 minus rTime.
        /// This function is not needed in normal use, it is only used to create control windows that match 
        /// this low level structure to the host understood higher level structure.
        /// </summary>
        /// <returns>xTime, 256 minus the raw time register value</returns>
        public UInt32 Get_ALS_xTime()
        {
            // rTime 5 gives 251 and rTime 0 gives 256. This also rereads CONFIG into the cache.
            return (UInt32)(256 - Get_ALS_rTime());
        }
        /// <summary>
        /// Sets the raw time register value as 256 minus xTime.
        /// This function is not needed in normal use, it is only used to create control windows that match 
        /// this low level structure to the host understood higher level structure.
        /// </summary>
        /// <param name="time">xTime, 256 minus the raw time register value</param>
        public void Set_ALS_xTime(UInt32 time)
        {
            // Only xTime 251..256 maps to rTime 0..5. Any other value becomes a byte above 5, and
            // Set_ALS_rTime drops it without writing. For 257, the unsigned subtraction wraps and
            // the cast yields 255.
            Set_ALS_rTime((byte)(256 - time));
        }

        /// <summary>
        /// Read and retrun the data in the CONFIG register, not routinely called directly, making these visible is the main reason for this fundtion
        /// </summary>
        /// <returns>byte data read from the CONFIG register</returns>
        public byte Get_Config()
        {
            Device.Config = (byte)ReadRegByte(rCONFIG);
            // Time is bits 0..2, so Config 0x25 gives 5, which is 600 ms. A field of 6 or 7
            // decodes to 700 or 800 ms, since Conv_rTime_ms has no range check.
            Device.ALS_Time_ms = Conv_rTime_ms(((uint)Device.Config & 7));
            // Gain is bits 4..5. >> binds tighter than &, so this is (Config >> 4) & 3; 0x25 gives
            // 2, which is 384x.
            Device.ALS_xGain = (uint)Conv_rGain_xGain((byte)(Device.Config >> 4 & 3));
            return Device.Config;
        }

        /// <summary>
        /// The ALS Time bits of the CONFIG register (therefore it is related to configuration).  
        /// The default function of this register is to specifiy how long counting should occur, therefore there is an linear conversion
        /// between time and counts.  rTime is more correctly called the time register value and it sets the time between 100 ms and 600 ms
        /// 
        /// For example, to get counts that represent 600 ms write 5 to this register
        /// To get counts that represent 100 ms write 0 to this register
        /// </summary>
        /// <returns>rTime, the raw time register value 0..5</returns>
        public UInt32 Get_ALS_rTime()
        { 		
            // Side effect: refreshes Device.Config, Device.ALS_Time_ms and Device.ALS_xGain.
            Get_Config();
            return (UInt32)Device.Config & 0x7;
        }
        /// <summary>
        /// The ALS Time register sets the counting time for each chanel (therefore it is related to the configuration).  
        /// It sets the time between 100 ms and 600 ms, values above this limit are ignored by the function.
        /// The ALS Gain must be applied to get actual counts from the raw A/D data.  See Get_ALS_xGain function
        /// 
        /// For example, to get counts that represent 600 ms write 5 to this register
        /// To get counts that represent 100 ms write 0 to this register
        /// 
        /// This is a low level interface see ambient functions for more high level interfaces
        /// </summary>
        /// <param name="rTime">0..5 integration time between 100 and 600 ms</param>
        public void Set_ALS_rTime(UInt32 rTime)
        {
            // Out-of-range values return silently, leaving both the cache and the chip unchanged.
            if (rTime > 5) return;
            Device.ALS_Time_ms = Conv_rTime_ms(rTime);
            // Only bits 0..2 change. Gain and the other bits come from the cached Config, so it
            // must match the chip (see Get_Config), or stale bits are written.
            Device.Config = (byte)(Device.Config & 0xF8);
            Device.Config |= (byte)rTime;
            WriteRegByte(rCONFIG, Device.Config);
        }
        public void SoftwareReset()
        {
            // Writes CONFIG directly. Device.Config and the other cached fields keep their
            // pre-reset values until the next Get_Config.
            WriteRegByte(rCONFIG, 0x80);
        }
        /// <summary>
        /// ms to rTime conversion, easier for the host to work with miliseconds than the raw rTime in this case, because the conversion is
        /// just a linear table the conversion is direct from the table
        /// </summary>
        /// <param name="time_ms">100, 200, 300....,600 will produce the appropriate conversion value (0..5)</param>
        /// <returns>rTime conversion</returns>
        public UInt32 Conv_ms_rTime(UInt32 time_ms)
        {
            // Rounds down to a 100 ms step: 250 gives 1 (200 ms), 99 gives 0, and 650 gives 5.
            if (time_ms > 600) return 5;
            else if (time_ms < 100) return 0;
            else return ((time_ms / 100) - 1);
        }
        /// <summary>
        /// rTime to ms general conversion, to provide useful information
        /// </summary>
        /// <param name="rTime">0..5 values</param>
        /// <returns>100,200,300....600 ms</returns>
        public UInt32 Conv_rTime_ms(uint rTime)
        {
            // No range check: 0 gives 100, 5 gives 600, and 7 gives 800.
            return ((rTime + 1) * 100);
        }
        /// <summary>
        /// ALS Integration time in Milliseconds, simpler for host in many cases
        /// </summary>
        /// <returns>100,200,300..600 ms</returns>
        public UInt32 Get_ALS_Time_ms()
        {
            return (Conv_rTime_ms(Get_ALS_rTime()));
        }
        /// <summary>
        /// Set ALS Integration time by specifing milliseconds, simpler for host in many cases
        /// </summary>
        /// <param name="time_ms">100..600, ms</param>
        public void Set_ALS_Time_ms(UInt32 time_ms)
        {
            Set_ALS_rTime(Conv_ms_rTime(time_ms));
        }
        /// <summary>
        /// GetALS_Threshold_Lo is the setting for the Lower Interrupt Threshold, when a count goes under this level the first 
        /// Time persistence increment occurs and an interrupt is asserted on the INT bit in the status register
        /// </summary>
        /// <returns>16 bit Unsigned</returns>
        public uint Get_ALS_Threshold_Lo()
        {
            // Read as one word starting at the low-byte register; only the cache and the return
            // value change.
            Device.AILT = (ushort)ReadRegWord(rAILTL);
            return (uint)Device.AILT;
        }
        /// <summary>
        /// GetALS_Threshold_Hi is the setting for the Upper Interrupt Threshold, when a count goes over this level the first 
        /// Time persistence increment occurs and an interrupt is asserted on the INT bit in the status register
        /// </summary>
        /// <returns>16 bit unsigned</returns>
        public uint Get_ALS_Threshold_Hi()
        {
            Device.AIHT = (ushort)ReadRegWord(rAIHTL);
            return (uint)Device.AIHT;
        }
        /// <summary>
        /// Set ALS Threadholds such that the Interrupt occurs when the A/D value on the respective channel are outside this window.
        /// </summary>
        /// <param name="hi">Upper interrupt threashold, 16 bit unsigned.</param>
        /// <param name="lo">Lower Threshold, 16 bit Unsigned</param>
        public void Set_ALS_Threshold(UInt16 hi, UInt16 lo)
        {
            // The cache is set before any write, so a failed write leaves it ahead of the chip.
            Device.AIHT = hi;
            Device.AILT = lo;
            // Low then high, one write per byte, so between writes the chip holds a threshold
            // mixing old and new bytes. For example, lo 0x1234 writes 0x34 to AILTL, then 0x12 to
            // AILTH. Note that hi comes first in the parameter list.
            WriteRegByte(rAILTL, (byte)(lo & 0xff));
            WriteRegByte(rAILTH, (byte)((lo >> 8) & 0xff));
            WriteRegByte(rAIHTL, (byte)(hi & 0xff));
            WriteRegByte(rAIHTH, (byte)((hi >> 8) & 0xff));
        }
        public UInt32 Get_UI_Threshold_Lo()
        {
            Device.UILT = (ushort)ReadRegWord(rUILTL);
            return (uint)Device.UILT;
        }
        public uint Get_UI_Threshold_Hi()
        {
            Device.UIHT = (ushort)ReadRegWord(rUIHTL);
            return (uint)Device.UIHT;
        }
        public void Set_UI_Threshold(UInt16 hi, UInt16 lo)
        {
            // Same cache-first order and byte-by-byte writes as Set_ALS_Threshold.
            Device.UIHT = hi;
            Device.UILT = lo;
            WriteRegByte(rUILTL, (byte)(lo & 0xff));
            WriteRegByte(rUILTH, (byte)((lo >> 8) & 0xff));
            WriteRegByte(rUIHTL, (byte)(hi & 0xff));
            WriteRegByte(rUIHTH, (byte)((hi >> 8) & 0xff));
        }
        /// <summary>
        /// These single-byte accessors bypass the cache; AILT, AIHT, UILT and UIHT are not updated.
        /// </summary>
        public void Set_AILTL(byte x) { WriteRegByte(rAILTL, x); }
        public void Set_AILTH(byte x) { WriteRegByte(rAILTH, x); }
        public void Set_AIHTL(byte x) { WriteRegByte(rAIHTL, x); }
		public void Set_AIHTH(byte x) { WriteRegByte(rAIHTH, x); }
        public byte Get_AILTL() { return (byte)ReadRegByte(rAILTL); }
        public byte Get_AILTH() { return (byte)ReadRegByte(rAILTH); }
        public byte Get_AIHTL() { return (byte)ReadRegByte(rAIHTL); }
        public byte Get_AIHTH() { return (byte)ReadRegByte(rAIHTH); }
        public void Set_UILTL(byte x) { WriteRegByte(rUILTL, x); }
        public void Set_UILTH(byte x) { WriteRegByte(rUILTH, x); }
        public void Set_UIHTL(byte x) { WriteRegByte(rUIHTL, x); }
        public void Set_UIHTH(byte x) { WriteRegByte(rUIHTH, x); }
        public byte Get_UILTL() { return (byte)ReadRegByte(rUILTL); }
        public byte Get_UILTH() { return (byte)ReadRegByte(rUILTH); }
        public byte Get_UIHTL() { return (byte)ReadRegByte(rUIHTL); }
        public byte Get_UIHTH() { return (byte)ReadRegByte(rUIHTH); }

        /// <summary>
        /// Read and return the Persitence value, normally this is not needed, so it is made available for completeness
        /// </summary>
        /// <returns>0..15</returns>
        public byte Get_APers()
        {
            // Only the low four bits are kept in the cache.
            Device.APers = (byte)(ReadRegByte(rPERS) & 0x0F);
            return Device.APers;
        }

        public void Set_APers(byte pers)
        {
            // Values above 15 are ignored silently. Otherwise the whole PERS byte is overwritten,
            // with zeros in the upper four bits.
            if (pers > 15) return;
            WriteRegByte(rPERS, pers);
            Device.APers = pers;
        }
        /// <summary>
        /// Function to convert xGain readings to rGain register values
        /// </summary>
        /// <param name="xGain">Analog Gain Value (1x,24x,384x,9216x)</param>
        public byte Conv_xGain_rGain(uint xGain)
        {
            // Decade bands: up to 10 gives 0 (1x), 11..100 gives 1 (24x), 500 gives 2 (384x), and
            // above 1000 gives 3.
            if (xGain > 1000) return 3; //9216x
            else if (xGain > 100) return 2; //384x
            else if (xGain > 10) return 1; //24x
            else return 0;
        }

        /// <summary>
        /// Function to return an xGain value based on the rGain Register bits
        /// </summary>
        /// <param name="rGain">rGain Register value</param>
        public UInt32 Conv_rGain_xGain(byte rGain)
        {
            // Any value of 3 or more maps to 9216.
            if (rGain == 0) return 1;
            if (rGain == 1) return 24;
            if (rGain == 2) return 384;
            else return 9216;		//rGain 3
        }
        /// <summary>
        /// Get CONFIG Register Data, and Analyze Bits.io--On returns/Sets.
        /// </summary>
        /// <returns>ALS Gain Value (1x to 9216x</returns>
        public UInt32 Get_ALS_xGain()
        {
            Get_Config();
            return Device.ALS_xGain;
        }

        /// <summary>
        /// Set ALS Gain, all Gain settings change configuration bits in the CONFIG register. The function is deceptively
        /// simple, however it does several things:
        /// 
        /// 1)  Converts the rough Gain value to a rGain bit setting, for example requesting a 500x gain will create 
        /// an rGain bit setting of 2, (which is 384x).
        /// 2)  Then Based on the Gain settings, it then selects the proper Gain Bits and writes them to the CONFIG Register
        /// 3)  Returns the actual value so that the host can work with consistant values when doing calibration
        /// 
        /// </summary>
        /// <param name="xGain">rough value 1..9216</param>
        /// <returns>returns actual Gain value written</returns>
        public UInt32 Set_ALS_xGain(UInt32 xGain)
        {
            byte rGain = Conv_xGain_rGain(xGain);
            // 0xCF clears only bits 4..5. The other bits come from the cached Config, so it should
            // match the chip.
            Device.Config = (byte)(Device.Config & 0xCF);
            Device.Config |= (byte)(rGain << 4);
            WriteRegByte(rCONFIG, Device.Config);
            // Decoded from what was written, so the caller gets the real gain: a request of 500
            // returns 384.
            Device.ALS_xGain = (UInt32)Conv_rGain_xGain((byte)((Device.Config >> 4) & 0x03));
            return Device.ALS_xGain;
        }

        /// <summary>
        /// Get Gain register value direct from sensor
        /// </summary>
        /// <returns>0..3, the register value is gain 1,24,384, 9216</returns>
        public byte Get_ALS_rGain()
        {
            Get_Config();
            return (byte)((Device.Config >> 4) & 3);
        }

        /// <summary>
        /// Set Gain register value direct to sensor
        /// </summary>
        /// <param name="rGain">0..3, the register value is gain 1,24,384, 9216</param>
        public void Set_ALS_rGain(byte rGain)
        {
            // Round trip through xGain, so an rGain above 3 ends up as 3 (9216x).
            uint xGain = Conv_rGain_xGain(rGain);
            Set_ALS_xGain(xGain);
        }
        public byte Get_ID()
        {
            Device.ID = (byte)ReadRegByte(rID);
            return Device.ID;
        }
        public byte Get_Rev()
        {
            Device.Rev = (byte)ReadRegByte(rREV);
            return Device.Rev;
        }
        public byte Get_Status()
        {
            Device.Status = (byte)ReadRegByte(rSTATUS);
            return Device.Status;
        }
        public byte Get_AValid()
        {
            Device.Status = (byte)ReadRegByte(rSTATUS);
            // Bit 0 of STATUS, returned as 0 or 1. The full byte is kept in Device.Status.
            return (byte)(Device.Status & 0x01);
        }
        public byte Get_AINT()
        {
            Device.Status = (byte)ReadRegByte(rSTATUS);
            // Returns 0x10 or 0, not 1.
            return (byte)(Device.Status & 0x10);
        }

        public UInt16 Get_C0DATA()
        {
            Device.C0DATA = (UInt16)ReadRegWord(rC0DATA);
            return Device.C0DATA;
        }
        public UInt16 Get_C1DATA()
        {
            Device.C1DATA = (UInt16)ReadRegWord(rC1DATA);
            return Device.C1DATA;
        }
    }
}
