/*
 * Tests the device manager's app class and one TSL2771 app against a board process that Board
 * starts with the parts given as part@port. Board's constructor points MB2_HID_DEVICE at that
 * board's device file before Open runs, so every test reaches its own board. The tests check part
 * discovery, the version strings, the list stored on the board (the serial at entry 0 and the
 * unlock codes after it), and a lux reading that follows the scene file.
 */
using System;
using Xunit;

namespace LorviBex.Tests
{
    /// <summary>
    /// The board, its parts and the codes it stores, through the device manager's classes.
    /// </summary>
    public class BoardTests
    {
        static cPELNEZA_Device_Mgr_App Open()
        {
            var mgr = new cPELNEZA_Device_Mgr_App();
            // The IntPtr.Zero argument goes in as it is; the test expects the open to succeed
            // whenever a board is behind the path.
            Assert.True(mgr.Open_HID_EVM(IntPtr.Zero));
            return mgr;
        }

        [Fact]
        public void Find_HID_Devices_names_the_part_on_each_port()
        {
            using (new Board("TSL2771@1", "TCS3771@3"))
            {
                var mgr = Open();
                // The board answers on ports 1 and 3. The test expects Devices to be filled in
                // that order, with the port kept in each entry.
                Assert.Equal(2, mgr.Find_HID_Devices());
                Assert.Equal("TSL27711Ax39", mgr.Devices[0].PartName);
                Assert.True(mgr.Devices[0].Flags.TSL2771);
                Assert.Equal(1, mgr.Devices[0].Port);
                Assert.True(mgr.Devices[1].Flags.TCS3771);
                Assert.Equal(3, mgr.Devices[1].Port);
                Assert.StartsWith("2 Devices Found\nTSL27711Ax39 TCS3771", mgr.Get_All_Device_Names(mgr.NumDevices, mgr.Devices));
            }
        }

        [Fact]
        public void A_path_with_no_board_behind_it_is_not_opened()
        {
            // Set here because an earlier Board leaves its own path in the environment after it is
            // disposed. Without this line the manager could open a stale path.
            Environment.SetEnvironmentVariable("MB2_HID_DEVICE", "/nonexistent/hidraw");
            var mgr = new cPELNEZA_Device_Mgr_App();
            Assert.False(mgr.Open_HID_EVM(IntPtr.Zero));
            Assert.False(mgr.MB2_API.MB2_HID.EVM_ID.EVM_HID_Found);
            // With no board, the version read is expected to give the fixed error text rather than
            // throw.
            Assert.Equal("FW_Version Error", mgr.Get_FW_Version());
            Assert.False(mgr.Check_No_Error());
        }

        [Fact]
        public void Firmware_and_demo_versions_are_read()
        {
            using (new Board("TSL2771@1"))
            {
                var mgr = Open();
                Assert.Matches(@"^FW Ver \d+\.\d+\.\d+$", mgr.Get_FW_Version());
                Assert.Matches(@"^Demo Ver \d+\.\d+\.\d+$", mgr.Get_Demo_Version());
            }
        }

        [Fact]
        public void The_serial_is_written_once_and_read_back()
        {
            using (new Board("TSL2771@1"))
            {
                var mgr = Open();
                byte entry = 0, entries = 0;
                string id = "";
                // On a new board, reading from entry 0 succeeds but reports no entries.
                Assert.True(mgr.Read_EVM_LinkedList(ref entry, ref entries, ref id));
                Assert.Equal(0, entries);

                // as Check_HID_EVM_Init: a new board gets its serial at entry 0
                string serial = ((DateTime.Now.Ticks - new DateTime(2011, 4, 1).Ticks) / 10000).ToString();
                // The value is the milliseconds since a fixed start (ticks divided by 10000), so
                // it is a string of digits.
                Assert.True(mgr.Write_EVM_LinkedList(ref entries, serial));
                entry = 0;
                // entry is set back to 0 because Read_EVM_LinkedList takes it by ref.
                Assert.True(mgr.Read_EVM_LinkedList(ref entry, ref entries, ref id));
                Assert.Equal(1, entries);
                Assert.Equal(serial, id);
            }
        }

        [Fact]
        public void Unlock_codes_are_added_checked_listed_and_removed()
        {
            using (new Board("TSL2771@1"))
            {
                var mgr = Open();
                byte entries = 0;
                Assert.True(mgr.Write_EVM_LinkedList(ref entries, "123456789"));

                // Before a code is added, the check fails.
                Assert.False(mgr.LinkedList_Check_EVM_Password("Demo"));
                Assert.True(mgr.LinkedList_Add_EVM_Password("Demo"));
                Assert.True(mgr.LinkedList_Add_EVM_Password("Preliminary"));
                Assert.True(mgr.LinkedList_Add_EVM_Password("Track5"));
                Assert.True(mgr.LinkedList_Check_EVM_Password("Preliminary"));
                // Codes come back in the order they were added, each followed by "\n\r".
                Assert.Equal("Demo\n\rPreliminary\n\rTrack5\n\r", mgr.LinkedList_Get_Passwords());

                mgr.LinkedList_Remove_Passwords("Preliminary");
                Assert.Equal("Demo\n\rTrack5\n\r", mgr.LinkedList_Get_Passwords());

                // erasing keeps the serial at entry 0
                mgr.LinkedList_Remove_Passwords("Clear All");
                Assert.Equal("", mgr.LinkedList_Get_Passwords());
                byte entry = 0;
                string id = "";
                Assert.True(mgr.Read_EVM_LinkedList(ref entry, ref entries, ref id));
                Assert.Equal(1, entries);
                Assert.Equal("123456789", id);

                // a full list takes no more codes
                int added = 0;
                while (mgr.LinkedList_Add_EVM_Password("Code" + added) && added < 300) added++;
                Assert.InRange(added, 1, 299);
                // "Code" + added is the code that was refused, so it must not be found in the
                // list.
                Assert.False(mgr.LinkedList_Check_EVM_Password("Code" + added));
            }
        }

        [Fact]
        public void The_TSL2771_lux_follows_the_scene()
        {
            using (var board = new Board("TSL2771@1"))
            {
                var mgr = Open();
                Assert.Equal(1, mgr.Find_HID_Devices());

                // as the TSL2771 window: Init_HID, Set_Device_ID, init, then the poll
                var sensor = new cTSL2771_APP();
                // The sensor's API shares the HID identity that the manager opened and is bound to
                // the first part found; the order follows the TSL2771 window.
                sensor.MB2_API.Init_HID(mgr.MB2_API.MB2_HID.EVM_ID);
                sensor.MB2_API.Set_Device_ID(mgr.Devices[0]);
                sensor.Init_Sensor_Min();
                sensor.Set_ALS_Time_us(200000);
                sensor.UpdateDeviceAll();

                // SetScene moves the file's time stamp forward, so the board reads the new lux
                // before the next poll.
                board.SetScene("lux 200");
                Assert.True(sensor.Poll_Light());
                // The test allows ±10%: 200 lux gives 180..220, and 50 lux below gives 45..55.
                Assert.InRange(sensor.Get_LUX_FP_Standard(1.0), 180, 220);

                board.SetScene("lux 50");
                Assert.True(sensor.Poll_Light());
                Assert.InRange(sensor.Get_LUX_FP_Standard(1.0), 45, 55);
                Assert.True(sensor.Check_No_Error());
            }
        }
    }
}
