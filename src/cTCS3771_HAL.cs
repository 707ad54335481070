/*
 * Drives a light, colour and proximity sensor over I2C by reading and writing its registers
 * through the inherited ReadRegByte, ReadRegWord, WriteRegByte, WriteRegByte_Mask and WriteRawByte
 * calls. Most Get methods read a register, turn the raw code into a count, microseconds, a gain
 * multiplier or milliamps, and store the result in the public Device struct. Most Set methods
 * write the register and update the same struct, so Device mirrors the last value read or written.
 * Several settings share one register (ENABLE, PERS, CONFIG, CONTROL), and each is written through
 * a mask that covers only its own bits. The enable helpers start from the cached Device.Enable
 * rather than reading it first, so Get_Enable should be called when that cache may be stale.
 */
using System;
using System.Timers;

namespace LorviBex
{
    public class cTCS3771_HAL : cMB2_API_I2C
    {
        #region Define Register

///####  Define Register  ####################################
private static byte rENABLE = 0x00;
private static byte rATIME = 0x01;
private static byte rPTIME = 0x02;
private static byte rWTIME = 0x03;
private static byte rAILTL = 0x04;
private static byte rAILTH = 0x05;
private static byte rAIHTL = 0x06;
private static byte rAIHTH = 0x07;
private static byte rPILTL = 0x08;
private static byte rPILTH = 0x09;
private static byte rPIHTL = 0x0A;
private static byte rPIHTH = 0x0B;
private static byte rPERS = 0x0C;
private static byte rCONFIG = 0x0D;
private static byte rPPULSE = 0x0E;
private static byte rCONTROL = 0x0F;
/// <summary>
/// Address 0x10 has no name here, so the identification and status registers start at 0x11.
/// </summary>
private static byte rREV = 0x11;
private static byte rID = 0x12;
private static byte rSTATUS = 0x13;
/// <summary>
/// Channel data registers are spaced two apart because each holds a 16-bit word read in one
/// ReadRegWord call starting at the low byte.
/// </summary>
private static byte rCDATA = 0x14;
private static byte rRDATA = 0x16;
private static byte rGDATA = 0x18;
private static byte rBDATA = 0x1A;
private static byte rPDATA = 0x1C;

        #endregion Define Register

        #region Define Data Structures

///####  Define Data Structures  ####################################
public struct SensorData
{
/// <summary>
/// Cached copy of the ENABLE register; Write_Enable_Mask edits this value and writes it back, so it
/// must match the chip before any single-bit enable call.
/// </summary>
public byte             Enable;

/// <summary>
/// Gain multiplier (1, 4, 16 or 60) decoded from the two low CONTROL bits, not the raw code.
/// </summary>
public byte             ALS_xGain;
/// <summary>
/// The x-times are integration or wait counts, 256 minus the raw register byte, so a register value
/// of 246 gives 10.
/// </summary>
public uint             ALS_xTime;
public uint             Wait_xTime;
public uint             Prox_xTime;

/// <summary>
/// Microsecond equivalents, always the matching x-time multiplied by 2400.
/// </summary>
public uint             ALS_Time_us;
public uint             Wait_Time_us;
public uint             Prox_Time_us;

public byte             Wait_Long;

/// <summary>
/// Drive current in milliamps (100, 50, 25 or 12) decoded from CONTROL bits 7-6.
/// </summary>
public byte             Prox_Drive_mA;
/// <summary>
/// Proximity gain multiplier 1, 2, 4 or 8, decoded from CONTROL bits 3-2; Prox_rGain holds the raw
/// code.
/// </summary>
public uint             Prox_xGain;
public byte             Prox_Pulse;
public byte             Prox_rDiode;
public byte             Prox_rGain;
public byte             Prox_Power_Index;

public byte             ID;
public byte             Status;
public byte             Rev;
public UInt16           Clear;
public UInt16           Red;
public UInt16           Green;
public UInt16           Blue;
public UInt16           Prox;

/// <summary>
/// Threshold words are rebuilt from two register bytes, low byte first.
/// </summary>
public UInt16           AILT;
public UInt16           AIHT;

public  UInt16          PILT;
public  UInt16          PIHT;

/// <summary>
/// Persistence settings: APers is the low nibble of PERS and PPers the high nibble, stored
/// unshifted.
/// </summary>
public  byte            APers;
public  byte            PPers;
}

/// <summary>
/// Public struct field, so callers can read cached values without bus traffic; it only changes when
/// a Get or Set method runs.
/// </summary>
public SensorData Device = new SensorData();

