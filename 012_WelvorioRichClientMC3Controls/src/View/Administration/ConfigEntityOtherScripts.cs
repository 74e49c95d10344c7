using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Custom Scripts control for the scripts other than SSN, Name, and Phone numbers overrides.
    /// </summary>
    public class ConfigEntityOtherScripts : AppViewBase
    {
        private AppLabel _label;
        private AppButton _buttonOpenScriptOverrideEditor;
        private IContainer components = null;

        /// <summary>
        /// Creates a new instance of ConfigEntityOtherScripts.
        /// </summary>
        public ConfigEntityOtherScripts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Flag set to true to dispose of all managed resources.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Forms Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this._buttonOpenScriptOverrideEditor = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.SuspendLayout();
            // 
            // _label
            // 
            this._label.Caption = "Manage scripts that override data:";
            this._label.Location = new System.Drawing.Point(3, 3);
            this._label.Name = "_label";
            this._label.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this._label.Size = new System.Drawing.Size(200, 22);
            this._label.TabIndex = 2;
            this._label.TabStop = false;
            // 
            // _openScriptOverrideEditor
            // 
            this._buttonOpenScriptOverrideEditor.Caption = "Open Data Override Editor";
            this._buttonOpenScriptOverrideEditor.Location = new System.Drawing.Point(209, 3);
            this._buttonOpenScriptOverrideEditor.Name = "_openScriptOverrideEditor";
            this._buttonOpenScriptOverrideEditor.Size = new System.Drawing.Size(154, 22);
            this._buttonOpenScriptOverrideEditor.TabIndex = 3;
            this._buttonOpenScriptOverrideEditor.Click += new System.EventHandler(this._buttonOpenScriptOverrideEditor_Click);
            // 
            // ConfigEntityOtherScripts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._label);
            this.Controls.Add(this._buttonOpenScriptOverrideEditor);
            this.Name = "ConfigEntityOtherScripts";
            this.Size = new System.Drawing.Size(577, 339);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Occurs when the button gets clicked.
        /// </summary>
        /// <param name="sender">Reference to the control/object that raised the event.</param>
        /// <param name="e">A set of attributes used by some event handlers.</param>
        private void _buttonOpenScriptOverrideEditor_Click(object sender, System.EventArgs e)
        {
            // The control does not open the editor itself. It raises a command that the hosting
            // view must handle, so nothing happens if no handler is attached.
            CommandEventArgs a = new CommandEventArgs(Command.OpenScriptOverrideEditor);
            OnCommandInvoked(sender, a);
        }
    }
}
