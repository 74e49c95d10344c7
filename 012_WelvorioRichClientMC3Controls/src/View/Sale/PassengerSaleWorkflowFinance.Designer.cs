using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessFacade;
using System.Drawing.Text;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    using Resources = Welvorio.RichClient.MC3Controls.Properties.Resources;
	public class PassengerSaleWorkflowFinance : AppViewBase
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

		#region Designer

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.FormBottomBorder = new System.Windows.Forms.Panel();
            this.FormTop = new System.Windows.Forms.Panel();
            this.FormArea = new System.Windows.Forms.Panel();
            this.FormLabelArea = new System.Windows.Forms.Panel();
            this.lblStatus2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblStatus1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnArea = new System.Windows.Forms.Panel();
            this.btnSelect = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.PopupMenuButtonResend = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.PopupMenuResendRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuNewRequest = new System.Windows.Forms.ToolStripMenuItem();
            this.PopupMenuNewInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.FormLeftBorder = new System.Windows.Forms.Panel();
            this.FormImage = new System.Windows.Forms.Panel();
            this.FormTopBorder = new System.Windows.Forms.Panel();
            this.FormTop.SuspendLayout();
            this.FormArea.SuspendLayout();
            this.FormLabelArea.SuspendLayout();
            this.btnArea.SuspendLayout();
            this.PopupMenuButtonResend.SuspendLayout();
            this.FormLeftBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // FormBottomBorder
            // 
            this.FormBottomBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FormBottomBorder.ForeColor = System.Drawing.Color.Black;
            this.FormBottomBorder.Location = new System.Drawing.Point(0, 80);
            this.FormBottomBorder.Name = "FormBottomBorder";
            this.FormBottomBorder.Size = new System.Drawing.Size(382, 1);
            this.FormBottomBorder.TabIndex = 13;
            // 
            // FormTop
            // 
            this.FormTop.Controls.Add(this.FormArea);
            this.FormTop.Controls.Add(this.FormLeftBorder);
            this.FormTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormTop.Location = new System.Drawing.Point(0, 0);
            this.FormTop.Name = "FormTop";
            this.FormTop.Size = new System.Drawing.Size(382, 79);
            this.FormTop.TabIndex = 15;
            // 
            // FormArea
            // 
            this.FormArea.Controls.Add(this.FormLabelArea);
            this.FormArea.Controls.Add(this.btnArea);
            this.FormArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormArea.Location = new System.Drawing.Point(46, 0);
            this.FormArea.Name = "FormArea";
            this.FormArea.Size = new System.Drawing.Size(336, 79);
            this.FormArea.TabIndex = 1;
            // 
            // FormLabelArea
            // 
            this.FormLabelArea.Controls.Add(this.lblStatus2);
            this.FormLabelArea.Controls.Add(this.lblStatus1);
            this.FormLabelArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormLabelArea.Location = new System.Drawing.Point(0, 0);
            this.FormLabelArea.Name = "FormLabelArea";
            this.FormLabelArea.Padding = new System.Windows.Forms.Padding(4);
            this.FormLabelArea.Size = new System.Drawing.Size(336, 49);
            this.FormLabelArea.TabIndex = 2;
            // 
            // lblStatus2
            // 
            this.lblStatus2.Caption = "Last Request Error :";
            this.lblStatus2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus2.Location = new System.Drawing.Point(4, 24);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lblStatus2.Size = new System.Drawing.Size(328, 20);
            this.lblStatus2.TabIndex = 1;
            this.lblStatus2.TabStop = false;
            // 
            // lblStatus1
            // 
            this.lblStatus1.Caption = "Request Submitted";
            this.lblStatus1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus1.Location = new System.Drawing.Point(4, 4);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblStatus1.Size = new System.Drawing.Size(328, 20);
            this.lblStatus1.TabIndex = 0;
            this.lblStatus1.TabStop = false;
            // 
            // btnArea
            // 
            this.btnArea.Controls.Add(this.btnSelect);
            this.btnArea.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnArea.Location = new System.Drawing.Point(0, 49);
            this.btnArea.Name = "btnArea";
            this.btnArea.Size = new System.Drawing.Size(336, 30);
            this.btnArea.TabIndex = 1;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.ClickedImage = null;
            this.btnSelect.ContextMenuStrip = this.PopupMenuButtonResend;
            this.btnSelect.DisabledImage = null;
            this.btnSelect.FocusedImage = null;
            this.btnSelect.HoverImage = null;
            this.btnSelect.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSelect.ImageKey = "Button_Blue_Auto_Select_Off.PNG";
            this.btnSelect.Location = new System.Drawing.Point(6, 3);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Button_Blue_Auto_Select_Off;
            this.btnSelect.Size = new System.Drawing.Size(100, 23);
            this.btnSelect.TabIndex = 0;
            this.btnSelect.Text = "";
            this.btnSelect.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSelect.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.ButtonClick += new System.EventHandler(this.BtnSelect_Clicked);
            // 
            // PopupMenuButtonResend
            // 
            this.PopupMenuButtonResend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.PopupMenuResendRequest,
            this.PopupMenuNewRequest,
            this.PopupMenuNewInfo});
            this.PopupMenuButtonResend.Name = "ToolStripPopupMenuResend";
            this.PopupMenuButtonResend.Size = new System.Drawing.Size(171, 70);
            // 
            // PopupMenuResendRequest
            // 
            this.PopupMenuResendRequest.Name = "PopupMenuResendRequest";
            this.PopupMenuResendRequest.Size = new System.Drawing.Size(170, 22);
            this.PopupMenuResendRequest.Text = "";
            // 
            // PopupMenuNewRequest
            // 
            this.PopupMenuNewRequest.Name = "PopupMenuNewRequest";
            this.PopupMenuNewRequest.Size = new System.Drawing.Size(170, 22);
            this.PopupMenuNewRequest.Text = "Start New Request";
            this.PopupMenuNewRequest.Click += new System.EventHandler(this.BtnWorkflowClear_Clicked);
            // 
            // PopupMenuNewInfo
            // 
            this.PopupMenuNewInfo.Name = "PopupMenuNewInfo";
            this.PopupMenuNewInfo.Size = new System.Drawing.Size(170, 22);
            this.PopupMenuNewInfo.Text = "";
            this.PopupMenuNewInfo.Click += new System.EventHandler(this.BtnWorkflowRun_Clicked);
            // 
            // FormLeftBorder
            // 
            this.FormLeftBorder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FormLeftBorder.Controls.Add(this.FormImage);
            this.FormLeftBorder.Dock = System.Windows.Forms.DockStyle.Left;
            this.FormLeftBorder.Location = new System.Drawing.Point(0, 0);
            this.FormLeftBorder.Name = "FormLeftBorder";
            this.FormLeftBorder.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.FormLeftBorder.Size = new System.Drawing.Size(46, 79);
            this.FormLeftBorder.TabIndex = 0;
            // 
            // FormImage
            // 
            this.FormImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.FormImage.Dock = System.Windows.Forms.DockStyle.Top;
            this.FormImage.Location = new System.Drawing.Point(0, 8);
            this.FormImage.Name = "FormImage";
            this.FormImage.Size = new System.Drawing.Size(46, 30);
            this.FormImage.TabIndex = 1;
            // 
            // FormTopBorder
            // 
            this.FormTopBorder.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FormTopBorder.ForeColor = System.Drawing.Color.Black;
            this.FormTopBorder.Location = new System.Drawing.Point(0, 79);
            this.FormTopBorder.Name = "FormTopBorder";
            this.FormTopBorder.Size = new System.Drawing.Size(382, 1);
            this.FormTopBorder.TabIndex = 16;
            // 
            // PassengerSaleWorkflowFinance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.FormTop);
            this.Controls.Add(this.FormTopBorder);
            this.Controls.Add(this.FormBottomBorder);
            this.Name = "PassengerSaleWorkflowFinance";
            this.Size = new System.Drawing.Size(382, 81);
            this.FormTop.ResumeLayout(false);
            this.FormArea.ResumeLayout(false);
            this.FormLabelArea.ResumeLayout(false);
            this.btnArea.ResumeLayout(false);
            this.PopupMenuButtonResend.ResumeLayout(false);
            this.FormLeftBorder.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
        private Panel FormBottomBorder;
        private Panel FormTop;
        private Panel FormArea;
        private Panel FormLabelArea;
        private AppLabel lblStatus2;
        private AppLabel lblStatus1;
        private Panel btnArea;
        private AppSplitButton btnSelect;
        private ContextMenuStrip PopupMenuButtonResend;
        private ToolStripMenuItem PopupMenuResendRequest;
        private ToolStripMenuItem PopupMenuNewRequest;
        private ToolStripMenuItem PopupMenuNewInfo;
        private Panel FormLeftBorder;
        private Panel FormImage;
        private Panel FormTopBorder;

        #region View

        public DOBaseCollection SaleProducts { get; set; }
        private DOSale CurrentSale { get; set; }
        #endregion

        public PassengerSaleWorkflowFinance()
        {
            InitializeComponent();
        }

        public PassengerSaleWorkflowFinance(bool isLastItem): this()
        {
        }

        public override void Bind(DOBase doBase)
        {
            DOSale sale = doBase as DOSale;
            if (sale != null)
            {
                try
                {
                    IsBinding = true;

                    CurrentSale = sale;
                    RefreshForm();
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void BtnWorkflowStart_Clicked(object sender, EventArgs e)
        {            
            CommandEventArgs args = new CommandEventArgs(Resources.IconNameFinanceApplicationCreate, CurrentSale);
            OnCommandInvoked(this, args);
        }

        private void BtnWorkflowClear_Clicked(object sender, EventArgs e)
        {
            CurrentSale.FinanceWorkflowStatusEnum = WorkflowStatus.FinancingWorkflowStepApplicationsCleared;
            WriteSaveEventMessage();
            RefreshForm();
        }

        private void BtnWorkflowRun_Clicked(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(Resources.IconNameFinanceApplicationCreate, CurrentSale);
            OnCommandInvoked(this, args);
            RefreshForm();
        }

        void BtnSelect_Clicked(object sender, EventArgs e)
        {
            if (CurrentSale.FinanceWorkflowStatusEnum == WorkflowStatus.FinancingWorkflowStepApplicationsValidated)
            {
                BtnWorkflowStart_Clicked(sender, e);
            }
            else if (CurrentSale.FinanceWorkflowStatusEnum == WorkflowStatus.FinancingWorkflowStepApplicationsCleared)
            {
                BtnWorkflowRun_Clicked(sender, e);
            }
        }

        public void RefreshForm()
        {
            if (CurrentSale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
            {
                switch ((DorsaFenApplicationStatusType)Convert.ToInt32(CurrentSale.ExternalSystemStatus.Code))
                {
                    case DorsaFenApplicationStatusType.Approved:
                    case DorsaFenApplicationStatusType.CustomerAccepted:
                    case DorsaFenApplicationStatusType.Closed:
                    case DorsaFenApplicationStatusType.Active:
                        btnArea.Enabled = true;
                        lblStatus2.Enabled = true;
                        lblStatus1.Enabled = true;
                        break;
                    default:
                        btnArea.Enabled = false;
                        lblStatus2.Enabled = false;
                        lblStatus1.Enabled = false;
                        break;
                }

                if (SaleProducts.GetItems<DOSaleProduct>(sp => sp.WorkflowStatusEnum == WorkflowStatus.FinancingWorkflowStepApplicationsCleared).Count != SaleProducts.Count )
                {
                    btnArea.Enabled = false;
                }

                lblStatus2.Caption = Resources.AppViewSaleWorkflowFinanceLoanStatus;
                lblStatus1.Font = GetFont(FontStyle.Bold, 1.0F);             

                if (CurrentSale.FinanceWorkflowStatusEnum == WorkflowStatus.FinancingWorkflowStepApplicationsValidated)
                {
                    FormImage.BackgroundImage = ClientImages.ImageForbidden;
                    PopupMenuResendRequest.Visible = true;
                    PopupMenuNewRequest.Visible = true;
                    PopupMenuNewInfo.Visible = false;
                    btnSelect.Text = Resources.AppViewSaleWorkflowFinanceLoanProcess;
                    btnSelect.Enabled = true;
                }
                else if (CurrentSale.FinanceWorkflowStatusEnum == WorkflowStatus.FinancingWorkflowStepApplicationsCleared)
                {
                    FormImage.BackgroundImage = ClientImages.ImageCheck;
                    PopupMenuResendRequest.Visible = false;
                    PopupMenuNewRequest.Visible = false;
                    PopupMenuNewInfo.Visible = true;
                    btnSelect.Text = Resources.AppViewSaleWorkflowFinanceLoanRefresh;
                    btnSelect.Enabled = true;
                }
                else
                {
                    FormImage.BackgroundImage = null;
                    btnSelect.Enabled = false;
                }
            }
        }

        private void WriteSaveEventMessage()
        {
            WriteSaveEventMessage(CurrentSale, lblStatus1.Caption, CurrentSale.FinanceWorkflowStatusEnum);
        }
        private void WriteSaveEventMessage(DOSale sale, string changeType, WorkflowStatus commentsTranslated)
        {
            string description = GetBFTrade(CurrentUserContext).GetSaleFullDescription(sale);
            GetBFEnvironment(CurrentUserContext).SaveSystemEvent(SystemEventType.Information, SystemEventCategory.SaleWorkflow, sale.SaleNo.ToString(), string.Format(Resources.AppCommonSaleWorkflowMessage, sale.SaleNo), string.Format(Resources.AppCommonSaleStatusChangeSaveMessage, changeType, commentsTranslated.ToString(), description));
        }
    }
}