        #endregion Define Data Structures


        /// <summary>
        /// Refreshes gains, timings, wait mode, proximity drive, pulse and diode settings and all
        /// five channel readings. Each call does its own bus read, so CONTROL is read several
        /// times. Thresholds, persistence, status, ID and ENABLE are not refreshed here.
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

            Get_Clear();
            Get_Red();
            Get_Green();
            Get_Blue();
            Get_Prox();
        }



        #region Enable Functions

        /// <summary>
        /// Clears the masked bits of the cached Enable byte, ORs in the masked data and writes the
        /// whole byte. Example: cache 0x03 and Set_Prox_Enable(1) give mask 0x04 and data 0x04, so
        /// 0x07 is written.
        /// </summary>
        private void        Write_Enable_Mask(byte mask, byte data)
        {
            byte    x = this.Device.Enable;
            x &= ((byte)~mask);
            data &= mask;
            x |= data;
            this.Set_Enable(x);
        }

        /// <summary>
        /// Clears only bits 0-3 (power, ALS, proximity, wait); the interrupt-enable bits 4 and 5
        /// keep their cached values.
        /// </summary>
        public void         Disable_All_Off()
        { this.Write_Enable_Mask(0x0F, 0x00); }

        public void         Enable_All_On()
        { this.Write_Enable_Mask(0x0F, 0x0F); }

        /// <summary>
        /// Only the low four bits of y reach the register, because the data is ANDed with 0x0F.
        /// </summary>
        public void         Enable_Mask(byte y)
        { this.Write_Enable_Mask(0x0F, y); }

        public void         Set_Power_On(byte y)
        { this.Write_Enable_Mask(0x01, y); }

        /// <summary>
        /// The shift places y's bit 0 at the field's position, and the mask then discards the other
        /// bits, so Set_ALS_Enable(2) clears the bit instead of setting it. The same holds for the
        /// helpers below.
        /// </summary>
        public void         Set_ALS_Enable(byte y)
        { this.Write_Enable_Mask(0x02, (byte)((y) << 1)); }

        public void         Set_Prox_Enable(byte y)
        { this.Write_Enable_Mask(0x04, (byte)((y) << 2)); }

        public void         Set_Wait_Enable(byte y)
        { this.Write_Enable_Mask(0x08, (byte)((y) << 3)); }

        public void         Set_ALS_Interrupt_Enable(byte y)
        { this.Write_Enable_Mask(0x10, (byte)((y) << 4)); }

        public void         Set_Prox_Interrupt_Enable(byte y)
        { this.Write_Enable_Mask(0x20, (byte)((y) << 5)); }


        /// <summary>
        /// Builds the whole ENABLE byte from six flags, each reduced to its bit 0, and replaces the
        /// register outright instead of merging with the cache. Example: PIEN=1, PEN=1, PON=1 and
        /// the rest 0 give 0x20|0x04|0x01 = 0x25.
        /// </summary>
        public void Set_Enable(byte PIEN, byte AIEN, byte WEN, byte PEN, byte AEN, byte PON)
        {
            PIEN = (byte)((byte)(PIEN & 0x01) << 5);
            AIEN = (byte)((byte)(AIEN & 0x01) << 4);
            WEN = (byte)((byte)(WEN & 0x01) << 3);
            PEN = (byte)((byte)(PEN & 0x01) << 2);
            AEN = (byte)((byte)(AEN & 0x01) << 1);
            PON = (byte)((byte)(PON & 0x01));

            byte    x = (byte)(PIEN | AIEN | WEN | PEN | AEN | PON);

            this.Set_Enable(x);
        }



        /// <summary>
        /// These getters read ENABLE fresh and return the bit in place, not shifted, so
        /// Get_ALS_Enable returns 0x02 when set. Test the result for nonzero rather than for 1.
        /// </summary>
        public byte Get_Power_On()
        {        byte x = this.Get_Enable();
            return (byte)(x & 0x01);
        }

        public byte Get_ALS_Enable()
        {        byte x = this.Get_Enable();
            return (byte)(x & 0x02);
        }

        public byte Get_Prox_Enable()
        {        byte x = this.Get_Enable();
            return (byte)(x & 0x04);
        }

        public byte Get_Wait_Enable()
        {        byte x = this.Get_Enable();
            return (byte)(x & 0x08);
        }


        public byte Get_ALS_Interrupt_Enable()
        {
            byte x = this.Get_Enable();
            return (byte)(x & 0x10);
        }

        public byte Get_Prox_Interrupt_Enable()
        {
            byte x = this.Get_Enable();
            return (byte)(x & 0x20);

        }



