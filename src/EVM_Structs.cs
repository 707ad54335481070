/*
 * Plain value-type records with public fields and no methods, grouping the handles, IDs, color and
 * coordinate values, button and gesture states, and sensor identity flags that other code fills in
 * and reads. Several nest others: sEVM_ID holds an sHandle, sGamut holds four sXYZ, and sSensor_ID
 * holds an sSensor_Flags, so assigning the outer struct copies every nested field at once.
 * Reference-typed fields such as the SafeFileHandle members and the strings are copied as
 * references, so two copies share the same objects.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32.SafeHandles;
using System.Windows.Forms.DataVisualization.Charting;

namespace LorviBex {
  /// <summary>
  /// Closing a handle through one copy of this struct closes it for every copy, since the three
  /// SafeFileHandle fields are references; FormHandle is a raw IntPtr value and is copied as a
  /// number.
  /// </summary>
  public struct sHandle 
  {
    public SafeFileHandle hid;
    public SafeFileHandle read;
    public SafeFileHandle write;
    public IntPtr FormHandle;
  }

  public struct sEVM_ID
  {
      public bool EVM_HID_Found;
      public sHandle HID_Handles;
      public string Flash_ID;
  }

  public struct dColor {
        public double Red;
        public double Green;
        public double Blue;
   }

  public struct iColor {
       public ushort Red;
       public ushort Green;
       public ushort Blue;
       /// <summary>
       /// Four unsigned 16-bit channels, each limited to 0 to 65535, where dColor holds three
       /// doubles with no such limit.
       /// </summary>
       public ushort Clear;
  }

  public struct sXYZ { 
        public double x;
        public double y;
        public double z;
  }

  public struct sGamut {
      public sXYZ R;
      public sXYZ G;
      public sXYZ B;
      public sXYZ W;
   }

  /// <summary>
  /// A default instance has every flag false and both button_count and time_stamp zero.
  /// </summary>
  public struct sButtonEvent {
      public int button;
      public bool button_event;
      public bool button_pushed;
      public bool button_released;
      public bool button_held;
      public int button_count;
      public long time_stamp;
  }

  public struct sButtonState { 
      public int count;
      public long time;
  }

  public struct sSensor_Flags {
      public bool Check_PartName;
      public String EEPROM_ID;
      public bool Found;
      public byte TI2CMux_Add;
      public bool TI2CMux;
      public bool TwoPortLux;
      
      public bool Shark;

      public bool TCS3772;
      public bool TCS3472;
      public bool TCS3771t;
      public bool TCS3771;
      public bool TCS3471;

      public bool TSL2771;
      public bool TSL2571;
      public bool TSL2671;
      public bool TSL2772;
      public bool TSL2572;
      public bool TSL2672;

      public bool TMD2771;
      public bool TMD2571;
      public bool TMD2671;
      public bool TMD2772;
      public bool TMD2572;
      public bool TMD2672;

      public bool TSL2581;
      public bool TSL4531;
      public bool CM3231;
      public bool CM36651;
      public bool EVM2;


      public bool TCS3414;
      public bool TMD3782;
  }

  public struct sSensor_ID {
      public String PartName;
      public byte Port;
      public byte Address;
      public sSensor_Flags Flags;
  }


  public struct sGesData {
      public int rt;
      public int rb;
      public int lt;
      public int lb;
  } 

  public struct sGesture3_Events {
      public bool New_Event;
      public Int64 Gesture_Length;
      public bool Gesture_Bottom_LR_Event;
      public bool Gesture_Bottom_RL_Event;
      public bool Gesture_Right_TB_Event;
      public bool Gesture_Right_BT_Event;
      public bool Button_TR_Down_Event;
      public bool Button_BR_Down_Event;
      public bool Button_BL_Down_Event;
      public bool Button_Right_Down_Event;
      public bool Button_Bottom_Down_Event;
      public bool Button_Three_Down_Event;
      public bool Button_TR_Up_Event;
      public bool Button_BR_Up_Event;
      public bool Button_BL_Up_Event;
      public bool Button_Right_Up_Event;
      public bool Button_Bottom_Up_Event;
      public bool Button_Three_Up_Event;
      public bool Button_TR_Held_Event;
      public bool Button_BR_Held_Event;
      public bool Button_BL_Held_Event;
      public bool Button_Right_Held_Event;
      public bool Button_Bottom_Held_Event;
      public bool Button_Three_Held_Event;
  }
}
