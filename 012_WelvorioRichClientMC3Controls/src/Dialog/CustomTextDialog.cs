using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Asks for a text (a reason, a script, an address) under a prompt; the text given is the
    /// starting value, and TextValue holds what the user entered once the dialog closes with OK.
    /// No file held it; the export options, the extension settings and the desktop's forms open it.
    /// </summary>
    public class CustomTextDialog : Form
    {
        private readonly Label lblPrompt = new Label { Dock = DockStyle.Top, Height = 36, Padding = new Padding(3) };
        private readonly TextBox txtValue = new TextBox { Multiline = true, AcceptsReturn = true, AcceptsTab = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
        private readonly Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
        private bool disableBlankValues;

        public CustomTextDialog(string title, string prompt, string text)
        {
            var pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnOK);
            this.Text = title;
            this.lblPrompt.Text = prompt;
            this.txtValue.Text = text ?? string.Empty;
            this.txtValue.TextChanged += (sender, e) => UpdateOK();
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(pnlButtons);
            this.CancelButton = btnCancel;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(420, 260);
        }

        public string TextValue
        {
            get { return this.txtValue.Text; }
            set { this.txtValue.Text = value; }
        }

        /// <summary>With this set, OK stays disabled while the text is blank.</summary>
        public bool DisableBlankValues
        {
            get { return this.disableBlankValues; }
            set { this.disableBlankValues = value; UpdateOK(); }
        }

        /// <summary>The most characters the text takes.</summary>
        public int MaxCharCount
        {
            get { return this.txtValue.MaxLength; }
            set { this.txtValue.MaxLength = value; }
        }

        private void UpdateOK()
        {
            this.btnOK.Enabled = !this.disableBlankValues || !string.IsNullOrWhiteSpace(this.txtValue.Text);
        }
    }
}
