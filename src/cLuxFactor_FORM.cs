/*
 * Builds a small fixed-size dialog entirely in code. The caller sets Description, may pre-fill the
 * box through Result, shows the form with ShowDialog and reads Result after OK. AcceptButton and
 * CancelButton make Enter press OK and Escape press Cancel.
 */
using System;
using System.Windows.Forms;

namespace LorviBex
{
    /// <summary>
    /// Asks for one lux coefficient: the label's description above, its value in the box.
    /// OK returns DialogResult.OK with Result holding the text typed.
    /// </summary>
    public class cLuxFactor_FORM : Form
    {
        private Label lDescription;
        private TextBox tResult;
        private Button bOK;
        private Button bCancel;

        public string Description
        {
            set { lDescription.Text = value; }
        }

        public string Result
        {
            // Returns the raw text; parsing and checking the number is left to the caller.
            get { return tResult.Text; }
            set { tResult.Text = value; }
        }

        public cLuxFactor_FORM()
        {
            this.lDescription = new System.Windows.Forms.Label();
            this.tResult = new System.Windows.Forms.TextBox();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.lDescription.Location = new System.Drawing.Point(12, 9);
            this.lDescription.Size = new System.Drawing.Size(200, 20);
            this.tResult.Location = new System.Drawing.Point(12, 32);
            this.tResult.Size = new System.Drawing.Size(200, 20);
            // Setting DialogResult on the button closes a modal dialog with that result when
            // clicked, so no Click handler is needed.
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(12, 62);
            this.bOK.Size = new System.Drawing.Size(64, 23);
            this.bOK.Text = "OK";
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(148, 62);
            this.bCancel.Size = new System.Drawing.Size(64, 23);
            this.bCancel.Text = "Cancel";
            this.AcceptButton = this.bOK;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(224, 95);
            this.Controls.Add(this.lDescription);
            this.Controls.Add(this.tResult);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lux Factor";
        }
    }
}
