namespace LorviBex
{
    /// <summary>
    /// Drives the actuator on port 2, with bit 7 as the output and bit 6 as the limit feedback.
    /// </summary>
    class cLinearActuator_HAL : cMB2_API_I2C
    {
        private byte LAPort = 2;
        private byte LAInputBit = 6;
        private byte LAOutputBit = 7;
        private byte Input_Pin = 1;
        private byte Output_Pin = 0;

        private byte TotemPole = 1;
        private byte WeakPullUp = 1;
        private byte WeakPullDown = 2;
        private byte NoChange = 0;

        /// <summary>
        /// Configures Pin for Input.  Needed by Linear Actuator for feedback mechanism
        /// </summary>
        /// <returns></returns>
        public bool ConfigureInputLine()
        {
            // Sets the pin as input only and leaves the drive mode unchanged.
            return MB2_API.Set_Bit_Config(LAPort, Input_Pin, LAInputBit, NoChange, NoChange);
        }

        public bool SetActuatorState (ActuatorStates state)
        {
            // Any state other than STOP drives the line high.
            if (state == ActuatorStates.STOP)
                return MB2_API.Set_Port_Bit_Level2(LAPort, LAOutputBit, false);
            return MB2_API.Set_Port_Bit_Level2(LAPort, LAOutputBit, true);

        }

        // Configures the pins and puts it in TotemPole mode that is able to source curent, 
        // since it will drive a base of a transistor.

        public bool ConfigureOutputLine()
        {
            // Totem-pole drive is used because the line has to source current into a transistor
            // base.
            return MB2_API.Set_Bit_Config(LAPort, Output_Pin, LAOutputBit, TotemPole, NoChange);
        }

        /// <summary>
        /// This is an alternative to GetLimitSwitchStatus()
        /// </summary>
        /// <param name="actstatus"></param>
        /// <returns></returns>
        public bool GetActuatorStatus(out ActuatorStatus actstatus)
        {
            bool pinLevel;
            bool rslt = MB2_API.Get_Port_Bit_Level(LAPort, LAInputBit, out pinLevel);

            // A failed read reports STOPPED and returns false. The out value is still assigned on
            // this path.
            if (!rslt)
            {
                actstatus = ActuatorStatus.STOPPED;
                return false;
            }

            // A low level maps to enum value 0 and a high level to 1, so this depends on the order
            // of ActuatorStatus.
            actstatus = (ActuatorStatus)(pinLevel == false ? 0 : 1);
            return rslt;
        }
    }
}
