/*
 * Edits the admin-level export options of an export spec inside a group box that holds two
 * scrolling columns of one-row panels. Bind copies flags and numbers from the spec into the
 * controls, hides rows that do not apply to the spec's ExtenKey or provider, and then syncs which
 * number boxes are enabled; Fill writes the control values back. Bind must run before the two
 * dialog buttons do anything, because they read and write the spec kept in CurrentExportSpec. On
 * OK those dialogs change that spec directly, separately from Fill.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.Dialog;

namespace Welvorio.RichClient.MC3Controls.View.Export
{
    /// <summary>
    /// View control based on AppViewBase that reads from and writes to a DOExportSpec through its
    /// Bind and Fill overrides.
    /// </summary>
    public class ExportParamAdminOptions : AppViewBase
    {
        private AppCheckBox mChkVin;
        private AppCheckBox mChkSummaryReport;
        private AppCheckBox mChkAltMachine;
        private AppGroupBox mGroupBox;
        private AppCheckBox mChkAltStock;
        private AppCheckBox mChkSoldVeh;
        private AppDecimalBox mTxtSoldVeh;
        private AppLabel mLblSoldVeh;
        private AppCheckBox mChkIncludeOverlays;
        private AppCheckBox mChkIncludeSpecialPrice;
        private Panel mPanelLeft;
        private Panel mPanelVin;
        private Panel mPanelIncludeSpecialPrice;
        private Panel mPanelIgnoreSold;
        private Panel mPanelAltMachines;
        private Panel mPanelRight;
        private Panel mPanelFtpCompletionUri;
        private Panel mPanelWatermarks;
        private Panel mPanelAltStock;
        private Panel mPanelSummary;
        private Panel mPanelFtpVehicleUriFormat;
        private AppTextBox mTxtVehicleUriFormat;
        private Panel mPanelHideFeatures;
        private AppCheckBox mChkHideFeatures;
        private Panel mPanelHideTagline;
        private AppCheckBox mChkHideTagline;
        private Panel mPanelIncludeInProgress;
        private AppCheckBox mChkIncludeInProgress;
        private Panel mPanelScripting;
        private AppButton mBtnScripting;
        private Panel mPanelVehicleLimit;
        private AppDecimalBox mTxtVehicleLimit;
        private AppLabel mLblVehicleLimit;
        private AppCheckBox mChkVehicleLimit;
        private Panel mPanelMain;
        private Panel mPanelSpacer;
        private Panel mPanelAdditionalDescription;
        private AppButton mBtnAdditionalDescription;
        private Panel mPanelIncludeVehiclePhotos;
        private AppCheckBox mChkIncludeVehiclePhotos;
        private AppTextBox mTxtCompletionUri;

        /// <summary>
        /// The spec last passed to Bind; while it is null both dialog buttons do nothing.
        /// </summary>
        DOExportSpec _exportSpec;
        public ExportParamAdminOptions()
        {
            InitializeComponent();
            // Set after InitializeComponent because the text box only exists once that has run.
            mTxtCompletionUri.ShowCaption = true;
        }

        public ExportParamAdminOptions(ApplicationUserContext userContext, DOExportSpec exportSpec)
        {
            // The user context is assigned before the controls are built.
            CurrentUserContext = userContext;
            InitializeComponent();
            mTxtCompletionUri.ShowCaption = true;
        }

        /// <summary>
        /// Within each parent, Top-docked panels stack with the last-added one at the top, so
        /// mPanelSummary (added last) sits at Y 0 and mPanelAdditionalDescription (added first) at
        /// Y 192. The Left-docked mPanelLeft takes 275 pixels and the Fill panel mPanelRight gets
        /// the remaining 307. Because every row is docked, hiding a row in Bind closes its gap.
        /// </summary>
        private void InitializeComponent()
        {
            this.mGroupBox = new AppGroupBox();
            this.mPanelMain = new System.Windows.Forms.Panel();
            this.mPanelRight = new System.Windows.Forms.Panel();
            this.mPanelAdditionalDescription = new System.Windows.Forms.Panel();
            this.mBtnAdditionalDescription = new AppButton();
            this.mPanelScripting = new System.Windows.Forms.Panel();
            this.mBtnScripting = new AppButton();
            this.mPanelHideTagline = new System.Windows.Forms.Panel();
            this.mChkHideTagline = new AppCheckBox();
            this.mPanelFtpVehicleUriFormat = new System.Windows.Forms.Panel();
            this.mTxtVehicleUriFormat = new AppTextBox();
            this.mPanelFtpCompletionUri = new System.Windows.Forms.Panel();
            this.mTxtCompletionUri = new AppTextBox();
            this.mPanelIncludeVehiclePhotos = new System.Windows.Forms.Panel();
            this.mChkIncludeVehiclePhotos = new AppCheckBox();
            this.mPanelWatermarks = new System.Windows.Forms.Panel();
            this.mChkIncludeOverlays = new AppCheckBox();
            this.mPanelAltStock = new System.Windows.Forms.Panel();
            this.mChkAltStock = new AppCheckBox();
            this.mPanelSummary = new System.Windows.Forms.Panel();
            this.mChkSummaryReport = new AppCheckBox();
            this.mPanelLeft = new System.Windows.Forms.Panel();
            this.mPanelVehicleLimit = new System.Windows.Forms.Panel();
            this.mTxtVehicleLimit = new AppDecimalBox();
            this.mLblVehicleLimit = new AppLabel();
            this.mChkVehicleLimit = new AppCheckBox();
            this.mPanelHideFeatures = new System.Windows.Forms.Panel();
            this.mChkHideFeatures = new AppCheckBox();
            this.mPanelIncludeInProgress = new System.Windows.Forms.Panel();
            this.mChkIncludeInProgress = new AppCheckBox();
            this.mPanelIncludeSpecialPrice = new System.Windows.Forms.Panel();
            this.mChkIncludeSpecialPrice = new AppCheckBox();
            this.mPanelIgnoreSold = new System.Windows.Forms.Panel();
            this.mTxtSoldVeh = new AppDecimalBox();
            this.mLblSoldVeh = new AppLabel();
            this.mChkSoldVeh = new AppCheckBox();
            this.mPanelAltMachines = new System.Windows.Forms.Panel();
            this.mChkAltMachine = new AppCheckBox();
            this.mPanelVin = new System.Windows.Forms.Panel();
            this.mChkVin = new AppCheckBox();
            this.mPanelSpacer = new System.Windows.Forms.Panel();
            this.mGroupBox.SuspendLayout();
            this.mPanelMain.SuspendLayout();
            this.mPanelRight.SuspendLayout();
            this.mPanelAdditionalDescription.SuspendLayout();
            this.mPanelScripting.SuspendLayout();
            this.mPanelHideTagline.SuspendLayout();
            this.mPanelFtpVehicleUriFormat.SuspendLayout();
            this.mPanelFtpCompletionUri.SuspendLayout();
            this.mPanelIncludeVehiclePhotos.SuspendLayout();
            this.mPanelWatermarks.SuspendLayout();
            this.mPanelAltStock.SuspendLayout();
            this.mPanelSummary.SuspendLayout();
            this.mPanelLeft.SuspendLayout();
            this.mPanelVehicleLimit.SuspendLayout();
            this.mPanelHideFeatures.SuspendLayout();
            this.mPanelIncludeInProgress.SuspendLayout();
            this.mPanelIncludeSpecialPrice.SuspendLayout();
            this.mPanelIgnoreSold.SuspendLayout();
            this.mPanelAltMachines.SuspendLayout();
            this.mPanelVin.SuspendLayout();
            this.SuspendLayout();
            // 
            // mGroupBox
            // 
            this.mGroupBox.Controls.Add(this.mPanelMain);
            this.mGroupBox.Controls.Add(this.mPanelSpacer);
            this.mGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mGroupBox.Location = new System.Drawing.Point(0, 0);
            this.mGroupBox.Name = "mGroupBox";
            this.mGroupBox.Size = new System.Drawing.Size(588, 409);
            this.mGroupBox.TabIndex = 0;
            this.mGroupBox.TabStop = false;
            this.mGroupBox.Text = LocalizationResources.ExportParams_AdminOptions;
            // 
            // mPanelMain
            // 
            this.mPanelMain.Controls.Add(this.mPanelRight);
            this.mPanelMain.Controls.Add(this.mPanelLeft);
            this.mPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelMain.Location = new System.Drawing.Point(3, 27);
            this.mPanelMain.Name = "mPanelMain";
            this.mPanelMain.Size = new System.Drawing.Size(582, 379);
            this.mPanelMain.TabIndex = 13;
            // 
            // mPanelRight
            // 
            this.mPanelRight.AutoScroll = true;
            this.mPanelRight.Controls.Add(this.mPanelAdditionalDescription);
            this.mPanelRight.Controls.Add(this.mPanelScripting);
            this.mPanelRight.Controls.Add(this.mPanelHideTagline);
            this.mPanelRight.Controls.Add(this.mPanelFtpVehicleUriFormat);
            this.mPanelRight.Controls.Add(this.mPanelFtpCompletionUri);
            this.mPanelRight.Controls.Add(this.mPanelIncludeVehiclePhotos);
            this.mPanelRight.Controls.Add(this.mPanelWatermarks);
            this.mPanelRight.Controls.Add(this.mPanelAltStock);
            this.mPanelRight.Controls.Add(this.mPanelSummary);
            this.mPanelRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanelRight.Location = new System.Drawing.Point(275, 0);
            this.mPanelRight.Name = "mPanelRight";
            this.mPanelRight.Size = new System.Drawing.Size(307, 379);
            this.mPanelRight.TabIndex = 11;
            // 
            // mPanelAdditionalDescription
            // 
            this.mPanelAdditionalDescription.Controls.Add(this.mBtnAdditionalDescription);
            this.mPanelAdditionalDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelAdditionalDescription.Location = new System.Drawing.Point(0, 192);
            this.mPanelAdditionalDescription.Name = "mPanelAdditionalDescription";
            this.mPanelAdditionalDescription.Size = new System.Drawing.Size(307, 24);
            this.mPanelAdditionalDescription.TabIndex = 8;
            // 
            // mBtnAdditionalDescription
            // 
            this.mBtnAdditionalDescription.Caption = LocalizationResources.ExportParams_AdditionalDescriptionButton;
            this.mBtnAdditionalDescription.Location = new System.Drawing.Point(112, 1);
            this.mBtnAdditionalDescription.Name = "mBtnAdditionalDescription";
            this.mBtnAdditionalDescription.Size = new System.Drawing.Size(158, 22);
            this.mBtnAdditionalDescription.TabIndex = 0;
            this.mBtnAdditionalDescription.Click += new System.EventHandler(this.mBtnBtnAdditionalDescription_Click);
            // 
            // mPanelScripting
            // 
            this.mPanelScripting.Controls.Add(this.mBtnScripting);
            this.mPanelScripting.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelScripting.Location = new System.Drawing.Point(0, 168);
            this.mPanelScripting.Name = "mPanelScripting";
            this.mPanelScripting.Size = new System.Drawing.Size(307, 24);
            this.mPanelScripting.TabIndex = 7;
            // 
            // mBtnScripting
            // 
            this.mBtnScripting.Caption = LocalizationResources.ExportParams_ScriptingButton;
            this.mBtnScripting.Location = new System.Drawing.Point(112, 1);
            this.mBtnScripting.Name = "mBtnScripting";
            this.mBtnScripting.Size = new System.Drawing.Size(158, 22);
            this.mBtnScripting.TabIndex = 0;
            this.mBtnScripting.Click += new System.EventHandler(this.mBtnScripting_Click);
            // 
            // mPanelHideTagline
            // 
            this.mPanelHideTagline.Controls.Add(this.mChkHideTagline);
            this.mPanelHideTagline.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelHideTagline.Location = new System.Drawing.Point(0, 144);
            this.mPanelHideTagline.Name = "mPanelHideTagline";
            this.mPanelHideTagline.Size = new System.Drawing.Size(307, 24);
            this.mPanelHideTagline.TabIndex = 6;
            // 
            // mChkHideTagline
            // 
            this.mChkHideTagline.Caption = LocalizationResources.ExportParams_HideTagline;
            this.mChkHideTagline.Location = new System.Drawing.Point(20, 3);
            this.mChkHideTagline.Name = "mChkHideTagline";
            this.mChkHideTagline.Size = new System.Drawing.Size(250, 17);
            this.mChkHideTagline.TabIndex = 0;
            // 
            // mPanelFtpVehicleUriFormat
            // 
            this.mPanelFtpVehicleUriFormat.Controls.Add(this.mTxtVehicleUriFormat);
            this.mPanelFtpVehicleUriFormat.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelFtpVehicleUriFormat.Location = new System.Drawing.Point(0, 120);
            this.mPanelFtpVehicleUriFormat.Name = "mPanelFtpVehicleUriFormat";
            this.mPanelFtpVehicleUriFormat.Size = new System.Drawing.Size(307, 24);
            this.mPanelFtpVehicleUriFormat.TabIndex = 5;
            // 
            // mTxtVehicleUriFormat
            // 
            this.mTxtVehicleUriFormat.Caption = LocalizationResources.ExportParams_VehicleUriFormat;
            this.mTxtVehicleUriFormat.CaptionWidth = 92;
            this.mTxtVehicleUriFormat.Location = new System.Drawing.Point(20, 1);
            this.mTxtVehicleUriFormat.Name = "mTxtVehicleUriFormat";
            this.mTxtVehicleUriFormat.Size = new System.Drawing.Size(250, 20);
            this.mTxtVehicleUriFormat.TabIndex = 0;
            this.mTxtVehicleUriFormat.TextBoxHeight = 20;
            // 
            // mPanelFtpCompletionUri
            // 
            this.mPanelFtpCompletionUri.Controls.Add(this.mTxtCompletionUri);
            this.mPanelFtpCompletionUri.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelFtpCompletionUri.Location = new System.Drawing.Point(0, 96);
            this.mPanelFtpCompletionUri.Name = "mPanelFtpCompletionUri";
            this.mPanelFtpCompletionUri.Size = new System.Drawing.Size(307, 24);
            this.mPanelFtpCompletionUri.TabIndex = 4;
            // 
            // mTxtCompletionUri
            // 
            this.mTxtCompletionUri.Caption = LocalizationResources.ExportParams_CompletionUri;
            this.mTxtCompletionUri.CaptionWidth = 92;
            this.mTxtCompletionUri.Location = new System.Drawing.Point(20, 1);
            this.mTxtCompletionUri.Name = "mTxtCompletionUri";
            this.mTxtCompletionUri.Size = new System.Drawing.Size(250, 20);
            this.mTxtCompletionUri.TabIndex = 0;
            this.mTxtCompletionUri.TextBoxHeight = 20;
            // 
            // mPanelIncludeVehiclePhotos
            // 
            this.mPanelIncludeVehiclePhotos.Controls.Add(this.mChkIncludeVehiclePhotos);
            this.mPanelIncludeVehiclePhotos.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelIncludeVehiclePhotos.Location = new System.Drawing.Point(0, 72);
            this.mPanelIncludeVehiclePhotos.Name = "mPanelIncludeVehiclePhotos";
            this.mPanelIncludeVehiclePhotos.Size = new System.Drawing.Size(307, 24);
            this.mPanelIncludeVehiclePhotos.TabIndex = 3;
            // 
            // mChkIncludeVehiclePhotos
            // 
            this.mChkIncludeVehiclePhotos.Caption = LocalizationResources.ExportParams_IncludeVehiclePhotos;
            this.mChkIncludeVehiclePhotos.Location = new System.Drawing.Point(20, 3);
            this.mChkIncludeVehiclePhotos.Name = "mChkIncludeVehiclePhotos";
            this.mChkIncludeVehiclePhotos.Size = new System.Drawing.Size(250, 17);
            this.mChkIncludeVehiclePhotos.TabIndex = 0;
            // 
            // mPanelWatermarks
            // 
            this.mPanelWatermarks.Controls.Add(this.mChkIncludeOverlays);
            this.mPanelWatermarks.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelWatermarks.Location = new System.Drawing.Point(0, 48);
            this.mPanelWatermarks.Name = "mPanelWatermarks";
            this.mPanelWatermarks.Size = new System.Drawing.Size(307, 24);
            this.mPanelWatermarks.TabIndex = 2;
            // 
            // mChkIncludeOverlays
            // 
            this.mChkIncludeOverlays.Caption = LocalizationResources.ExportParams_IncludeOverlays;
            this.mChkIncludeOverlays.Location = new System.Drawing.Point(20, 3);
            this.mChkIncludeOverlays.Name = "mChkIncludeOverlays";
            this.mChkIncludeOverlays.Size = new System.Drawing.Size(250, 17);
            this.mChkIncludeOverlays.TabIndex = 0;
            // 
            // mPanelAltStock
            // 
            this.mPanelAltStock.Controls.Add(this.mChkAltStock);
            this.mPanelAltStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelAltStock.Location = new System.Drawing.Point(0, 24);
            this.mPanelAltStock.Name = "mPanelAltStock";
            this.mPanelAltStock.Size = new System.Drawing.Size(307, 24);
            this.mPanelAltStock.TabIndex = 1;
            // 
            // mChkAltStock
            // 
            this.mChkAltStock.Caption = LocalizationResources.ExportParams_AltStockNo;
            this.mChkAltStock.Location = new System.Drawing.Point(20, 3);
            this.mChkAltStock.Name = "mChkAltStock";
            this.mChkAltStock.Size = new System.Drawing.Size(250, 17);
            this.mChkAltStock.TabIndex = 0;
            // 
            // mPanelSummary
            // 
            this.mPanelSummary.Controls.Add(this.mChkSummaryReport);
            this.mPanelSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSummary.Location = new System.Drawing.Point(0, 0);
            this.mPanelSummary.Name = "mPanelSummary";
            this.mPanelSummary.Size = new System.Drawing.Size(307, 24);
            this.mPanelSummary.TabIndex = 0;
            // 
            // mChkSummaryReport
            // 
            this.mChkSummaryReport.Caption = LocalizationResources.ExportParams_SummaryReport;
            this.mChkSummaryReport.Location = new System.Drawing.Point(20, 3);
            this.mChkSummaryReport.Name = "mChkSummaryReport";
            this.mChkSummaryReport.Size = new System.Drawing.Size(250, 17);
            this.mChkSummaryReport.TabIndex = 0;
            // 
            // mPanelLeft
            // 
            this.mPanelLeft.AutoScroll = true;
            this.mPanelLeft.Controls.Add(this.mPanelVehicleLimit);
            this.mPanelLeft.Controls.Add(this.mPanelHideFeatures);
            this.mPanelLeft.Controls.Add(this.mPanelIncludeInProgress);
            this.mPanelLeft.Controls.Add(this.mPanelIncludeSpecialPrice);
            this.mPanelLeft.Controls.Add(this.mPanelIgnoreSold);
            this.mPanelLeft.Controls.Add(this.mPanelAltMachines);
            this.mPanelLeft.Controls.Add(this.mPanelVin);
            this.mPanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.mPanelLeft.Location = new System.Drawing.Point(0, 0);
            this.mPanelLeft.Name = "_panelButtons";
            this.mPanelLeft.Size = new System.Drawing.Size(275, 379);
            this.mPanelLeft.TabIndex = 10;
            // 
            // mPanelVehicleLimit
            // 
            this.mPanelVehicleLimit.Controls.Add(this.mTxtVehicleLimit);
            this.mPanelVehicleLimit.Controls.Add(this.mLblVehicleLimit);
            this.mPanelVehicleLimit.Controls.Add(this.mChkVehicleLimit);
            this.mPanelVehicleLimit.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelVehicleLimit.Location = new System.Drawing.Point(0, 144);
            this.mPanelVehicleLimit.Name = "mPanelVehicleLimit";
            this.mPanelVehicleLimit.Size = new System.Drawing.Size(275, 24);
            this.mPanelVehicleLimit.TabIndex = 6;
            // 
            // mTxtVehicleLimit
            // 
            this.mTxtVehicleLimit.BlankValue = 0;
            this.mTxtVehicleLimit.Caption = LocalizationResources.ExportParams_NumberCaption;
            this.mTxtVehicleLimit.CaptionWidth = 16;
            this.mTxtVehicleLimit.Location = new System.Drawing.Point(169, 1);
            this.mTxtVehicleLimit.Name = "mTxtVehicleLimit";
            this.mTxtVehicleLimit.Precision = 0;
            this.mTxtVehicleLimit.ShowCaption = false;
            this.mTxtVehicleLimit.Size = new System.Drawing.Size(31, 20);
            this.mTxtVehicleLimit.TabIndex = 1;
            this.mTxtVehicleLimit.TextBoxHeight = 20;
            // 
            // mLblVehicleLimit
            // 
            this.mLblVehicleLimit.Caption = LocalizationResources.ExportParams_Vehicles;
            this.mLblVehicleLimit.ImageSize = new System.Drawing.Size(0, 0);
            this.mLblVehicleLimit.Location = new System.Drawing.Point(202, 3);
            this.mLblVehicleLimit.Name = "mLblVehicleLimit";
            this.mLblVehicleLimit.Size = new System.Drawing.Size(50, 17);
            this.mLblVehicleLimit.TabIndex = 2;
            this.mLblVehicleLimit.TabStop = false;
            // 
            // mChkVehicleLimit
            // 
            this.mChkVehicleLimit.Caption = LocalizationResources.ExportParams_VehicleLimit;
            this.mChkVehicleLimit.Location = new System.Drawing.Point(20, 3);
            this.mChkVehicleLimit.Name = "mChkVehicleLimit";
            this.mChkVehicleLimit.Size = new System.Drawing.Size(180, 17);
            this.mChkVehicleLimit.TabIndex = 0;
            this.mChkVehicleLimit.ValueChanged += new System.EventHandler(this.mChkVehicleLimit_ValueChanged);
            // 
            // mPanelHideFeatures
            // 
            this.mPanelHideFeatures.Controls.Add(this.mChkHideFeatures);
            this.mPanelHideFeatures.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelHideFeatures.Location = new System.Drawing.Point(0, 120);
            this.mPanelHideFeatures.Name = "mPanelHideFeatures";
            this.mPanelHideFeatures.Size = new System.Drawing.Size(275, 24);
            this.mPanelHideFeatures.TabIndex = 5;
            // 
            // mChkHideFeatures
            // 
            this.mChkHideFeatures.Caption = LocalizationResources.ExportParams_HideFeatures;
            this.mChkHideFeatures.Location = new System.Drawing.Point(20, 3);
            this.mChkHideFeatures.Name = "mChkHideFeatures";
            this.mChkHideFeatures.Size = new System.Drawing.Size(250, 17);
            this.mChkHideFeatures.TabIndex = 0;
            // 
            // mPanelIncludeInProgress
            // 
            this.mPanelIncludeInProgress.Controls.Add(this.mChkIncludeInProgress);
            this.mPanelIncludeInProgress.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelIncludeInProgress.Location = new System.Drawing.Point(0, 96);
            this.mPanelIncludeInProgress.Name = "mPanelIncludeInProgress";
            this.mPanelIncludeInProgress.Size = new System.Drawing.Size(275, 24);
            this.mPanelIncludeInProgress.TabIndex = 4;
            // 
            // mChkIncludeInProgress
            // 
            this.mChkIncludeInProgress.Caption = LocalizationResources.ExportParams_IncludeInProgressSales;
            this.mChkIncludeInProgress.Location = new System.Drawing.Point(20, 3);
            this.mChkIncludeInProgress.Name = "mChkIncludeInProgress";
            this.mChkIncludeInProgress.Size = new System.Drawing.Size(250, 17);
            this.mChkIncludeInProgress.TabIndex = 0;
            // 
            // mPanelIncludeSpecialPrice
            // 
            this.mPanelIncludeSpecialPrice.Controls.Add(this.mChkIncludeSpecialPrice);
            this.mPanelIncludeSpecialPrice.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelIncludeSpecialPrice.Location = new System.Drawing.Point(0, 72);
            this.mPanelIncludeSpecialPrice.Name = "mPanelIncludeSpecialPrice";
            this.mPanelIncludeSpecialPrice.Size = new System.Drawing.Size(275, 24);
            this.mPanelIncludeSpecialPrice.TabIndex = 3;
            // 
            // mChkIncludeSpecialPrice
            // 
            this.mChkIncludeSpecialPrice.Caption = LocalizationResources.ExportParams_IncludeSpecialPrice;
            this.mChkIncludeSpecialPrice.Location = new System.Drawing.Point(20, 3);
            this.mChkIncludeSpecialPrice.Name = "mChkIncludeSpecialPrice";
            this.mChkIncludeSpecialPrice.Size = new System.Drawing.Size(250, 17);
            this.mChkIncludeSpecialPrice.TabIndex = 0;
            // 
            // mPanelIgnoreSold
            // 
            this.mPanelIgnoreSold.Controls.Add(this.mTxtSoldVeh);
            this.mPanelIgnoreSold.Controls.Add(this.mLblSoldVeh);
            this.mPanelIgnoreSold.Controls.Add(this.mChkSoldVeh);
            this.mPanelIgnoreSold.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelIgnoreSold.Location = new System.Drawing.Point(0, 48);
            this.mPanelIgnoreSold.Name = "mPanelIgnoreSold";
            this.mPanelIgnoreSold.Size = new System.Drawing.Size(275, 24);
            this.mPanelIgnoreSold.TabIndex = 2;
            // 
            // mTxtSoldVeh
            // 
            this.mTxtSoldVeh.BlankValue = 0;
            this.mTxtSoldVeh.Caption = LocalizationResources.ExportParams_NumberCaption;
            this.mTxtSoldVeh.CaptionWidth = 16;
            this.mTxtSoldVeh.Location = new System.Drawing.Point(197, 1);
            this.mTxtSoldVeh.Name = "mTxtSoldVeh";
            this.mTxtSoldVeh.Precision = 0;
            this.mTxtSoldVeh.ShowCaption = false;
            this.mTxtSoldVeh.Size = new System.Drawing.Size(31, 20);
            this.mTxtSoldVeh.TabIndex = 1;
            this.mTxtSoldVeh.TextBoxHeight = 20;
            // 
            // mLblSoldVeh
            // 
            this.mLblSoldVeh.Caption = LocalizationResources.ExportParams_Days;
            this.mLblSoldVeh.ImageSize = new System.Drawing.Size(0, 0);
            this.mLblSoldVeh.Location = new System.Drawing.Point(230, 3);
            this.mLblSoldVeh.Name = "mLblSoldVeh";
            this.mLblSoldVeh.Size = new System.Drawing.Size(30, 17);
            this.mLblSoldVeh.TabIndex = 2;
            this.mLblSoldVeh.TabStop = false;
            // 
            // mChkSoldVeh
            // 
            this.mChkSoldVeh.Caption = LocalizationResources.ExportParams_IncludeSoldVehicles;
            this.mChkSoldVeh.Location = new System.Drawing.Point(20, 3);
            this.mChkSoldVeh.Name = "mChkSoldVeh";
            this.mChkSoldVeh.Size = new System.Drawing.Size(180, 17);
            this.mChkSoldVeh.TabIndex = 0;
            this.mChkSoldVeh.ValueChanged += new System.EventHandler(this.mChkSoldVeh_ValueChanged);
            // 
            // mPanelAltMachines
            // 
            this.mPanelAltMachines.Controls.Add(this.mChkAltMachine);
            this.mPanelAltMachines.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelAltMachines.Location = new System.Drawing.Point(0, 24);
            this.mPanelAltMachines.Name = "mPanelAltMachines";
            this.mPanelAltMachines.Size = new System.Drawing.Size(275, 24);
            this.mPanelAltMachines.TabIndex = 1;
            // 
            // mChkAltMachine
            // 
            this.mChkAltMachine.Caption = LocalizationResources.ExportParams_AltMachine;
            this.mChkAltMachine.Location = new System.Drawing.Point(20, 3);
            this.mChkAltMachine.Name = "mChkAltMachine";
            this.mChkAltMachine.Size = new System.Drawing.Size(250, 17);
            this.mChkAltMachine.TabIndex = 0;
            // 
            // mPanelVin
            // 
            this.mPanelVin.Controls.Add(this.mChkVin);
            this.mPanelVin.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelVin.Location = new System.Drawing.Point(0, 0);
            this.mPanelVin.Name = "mPanelVin";
            this.mPanelVin.Size = new System.Drawing.Size(275, 24);
            this.mPanelVin.TabIndex = 0;
            // 
            // mChkVin
            // 
            this.mChkVin.Caption = LocalizationResources.ExportParams_Vin;
            this.mChkVin.Location = new System.Drawing.Point(20, 3);
            this.mChkVin.Name = "mChkVin";
            this.mChkVin.Size = new System.Drawing.Size(250, 17);
            this.mChkVin.TabIndex = 0;
            // 
            // mPanelSpacer
            // 
            this.mPanelSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.mPanelSpacer.Location = new System.Drawing.Point(3, 16);
            this.mPanelSpacer.Name = "mPanelSpacer";
            this.mPanelSpacer.Size = new System.Drawing.Size(582, 11);
            this.mPanelSpacer.TabIndex = 12;
            // 
            // ExportParamAdminOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mGroupBox);
            this.Name = "ExportParamAdminOptions";
            this.Size = new System.Drawing.Size(588, 409);
            this.mGroupBox.ResumeLayout(false);
            this.mPanelMain.ResumeLayout(false);
            this.mPanelRight.ResumeLayout(false);
            this.mPanelAdditionalDescription.ResumeLayout(false);
            this.mPanelScripting.ResumeLayout(false);
            this.mPanelHideTagline.ResumeLayout(false);
            this.mPanelFtpVehicleUriFormat.ResumeLayout(false);
            this.mPanelFtpCompletionUri.ResumeLayout(false);
            this.mPanelIncludeVehiclePhotos.ResumeLayout(false);
            this.mPanelWatermarks.ResumeLayout(false);
            this.mPanelAltStock.ResumeLayout(false);
            this.mPanelSummary.ResumeLayout(false);
            this.mPanelLeft.ResumeLayout(false);
            this.mPanelVehicleLimit.ResumeLayout(false);
            this.mPanelHideFeatures.ResumeLayout(false);
            this.mPanelIncludeInProgress.ResumeLayout(false);
            this.mPanelIncludeSpecialPrice.ResumeLayout(false);
            this.mPanelIgnoreSold.ResumeLayout(false);
            this.mPanelAltMachines.ResumeLayout(false);
            this.mPanelVin.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the spec the dialog buttons edit; Bind sets it, and assigning it directly also
        /// makes the buttons work.
        /// </summary>
        public DOExportSpec CurrentExportSpec
        {
            get { return _exportSpec; }
            set { _exportSpec = value; }
        }

        /// <summary>
        /// When dataObject is null or not a DOExportSpec, no control is touched, but the scripting
        /// button's enabled state is still set.
        /// </summary>
        public override void Bind(DOBase dataObject)
        {
            DOExportSpec objectToEdit = dataObject as DOExportSpec;

            if (objectToEdit != null)
            {
                CurrentExportSpec = objectToEdit;
                mChkVin.Value = objectToEdit.ExportFlagsCIN;
                mChkSummaryReport.Value = objectToEdit.ExportFlagsSummarySheet;
                mChkAltMachine.Value = objectToEdit.ExportFlagsAltVariant;
                mChkAltStock.Value = objectToEdit.ExportFlagsAltStockNo;
                // The spec stores Ignore flags while the checkboxes ask whether to include, so
                // each is negated here and again in Fill.
                mChkIncludeOverlays.Value = !objectToEdit.ExportFlagsIgnoreOverlays;
                mChkIncludeVehiclePhotos.Value = !objectToEdit.ExportFlagsIgnorePosters;
                mChkIncludeSpecialPrice.Value = !objectToEdit.ExportFlagsIgnoreSpecialPrice;
                // Zero or less means the option is off: ExportVehSold 14 shows the box ticked with
                // 14, while ExportVehSold 0 shows it unticked with 0.
                if (objectToEdit.ExportVehSold > 0)
                {
                    mChkSoldVeh.Value = true;
                    mTxtSoldVeh.Value = objectToEdit.ExportVehSold;
                }
                else
                {
                    mChkSoldVeh.Value = false;
                    mTxtSoldVeh.Value = decimal.Zero;
                }
                mTxtCompletionUri.Value = objectToEdit.PersistTypeFTPCompletionUri;
                mTxtVehicleUriFormat.Value = objectToEdit.PersistTypeFTPVehicleUriFormat;
                mChkHideFeatures.Value = objectToEdit.ExportFlagsHideFeatures;
                mChkHideTagline.Value = objectToEdit.ExportFlagsHideTagline;
                mChkIncludeInProgress.Value = objectToEdit.ExportFlagsIncludeInProgressSales;
                // Same zero-means-off rule as the sold-vehicle days.
                if (objectToEdit.ExportVehLimit> 0)
                {
                    mChkVehicleLimit.Value = true;
                    mTxtVehicleLimit.Value = objectToEdit.ExportVehLimit;
                }
                else
                {
                    mChkVehicleLimit.Value = false;
                    mTxtVehicleLimit.Value = decimal.Zero;
                }
                // Row visibility depends on ExtenKey and SpecProvider, and each check below only
                // hides rows, so a row shows only if no check hides it. For example, Trucktrader
                // hides alt stock, sold, completion URI, URI format, hide features and vehicle
                // limit but keeps tagline and photos; FTP hides tagline and completion URI but
                // keeps URI format, hide features, photos and vehicle limit.
                if (objectToEdit.ExtenKey == ExtenSpecKey.Trucktrader)
                {
                    mPanelAltStock.Visible = false;
                    mPanelIgnoreSold.Visible = false;
                    mPanelFtpCompletionUri.Visible = false;
                }
                else
                {
                    mPanelHideTagline.Visible = false;
                }
                if (objectToEdit.ExtenKey == ExtenSpecKey.FTP)
                {
                    mPanelFtpCompletionUri.Visible = false;
                }
                else
                {
                    mPanelFtpVehicleUriFormat.Visible = false;
                    mPanelHideFeatures.Visible = false;
                }
                // The photos row stays only for Trucktrader, FTP and LTrackProspectAPI.
                if (objectToEdit.ExtenKey != ExtenSpecKey.Trucktrader && objectToEdit.ExtenKey != ExtenSpecKey.FTP && objectToEdit.ExtenKey != ExtenSpecKey.LTrackProspectAPI)
                {
                    mPanelIncludeVehiclePhotos.Visible = false;
                }
                // The vehicle-limit row stays only for FTP, LightspeedWebApi and
                // LTrackProspectAPI.
                if (objectToEdit.ExtenKey != ExtenSpecKey.FTP && objectToEdit.ExtenKey != ExtenSpecKey.LightspeedWebApi && objectToEdit.ExtenKey != ExtenSpecKey.LTrackProspectAPI)
                {
                    mPanelVehicleLimit.Visible = false;
                }
                if ( objectToEdit.ExtenKey == ExtenSpecKey.MachineSearchWebAPI )
                {
                    mPanelVin.Visible = false;
                    mPanelSummary.Visible = false;
                    mPanelAltMachines.Visible = false;
                    mPanelAltStock.Visible = false;
                    mPanelIgnoreSold.Visible = false;
                    mPanelIncludeSpecialPrice.Visible = false;
                    mPanelFtpCompletionUri.Visible = false;
                }
                else if (objectToEdit.ExtenKey == ExtenSpecKey.AdsWebAPI)
                {
                    mPanelVin.Visible = false;
                    mPanelSummary.Visible = false;
                    mPanelAltStock.Visible = false;
                    mPanelFtpCompletionUri.Visible = false;
                    mPanelIgnoreSold.Visible = false;
                }
                // This provider hides the completion URI row whatever the ExtenKey is.
                if (objectToEdit.SpecProvider.Member == (int)ExportSpecProvider.Spec_CHISummary)
                {
                    mPanelFtpCompletionUri.Visible = false;
                }
                if (objectToEdit.ExtenKey == ExtenSpecKey.LTrackProspectAPI)
                {
                    mPanelFtpCompletionUri.Visible = false;
                }
                // Runs after the checkboxes are set, so each number box ends up enabled exactly
                // when its checkbox is ticked.
                UpdateFormState();
            }

            // Sits outside the type check, so it also runs when dataObject is not a DOExportSpec.
            mBtnScripting.Enabled = GetIsCustomScriptEnabled();
        }
        /// <summary>
        /// Writes every control back even when its row is hidden, so hidden rows keep the values
        /// Bind loaded. Does nothing if dataObject is not a DOExportSpec.
        /// </summary>
        public override void Fill(DOBase dataObject)
        {
            DOExportSpec objectToFill = dataObject as DOExportSpec;
            if (objectToFill != null)
            {
                objectToFill.ExportFlagsCIN = mChkVin.Value;
                objectToFill.ExportFlagsSummarySheet = mChkSummaryReport.Value;
                objectToFill.ExportFlagsAltVariant = mChkAltMachine.Value;
                objectToFill.ExportFlagsAltStockNo = mChkAltStock.Value;
                objectToFill.ExportFlagsIgnoreOverlays = !mChkIncludeOverlays.Value;
                objectToFill.ExportFlagsIgnorePosters = !mChkIncludeVehiclePhotos.Value;
                objectToFill.ExportFlagsIgnoreSpecialPrice = !mChkIncludeSpecialPrice.Value;
                // A value is stored only when the box is ticked and above zero; otherwise 0 is
                // stored, which Bind reads as off. A ticked box with 0 saves 0 and comes back
                // unticked, and an unticked box with 30 also saves 0. The int cast drops any
                // fraction.
                if (mChkSoldVeh.Value && (mTxtSoldVeh.Value >decimal.Zero))
                {
                    objectToFill.ExportVehSold = (int)mTxtSoldVeh.Value;
                }
                else
                {
                    objectToFill.ExportVehSold = 0;
                }
                objectToFill.PersistTypeFTPCompletionUri = mTxtCompletionUri.Value;
                objectToFill.PersistTypeFTPVehicleUriFormat = mTxtVehicleUriFormat.Value;
                objectToFill.ExportFlagsHideFeatures = mChkHideFeatures.Value;
                objectToFill.ExportFlagsHideTagline = mChkHideTagline.Value;
                objectToFill.ExportFlagsIncludeInProgressSales = mChkIncludeInProgress.Value;
                // Same rule and cast as the sold-vehicle days.
                if (mChkVehicleLimit.Value && (mTxtVehicleLimit.Value> decimal.Zero))
                {
                    objectToFill.ExportVehLimit = (int)mTxtVehicleLimit.Value;
                }
                else
                {
                    objectToFill.ExportVehLimit = 0;
                }
            }
        }
        /// <summary>
        /// Enables or disables the days box whenever this checkbox changes.
        /// </summary>
        private void mChkSoldVeh_ValueChanged(object sender, EventArgs e)
        {
            UpdateFormState();
        }

        private void mChkVehicleLimit_ValueChanged(object sender, EventArgs e)
        {
            UpdateFormState();
        }

        /// <summary>
        /// Keeps each number box enabled only while its checkbox is ticked; both ValueChanged
        /// handlers and the end of Bind call it.
        /// </summary>
        private void UpdateFormState()
        {
            mTxtSoldVeh.Enabled = mChkSoldVeh.Value;
            mTxtVehicleLimit.Enabled = mChkVehicleLimit.Value;
        }

        /// <summary>
        /// Edits the post-select vehicles script in a modal text dialog. On OK the text goes
        /// straight onto CurrentExportSpec rather than through Fill, so it does not depend on a
        /// later Fill call.
        /// </summary>
        private void mBtnScripting_Click(object sender, EventArgs e)
        {
            if (CurrentExportSpec != null)
            {
                CustomTextDialog formScript = new CustomTextDialog(LocalizationResources.ExportSpec_Form, LocalizationResources.ExportParams_ExportScriptPostSelectVehicles, CurrentExportSpec.PersistExportScriptPostSelectVehicles);
                formScript.Size = new Size(600, 400);
                DialogResult dr = formScript.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    CurrentExportSpec.PersistExportScriptPostSelectVehicles = formScript.TextValue;
                }
                // ShowDialog does not dispose the form when it closes, so it is disposed here.
                formScript.Dispose();
            }
        }

        /// <summary>
        /// Same flow as the scripting button, but it edits PersistExportAdditionalDescription
        /// instead.
        /// </summary>
        private void mBtnBtnAdditionalDescription_Click(object sender, EventArgs e)
        {
            if (CurrentExportSpec != null)
            {
                CustomTextDialog formScript = new CustomTextDialog(LocalizationResources.ExportParams_ExportScriptsAdditionalDescription, LocalizationResources.ExportParams_DynamicMessageAvailablePlaceholders, CurrentExportSpec.PersistExportAdditionalDescription);
                formScript.Size = new Size(600, 400);
                DialogResult dr = formScript.ShowDialog(this);
                if (dr == DialogResult.OK)
                {
                    CurrentExportSpec.PersistExportAdditionalDescription = formScript.TextValue;
                }
                formScript.Dispose();
            }
        }
    }
}
