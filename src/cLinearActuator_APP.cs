/*
 * Drives a linear actuator through the HAL base class over an HID link, which is opened in the
 * constructor before the lines are set up. StepLinearActuator sends a short stop-move-stop pulse,
 * then polls the actuator status until the step starts and finishes.
 */
namespace LorviBex
{
    class cLinearActuator_APP : cLinearActuator_HAL
    {
        public cLinearActuator_APP(sEVM_ID evm_id)
        {
            MB2_API.Init_HID(evm_id);

            InitializeLinearActuator();
        }

        public bool InitializeLinearActuator()
        {
            // Each step runs only if the one before it succeeded; the first failure is returned.
            bool status = ConfigureInputLine();

            if(status == true)
                 status = SetActuatorState(ActuatorStates.STOP);

            if(status == true)
                status = ConfigureOutputLine();

            return status;
        }

        public bool StepLinearActuator()
        {
            if (SetActuatorState(ActuatorStates.STOP) == false)
                return false;

            System.Threading.Thread.Sleep(5);
            if (SetActuatorState(ActuatorStates.MOVE) == false)
                return false;

            System.Threading.Thread.Sleep(5);
            if (SetActuatorState(ActuatorStates.STOP) == false)
                return false;
                       
            // If no movement is seen within 50 polls, the loop treats the actuator as moving and
            // goes on to wait for it to stop.
            int cnt = 0; 
            ActuatorStatus status = ActuatorStatus.STOPPED;
            while(status == ActuatorStatus.STOPPED)
            {
                if (GetActuatorStatus(out status) == false)
                    return false;

                if (++cnt > 50)
                    status = ActuatorStatus.MOVING;
            }

            cnt = 0;
            while (status == ActuatorStatus.MOVING)
            {
                if (GetActuatorStatus(out status) == false)
                    return false;

                // The step fails if the actuator still reports MOVING after 10,000 polls.
                if (++cnt > 10000)
                    return false;
            }
            return true;
        }
    }
}
