namespace Welvorio.RichClient.MC3Controls.View.Sale
{
  partial class PassengerSaleWorkflowItemMulti
  {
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

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.appSeparator1 = new System.Windows.Forms.Panel();
      this.pnlMain = new System.Windows.Forms.Panel();
      this.pnlDescriptionOuterContainer = new System.Windows.Forms.Panel();
      this.pnlInnerContainer = new System.Windows.Forms.Panel();
      this.pnlDescription = new System.Windows.Forms.Panel();
      this.lblDescriptionRHS_Print = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblDescriptionRHS = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.pnlIconAndButton = new System.Windows.Forms.Panel();
      this.appBtnProductDocPrint = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      this.spbStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
      this.ctxStatus = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.tsmiStatusRequestVoid = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiStatusRequestRefund = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiStatusIssueVoid = new System.Windows.Forms.ToolStripMenuItem();
      this.tsmiStatusIssueRefund = new System.Windows.Forms.ToolStripMenuItem();
      this.pnlIconContainer = new System.Windows.Forms.Panel();
      this.pnlIcon = new System.Windows.Forms.Panel();
      this.pnlMain.SuspendLayout();
      this.pnlDescriptionOuterContainer.SuspendLayout();
      this.pnlInnerContainer.SuspendLayout();
      this.pnlDescription.SuspendLayout();
      this.pnlIconAndButton.SuspendLayout();
      this.ctxStatus.SuspendLayout();
      this.pnlIconContainer.SuspendLayout();
      this.SuspendLayout();
      // 
      // appSeparator1
      // 
      this.appSeparator1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.appSeparator1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.appSeparator1.ForeColor = System.Drawing.Color.Black;
      this.appSeparator1.Location = new System.Drawing.Point(0, 87);
      this.appSeparator1.Name = "appSeparator1";
      this.appSeparator1.Size = new System.Drawing.Size(386, 1);
      this.appSeparator1.TabIndex = 13;
      // 
      // pnlMain
      // 
      this.pnlMain.Controls.Add(this.pnlDescriptionOuterContainer);
      this.pnlMain.Controls.Add(this.pnlIconContainer);
      this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlMain.Location = new System.Drawing.Point(0, 0);
      this.pnlMain.Name = "pnlMain";
      this.pnlMain.Size = new System.Drawing.Size(386, 87);
      this.pnlMain.TabIndex = 0;
      // 
      // pnlDescriptionOuterContainer
      // 
      this.pnlDescriptionOuterContainer.Controls.Add(this.pnlInnerContainer);
      this.pnlDescriptionOuterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlDescriptionOuterContainer.Location = new System.Drawing.Point(46, 0);
      this.pnlDescriptionOuterContainer.Name = "pnlDescriptionOuterContainer";
      this.pnlDescriptionOuterContainer.Size = new System.Drawing.Size(340, 87);
      this.pnlDescriptionOuterContainer.TabIndex = 1;
      // 
      // pnlInnerContainer
      // 
      this.pnlInnerContainer.Controls.Add(this.pnlDescription);
      this.pnlInnerContainer.Controls.Add(this.pnlIconAndButton);
      this.pnlInnerContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlInnerContainer.Location = new System.Drawing.Point(0, 0);
      this.pnlInnerContainer.Name = "pnlInnerContainer";
      this.pnlInnerContainer.Size = new System.Drawing.Size(340, 87);
      this.pnlInnerContainer.TabIndex = 1;
      // 
      // pnlDescription
      // 
      this.pnlDescription.Controls.Add(this.lblDescriptionRHS_Print);
      this.pnlDescription.Controls.Add(this.lblDescriptionRHS);
      this.pnlDescription.Dock = System.Windows.Forms.DockStyle.Fill;
      this.pnlDescription.Location = new System.Drawing.Point(0, 0);
      this.pnlDescription.Name = "pnlDescription";
      this.pnlDescription.Padding = new System.Windows.Forms.Padding(4);
      this.pnlDescription.Size = new System.Drawing.Size(340, 57);
      this.pnlDescription.TabIndex = 2;
      // 
      // lblDescriptionRHS_Print
      // 
      this.lblDescriptionRHS_Print.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lblDescriptionRHS_Print.Location = new System.Drawing.Point(4, 24);
      this.lblDescriptionRHS_Print.Name = "lblDescriptionRHS_Print";
      this.lblDescriptionRHS_Print.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
      this.lblDescriptionRHS_Print.Size = new System.Drawing.Size(332, 29);
      this.lblDescriptionRHS_Print.TabIndex = 1;
      this.lblDescriptionRHS_Print.TabStop = false;
      // 
      // lblDescriptionRHS
      // 
      this.lblDescriptionRHS.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblDescriptionRHS.Location = new System.Drawing.Point(4, 4);
      this.lblDescriptionRHS.Name = "lblDescriptionRHS";
      this.lblDescriptionRHS.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
      this.lblDescriptionRHS.Size = new System.Drawing.Size(332, 20);
      this.lblDescriptionRHS.TabIndex = 0;
      this.lblDescriptionRHS.TabStop = false;
      // 
      // pnlIconAndButton
      // 
      this.pnlIconAndButton.Controls.Add(this.appBtnProductDocPrint);
      this.pnlIconAndButton.Controls.Add(this.spbStatus);
      this.pnlIconAndButton.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.pnlIconAndButton.Location = new System.Drawing.Point(0, 57);
      this.pnlIconAndButton.Name = "pnlIconAndButton";
      this.pnlIconAndButton.Size = new System.Drawing.Size(340, 30);
      this.pnlIconAndButton.TabIndex = 1;
      // 
      // appBtnProductDocPrint
      // 
      this.appBtnProductDocPrint.Caption = "Print";
      this.appBtnProductDocPrint.Location = new System.Drawing.Point(112, 3);
      this.appBtnProductDocPrint.Name = "appBtnProductDocPrint";
      this.appBtnProductDocPrint.Size = new System.Drawing.Size(72, 23);
      this.appBtnProductDocPrint.TabIndex = 9;
      this.appBtnProductDocPrint.Click += new System.EventHandler(this.appBtnProductDocPrint_Click);
      // 
      // spbStatus
      // 
      this.spbStatus.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
      this.spbStatus.ClickedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.ImageApprovedClicked;
      this.spbStatus.ContextMenuStrip = this.ctxStatus;
      this.spbStatus.DisabledImage = global::Welvorio.Utilities.Common.Resources.ClientImages.ImageApprovedDisabled;
      this.spbStatus.FocusedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.ImageApprovedFocused;
      this.spbStatus.HoverImage = global::Welvorio.Utilities.Common.Resources.ClientImages.ImageApprovedHover;
      this.spbStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
      this.spbStatus.ImageKey = "(none)";
      this.spbStatus.Location = new System.Drawing.Point(6, 3);
      this.spbStatus.Name = "spbStatus";
      this.spbStatus.NormalImage = global::Welvorio.Utilities.Common.Resources.ClientImages.ImageApprovedNormal;
      this.spbStatus.Size = new System.Drawing.Size(100, 23);
      this.spbStatus.TabIndex = 0;
      this.spbStatus.Text = "Issued";
      this.spbStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.spbStatus.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
      this.spbStatus.UseVisualStyleBackColor = true;
      this.spbStatus.ButtonClick += new System.EventHandler(this.spbStatus_ButtonClick);
      // 
      // ctxStatus
      // 
      this.ctxStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStatusRequestVoid,
            this.tsmiStatusRequestRefund,
            this.tsmiStatusIssueVoid,
            this.tsmiStatusIssueRefund});
      this.ctxStatus.Name = "ctxStatus";
      this.ctxStatus.Size = new System.Drawing.Size(179, 92);
      // 
      // tsmiStatusRequestVoid
      // 
      this.tsmiStatusRequestVoid.Name = "tsmiStatusRequestVoid";
      this.tsmiStatusRequestVoid.Size = new System.Drawing.Size(178, 22);
      this.tsmiStatusRequestVoid.Text = "Request &Void";
      this.tsmiStatusRequestVoid.Click += new System.EventHandler(this.tsmiStatusRequestVoid_Click);
      // 
      // tsmiStatusRequestRefund
      // 
      this.tsmiStatusRequestRefund.Name = "tsmiStatusRequestRefund";
      this.tsmiStatusRequestRefund.Size = new System.Drawing.Size(178, 22);
      this.tsmiStatusRequestRefund.Text = "Request &Refund";
      this.tsmiStatusRequestRefund.Click += new System.EventHandler(this.tsmiStatusRequestRefund_Click);
      // 
      // tsmiStatusIssueVoid
      // 
      this.tsmiStatusIssueVoid.Name = "tsmiStatusIssueVoid";
      this.tsmiStatusIssueVoid.Size = new System.Drawing.Size(178, 22);
      this.tsmiStatusIssueVoid.Text = "Ac&cept Void";
      this.tsmiStatusIssueVoid.Click += new System.EventHandler(this.tsmiStatusIssueVoid_Click);
      // 
      // tsmiStatusIssueRefund
      // 
      this.tsmiStatusIssueRefund.Name = "tsmiStatusIssueRefund";
      this.tsmiStatusIssueRefund.Size = new System.Drawing.Size(178, 22);
      this.tsmiStatusIssueRefund.Text = "Acce&pt Refund";
      this.tsmiStatusIssueRefund.Click += new System.EventHandler(this.tsmiStatusIssueRefund_Click);
      // 
      // pnlIconContainer
      // 
      this.pnlIconContainer.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
      this.pnlIconContainer.Controls.Add(this.pnlIcon);
      this.pnlIconContainer.Dock = System.Windows.Forms.DockStyle.Left;
      this.pnlIconContainer.Location = new System.Drawing.Point(0, 0);
      this.pnlIconContainer.Name = "pnlIconContainer";
      this.pnlIconContainer.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
      this.pnlIconContainer.Size = new System.Drawing.Size(46, 87);
      this.pnlIconContainer.TabIndex = 0;
      // 
      // pnlIcon
      // 
      this.pnlIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.pnlIcon.Dock = System.Windows.Forms.DockStyle.Top;
      this.pnlIcon.Location = new System.Drawing.Point(0, 8);
      this.pnlIcon.Name = "pnlIcon";
      this.pnlIcon.Size = new System.Drawing.Size(46, 30);
      this.pnlIcon.TabIndex = 1;
      // 
      // PassengerSaleWorkflowItemMulti
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.pnlMain);
      this.Controls.Add(this.appSeparator1);
      this.Name = "PassengerSaleWorkflowItemDataExchange";
      this.Size = new System.Drawing.Size(386, 88);
      this.pnlMain.ResumeLayout(false);
      this.pnlDescriptionOuterContainer.ResumeLayout(false);
      this.pnlInnerContainer.ResumeLayout(false);
      this.pnlDescription.ResumeLayout(false);
      this.pnlIconAndButton.ResumeLayout(false);
      this.ctxStatus.ResumeLayout(false);
      this.pnlIconContainer.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.Panel pnlDescriptionOuterContainer;
    private System.Windows.Forms.Panel pnlInnerContainer;
    private System.Windows.Forms.Panel pnlDescription;
    private Base.AppLabel lblDescriptionRHS;
    private System.Windows.Forms.Panel pnlIconAndButton;
    private Base.AppSplitButton spbStatus;
    private System.Windows.Forms.ContextMenuStrip ctxStatus;
    private System.Windows.Forms.ToolStripMenuItem tsmiStatusRequestVoid;
    private System.Windows.Forms.ToolStripMenuItem tsmiStatusRequestRefund;
    private System.Windows.Forms.ToolStripMenuItem tsmiStatusIssueVoid;
    private System.Windows.Forms.Panel pnlIconContainer;
    private System.Windows.Forms.Panel pnlIcon;
    private System.Windows.Forms.Panel appSeparator1;
    private System.Windows.Forms.ToolStripMenuItem tsmiStatusIssueRefund;
    private Base.AppLabel lblDescriptionRHS_Print;
    private Base.AppButton appBtnProductDocPrint;
    private System.Windows.Forms.ToolTip toolTip1;
  }
}
