using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    public class DocumentSigningItem : AppViewBase
    {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components;
        private Panel plBody;
        private Panel plContent;
        private Panel plBodyMain;
        private AppLabel lbCaption;
        private AppSplitButton spbMenu;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem mnuResend;
        private Panel plFooter;
        private AppLabel lbMessage;
        private ToolStripMenuItem mnuSign;
        private AppButton btnSign;
        private Panel plIcon;
        private Panel plIconMain;
        private Panel plHrDivider;
        private bool isFirstItem;
        private DOSigningRequest signingRequest;
        public DocumentSigningItem()
        {
            InitializeComponent();
        }

        public DocumentSigningItem(bool isFirstItem)
            : this()
        {
            this.isFirstItem = isFirstItem;
        }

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.plHrDivider = new System.Windows.Forms.Panel();
            this.plBody = new System.Windows.Forms.Panel();
            this.plBodyMain = new System.Windows.Forms.Panel();
            this.plContent = new System.Windows.Forms.Panel();
            this.plFooter = new System.Windows.Forms.Panel();
            this.lbCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lbMessage = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnSign = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.spbMenu = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSign = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResend = new System.Windows.Forms.ToolStripMenuItem();
            this.plIcon = new System.Windows.Forms.Panel();
            this.plIconMain = new System.Windows.Forms.Panel();
            this.plBody.SuspendLayout();
            this.plBodyMain.SuspendLayout();
            this.plContent.SuspendLayout();
            this.plFooter.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.plIcon.SuspendLayout();
            this.SuspendLayout();
            // 
            // plHrDivider
            // 
            this.plHrDivider.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.plHrDivider.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plHrDivider.ForeColor = System.Drawing.Color.Black;
            this.plHrDivider.Location = new System.Drawing.Point(0, 79);
            this.plHrDivider.Name = "plHrDivider";
            this.plHrDivider.Size = new System.Drawing.Size(386, 1);
            this.plHrDivider.TabIndex = 13;
            // 
            // plBody
            // 
            this.plBody.Controls.Add(this.plBodyMain);
            this.plBody.Controls.Add(this.plIcon);
            this.plBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plBody.Location = new System.Drawing.Point(0, 0);
            this.plBody.Name = "plBody";
            this.plBody.Size = new System.Drawing.Size(386, 79);
            this.plBody.TabIndex = 0;
            // 
            // plBodyMain
            // 
            this.plBodyMain.Controls.Add(this.plContent);
            this.plBodyMain.Controls.Add(this.plFooter);
            this.plBodyMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plBodyMain.Location = new System.Drawing.Point(46, 0);
            this.plBodyMain.Name = "plBodyMain";
            this.plBodyMain.Size = new System.Drawing.Size(340, 79);
            this.plBodyMain.TabIndex = 1;
            // 
            // plContent
            // 
            this.plContent.Controls.Add(this.lbMessage);
            this.plContent.Controls.Add(this.lbCaption);
            this.plContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.plContent.Location = new System.Drawing.Point(0, 0);
            this.plContent.Name = "plContent";
            this.plContent.Padding = new System.Windows.Forms.Padding(4);
            this.plContent.Size = new System.Drawing.Size(340, 44);
            this.plContent.TabIndex = 2;
            // 
            // plFooter
            // 
            this.plFooter.Controls.Add(this.btnSign);
            this.plFooter.Controls.Add(this.spbMenu);
            this.plFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plFooter.Location = new System.Drawing.Point(0, 44);
            this.plFooter.Name = "plFooter";
            this.plFooter.Size = new System.Drawing.Size(340, 35);
            this.plFooter.TabIndex = 1;
            // 
            // lbCaption
            // 
            this.lbCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbCaption.Location = new System.Drawing.Point(4, 4);
            this.lbCaption.Name = "lbCaption";
            this.lbCaption.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lbCaption.Size = new System.Drawing.Size(332, 20);
            this.lbCaption.TabIndex = 0;
            this.lbCaption.TabStop = false;
            // 
            // lbMessage
            // 
            this.lbMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbMessage.Location = new System.Drawing.Point(4, 24);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbMessage.Size = new System.Drawing.Size(332, 20);
            this.lbMessage.TabIndex = 1;
            this.lbMessage.TabStop = false;
            // 
            // btnSign
            // 
            this.btnSign.AutoSize = true;
            this.btnSign.Caption = "Sign";
            this.btnSign.Location = new System.Drawing.Point(89, 3);
            this.btnSign.Name = "btnSend";
            this.btnSign.Size = new System.Drawing.Size(78, 23);
            this.btnSign.TabIndex = 9;
            this.btnSign.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // spbActions
            // 
            this.spbMenu.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.spbMenu.ClickedImage = WinResources.AppBtnDownClick;
            this.spbMenu.ContextMenuStrip = this.contextMenuStrip;
            this.spbMenu.DisabledImage = WinResources.AppBtnDownDisabled;
            this.spbMenu.FocusedImage = WinResources.AppBtnDownFocus;
            this.spbMenu.HoverImage = WinResources.AppBtnDownHover;
            this.spbMenu.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.spbMenu.ImageKey = "(none)";
            this.spbMenu.Location = new System.Drawing.Point(6, 3);
            this.spbMenu.Name = "spbActions";
            this.spbMenu.NormalImage = WinResources.AppBtnDownHighlight;
            this.spbMenu.Size = new System.Drawing.Size(77, 23);
            this.spbMenu.TabIndex = 0;
            this.spbMenu.Text = "Actions";
            this.spbMenu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.spbMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.spbMenu.UseVisualStyleBackColor = true;
            this.spbMenu.ButtonClick += new System.EventHandler(this.spbActions_ButtonClick);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            {
            this.mnuSign,
            this.mnuResend
            });
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(155, 48);
            // 
            // mnuSign
            // 
            this.mnuSign.Name = "mnuSign";
            this.mnuSign.Size = new System.Drawing.Size(154, 22);
            this.mnuSign.Text = "Sign";
            this.mnuSign.Click += mnuSign_Click;
            // 
            // mnuResend
            // 
            this.mnuResend.Name = "mnuResend";
            this.mnuResend.Size = new System.Drawing.Size(154, 22);
            this.mnuResend.Text = "Revoke";
            this.mnuResend.Click += new System.EventHandler(this.mnuResend_Click);
            // 
            // plIcon
            // 
            this.plIcon.BackgroundImageLayout = ImageLayout.Center;
            this.plIcon.Controls.Add(this.plIconMain);
            this.plIcon.Dock = System.Windows.Forms.DockStyle.Left;
            this.plIcon.Location = new System.Drawing.Point(0, 0);
            this.plIcon.Name = "slv";
            this.plIcon.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.plIcon.Size = new System.Drawing.Size(46, 79);
            this.plIcon.TabIndex = 0;
            // 
            // plIconMain
            // 
            this.plIconMain.BackgroundImageLayout = ImageLayout.Zoom;
            this.plIconMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.plIconMain.Location = new System.Drawing.Point(0, 8);
            this.plIconMain.Name = "plIconMain";
            this.plIconMain.Size = new System.Drawing.Size(46, 30);
            this.plIconMain.TabIndex = 1;
            // 
            // DocumentSigningItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.plBody);
            this.Controls.Add(this.plHrDivider);
            this.Name = "DocumentSigningItem";
            this.Size = new System.Drawing.Size(386, 80);
            this.plBody.ResumeLayout(false);
            this.plBodyMain.ResumeLayout(false);
            this.plContent.ResumeLayout(false);
            this.plFooter.ResumeLayout(false);
            this.plFooter.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.plIcon.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        public DOSigningRequest SigningRequest { 
            get { return signingRequest; }
            set { signingRequest = value; }
        }

        public override void Bind(DOBase doBase)
        {
            DOSigningRequest signingRequest = doBase as DOSigningRequest;

            if (signingRequest != null)
            {
                try
                {
                    IsBinding = true;

                    this.SigningRequest = signingRequest;

                    RefreshForm();
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void mnuResend_Click(object sender, EventArgs e)
        {
            var ee = new CommandEventArgs(MC3Command.Revoke, SigningRequest);
            this.OnCommandInvoked(this, ee);
        }
        private void mnuSign_Click(object sender, EventArgs e)
        {
            var ee = new CommandEventArgs("Sign", SigningRequest);
            OnCommandInvoked(this, ee);
        }

        private void spbActions_ButtonClick(object sender, EventArgs e)
        {
      
        }

        private void mnuDelete_Click(object sender, EventArgs e)
        {
            var ee = new CommandEventArgs("MC3_DigSign_Delete", SigningRequest);
            this.OnCommandInvoked(this, ee);
        }
        private void btnSend_Click(object sender, EventArgs e)
        {
            this.OnCommandInvoked(this, new CommandEventArgs(MC3Command.Sign, SigningRequest));
        }

        public void RefreshForm()
        {
            string incepTimeValueInST;
            DateTime incepTimeTempInST = this.SigningRequest.CreatedDate;
            incepTimeTempInST = TimeZoneInfo.ConvertTimeFromUtc(incepTimeTempInST.ToUniversalTime(), TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time"));
            incepTimeValueInST = incepTimeTempInST.ToString("MM/dd/yyyy hh:mm tt");

            lbCaption.Caption = this.SigningRequest.DocsCaption + "    " + " :       " + incepTimeValueInST.ToString() + " ET";
            lbCaption.Font = this.GetFont(FontStyle.Bold, 1f);
            lbMessage.Caption = this.SigningRequest.Comment;

            spbMenu.Enabled = isFirstItem;
            spbMenu.Visible = isFirstItem;
            mnuSign.Visible = true;
            mnuSign.Enabled = false;
            mnuResend.Visible = true;
            mnuResend.Enabled = false;
            btnSign.Visible = false;
            lbCaption.ForeColor = signingRequest.Active ? Color.Black : Color.Gray;
            lbMessage.ForeColor = signingRequest.Active ? Color.Black : Color.Gray;

            if (isFirstItem && signingRequest.Active && (int)signingRequest.WorkflowStatus == 400)
            {
                lbMessage.Caption = "Received";
                lbMessage.ForeColor = Color.Green;
                plIconMain.BackgroundImage = ClientImages.IconDigSignCompleteLarge;
                spbMenu.Enabled = false;
                btnSign.Visible = true;
                btnSign.Location = new Point(6, 3);
                return;
            }
            if (isFirstItem && (int)signingRequest.WorkflowStatus == 200)
            {
                lbMessage.Caption = "Pending";
                lbMessage.ForeColor = Color.Orange;
                plIconMain.BackgroundImage = ClientImages.IconDigSignWaitingLarge;
                mnuResend.Enabled = true;
                mnuSign.Enabled = true;
                return;
            }

            if ((int)signingRequest.WorkflowStatus == 600 || (int)signingRequest.WorkflowStatus == 500 || !signingRequest.Active)
            {
                lbMessage.Caption = "CANCELLED";
                plIconMain.BackgroundImage = isFirstItem ? ClientImages.IconDigSignCancelledLarge : ClientImages.IconDigSignCancelledGreyLarge;
                lbMessage.ForeColor = isFirstItem ? Color.Black : Color.Gray;
                spbMenu.Enabled = false;
                if (signingRequest.ModifiedByContact != null)
                {
                    lbMessage.Caption = 
                        "Cancelled by " + this.signingRequest.ModifiedByContact.Caption + " On";
                }
                if ((int)signingRequest.WorkflowStatus == 500)
                { 
                    if (signingRequest.Comment.Contains("Cancelled by Client") || signingRequest.Comment.Contains("Cancelled by Member"))
                    {
                        lbMessage.Caption = "REVOKED";
                        mnuSign.Enabled = true;
                        mnuResend.Enabled = true;
                        spbMenu.Enabled = isFirstItem;
                        plIconMain.BackgroundImage = isFirstItem ? ClientImages.IconDigSignRevokedLarge : ClientImages.IconDigSignRevokedGreyLarge;
                        return;
                    }
                    if (signingRequest.Comment.Contains("Expired"))
                    {
                        lbMessage.Caption = "EXPIRED";
                        mnuSign.Enabled = true;
                        mnuResend.Enabled = true;
                        spbMenu.Enabled = isFirstItem;
                        plIconMain.BackgroundImage = isFirstItem ? ClientImages.IconDigSignExpiredLarge : ClientImages.IconDigSignExpiredGreyLarge;
                        return;
                    }
                    if ((int)signingRequest.WorkflowStatus == 400 )
                    {
                        btnSign.Visible = true;
                        btnSign.Location = new Point(6, 3);
                        spbMenu.Visible = false;
                        return;
                    }
                }
            }
            else
            {
                plIconMain.BackgroundImage = ClientImages.IconDigSignRevokedGreyLarge;
                btnSign.Enabled = false;
                lbMessage.ForeColor = Color.Gray;
                lbMessage.Caption = "UNKNOWN";
                mnuSign.Enabled = false;
                mnuResend.Enabled = true;
                spbMenu.Enabled = isFirstItem;
                spbMenu.Visible = isFirstItem;
                return;
            }
        }
    }
}
