// Stand-in for the MB2/EVM evaluation board: the simulated I2C devices on its card ports (sensor
// parts, mux, LED driver). Not the maker's firmware; register behaviour is read off the program's
// HAL/APP callers and ../shared/board-protocol.md.
using System;
using System.Collections.Generic;

namespace MB2_EVM
{
    abstract class I2CDev
    {
        public int Addr;
        /// <summary>One write-then-read transaction; null = no acknowledge.</summary>
        public abstract byte[] Transfer(byte[] w, int rlen);
        /// <summary>SMBus alert response: true (and cleared) when this device has an alert pending.</summary>
        public virtual bool TakeAlert() { return false; }
    }

    /// <summary>A device without a register byte: each written byte goes to write, each read byte comes from read.</summary>
    class SimpleDev : I2CDev
    {
        readonly Action<byte> write;
        readonly Func<byte> read;
        public SimpleDev(int addr, Action<byte> write, Func<byte> read) { Addr = addr; this.write = write; this.read = read; }
        public override byte[] Transfer(byte[] w, int rlen)
        {
            foreach (byte b in w) write(b);
            byte[] r = new byte[rlen];
            for (int i = 0; i < rlen; i++) r[i] = read();
            return r;
        }
    }

    /// <summary>Plain register file: first written byte = register number, then data; auto-increment.</summary>
    class RegFile : I2CDev
    {
        readonly byte[] reg = new byte[256];
        int ptr;
        public RegFile(int addr) { Addr = addr; }
        public override byte[] Transfer(byte[] w, int rlen)
        {
            if (w.Length > 0) ptr = w[0];
            for (int i = 1; i < w.Length; i++) { reg[ptr] = w[i]; ptr = (ptr + 1) & 0xFF; }
            byte[] r = new byte[rlen];
            for (int i = 0; i < rlen; i++) { r[i] = reg[ptr]; ptr = (ptr + 1) & 0xFF; }
            return r;
        }
    }

    /// <summary>One card port's I2C bus, optionally with a mux (one device behind each of its 8 channels).</summary>
    class Bus
    {
        public readonly List<I2CDev> Devs = new List<I2CDev>();
        public int MuxAddr = -1, MuxSel;                 // MuxSel: bit ch set = channel ch selected
        public readonly I2CDev[] Behind = new I2CDev[8];
        public bool AlertCapable;                        // answers the SMBus alert response address 0x0C

        public void Add(I2CDev d) { Devs.Add(d); }

        public byte[] Transfer(int addr, byte[] w, int rlen)
        {
            if (addr == 0x0C && AlertCapable)
            {
                byte[] a = new byte[rlen];
                foreach (I2CDev d in Devs)
                    if (d.TakeAlert()) { if (rlen > 0) a[0] = (byte)(d.Addr << 1); break; }
                return a;
            }
            foreach (I2CDev d in Devs)
                if (d.Addr == addr) return d.Transfer(w, rlen);
            byte[] r = null;                             // behind the mux: every selected channel hears it,
            for (int ch = 0; ch < 8; ch++)               // the lowest one answers a read
            {
                if (MuxAddr < 0 || (MuxSel >> ch & 1) == 0 || Behind[ch] == null || Behind[ch].Addr != addr) continue;
                byte[] x = Behind[ch].Transfer(w, rlen);
                if (r == null) r = x;
            }
            return r;
        }

        /// <summary>Addresses on the port, ascending, including those behind the mux (any channel).</summary>
        public List<int> Scan()
        {
            List<int> a = new List<int>();
            foreach (I2CDev d in Devs) if (!a.Contains(d.Addr)) a.Add(d.Addr);
            foreach (I2CDev d in Behind) if (d != null && !a.Contains(d.Addr)) a.Add(d.Addr);
            a.Sort();
            return a;
        }
    }

    enum Fam { TSL27, TCS37, TSL2591, TSL2581, TSL4531, TCS3414 }