        /// <summary>
        /// Get_Enable both returns the byte and refreshes Device.Enable; the flags are then taken
        /// from that refreshed cache, each shifted down to 0 or 1.
        /// </summary>
        public void Get_Enable(ref byte PIEN, ref byte AIEN, ref byte WEN, ref byte PEN, ref byte AEN, ref byte PON)
        {
            byte x = this.Get_Enable();

            PIEN = (byte)((this.Device.Enable >> 5) & 0x01);
            AIEN = (byte)((this.Device.Enable >> 4) & 0x01);
            WEN = (byte)((this.Device.Enable >> 3) & 0x01);
            PEN = (byte)((this.Device.Enable >> 2) & 0x01);
            AEN = (byte)((this.Device.Enable >> 1) & 0x01);
            PON = (byte)((this.Device.Enable >> 0) & 0x01);
        }


        /// <summary>
        /// Sends a single command byte with no register address. 0xE7 is the bitwise OR of the two
        /// single-clear bytes 0xE5 and 0xE6.
        /// </summary>
        public void Clear_Prox_Interrupt()
        { WriteRawByte(0xE5); }

        public void Clear_ALS_Interrupt()
        { WriteRawByte(0xE6); }

        public void Clear_Both_Interrupt()
        { WriteRawByte(0xE7); }

        #endregion Enable Functions


        #region Timing Functions

        /// <summary>
        /// The one place ENABLE is read back into the cache; call it before the mask-based enable
        /// setters if the chip may have changed.
        /// </summary>
        public byte Get_Enable()
        {
            this.Device.Enable = ReadRegByte(rENABLE);
            return this.Device.Enable;
        }

        public void Set_Enable(byte x)
        {
            WriteRegByte(rENABLE, x);
            this.Device.Enable = x;
        }

        /// <summary>
        /// The x-time accessors convert between the register byte and a count as 256 minus the
        /// value, in both directions. An xTime of 256 or of 0 both wrap to register byte 0, which
        /// reads back as 256.
        /// </summary>
        public uint Get_ALS_xTime()
        { return (256U - this.Get_ALS_rTime());    }
        public void Set_ALS_xTime(uint time)
        { this.Set_ALS_rTime((byte)(256U - time));     }
        public uint Get_Prox_xTime()
        { return (256U - this.Get_Prox_rTime()); }
        public void Set_Prox_xTime(uint time)
        { this.Set_Prox_rTime((byte)(256U - time)); }
        public uint Get_Wait_xTime()
        { return (256U - this.Get_Wait_rTime()); }
        public void Set_Wait_xTime(uint time)
        {  this.Set_Wait_rTime((byte)(256U - time)); }

        /// <summary>
        /// Reads ATIME and also caches the derived count and microseconds. Example: ATIME 0xF6
        /// (246) gives count 10 and 24000 us. Returns the raw byte.
        /// </summary>
        public byte Get_ALS_rTime()
        {
            byte    rText = 0x00;
            uint    xText, utext;

            rText = ReadRegByte(rATIME);
            xText = (256U - rText);

            utext = Conv_xTime_us(xText);
            this.Device.ALS_xTime = xText;
            this.Device.ALS_Time_us = utext;

            return rText;
        }

        /// <summary>
        /// Updates the cache before writing, so Device shows the new timing even if the write
        /// fails. Only the low byte of rTime is written.
        /// </summary>
        public void Set_ALS_rTime(uint rTime)
        {
            uint x = 256U - rTime;

            this.Device.ALS_xTime = x;
            this.Device.ALS_Time_us = (this.Conv_xTime_us(x));
            this.WriteRegByte(rATIME, (byte)rTime);
        }

        /// <summary>
        /// Same derivation as Get_ALS_rTime for PTIME; the raw value is returned as a uint but
        /// comes from one register byte.
        /// </summary>
        public uint Get_Prox_rTime()
        {
            uint    rText = 0x00;
            uint    xText, utext;

            rText = ReadRegByte(rPTIME);
            xText = (256U - rText);

            utext = Conv_xTime_us(xText);

            this.Device.Prox_xTime = xText;
            this.Device.Prox_Time_us = utext;

            return rText;
        }

        public void Set_Prox_rTime(uint rTime)
        {
            uint    x = 256U - rTime;
            this.Device.Prox_xTime = x;
            this.Device.Prox_Time_us = Conv_xTime_us(x);
            this.WriteRegByte(rPTIME, (byte)rTime);
        }

