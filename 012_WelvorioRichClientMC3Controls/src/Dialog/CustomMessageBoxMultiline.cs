/*
 * Shows a fixed-size, screen-centred dialog with a title, a message label and a read-only
 * multiline box of details, closed by a single OK button. The four-argument constructor fills
 * these parts, and AddMessage appends further lines to the details box. Both the OK button and the
 * accept path set the result to OK before closing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    public class CustomMessageBoxMultiline : AppFormBase
    {
        private Panel panel1;
        private AppButton button1;
        private AppTextBox textBox1;
        private AppLabel appLabel1;

        private Container components;

        public CustomMessageBoxMultiline()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Runs InitializeComponentApp after InitializeComponent so that the designer defaults are
        /// in place first, and then overwrites the title, message, caption and details.
        /// </summary>
        public CustomMessageBoxMultiline(String title, String message, String label, String details)
        {
            this.InitializeComponent();
            InitializeComponentApp();
            this.Text = title;
            textBox1.Multiline = true;
            appLabel1.Caption = message; 
            textBox1.Caption = label; 
            textBox1.Value = details; 
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.appLabel1 = new AppLabel();
            this.button1 = new AppButton();
            this.textBox1 = new AppTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            /* panelMain */
            this.panel1.Controls.Add( this.appLabel1 );
            this.panel1.Controls.Add( this.button1 );
            this.panel1.Controls.Add( this.textBox1 );
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panelMain";
            this.panel1.Size = new Size(514, 256);
            this.panel1.TabIndex = 7;
            /* appLabel1 */
            this.appLabel1.Caption = "The following errors occurred while running Fill My Pack:";
            this.appLabel1.ImageSize = new Size(0, 0);
            this.appLabel1.Location = new Point(12, 10);
            this.appLabel1.Name = "appLabel1";
            this.appLabel1.Padding = new Padding(0, 3, 0, 0);
            this.appLabel1.Size = new Size(485, 29);
            this.appLabel1.TabIndex = 16;
            this.appLabel1.TabStop = false;
            /* button1 */
            this.button1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.button1.Caption = "OK";
            this.button1.DialogResult = DialogResult.OK;
            this.button1.Location = new Point(401, 215);
            this.button1.Name = "appButton_ok";
            this.button1.Size = new Size(96, 29);
            this.button1.TabIndex = 0;
            this.button1.Click += new EventHandler(this.button1_Click);
            /* textBox1 */
            this.textBox1.Anchor = ( (AnchorStyles) ( ( ( AnchorStyles.Top | AnchorStyles.Bottom )
                | AnchorStyles.Left )
                | AnchorStyles.Right) );
            this.textBox1.Caption = "Error Details:";
            this.textBox1.CaptionHeight = 26;
            this.textBox1.CaptionWidth = 485;
            this.textBox1.DescriptionWidth = 264;
            this.textBox1.DockCaption = DockStyle.Top;
            this.textBox1.DockDescription = DockStyle.Right;
            this.textBox1.Location = new Point(12, 45);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textbox_error";
            this.textBox1.ReadOnly = true;
            this.textBox1.ReadOnlyDisabled = true;
            this.textBox1.Size = new Size(485, 164);
            this.textBox1.TabIndex = 5;
            this.textBox1.TextBoxHeight = 138;
            /* CustomMessageBoxMultiline */
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.ClientSize = new Size(514, 256);
            this.Controls.Add( this.panel1 );
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomMessageBox";
            this.RightToLeft = RightToLeft.No;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "The following errors occurred while running Fill My Pack:";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Left empty without calling base, so the FormClosing event is not raised from here.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
        }

        protected override void OnFormAccept()
        {
            this.DialogResult = DialogResult.OK;
            base.Close();
        }

        public void AddMessage(Exception ex)
        {
            AddMessage(ex.Message);
        }
        /// <summary>
        /// Appends rather than replaces, ending each entry with Environment.NewLine; for example,
        /// calls with "a" and then "b" leave "a", NewLine, "b", NewLine after any existing details.
        /// </summary>
        public void AddMessage(string message)
        {
            this.textBox1.Value += message + Environment.NewLine;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            base.Close();
        }
    }
}
