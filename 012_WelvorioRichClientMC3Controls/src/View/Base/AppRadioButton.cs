/*
 * Wraps a single inner radio button that fills the control, exposing its checked state as Value
 * and its text as Caption. Each wrapper holds its own inner button in its own container, so
 * automatic WinForms grouping does not span wrappers. Instead, a check change raises the base
 * value-changed notification and then clears the other checked wrappers under the same parent.
 * Entering the wrapper passes focus to the inner button.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// This control supports the declaration of it's caption using a resource key instead of a hardcoded value.
    public class AppRadioButton : AppEditibleControlBase
    {
        private ImageResources.PlainRadioButton radioButton;

        private System.ComponentModel.Container components = null;

        /// Constructor.
        public AppRadioButton()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// This method initializes the component.
        #endregion

        private void InitializeComponent()
        {
            this.radioButton = new ImageResources.PlainRadioButton();
            this.SuspendLayout();
            //
            // radioButton
            //
			this.radioButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
			this.radioButton.Dock = System.Windows.Forms.DockStyle.Fill;
			this.radioButton.Location = new System.Drawing.Point(0, 0);
			this.radioButton.Name = "radioButton";
			this.radioButton.Size = new System.Drawing.Size(266, 20);
			this.radioButton.TabIndex = 0;
			this.radioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            //
            // this
            //
			this.Controls.Add(this.radioButton);
			this.Name = "AppRadioButton";
			this.Size = new System.Drawing.Size(266, 20);
            this.Enter += new EventHandler (AppRadioButton_Enter);

            this.ResumeLayout(false);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool Value
        {
            get { return this.radioButton.Checked; }
            // Assigning true when the button was unchecked fires CheckedChanged, so siblings are
            // cleared from code as well as from clicks.
            set { this.radioButton.Checked = value;  }
        }

        /// The text displayed next to the radio button.
        [
        Category("Application"),
        Description("The key of the caption of the control."),
        Browsable(true)
        ]
        public String Caption
        {
            get { return this.radioButton.Text; }
            set { this.radioButton.Text = value;  }
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            OnValueChanged(sender, e);
            // Clearing a sibling fires that sibling's own CheckedChanged, which raises its value
            // change. Its RadioUncheckOthers then stops because its Value is now false, so the
            // clearing does not cascade.
            RadioUncheckOthers ();
        }

        private void AppRadioButton_Enter(object sender, EventArgs e)
        {
            // Focus moves to the inner button so keyboard input and the focus cue reach it.
            radioButton.Focus();
        }

        private void RadioUncheckOthers ()
        {
            if(Value && this.Parent != null)
            {
                // Does nothing without a Parent. Only AppRadioButtons that are direct children of the
                // same parent are cleared.
                foreach(Control c in this.Parent.Controls)
                {
                    AppRadioButton abc = c as AppRadioButton;
                    // Skipping this control keeps the button that was just checked from clearing
                    // itself.
                    if (abc != null && c != this)
                    {
                        abc.Value = false;
                    }
                }
            }
        }
    }
}

namespace ImageResources
{
    internal class PlainRadioButton : System.Windows.Forms.RadioButton
    {
        public PlainRadioButton()
        {
        }
    }
}
