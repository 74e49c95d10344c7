namespace Welvorio.RichClient.MC3Controls.View.Base
{
    partial class TabExport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.pnlCaption = new AppPanel();
            this.lblCaption = new AppLabel();
            this.pnlBody = new AppPanel();
            this.pnlSpacer = new System.Windows.Forms.Panel();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.btnSave = new AppButton();
            this.btnCreateExport = new AppButton();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tbExportTypes = new System.Windows.Forms.TabPage();
            this.pnlExportHeaderItemHolder = new System.Windows.Forms.Panel();
            this.pnlCaption.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCaption
            // 
            this.pnlCaption.BackColor = System.Drawing.Color.DimGray;
            this.pnlCaption.BorderColor = System.Drawing.Color.DimGray;
            this.pnlCaption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlCaption.Controls.Add(this.lblCaption);
            this.pnlCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCaption.Location = new System.Drawing.Point(0, 0);
            this.pnlCaption.Name = "pnlCaption";
            this.pnlCaption.Size = new System.Drawing.Size(849, 32);
            this.pnlCaption.TabIndex = 0;
            // 
            // lblCaption
            // 
            this.lblCaption.AutoSize = true;
            this.lblCaption.BackColor = System.Drawing.Color.Transparent;
            this.lblCaption.Caption = "Exports";
            this.lblCaption.ForeColor = System.Drawing.Color.White;
            this.lblCaption.Location = new System.Drawing.Point(4, 6);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(136, 24);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.TabStop = false;
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.BorderColor = System.Drawing.Color.DimGray;
            this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBody.Controls.Add(this.pnlSpacer);
            this.pnlBody.Controls.Add(this.pnlContent);
            this.pnlBody.Controls.Add(this.pnlButtons);
            this.pnlBody.Controls.Add(this.pnlLeft);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 32);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new System.Windows.Forms.Padding(6);
            this.pnlBody.Size = new System.Drawing.Size(849, 394);
            this.pnlBody.TabIndex = 1;
            // 
            // pnlSpacer
            // 
            this.pnlSpacer.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSpacer.Location = new System.Drawing.Point(306, 6);
            this.pnlSpacer.Name = "pnlSpacer";
            this.pnlSpacer.Size = new System.Drawing.Size(6, 351);
            this.pnlSpacer.TabIndex = 1;
            // 
            // pnlContent
            // 
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(306, 6);
            this.pnlContent.Name = "pnlContent";
            this.pnlContent.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.pnlContent.Size = new System.Drawing.Size(537, 351);
            this.pnlContent.TabIndex = 0;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnCreateExport);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(306, 357);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(537, 31);
            this.pnlButtons.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Caption = "Save";
            this.btnSave.Location = new System.Drawing.Point(319, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 24);
            this.btnSave.TabIndex = 0;
            this.btnSave.Click += new System.EventHandler(this.SaveExport);
            // 
            // btnCreateExport
            // 
            this.btnCreateExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCreateExport.Caption = "Create";
            this.btnCreateExport.Location = new System.Drawing.Point(425, 3);
            this.btnCreateExport.Name = "btnCreateExport";
            this.btnCreateExport.Size = new System.Drawing.Size(100, 24);
            this.btnCreateExport.TabIndex = 1;
            this.btnCreateExport.Click += new System.EventHandler(this.CreateExport);
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.tabMain);
            this.pnlLeft.Controls.Add(this.pnlExportHeaderItemHolder);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(6, 6);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(300, 382);
            this.pnlLeft.TabIndex = 4;
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tbExportTypes);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 0);
            this.tabMain.Multiline = true;
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(300, 322);
            this.tabMain.TabIndex = 0;
            // 
            // tbExportTypes
            // 
            this.tbExportTypes.AutoScroll = true;
            this.tbExportTypes.Location = new System.Drawing.Point(4, 22);
            this.tbExportTypes.Name = "tbExportTypes";
            this.tbExportTypes.Padding = new System.Windows.Forms.Padding(3);
            this.tbExportTypes.Size = new System.Drawing.Size(292, 296);
            this.tbExportTypes.TabIndex = 0;
            this.tbExportTypes.Text = "Exports";
            this.tbExportTypes.UseVisualStyleBackColor = true;
            // 
            // pnlExportHeaderItemHolder
            // 
            this.pnlExportHeaderItemHolder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExportHeaderItemHolder.Location = new System.Drawing.Point(0, 322);
            this.pnlExportHeaderItemHolder.Name = "pnlExportHeaderItemHolder";
            this.pnlExportHeaderItemHolder.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.pnlExportHeaderItemHolder.Size = new System.Drawing.Size(300, 60);
            this.pnlExportHeaderItemHolder.TabIndex = 1;
            // 
            // TabExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlBody);
            this.Controls.Add(this.pnlCaption);
            this.Name = "TabExport";
            this.Size = new System.Drawing.Size(849, 426);
            this.pnlCaption.ResumeLayout(false);
            this.pnlCaption.PerformLayout();
            this.pnlBody.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private AppPanel pnlCaption;
        private AppLabel lblCaption;
        private AppPanel pnlBody;
        private System.Windows.Forms.Panel pnlButtons;
        private AppButton btnCreateExport;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tbExportTypes;
        private System.Windows.Forms.Panel pnlContent;
        private AppButton btnSave;
        private System.Windows.Forms.Panel pnlSpacer;
        private System.Windows.Forms.Panel pnlExportHeaderItemHolder;
    }
}