        /// <summary>
        /// Same as the other timing reads, applied to WTIME.
        /// </summary>
        public uint Get_Wait_rTime()
        {
            uint    rText = 0x00;
            uint    xText, utext;

            rText = ReadRegByte(rWTIME);
            xText = (uint)(256 - rText);

            utext = Conv_xTime_us(xText);

            this.Device.Wait_xTime = xText;
            this.Device.Wait_Time_us = utext;

            return rText;
        }

        public void Set_Wait_rTime(uint rTime)
        {
            uint    x = (uint)(256 - rTime);
            this.Device.Wait_xTime = x;
            this.Device.Wait_Time_us = Conv_xTime_us(x);
            this.WriteRegByte(rWTIME, (byte)rTime);
        }



        //==== Convenience functions to convert time values 
        public uint Conv_us_xTime(uint time_us)
        {
            // 2400uS/Count
            if (time_us > 614400) { return 256; }
            else if (time_us < 2400) { return 1; }
            else { return ((time_us + 1200) / (2400)); }
        }

        /// <summary>
        /// No range check: the result is only meaningful for counts up to 256, giving at most
        /// 614400.
        /// </summary>
        public uint Conv_xTime_us(uint xTime)
        { return xTime * 2400; }


        /// <summary>
        /// Goes through Get_ALS_xTime, so it reads the register and refreshes the cached timing
        /// fields as a side effect.
        /// </summary>
        public uint Get_ALS_Time_us()
        { return this.Conv_xTime_us(this.Get_ALS_xTime()); }

        /// <summary>
        /// A round trip through Conv_us_xTime, so the written time is rounded to a 2400 us step.
        /// Example: 25000 us becomes count 11, register 245.
        /// </summary>
        public void Set_ALS_Time_us(uint time_us)
        { this.Set_ALS_xTime(this.Conv_us_xTime(time_us)); }

        public uint Get_Prox_Time_us()
        { return this.Conv_xTime_us(this.Get_Prox_xTime()); }

        public void Set_Prox_Time_us(uint time_us)
        { this.Set_Prox_xTime(this.Conv_us_xTime(time_us)); }

        public uint Get_Wait_Time_us()
        { return this.Conv_xTime_us(this.Get_Wait_xTime()); }

        public void Set_Wait_Time_us(uint time_us)
        { this.Set_Wait_xTime(this.Conv_us_xTime(time_us)); }


        #endregion Timing Functions




        #region Threshold Functions

        /// <summary>
        /// Reads the two-byte low threshold in one word read starting at AILTL and caches it.
        /// </summary>
        public uint Get_ALS_Threshold_Lo()
        {
            this.Device.AILT = this.ReadRegWord(rAILTL);
            return (this.Device.AILT);
        }

        public uint Get_ALS_Threshold_Hi()
        {
            this.Device.AIHT = this.ReadRegWord(rAIHTL);
            return (this.Device.AIHT);
        }

        /// <summary>
        /// Caches both thresholds, then writes four separate bytes, low then high for each. A
        /// failure partway leaves the chip with a mix of old and new bytes.
        /// </summary>
        public void Set_ALS_Threshold(UInt16 hi, UInt16 lo)
        {
            this.Device.AIHT = hi;
            this.Device.AILT = lo;

            this.WriteRegByte(rAILTL, (byte)(lo & 0xFF));
            this.WriteRegByte(rAILTH, (byte)((lo >> 8) & 0xFF));
            this.WriteRegByte(rAIHTL, (byte)(hi & 0xFF));
            this.WriteRegByte(rAIHTH, (byte)((hi >> 8) & 0xFF));
        }

        /// <summary>
        /// The single-byte setters write one register and patch only the matching half of the
        /// cached word. Example: AILT 0x1234 with Set_AILTL(0xAB) becomes 0x12AB.
        /// </summary>
        public void     Set_AILTL(byte x)
        {this.WriteRegByte(rAILTL, x); this.Device.AILT =(UInt16)( (UInt16)(this.Device.AILT & 0xFF00) | x);}
        public void     Set_AILTH(byte x)
        {this.WriteRegByte(rAILTH, x); this.Device.AILT =(UInt16)( (UInt16)(this.Device.AILT & 0x00FF) | ((UInt16)x<<8)); }

        public void Set_AIHTL(byte x)
        {this.WriteRegByte(rAIHTL, x); this.Device.AIHT = (UInt16)((UInt16)(this.Device.AIHT & 0xFF00) | x);}
        public void Set_AIHTH(byte x)
        {this.WriteRegByte(rAIHTH, x); this.Device.AIHT = (UInt16)((UInt16)(this.Device.AIHT & 0x00FF) | ((UInt16)x << 8));}


