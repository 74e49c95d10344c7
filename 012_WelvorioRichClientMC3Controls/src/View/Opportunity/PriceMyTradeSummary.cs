/*
 * A WinForms panel that shows a read-only summary of a trade appraisal taken from an opportunity
 * activity: the estimates, the costs, any finance owing, the net trade value, the start date and
 * the appraiser. The base class's Initialize runs first and then the display fonts are set. Bind
 * accepts any DOBase but fills the labels only for a DOOpportunityActivity. It raises IsBinding
 * while it writes the captions, then grows the bordered panel to fit the content.
 */
namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.BusinessRules;
    using Welvorio.Package.Core.DataObjects;
    using GarveRo.Core.DataObjects;
    using GarveRo.Core.Common;
    using Welvorio.Utilities.BusinessUtilities.Session;

    public class PriceMyTradeSummary : AppViewBase
    {
        private IContainer components;
        private Panel pnlContent;
        private Panel pnlHeader;
        private Panel pnlHeaderLine;
        private Panel pnlAppraisal;
        private Panel pnlAppraisalLine;
        private AppLabel lblStartDateValue;
        private AppLabel lblStartDate;
        private AppLabel lblAppraisedBy;
        private AppLabel lblAppraisedByValue;
        private Panel pnlNetTrade;
        private Panel pnlNetTradeLine;
        private AppLabel lblNetTradeValue;
        private AppLabel lblNetTradeValueValue;
        private AppLabel lblFinanceOwing;
        private AppLabel lblFinanceOwingValue;
        private Panel pnlFinalEstimate;
        private AppLabel lblFinalEstimate;
        private AppLabel lblFinalEstimateValue;
        private Panel pnlCosts;
        private AppLabel lblOtherCosts;
        private AppLabel lblOtherCostsValue;
        private AppLabel lblReconditioningCosts;
        private AppLabel lblReconditioningCostsValue;
        private Panel pnlInitialEstimate;
        private AppLabel lblInitialEstimate;
        private AppLabel lblInitialEstimateValue;
        private Panel pnlBorder;
        private ContextMenuStrip contextMenu;
        private ToolStripMenuItem contextMenuItem;
        private AppLabel lblEstimatedOwingNote;
        private AppLabel lblTitle;
        /// <summary>
        /// Stored and returned through SelectedTaxStatusEnum; Bind does not read it.
        /// </summary>
        private TaxStatusEnum selectedTaxStatus;
        /// <summary>
        /// The activity from the most recent Bind call with a DOOpportunityActivity.
        /// </summary>
        private DOOpportunityActivity activity;
        /// <summary>
        /// Starts true, and Bind sets it to false after each activity it finishes binding.
        /// </summary>
        private Boolean isFirstBind = true;

        public PriceMyTradeSummary()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The context menu is created with components, so disposing components also releases the
        /// menu.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (this.components != null)) this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking processes the controls added last first, so pnlHeader, which is added last to
        /// pnlContent, sits at the top. The other sections stack below it in reverse add order,
        /// matching the Y values 0, 30, 50, 91, 113 and 155. Changing the Add order therefore
        /// changes the vertical order of the sections.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlContent = new System.Windows.Forms.Panel();
            this.lblEstimatedOwingNote = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlAppraisal = new System.Windows.Forms.Panel();
            this.pnlAppraisalLine = new System.Windows.Forms.Panel();
            this.lblStartDateValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblStartDate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblAppraisedBy = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblAppraisedByValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlNetTrade = new System.Windows.Forms.Panel();
            this.pnlNetTradeLine = new System.Windows.Forms.Panel();
            this.lblNetTradeValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblNetTradeValueValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFinanceOwing = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFinanceOwingValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlFinalEstimate = new System.Windows.Forms.Panel();
            this.lblFinalEstimate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFinalEstimateValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlCosts = new System.Windows.Forms.Panel();
            this.lblOtherCosts = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblOtherCostsValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblReconditioningCosts = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblReconditioningCostsValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlInitialEstimate = new System.Windows.Forms.Panel();
            this.lblInitialEstimate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblInitialEstimateValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.pnlHeaderLine = new System.Windows.Forms.Panel();
            this.lblTitle = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlBorder = new System.Windows.Forms.Panel();
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.contextMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlContent.SuspendLayout();
            this.pnlAppraisal.SuspendLayout();
            this.pnlNetTrade.SuspendLayout();
            this.pnlFinalEstimate.SuspendLayout();
            this.pnlCosts.SuspendLayout();
            this.pnlInitialEstimate.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.lblEstimatedOwingNote);
            this.pnlContent.Controls.Add(this.pnlAppraisal);
            this.pnlContent.Controls.Add(this.pnlNetTrade);
            this.pnlContent.Controls.Add(this.pnlFinalEstimate);
            this.pnlContent.Controls.Add(this.pnlCosts);
            this.pnlContent.Controls.Add(this.pnlInitialEstimate);
            this.pnlContent.Controls.Add(this.pnlHeader);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Location = new System.Drawing.Point(3, 3);
            this.pnlContent.Name = baa.bij.aiE();
            this.pnlContent.Size = new System.Drawing.Size(252, 248);
            this.pnlContent.TabIndex = 27;
            // 
            // lblEstimatedOwingNote
            // 
            this.lblEstimatedOwingNote.Location = new System.Drawing.Point(3, 228);
            this.lblEstimatedOwingNote.Name = baa.bij.aPc();
            this.lblEstimatedOwingNote.Size = new System.Drawing.Size(229, 17);
            this.lblEstimatedOwingNote.TabIndex = 34;
            this.lblEstimatedOwingNote.TabStop = false;
            // 
            // pnlAppraisal
            // 
            this.pnlAppraisal.Controls.Add(this.lblAppraisedBy);
            this.pnlAppraisal.Controls.Add(this.lblAppraisedByValue);
            this.pnlAppraisal.Controls.Add(this.pnlAppraisalLine);
            this.pnlAppraisal.Controls.Add(this.lblStartDateValue);
            this.pnlAppraisal.Controls.Add(this.lblStartDate);
            this.pnlAppraisal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAppraisal.Location = new System.Drawing.Point(0, 155);
            this.pnlAppraisal.Name = baa.bij.Ib();
            this.pnlAppraisal.Size = new System.Drawing.Size(252, 74);
            this.pnlAppraisal.TabIndex = 38;
            // 
            // pnlAppraisalLine
            // 
            this.pnlAppraisalLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlAppraisalLine.BackColor = System.Drawing.Color.Black;
            this.pnlAppraisalLine.ForeColor = System.Drawing.Color.Black;
            this.pnlAppraisalLine.Location = new System.Drawing.Point(3, 0);
            this.pnlAppraisalLine.Name = baa.bij.Uo();
            this.pnlAppraisalLine.Size = new System.Drawing.Size(246, 1);
            this.pnlAppraisalLine.TabIndex = 33;
            // 
            // lblStartDateValue
            // 
            this.lblStartDateValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStartDateValue.Location = new System.Drawing.Point(129, 6);
            this.lblStartDateValue.Name = baa.bij.aPD();
            this.lblStartDateValue.Size = new System.Drawing.Size(120, 17);
            this.lblStartDateValue.TabIndex = 17;
            this.lblStartDateValue.TabStop = false;
            this.lblStartDateValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStartDate
            // 
            this.lblStartDate.Caption = baa.bij.aPd();
            this.lblStartDate.Location = new System.Drawing.Point(3, 6);
            this.lblStartDate.Name = baa.bij.aBL();
            this.lblStartDate.Size = new System.Drawing.Size(120, 17);
            this.lblStartDate.TabIndex = 16;
            this.lblStartDate.TabStop = false;
            // 
            // lblAppraisedBy
            // 
            this.lblAppraisedBy.Caption = baa.bij.SQ();
            this.lblAppraisedBy.Location = new System.Drawing.Point(3, 27);
            this.lblAppraisedBy.Name = baa.bij.tY();
            this.lblAppraisedBy.Size = new System.Drawing.Size(70, 17);
            this.lblAppraisedBy.TabIndex = 16;
            this.lblAppraisedBy.TabStop = false;
            // 
            // lblAppraisedByValue
            // 
            this.lblAppraisedByValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAppraisedByValue.AutoSize = true;
            this.lblAppraisedByValue.Location = new System.Drawing.Point(97, 27);
            this.lblAppraisedByValue.Name = baa.bij.SR();
            this.lblAppraisedByValue.Size = new System.Drawing.Size(152, 44);
            this.lblAppraisedByValue.TabIndex = 17;
            this.lblAppraisedByValue.TabStop = false;
            this.lblAppraisedByValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlNetTrade
            // 
            this.pnlNetTrade.Controls.Add(this.pnlNetTradeLine);
            this.pnlNetTrade.Controls.Add(this.lblNetTradeValue);
            this.pnlNetTrade.Controls.Add(this.lblNetTradeValueValue);
            this.pnlNetTrade.Controls.Add(this.lblFinanceOwing);
            this.pnlNetTrade.Controls.Add(this.lblFinanceOwingValue);
            this.pnlNetTrade.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlNetTrade.Location = new System.Drawing.Point(0, 113);
            this.pnlNetTrade.Name = baa.bij.da();
            this.pnlNetTrade.Size = new System.Drawing.Size(252, 42);
            this.pnlNetTrade.TabIndex = 37;
            // 
            // pnlNetTradeLine
            // 
            this.pnlNetTradeLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNetTradeLine.BackColor = System.Drawing.Color.Black;
            this.pnlNetTradeLine.ForeColor = System.Drawing.Color.Black;
            this.pnlNetTradeLine.Location = new System.Drawing.Point(3, 0);
            this.pnlNetTradeLine.Name = baa.bij.tj();
            this.pnlNetTradeLine.Size = new System.Drawing.Size(246, 1);
            this.pnlNetTradeLine.TabIndex = 32;
            // 
            // lblNetTradeValue
            // 
            this.lblNetTradeValue.Caption = baa.bij.aPE();
            this.lblNetTradeValue.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNetTradeValue.Location = new System.Drawing.Point(3, 23);
            this.lblNetTradeValue.Name = baa.bij.aiM();
            this.lblNetTradeValue.Size = new System.Drawing.Size(120, 17);
            this.lblNetTradeValue.TabIndex = 24;
            this.lblNetTradeValue.TabStop = false;
            // 
            // lblNetTradeValueValue
            // 
            this.lblNetTradeValueValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNetTradeValueValue.Font = new System.Drawing.Font(baa.bij.Cf(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblNetTradeValueValue.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblNetTradeValueValue.Location = new System.Drawing.Point(129, 23);
            this.lblNetTradeValueValue.Name = baa.bij.aPe();
            this.lblNetTradeValueValue.Size = new System.Drawing.Size(120, 17);
            this.lblNetTradeValueValue.TabIndex = 25;
            this.lblNetTradeValueValue.TabStop = false;
            this.lblNetTradeValueValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFinanceOwing
            // 
            this.lblFinanceOwing.Caption = baa.bij.aPF();
            this.lblFinanceOwing.Location = new System.Drawing.Point(3, 4);
            this.lblFinanceOwing.Name = baa.bij.eb();
            this.lblFinanceOwing.Size = new System.Drawing.Size(120, 17);
            this.lblFinanceOwing.TabIndex = 16;
            this.lblFinanceOwing.TabStop = false;
            // 
            // lblFinanceOwingValue
            // 
            this.lblFinanceOwingValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFinanceOwingValue.Location = new System.Drawing.Point(129, 4);
            this.lblFinanceOwingValue.Name = baa.bij.aPf();
            this.lblFinanceOwingValue.Size = new System.Drawing.Size(120, 17);
            this.lblFinanceOwingValue.TabIndex = 17;
            this.lblFinanceOwingValue.TabStop = false;
            this.lblFinanceOwingValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlFinalEstimate
            // 
            this.pnlFinalEstimate.Controls.Add(this.lblFinalEstimate);
            this.pnlFinalEstimate.Controls.Add(this.lblFinalEstimateValue);
            this.pnlFinalEstimate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFinalEstimate.Location = new System.Drawing.Point(0, 91);
            this.pnlFinalEstimate.Name = baa.bij.tl();
            this.pnlFinalEstimate.Size = new System.Drawing.Size(252, 22);
            this.pnlFinalEstimate.TabIndex = 43;
            // 
            // lblFinalEstimate
            // 
            this.lblFinalEstimate.Caption = baa.bij.aPG();
            this.lblFinalEstimate.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblFinalEstimate.Location = new System.Drawing.Point(3, 3);
            this.lblFinalEstimate.Name = baa.bij.aio();
            this.lblFinalEstimate.Size = new System.Drawing.Size(120, 17);
            this.lblFinalEstimate.TabIndex = 22;
            this.lblFinalEstimate.TabStop = false;
            // 
            // lblFinalEstimateValue
            // 
            this.lblFinalEstimateValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblFinalEstimateValue.Font = new System.Drawing.Font(baa.bij.Cf(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblFinalEstimateValue.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblFinalEstimateValue.Location = new System.Drawing.Point(129, 3);
            this.lblFinalEstimateValue.Name = baa.bij.aPg();
            this.lblFinalEstimateValue.Size = new System.Drawing.Size(120, 17);
            this.lblFinalEstimateValue.TabIndex = 23;
            this.lblFinalEstimateValue.TabStop = false;
            this.lblFinalEstimateValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlCosts
            // 
            this.pnlCosts.Controls.Add(this.lblOtherCosts);
            this.pnlCosts.Controls.Add(this.lblOtherCostsValue);
            this.pnlCosts.Controls.Add(this.lblReconditioningCosts);
            this.pnlCosts.Controls.Add(this.lblReconditioningCostsValue);
            this.pnlCosts.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCosts.Location = new System.Drawing.Point(0, 50);
            this.pnlCosts.Name = baa.bij.Sp();
            this.pnlCosts.Size = new System.Drawing.Size(252, 41);
            this.pnlCosts.TabIndex = 32;
            // 
            // lblOtherCosts
            // 
            this.lblOtherCosts.Caption = baa.bij.aPH();
            this.lblOtherCosts.Location = new System.Drawing.Point(3, 23);
            this.lblOtherCosts.Name = baa.bij.pb();
            this.lblOtherCosts.Size = new System.Drawing.Size(120, 17);
            this.lblOtherCosts.TabIndex = 26;
            this.lblOtherCosts.TabStop = false;
            // 
            // lblOtherCostsValue
            // 
            this.lblOtherCostsValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOtherCostsValue.Location = new System.Drawing.Point(129, 23);
            this.lblOtherCostsValue.Name = baa.bij.aPh();
            this.lblOtherCostsValue.Size = new System.Drawing.Size(120, 17);
            this.lblOtherCostsValue.TabIndex = 27;
            this.lblOtherCostsValue.TabStop = false;
            this.lblOtherCostsValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblReconditioningCosts
            // 
            this.lblReconditioningCosts.Caption = baa.bij.aPI();
            this.lblReconditioningCosts.Location = new System.Drawing.Point(3, 4);
            this.lblReconditioningCosts.Name = baa.bij.Qh();
            this.lblReconditioningCosts.Size = new System.Drawing.Size(120, 17);
            this.lblReconditioningCosts.TabIndex = 24;
            this.lblReconditioningCosts.TabStop = false;
            // 
            // lblReconditioningCostsValue
            // 
            this.lblReconditioningCostsValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReconditioningCostsValue.Location = new System.Drawing.Point(129, 4);
            this.lblReconditioningCostsValue.Name = baa.bij.aPi();
            this.lblReconditioningCostsValue.Size = new System.Drawing.Size(120, 17);
            this.lblReconditioningCostsValue.TabIndex = 25;
            this.lblReconditioningCostsValue.TabStop = false;
            this.lblReconditioningCostsValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlInitialEstimate
            // 
            this.pnlInitialEstimate.Controls.Add(this.lblInitialEstimate);
            this.pnlInitialEstimate.Controls.Add(this.lblInitialEstimateValue);
            this.pnlInitialEstimate.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlInitialEstimate.Location = new System.Drawing.Point(0, 30);
            this.pnlInitialEstimate.Name = baa.bij.Sm();
            this.pnlInitialEstimate.Size = new System.Drawing.Size(252, 20);
            this.pnlInitialEstimate.TabIndex = 31;
            // 
            // lblInitialEstimate
            // 
            this.lblInitialEstimate.Caption = baa.bij.aPJ();
            this.lblInitialEstimate.Font = new System.Drawing.Font(baa.bij.Cf(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblInitialEstimate.Location = new System.Drawing.Point(3, 4);
            this.lblInitialEstimate.Name = baa.bij.Fe();
            this.lblInitialEstimate.Size = new System.Drawing.Size(120, 17);
            this.lblInitialEstimate.TabIndex = 16;
            this.lblInitialEstimate.TabStop = false;
            // 
            // lblInitialEstimateValue
            // 
            this.lblInitialEstimateValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInitialEstimateValue.Font = new System.Drawing.Font(baa.bij.Cf(), 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
            this.lblInitialEstimateValue.Location = new System.Drawing.Point(129, 4);
            this.lblInitialEstimateValue.Name = baa.bij.aPj();
            this.lblInitialEstimateValue.Size = new System.Drawing.Size(120, 17);
            this.lblInitialEstimateValue.TabIndex = 17;
            this.lblInitialEstimateValue.TabStop = false;
            this.lblInitialEstimateValue.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.pnlHeaderLine);
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlHeader.Name = baa.bij.EP();
            this.pnlHeader.Size = new System.Drawing.Size(252, 30);
            this.pnlHeader.TabIndex = 22;
            // 
            // pnlHeaderLine
            // 
            this.pnlHeaderLine.BackColor = System.Drawing.Color.DodgerBlue;
            this.pnlHeaderLine.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlHeaderLine.ForeColor = System.Drawing.Color.DodgerBlue;
            this.pnlHeaderLine.Location = new System.Drawing.Point(0, 29);
            this.pnlHeaderLine.Name = baa.bij.tw();
            this.pnlHeaderLine.Size = new System.Drawing.Size(252, 1);
            this.pnlHeaderLine.TabIndex = 16;
            // 
            // lblTitle
            // 
            this.lblTitle.Caption = baa.bij.aPK();
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.ForeColor = System.Drawing.Color.DodgerBlue;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = baa.bij.eH();
            this.lblTitle.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblTitle.Size = new System.Drawing.Size(252, 30);
            this.lblTitle.TabIndex = 15;
            this.lblTitle.TabStop = false;
            // 
            // pnlBorder
            // 
            this.pnlBorder.BackColor = System.Drawing.Color.White;
            this.pnlBorder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlBorder.Controls.Add(this.pnlContent);
            this.pnlBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorder.ForeColor = System.Drawing.Color.Black;
            this.pnlBorder.Location = new System.Drawing.Point(0, 0);
            this.pnlBorder.Name = baa.bij.aJg();
            this.pnlBorder.Padding = new System.Windows.Forms.Padding(3);
            this.pnlBorder.Size = new System.Drawing.Size(260, 256);
            this.pnlBorder.TabIndex = 39;
            // 
            // contextMenu
            // 
            this.contextMenu.Name = baa.bij.aPk();
            this.contextMenu.Size = new System.Drawing.Size(61, 4);
            // 
            // contextMenuItem
            // 
            this.contextMenuItem.Name = baa.bij.aJO();
            this.contextMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // PriceMyTradeSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.Controls.Add(this.pnlBorder);
            this.Name = baa.bij.aPL();
            this.Size = new System.Drawing.Size(260, 688);
            this.pnlContent.ResumeLayout(false);
            this.pnlAppraisal.ResumeLayout(false);
            this.pnlAppraisal.PerformLayout();
            this.pnlNetTrade.ResumeLayout(false);
            this.pnlFinalEstimate.ResumeLayout(false);
            this.pnlCosts.ResumeLayout(false);
            this.pnlInitialEstimate.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.pnlBorder.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        public TaxStatusEnum SelectedTaxStatusEnum
        {
            get { return this.selectedTaxStatus; }
            set { this.selectedTaxStatus = value; }
        }

        private Boolean IsFirstBind
        {
            get { return this.isFirstBind; }
            set { this.isFirstBind = value; }
        }

        private DOOpportunityActivity Activity
        {
            get { return this.activity; }
            set { this.activity = value; }
        }

        /// <summary>
        /// The bold fonts set here replace the designer fonts. The title gets the larger factor,
        /// 1.5, and the final-estimate and net-trade rows use 1.0.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            this.lblTitle.Font = GetFont(FontStyle.Bold, 1.5f);

            this.lblFinalEstimateValue.Font = GetFont(FontStyle.Bold, 1.0f);
            this.lblFinalEstimate.Font = GetFont(FontStyle.Bold, 1.0f);
            this.lblNetTradeValueValue.Font = GetFont(FontStyle.Bold, 1.0f);
            this.lblNetTradeValue.Font = GetFont(FontStyle.Bold, 1.0f);
        }

        /// <summary>
        /// If the input is not a DOOpportunityActivity, the method returns without changing any
        /// label. The finally block clears IsBinding even when the appraiser lookup throws.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOOpportunityActivity theActivity = doBase as DOOpportunityActivity;
            if (theActivity != null)
            {
                try
                {
                    this.IsBinding = true;
                    this.Activity = theActivity;
                    if (theActivity != null)
                    {
                        GetBFEnvironment(this.CurrentUserContext);
                        BFCompany company = GetBFCompany(this.CurrentUserContext);

                        // The appraiser is reloaded when it is missing or when it is stale. For
                        // example, if the cached contact is 7 but PriceMyTradeAppraisedById is 9,
                        // contact 9 is fetched. The result is stored back on the activity, so a
                        // later bind with a matching id skips the lookup.
                        if (theActivity.PriceMyTradeAppraisedBy == null ||
                            theActivity.PriceMyTradeAppraisedBy.ContactId != theActivity.PriceMyTradeAppraisedById)
                        {
                            theActivity.PriceMyTradeAppraisedBy = (DOContact)company.SelectUsersAdmin().Get(theActivity.PriceMyTradeAppraisedById);
                        }

                        // The lookup can come back null. The label is then cleared, so an earlier
                        // bind's appraiser never carries over.
                        if (theActivity.PriceMyTradeAppraisedBy != null)
                        {
                            this.lblAppraisedByValue.Caption = theActivity.PriceMyTradeAppraisedBy.Caption;
                        }
                        else
                        {
                            this.lblAppraisedByValue.Caption = String.Empty;
                        }

                        this.lblStartDateValue.Caption = theActivity.StartDate.ToShortDateString();
                        // Each amount below is formatted with the same format expression.
                        this.lblInitialEstimateValue.Caption = theActivity.PriceMyTradeInitialEstimate.ToString(baa.bij.aPl() + 2);
                        this.lblReconditioningCostsValue.Caption = theActivity.PriceMyTradeReconditioningCosts.ToString(baa.bij.aPl() + 2);
                        this.lblOtherCostsValue.Caption = theActivity.PriceMyTradeTotalOtherCosts.ToString(baa.bij.aPl() + 2);
                        this.lblFinalEstimateValue.Caption = theActivity.PriceMyTradeFinalEstimate.ToString(baa.bij.aPl() + 2);
                        // When no finance is owing, the label shows fixed text instead of an
                        // amount.
                        if (theActivity.PriceMyTradeFinanceIsOwing)
                        {
                            this.lblFinanceOwingValue.Caption = theActivity.PriceMyTradeFinanceOwingAmount.ToString(baa.bij.aPl() + 2);
                        }
                        else
                        {
                            this.lblFinanceOwingValue.Caption = baa.bij.Ca();
                        }

                        // The estimated flag counts only when finance is owing. In that case a
                        // suffix is added to the amount and the note is filled. Otherwise the note
                        // gets different text, so a note from an earlier bind does not remain.
                        if (theActivity.PriceMyTradeFinanceIsOwing && theActivity.PriceMyTradeFinanceOwingAmountEstimated)
                        {
                            this.lblFinanceOwingValue.Caption += baa.bij.NR();
                            this.lblEstimatedOwingNote.Caption = baa.bij.aPM();
                        }
                        else
                        {
                            this.lblEstimatedOwingNote.Caption = baa.bij.Bb();
                        }

                        this.lblNetTradeValueValue.Caption = theActivity.PriceMyTradeNetTradeValue.ToString(baa.bij.aPl() + 2);

                        // pnlContent fills pnlBorder inside a padding of 3. With the designer
                        // sizes, its Bottom is 3 + 248 = 251, which gives a height of 256, so the
                        // border wraps the content.
                        this.pnlBorder.Height = this.pnlContent.Bottom + 5;

                        this.IsFirstBind = false;
                    }
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }
    }
}
