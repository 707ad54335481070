/*
 * Drives an ambient light sensor through an I2C bridge and keeps its register fields cached in
 * Device, so every main-register write is rebuilt from all the cached bits. Init resets the chip,
 * powers it on, then sets integration time, gain and multiplier. Each setter turns a requested
 * value into a register code, writes it, and records the real value the code stands for. Read_Lux
 * reads the two data bytes and scales the count by those recorded values.
 */
using LorviBex;

namespace LorviBex
{
    public class cCM3231_Hal : cMB2_API_I2C
    {
        public struct SensorData
        {
            public byte Power_Down;
            public byte FT_ITr10;
            public byte FT_MPYr12;
            public byte HiSense;
            public byte ChipReset;
            public uint FT_ITms;
            public double FT_MPYx;
            public double AGAINx;
            public ushort Data;
            public double Lux;
         }

        /// <summary>
        /// Cached register fields plus the values they stand for; WriteMain rebuilds the main byte
        /// from here, so a field changed without a write only reaches the chip on the next
        /// main-register write.
        /// </summary>
        public cCM3231_Hal.SensorData Device;
        //If Reg 0x10 is read and the P12 address pin is open or connected to ground, 
        //the settings register is read. In order to read the ambient light level reg 0x10 address pin P12 must be 
        //connected to pads 1
        //REG ADDRESS P12 Read/Write R/W DATA
        private static byte rMAIN = 0x10;
        private static byte rITIME = 0x12;
        private static byte rDATAL = 0x11;
        private static byte rDATAH = 0x10;

        public cCM3231_Hal() : base()
        {
        }
        public void Init(bool gain, double mpy, uint IT)
        {
            // Order matters: Power_On clears ChipReset and Power_Down in the cache, and each later
            // setter writes the main register again with those cleared bits.
            Reset();
            Power_On();
            Set_FT_ITms(IT);
            Set_HiSense(gain);
            Set_FT_MPYx((double)mpy);
        }
        public void UpdateDeviceAll()
        {
            Get_Data();
        }
        private void WriteMain()
        {
            //Bit 4-6 DONT CARE (ME!)
            //Bit 2     Hi Sense 1=4x 0=1x GAIN
            //Bit 1    DONT CARE
            //Bit 0  M SHUTDOWN 0 WAKE
            byte x = (byte )(Device.Power_Down | Device.FT_ITr10 |  Device.ChipReset| Device.HiSense | 0x01);

            Write_ByteFast(rMAIN, (byte)x); //fast write 1 byte
        }
        public void Power_Off()
        {
            Device.Power_Down = 0x80;
            WriteMain();
        }
        public void Power_On()
        {
            Device.ChipReset = 0;
            Device.Power_Down = 0x00;
            WriteMain();
        }
        public void  Reset()
        {
             // A fixed byte goes out first, then WriteMain writes the cached fields back on top.
             Write_ByteFast(rMAIN, 0x09);
             WriteMain();
        }
        public void Set_HiSense(bool hs)
        {
            if (!hs)
            {
                Device.HiSense = 0x00;
                Device.AGAINx = 1;
            }
            else
            {
                Device.HiSense = 0x04;
                Device.AGAINx = 4;
            }
            WriteMain();
        }
        public void  Set_FT_ITms(uint t)
        {
            uint temp = 0;
            // Thresholds map the request to a code 0-7: 250 falls in the >=230 band, code 2,
            // recorded as 266 ms; anything under 70 gives code 7.
            if (t >= 600) temp = 0; else
            if (t >=300) temp = 1; else
            if (t >=230) temp = 2; else
            if (t >=160) temp = 3; else
            if (t >=120) temp = 4; else
            if (t >=90) temp = 5; else
            if (t >=70) temp = 6;
            else temp = 7;
            Set_FT_ITr(temp);
        }
        public void Set_FT_ITr(uint x)
        {
            Device.FT_ITr10 = (byte)(x<<4);
            WriteMain();
            // Records the time Read_Lux divides by; any code of 7 or more is recorded as 66 ms.
            if (x == 0) Device.FT_ITms = 800;
            else if (x == 1) Device.FT_ITms = 400;
            else if (x == 2) Device.FT_ITms = 266;
            else if (x == 3) Device.FT_ITms = 200;
            else if (x == 4) Device.FT_ITms = 133;
            else if (x == 5) Device.FT_ITms = 100;
            else if (x == 6) Device.FT_ITms = 80;
            else Device.FT_ITms = 66;
        }
        public void  Set_FT_MPYx(double x)
        {
            uint y;
            // E.g. 1.2 falls in the <=1.5 band, code 1, recorded as 1x; anything above 2.5 gives
            // code 3, 4x.
            if (x <= .75) y = 0;
            else if (x <= 1.5) y = 1;
            else if (x <= 2.5) y = 2;
            else y = 3;
            Set_FT_MPYr(y);
        }
        public void Set_FT_MPYr(uint x)
        {
            Device.FT_MPYr12 = (byte)(x<<2);
            // The multiplier sits at bits 2-3 of its own register, so it is written directly
            // rather than through WriteMain.
            Write_ByteFast(rITIME,  Device.FT_MPYr12);
            if (x ==0) Device.FT_MPYx =.5;
            else if (x == 1) Device.FT_MPYx = 1;
            else if (x == 2) Device.FT_MPYx = 2;
             else if (x == 3) Device.FT_MPYx = 4;
        }
        public void Write_ByteFast(byte add, byte data)
        {
            byte [] buffer = new byte[65];
            buffer[0] = data;
            MB2_API.WriteReadI2C_HID(add, 1, 0, buffer, false);

        }
        public byte Read_ByteFast(byte add)
        {
            byte[] buffer = new byte[65];
            // Unlike Write_ByteFast, this keeps the bridge status in Last_Status so callers can
            // check the read.
            Last_Status = MB2_API.WriteReadI2C_HID(add, 0, 1, buffer, false);
            return buffer[0];
        }
         public ushort Get_Data()
        {
            int h,l;
            // Combined as high*256+low: h=0x12, l=0x34 gives 0x1234 = 4660.
            l = Read_ByteFast(rDATAL); //low byte read first
            h = Read_ByteFast(rDATAH);
            int data = (h << 8) + l;
            Device.Data = (ushort)data;
            return(ushort)(data);

         }

        public double Read_Lux()
        {
            //Lux=15 LSB/lx · ms / G1 · G2 · Integration Time (ms) · Sensitivity
            ushort d = Get_Data();
            // Scales by the recorded time, multiplier and gain, so Init must run first to set
            // them; e.g. 100 ms, 1x, 1x gives 0.15, and a count of 1000 reads as 150 lux.
            double Gain = 15 / ( Device.FT_ITms * Device.FT_MPYx * Device.AGAINx);
            double Lux = d * Gain;
            Device.Lux = Lux;
            return Device.Lux ;
        }

    }
}
