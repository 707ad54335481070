/*
 * Holds two X and two Y integers as plain get/set properties over private fields, all defaulting
 * to 0, with no check on how X1 relates to X2 or Y1 to Y2.
 */
namespace LorviBex
{
    // Define a class containing X,Y pairs describing graph boundaries
    public class clsCoordinatePair
    {
        private int m_X1;
        private int m_X2;
        private int m_Y1;
        private int m_Y2;

        public int X1
        {
            get { return(m_X1); }
            set { m_X1 = value; }
        }
        public int X2
        {
            get { return (m_X2); }
            set { m_X2 = value; }
        }
        public int Y1
        {
            get { return (m_Y1); }
            set { m_Y1 = value; }
        }
        public int Y2
        {
            get { return (m_Y2); }
            set { m_Y2 = value; }
        }
    }
}
