// Stand-in for the MB2/EVM evaluation board: a simulated device that answers the program's HID
// reports (65-byte output report in on stdin, one 64-byte input report out on stdout). It is not
// the maker's firmware; it is written from the program's own callers and ../shared/board-protocol.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace MB2_EVM
{
    static class Program
    {
        static int Main(string[] args)
        {
            Board board;
            try { board = new Board(args); }
            catch (Exception e)
            {
                Console.Error.WriteLine("MB2_EVM: " + e.Message);
                Console.Error.WriteLine("usage: MB2_EVM.exe PART@PORT[:ADDR] ... [MUX[n]@PORT[:ADDR]]   (ADDR in hex)");
                return 2;
            }
            Stream input = Console.OpenStandardInput();
            Stream output = Console.OpenStandardOutput();
            byte[] tx = new byte[65];
            while (true)
            {
                int got = 0;
                while (got < 65)
                {
                    int n = input.Read(tx, got, 65 - got);
                    if (n <= 0) return 0;       // stdin closed: the board is unplugged
                    got += n;
                }
                byte[] rx = board.Handle(tx);   // rx[1..64] is what the program reads into rxmsg[1..64]
                output.Write(rx, 1, 64);
                output.Flush();
            }
        }
    }

    /// <summary>
    /// The light the sensors see, from the file named by MB2_EVM_SCENE, read again whenever its
    /// modification time (or size) changes. Lines: "lux L" or "lux L1 L2 ..." (ports 1..3, or mux
    /// channels 0..7), "rgb r g b" (fractions for the colour parts), "prox P1 P2 ..." (the same).
    /// Unknown lines are ignored. No file: lux 100, rgb 0.33 0.33 0.34, prox 0.
    /// </summary>
    class Scene
    {
        public double[] Lux = new double[8];     // port p uses Lux[p-1], mux channel c uses Lux[c]
        public double R, G, B;
        public int[] Prox = new int[8];          // port p uses Prox[p-1], mux channel c uses Prox[c]
        readonly string path = Environment.GetEnvironmentVariable("MB2_EVM_SCENE");
        string stamp;                            // null until the first Refresh

        public void Refresh()
        {
            string now = "";
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                FileInfo fi = new FileInfo(path);
                now = fi.LastWriteTimeUtc.Ticks + "/" + fi.Length;
            }
            if (now == stamp) return;
            stamp = now;

            for (int i = 0; i < 8; i++) Lux[i] = 100;
            R = 0.33; G = 0.33; B = 0.34;
            Array.Clear(Prox, 0, Prox.Length);
            if (now == "") return;

            string[] lines;
            try { lines = File.ReadAllLines(path); }
            catch (IOException) { stamp = null; return; }   // being rewritten: try again next request
            foreach (string line in lines)
            {
                string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length < 2) continue;
                double[] v = new double[f.Length - 1];
                bool ok = true;
                for (int i = 1; i < f.Length; i++)
                    ok &= double.TryParse(f[i], NumberStyles.Float, CultureInfo.InvariantCulture, out v[i - 1]);
                if (!ok) continue;
                switch (f[0].ToLowerInvariant())
                {
                    case "lux":
                        if (v.Length == 1) { for (int i = 0; i < 8; i++) Lux[i] = v[0]; }
                        else for (int i = 0; i < v.Length && i < 8; i++) Lux[i] = v[i];
                        break;
                    case "rgb":
                        if (v.Length >= 3) { R = v[0]; G = v[1]; B = v[2]; }
                        break;
                    case "prox":
                        for (int i = 0; i < v.Length && i < 8; i++) Prox[i] = (int)Math.Max(0, v[i]);
                        break;
                }
            }
        }
    }

    /// <summary>The board: command dispatch, the ports' I2C buses, pins, actuator, caliper, lists.</summary>
    class Board
    {
        readonly Scene scene = new Scene();
        readonly Bus[] ports = new Bus[4];             // 0 = the board itself (no I2C devices), 1..3 = card ports
        readonly bool[] card = new bool[4];            // a card (with its EEPROM list) sits on the port

        // Linked lists: index 0 = the board's own, 1..3 = the card on that port. They start empty and
        // live while the process runs. Capacity: 16 entries per list (entry 0 included), so a handful
        // of unlock codes fit and a test can still fill a list.
        const int ListCapacity = 16;
        readonly List<byte[]>[] lists = new List<byte[]>[4];

        readonly byte[,] pins = new byte[5, 8];        // levels written per port 0..3 and 4 (target 0x14)

        // Linear actuator on port 2 (bit 7 out = step, bit 6 in = 1 when stopped) and the caliper
        // that measures the carriage. Each step moves the carriage StepMm; the actuator reports
        // "moving" for the first MoveReads status reads after a step.
        const double StepMm = 5.0;
        const int MoveReads = 3;
        double position, caliperZero;
        int movingReads;

        public Board(string[] args)
        {
            for (int i = 0; i < 4; i++) { ports[i] = new Bus(); lists[i] = new List<byte[]>(); }
            scene.Refresh();
            foreach (string a in args)
            {
                int at = a.IndexOf('@');
                if (at < 1) throw new ArgumentException("bad argument '" + a + "'");
                string name = a.Substring(0, at).ToUpperInvariant();
                string rest = a.Substring(at + 1);
                int addr = -1;
                int colon = rest.IndexOf(':');
                if (colon >= 0)
                {
                    addr = Convert.ToInt32(rest.Substring(colon + 1), 16);
                    rest = rest.Substring(0, colon);
                }
                int port;
                if (!int.TryParse(rest, out port) || port < 1 || port > 3)
                    throw new ArgumentException("port must be 1..3 in '" + a + "'");
                Bus bus = ports[port];
                card[port] = true;

                if (name.StartsWith("MUX"))
                {
                    int index = name.Length > 3 ? int.Parse(name.Substring(3)) : 7;
                    if (index < 0 || index > 7) throw new ArgumentException("mux index must be 0..7 in '" + a + "'");
                    bus.MuxAddr = 0x70 + index;
                    bus.Add(new SimpleDev(bus.MuxAddr, b => bus.MuxSel = b, () => (byte)bus.MuxSel));
                    for (int ch = 0; ch < 8; ch++)
                        bus.Behind[ch] = Part.Create("TSL2771", addr < 0 ? 0x39 : addr, scene, ch);
                    bus.Add(new RegFile(0x23));        // optical-switch white-LED driver
                }
                else if (name == "CM36651")
                {
                    bus.Add(new CM36651(0x18, true, scene, port));
                    bus.Add(new CM36651(0x19, false, scene, port));
                    bus.AlertCapable = true;
                }
                else if (name == "CM3231")
                {
                    foreach (I2CDev d in CM3231.Create(scene, port)) bus.Add(d);
                }
                else
                {
                    Part p = Part.Create(name, addr, scene, port - 1);
                    if (p == null) throw new ArgumentException("unknown part '" + name + "'");
                    bus.Add(p);
                    if (name == "TCS3414") bus.AlertCapable = true;
                }
            }
        }

        public byte[] Handle(byte[] tx)
        {
            scene.Refresh();
            byte[] rx = new byte[65];
            rx[1] = 0x01; rx[2] = tx[2]; rx[3] = tx[3]; rx[4] = tx[4];
            if (!Dispatch(tx, rx))
            {
                Array.Clear(rx, 0, rx.Length);
                rx[1] = 0x81; rx[2] = tx[2]; rx[3] = 0xFF; rx[4] = 0xFF;
            }
            return rx;
        }

        bool Dispatch(byte[] tx, byte[] rx)
        {
            int target = tx[3], cmd = tx[4];
            if (target == 0x00)
            {
                switch (cmd)
                {
                    case 0x00: rx[5] = 1; rx[6] = 0; rx[7] = 14; return true;    // 1.0.14: Version(0,14) >= 0.14 and >= 0.12
                    case 0x01: Encoding.ASCII.GetBytes("MB2 EVM stand-in 1.0.14", 0, 23, rx, 5); return true;
                    case 0x02: rx[5] = 1; rx[6] = 2; rx[7] = 3; return true;     // demo version 1.2.3
                }
                return false;
            }
            if (target >= 0x10 && target <= 0x14) return PortCommand(target - 0x10, cmd, tx, rx);
            if (target == 0x20 || target == 0x25) return true;   // colour LED, LCD line: nothing to show
            if (target == 0x21) return Caliper(tx, rx);
            if (target == 0x30) return Memory(tx, rx);
            if (target == 0x31) return LinkedList(tx, rx);
            return false;
        }

        bool PortCommand(int port, int cmd, byte[] tx, byte[] rx)
        {
            if (cmd == 0x20) return true;                 // pin config: direction and drive are not modelled
            if (cmd == 0x21) return Pin(port, tx, rx);
            if (port > 3) return false;
            Bus bus = ports[port];
            switch (cmd)
            {
                case 0x10:
                case 0x11:                                // 0x11 = repeated start; same result here
                    {
                        int addr = tx[5], rlen = Math.Min((int)tx[6], 58), wlen = Math.Min((int)tx[7], 57);
                        byte[] r = bus.Transfer(addr, Slice(tx, 8, wlen), rlen);
                        if (r == null) return false;      // no device at that address
                        rx[5] = (byte)addr; rx[6] = (byte)rlen;
                        Array.Copy(r, 0, rx, 7, rlen);
                        return true;
                    }
                case 0x02:
                    {
                        List<int> found = bus.Scan();
                        int n = Math.Min(found.Count, 59);
                        rx[5] = (byte)(n + 1);            // the caller counts this byte as element 0
                        for (int i = 0; i < n; i++) rx[6 + i] = (byte)found[i];
                        return true;
                    }
                case 0x82:                                // gang write: [5] mux, [6] mask, [8] addr, [10] Wlen, [11..] data
                    {
                        if (bus.MuxAddr != tx[5]) return false;
                        byte[] w = Slice(tx, 11, Math.Min((int)tx[10], 54));
                        for (int ch = 0; ch < 8; ch++)
                            if ((tx[6] >> ch & 1) != 0) { bus.MuxSel = 1 << ch; bus.Transfer(tx[8], w, 0); }
                        return true;
                    }
                case 0x83:                                // gang read: [9] Rlen, [10] Wlen, [11..] command; words at rx[10..25]
                    {
                        if (bus.MuxAddr != tx[5]) return false;
                        byte[] w = Slice(tx, 11, Math.Min((int)tx[10], 54));
                        int rlen = Math.Min((int)tx[9], 2);
                        for (int ch = 0; ch < 8; ch++)
                        {
                            if ((tx[6] >> ch & 1) == 0) continue;
                            bus.MuxSel = 1 << ch;
                            byte[] r = bus.Transfer(tx[8], w, rlen);
                            if (r != null) Array.Copy(r, 0, rx, 10 + 2 * ch, rlen);
                        }
                        return true;
                    }
            }
            return false;
        }

        bool Pin(int port, byte[] tx, byte[] rx)
        {
            int bit = tx[5] & 7;
            rx[5] = tx[5]; rx[6] = tx[6];
            if (tx[6] == 1)                               // read
            {
                int level = pins[port, bit];
                if (port == 2 && bit == 6)
                {
                    if (movingReads > 0) { movingReads--; level = 0; } else level = 1;
                }
                rx[7] = (byte)level;
                return true;
            }
            byte v = (byte)(tx[7] != 0 ? 1 : 0);
            if (port == 2 && bit == 7 && v == 1 && pins[2, 7] == 0) { position += StepMm; movingReads = MoveReads; }
            pins[port, bit] = v;
            rx[7] = v;
            return true;
        }

        bool Caliper(byte[] tx, byte[] rx)
        {
            switch (tx[5])
            {
                case 0: caliperZero = position; rx[6] = 1; return true;               // set zero
                case 1: rx[6] = (byte)(tx[6] == 1 ? 1 : 0); return true;              // start / stop
                case 2:                                                                // read, hundredths of mm
                    int v = (int)Math.Round((position - caliperZero) * 100);
                    for (int i = 0; i < 4; i++) rx[6 + i] = (byte)(v >> (8 * i));
                    return true;
            }
            return false;
        }

        bool Memory(byte[] tx, byte[] rx)
        {
            int port = tx[4];
            if (port > 3 || (port > 0 && !card[port]) || tx[5] != 2) return false;
            int len = Math.Min((int)tx[6], 56);
            rx[6] = (byte)len;
            for (int i = 0; i < len; i++) rx[9 + i] = 0xFF;                            // blank memory
            return true;
        }

        bool LinkedList(byte[] tx, byte[] rx)
        {
            int port = tx[4];
            if (port > 3 || (port > 0 && !card[port])) return false;                  // no card, no EEPROM
            List<byte[]> list = lists[port];
            switch (tx[5])
            {
                case 2:                                                                // read entry [6]
                    {
                        int e = tx[6];
                        if (e > list.Count) return false;
                        rx[6] = (byte)(e == 0 && list.Count >= ListCapacity ? 0xFF : e);   // 0xFF = full
                        rx[7] = (byte)list.Count;
                        if (e < list.Count)
                        {
                            rx[8] = (byte)list[e].Length;
                            Array.Copy(list[e], 0, rx, 9, list[e].Length);
                        }
                        return true;
                    }
                case 3:                                                                // append [6]=len, [7..]=data
                    {
                        int len = tx[6];
                        if (len > 56 || list.Count >= ListCapacity) return false;
                        list.Add(Slice(tx, 7, len));
                        rx[6] = (byte)len;
                        rx[7] = (byte)list.Count;
                        return true;
                    }
                case 4:                                                                // erase, needs "Erase"
                    if (Encoding.ASCII.GetString(tx, 6, 5) != "Erase") return false;
                    list.Clear();
                    return true;
            }
            return false;
        }

        static byte[] Slice(byte[] a, int start, int len)
        {
            byte[] r = new byte[len];
            Array.Copy(a, start, r, 0, len);
            return r;
        }
    }
}