        /// <summary>
        /// The single-byte getters merge the byte read into the cached word the same way; the other
        /// half keeps whatever was cached.
        /// </summary>
        public byte Get_AILTL()
        {byte x = this.ReadRegByte(rAILTL); this.Device.AILT = (UInt16)((UInt16)(this.Device.AILT & 0xFF00) | x); return x;}
        public byte Get_AILTH()
        {byte x = this.ReadRegByte(rAILTH); this.Device.AILT = (UInt16)((UInt16)(this.Device.AILT & 0x00FF) | ((UInt16)x << 8)); return x;}

        public byte Get_AIHTL()
        {byte x = this.ReadRegByte(rAIHTL); this.Device.AIHT = (UInt16)((UInt16)(this.Device.AIHT & 0xFF00) | x); return x;}
        public byte Get_AIHTH()
        {byte x = this.ReadRegByte(rAIHTH); this.Device.AIHT =  (UInt16)((UInt16)(this.Device.AIHT & 0x00FF) | ((UInt16)x << 8)); return x;}





        public uint Get_Prox_Threshold_Lo()
        {
            this.Device.PILT = this.ReadRegWord(rPILTL);
            return (this.Device.PILT);
        }

        public uint Get_Prox_Threshold_Hi()
        {
            this.Device.PIHT = this.ReadRegWord(rPIHTL);
            return (this.Device.PIHT);
        }

        /// <summary>
        /// Same byte order and caching as Set_ALS_Threshold, applied to the proximity thresholds.
        /// </summary>
        public void Set_Prox_Threshold(UInt16 hi, UInt16 lo)
        {
            this.Device.PIHT = hi;
            this.Device.PILT = lo;

            this.WriteRegByte(rPILTL, (byte)(lo & 0xFF));
            this.WriteRegByte(rPILTH, (byte)((lo >> 8) & 0xFF));
            this.WriteRegByte(rPIHTL, (byte)(hi & 0xFF));
            this.WriteRegByte(rPIHTH, (byte)((hi >> 8) & 0xFF));
        }


        public void Set_PILTL(byte x)
        { this.WriteRegByte(rPILTL, x); this.Device.PILT = (UInt16)((UInt16)(this.Device.PILT & 0xFF00) | x); }

        public void Set_PILTH(byte x)
        { this.WriteRegByte(rPILTH, x); this.Device.PILT = (UInt16)((UInt16)(this.Device.PILT & 0x00FF) | ((UInt16)x << 8)); }

        public void Set_PIHTL(byte x)
        { this.WriteRegByte(rPIHTL, x); this.Device.PIHT = (UInt16)((UInt16)(this.Device.PIHT & 0xFF00) | x); }


        public void Set_PIHTH(byte x)
        { this.WriteRegByte(rPIHTH, x); this.Device.PIHT = (UInt16)((UInt16)(this.Device.PIHT & 0x00FF) | ((UInt16)x << 8)); }


        public byte Get_PILTL()
        { byte x = this.ReadRegByte(rPILTL); this.Device.PILT = (UInt16)((UInt16)(this.Device.PILT & 0xFF00) | x); return x; }

        public byte Get_PILTH()
        { byte x = this.ReadRegByte(rPILTH); this.Device.PILT = (UInt16)((UInt16)(this.Device.PILT & 0x00FF) | ((UInt16)x << 8)); return x; }

        public byte Get_PIHTL()
        { byte x = this.ReadRegByte(rPIHTL); this.Device.PIHT = (UInt16)((UInt16)(this.Device.PIHT & 0xFF00) | x); return x; }


        public byte Get_PIHTH()
        { byte x = this.ReadRegByte(rPIHTH); this.Device.PIHT = (UInt16)((UInt16)(this.Device.PIHT & 0x00FF) | ((UInt16)x << 8)); return x; }


        /// <summary>
        /// The proximity persistence is the high nibble of PERS, shifted down so the cached and
        /// returned value lies in 0..15.
        /// </summary>
        public byte Get_PPers()
        {
            this.Device.PPers = (byte)((this.ReadRegByte(rPERS) & 0xF0) >> 4);
            return this.Device.PPers;
        }


        /// <summary>
        /// The value is cached unshifted, then moved into the high nibble and written under mask
        /// 0xF0. Bits above the nibble in pers are shifted out of the byte.
        /// </summary>
        public void Set_PPers(byte pers)
        {
            this.Device.PPers = pers;
            pers = (byte)(pers << 4);
            this.WriteRegByte_Mask(rPERS, 0xF0, pers);
        }


