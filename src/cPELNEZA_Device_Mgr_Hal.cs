/*
 * Identifies the part attached at MB2_API.Active_Device.Address by reading and writing a few
 * registers through the inherited ReadRegByte and WriteRegByte calls. It then writes a name into
 * Active_Device.PartName and sets the matching Active_Device.Flags entries. Get_Part_Name is the
 * entry point: it probes the ENABLE, TSL453x ID, 0x04/0x0F and rID registers in a fixed order and
 * hands the ID byte to one Get_*Part_Name helper. Most helpers build the name by appending, in
 * order, a base name, a digit from ID bits and the address, a revision letter, and "x" plus the
 * address in hex. The helpers share only Active_Device and return true once a name is written;
 * false means a probe read back 255 or the first read failed.
 */
using System;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// Register access and Last_Status come from cMB2_API_I2C; the class's own fields are only
    /// static register addresses used by the probes below.
    /// </summary>
    public class cPELNEZA_Device_Mgr_Hal : cMB2_API_I2C
    {
        // TSL2587's ENABLE Register Bits
        static byte rENABLE = 0x00;

        // TCS3770's REV Register Bits
        static byte rREV = 0x11;

        // TCS3770's ID Register Bits
        static byte rID = 0x12;

        // TMD2772's ID2 Register Bits
        static byte rID2 = 0x1E;
        /// <summary>
        /// Read together with rID2 in Get_TSL258xPart_Name to split the 0x7_/0x9_ ID range into
        /// separate part names.
        /// </summary>
        static byte rID3 = 0x1F;

        // TSL4531's ID Register Bits
        static byte r4531ID = 0x0A;

        /// <summary>
        /// Read ID and ENABLE registers in order to ascertain the presence of
        /// the attached device.
        /// </summary>
        /// <returns>bool: "operation successful"</returns>
        public bool Get_Part_Name()
        {
          // The probe order matters: ENABLE is saved first so it can be restored after the power
          // toggle, and each later step runs only if no earlier step returned.
          byte ENABLE_Save;
          byte ID;
          byte ENABLE;

          // Store ENABLE value for later
          ENABLE_Save = ReadRegByte(rENABLE);

          // Check for error
          if (Last_Status == false) return false;

          // Read Part Number
          ID = ReadRegByte(r4531ID);

          // Toggle Power using ENABLE reg
          WriteRegByte(rENABLE, 0x0F);
          // Reading ENABLE back after writing 0x0F shows which bits the part keeps; for example, a
          // readback of 0x03 marks the TSL453x case handled below.
          ENABLE = ReadRegByte(rENABLE);
          // Restores the saved ENABLE value so the probe does not leave the power bits changed on
          // a part that is not yet identified.
          WriteRegByte(rENABLE, ENABLE_Save);

          // Check if toggle power was read properly
          if (ENABLE == 255)
          {
            // A readback of 255 is treated as no device answering; PartName is set to "NoPart" so
            // callers do not see a stale name.
            MB2_API.Active_Device.PartName = "NoPart";
            return false;
          }

          // TSL45xx ID reg
          WriteRegByte(r4531ID, 0x00);
          // The ID register is written with 0x00 before it is read again, and this second read
          // replaces the earlier one.
          ID = ReadRegByte(r4531ID);

          // Check if the ID was read properly
          if (ID == 255)
          {
            // Same 255 rule as for ENABLE: the name is cleared to "NoPart" and detection stops.
            MB2_API.Active_Device.PartName = "NoPart";
            return false;
          }


          // Check ENABLE Register for a TSL453x part
          if (ENABLE == 0x03) return Get_TSL453xPart_Name(ID);


          // Read
          ID = ReadRegByte(0x04);
          // Register 0x04 with top nibble 0x10 together with register 0x0F equal to 0x08 selects
          // the TCS3414 path; for example, 0x12 and 0x08 match, but 0x12 and 0x00 fall through to
          // the rID read.
          ENABLE = ReadRegByte(0x0F);
          if (((ID & 0xF0) == 0x10) && (ENABLE == 0x08))
          return Get_TCS3414Part_Name(ID);
 


          // Read Part Number
          ID = ReadRegByte(rID);

          // Check for error
          if (ID == 255)
          {
            // Third 255 check, this time on rID; the dispatch below runs only on a value other
            // than 255.
            MB2_API.Active_Device.PartName = "NoPart";
            return false;
          }


          // TCS327x/TCS34xx Family
          if ((ID & 0xF0) == 0xF0) return Get_TCS3x7tPart_Name(ID);

          // TMD2772 or TSL2580/TSL258x
          if ((ID & 0x80) == 0x80) return Get_TSL258xPart_Name(ID);


          // Look at Top Nibble
          if ((ID & 0xF0) == 0x70) return Get_TSL258xPart_Name(ID);
          // The top-nibble checks below cover 0x00 to 0x70. Both 0x10 and 0x60 go to
          // Get_TCS3x71Part_Name, which tells them apart by the top nibble.
          if ((ID & 0xF0) == 0x20) return Get_TMD2x71Part_Name(ID);
          if ((ID & 0xF0) == 0x10) return Get_TCS3x71Part_Name(ID);
          if ((ID & 0xF0) == 0x00) return Get_TSL2x71Part_Name(ID);
          if ((ID & 0xF0) == 0x30) return Get_TSL2x72Part_Name(ID);
          if ((ID & 0xF0) == 0x40) return Get_TCS3x72Part_Name(ID);
          if ((ID & 0xF0) == 0x50) return Get_Shark_Name(ID);
          if ((ID & 0xF0) == 0x60) return Get_TCS3x71Part_Name(ID);


          return false;
        }

        /// <summary>
        /// Sets the TCS3414 flag and picks the base name from the address (0x29, 0x39, 0x49 or
        /// 0x59). If the address is none of these, PartName keeps whatever value it already held.
        /// </summary>
        public bool Get_TCS3414Part_Name(byte ID)
        {
          MB2_API.Active_Device.Flags.TCS3414 = true;
          if (MB2_API.Active_Device.Address == 0x29)
            MB2_API.Active_Device.PartName = "TCS3413";
          else if (MB2_API.Active_Device.Address == 0x39)
            MB2_API.Active_Device.PartName = "TCS3414";
          else if (MB2_API.Active_Device.Address == 0x49)
            MB2_API.Active_Device.PartName = "TCS3415";
          else if (MB2_API.Active_Device.Address == 0x59)
            MB2_API.Active_Device.PartName = "TCS3416";

          // The low nibble of the ID becomes a letter from 'A' to 'P'; for example, ID 0x12 gives
          // 2, so 'C' is appended, and at address 0x39 the name is "TCS3414Cx39".
          int ID_Value = (ID & 0x0F);         // Get A from BOARD_ID
          char BOARD_ID = (char)('A' + ID_Value);    // BOARD_ID = ASCII('A' + ID_Value);
          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + BOARD_ID;  // Combine PartName  + A-5
          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "x" + MB2_API.Active_Device.Address.ToString("x");
          return true;
        }

        /// <summary>
        /// Names the part from the address and ID bits 0 and 3 only; unlike the other helpers it
        /// reads no revision register.
        /// </summary>
        public bool Get_Shark_Name(byte ID)
        {
          MB2_API.Active_Device.Flags.Shark = true;
          MB2_API.Active_Device.PartName = "TSL2591";

          // Digit rule shared by the helpers: at address 0x39, ID bits 0x09 both set give '3',
          // otherwise '1'; at any other address they give '7' or '5'. For example, ID 0x5B at 0x39
          // gives "TSL25913".
          if (MB2_API.Active_Device.Address == 0x39)
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '3';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '1';
          }
          else
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '7';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '5';
          }

          // Uses "x2", which always gives two hex digits, whereas the other helpers use "x"; for
          // addresses 0x10 and above both give the same text, such as "x39".
          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "x" + MB2_API.Active_Device.Address.ToString("x2");

          return true;
        }

        public bool Get_TSL2x71Part_Name(byte ID)
        {
          // ID bits 1-2 choose the variant: 0x04 gives 2571, 0x02 gives 2671, and 0x00 gives 2771.
          // Only 0x06 reaches the "TSL2?7?" fallback, which still sets the TSL2771 flag.
          if ((ID & 0x06) == 0x04)
          {
              MB2_API.Active_Device.Flags.TSL2571 = true;
              MB2_API.Active_Device.PartName = "TSL2571";
          }
          else if ((ID & 0x06) == 0x02)
          {
              MB2_API.Active_Device.Flags.TSL2671 = true;
              MB2_API.Active_Device.PartName = "TSL2671";
          }
          else if ((ID & 0x06) == 0x00)
          {
              MB2_API.Active_Device.Flags.TSL2771 = true;
              MB2_API.Active_Device.PartName = "TSL2771";
          }
          else
          {
              MB2_API.Active_Device.Flags.TSL2771 = true;
              MB2_API.Active_Device.PartName = "TSL2?7?";
          }

          if (MB2_API.Active_Device.Address == 0x39)
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '3';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '1';
          }
          else
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '7';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '5';
          }

          // The revision register adds a letter: 0 to 5 map to "A" to "F", and any other value
          // gives "?". For example, ID 0x09 at 0x39 with REV 0x01 gives "TSL27713Bx39".
          byte REV = ReadRegByte(rREV);
          if (REV == 0x00) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "A";
          else if (REV == 0x01) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "B";
          else if (REV == 0x02) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "C";
          else if (REV == 0x03) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "D";
          else if (REV == 0x04) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "E";
          else if (REV == 0x05) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "F";
          else MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "?";

          // The address is appended in lowercase hex without padding; for example, address 0x29
          // appends "x29".
          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "x" + MB2_API.Active_Device.Address.ToString("x");

          return true;
        }

        public bool Get_TSL2x72Part_Name(byte ID)
        {
          // Set on every path through this method, before the ID is decoded.
          MB2_API.Active_Device.Flags.Check_PartName = true;

          // Same bit 1-2 decoding as Get_TSL2x71Part_Name, mapped to the 2572/2672/2772 names and
          // flags.
          if ((ID & 0x06) == 0x04)
          {
              MB2_API.Active_Device.Flags.TSL2572 = true;
              MB2_API.Active_Device.PartName = "TSL2572";
          }
          else if ((ID & 0x06) == 0x02)
          {
              MB2_API.Active_Device.Flags.TSL2672 = true;
              MB2_API.Active_Device.PartName = "TSL2672";
          }
          else if ((ID & 0x06) == 0x00)
          {
              MB2_API.Active_Device.Flags.TSL2772 = true;
              MB2_API.Active_Device.PartName = "TSL2772";
          }
          else
          {
              MB2_API.Active_Device.Flags.TSL2772 = true;
              MB2_API.Active_Device.PartName = "TSL2?7?";
          }

          if (MB2_API.Active_Device.Address == 0x39)
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '3';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '1';
          }
          else
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '7';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '5';
          }

          // The revision letter follows the same 0 to 5 → "A" to "F" rule as the other helpers.
          byte REV = ReadRegByte(rREV);
          if (REV == 0x00) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "A";
          else if (REV == 0x01) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "B";
          else if (REV == 0x02) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "C";
          else if (REV == 0x03) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "D";
          else if (REV == 0x04) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "E";
          else if (REV == 0x05) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "F";
          else MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "?";

          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "x" + MB2_API.Active_Device.Address.ToString("x");

          return true;
        }

        /// <summary>
        /// The mapping differs from the TSL helpers: bits 1-2 equal to 0x04 give TMD2671 and 0x02
        /// give TMD2571, while 0x00 and the 0x06 fallback both set the TMD2771 flag.
        /// </summary>
        public bool Get_TMD2x71Part_Name(byte ID)
        {
          if ((ID & 0x06) == 0x04)
          {
              MB2_API.Active_Device.Flags.TMD2671 = true;
              MB2_API.Active_Device.PartName = "TMD2671";
          }
          else if ((ID & 0x06) == 0x02)
          {
              MB2_API.Active_Device.Flags.TMD2571 = true;
              MB2_API.Active_Device.PartName = "TMD2571";
          }
          else if ((ID & 0x06) == 0x00)
          {
              MB2_API.Active_Device.Flags.TMD2771 = true;
              MB2_API.Active_Device.PartName = "TMD2771";
          }
          else
          {
              MB2_API.Active_Device.Flags.TMD2771 = true;
              MB2_API.Active_Device.PartName = "TMD2?7?";
          }

          if (MB2_API.Active_Device.Address == 0x39)
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '3';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '1';
          }
          else
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '7';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '5';
          }

          // The revision letter follows the same 0 to 5 → "A" to "F" rule as the other helpers.
          byte REV = ReadRegByte(rREV);
          if (REV == 0x00) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "A";
          else if (REV == 0x01) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "B";
          else if (REV == 0x02) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "C";
          else if (REV == 0x03) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "D";
          else if (REV == 0x04) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "E";
          else if (REV == 0x05) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "F";
          else MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "?";

          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "x" + MB2_API.Active_Device.Address.ToString("x");

          return true;
        }

        /// <summary>
        /// Reached for any 0xF_ ID; the base name is always "TCS3771", and only the digit and the
        /// revision text vary.
        /// </summary>
        public bool Get_TCS3x7tPart_Name(byte ID)
        {
          MB2_API.Active_Device.Flags.TCS3771t = true;
          MB2_API.Active_Device.PartName = "TCS3771";

          if (MB2_API.Active_Device.Address == 0x39)
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '3';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '1';
          }
          else
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '7';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '5';
          }

          // Only REV 0x0F is recognized here and appends "Test"; any other value appends "?", and
          // no A to F letter is used.
          byte REV = ReadRegByte(rREV);
          if (REV == 0x0F) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "Test";
          else MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "?";

          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "x" + MB2_API.Active_Device.Address.ToString("x");

          return true;
        }

        /// <summary>
        /// This method handles both the 0x1_ and the 0x6_ dispatch routes. The 0x60 top nibble is
        /// tested first so that these IDs become TMD3782 before the low-bit tests are applied.
        /// </summary>
        public bool Get_TCS3x71Part_Name(byte ID)
        {
          if ((ID & 0xF0) == 0x60)
          {
            MB2_API.Active_Device.Flags.TMD3782 = true;
            MB2_API.Active_Device.PartName = "TMD3782";
          }
          else if ((ID & 0x0D) == 0x0D)
          {
              MB2_API.Active_Device.Flags.TCS3471 = true;
              MB2_API.Active_Device.PartName = "TCS3471";
          }
          else if ((ID & 0x06) == 0x00)
          {
              MB2_API.Active_Device.Flags.TCS3771 = true;
              MB2_API.Active_Device.PartName = "TCS3771";
          }
          else
          {
              MB2_API.Active_Device.Flags.TCS3771 = true;
              MB2_API.Active_Device.PartName = "TCS3?7?";
          }

          if (MB2_API.Active_Device.Address == 0x39)
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '3';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '1';
          }
          else
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '7';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '5';
          }

          // The flag set above is used to leave out the revision letter for TMD3782, so those
          // names go straight from the digit to the address.
          if (!MB2_API.Active_Device.Flags.TMD3782){
            byte REV = ReadRegByte(rREV);
            if (REV == 0x00) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "A";
            else if (REV == 0x01) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "B";
            else if (REV == 0x02) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "C";
            else if (REV == 0x03) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "D";
            else if (REV == 0x04) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "E";
            else if (REV == 0x05) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "F";
            else MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "?";
          }

          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "x" + MB2_API.Active_Device.Address.ToString("x");

          return true;
        }

        /// <summary>
        /// Decodes the 0x4_ IDs like Get_TCS3x71Part_Name without the TMD3782 case: a mask of 0x0D
        /// gives TCS3472, bits 1-2 clear give TCS3772, and anything else gives "TCS3?7?".
        /// </summary>
        public bool Get_TCS3x72Part_Name(byte ID)
        {
          if ((ID & 0x0D) == 0x0D)
          {
              MB2_API.Active_Device.Flags.TCS3472 = true;
              MB2_API.Active_Device.PartName = "TCS3472";
          }
          else if ((ID & 0x06) == 0x00)
          {
              MB2_API.Active_Device.Flags.TCS3772 = true;
              MB2_API.Active_Device.PartName = "TCS3772";
          }
          else
          {
              MB2_API.Active_Device.Flags.TCS3772 = true;
              MB2_API.Active_Device.PartName = "TCS3?7?";
          }

          if (MB2_API.Active_Device.Address == 0x39)
          {
              if ((ID & 0x09) == 0x09)
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '3';
              else
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '1';
          }
          else
          {
              // Check_PartName is set only on this non-0x39 branch, on both the '7' and '5' paths;
              // at address 0x39 the flag is left as it was.
              if ((ID & 0x09) == 0x09)
              {
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '7';
                  MB2_API.Active_Device.Flags.Check_PartName = true;
              }
              else
              {
                  MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + '5';
                  MB2_API.Active_Device.Flags.Check_PartName = true;
              }
          }

          // The revision letter follows the same 0 to 5 → "A" to "F" rule as the other helpers.
          byte REV = ReadRegByte(rREV);
          if (REV == 0x00) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "A";
          else if (REV == 0x01) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "B";
          else if (REV == 0x02) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "C";
          else if (REV == 0x03) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "D";
          else if (REV == 0x04) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "E";
          else if (REV == 0x05) MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "F";
          else MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "?";

          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + "x" + MB2_API.Active_Device.Address.ToString("x");

          return true;
        }
        
        /// <summary>
        /// Reads ID2 and ID3 before decoding, since the 0x9_ and 0x7_ IDs are split by ID2's top
        /// nibble and, for some CT names, by ID3.
        /// </summary>
        public bool Get_TSL258xPart_Name(byte ID)
        {
          byte ID2;
          byte ID3;

          ID2 = ReadRegByte(rID2);
          ID3 = ReadRegByte(rID3);

          // Only top nibbles 0x8_, 0x9_ and 0x7_ are decoded. For 0xA_ to 0xE_ IDs PartName is not
          // assigned here, so only the address suffix is added to its earlier value.
          if ((ID & 0xF0) == 0x80)
            MB2_API.Active_Device.PartName = "TSL2580";
          else if ((ID & 0xF0) == 0x90)
          {
            if ((ID2 & 0xF0) == 0x70)
              MB2_API.Active_Device.PartName = "TSL2583";
            else if ((ID2 & 0xF0) == 0x40)
              MB2_API.Active_Device.PartName = "TSL2581";
            else if ((ID2 & 0xF0) == 0xF0)
            {
              // "CT???" is the default that stays when the low ID nibble or ID3 matches no case
              // below; Check_PartName is set for the whole CT group.
              MB2_API.Active_Device.PartName = "CT???";
              MB2_API.Active_Device.Flags.Check_PartName = true;

              if ((ID & 0x0F) == 0x02)
              {
                // For example, ID 0x92 with ID3 0xC0 at address 0x39 gives "CT814x39"; if ID3 is
                // neither 0xC0 nor 0x80, the name stays "CT???".
                if (ID3 == 0xC0) MB2_API.Active_Device.PartName = "CT814";
                if (ID3 == 0x80) MB2_API.Active_Device.PartName = "CT810";
              }
              else if ((ID & 0x0F) == 0x03)
              {
                if ((ID2 & 0x30) == 0x00)
                  MB2_API.Active_Device.PartName = "CT809";
                else if ((ID2 & 0x30) == 0x30)
                  MB2_API.Active_Device.PartName = "CT817";
              }
            }
          }
          else if ((ID & 0xF0) == 0x70)
            if ((ID2 & 0xF0) == 0xF0)
            {
              MB2_API.Active_Device.PartName = "CT819";
              MB2_API.Active_Device.Flags.Check_PartName = true;
            }
            else
              MB2_API.Active_Device.PartName = "TSL258x";

          // Only addresses 0x29, 0x39 and 0x49 get a suffix, written as fixed text; any other
          // address adds nothing.
          string Address = "";
          if (MB2_API.Active_Device.Address == 0x29) Address = "x29";
          if (MB2_API.Active_Device.Address == 0x39) Address = "x39";
          if (MB2_API.Active_Device.Address == 0x49) Address = "x49";
          MB2_API.Active_Device.PartName = MB2_API.Active_Device.PartName + Address;

          // The TSL2581 flag is set for every name this method produces, including the CT names
          // and "TSL2580".
          MB2_API.Active_Device.Flags.TSL2581 = true;

          return true;
        }

        /// <summary>
        /// Asks the user through a chain of modal Yes/No dialogs; the first Yes returns that name,
        /// and four No answers return "CT???".
        /// </summary>
        private string Ask_2581_CT()
        {
          DialogResult dlgResult = MessageBox.Show("Is this a CT809?", "Check CT#", MessageBoxButtons.YesNo);
          if (dlgResult == DialogResult.Yes) return "CT809";

          dlgResult = MessageBox.Show("Is this a CT810?", "Check CT#", MessageBoxButtons.YesNo);
          if (dlgResult == DialogResult.Yes) return "CT810";

          dlgResult = MessageBox.Show("Is this a CT814?", "Check CT#", MessageBoxButtons.YesNo);
          if (dlgResult == DialogResult.Yes) return "CT814";

          dlgResult = MessageBox.Show("Is this a CT817?", "Check CT#", MessageBoxButtons.YesNo);
          if (dlgResult == DialogResult.Yes) return "CT817";

          return "CT???";
        }
        
        public bool Get_TSL453xPart_Name(byte ID)
        {
          // The flag is set before the ID check, so it is already true even when the method then
          // returns false.
          MB2_API.Active_Device.Flags.TSL4531 = true;

          // Get_Part_Name already returns on an ID of 255 before calling here, so this check
          // matters only for direct callers.
          if (ID == 0xFF)
          {
            MB2_API.Active_Device.PartName = "NoPart";
            return false;
          }
          else
          {
            // Each top nibble maps to a complete name, including a fixed address suffix that does
            // not depend on Active_Device.Address. For example, ID 0x9C gives "TSL45313x39", and
            // nibbles outside 0x8_ to 0xB_ keep the "TSL453??x??" placeholder.
            MB2_API.Active_Device.PartName = "TSL453??x??";
            if ((ID & 0xF0) == 0x80)
              MB2_API.Active_Device.PartName = "TSL45317x29";
            if ((ID & 0xF0) == 0x90)
              MB2_API.Active_Device.PartName = "TSL45313x39";
            if ((ID & 0xF0) == 0xA0)
              MB2_API.Active_Device.PartName = "TSL45315x29";
            if ((ID & 0xF0) == 0xB0)
              MB2_API.Active_Device.PartName = "TSL45311x39";
          }

          return true;
        }

    }
}
