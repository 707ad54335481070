using Microsoft.Win32.SafeHandles;
using System.Windows.Forms;
using LorviBex;

namespace LorviBex
{
    /// <summary>
    /// Feature switches passed between demo forms, plus a sequence number.
    /// </summary>
    public struct Demo_sFlags
    {
        public bool Test_Tabs_Enabled;
        public bool Debug_Msg_Enabled;
        public bool Demo_Enabled;
        public bool LongDist_Enabled;
        public bool OpticalSwitch8_Enabled;
        public bool Gesture3_Enabled;
        public bool Gesture4_Enabled;
        public bool Track5_Enabled;
        public int Seq_Num;
    }

    /// <summary>
    /// Command given to an actuator, kept separate from ActuatorStatus, which is the reported
    /// state.
    /// </summary>
    internal enum ActuatorStates
    {
        MOVE = 0,
        STOP = 1
    }

    internal enum ActuatorStatus
    {
        MOVING = 0,
        STOPPED = 1
    }

    /// <summary>
    /// The optical switch demo's pressed switch: which one, and when its push and hold began
    /// (ticks, -1 when not timing).
    /// </summary>
    internal struct sSwitchStates
    {
        public int active_switch;
        public bool push_started;
        public long push_start_time;
        public long held_start_time;
    }
}