        /// <summary>
        /// The ALS persistence is the low nibble of PERS.
        /// </summary>
        public byte Get_APers()
        {
            this.Device.APers = (byte)((this.ReadRegByte(rPERS) & 0x0F));
            return this.Device.APers;
        }


        /// <summary>
        /// Written under mask 0x0F, so only the low four bits of pers reach the chip, while the
        /// full argument is cached.
        /// </summary>
        public void Set_APers(byte pers)
        {
            this.Device.APers = pers;
            this.WriteRegByte_Mask(rPERS, 0x0F, pers);
        }

        /// <summary>
        /// Wait-long is CONFIG bit 1, returned as 0 or 1.
        /// </summary>
        public byte Get_Wait_Long()
        {
            this.Device.Wait_Long = (byte)((this.ReadRegByte(rCONFIG) & 0x02) >> 1);
            return this.Device.Wait_Long;
        }

        /// <summary>
        /// Any nonzero argument sets the bit; zero clears it.
        /// </summary>
        public void Set_Wait_Long(byte wlong)
        {
            if (wlong == 0x00){ this.WriteRegByte_Mask(rCONFIG, 0x02, 0x00); }
            else { this.WriteRegByte_Mask(rCONFIG, 0x02, 0x02); }
            this.Device.Wait_Long = wlong;
        }

        /// <summary>
        /// Multiplies the freshly read pulse count by 16.33. Example: 8 pulses give about 130.6.
        /// </summary>
        public double Get_Prox_Pulse_us()
        { return (float)(this.Get_Prox_Pulse() * 16.33); }

        public byte Get_Prox_Pulse()
        {
            this.Device.Prox_Pulse = ReadRegByte(rPPULSE);
            return this.Device.Prox_Pulse;
        }

        public void Set_Prox_Pulse(byte pulse)
        {
            this.WriteRegByte(rPPULSE, pulse);
            this.Device.Prox_Pulse = pulse;
        }

        #endregion Threshold Functions


        #region Sensor Control Functions

        /// <summary>
        /// Reads CONTROL through Get_ALS_rGain, which fills the cached multiplier, and returns that
        /// multiplier instead of the raw code.
        /// </summary>
        public byte Get_ALS_xGain()
        {
            Get_ALS_rGain();
            return (this.Device.ALS_xGain);
        }

        /// <summary>
        /// Rounds the requested gain down to the nearest supported step. Example: 20 gives code 2
        /// (16x), and 0 to 3 give code 0 (1x). Returns the multiplier actually set.
        /// </summary>
        public byte Set_ALS_xGain(byte gain)
        {
            byte rGain = 0x00;

            if (gain < 4) { rGain = 0x00; }
            else if (gain < 16) { rGain = 0x01; }
            else if (gain < 60) { rGain = 0x02; }
            else { rGain = 0x03; }

            this.Set_ALS_rGain(rGain);

            return (this.Device.ALS_xGain);
        }

        /// <summary>
        /// Decodes CONTROL bits 1-0 as codes 0-3 to multipliers 1, 4, 16 and 60, caches the
        /// multiplier and returns the raw code.
        /// </summary>
        public byte Get_ALS_rGain()
        {
            byte rGain = (byte)((byte)this.ReadRegByte(rCONTROL) & 0x03);
            if (rGain == 0x00) { this.Device.ALS_xGain = 0x01; }
            if (rGain == 0x01) { this.Device.ALS_xGain = 0x04; }
            if (rGain == 0x02) { this.Device.ALS_xGain = 0x10; }
            if (rGain == 0x03) { this.Device.ALS_xGain = 0x3C; }
            return rGain;
        }

        /// <summary>
        /// Writes the code under mask 0x03. A code above 3 matches none of the cases, so the cached
        /// multiplier keeps its previous value.
        /// </summary>
        public void Set_ALS_rGain(byte rgain)
        {
            this.WriteRegByte_Mask(rCONTROL, 0x03, rgain);
            if (rgain == 0x00) { this.Device.ALS_xGain = 0x01; }
            if (rgain == 0x01) { this.Device.ALS_xGain = 0x04; }
            if (rgain == 0x02) { this.Device.ALS_xGain = 0x10; }
            if (rgain == 0x03) { this.Device.ALS_xGain = 0x3C; }
        }

