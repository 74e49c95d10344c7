/*
 * A WinForms view that shows and edits a trade-in appraisal stored on a DOOpportunityActivity.
 * Bind copies the activity's fields into the controls, loading each list's options first, and
 * keeps IsBinding set while it does so. Fill copies the control values back onto an activity. Each
 * Leave, ValueChanged and Click handler does nothing while binding or before any activity is
 * bound. Otherwise it fills the bound activity and raises a command through OnCommandInvoked so
 * the host can react. The bound activity is the only shared state, so Bind must run before any
 * edit reaches an object.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using System;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    /// Lays its controls out in four group boxes inside pnlMain: times, walkthrough details,
    /// reconditioning costs and comments.
    /// </summary>
    public class PriceMyTradeAssessment : AppViewBase
    {

        #region Class level variables
        /// <summary>
        /// Fills the whole view. The times, walkthrough and reconditioning boxes dock to the top in
        /// that visual order, and the comments box fills the remaining height.
        /// </summary>
        private Panel pnlMain;
        private OpenFileDialog openFileDialog1;
        private AppGroupBox gbxInternalComments;
        private AppTextBox txtPriceMyTradeValuerComment;
        private AppGroupBox gbxLegal;
        private AppButton btnSyncWalkThrough;
        private AppLabel lblAppraised;
        private AppDecimalBox txtPriceMyTradeInitialEstimate1;
        private AppComboBox cboPriceMyTradeExteriorConditionEnum;
        private AppComboBox cboPriceMyTradeTyresConditionEnum;
        private AppComboBox cboPriceMyTradeInteriorConditionEnum;
        private AppCheckedListBox chkPriceMyTradeIssueIds;
        private AppGroupBox gbxTime;
        private AppComboBox cboPriceMyTradeAppraisedById;
        private AppDateTimeBox dtpPriceMyTradeAppraisalDate;
        private AppDateTimeBox dtpPriceMyTradeAppraisalTime;
        private AppGroupBox gbxExternal;
        private AppDecimalBox txtPriceMyTradeReconditioningCostOther;
        private AppDecimalBox txtPriceMyTradeReconditioningCostGrooming;
        private AppDecimalBox txtPriceMyTradeReconditioningCostElectrical;
        private AppDecimalBox txtPriceMyTradeReconditioningCostMechanical;
        private AppDecimalBox txtPriceMyTradeReconditioningCostPaintAndPanel;
        /// <summary>
        /// Enabled only when the bound activity's PriceMyTradeRUCApply is true, as set in Bind. A
        /// disabled box cannot take focus, so its Leave handler only runs when RUC applies.
        /// </summary>
        private AppDecimalBox txtPriceMyTradeRUCDue;
        private AppTextBox txtPriceMyTradeInternalComments;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the activity last passed to Bind. Every handler fills this object and stays inert
        /// while it is null.
        /// </summary>
        private DOOpportunityActivity _priceMyTradeAssessmentSystem;
        #endregion // Class level variables

        #region Constructors
        /// <summary>
        /// No activity is bound after construction, so the handlers ignore control events until
        /// Bind is called.
        /// </summary>
        public PriceMyTradeAssessment()
        {
            InitializeComponent();
        }
        #endregion // Constructors

        #region DOBase
        /// <summary>
        /// Releases the components container only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbxInternalComments = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.txtPriceMyTradeInternalComments = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtPriceMyTradeValuerComment = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.gbxExternal = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.txtPriceMyTradeReconditioningCostOther = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.txtPriceMyTradeReconditioningCostGrooming = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.txtPriceMyTradeReconditioningCostElectrical = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.txtPriceMyTradeReconditioningCostMechanical = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.txtPriceMyTradeReconditioningCostPaintAndPanel = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.txtPriceMyTradeRUCDue = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.gbxLegal = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.btnSyncWalkThrough = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblAppraised = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cboPriceMyTradeExteriorConditionEnum = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboPriceMyTradeTyresConditionEnum = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboPriceMyTradeInteriorConditionEnum = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.chkPriceMyTradeIssueIds = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
            this.gbxTime = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.cboPriceMyTradeAppraisedById = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.dtpPriceMyTradeAppraisalTime = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.txtPriceMyTradeInitialEstimate1 = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.dtpPriceMyTradeAppraisalDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnlMain.SuspendLayout();
            this.gbxInternalComments.SuspendLayout();
            this.gbxExternal.SuspendLayout();
            this.gbxLegal.SuspendLayout();
            this.gbxTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.AutoSize = true;
            this.pnlMain.Controls.Add(this.gbxInternalComments);
            this.pnlMain.Controls.Add(this.gbxExternal);
            this.pnlMain.Controls.Add(this.gbxLegal);
            this.pnlMain.Controls.Add(this.gbxTime);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(709, 540);
            this.pnlMain.TabIndex = 0;
            // 
            // gbxInternalComments
            // 
            this.gbxInternalComments.Controls.Add(this.txtPriceMyTradeInternalComments);
            this.gbxInternalComments.Controls.Add(this.txtPriceMyTradeValuerComment);
            this.gbxInternalComments.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxInternalComments.Location = new System.Drawing.Point(0, 381);
            this.gbxInternalComments.Name = "gbxInternalComments";
            this.gbxInternalComments.Size = new System.Drawing.Size(709, 159);
            this.gbxInternalComments.TabIndex = 29;
            this.gbxInternalComments.TabStop = false;
            this.gbxInternalComments.Text = "Internal Comments";
            // 
            // txtPriceMyTradeInternalComments
            // 
            this.txtPriceMyTradeInternalComments.Caption = "Additional Comments";
            this.txtPriceMyTradeInternalComments.CaptionWidth = 120;
            this.txtPriceMyTradeInternalComments.Location = new System.Drawing.Point(18, 83);
            this.txtPriceMyTradeInternalComments.Multiline = true;
            this.txtPriceMyTradeInternalComments.Name = "txtPriceMyTradeInternalComments";
            this.txtPriceMyTradeInternalComments.Size = new System.Drawing.Size(638, 49);
            this.txtPriceMyTradeInternalComments.TabIndex = 6;
            this.txtPriceMyTradeInternalComments.TextBoxHeight = 45;
            // 
            // txtPriceMyTradeValuerComment
            // 
            this.txtPriceMyTradeValuerComment.Caption = "Appraisal Comments";
            this.txtPriceMyTradeValuerComment.CaptionWidth = 120;
            this.txtPriceMyTradeValuerComment.Location = new System.Drawing.Point(18, 28);
            this.txtPriceMyTradeValuerComment.Multiline = true;
            this.txtPriceMyTradeValuerComment.Name = "txtPriceMyTradeValuerComment";
            this.txtPriceMyTradeValuerComment.Size = new System.Drawing.Size(638, 52);
            this.txtPriceMyTradeValuerComment.TabIndex = 0;
            this.txtPriceMyTradeValuerComment.TextBoxHeight = 45;
            // 
            // gbxExternal
            // 
            this.gbxExternal.Controls.Add(this.txtPriceMyTradeReconditioningCostOther);
            this.gbxExternal.Controls.Add(this.txtPriceMyTradeReconditioningCostGrooming);
            this.gbxExternal.Controls.Add(this.txtPriceMyTradeReconditioningCostElectrical);
            this.gbxExternal.Controls.Add(this.txtPriceMyTradeReconditioningCostMechanical);
            this.gbxExternal.Controls.Add(this.txtPriceMyTradeReconditioningCostPaintAndPanel);
            this.gbxExternal.Controls.Add(this.txtPriceMyTradeRUCDue);
            this.gbxExternal.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxExternal.Location = new System.Drawing.Point(0, 265);
            this.gbxExternal.Name = "gbxExternal";
            this.gbxExternal.Size = new System.Drawing.Size(709, 116);
            this.gbxExternal.TabIndex = 30;
            this.gbxExternal.TabStop = false;
            this.gbxExternal.Text = "Reconditioning Cost";
            // 
            // txtPriceMyTradeReconditioningCostOther
            // 
            this.txtPriceMyTradeReconditioningCostOther.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.txtPriceMyTradeReconditioningCostOther.BlankValue = 0;
            this.txtPriceMyTradeReconditioningCostOther.Caption = "Other";
            this.txtPriceMyTradeReconditioningCostOther.CaptionWidth = 120;
            this.txtPriceMyTradeReconditioningCostOther.Location = new System.Drawing.Point(18, 84);
            this.txtPriceMyTradeReconditioningCostOther.Name = "txtPriceMyTradeReconditioningCostOther";
            this.txtPriceMyTradeReconditioningCostOther.Size = new System.Drawing.Size(290, 22);
            this.txtPriceMyTradeReconditioningCostOther.TabIndex = 4;
            this.txtPriceMyTradeReconditioningCostOther.Leave += new System.EventHandler(this.txtPriceMyTradeReconditioningCostOther_Leave);
            // 
            // txtPriceMyTradeReconditioningCostGrooming
            // 
            this.txtPriceMyTradeReconditioningCostGrooming.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.txtPriceMyTradeReconditioningCostGrooming.BlankValue = 0;
            this.txtPriceMyTradeReconditioningCostGrooming.Caption = "Grooming";
            this.txtPriceMyTradeReconditioningCostGrooming.CaptionWidth = 120;
            this.txtPriceMyTradeReconditioningCostGrooming.Location = new System.Drawing.Point(366, 56);
            this.txtPriceMyTradeReconditioningCostGrooming.Name = "txtPriceMyTradeReconditioningCostGrooming";
            this.txtPriceMyTradeReconditioningCostGrooming.Size = new System.Drawing.Size(290, 22);
            this.txtPriceMyTradeReconditioningCostGrooming.TabIndex = 3;
            this.txtPriceMyTradeReconditioningCostGrooming.Leave += new System.EventHandler(this.txtPriceMyTradeReconditioningCostGrooming_Leave);
            // 
            // txtPriceMyTradeReconditioningCostElectrical
            // 
            this.txtPriceMyTradeReconditioningCostElectrical.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.txtPriceMyTradeReconditioningCostElectrical.BlankValue = 0;
            this.txtPriceMyTradeReconditioningCostElectrical.Caption = "Electrical";
            this.txtPriceMyTradeReconditioningCostElectrical.CaptionWidth = 120;
            this.txtPriceMyTradeReconditioningCostElectrical.Location = new System.Drawing.Point(18, 56);
            this.txtPriceMyTradeReconditioningCostElectrical.Name = "txtPriceMyTradeReconditioningCostElectrical";
            this.txtPriceMyTradeReconditioningCostElectrical.Size = new System.Drawing.Size(290, 22);
            this.txtPriceMyTradeReconditioningCostElectrical.TabIndex = 2;
            this.txtPriceMyTradeReconditioningCostElectrical.Leave += new System.EventHandler(this.txtPriceMyTradeReconditioningCostElectrical_Leave);
            // 
            // txtPriceMyTradeReconditioningCostMechanical
            // 
            this.txtPriceMyTradeReconditioningCostMechanical.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.txtPriceMyTradeReconditioningCostMechanical.BlankValue = 0;
            this.txtPriceMyTradeReconditioningCostMechanical.Caption = "Mechanical";
            this.txtPriceMyTradeReconditioningCostMechanical.CaptionWidth = 120;
            this.txtPriceMyTradeReconditioningCostMechanical.Location = new System.Drawing.Point(366, 28);
            this.txtPriceMyTradeReconditioningCostMechanical.Name = "txtPriceMyTradeReconditioningCostMechanical";
            this.txtPriceMyTradeReconditioningCostMechanical.Size = new System.Drawing.Size(290, 22);
            this.txtPriceMyTradeReconditioningCostMechanical.TabIndex = 1;
            this.txtPriceMyTradeReconditioningCostMechanical.Leave += new System.EventHandler(this.txtPriceMyTradeReconditioningCostMechanical_Leave);
            // 
            // txtPriceMyTradeReconditioningCostPaintAndPanel
            // 
            this.txtPriceMyTradeReconditioningCostPaintAndPanel.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.txtPriceMyTradeReconditioningCostPaintAndPanel.BlankValue = 0;
            this.txtPriceMyTradeReconditioningCostPaintAndPanel.Caption = "Paint and Panel";
            this.txtPriceMyTradeReconditioningCostPaintAndPanel.CaptionWidth = 120;
            this.txtPriceMyTradeReconditioningCostPaintAndPanel.Location = new System.Drawing.Point(18, 28);
            this.txtPriceMyTradeReconditioningCostPaintAndPanel.Name = "txtPriceMyTradeReconditioningCostPaintAndPanel";
            this.txtPriceMyTradeReconditioningCostPaintAndPanel.Size = new System.Drawing.Size(290, 22);
            this.txtPriceMyTradeReconditioningCostPaintAndPanel.TabIndex = 0;
            this.txtPriceMyTradeReconditioningCostPaintAndPanel.Leave += new System.EventHandler(this.txtPriceMyTradeReconditioningCostPaintAndPanel_Leave);
            // 
            // txtPriceMyTradeRUCDue
            // 
            this.txtPriceMyTradeRUCDue.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.txtPriceMyTradeRUCDue.BlankValue = 0;
            this.txtPriceMyTradeRUCDue.Caption = "RUC Due";
            this.txtPriceMyTradeRUCDue.CaptionWidth = 120;
            this.txtPriceMyTradeRUCDue.Location = new System.Drawing.Point(366, 84);
            this.txtPriceMyTradeRUCDue.Name = "txtPriceMyTradeRUCDue";
            this.txtPriceMyTradeRUCDue.Size = new System.Drawing.Size(290, 22);
            this.txtPriceMyTradeRUCDue.TabIndex = 5;
            this.txtPriceMyTradeRUCDue.Leave += new System.EventHandler(this.txtPriceMyTradeRUCDue_Leave);
            // 
            // gbxLegal
            // 
            this.gbxLegal.Controls.Add(this.btnSyncWalkThrough);
            this.gbxLegal.Controls.Add(this.lblAppraised);
            this.gbxLegal.Controls.Add(this.cboPriceMyTradeExteriorConditionEnum);
            this.gbxLegal.Controls.Add(this.cboPriceMyTradeTyresConditionEnum);
            this.gbxLegal.Controls.Add(this.cboPriceMyTradeInteriorConditionEnum);
            this.gbxLegal.Controls.Add(this.chkPriceMyTradeIssueIds);
            this.gbxLegal.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxLegal.Location = new System.Drawing.Point(0, 85);
            this.gbxLegal.Name = "gbxLegal";
            this.gbxLegal.Size = new System.Drawing.Size(709, 180);
            this.gbxLegal.TabIndex = 28;
            this.gbxLegal.TabStop = false;
            this.gbxLegal.Text = "Walkthrough Details";
            // 
            // btnSyncWalkThrough
            // 
            this.btnSyncWalkThrough.Caption = "Sync";
            this.btnSyncWalkThrough.Location = new System.Drawing.Point(576, 158);
            this.btnSyncWalkThrough.Name = "btnSyncWalkThrough";
            this.btnSyncWalkThrough.Size = new System.Drawing.Size(80, 22);
            this.btnSyncWalkThrough.TabIndex = 5;
            this.btnSyncWalkThrough.Click += new System.EventHandler(this.btnSyncWalkThrough_Click);
            // 
            // lblAppraised
            // 
            this.lblAppraised.Caption = "Issues";
            this.lblAppraised.Location = new System.Drawing.Point(20, 84);
            this.lblAppraised.Name = "lblAppraised";
            this.lblAppraised.Size = new System.Drawing.Size(80, 22);
            this.lblAppraised.TabIndex = 7;
            this.lblAppraised.TabStop = false;
            // 
            // cboPriceMyTradeExteriorConditionEnum
            // 
            this.cboPriceMyTradeExteriorConditionEnum.Caption = "Exterior";
            this.cboPriceMyTradeExteriorConditionEnum.CaptionWidth = 120;
            this.cboPriceMyTradeExteriorConditionEnum.Location = new System.Drawing.Point(20, 28);
            this.cboPriceMyTradeExteriorConditionEnum.Name = "cboPriceMyTradeExteriorConditionEnum";
            this.cboPriceMyTradeExteriorConditionEnum.Size = new System.Drawing.Size(290, 22);
            this.cboPriceMyTradeExteriorConditionEnum.TabIndex = 1;
            // 
            // cboPriceMyTradeTyresConditionEnum
            // 
            this.cboPriceMyTradeTyresConditionEnum.Caption = "Tyres";
            this.cboPriceMyTradeTyresConditionEnum.CaptionWidth = 120;
            this.cboPriceMyTradeTyresConditionEnum.Location = new System.Drawing.Point(20, 56);
            this.cboPriceMyTradeTyresConditionEnum.Name = "cboPriceMyTradeTyresConditionEnum";
            this.cboPriceMyTradeTyresConditionEnum.Size = new System.Drawing.Size(290, 22);
            this.cboPriceMyTradeTyresConditionEnum.TabIndex = 3;
            // 
            // cboPriceMyTradeInteriorConditionEnum
            // 
            this.cboPriceMyTradeInteriorConditionEnum.Caption = "Interior";
            this.cboPriceMyTradeInteriorConditionEnum.CaptionWidth = 120;
            this.cboPriceMyTradeInteriorConditionEnum.Location = new System.Drawing.Point(366, 28);
            this.cboPriceMyTradeInteriorConditionEnum.Name = "cboPriceMyTradeInteriorConditionEnum";
            this.cboPriceMyTradeInteriorConditionEnum.Size = new System.Drawing.Size(290, 22);
            this.cboPriceMyTradeInteriorConditionEnum.TabIndex = 2;
            // 
            // chkPriceMyTradeIssueIds
            // 
            this.chkPriceMyTradeIssueIds.Location = new System.Drawing.Point(139, 84);
            this.chkPriceMyTradeIssueIds.MultiColumn = true;
            this.chkPriceMyTradeIssueIds.Name = "chkPriceMyTradeIssueIds";
            this.chkPriceMyTradeIssueIds.Size = new System.Drawing.Size(517, 70);
            this.chkPriceMyTradeIssueIds.SuppressExceptions = true;
            this.chkPriceMyTradeIssueIds.TabIndex = 4;
            // 
            // gbxTime
            // 
            this.gbxTime.Controls.Add(this.cboPriceMyTradeAppraisedById);
            this.gbxTime.Controls.Add(this.dtpPriceMyTradeAppraisalTime);
            this.gbxTime.Controls.Add(this.txtPriceMyTradeInitialEstimate1);
            this.gbxTime.Controls.Add(this.dtpPriceMyTradeAppraisalDate);
            this.gbxTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbxTime.Location = new System.Drawing.Point(0, 0);
            this.gbxTime.Name = "gbxTime";
            this.gbxTime.Size = new System.Drawing.Size(709, 85);
            this.gbxTime.TabIndex = 0;
            this.gbxTime.TabStop = false;
            this.gbxTime.Text = "Times";
            // 
            // cboPriceMyTradeAppraisedById
            // 
            this.cboPriceMyTradeAppraisedById.Caption = "Signed Off By";
            this.cboPriceMyTradeAppraisedById.CaptionWidth = 120;
            this.cboPriceMyTradeAppraisedById.Location = new System.Drawing.Point(366, 28);
            this.cboPriceMyTradeAppraisedById.Name = "cboPriceMyTradeAppraisedById";
            this.cboPriceMyTradeAppraisedById.Size = new System.Drawing.Size(290, 22);
            this.cboPriceMyTradeAppraisedById.TabIndex = 2;
            this.cboPriceMyTradeAppraisedById.ValueChanged += new System.EventHandler(this.cboPriceMyTradeAppraisedById_ValueChanged);
            // 
            // dtpPriceMyTradeAppraisalTime
            // 
            this.dtpPriceMyTradeAppraisalTime.Caption = "at";
            this.dtpPriceMyTradeAppraisalTime.CaptionWidth = 0;
            this.dtpPriceMyTradeAppraisalTime.CustomFormat = "HH:mm";
            this.dtpPriceMyTradeAppraisalTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPriceMyTradeAppraisalTime.Location = new System.Drawing.Point(242, 28);
            this.dtpPriceMyTradeAppraisalTime.Name = "dtpPriceMyTradeAppraisalTime";
            this.dtpPriceMyTradeAppraisalTime.OriginalValue = new DateTime(((long)(0)));
            this.dtpPriceMyTradeAppraisalTime.Size = new System.Drawing.Size(68, 22);
            this.dtpPriceMyTradeAppraisalTime.TabIndex = 1;
            this.dtpPriceMyTradeAppraisalTime.ValueChanged += new System.EventHandler(this.cboPriceMyTradeAppraisalTime_ValueChanged);
            // 
            // txtPriceMyTradeInitialEstimate1
            // 
            this.txtPriceMyTradeInitialEstimate1.BlankValue = 0;
            this.txtPriceMyTradeInitialEstimate1.Caption = "Initial Estimate";
            this.txtPriceMyTradeInitialEstimate1.CaptionWidth = 120;
            this.txtPriceMyTradeInitialEstimate1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPriceMyTradeInitialEstimate1.Location = new System.Drawing.Point(20, 56);
            this.txtPriceMyTradeInitialEstimate1.Name = "txtPriceMyTradeInitialEstimate1";
            this.txtPriceMyTradeInitialEstimate1.Size = new System.Drawing.Size(290, 22);
            this.txtPriceMyTradeInitialEstimate1.TabIndex = 0;
            this.txtPriceMyTradeInitialEstimate1.Leave += new System.EventHandler(this.txtPriceMyTradeInitialEstimate_Leave);
            // 
            // dtpPriceMyTradeAppraisalDate
            // 
            this.dtpPriceMyTradeAppraisalDate.Caption = "Date";
            this.dtpPriceMyTradeAppraisalDate.CaptionWidth = 120;
            this.dtpPriceMyTradeAppraisalDate.Location = new System.Drawing.Point(20, 28);
            this.dtpPriceMyTradeAppraisalDate.Name = "dtpPriceMyTradeAppraisalDate";
            this.dtpPriceMyTradeAppraisalDate.OriginalValue = new DateTime(((long)(0)));
            this.dtpPriceMyTradeAppraisalDate.Size = new System.Drawing.Size(216, 22);
            this.dtpPriceMyTradeAppraisalDate.TabIndex = 0;
            this.dtpPriceMyTradeAppraisalDate.ValueChanged += new System.EventHandler(this.cboPriceMyTradeAppraisalDate_ValueChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "PDF Files (*.pdf) | *.PDF|All Files | *.*";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlMain);
            this.Name = "PriceMyTradeAssessment";
            this.Size = new System.Drawing.Size(709, 540);
            this.pnlMain.ResumeLayout(false);
            this.gbxInternalComments.ResumeLayout(false);
            this.gbxExternal.ResumeLayout(false);
            this.gbxLegal.ResumeLayout(false);
            this.gbxTime.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #region Properties
        private DOOpportunityActivity PriceMyTradeAssessmentSystem
        {
            get { return _priceMyTradeAssessmentSystem; }
            set { _priceMyTradeAssessmentSystem = value; }
        }
        #endregion //Properties
        #region Instance Methods
        /// <summary>
        /// Ignores any object that is not a DOOpportunityActivity and leaves the previous binding
        /// in place. IsBinding is raised before any control value is assigned, because those
        /// assignments can fire ValueChanged handlers that would otherwise Fill the activity from
        /// half-loaded controls. The finally block clears the flag even when a lookup call throws.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            var appraisal = doBase as DOOpportunityActivity;
            if (appraisal != null)
            {
                try
                {
                    IsBinding = true;
                    // Stored before the controls are loaded so the handlers target this activity
                    // once IsBinding drops.
                    PriceMyTradeAssessmentSystem = appraisal;

                    var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    GetBFInterface(CurrentUserContext);
                    var bfCompany = GetBFCompany(CurrentUserContext);
                    // The same StartDate goes into both pickers. The date picker shows its date
                    // part, and the time picker, formatted HH:mm, shows its time part. Fill
                    // recombines the two.
                    dtpPriceMyTradeAppraisalDate.Value = appraisal.StartDate;
                    dtpPriceMyTradeAppraisalTime.Value = appraisal.StartDate;
                    // When RUC does not apply, the box shows 0 instead of the stored due. Because
                    // Fill writes this box back without checking PriceMyTradeRUCApply, an activity
                    // holding a due of 250 with RUC not applying gets 0 at the next Fill.
                    txtPriceMyTradeRUCDue.Value = appraisal.PriceMyTradeRUCApply ? appraisal.PriceMyTradeRUCDue : 0;
                    txtPriceMyTradeRUCDue.Enabled = appraisal.PriceMyTradeRUCApply;
                    txtPriceMyTradeReconditioningCostMechanical.Value = appraisal.PriceMyTradeReconditioningCostMechanical;
                    txtPriceMyTradeReconditioningCostPaintAndPanel.Value = appraisal.PriceMyTradeReconditioningCostPaintAndPanel;
                    txtPriceMyTradeReconditioningCostGrooming.Value = appraisal.PriceMyTradeReconditioningCostGrooming;
                    txtPriceMyTradeReconditioningCostElectrical.Value = appraisal.PriceMyTradeReconditioningCostElectrical;
                    txtPriceMyTradeReconditioningCostOther.Value = appraisal.PriceMyTradeReconditioningCostOther;
                    // The items are loaded before SelectedGuid is assigned so the guid can be
                    // matched against the loaded users.
                    cboPriceMyTradeAppraisedById.SetItems(bfCompany.SelectUsers(appraisal.PriceMyTradeAppraisedById, true));
                    cboPriceMyTradeAppraisedById.SelectedGuid = appraisal.PriceMyTradeAppraisedById;
                    txtPriceMyTradeInitialEstimate1.Value = appraisal.PriceMyTradeInitialEstimate;
                    txtPriceMyTradeValuerComment.Value = appraisal.PriceMyTradeValuerComment;
                    txtPriceMyTradeInternalComments.Value = appraisal.PriceMyTradeInternalComments;
                    // As with the user list, the issue options must be present before
                    // SelectedGuids checks the activity's issue ids.
                    chkPriceMyTradeIssueIds.SetItems(bfEnvironment.SelectLookupExternalCollection(default(VehicleClass), LookupExternalCollection.PriceMyTradeIssue, Guid.Empty, false));
                    chkPriceMyTradeIssueIds.SelectedGuids = appraisal.PriceMyTradeIssueIds;
                    // One condition lookup is fetched once and shared by all three condition
                    // combos.
                    var lookupInternalCollection = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.PriceMyTradeCondition, Guid.Empty, true);
                    cboPriceMyTradeExteriorConditionEnum.SetItems(lookupInternalCollection);
                    // A stored value of 0 leaves the combo on whatever selection SetItems
                    // produced. The same rule applies to the interior and tyres combos below.
                    if (appraisal.PriceMyTradeExteriorConditionEnum != 0)
                    {
                        cboPriceMyTradeExteriorConditionEnum.SelectedMember = appraisal.PriceMyTradeExteriorConditionEnum;
                    }
                    cboPriceMyTradeInteriorConditionEnum.SetItems(lookupInternalCollection);
                    if (appraisal.PriceMyTradeInteriorConditionEnum != 0)
                    {
                        cboPriceMyTradeInteriorConditionEnum.SelectedMember = appraisal.PriceMyTradeInteriorConditionEnum;
                    }
                    cboPriceMyTradeTyresConditionEnum.SetItems(lookupInternalCollection);
                    if (appraisal.PriceMyTradeTyresConditionEnum != 0)
                    {
                        cboPriceMyTradeTyresConditionEnum.SelectedMember = appraisal.PriceMyTradeTyresConditionEnum;
                    }
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Ignores any object that is not a DOOpportunityActivity. Otherwise it overwrites every
        /// appraisal field from the controls, whether or not the user changed it, and it does not
        /// read PriceMyTradeRUCApply.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            var doPriceMyTradeAssessment = doBase as DOOpportunityActivity;
            if (doPriceMyTradeAssessment != null)
            {

                // Takes year, month and day from the date picker and hour, minute and second from
                // the time picker. A date picker on the 3rd of a month and a time picker at
                // 14:30:00 give that day at 14:30:00. The date picker's time part and the time
                // picker's date part are discarded, along with milliseconds.
                doPriceMyTradeAssessment.StartDate = new DateTime(dtpPriceMyTradeAppraisalDate.Value.Year, dtpPriceMyTradeAppraisalDate.Value.Month, dtpPriceMyTradeAppraisalDate.Value.Day, dtpPriceMyTradeAppraisalTime.Value.Hour, dtpPriceMyTradeAppraisalTime.Value.Minute, dtpPriceMyTradeAppraisalTime.Value.Second);
                doPriceMyTradeAssessment.PriceMyTradeExteriorConditionEnum = cboPriceMyTradeExteriorConditionEnum.SelectedMember;
                doPriceMyTradeAssessment.PriceMyTradeInteriorConditionEnum = cboPriceMyTradeInteriorConditionEnum.SelectedMember;
                doPriceMyTradeAssessment.PriceMyTradeTyresConditionEnum = cboPriceMyTradeTyresConditionEnum.SelectedMember;
                doPriceMyTradeAssessment.PriceMyTradeInternalComments = txtPriceMyTradeInternalComments.Value;
                doPriceMyTradeAssessment.PriceMyTradeRUCDue = txtPriceMyTradeRUCDue.Value;
                doPriceMyTradeAssessment.PriceMyTradeIssueIds = chkPriceMyTradeIssueIds.SelectedGuids;
                doPriceMyTradeAssessment.PriceMyTradeValuerComment = txtPriceMyTradeValuerComment.Value;
                doPriceMyTradeAssessment.PriceMyTradeInitialEstimate = txtPriceMyTradeInitialEstimate1.Value;
                doPriceMyTradeAssessment.PriceMyTradeReconditioningCostMechanical = txtPriceMyTradeReconditioningCostMechanical.Value;
                doPriceMyTradeAssessment.PriceMyTradeReconditioningCostPaintAndPanel = txtPriceMyTradeReconditioningCostPaintAndPanel.Value;
                doPriceMyTradeAssessment.PriceMyTradeReconditioningCostGrooming = txtPriceMyTradeReconditioningCostGrooming.Value;
                doPriceMyTradeAssessment.PriceMyTradeReconditioningCostElectrical = txtPriceMyTradeReconditioningCostElectrical.Value;
                doPriceMyTradeAssessment.PriceMyTradeReconditioningCostOther = txtPriceMyTradeReconditioningCostOther.Value;
                // PriceMyTradeFinalEstimate is read from the same activity after the estimate and
                // cost fields above have been assigned. The valuation therefore takes whatever
                // that property returns once the new inputs are in place.
                doPriceMyTradeAssessment.PriceMyTradeValuation = doPriceMyTradeAssessment.PriceMyTradeFinalEstimate;
                doPriceMyTradeAssessment.PriceMyTradeAppraisedById = cboPriceMyTradeAppraisedById.SelectedGuid;
            }
        }
        #endregion // Instance Methods

        #region Class Event Processors
        /// <summary>
        /// Unlike the field handlers, this passes the button as sender and raises a named sync
        /// command rather than CommandChanged. The activity is still filled first, so the host sees
        /// the current control values.
        /// </summary>
        void btnSyncWalkThrough_Click(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs("PriceMyTradeSyncFromWalkthrough");
                OnCommandInvoked(sender, eventArg);
            }
        }
        #endregion // Class Event Processors
        #region Instance Event Processors

        /// <summary>
        /// This is the pattern for every handler below: skip during Bind or when nothing is bound,
        /// fill the whole activity rather than just this field, then raise CommandChanged with the
        /// view as sender.
        /// </summary>
        private void txtPriceMyTradeInitialEstimate_Leave(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }

        /// <summary>
        /// ValueChanged fires on every picker change, not on leaving the control, so the activity
        /// is refilled and the host notified for each step the user makes in the picker.
        /// </summary>
        private void cboPriceMyTradeAppraisalDate_ValueChanged(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }

        /// <summary>
        /// The time picker's change feeds the hour, minute and second of StartDate through Fill.
        /// </summary>
        private void cboPriceMyTradeAppraisalTime_ValueChanged(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }

        /// <summary>
        /// Runs on each selection change, so picking a different user immediately updates
        /// PriceMyTradeAppraisedById on the bound activity.
        /// </summary>
        private void cboPriceMyTradeAppraisedById_ValueChanged(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }

        /// <summary>
        /// The reconditioning cost boxes report changes on leaving rather than on each keystroke,
        /// so a value is pushed once the user tabs away.
        /// </summary>
        private void txtPriceMyTradeReconditioningCostPaintAndPanel_Leave(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }

        private void txtPriceMyTradeReconditioningCostMechanical_Leave(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }

        private void txtPriceMyTradeReconditioningCostGrooming_Leave(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }

        private void txtPriceMyTradeReconditioningCostElectrical_Leave(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }

        /// <summary>
        /// The other cost boxes use BlankValue 0, which suggests an empty box reads as 0 when
        /// filled. BlankValue is not defined in the shown code.
        /// </summary>
        private void txtPriceMyTradeReconditioningCostOther_Leave(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }

        /// <summary>
        /// Fills PriceMyTradeRUCDue from this box along with every other field before notifying the
        /// host.
        /// </summary>
        private void txtPriceMyTradeRUCDue_Leave(object sender, System.EventArgs e)
        {
            if ((IsBinding == false) && (PriceMyTradeAssessmentSystem != null))
            {
                Fill(PriceMyTradeAssessmentSystem);
                var eventArg = new CommandEventArgs(AppViewBase.CommandChanged);
                OnCommandInvoked(this, eventArg);
            }
        }
        #endregion // Instance Event Processors
        #endregion // DOBase
    }
}
