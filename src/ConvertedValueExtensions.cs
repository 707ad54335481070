/*
 * Extension methods that read a NumericUpDown's decimal Value and narrow it to byte or int with an
 * explicit cast, dropping any fractional part.
 */
using System.Windows.Forms;

namespace LorviBex
{
    public static class ConvertedValueExtensions
    {
        public static byte ByteValue(this System.Windows.Forms.NumericUpDown ctl)
        {
            return (byte) ctl.Value;
        }
        public static int IntValue(this System.Windows.Forms.NumericUpDown ctl)
        {
            return (int) ctl.Value;
        }
    }
}
