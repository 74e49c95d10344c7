namespace Welvorio.RichClient.MC3Controls.View.Base
{
    partial class TabHeaderItem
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
            this.components = new System.ComponentModel.Container();
            this.pnlMain = new AppPanel();
            this.pnlMainInner = new System.Windows.Forms.Panel();
            this.pnlGreenCircle = new System.Windows.Forms.Panel();
            this.pnlQuickActionsButton = new System.Windows.Forms.Panel();
            this.ToolTips = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMain.SuspendLayout();
            this.pnlMainInner.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.pnlMain.BackColor2 = System.Drawing.Color.FromArgb(200, 200, 200);
            this.pnlMain.Controls.Add(this.pnlMainInner);
            this.pnlMain.Curvature = 3;
            this.pnlMain.CurveMode = CornerCurveMode.TopLeft_BottomLeft;
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(48, 48);
            this.pnlMain.TabIndex = 1;
            // 
            // pnlMainInner
            // 
            this.pnlMainInner.Controls.Add(this.pnlGreenCircle);
            this.pnlMainInner.Controls.Add(this.pnlQuickActionsButton);
            this.pnlMainInner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainInner.Location = new System.Drawing.Point(0, 0);
            this.pnlMainInner.Name = "pnlMainInner";
            this.pnlMainInner.Size = new System.Drawing.Size(48, 48);
            this.pnlMainInner.TabIndex = 0;
            this.pnlMainInner.Click += new System.EventHandler(this.HeaderItem_Click);
            // 
            // pnlGreenCircle
            // 
            this.pnlGreenCircle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlGreenCircle.BackColor = System.Drawing.Color.Transparent;
            this.pnlGreenCircle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pnlGreenCircle.Location = new System.Drawing.Point(26, 2);
            this.pnlGreenCircle.Name = "pnlGreenCircle";
            this.pnlGreenCircle.Size = new System.Drawing.Size(20, 20);
            this.pnlGreenCircle.TabIndex = 1;
            this.pnlGreenCircle.Click += new System.EventHandler(this.Alerts_Click);
            // 
            // pnlQuickActionsButton
            // 
            this.pnlQuickActionsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlQuickActionsButton.BackColor = System.Drawing.Color.Transparent;
            this.pnlQuickActionsButton.BackgroundImage = Properties.Resources.QuickActionsArrow;
            this.pnlQuickActionsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pnlQuickActionsButton.Location = new System.Drawing.Point(35, 35);
            this.pnlQuickActionsButton.Name = "pnlQuickActionsButton";
            this.pnlQuickActionsButton.Size = new System.Drawing.Size(13, 13);
            this.pnlQuickActionsButton.TabIndex = 0;
            this.pnlQuickActionsButton.Click += new System.EventHandler(this.OpenContexMenu);
            // 
            // TabHeaderItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.Controls.Add(this.pnlMain);
            this.Name = "TabHeaderItem";
            this.Size = new System.Drawing.Size(48, 48);
            this.pnlMain.ResumeLayout(false);
            this.pnlMainInner.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private AppPanel pnlMain;
        private System.Windows.Forms.Panel pnlMainInner;
        private System.Windows.Forms.Panel pnlQuickActionsButton;
        private System.Windows.Forms.ToolTip ToolTips;
        private System.Windows.Forms.Panel pnlGreenCircle;
    }
}
