/*
 * Reads and writes a light sensor's registers over I2C using the inherited register helpers, and
 * caches what it reads or writes in the public Device struct. Integration time has three
 * encodings: the two-bit register field (0 to 2), a multiplier xTime (1, 2 or 4) and microseconds
 * (400000, 200000 or 100000), with the Conv_ methods mapping between them. Get_Data scales the raw
 * count by the cached ALS_xTime, so the time must be read or set before data is read;
 * UpdateDeviceAll keeps that order.
 */
using System;
using System.Linq;

namespace LorviBex
{
    public class cTSL4531_Hal : cMB2_API_I2C //Inherits from Clone of MB2-API Class
    {

        /// <summary>
        /// The struct sensordata that contains the device data
        /// </summary>
        public struct SensorData // required to be public for serialization
        {
            public byte Control;
            public byte Config;
            public byte ALS_xTime;
            public uint ALS_Time_us;
            public byte ID;
            public UInt16 Data;
            public int Lux;
            public bool PSaveSkip;
            public bool TSL2581;
        }

        private static byte rCONTROL = 0;
        private static byte rCONFIG = 1;

        private static byte rDATA = 0x04;
        private static byte rDATAH = 0x05;

        private static byte rID = 0x0A;
        /// <summary>
        /// Cached device state; each field changes only when a method reads or writes it, so it can
        /// be stale.
        /// </summary>
        public cTSL4531_Hal.SensorData Device;

        public void UpdateDeviceAll()
        {
            // Must come first, because Get_Data multiplies by Device.ALS_xTime.
            Get_ALS_xTime();
            Get_Data();
        }

        public void Disable_Off()
        {
            WriteRegByte(rCONTROL, 0x00);
        }

        public void Enable_On()
        {
            WriteRegByte(rCONTROL, 0x03);
        }

        public void Single_Cycle()
        {
            WriteRegByte(rCONTROL, 0x02);
        }

        public byte Get_Power_On()
        {
            byte data = ReadRegByte(rCONTROL);
            // 11 for on, xx for off
            data &= 0x03;
            return data;
        }

        public void Set_PowerSaveSkip(bool x)
        {
            // Mask and value 0x08 select bit 3 of CONFIG, which is set for true and cleared for
            // false.
            if (x) WriteRegByte_Mask(rCONFIG, 0x08, 0x08);
            else WriteRegByte_Mask(rCONFIG, 0x08, 0x00);
            Device.PSaveSkip = x;
        }

        public void Set_Time_us(UInt32 time)
        {
            Set_ALS_xTime(Conv_us_xTime(time));
        }

        public UInt32 Get_Time_us()
        {
            return Conv_xTime_us(Get_ALS_xTime());
        }

        public UInt32 Get_ALS_xTime()
        {
            // Field value 0 gives xTime 1, 1 gives 2, and 2 or 3 give 4.
            byte time = (byte)(ReadRegByte(rCONFIG) & 0x03);
            Device.ALS_xTime = Conv_rTime_xTime(time);
            Device.ALS_Time_us = Conv_xTime_us(Device.ALS_xTime);
            return Device.ALS_xTime;
        }

        public void Set_ALS_xTime(byte x)
        {
            byte time;
            time = Conv_xTime_rTime(x);
            WriteRegByte_Mask(rCONFIG, 0x03, time);  // Takes care of var x
            Device.ALS_xTime = x;
            Device.ALS_Time_us = Conv_xTime_us(x);
        }

        public byte Conv_us_xTime(UInt32 time_us)
        {
            // Thresholds, not rounding: 250000 us gives 2 (200000 us), 300001 gives 1 (400000 us),
            // and 100000 or less gives 4.
            if (time_us > 300000) return 1;
            if (time_us > 150000) return 2;
            return 4;
        }

        public UInt32 Conv_xTime_us(UInt32 xTime)
        {
            // Any value other than 1 or 2, including 4 and 0, maps to 100000 us.
            if (xTime == 1) return 400000;
            if (xTime == 2) return 200000;
            return 100000;
        }

        public byte Conv_rTime_xTime(byte rTime)
        {
            if (rTime == 0) return 1;
            if (rTime == 1) return 2;
            return 4;
        }

        public byte Conv_xTime_rTime(UInt32 xTime)
        {
            if (xTime == 1) return 0;
            if (xTime == 2) return 1;
            return 2;
        }

        public UInt32 Get_ALS_Time_us()
        {
            return Conv_xTime_us(Get_ALS_xTime());
        }

        public void Set_ALS_Time_us(UInt32 time_us)
        {
            Set_ALS_xTime(Conv_us_xTime(time_us));
        }

        public void Set_ALS_Time_ms(UInt32 time_ms)
        {
            // time_ms * 1000 is UInt32 arithmetic, so inputs above 4294967 ms wrap to a small
            // value.
            Set_ALS_xTime(Conv_us_xTime(time_ms * 1000));
        }

        public byte Get_ID()
        {
            return ReadRegByte(rID);
        }
        // data read
        public UInt16 Get_Data()
        {
            Device.Data = ReadRegWord(rDATA);
            // Raw count times the multiplier, e.g. Data 500 at xTime 2 gives Lux 1000.
            Device.Lux = (int)((float)Device.Data * Device.ALS_xTime);
            return Device.Data;
        }

    }
}