        /// <summary>
        /// Codes 0, 1 and 2 map to 1x, 2x and 4x; code 3 falls through to the initial 8.
        /// </summary>
        public byte Get_Prox_xGain()
        {
            byte temp = 8;
            byte rGain = this.Get_Prox_rGain();

            if (rGain == 0x00) { temp = 0x01; }
            if (rGain == 0x01) { temp = 0x02; }
            if (rGain == 0x02) {temp = 0x04; }

            this.Device.Prox_xGain = temp;
            return temp;
        }

        /// <summary>
        /// Rounds down to 1, 2, 4 or 8. Example: 5 gives code 2 (4x), and 8 or more gives code 3
        /// (8x).
        /// </summary>
        public byte Set_Prox_xGain(byte gain)
        {


            byte temp = 0x00;
            byte rGain = 0x00;

            if (gain < 2) { rGain = 0x00; temp = 0x01; }
            else if (gain < 4) { rGain = 0x01; temp = 0x02; }
            else if (gain < 8) { rGain = 0x02; temp = 0x04; }
            else { rGain = 0x03; temp = 0x08; }
            this.Set_Prox_rGain(rGain);
            this.Device.Prox_xGain = temp;
            return temp;
        }

        /// <summary>
        /// The diode field's position depends on the active device flag: bit 5 alone when TMD3782
        /// is set, otherwise bits 5-4. Shifting the register and the mask down together returns 0-1
        /// or 0-3.
        /// </summary>
        public byte Get_Prox_rDiode()
        {
            int    mask = 0x30;
            byte   shift = 4;
            byte temp;

            if (MB2_API.Active_Device.Flags.TMD3782)
            { mask = 0x20; shift = 5; } 

            temp = (byte)((byte)(this.ReadRegByte(rCONTROL) >> shift) & (mask >> shift));
            this.Device.Prox_rDiode = temp;
            return temp;
        }

        /// <summary>
        /// The argument is cached unshifted, then moved to the field's position and written under
        /// the device-dependent mask.
        /// </summary>
        public void Set_Prox_rDiode(byte diode)
        {
            int     mask = 0x30;
            byte   shift = 4;

            this.Device.Prox_rDiode = diode;

            if (MB2_API.Active_Device.Flags.TMD3782)
            { mask = 0x20; shift = 5; } 


            diode = (byte)(diode << shift);
            this.WriteRegByte_Mask(rCONTROL, (byte)mask, diode);
        }

        /// <summary>
        /// The proximity gain code sits in CONTROL bits 3-2 and is written under mask 0x0C.
        /// </summary>
        public void Set_Prox_rGain(byte gain)
        {
            this.Device.Prox_rGain = gain;
            gain = (byte)(gain << 2);
            this.WriteRegByte_Mask(rCONTROL, 0x0C, gain);
        }

        public byte Get_Prox_rGain()
        {
            byte rGain = (byte)((byte)(this.ReadRegByte(rCONTROL) >> 2) & 0x03);
            this.Device.Prox_rGain = rGain;
            return rGain;
        }

        /// <summary>
        /// Reads CONTROL bit 4 alone as 0 or 1; neither this nor Set_rSatDet touches Device.
        /// </summary>
        public byte Get_rSatDet()
        {
            byte temp = (byte)((byte)(this.ReadRegByte(rCONTROL) >> 4) & 0x01);
            return (temp);
        }

        public void Set_rSatDet(byte enable)
        {
            enable = (byte)(enable << 4);
            this.WriteRegByte_Mask(rCONTROL, 0x10, enable);
        }


        /// <summary>
        /// Get_Prox_rDrive does the read and fills Device.Prox_Drive_mA; this returns that cached
        /// milliamp value rather than the code.
        /// </summary>
        public byte Get_Prox_Drive_mA()
        {   this.Get_Prox_rDrive(); return this.Device.Prox_Drive_mA;    }

        /// <summary>
        /// Chooses the highest supported current not above the request and returns it. Example: 40
        /// mA gives code 2 (25 mA), and anything from 100 up gives code 0 (100 mA). The code goes
        /// into bits 7-6.
        /// </summary>
        public byte Set_Prox_Drive_mA(byte power)
        {
            byte desired_power = 0x00;
            byte rPower = 0x00;

            this.Device.Prox_Drive_mA = power;

            if (power < 25)
            {
                rPower = 0x03;
                desired_power = 12;
            }
            else if (power < 50)
            {
                rPower = 0x02;
                desired_power = 25;
            }
            else if (power < 100)
            {
                rPower = 0x01;
                desired_power = 50;
            }
            else
            {
                rPower = 0x00;
                desired_power = 100;
            }

            rPower = (byte)(rPower << 6);
            this.WriteRegByte_Mask(rCONTROL, 0xC0, rPower);

            return desired_power;
        }