    /// <summary>
    /// A light/colour/prox sensor with a 256-byte register file reached through a command byte:
    /// 0x80|reg = byte access (no increment), 0xA0|reg = auto-increment, 0xE0..0xEA = special
    /// functions. Read-only bits (ID, REV, STATUS, data) are recomputed before every read from the
    /// scene and the registers the program wrote.
    ///
    /// Counts are the inverse of the program's own lux code (the equation it clearly intends):
    ///  TSL2x7x/TMD2x7x (cTSL2771_APP.Get_LUX_FP): lux = max(C0 - B*C1, C*C0 - D*C1) * DF / (gain * t_ms),
    ///    C1 = 0.25*C0; DF/B/C/D as Do_Parts_SetLuxEq sets them (x71: 53|24, 2, 0.6, 1; TSL2x72: 60, 1.87, 0.63, 1;
    ///    TMD2x72: 20, 1.75, 0.63, 1).
    ///  TCS3x7x/TMD3782 (cTCS3771_APP.Get_LUX): lux = Gt * DF / (gain * t_ms), Gt = gr*R + gg*G + gb*B,
    ///    with C = R+G+B (so the program's IR estimate is 0); DF 245 / 300, G-row (0.10,1,-0.2) / (0.15,1,-0.33).
    ///  TSL2591 (cShark_APP.Get_LUX_DS_FP, physically: its IAC is x1000, so cpl must use us, not ms)
    ///    and TSL2581 (cTSL2581_APP.Get_LUX_DS_FP): lux = (C0 - 1.846*C1) * 52 / (gain * t_ms), C1 = 0.2*C0.
    ///  TSL4531 (cTSL4531_App.Get_LUX): lux = Data * multiplier (x1 400 ms, x2 200 ms, x4 100 ms).
    ///  TCS3414: the program has no lux equation; Clear = lux * gain * t_ms / (10 * prescale), R/G/B = Clear * rgb.
    /// </summary>
    class Part : I2CDev
    {
        static readonly int[] Gain27 = { 1, 8, 16, 120 }, Gain37 = { 1, 4, 16, 60 }, Gain2591 = { 1, 24, 384, 9216 }, Gain3414 = { 1, 4, 16, 64 };

        readonly Fam fam;
        readonly double df, k1, k2, k3;                  // TSL27: B, C, D; TCS37: the lux (green) row
        readonly byte[] reg = new byte[256], ro = new byte[256];
        readonly Scene scene;
        readonly int idx;                                // the scene's lux and prox: port - 1, or the mux channel
        int ptr;
        bool inc, test, aint, pint;                      // pint = the second interrupt (prox, or TSL2591 no-persist)
        byte testA;                                      // register 0 as seen in test mode (0xE8 .. 0xE9)
        DateTime lastCycle = DateTime.MinValue;

        Part(Fam fam, int addr, double df, double k1, double k2, double k3, Scene scene, int idx)
        {
            this.fam = fam; Addr = addr; this.df = df; this.k1 = k1; this.k2 = k2; this.k3 = k3;
            this.scene = scene; this.idx = idx;
        }

