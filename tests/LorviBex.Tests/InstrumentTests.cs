using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// The bench instruments of the test tabs.
    /// </summary>
    public class InstrumentTests
    {
        [Fact]
        public void The_lux_meter_reads_the_scene()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var meter = new cLux_Meter();
                board.SetScene("lux 321.5");
                Assert.Equal(321.5, meter.Get_Lux());
                Assert.True(meter.Start());
                // With two values in the scene the meter reports the first, 12, not their mean.
                board.SetScene("lux 12 40");
                Assert.Equal(12, meter.Get_Lux());
                meter.Stop();
            }
        }

        [Fact]
        public void The_second_monitor_shows_a_spot_where_asked()
        {
            var monitor = new cMonitor2();
            // With fewer than two screens, Exists must be false and nothing else can be checked.
            if (Screen.AllScreens.Length < 2)
            {
                Assert.False(monitor.Exists);
                return;
            }
            Assert.True(monitor.Exists);
            // Pending window messages are handled before the window's bounds are compared with the
            // second screen's.
            Application.DoEvents();
            Assert.Equal(Screen.AllScreens[1].Bounds, monitor.Monitor2.Bounds);

            Bitmap screen = null;
            monitor.InitMonitor2(ref screen);
            monitor.Paint_Spot(100, -50, 20, 200, ref screen);
            // Paint_Spot offsets count from the bitmap centre. A spot at (100, -50) is white at cx
            // + 100, cy - 50, and the centre stays black.
            int cx = screen.Width / 2, cy = screen.Height / 2;
            Assert.Equal(Color.White.ToArgb(), screen.GetPixel(cx + 100, cy - 50).ToArgb());
            Assert.Equal(Color.Black.ToArgb(), screen.GetPixel(cx, cy).ToArgb());
            monitor.Monitor2.Close();
        }

        [Fact]
        public void A_step_of_the_linear_actuator_moves_what_the_caliper_reads()
        {
            using (new Board("TSL2771@1"))
            {
                sEVM_ID evm_id;
                sSensor_ID id = Ui.Find(1, out evm_id);
                var sensor = new cTSL2771_APP();
                sensor.MB2_API.Init_HID(evm_id);
                sensor.MB2_API.Set_Device_ID(id);
                Assert.True(sensor.MB2_API.Set_Caliper_HID(2));
                Assert.True(sensor.MB2_API.Start_Caliper_HID(2));
                double before = sensor.Read_Caliper();

                var actuator = new cLinearActuator_APP(evm_id);
                Assert.True(actuator.StepLinearActuator());
                Assert.True(actuator.StepLinearActuator());
                Assert.NotEqual(before, sensor.Read_Caliper());
            }
        }
    }
}
