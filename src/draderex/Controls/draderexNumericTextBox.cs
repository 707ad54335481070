/*
 * Restricts typing to digits and backspace, plus the culture's group separator, decimal separator,
 * signs or space when the matching Allow flag is set, all of which default to false. Filtering
 * happens only on key presses, so text assigned in code is not checked. The parse members read the
 * text as it is: the plain ones throw on bad text, while the Try forms return false.
 */
using System;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

namespace draderex.Controls
{
    /// <summary>
    /// A text box that only accepts numbers
    /// </summary>
    public class draderexNumericTextBox : TextBox 
    {
        #region Private Members
        private bool allowSpace = false;
        private bool allowGroupSeparator = false;
        private bool allowDecimalPoint = false;
        private bool allowSigned = false;
        #endregion
        #region Protected event handlers (overrides base class)
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress (e);

            // Separators and signs come from the current culture at each key press, so a culture
            // using a comma decimal accepts ',' as the decimal point; each is compared as a whole
            // string with the single key, so a longer separator never matches.
            NumberFormatInfo numberFormatInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
            string decimalSeparator = numberFormatInfo.NumberDecimalSeparator;
            string groupSeparator = numberFormatInfo.NumberGroupSeparator;
            string negativeSign = numberFormatInfo.NegativeSign;
            string keyInput = e.KeyChar.ToString();

            // Checks run in order and the first match lets the key through; anything unmatched
            // sets Handled, which keeps the character out of the text.
            if (Char.IsDigit(e.KeyChar))
            {
                // Digits are OK
            }
            else if (allowGroupSeparator && keyInput.Equals(groupSeparator))
            {
                // Grouping separators are OK
            }
            else if (allowDecimalPoint && keyInput.Equals(decimalSeparator))
            {
                // Decimal separator is OK
            }
            else if (allowSigned && (keyInput.Equals(numberFormatInfo.PositiveSign) || keyInput.Equals(negativeSign)))
            {
                //Positive/Negative Sign is OK
            }
            else if (e.KeyChar == '\b')
            {
                // Backspace key is OK
            }
            else if (allowSpace && e.KeyChar == ' ')
            {
                // Space key is OK
            }
            else
            {
                // Consume this invalid key
                e.Handled = true;
            }
        }
        #endregion
        #region Public Properties
        [Browsable (false)]
        [ReadOnly (true)]
        [Description ("Parse the input text as an integer value. An exception will be raised if the text format is invalid.")]
        public int IntValue
        {
            get
            {
                // Throws on empty text or a value outside the int range; the default integer style
                // rejects group separators, so "1,000" fails even with AllowGroupSeparator set.
                return int.Parse(this.Text);
            }
        }
        public bool TryIntValue(out int value)
        {
            // On failure returns false and sets value to 0.
            return int.TryParse(this.Text, out value);
        }
        [Browsable (false)]
        [ReadOnly(true)]
        [Description("Parse the input text as an Double. An exception will be raised if the text format is invalid.")]
        public double DoubleValue
        {
            get
            {
                // The default style accepts the culture's decimal and group separators, unlike
                // IntValue.
                return double.Parse(this.Text);
            }
        }
        public bool TryDoubleValue(out double value)
        {
            return double.TryParse(this.Text, out value);
        }
        [Browsable(false)]
        [ReadOnly(true)]
        [Description("Parse the input text as an Decimal value. An exception will be raised if the text format is invalid.")]
        public decimal DecimalValue
        {
            get
            {
                // The default number style accepts group and decimal separators and surrounding
                // spaces, but not spaces between digits, so "1 000" typed with AllowSpace still
                // fails.
                return decimal.Parse(this.Text);
            }
        }
        public bool TryDecimalValue(out decimal value)
        {
            return decimal.TryParse(this.Text, out value);
        }
        [DefaultValue(false)]
        [Description("Allow spaces in the input.")]
        [Category("Behavior")]
        public bool AllowSpace
        {
            get { return allowSpace; }
            set { allowSpace = value; }
        }
        [DefaultValue(false)]
        [Description("Allow the decimal point character in the input.")]
        [Category("Behavior")]
        public bool AllowDecimalPoint
        {
            get { return allowDecimalPoint; }
            set { allowDecimalPoint = value; }
        }
        [DefaultValue(false)]
        [Category("Behavior")]
        [Description("Allow the group separator character in the input.")]
        public bool AllowGroupSeparator
        {
            get { return allowGroupSeparator; }
            set { allowGroupSeparator = value; }
        }
        [Category("Behavior")]
        [Description("Allow the positive or negative sign characters in the input.")]
        [DefaultValue(false)]
        public bool AllowSigned
        {
            get { return allowSigned; }
            set { allowSigned = value; }
        }
        #endregion
    }
}