        /// <summary>addr &lt; 0 = the part's usual address. null = unknown name.</summary>
        public static Part Create(string name, int addr, Scene s, int idx)
        {
            int id;
            Fam f;
            double df = 0, k1 = 0, k2 = 0, k3 = 0;
            int usual = 0x39;
            switch (name)
            {
                case "TSL2771": f = Fam.TSL27; id = 0x00; df = 53; k1 = 2; k2 = 0.6; k3 = 1; break;
                case "TSL2571": f = Fam.TSL27; id = 0x04; df = 53; k1 = 2; k2 = 0.6; k3 = 1; break;
                case "TSL2671": f = Fam.TSL27; id = 0x02; df = 53; k1 = 2; k2 = 0.6; k3 = 1; break;
                case "TMD2771": f = Fam.TSL27; id = 0x20; df = 24; k1 = 2; k2 = 0.6; k3 = 1; break;
                case "TMD2671": f = Fam.TSL27; id = 0x24; df = 24; k1 = 2; k2 = 0.6; k3 = 1; break;
                case "TMD2571": f = Fam.TSL27; id = 0x22; df = 24; k1 = 2; k2 = 0.6; k3 = 1; break;
                case "TSL2772": f = Fam.TSL27; id = 0x30; df = 60; k1 = 1.87; k2 = 0.63; k3 = 1; break;
                case "TSL2572": f = Fam.TSL27; id = 0x34; df = 60; k1 = 1.87; k2 = 0.63; k3 = 1; break;
                case "TSL2672": f = Fam.TSL27; id = 0x32; df = 60; k1 = 1.87; k2 = 0.63; k3 = 1; break;
                // TMD2x72: TSL2x72 IDs (the board reads them as TSL2x72; the TwoPortLux1 code turns the
                // flags into TMD2x72) with the TMD2x72 lux coefficients (20, 1.75, 0.63, 1).
                case "TMD2772": f = Fam.TSL27; id = 0x30; df = 20; k1 = 1.75; k2 = 0.63; k3 = 1; break;
                case "TMD2572": f = Fam.TSL27; id = 0x34; df = 20; k1 = 1.75; k2 = 0.63; k3 = 1; break;
                case "TMD2672": f = Fam.TSL27; id = 0x32; df = 20; k1 = 1.75; k2 = 0.63; k3 = 1; break;
                case "TCS3771": f = Fam.TCS37; id = 0x10; df = 245; k1 = 0.10; k2 = 1; k3 = -0.2; break;
                case "TCS3471": f = Fam.TCS37; id = 0x1D; df = 245; k1 = 0.10; k2 = 1; k3 = -0.2; break;
                case "TCS3772": f = Fam.TCS37; id = 0x40; df = 245; k1 = 0.10; k2 = 1; k3 = -0.2; break;
                case "TCS3472": f = Fam.TCS37; id = 0x4D; df = 245; k1 = 0.10; k2 = 1; k3 = -0.2; break;
                case "TCS3771T": f = Fam.TCS37; id = 0xF0; df = 245; k1 = 0.10; k2 = 1; k3 = -0.2; break;
                case "TMD3782": f = Fam.TCS37; id = 0x60; df = 300; k1 = 0.15; k2 = 1; k3 = -0.33; break;
                case "TSL2591": f = Fam.TSL2591; id = 0x50; usual = 0x29; break;
                case "TSL2581": f = Fam.TSL2581; id = 0x90; break;
                case "TSL4531": f = Fam.TSL4531; id = 0xA0; usual = 0x29; break;
                case "TCS3414": f = Fam.TCS3414; id = 0x10; break;
                default: return null;
            }
            if (addr < 0) addr = usual;
            Part p = new Part(f, addr, df, k1, k2, k3, s, idx);
            byte[] reg = p.reg, ro = p.ro;
            switch (f)
            {
                case Fam.TSL27:
                case Fam.TCS37:                         // REV 0x11, ID 0x12, STATUS 0x13, data 0x14..0x1D
                    reg[0x12] = (byte)id;
                    if (id >= 0xF0) reg[0x11] = 0x0F;   // TCS3771t: REV 0x0F reads as "Test"
                    for (int r = 0x11; r <= 0x1D; r++) ro[r] = 0xFF;
                    reg[1] = reg[2] = reg[3] = 0xFF;    // ATIME/PTIME/WTIME power-on value: 1 cycle
                    break;
                case Fam.TSL2591:                       // ENABLE kept fully writable: Get_Part_Name needs 0x0F back
                    reg[0x12] = (byte)id;
                    for (int r = 0x11; r <= 0x17; r++) ro[r] = 0xFF;
                    break;
                case Fam.TSL2581:                       // CONTROL 0x00 bit 4 valid, bit 5 interrupt; ID2 0x1E = 0x4_
                    reg[0x12] = (byte)id; reg[0x1E] = 0x40; reg[1] = 0xFF;
                    ro[0] = 0x30; ro[0x12] = ro[0x1E] = 0xFF;
                    for (int r = 0x14; r <= 0x17; r++) ro[r] = 0xFF;
                    break;
                case Fam.TSL4531:                       // only CONTROL bits 1:0 stick (0x0F reads back 0x03)
                    reg[0x0A] = (byte)(addr == 0x39 ? 0xB0 : 0xA0);   // TSL45311x39 / TSL45315x29
                    ro[0] = 0xFC; ro[0x0A] = ro[0x04] = ro[0x05] = ro[0x0C] = ro[0x0D] = 0xFF;
                    break;
                case Fam.TCS3414:                       // ID 0x04 = 0x1_, reg 0x0F = 0x08; CONTROL bit 4 valid, bit 5 INTR
                    reg[0x04] = (byte)id; reg[0x0F] = 0x08;
                    ro[0] = 0x30; ro[0x04] = ro[0x0F] = 0xFF;
                    for (int r = 0x10; r <= 0x17; r++) ro[r] = 0xFF;
                    break;
            }
            return p;
        }

