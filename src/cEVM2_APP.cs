/*
 * Board wrapper whose LedState forwards the requested on/off state to the inherited SetLEDState.
 */
namespace LorviBex
{
    public class cEVM2_APP : cMB2_API_I2C
    {
        private cUtilities m_Util;

        public cEVM2_APP()
        {
            m_Util = new cUtilities();
        }


        public void LedState(bool state)
        {
            this.SetLEDState(state);
        }
    }
}
