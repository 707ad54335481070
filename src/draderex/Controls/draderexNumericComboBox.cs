using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace draderex.Controls
{
    /// <summary>
    /// This control is a ComboBox that limits itself to numeric data.
    /// </summary>
    [DefaultEvent("ValueChanged")]
    public class draderexNumericComboBox : ComboBox
    {
        #region Private Members
        /// <summary>
        /// The ValueChanged subscribers are kept in this private field and raised only through
        /// OnValueChanged.
        /// </summary>
        private EventHandler onValueChanged;
        private int mMaxValue = 0;
        private bool mMaxValueApplies = false;
        private Color mBackColorOnError = Color.Yellow;
        private Color mBackColorOnValid = SystemColors.Window;
        private bool mUpdating = false;
        /// <summary>
        /// Last accepted value; ValueChanged fires only when a new valid value differs from it, and
        /// Escape restores it.
        /// </summary>
        private int mOldValue = 0;
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the draderexNumericComboBox class.
        /// </summary>
        public draderexNumericComboBox()
        {
            // Parsing the empty text at construction fails, so this starts at -1 and sets the
            // error colour.
            this.mOldValue = GetLimitedValue();
        }
        #endregion
        #region Control Properties
        /// <summary>
        /// Gets or sets the largest value the user may enter. Only applies when MaxValueApplies = true.
        /// </summary>
        /// <value>The maximum value.</value>
        [Category("Behavior")]
        [DefaultValue(0)]
        [Description("The largest value the user may enter. Applies only if MaxValueApplies = true.")]
        public int MaxValue
        {
            get { return mMaxValue; }
            set { mMaxValue = value; }
        }
        /// <summary>
        /// Sets or gets the value which controls whether this control should enforce a maximum value.
        /// </summary>
        /// <value><c>true</c> if [max value applies]; otherwise, <c>false</c>.</value>
        /// <remarks>If Not MaxValueApplies then the control may hold any Integer value.</remarks>
        [Category("Behavior")]
        [DefaultValue(false)]
        [Description("Sets or gets the value which controls whether this control should enforce a maximum value.")]
        public bool MaxValueApplies
        {
            get { return mMaxValueApplies; }
            set { this.mMaxValueApplies = value; }
        }
        /// <summary>
        /// Gets or sets the background color used to indicate the control doesn't contain a valid integer.
        /// </summary>
        /// <value>The color of the back error.</value>
        [Category("Appearance")]
        [Description("Background color displayed when field contents are invalid.")]
        [DefaultValue(typeof(Color), "Yellow")]
        public Color BackColorOnError
        {
            get { return mBackColorOnError; }
            set { mBackColorOnError = value; }
        }
        /// <summary>
        /// Gets or sets the background color used to indicate the control contains a valid integer.
        /// </summary>
        /// <value>The color of the back valid.</value>
        [Category("Appearance")]
        [Description("Background color displayed when field contents are valid.")]
        [DefaultValue(typeof(Color), "Window")]
        public Color BackColorOnValid
        {
            get { return mBackColorOnValid; }
            set { mBackColorOnValid = value; }
        }
        /// <summary>
        /// Gets or sets the integer value contained in this control. Gets -1 if the text is invalid (not Numeric).
        /// </summary>
        /// <value>The value.</value>
        [Category("Appearance")]
        [Description("Get/Set the integer value of the control. Get returns -1 if the text is invalid.")]
        public int Value
        {
            get { return this.GetLimitedValue(); }
            set
            {
                // A value above the limit, or -1, clears the text; the TextChanged handler then
                // finds nothing valid and raises no event.
                int newValue = value;
                if (this.mMaxValueApplies)
                    if (newValue > this.mMaxValue) newValue = -1;
                if (newValue == -1)
                    this.Text = "";
                else
                    this.Text = newValue.ToString();
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// Returns the current value within bounds if set.
        /// Returns -1 if the value could not be converted or was out of bounds.
        /// </summary>
        /// <returns></returns>
        private int GetLimitedValue()
        {
            // Besides returning the value, this also sets BackColor, so every call updates the
            // valid or error colour.
            int value;
            try
            {
                value = Convert.ToInt32(this.Text);
                this.BackColor = mBackColorOnValid;
                // Negatives are rejected only when a maximum applies; otherwise any Int32,
                // including negatives, is accepted.
                if (this.mMaxValueApplies && (value < 0 || value > this.MaxValue))
                {
                    value = -1;
                    this.BackColor = this.BackColorOnError;
                }
            }
            catch
            {
                value = -1;
                this.BackColor = this.BackColorOnError;
            }
            return value;
        }
        #endregion
        #region Event handlers

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Return commits the typed value: valid text is selected and raises ValueChanged once;
            // invalid text is left as is.
            if (e.KeyCode == Keys.Return)
            {
                int value = GetLimitedValue();
                if (value != -1)
                {
                    this.SelectAll();
                    if (value != this.mOldValue)
                    {
                        this.mOldValue = value;
                        this.OnValueChanged(EventArgs.Empty); // raise changed event
                    }
                }
                e.Handled = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Return is fully handled in OnKeyDown, and the matching KeyPress is swallowed here to
            // avoid the beep.
            if (e.KeyChar == '\r') e.Handled = true; // eat the chr13 character so we don't get an error beep
            if (e.KeyChar == (char)Keys.Escape)
            {
                // Escape discards the edit and restores the last accepted value, or empty text if
                // none was ever accepted.
                this.Text = this.mOldValue != -1 ? this.mOldValue.ToString() : "";
                this.SelectAll();
            }
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true; // eat it so we don't get an error beep
            }
        }
        protected override void OnTextUpdate(EventArgs e)
        {
            base.OnTextUpdate(e);
            // Flags user typing so the TextChanged that follows does not raise ValueChanged on
            // every keystroke; typed values are committed by Return, selection or validation.
            this.mUpdating = true;
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            int value = this.GetLimitedValue();
            // Raise ValueChanged only if new value is different.
            if (!this.mUpdating)
            {
                if (value != -1)
                {
                    if (value != this.mOldValue)
                    {
                        this.mOldValue = value;
                        this.OnValueChanged(EventArgs.Empty); // raise changed event
                    }
                }
            }
            // Reset here so the next change made from code, such as setting Value, raises
            // ValueChanged normally.
            this.mUpdating = false;
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            int value = this.GetLimitedValue();
            if (value != -1)
            {
                if (value != this.mOldValue)
                {
                    this.mOldValue = value;
                    this.OnValueChanged(EventArgs.Empty); // raise changed event
                }
            }
        }
        /// <summary>
        /// Leaving the control commits any valid typed value that Return did not already commit.
        /// </summary>
        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            int value = this.GetLimitedValue();
            if(value != -1)
            {
                if (value != this.mOldValue)
                {
                    this.mOldValue = value;
                    this.OnValueChanged(EventArgs.Empty); // raise changed event
                }
            }
        }
        /// <summary>
        /// Occurs when the Value property changes.
        /// </summary>
        public event EventHandler ValueChanged
        {
            add { onValueChanged += value; }
            remove { onValueChanged -= value; }
        }
        /// <summary>
        /// Raises the ValueChanged event.
        /// </summary>
        /// <param name="e">An EventArgs that contains no event data.</param>
        protected virtual void OnValueChanged(EventArgs e)
        {
            if (onValueChanged != null)
            {
                onValueChanged(this, e);
            }
        }
        #endregion
    }
}