        public override byte[] Transfer(byte[] w, int rlen)
        {
            if (w.Length > 0)
            {
                byte c = w[0];
                if ((c & 0xE0) == 0xE0) Special(c & 0x1F);
                else
                {
                    ptr = c & 0x1F;
                    inc = (c & 0x60) == 0x20;
                    for (int i = 1; i < w.Length; i++) { Write(ptr, w[i]); if (inc) ptr = (ptr + 1) & 0xFF; }
                }
            }
            Update();
            byte[] r = new byte[rlen];
            for (int i = 0; i < rlen; i++) { r[i] = (test && ptr == 0) ? testA : reg[ptr]; if (inc) ptr = (ptr + 1) & 0xFF; }
            return r;
        }

        public override bool TakeAlert()
        {
            if (fam != Fam.TCS3414 || !aint) return false;
            aint = false;
            return true;
        }

        void Write(int r, byte v)
        {
            if (test && r == 0) { testA = v; return; }
            reg[r] = (byte)((reg[r] & ro[r]) | (v & ~ro[r]));
        }

        void Special(int f)
        {
            switch (f)
            {
                case 0: case 1: case 6: aint = false; break;      // TCS3414 0xE0, TSL2581 0xE1, ALS 0xE6
                case 5: case 10: pint = false; break;             // prox 0xE5, TSL2591 no-persist 0xEA
                case 7: aint = pint = false; break;               // both 0xE7
                case 4: aint = pint = true; break;                // TSL2591 force interrupt 0xE4
                case 8: test = true; break;                       // test mode
                case 9: test = false; break;                      // user mode
            }
            if (f != 4 && f != 8 && f != 9) lastCycle = DateTime.UtcNow;   // re-asserts after the next cycle
        }

        int Word(int r) { return reg[r] | reg[r + 1] << 8; }
        void Word(int r, int v) { reg[r] = (byte)v; reg[r + 1] = (byte)(v >> 8); }
        bool Outside(int v, int lo, int hi) { return v < Word(lo) || v > Word(hi); }
        static int Clamp(double v, int fs) { return v <= 0 ? 0 : v >= fs ? fs : (int)Math.Round(v); }

        /// <summary>Interrupt flags latch once per integration cycle (wall clock), persistence ignored.</summary>
        void Latch(double cycleMs, bool a, bool p)
        {
            DateTime now = DateTime.UtcNow;
            if ((now - lastCycle).TotalMilliseconds < cycleMs) return;
            lastCycle = now;
            aint |= a;
            pint |= p;
        }

