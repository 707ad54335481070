using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// One board and one HID stream per process: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorviBex.Tests
{
    /// <summary>
    /// Starts the stand-in board (stubs/mb2-evm.sh) behind a device path of its own and points the
    /// program's HID layer (MB2_HID_DEVICE) and the lux meter (MB2_EVM_SCENE) at it.
    /// </summary>
    public sealed class Board : IDisposable
    {
        public readonly string Device;
        public readonly string Scene;
        private readonly Process m_Process;
        private static int m_SceneChanges;

        public static string Root
        {
            get
            {
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "LorviBex.sln"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public Board(params string[] parts)
        {
            string dir = Path.Combine(Path.GetTempPath(), "lorvibex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Device = Path.Combine(dir, "hidraw");
            Scene = Path.Combine(dir, "scene");
            SetScene("lux 100\nrgb 0.3 0.4 0.3\nprox 0");

            var start = new ProcessStartInfo("bash", Path.Combine(Root, "stubs", "mb2-evm.sh") + " " + String.Join(" ", parts));
            start.UseShellExecute = false;
            start.EnvironmentVariables["MB2_HID_DEVICE"] = Device;
            start.EnvironmentVariables["MB2_EVM_SCENE"] = Scene;
            m_Process = Process.Start(start);
            Environment.SetEnvironmentVariable("MB2_HID_DEVICE", Device);
            Environment.SetEnvironmentVariable("MB2_EVM_SCENE", Scene);

            for (int i = 0; i < 300 && !File.Exists(Device); i++) Thread.Sleep(100);
            Assert.True(File.Exists(Device), "the stand-in board did not start");
        }

        /// <summary>
        /// Writes the scene file; the board reads it again because its time stamp moves on.
        /// </summary>
        public void SetScene(string text)
        {
            File.WriteAllText(Scene, text);
            File.SetLastWriteTimeUtc(Scene, DateTime.UtcNow.AddSeconds(++m_SceneChanges));
        }

        public void Dispose()
        {
            try { m_Process.Kill(); m_Process.WaitForExit(5000); } catch (InvalidOperationException) { }
            try { Directory.Delete(Path.GetDirectoryName(Device), true); } catch (IOException) { }
        }
    }
}
