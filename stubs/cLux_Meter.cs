// Stand-in for the lux-meter library and its instrument, which are not here: compiled into the
// program, it "measures" the light of the stand-in board's scene file (MB2_EVM_SCENE), so that the
// meter and the sensors on the board see the same light.
using System;
using System.Globalization;
using System.IO;

namespace LorviBex
{
    public class cLux_Meter
    {
        private bool m_Running = false;

        private static string Scene_Path()
        {
            return Environment.GetEnvironmentVariable("MB2_EVM_SCENE");
        }

        /// <summary>
        /// Starts logging; false when there is no instrument (no scene file).
        /// </summary>
        public bool Start()
        {
            string path = Scene_Path();
            m_Running = !String.IsNullOrEmpty(path) && File.Exists(path);
            return m_Running;
        }

        public void Stop()
        {
            m_Running = false;
        }

        /// <summary>
        /// The scene's lux (the first value of its "lux" line; 100 when the scene has none, as on
        /// the board).
        /// </summary>
        public double Get_Lux()
        {
            string path = Scene_Path();
            if (String.IsNullOrEmpty(path) || !File.Exists(path)) return 100.0;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length > 1 && words[0] == "lux")
                    return Double.Parse(words[1], CultureInfo.InvariantCulture);
            }
            return 100.0;
        }
    }
}