        /// <summary>Recompute the read-only registers.</summary>
        void Update()
        {
            double lux = scene.Lux[idx];
            int prox = scene.Prox[idx];
            bool pon = (reg[0] & 1) != 0, aen = pon && (reg[0] & 2) != 0, pen = pon && (reg[0] & 4) != 0;
            switch (fam)
            {
                case Fam.TSL27:
                case Fam.TCS37:
                    {
                        int cyc = 256 - reg[1];
                        int fs = Math.Min(1024 * cyc - 1, 65535);
                        int p = pen ? Math.Min(prox, 1023) : 0;
                        int a;                            // the channel the ALS thresholds compare with
                        if (fam == Fam.TSL27)
                        {
                            double t = cyc * 2.72, gain = Gain27[reg[0x0F] & 3];
                            double f = Math.Max(1 - k1 * 0.25, k2 - k3 * 0.25);
                            double c0 = aen ? lux * gain * t / (df * f) : 0;
                            Word(0x14, a = Clamp(c0, fs));
                            Word(0x16, Clamp(c0 * 0.25, fs));
                            Word(0x18, p);
                            Latch(t, aen && Outside(a, 0x04, 0x06), pen && Outside(p, 0x08, 0x0A));
                        }
                        else
                        {
                            double t = cyc * 2.4, gain = Gain37[reg[0x0F] & 3];
                            double w = Math.Max(0.01, k1 * scene.R + k2 * scene.G + k3 * scene.B);
                            double k = aen ? lux * gain * t / (df * w) : 0;
                            int R = Clamp(k * scene.R, fs), G = Clamp(k * scene.G, fs), B = Clamp(k * scene.B, fs);
                            Word(0x14, a = Math.Min(R + G + B, fs));
                            Word(0x16, R); Word(0x18, G); Word(0x1A, B); Word(0x1C, p);
                            Latch(t, aen && Outside(a, 0x04, 0x06), pen && Outside(p, 0x08, 0x0A));
                        }
                        reg[0x13] = (byte)((aen ? 1 : 0) | (pen ? 2 : 0) | (aint ? 0x10 : 0) | (pint ? 0x20 : 0));
                        break;
                    }
                case Fam.TSL2591:
                    {
                        double t = ((reg[1] & 7) + 1) * 100.0, gain = Gain2591[reg[1] >> 4 & 3];
                        double c0 = aen ? lux * gain * t / (52 * (1 - 1.846 * 0.2)) : 0;
                        int a = Clamp(c0, 65535);
                        Word(0x14, a);
                        Word(0x16, Clamp(c0 * 0.2, 65535));
                        Latch(t, aen && Outside(a, 0x04, 0x06), aen && Outside(a, 0x08, 0x0A));
                        reg[0x13] = (byte)((aen ? 1 : 0) | (aint ? 0x10 : 0) | (pint ? 0x20 : 0));
                        break;
                    }
                case Fam.TSL2581:
                    {
                        int cyc = 256 - reg[1];
                        double t = cyc * 2.72, gain = Gain27[reg[7] & 3];
                        int fs = Math.Min(1024 * cyc - 1, 65535);
                        double c0 = aen ? lux * gain * t / (52 * (1 - 1.846 * 0.2)) : 0;
                        int a = Clamp(c0, fs);
                        Word(0x14, a);
                        Word(0x16, Clamp(c0 * 0.2, fs));
                        Latch(t, aen && Outside(a, 0x03, 0x05), false);
                        reg[0] = (byte)((reg[0] & 0x0F) | (aen ? 0x10 : 0) | (aint ? 0x20 : 0));
                        break;
                    }
                case Fam.TSL4531:
                    {
                        int mode = reg[0] & 3, cfg = reg[1] & 3;
                        int mult = cfg == 0 ? 1 : cfg == 1 ? 2 : 4;
                        int d = mode >= 2 ? Clamp(lux / mult, 65535) : 0;
                        Word(0x04, d);
                        Word(0x0C, d);
                        break;
                    }
                case Fam.TCS3414:
                    {
                        int mode = reg[1] >> 4 & 3, param = reg[1] & 0xF;
                        double t = mode == 0 && param == 0 ? 12 : mode == 0 && param == 2 ? 400 : 100;
                        double k = aen ? lux * Gain3414[reg[7] >> 4 & 3] * t / (10.0 * (1 << Math.Min(reg[7] & 7, 6))) : 0;
                        int C = Clamp(k, 65535), R = Clamp(k * scene.R, 65535), G = Clamp(k * scene.G, 65535), B = Clamp(k * scene.B, 65535);
                        Word(0x10, G); Word(0x12, R); Word(0x14, B); Word(0x16, C);
                        int src = Word(0x10 + 2 * (reg[3] & 3));
                        Latch(t, aen && (reg[2] & 0x30) != 0 && Outside(src, 0x08, 0x0A), false);
                        reg[0] = (byte)((reg[0] & 0x0F) | (aen ? 0x10 : 0) | (aint ? 0x20 : 0));
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// CM36651: colour part at 0x18 (write [reg, data]; write a channel 0..3, read the word LE: R, G, B, W)
    /// and prox part at 0x19 (write [reg, data]; read one byte). Inverts cCM36651_Hal.CalcLux:
    /// lux = W * sensitivity[ALS_IT] * mpy(G/W), with R/G/B = 2.1 * rgb fraction * W.
    /// </summary>
    class CM36651 : I2CDev
    {
        static readonly double[] Sens = { .18, .088, .044, .022 };
        readonly bool colour;
        readonly Scene scene;
        readonly int port;
        readonly byte[] reg = new byte[8];
        int ch;

        public CM36651(int addr, bool colour, Scene scene, int port) { Addr = addr; this.colour = colour; this.scene = scene; this.port = port; }

        static double Mpy(double ratio) { return ratio > 0.9 ? 1.39702 : ratio >= 0.5 ? 2.61 * ratio - 0.98 : 0.32519; }

        public override byte[] Transfer(byte[] w, int rlen)
        {
            if (w.Length >= 2) reg[w[0] & 7] = w[1];
            else if (w.Length == 1) ch = w[0] & 3;
            byte[] r = new byte[rlen];
            if (rlen == 0) return r;
            if (!colour)
            {
                r[0] = (byte)((reg[0] & 1) != 0 ? 0 : Math.Min(scene.Prox[port - 1], 255));   // PS_SD = shut down
                return r;
            }
            int v = 0;
            if ((reg[0] & 1) == 0)                                                             // CS_SD = shut down
            {
                double white = scene.Lux[port - 1] / (Sens[reg[6] >> 4 & 3] * Mpy(2.1 * scene.G));
                double[] chan = { 2.1 * scene.R * white, 2.1 * scene.G * white, 2.1 * scene.B * white, white };
                v = (int)Math.Round(Math.Min(Math.Max(chan[ch], 0), 65535));
            }
            r[0] = (byte)v;
            if (rlen > 1) r[1] = (byte)(v >> 8);
            return r;
        }
    }

    /// <summary>
    /// CM3231: no register byte. Write 0x10 = main (bit 7 power down, 6:4 IT, bit 2 HiSense), write 0x12 =
    /// multiplier (3:2); read 0x10 = data high, 0x11 = data low. Inverts cCM3231_Hal.Read_Lux:
    /// lux = data * 15 / (IT_ms * MPY * AGAIN).
    /// </summary>
    static class CM3231
    {
        static readonly int[] ItMs = { 800, 400, 266, 200, 133, 100, 80, 66 };
        static readonly double[] Mpy = { 0.5, 1, 2, 4 };

        public static I2CDev[] Create(Scene scene, int port)
        {
            byte main = 0, itime = 0;
            Func<int> data = () =>
            {
                if ((main & 0x80) != 0) return 0;
                double d = scene.Lux[port - 1] * ItMs[main >> 4 & 7] * Mpy[itime >> 2 & 3] * ((main & 4) != 0 ? 4 : 1) / 15;
                return (int)Math.Round(Math.Min(d, 65535));
            };
            return new I2CDev[]
            {
                new SimpleDev(0x10, b => main = b, () => (byte)(data() >> 8)),
                new SimpleDev(0x11, b => { }, () => (byte)data()),
                new SimpleDev(0x12, b => itime = b, () => itime),
            };
        }
    }
}