        /// <summary>
        /// Code 0 is the strongest drive; any code from 3 upward decodes as 12 mA. Only codes 0-3
        /// survive the shift into bits 7-6.
        /// </summary>
        public  byte    Set_Prox_rDrive(byte rpower)
        {
            byte    ppower;
            byte temp = (byte)(rpower << 6);
            this.WriteRegByte_Mask(rCONTROL, 0xC0, temp);

            if (rpower == 0) { ppower = 100; }
            else if (rpower == 1) { ppower = 50; }
            else if (rpower == 2) { ppower = 25; }
            else { ppower = 12; }

            this.Device.Prox_Drive_mA = ppower;
            return ppower;
        }

        /// <summary>
        /// Shifting by 6 leaves only bits 7-6, so the returned code is 0-3, while the cache gets
        /// the milliamp value.
        /// </summary>
        public byte Get_Prox_rDrive()
        {
            byte ppower;
            byte rPower = (byte)(this.ReadRegByte(rCONTROL) >> 6);

            if (rPower == 0) { ppower = 100; }
            else if (rPower == 1) { ppower = 50; }
            else if (rPower == 2) { ppower = 25; }
            else { ppower = 12; }

            this.Device.Prox_Drive_mA = ppower;

            return rPower;
        }

        #endregion Sensor Control Functions


        #region Identification Functions

        /// <summary>
        /// Only the low nibble of the revision register is kept.
        /// </summary>
        public byte Get_Revision()
        { this.Device.Rev = (byte)(ReadRegByte(rREV) & 0x0F); return this.Device.Rev; }
        public byte Get_ID()
        { this.Device.ID = this.ReadRegByte(rID); return this.Device.ID; }

        #endregion Identification Functions


        #region Status Functions

        /// <summary>
        /// Each status getter reads STATUS again and caches the whole byte. The bit getters return
        /// the bit in place, for example 0x20 for PINT, so test for nonzero.
        /// </summary>
        public byte Get_Status()
        { this.Device.Status = this.ReadRegByte(rSTATUS); return this.Device.Status; }

        public byte Get_AValid()
        { this.Device.Status = this.ReadRegByte(rSTATUS); return (byte)(this.Device.Status & 0x01); }
        public byte Get_PST1()
        { this.Device.Status = this.ReadRegByte(rSTATUS); return (byte)(this.Device.Status & 0x04); }
        public byte Get_PST2()
        { this.Device.Status = this.ReadRegByte(rSTATUS); return (byte)(this.Device.Status & 0x08); }
        public byte Get_AINT()
        { this.Device.Status = this.ReadRegByte(rSTATUS); return (byte)(this.Device.Status & 0x10); }
        public byte Get_PINT()
        { this.Device.Status = this.ReadRegByte(rSTATUS); return (byte)(this.Device.Status & 0x20); }

        #endregion Status Functions



        #region Sensor Data Functions

        /// <summary>
        /// Each channel is one 16-bit word read from its low-byte address and cached in Device;
        /// UpdateDeviceAll reads all five in a row.
        /// </summary>
        public UInt16 Get_Clear()
        { this.Device.Clear = (UInt16)this.ReadRegWord(rCDATA); return this.Device.Clear; }

        public UInt16 Get_Red()
        { this.Device.Red = (UInt16)this.ReadRegWord(rRDATA); return this.Device.Red; }


        public UInt16 Get_Green()
        { this.Device.Green = (UInt16)this.ReadRegWord(rGDATA); return this.Device.Green; }


        public UInt16 Get_Blue()
        { this.Device.Blue = (UInt16)this.ReadRegWord(rBDATA); return this.Device.Blue; }


        public UInt16 Get_Prox()
        { this.Device.Prox = (UInt16)this.ReadRegWord(rPDATA); return this.Device.Prox; }

        #endregion Sensor Data Functions
    }

    /// <summary>
    /// The ENABLE register (0x00) bits the window tests against Device.Enable.
    /// </summary>
    public static class cTCS3771_DEVICE
    {
        /// <summary>
        /// These constants match the masks 0x01, 0x02 and 0x04 used by Set_Power_On, Set_ALS_Enable
        /// and Set_Prox_Enable.
        /// </summary>
        public static class cENABLE
        {
            public const byte PON = 0x01;
            public const byte AEN = 0x02;
            public const byte PEN = 0x04;
        }
    }
}
