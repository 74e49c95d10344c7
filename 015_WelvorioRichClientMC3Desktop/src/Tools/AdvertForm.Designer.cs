using Welvorio.RichClient.MC3Controls.View.Advert;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Desktop.Tools
{
    partial class AdvertForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.pnlBottom.SuspendLayout();
            this.pnlClient = new System.Windows.Forms.Panel();
            this.advertItems = new Welvorio.RichClient.MC3Controls.View.Advert.AdvertItems();
            this.advertHeader = new Welvorio.RichClient.MC3Controls.View.Advert.AdvertHeader();
            this.btnExport = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnEmail = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnPrint = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.pnlClient.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnExport);
            this.pnlBottom.Controls.Add(this.btnEmail);
            this.pnlBottom.Controls.Add(this.btnPrint);
            this.pnlBottom.Location = new System.Drawing.Point(0, 588);
            this.pnlBottom.Size = new System.Drawing.Size(1004, 31);
            this.pnlBottom.Controls.SetChildIndex(this.btnPrint, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnEmail, 0);
            this.pnlBottom.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // pnlClient
            // 
            this.pnlClient.Controls.Add(this.advertItems);
            this.pnlClient.Controls.Add(this.advertHeader);
            this.pnlClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlClient.Location = new System.Drawing.Point(0, 49);
            this.pnlClient.Name = "pnlClient";
            this.pnlClient.Padding = new System.Windows.Forms.Padding(3);
            this.pnlClient.Size = new System.Drawing.Size(1004, 539);
            this.pnlClient.TabIndex = 2;
            // 
            // advertItems
            // 
            this.advertItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advertItems.Location = new System.Drawing.Point(3, 183);
            this.advertItems.Name = ";";
            this.advertItems.Size = new System.Drawing.Size(998, 353);
            this.advertItems.TabIndex = 2;
            this.advertItems.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.advertItems_CommandInvoked);
            // 
            // advertHeader
            // 
            this.advertHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.advertHeader.Location = new System.Drawing.Point(3, 3);
            this.advertHeader.Name = "<";
            this.advertHeader.Size = new System.Drawing.Size(998, 180);
            this.advertHeader.TabIndex = 1;
            // 
            // btnExport
            // 
            this.btnExport.Caption = "&Export to image...";
            this.btnExport.Location = new System.Drawing.Point(118, 3);
            this.btnExport.Name = "=";
            this.btnExport.Size = new System.Drawing.Size(100, 24);
            this.btnExport.TabIndex = 5;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnEmail
            // 
            this.btnEmail.Caption = "E&mail";
            this.btnEmail.Location = new System.Drawing.Point(224, 3);
            this.btnEmail.Name = ">";
            this.btnEmail.Size = new System.Drawing.Size(100, 24);
            this.btnEmail.TabIndex = 6;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Caption = "&Save";
            this.btnPrint.Location = new System.Drawing.Point(12, 3);
            this.btnPrint.Name = "?";
            this.btnPrint.Size = new System.Drawing.Size(100, 24);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // AdvertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 641);
            this.Controls.Add(this.pnlClient);
            this.MinimumSize = new System.Drawing.Size(1020, 680);
            this.Name = "@";
            this.Text = "Vehicle for Sale";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.AdvertForm_CommandInvoked);
            this.Controls.SetChildIndex(this.pnlBottom, 0);
            this.Controls.SetChildIndex(this.pnlClient, 0);
            this.pnlBottom.ResumeLayout(false);
            this.pnlClient.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlClient;
        private AdvertHeader advertHeader;
        private AdvertItems advertItems;
        private AppButton btnExport;
        private AppButton btnEmail;
        private AppButton btnPrint;

    }
}
