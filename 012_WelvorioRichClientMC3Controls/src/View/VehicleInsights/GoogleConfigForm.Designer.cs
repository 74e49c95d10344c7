using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    public partial class GoogleConfigForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonOk = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.googleConfig = new Welvorio.RichClient.MC3Controls.View.VehicleInsights.GoogleConfig();
            this.panelContent = new System.Windows.Forms.Panel();
            this.panelButtons.SuspendLayout();
            this.panelContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(3, 223);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(598, 35);
            this.panelButtons.TabIndex = 1;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.Caption = "OK";
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(490, 3);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(93, 28);
            this.buttonOk.TabIndex = 0;
            // 
            // googleConfig
            // 
            this.googleConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.googleConfig.Location = new System.Drawing.Point(3, 3);
            this.googleConfig.Name = "googleConfig";
            this.googleConfig.Size = new System.Drawing.Size(592, 214);
            this.googleConfig.TabIndex = 0;
            // 
            // panelContent
            // 
            this.panelContent.Controls.Add(this.googleConfig);
            this.panelContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContent.Location = new System.Drawing.Point(3, 3);
            this.panelContent.Name = "panelContent";
            this.panelContent.Padding = new System.Windows.Forms.Padding(3);
            this.panelContent.Size = new System.Drawing.Size(598, 220);
            this.panelContent.TabIndex = 0;
            // 
            // GoogleConfigForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 261);
            this.Controls.Add(this.panelContent);
            this.Controls.Add(this.panelButtons);
            this.MaximumSize = new System.Drawing.Size(620, 300);
            this.MinimumSize = new System.Drawing.Size(620, 300);
            this.Name = "GoogleConfigForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Google Campaign";
            this.panelButtons.ResumeLayout(false);
            this.panelContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelButtons;
        private Welvorio.RichClient.MC3Controls.View.VehicleInsights.GoogleConfig googleConfig;
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton buttonOk;
        private System.Windows.Forms.Panel panelContent;
    }
}
