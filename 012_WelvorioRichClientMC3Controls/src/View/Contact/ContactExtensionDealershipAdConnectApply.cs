/*
 * Shows a dealership contact's ad demographics and its Google and Facebook advertising settings,
 * and records which of those settings the user ticks to apply. Bind takes the data object, loads
 * lookup lists from the business facades, and fills the combo boxes, the decimal boxes and two
 * caption labels. The value controls are created disabled, and nothing here enables them. Fill
 * writes back only a flags value, AdConnectConfigSettings, built from the checkbox beside each
 * setting; it does not copy values back. For each network, the request status and publish
 * checkboxes are kept in step through their ValueChanged handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// View where user can apply to AdConnect.
    /// </summary>
    public class ContactExtensionDealershipAdConnectApply : AppViewBase
    {
        #region Fields

        /// <summary>
        /// Designer-created controls. Most settings rows pair a value control at x 210 with a
        /// checkbox at x 416, and demographic rows add a mode combo box at x 482 and a mode
        /// checkbox at x 608; Fill reads only the checkboxes.
        /// </summary>
        private AppGroupBox appGroupBoxHeader;
        private AppLabel appAdMetaLabelInterestsCsv;
        private AppLabel appAdMetaLabelLocationsCsv;
        private AppLabel appAdMetaLabelInterests;
        private AppLabel appAdMetaLabelAgeGroup;
        private AppLabel appAdMetaLabelGender;
        private PictureBox pictureBoxHeader;
        private AppLabel appAdMetaLabelLocations;
        private AppGroupBox appGroupBoxGoog;
        private PictureBox pictureBoxGoog;
        private AppLabel appAdMetaLabelGoogStatus;
        private AppGroupBox appGroupBoxFB;
        private PictureBox pictureBoxFB;
        private AppLabel appAdMetaLabelGoogCPC;
        private AppLabel appAdMetaLabelGoogBudget;
        private AppComboBox appAdMetaComboBoxGender;
        private AppComboBox appAdMetaComboBoxAgeGroup;
        private AppComboBox appAdMetaComboBoxGoogRequestStatus;
        private AppDecimalBox appAdMetaDecimalBoxGoogBudget;
        private AppDecimalBox appAdMetaDecimalBoxGoogCPC;
        private AppDecimalBox appAdMetaDecimalBoxFBCPC;
        private AppDecimalBox appAdMetaDecimalBoxFBBudget;
        private AppComboBox appAdMetaComboBoxFBRequestStatus;
        private AppLabel appAdMetaLabelFBCPC;
        private AppLabel appAdMetaLabelFBBudget;
        private AppLabel appAdMetaLabelFBStatus;
        private AppComboBox appAdMetaComboBoxLocationsMode;
        private AppComboBox appAdMetaComboBoxInterestsMode;
        private AppComboBox appAdMetaComboBoxAgeGroupMode;
        private AppComboBox appAdMetaComboBoxGenderMode;
        private AppLabel appAdMetaLabelGoogBudgetUnit;
        private AppLabel appAdMetaLabelGoogCPCUnit;
        private AppLabel appAdMetaLabelFBCPCUnit;
        private AppLabel appAdMetaLabelFBBudgetUnit;
        private AppCheckBox appAdMetaCheckBoxGender;
        private AppCheckBox appAdMetaCheckBoxInterestsMode;
        private AppCheckBox appAdMetaCheckBoxAgeGroupMode;
        private AppCheckBox appAdMetaCheckBoxGenderMode;
        private AppCheckBox appAdMetaCheckBoxLocationsMode;
        private AppCheckBox appAdMetaCheckBoxAgeGroup;
        private AppCheckBox appAdMetaCheckBoxGoogCPC;
        private AppCheckBox appAdMetaCheckBoxGoogBudget;
        private AppCheckBox appAdMetaCheckBoxGoogRequestStatus;
        private AppCheckBox appAdMetaCheckBoxFBCPC;
        private AppCheckBox appAdMetaCheckBoxFBBudget;
        private AppCheckBox appAdMetaCheckBoxFBRequestStatus;
        private AppCheckBox appAdMetaCheckBoxInterests;
        private AppCheckBox appAdMetaCheckBoxLocations;
        private AppComboBox appAdMetaComboBoxGoogAgedStockType;
        private AppComboBox appAdMetaComboBoxGoogPublishVehicleMode;
        private AppLabel appAdMetaLabelGoogPublish;
        private AppComboBox appAdMetaComboBoxFBAgedStockType;
        private AppComboBox appAdMetaComboBoxFBPublishVehicleMode;
        private AppLabel appAdMetaLabelFBPublish;
        private AppCheckBox appAdMetaCheckBoxGoogPublish;
        private AppCheckBox appAdMetaCheckBoxFBPublish;
        
        /// <summary>
        /// Dispose releases this container when it is not null. InitializeComponent does not assign
        /// it, so Dispose's null check skips it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Holds the object last accepted by Bind and stays null until then.
        /// DetermineLocationsCaption and BindAdDemoInterestsCaption read its CSV arrays through
        /// MyDO.
        /// </summary>
        private DOContactExtDealership _contactExtDealership;

        #endregion

        #region Constructors

        /// <summary>
        /// Instantiates a new instance of the <see cref="ContactExtensionDealershipAdConnectApply"/> class.
        /// </summary>
        public ContactExtensionDealershipAdConnectApply()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Private accessor over _contactExtDealership, set only by Bind.
        /// </summary>
        private DOContactExtDealership MyDO
        {
            get { return _contactExtDealership; }
            set { _contactExtDealership = value; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, no managed objects are touched and only the base class
            // cleans up.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three group boxes inside SuspendLayout/BeginInit pairs so that layout runs once
        /// at the end. The Facebook box is added first, then Google, then the header. The header
        /// and Google boxes dock Top and Facebook fills the rest, which matches the set locations:
        /// the header sits at y 0 with height 178, Google at 178 with height 113, and Facebook at
        /// 291 with height 114, reaching the control's 405 height.
        /// </summary>
        private void InitializeComponent()
        {
            this.appGroupBoxHeader = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appAdMetaCheckBoxInterests = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxLocations = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxInterestsMode = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxAgeGroupMode = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxGenderMode = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxLocationsMode = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxAgeGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxGender = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaComboBoxInterestsMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaComboBoxAgeGroupMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaComboBoxGenderMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaComboBoxLocationsMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaComboBoxAgeGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaComboBoxGender = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaLabelInterestsCsv = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaLabelLocationsCsv = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaLabelInterests = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaLabelAgeGroup = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaLabelGender = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pictureBoxHeader = new System.Windows.Forms.PictureBox();
            this.appAdMetaLabelLocations = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appGroupBoxGoog = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appAdMetaCheckBoxGoogPublish = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaComboBoxGoogAgedStockType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaComboBoxGoogPublishVehicleMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaLabelGoogPublish = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaCheckBoxGoogCPC = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxGoogBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxGoogRequestStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaLabelGoogCPCUnit = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaLabelGoogBudgetUnit = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaDecimalBoxGoogCPC = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appAdMetaDecimalBoxGoogBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appAdMetaComboBoxGoogRequestStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaLabelGoogCPC = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaLabelGoogBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pictureBoxGoog = new System.Windows.Forms.PictureBox();
            this.appAdMetaLabelGoogStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appGroupBoxFB = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appAdMetaCheckBoxFBPublish = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaComboBoxFBAgedStockType = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaComboBoxFBPublishVehicleMode = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaLabelFBPublish = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaCheckBoxFBCPC = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxFBBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaCheckBoxFBRequestStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appAdMetaLabelFBCPCUnit = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaLabelFBBudgetUnit = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaDecimalBoxFBCPC = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appAdMetaDecimalBoxFBBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appAdMetaComboBoxFBRequestStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appAdMetaLabelFBCPC = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaLabelFBBudget = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.appAdMetaLabelFBStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pictureBoxFB = new System.Windows.Forms.PictureBox();
            this.appGroupBoxHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).BeginInit();
            this.appGroupBoxGoog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGoog)).BeginInit();
            this.appGroupBoxFB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFB)).BeginInit();
            this.SuspendLayout();
            // 
            // appGroupBoxHeader
            // 
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaCheckBoxInterests);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaCheckBoxLocations);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaCheckBoxInterestsMode);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaCheckBoxAgeGroupMode);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaCheckBoxGenderMode);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaCheckBoxLocationsMode);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaCheckBoxAgeGroup);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaCheckBoxGender);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaComboBoxInterestsMode);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaComboBoxAgeGroupMode);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaComboBoxGenderMode);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaComboBoxLocationsMode);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaComboBoxAgeGroup);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaComboBoxGender);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaLabelInterestsCsv);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaLabelLocationsCsv);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaLabelInterests);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaLabelAgeGroup);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaLabelGender);
            this.appGroupBoxHeader.Controls.Add(this.pictureBoxHeader);
            this.appGroupBoxHeader.Controls.Add(this.appAdMetaLabelLocations);
            this.appGroupBoxHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.appGroupBoxHeader.Location = new System.Drawing.Point(0, 0);
            this.appGroupBoxHeader.Name = "appGroupBoxHeader";
            this.appGroupBoxHeader.Size = new System.Drawing.Size(790, 178);
            this.appGroupBoxHeader.TabIndex = 0;
            this.appGroupBoxHeader.TabStop = false;
            this.appGroupBoxHeader.Text = "<Caption>";
            // 
            // appAdMetaCheckBoxInterests
            // 
            this.appAdMetaCheckBoxInterests.Caption = "<Caption>";
            this.appAdMetaCheckBoxInterests.Location = new System.Drawing.Point(416, 123);
            this.appAdMetaCheckBoxInterests.Name = "appAdMetaCheckBoxInterests";
            this.appAdMetaCheckBoxInterests.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxInterests.TabIndex = 17;
            // 
            // appAdMetaCheckBoxLocations
            // 
            this.appAdMetaCheckBoxLocations.Caption = "<Caption>";
            this.appAdMetaCheckBoxLocations.Location = new System.Drawing.Point(416, 24);
            this.appAdMetaCheckBoxLocations.Name = "appAdMetaCheckBoxLocations";
            this.appAdMetaCheckBoxLocations.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxLocations.TabIndex = 2;
            // 
            // appAdMetaCheckBoxInterestsMode
            // 
            this.appAdMetaCheckBoxInterestsMode.Caption = "<Caption>";
            this.appAdMetaCheckBoxInterestsMode.Location = new System.Drawing.Point(608, 123);
            this.appAdMetaCheckBoxInterestsMode.Name = "appAdMetaCheckBoxInterestsMode";
            this.appAdMetaCheckBoxInterestsMode.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxInterestsMode.TabIndex = 19;
            // 
            // appAdMetaCheckBoxAgeGroupMode
            // 
            this.appAdMetaCheckBoxAgeGroupMode.Caption = "<Caption>";
            this.appAdMetaCheckBoxAgeGroupMode.Location = new System.Drawing.Point(608, 99);
            this.appAdMetaCheckBoxAgeGroupMode.Name = "appAdMetaCheckBoxAgeGroupMode";
            this.appAdMetaCheckBoxAgeGroupMode.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxAgeGroupMode.TabIndex = 14;
            // 
            // appAdMetaCheckBoxGenderMode
            // 
            this.appAdMetaCheckBoxGenderMode.Caption = "<Caption>";
            this.appAdMetaCheckBoxGenderMode.Location = new System.Drawing.Point(608, 75);
            this.appAdMetaCheckBoxGenderMode.Name = "appAdMetaCheckBoxGenderMode";
            this.appAdMetaCheckBoxGenderMode.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxGenderMode.TabIndex = 9;
            // 
            // appAdMetaCheckBoxLocationsMode
            // 
            this.appAdMetaCheckBoxLocationsMode.Caption = "<Caption>";
            this.appAdMetaCheckBoxLocationsMode.Location = new System.Drawing.Point(608, 24);
            this.appAdMetaCheckBoxLocationsMode.Name = "appAdMetaCheckBoxLocationsMode";
            this.appAdMetaCheckBoxLocationsMode.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxLocationsMode.TabIndex = 4;
            // 
            // appAdMetaCheckBoxAgeGroup
            // 
            this.appAdMetaCheckBoxAgeGroup.Caption = "<Caption>";
            this.appAdMetaCheckBoxAgeGroup.Location = new System.Drawing.Point(416, 99);
            this.appAdMetaCheckBoxAgeGroup.Name = "appAdMetaCheckBoxAgeGroup";
            this.appAdMetaCheckBoxAgeGroup.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxAgeGroup.TabIndex = 12;
            // 
            // appAdMetaCheckBoxGender
            // 
            this.appAdMetaCheckBoxGender.Caption = "<Caption>";
            this.appAdMetaCheckBoxGender.Location = new System.Drawing.Point(416, 75);
            this.appAdMetaCheckBoxGender.Name = "appAdMetaCheckBoxGender";
            this.appAdMetaCheckBoxGender.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxGender.TabIndex = 7;
            // 
            // appAdMetaComboBoxInterestsMode
            // 
            this.appAdMetaComboBoxInterestsMode.Caption = "<Caption>";
            this.appAdMetaComboBoxInterestsMode.Enabled = false;
            this.appAdMetaComboBoxInterestsMode.Location = new System.Drawing.Point(482, 121);
            this.appAdMetaComboBoxInterestsMode.Name = "appAdMetaComboBoxInterestsMode";
            this.appAdMetaComboBoxInterestsMode.ShowCaption = false;
            this.appAdMetaComboBoxInterestsMode.Size = new System.Drawing.Size(120, 22);
            this.appAdMetaComboBoxInterestsMode.TabIndex = 18;
            // 
            // appAdMetaComboBoxAgeGroupMode
            // 
            this.appAdMetaComboBoxAgeGroupMode.Caption = "<Caption>";
            this.appAdMetaComboBoxAgeGroupMode.Enabled = false;
            this.appAdMetaComboBoxAgeGroupMode.Location = new System.Drawing.Point(482, 97);
            this.appAdMetaComboBoxAgeGroupMode.Name = "appAdMetaComboBoxAgeGroupMode";
            this.appAdMetaComboBoxAgeGroupMode.ShowCaption = false;
            this.appAdMetaComboBoxAgeGroupMode.Size = new System.Drawing.Size(120, 22);
            this.appAdMetaComboBoxAgeGroupMode.TabIndex = 13;
            // 
            // appAdMetaComboBoxGenderMode
            // 
            this.appAdMetaComboBoxGenderMode.Caption = "<Caption>";
            this.appAdMetaComboBoxGenderMode.Enabled = false;
            this.appAdMetaComboBoxGenderMode.Location = new System.Drawing.Point(482, 73);
            this.appAdMetaComboBoxGenderMode.Name = "appAdMetaComboBoxGenderMode";
            this.appAdMetaComboBoxGenderMode.ShowCaption = false;
            this.appAdMetaComboBoxGenderMode.Size = new System.Drawing.Size(120, 22);
            this.appAdMetaComboBoxGenderMode.TabIndex = 8;
            // 
            // appAdMetaComboBoxLocationsMode
            // 
            this.appAdMetaComboBoxLocationsMode.Caption = "<Caption>";
            this.appAdMetaComboBoxLocationsMode.Enabled = false;
            this.appAdMetaComboBoxLocationsMode.Location = new System.Drawing.Point(482, 22);
            this.appAdMetaComboBoxLocationsMode.Name = "appAdMetaComboBoxLocationsMode";
            this.appAdMetaComboBoxLocationsMode.ShowCaption = false;
            this.appAdMetaComboBoxLocationsMode.Size = new System.Drawing.Size(120, 22);
            this.appAdMetaComboBoxLocationsMode.TabIndex = 3;
            // 
            // appAdMetaComboBoxAgeGroup
            // 
            this.appAdMetaComboBoxAgeGroup.Caption = "<Caption>";
            this.appAdMetaComboBoxAgeGroup.Enabled = false;
            this.appAdMetaComboBoxAgeGroup.Location = new System.Drawing.Point(210, 97);
            this.appAdMetaComboBoxAgeGroup.Name = "appAdMetaComboBoxAgeGroup";
            this.appAdMetaComboBoxAgeGroup.ShowCaption = false;
            this.appAdMetaComboBoxAgeGroup.Size = new System.Drawing.Size(200, 22);
            this.appAdMetaComboBoxAgeGroup.TabIndex = 11;
            // 
            // appAdMetaComboBoxGender
            // 
            this.appAdMetaComboBoxGender.Caption = "<Caption>";
            this.appAdMetaComboBoxGender.Enabled = false;
            this.appAdMetaComboBoxGender.Location = new System.Drawing.Point(210, 73);
            this.appAdMetaComboBoxGender.Name = "appAdMetaComboBoxGender";
            this.appAdMetaComboBoxGender.ShowCaption = false;
            this.appAdMetaComboBoxGender.Size = new System.Drawing.Size(200, 22);
            this.appAdMetaComboBoxGender.TabIndex = 6;
            // 
            // appAdMetaLabelInterestsCsv
            // 
            this.appAdMetaLabelInterestsCsv.Location = new System.Drawing.Point(210, 125);
            this.appAdMetaLabelInterestsCsv.Name = "appAdMetaLabelInterestsCsv";
            this.appAdMetaLabelInterestsCsv.Size = new System.Drawing.Size(200, 46);
            this.appAdMetaLabelInterestsCsv.TabIndex = 16;
            this.appAdMetaLabelInterestsCsv.TabStop = false;
            // 
            // appAdMetaLabelLocationsCsv
            // 
            this.appAdMetaLabelLocationsCsv.Location = new System.Drawing.Point(210, 22);
            this.appAdMetaLabelLocationsCsv.Name = "appAdMetaLabelLocationsCsv";
            this.appAdMetaLabelLocationsCsv.Size = new System.Drawing.Size(200, 46);
            this.appAdMetaLabelLocationsCsv.TabIndex = 1;
            this.appAdMetaLabelLocationsCsv.TabStop = false;
            // 
            // appAdMetaLabelInterests
            // 
            this.appAdMetaLabelInterests.Caption = "<Caption>";
            this.appAdMetaLabelInterests.Location = new System.Drawing.Point(80, 125);
            this.appAdMetaLabelInterests.Name = "appAdMetaLabelInterests";
            this.appAdMetaLabelInterests.Size = new System.Drawing.Size(124, 18);
            this.appAdMetaLabelInterests.TabIndex = 15;
            this.appAdMetaLabelInterests.TabStop = false;
            // 
            // appAdMetaLabelAgeGroup
            // 
            this.appAdMetaLabelAgeGroup.Caption = "<Caption>";
            this.appAdMetaLabelAgeGroup.Location = new System.Drawing.Point(80, 101);
            this.appAdMetaLabelAgeGroup.Name = "appAdMetaLabelAgeGroup";
            this.appAdMetaLabelAgeGroup.Size = new System.Drawing.Size(124, 18);
            this.appAdMetaLabelAgeGroup.TabIndex = 10;
            this.appAdMetaLabelAgeGroup.TabStop = false;
            // 
            // appAdMetaLabelGender
            // 
            this.appAdMetaLabelGender.Caption = "<Caption>";
            this.appAdMetaLabelGender.Location = new System.Drawing.Point(80, 77);
            this.appAdMetaLabelGender.Name = "appAdMetaLabelGender";
            this.appAdMetaLabelGender.Size = new System.Drawing.Size(124, 18);
            this.appAdMetaLabelGender.TabIndex = 5;
            this.appAdMetaLabelGender.TabStop = false;
            // 
            // pictureBoxHeader
            // 
            this.pictureBoxHeader.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ContactExtensionDealershipAdConnectApply_48x;
            this.pictureBoxHeader.Location = new System.Drawing.Point(12, 22);
            this.pictureBoxHeader.Name = "pictureBoxHeader";
            this.pictureBoxHeader.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxHeader.TabIndex = 3;
            this.pictureBoxHeader.TabStop = false;
            // 
            // appAdMetaLabelLocations
            // 
            this.appAdMetaLabelLocations.Caption = "<Caption>";
            this.appAdMetaLabelLocations.Location = new System.Drawing.Point(80, 22);
            this.appAdMetaLabelLocations.Name = "appAdMetaLabelLocations";
            this.appAdMetaLabelLocations.Size = new System.Drawing.Size(124, 18);
            this.appAdMetaLabelLocations.TabIndex = 0;
            this.appAdMetaLabelLocations.TabStop = false;
            // 
            // appGroupBoxGoog
            // 
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaCheckBoxGoogPublish);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaComboBoxGoogAgedStockType);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaComboBoxGoogPublishVehicleMode);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaLabelGoogPublish);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaCheckBoxGoogCPC);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaCheckBoxGoogBudget);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaCheckBoxGoogRequestStatus);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaLabelGoogCPCUnit);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaLabelGoogBudgetUnit);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaDecimalBoxGoogCPC);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaDecimalBoxGoogBudget);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaComboBoxGoogRequestStatus);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaLabelGoogCPC);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaLabelGoogBudget);
            this.appGroupBoxGoog.Controls.Add(this.pictureBoxGoog);
            this.appGroupBoxGoog.Controls.Add(this.appAdMetaLabelGoogStatus);
            this.appGroupBoxGoog.Dock = System.Windows.Forms.DockStyle.Top;
            this.appGroupBoxGoog.Location = new System.Drawing.Point(0, 178);
            this.appGroupBoxGoog.Name = "appGroupBoxGoog";
            this.appGroupBoxGoog.Size = new System.Drawing.Size(790, 113);
            this.appGroupBoxGoog.TabIndex = 1;
            this.appGroupBoxGoog.TabStop = false;
            this.appGroupBoxGoog.Text = "<Caption>";
            // 
            // appAdMetaCheckBoxGoogPublish
            // 
            this.appAdMetaCheckBoxGoogPublish.Caption = "<Caption>";
            this.appAdMetaCheckBoxGoogPublish.Location = new System.Drawing.Point(416, 20);
            this.appAdMetaCheckBoxGoogPublish.Name = "appAdMetaCheckBoxGoogPublish";
            this.appAdMetaCheckBoxGoogPublish.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxGoogPublish.TabIndex = 21;
            this.appAdMetaCheckBoxGoogPublish.ValueChanged += new System.EventHandler(this.AdMetaCheckBoxGoogPublish_ValueChanged);
            // 
            // appAdMetaComboBoxGoogAgedStockType
            // 
            this.appAdMetaComboBoxGoogAgedStockType.Caption = "<Caption>";
            this.appAdMetaComboBoxGoogAgedStockType.Enabled = false;
            this.appAdMetaComboBoxGoogAgedStockType.Location = new System.Drawing.Point(333, 18);
            this.appAdMetaComboBoxGoogAgedStockType.Name = "appAdMetaComboBoxGoogAgedStockType";
            this.appAdMetaComboBoxGoogAgedStockType.ShowCaption = false;
            this.appAdMetaComboBoxGoogAgedStockType.Size = new System.Drawing.Size(77, 22);
            this.appAdMetaComboBoxGoogAgedStockType.TabIndex = 20;
            // 
            // appAdMetaComboBoxGoogPublishVehicleMode
            // 
            this.appAdMetaComboBoxGoogPublishVehicleMode.Caption = "<Caption>";
            this.appAdMetaComboBoxGoogPublishVehicleMode.Enabled = false;
            this.appAdMetaComboBoxGoogPublishVehicleMode.Location = new System.Drawing.Point(210, 18);
            this.appAdMetaComboBoxGoogPublishVehicleMode.Name = "appAdMetaComboBoxGoogPublishVehicleMode";
            this.appAdMetaComboBoxGoogPublishVehicleMode.ShowCaption = false;
            this.appAdMetaComboBoxGoogPublishVehicleMode.Size = new System.Drawing.Size(117, 22);
            this.appAdMetaComboBoxGoogPublishVehicleMode.TabIndex = 19;
            // 
            // appAdMetaLabelGoogPublish
            // 
            this.appAdMetaLabelGoogPublish.Caption = "<Caption>";
            this.appAdMetaLabelGoogPublish.Location = new System.Drawing.Point(80, 22);
            this.appAdMetaLabelGoogPublish.Name = "appAdMetaLabelGoogPublish";
            this.appAdMetaLabelGoogPublish.Size = new System.Drawing.Size(120, 18);
            this.appAdMetaLabelGoogPublish.TabIndex = 18;
            this.appAdMetaLabelGoogPublish.TabStop = false;
            // 
            // appAdMetaCheckBoxGoogCPC
            // 
            this.appAdMetaCheckBoxGoogCPC.Caption = "<Caption>";
            this.appAdMetaCheckBoxGoogCPC.Location = new System.Drawing.Point(416, 91);
            this.appAdMetaCheckBoxGoogCPC.Name = "appAdMetaCheckBoxGoogCPC";
            this.appAdMetaCheckBoxGoogCPC.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxGoogCPC.TabIndex = 10;
            // 
            // appAdMetaCheckBoxGoogBudget
            // 
            this.appAdMetaCheckBoxGoogBudget.Caption = "<Caption>";
            this.appAdMetaCheckBoxGoogBudget.Location = new System.Drawing.Point(416, 68);
            this.appAdMetaCheckBoxGoogBudget.Name = "appAdMetaCheckBoxGoogBudget";
            this.appAdMetaCheckBoxGoogBudget.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxGoogBudget.TabIndex = 6;
            // 
            // appAdMetaCheckBoxGoogRequestStatus
            // 
            this.appAdMetaCheckBoxGoogRequestStatus.Caption = "<Caption>";
            this.appAdMetaCheckBoxGoogRequestStatus.Location = new System.Drawing.Point(416, 44);
            this.appAdMetaCheckBoxGoogRequestStatus.Name = "appAdMetaCheckBoxGoogRequestStatus";
            this.appAdMetaCheckBoxGoogRequestStatus.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxGoogRequestStatus.TabIndex = 2;
            this.appAdMetaCheckBoxGoogRequestStatus.ValueChanged += new System.EventHandler(this.AdMetaCheckBoxGoogRequestStatus_ValueChanged);
            // 
            // appAdMetaLabelGoogCPCUnit
            // 
            this.appAdMetaLabelGoogCPCUnit.Caption = "<Caption>";
            this.appAdMetaLabelGoogCPCUnit.Location = new System.Drawing.Point(368, 93);
            this.appAdMetaLabelGoogCPCUnit.Name = "appAdMetaLabelGoogCPCUnit";
            this.appAdMetaLabelGoogCPCUnit.Size = new System.Drawing.Size(42, 18);
            this.appAdMetaLabelGoogCPCUnit.TabIndex = 9;
            this.appAdMetaLabelGoogCPCUnit.TabStop = false;
            // 
            // appAdMetaLabelGoogBudgetUnit
            // 
            this.appAdMetaLabelGoogBudgetUnit.Caption = "<Caption>";
            this.appAdMetaLabelGoogBudgetUnit.Location = new System.Drawing.Point(368, 70);
            this.appAdMetaLabelGoogBudgetUnit.Name = "appAdMetaLabelGoogBudgetUnit";
            this.appAdMetaLabelGoogBudgetUnit.Size = new System.Drawing.Size(42, 18);
            this.appAdMetaLabelGoogBudgetUnit.TabIndex = 5;
            this.appAdMetaLabelGoogBudgetUnit.TabStop = false;
            // 
            // appAdMetaDecimalBoxGoogCPC
            // 
            this.appAdMetaDecimalBoxGoogCPC.BlankValue = 0;
            this.appAdMetaDecimalBoxGoogCPC.Caption = "<Caption>";
            this.appAdMetaDecimalBoxGoogCPC.Enabled = false;
            this.appAdMetaDecimalBoxGoogCPC.Location = new System.Drawing.Point(210, 89);
            this.appAdMetaDecimalBoxGoogCPC.Name = "appAdMetaDecimalBoxGoogCPC";
            this.appAdMetaDecimalBoxGoogCPC.ShowCaption = false;
            this.appAdMetaDecimalBoxGoogCPC.Size = new System.Drawing.Size(152, 22);
            this.appAdMetaDecimalBoxGoogCPC.TabIndex = 8;
            this.appAdMetaDecimalBoxGoogCPC.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            // 
            // appAdMetaDecimalBoxGoogBudget
            // 
            this.appAdMetaDecimalBoxGoogBudget.BlankValue = 0;
            this.appAdMetaDecimalBoxGoogBudget.Caption = "<Caption>";
            this.appAdMetaDecimalBoxGoogBudget.Enabled = false;
            this.appAdMetaDecimalBoxGoogBudget.Location = new System.Drawing.Point(210, 66);
            this.appAdMetaDecimalBoxGoogBudget.Name = "appAdMetaDecimalBoxGoogBudget";
            this.appAdMetaDecimalBoxGoogBudget.ShowCaption = false;
            this.appAdMetaDecimalBoxGoogBudget.Size = new System.Drawing.Size(152, 22);
            this.appAdMetaDecimalBoxGoogBudget.TabIndex = 4;
            this.appAdMetaDecimalBoxGoogBudget.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            // 
            // appAdMetaComboBoxGoogRequestStatus
            // 
            this.appAdMetaComboBoxGoogRequestStatus.Caption = "<Caption>";
            this.appAdMetaComboBoxGoogRequestStatus.Enabled = false;
            this.appAdMetaComboBoxGoogRequestStatus.Location = new System.Drawing.Point(210, 42);
            this.appAdMetaComboBoxGoogRequestStatus.Name = "appAdMetaComboBoxGoogRequestStatus";
            this.appAdMetaComboBoxGoogRequestStatus.ShowCaption = false;
            this.appAdMetaComboBoxGoogRequestStatus.Size = new System.Drawing.Size(200, 22);
            this.appAdMetaComboBoxGoogRequestStatus.TabIndex = 1;
            // 
            // appAdMetaLabelGoogCPC
            // 
            this.appAdMetaLabelGoogCPC.Caption = "<Caption>";
            this.appAdMetaLabelGoogCPC.Location = new System.Drawing.Point(80, 93);
            this.appAdMetaLabelGoogCPC.Name = "appAdMetaLabelGoogCPC";
            this.appAdMetaLabelGoogCPC.Size = new System.Drawing.Size(124, 18);
            this.appAdMetaLabelGoogCPC.TabIndex = 7;
            this.appAdMetaLabelGoogCPC.TabStop = false;
            // 
            // appAdMetaLabelGoogBudget
            // 
            this.appAdMetaLabelGoogBudget.Caption = "<Caption>";
            this.appAdMetaLabelGoogBudget.Location = new System.Drawing.Point(80, 70);
            this.appAdMetaLabelGoogBudget.Name = "appAdMetaLabelGoogBudget";
            this.appAdMetaLabelGoogBudget.Size = new System.Drawing.Size(124, 18);
            this.appAdMetaLabelGoogBudget.TabIndex = 3;
            this.appAdMetaLabelGoogBudget.TabStop = false;
            // 
            // pictureBoxGoog
            // 
            this.pictureBoxGoog.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.AdvertGoogle_48x;
            this.pictureBoxGoog.Location = new System.Drawing.Point(12, 22);
            this.pictureBoxGoog.Name = "pictureBoxGoog";
            this.pictureBoxGoog.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxGoog.TabIndex = 3;
            this.pictureBoxGoog.TabStop = false;
            // 
            // appAdMetaLabelGoogStatus
            // 
            this.appAdMetaLabelGoogStatus.Caption = "<Caption>";
            this.appAdMetaLabelGoogStatus.Location = new System.Drawing.Point(80, 46);
            this.appAdMetaLabelGoogStatus.Name = "appAdMetaLabelGoogStatus";
            this.appAdMetaLabelGoogStatus.Size = new System.Drawing.Size(120, 18);
            this.appAdMetaLabelGoogStatus.TabIndex = 0;
            this.appAdMetaLabelGoogStatus.TabStop = false;
            // 
            // appGroupBoxFB
            // 
            this.appGroupBoxFB.Controls.Add(this.appAdMetaCheckBoxFBPublish);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaComboBoxFBAgedStockType);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaComboBoxFBPublishVehicleMode);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaLabelFBPublish);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaCheckBoxFBCPC);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaCheckBoxFBBudget);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaCheckBoxFBRequestStatus);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaLabelFBCPCUnit);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaLabelFBBudgetUnit);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaDecimalBoxFBCPC);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaDecimalBoxFBBudget);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaComboBoxFBRequestStatus);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaLabelFBCPC);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaLabelFBBudget);
            this.appGroupBoxFB.Controls.Add(this.appAdMetaLabelFBStatus);
            this.appGroupBoxFB.Controls.Add(this.pictureBoxFB);
            this.appGroupBoxFB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.appGroupBoxFB.Location = new System.Drawing.Point(0, 291);
            this.appGroupBoxFB.Name = "appGroupBoxFB";
            this.appGroupBoxFB.Size = new System.Drawing.Size(790, 114);
            this.appGroupBoxFB.TabIndex = 2;
            this.appGroupBoxFB.TabStop = false;
            this.appGroupBoxFB.Text = "<Caption>";
            // 
            // appAdMetaCheckBoxFBPublish
            // 
            this.appAdMetaCheckBoxFBPublish.Caption = "<Caption>";
            this.appAdMetaCheckBoxFBPublish.Location = new System.Drawing.Point(416, 19);
            this.appAdMetaCheckBoxFBPublish.Name = "appAdMetaCheckBoxFBPublish";
            this.appAdMetaCheckBoxFBPublish.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxFBPublish.TabIndex = 22;
            this.appAdMetaCheckBoxFBPublish.ValueChanged += new System.EventHandler(this.AdMetaCheckBoxFBPublish_ValueChanged);
            // 
            // appAdMetaComboBoxFBAgedStockType
            // 
            this.appAdMetaComboBoxFBAgedStockType.Caption = "<Caption>";
            this.appAdMetaComboBoxFBAgedStockType.Enabled = false;
            this.appAdMetaComboBoxFBAgedStockType.Location = new System.Drawing.Point(333, 17);
            this.appAdMetaComboBoxFBAgedStockType.Name = "appAdMetaComboBoxFBAgedStockType";
            this.appAdMetaComboBoxFBAgedStockType.ShowCaption = false;
            this.appAdMetaComboBoxFBAgedStockType.Size = new System.Drawing.Size(77, 22);
            this.appAdMetaComboBoxFBAgedStockType.TabIndex = 21;
            // 
            // appAdMetaComboBoxFBPublishVehicleMode
            // 
            this.appAdMetaComboBoxFBPublishVehicleMode.Caption = "<Caption>";
            this.appAdMetaComboBoxFBPublishVehicleMode.Enabled = false;
            this.appAdMetaComboBoxFBPublishVehicleMode.Location = new System.Drawing.Point(210, 17);
            this.appAdMetaComboBoxFBPublishVehicleMode.Name = "appAdMetaComboBoxFBPublishVehicleMode";
            this.appAdMetaComboBoxFBPublishVehicleMode.ShowCaption = false;
            this.appAdMetaComboBoxFBPublishVehicleMode.Size = new System.Drawing.Size(117, 22);
            this.appAdMetaComboBoxFBPublishVehicleMode.TabIndex = 20;
            // 
            // appAdMetaLabelFBPublish
            // 
            this.appAdMetaLabelFBPublish.Caption = "<Caption>";
            this.appAdMetaLabelFBPublish.Location = new System.Drawing.Point(80, 21);
            this.appAdMetaLabelFBPublish.Name = "appAdMetaLabelFBPublish";
            this.appAdMetaLabelFBPublish.Size = new System.Drawing.Size(120, 18);
            this.appAdMetaLabelFBPublish.TabIndex = 19;
            this.appAdMetaLabelFBPublish.TabStop = false;
            // 
            // appAdMetaCheckBoxFBCPC
            // 
            this.appAdMetaCheckBoxFBCPC.Caption = "<Caption>";
            this.appAdMetaCheckBoxFBCPC.Location = new System.Drawing.Point(416, 90);
            this.appAdMetaCheckBoxFBCPC.Name = "appAdMetaCheckBoxFBCPC";
            this.appAdMetaCheckBoxFBCPC.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxFBCPC.TabIndex = 10;
            // 
            // appAdMetaCheckBoxFBBudget
            // 
            this.appAdMetaCheckBoxFBBudget.Caption = "<Caption>";
            this.appAdMetaCheckBoxFBBudget.Location = new System.Drawing.Point(416, 67);
            this.appAdMetaCheckBoxFBBudget.Name = "appAdMetaCheckBoxFBBudget";
            this.appAdMetaCheckBoxFBBudget.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxFBBudget.TabIndex = 6;
            // 
            // appAdMetaCheckBoxFBRequestStatus
            // 
            this.appAdMetaCheckBoxFBRequestStatus.Caption = "<Caption>";
            this.appAdMetaCheckBoxFBRequestStatus.Location = new System.Drawing.Point(416, 43);
            this.appAdMetaCheckBoxFBRequestStatus.Name = "appAdMetaCheckBoxFBRequestStatus";
            this.appAdMetaCheckBoxFBRequestStatus.Size = new System.Drawing.Size(20, 20);
            this.appAdMetaCheckBoxFBRequestStatus.TabIndex = 2;
            this.appAdMetaCheckBoxFBRequestStatus.ValueChanged += new System.EventHandler(this.AdMetaCheckBoxFBRequestStatus_ValueChanged);
            // 
            // appAdMetaLabelFBCPCUnit
            // 
            this.appAdMetaLabelFBCPCUnit.Caption = "<Caption>";
            this.appAdMetaLabelFBCPCUnit.Location = new System.Drawing.Point(368, 92);
            this.appAdMetaLabelFBCPCUnit.Name = "appAdMetaLabelFBCPCUnit";
            this.appAdMetaLabelFBCPCUnit.Size = new System.Drawing.Size(42, 18);
            this.appAdMetaLabelFBCPCUnit.TabIndex = 9;
            this.appAdMetaLabelFBCPCUnit.TabStop = false;
            // 
            // appAdMetaLabelFBBudgetUnit
            // 
            this.appAdMetaLabelFBBudgetUnit.Caption = "<Caption>";
            this.appAdMetaLabelFBBudgetUnit.Location = new System.Drawing.Point(368, 69);
            this.appAdMetaLabelFBBudgetUnit.Name = "appAdMetaLabelFBBudgetUnit";
            this.appAdMetaLabelFBBudgetUnit.Size = new System.Drawing.Size(42, 18);
            this.appAdMetaLabelFBBudgetUnit.TabIndex = 5;
            this.appAdMetaLabelFBBudgetUnit.TabStop = false;
            // 
            // appAdMetaDecimalBoxFBCPC
            // 
            this.appAdMetaDecimalBoxFBCPC.BlankValue = 0;
            this.appAdMetaDecimalBoxFBCPC.Caption = "<Caption>";
            this.appAdMetaDecimalBoxFBCPC.Enabled = false;
            this.appAdMetaDecimalBoxFBCPC.Location = new System.Drawing.Point(210, 88);
            this.appAdMetaDecimalBoxFBCPC.Name = "appAdMetaDecimalBoxFBCPC";
            this.appAdMetaDecimalBoxFBCPC.ShowCaption = false;
            this.appAdMetaDecimalBoxFBCPC.Size = new System.Drawing.Size(152, 22);
            this.appAdMetaDecimalBoxFBCPC.TabIndex = 8;
            this.appAdMetaDecimalBoxFBCPC.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            // 
            // appAdMetaDecimalBoxFBBudget
            // 
            this.appAdMetaDecimalBoxFBBudget.BlankValue = 0;
            this.appAdMetaDecimalBoxFBBudget.Caption = "<Caption>";
            this.appAdMetaDecimalBoxFBBudget.Enabled = false;
            this.appAdMetaDecimalBoxFBBudget.Location = new System.Drawing.Point(210, 65);
            this.appAdMetaDecimalBoxFBBudget.Name = "appAdMetaDecimalBoxFBBudget";
            this.appAdMetaDecimalBoxFBBudget.ShowCaption = false;
            this.appAdMetaDecimalBoxFBBudget.Size = new System.Drawing.Size(152, 22);
            this.appAdMetaDecimalBoxFBBudget.TabIndex = 4;
            this.appAdMetaDecimalBoxFBBudget.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            // 
            // appAdMetaComboBoxFBRequestStatus
            // 
            this.appAdMetaComboBoxFBRequestStatus.Caption = "<Caption>";
            this.appAdMetaComboBoxFBRequestStatus.Enabled = false;
            this.appAdMetaComboBoxFBRequestStatus.Location = new System.Drawing.Point(210, 41);
            this.appAdMetaComboBoxFBRequestStatus.Name = "appAdMetaComboBoxFBRequestStatus";
            this.appAdMetaComboBoxFBRequestStatus.ShowCaption = false;
            this.appAdMetaComboBoxFBRequestStatus.Size = new System.Drawing.Size(200, 22);
            this.appAdMetaComboBoxFBRequestStatus.TabIndex = 1;
            // 
            // appAdMetaLabelFBCPC
            // 
            this.appAdMetaLabelFBCPC.Caption = "<Caption>";
            this.appAdMetaLabelFBCPC.Location = new System.Drawing.Point(80, 92);
            this.appAdMetaLabelFBCPC.Name = "appAdMetaLabelFBCPC";
            this.appAdMetaLabelFBCPC.Size = new System.Drawing.Size(124, 18);
            this.appAdMetaLabelFBCPC.TabIndex = 7;
            this.appAdMetaLabelFBCPC.TabStop = false;
            // 
            // appAdMetaLabelFBBudget
            // 
            this.appAdMetaLabelFBBudget.Caption = "<Caption>";
            this.appAdMetaLabelFBBudget.Location = new System.Drawing.Point(80, 69);
            this.appAdMetaLabelFBBudget.Name = "appAdMetaLabelFBBudget";
            this.appAdMetaLabelFBBudget.Size = new System.Drawing.Size(124, 18);
            this.appAdMetaLabelFBBudget.TabIndex = 3;
            this.appAdMetaLabelFBBudget.TabStop = false;
            // 
            // appAdMetaLabelFBStatus
            // 
            this.appAdMetaLabelFBStatus.Caption = "<Caption>";
            this.appAdMetaLabelFBStatus.Location = new System.Drawing.Point(80, 45);
            this.appAdMetaLabelFBStatus.Name = "appAdMetaLabelFBStatus";
            this.appAdMetaLabelFBStatus.Size = new System.Drawing.Size(120, 18);
            this.appAdMetaLabelFBStatus.TabIndex = 0;
            this.appAdMetaLabelFBStatus.TabStop = false;
            // 
            // pictureBoxFB
            // 
            this.pictureBoxFB.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.AdvertFacebook_48x;
            this.pictureBoxFB.Location = new System.Drawing.Point(12, 22);
            this.pictureBoxFB.Name = "pictureBoxFB";
            this.pictureBoxFB.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxFB.TabIndex = 3;
            this.pictureBoxFB.TabStop = false;
            // 
            // ContactExtensionDealershipAdConnectApply
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.appGroupBoxFB);
            this.Controls.Add(this.appGroupBoxGoog);
            this.Controls.Add(this.appGroupBoxHeader);
            this.Name = "ContactExtensionDealershipAdConnectApply";
            this.Size = new System.Drawing.Size(790, 405);
            this.appGroupBoxHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHeader)).EndInit();
            this.appGroupBoxGoog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxGoog)).EndInit();
            this.appGroupBoxFB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxFB)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Called by the parent view after the parent view has made its Business Facade call.
        /// </summary>
        /// <param name="doBase"><see cref="DOBase"/> instance.</param>
        public override void Bind(DOBase doBase)
        {
            // Any object that is not a DOContactExtDealership, including null, returns here,
            // leaving MyDO and every control unchanged.
            var item = doBase as DOContactExtDealership;
            if (item == null) { return; }
            
            //Set local do object
            this.MyDO = item;

            //Get current settings;
            var bfVehicle = GetBFVehicle(CurrentUserContext);
            // The Boolean lookup list is shared by all four demographic mode combo boxes.
            var bfEnvironment = GetBFEnvironment(CurrentUserContext);
            var collectionLookupBoolean = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.Boolean, Guid.Empty, false);
            // This publish-mode list feeds both the Google and the Facebook publish-mode combo
            // boxes.
            var collectionFacebookVehiclePublishModes = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.FacebookVehiclePublishModes, Guid.Empty, false);
            var collectionAgedStockType = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AdvertAgedStockType, Guid.Empty, true);
            
            //Create local requestStatus collection
            var requestStatusCollection = new DOBaseCollection();
            // The request status list is built locally. Its display order is Active, Blocked,
            // Request, while its Member values are 0, 2 and 1. Selection goes through
            // SelectedMember, so a stored status of 2 selects Blocked even though Blocked is
            // second in the list.
            var csn = new DOLookupInternal();
            csn.LookupInternalId = Guid.Empty;
            csn.Member = 0;
            csn.Name = ControlText.AdvertCompanyRequestStatusActive;
            requestStatusCollection.Add(csn);
            var cso = new DOLookupInternal();
            cso.LookupInternalId = Guid.Empty;
            cso.Member = 2;
            cso.Name = ControlText.AdvertCompanyRequestStatusBlocked;
            requestStatusCollection.Add(cso);
            var csp = new DOLookupInternal();
            csp.LookupInternalId = Guid.Empty;
            csp.Member = 1;
            csp.Name = ControlText.AdvertCompanyRequestStatusRequest;
            requestStatusCollection.Add(csp);

            //Binding demographics
            this.DetermineLocationsCaption();
            // Each combo box gets its items before SelectedMember is set, so the stored value has
            // a list to be matched against.
            this.appAdMetaComboBoxLocationsMode.SetItems(collectionLookupBoolean);
            this.appAdMetaComboBoxLocationsMode.SelectedMember = (int)MyDO.AdDemoLocationMode;
            // The gender and age group lists come from the vehicle facade, not from the internal
            // lookups.
            this.appAdMetaComboBoxGender.SetItems(bfVehicle.SelectVehicleAdvertGenders());
            this.appAdMetaComboBoxGender.SelectedMember = (int)MyDO.AdDemoGender;
            this.appAdMetaComboBoxGenderMode.SetItems(collectionLookupBoolean);
            this.appAdMetaComboBoxGenderMode.SelectedMember = (int)MyDO.AdDemoGenderMode;
            this.appAdMetaComboBoxAgeGroup.SetItems(bfVehicle.SelectVehicleAdvertAgeGroups());
            this.appAdMetaComboBoxAgeGroup.SelectedMember = (int)MyDO.AdDemoAgeGroup;
            this.appAdMetaComboBoxAgeGroupMode.SetItems(collectionLookupBoolean);
            this.appAdMetaComboBoxAgeGroupMode.SelectedMember = (int)MyDO.AdDemoAgeGroupMode;
            this.BindAdDemoInterestsCaption();
            this.appAdMetaComboBoxInterestsMode.SetItems(collectionLookupBoolean);
            this.appAdMetaComboBoxInterestsMode.SelectedMember = (int)MyDO.AdDemoInterestsMode;

            //Binding Google settings
            this.appAdMetaComboBoxGoogRequestStatus.SetItems(requestStatusCollection);
            // The same requestStatusCollection instance is given to both the Google and the
            // Facebook status combo boxes.
            this.appAdMetaComboBoxGoogRequestStatus.SelectedMember = (int)MyDO.GoogUserRequestStatus;
            this.appAdMetaComboBoxGoogPublishVehicleMode.SetItems(collectionFacebookVehiclePublishModes);
            this.appAdMetaComboBoxGoogPublishVehicleMode.SelectedMember = (int)MyDO.GoogAdvertPublishVehicleMode;
            this.appAdMetaComboBoxGoogAgedStockType.SetItems(collectionAgedStockType);
            this.appAdMetaComboBoxGoogAgedStockType.SelectedMember = (int)MyDO.GoogAdvertAgedStockType;
            // A budget or CPC of zero or less sets the box to 0, its BlankValue. This differs
            // from a real amount only when the stored value is negative.
            if (MyDO.GoogMonthBudget > 0)
            {
                this.appAdMetaDecimalBoxGoogBudget.Value = MyDO.GoogMonthBudget;
            }
            else
            {
                this.appAdMetaDecimalBoxGoogBudget.Value = 0;
            }
            // The CPC amount follows the same rule as the budget above: any value of zero or less
            // shows 0.
            if (MyDO.GoogCPCAmount > 0)
            {
                this.appAdMetaDecimalBoxGoogCPC.Value = MyDO.GoogCPCAmount;
            }
            else
            {
                this.appAdMetaDecimalBoxGoogCPC.Value = 0;
            }
            
            //Binding Facebook settings
            this.appAdMetaComboBoxFBRequestStatus.SetItems(requestStatusCollection);
            // Mirrors the Google block field for field, using the FB-prefixed properties of MyDO.
            this.appAdMetaComboBoxFBRequestStatus.SelectedMember = (int)MyDO.FBUserRequestStatus;
            this.appAdMetaComboBoxFBPublishVehicleMode.SetItems(collectionFacebookVehiclePublishModes);
            this.appAdMetaComboBoxFBPublishVehicleMode.SelectedMember = (int)MyDO.FBAdvertPublishVehicleMode;
            this.appAdMetaComboBoxFBAgedStockType.SetItems(collectionAgedStockType);
            this.appAdMetaComboBoxFBAgedStockType.SelectedMember = (int)this.MyDO.FBAdvertAgedStockType;
            if (MyDO.FBMonthBudget > 0)
            {
                this.appAdMetaDecimalBoxFBBudget.Value = MyDO.FBMonthBudget;
            }
            else
            {
                this.appAdMetaDecimalBoxFBBudget.Value = 0;
            }
            if (MyDO.FBCPCAmount > 0)
            {
                this.appAdMetaDecimalBoxFBCPC.Value = MyDO.FBCPCAmount;
            }
            else
            {
                this.appAdMetaDecimalBoxFBCPC.Value = 0;
            }
        }

        /// <summary>
        /// Called by the parent view to have this content view take necessary items from its <see cref="AppViewBase"/>
        /// content control and populate them in the object passed in as the parameter.
        /// </summary>
        /// <param name="doBase"><see cref="DOBase"/> instance.</param>
        public override void Fill(DOBase doBase)
        {
            // As in Bind, other types return early and item is left unchanged.
            var item = doBase as DOContactExtDealership;
            if (item == null) { return; }

            //Reset these
            item.AdConnectConfigSettings = AdvertConfigSettings.None;

            //Overall All Ad Connect config settings
            if (this.appAdMetaCheckBoxLocations.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.AdDemoLocations; }
            // The flag value is reset to None just above, so the result holds only flags for boxes
            // ticked now. For example, ticking only Locations and LocationsMode yields
            // AdDemoLocations | AdDemoLocationsMode.
            if (this.appAdMetaCheckBoxLocationsMode.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.AdDemoLocationsMode; }
            if (this.appAdMetaCheckBoxGender.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.AdDemoGender; }
            if (this.appAdMetaCheckBoxGenderMode.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.AdDemoGenderMode; }
            if (this.appAdMetaCheckBoxAgeGroup.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.AdDemoAgeGroup; }
            if (this.appAdMetaCheckBoxAgeGroupMode.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.AdDemoAgeGroupMode; }
            if (this.appAdMetaCheckBoxInterests.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.AdDemoInterests; }
            if (this.appAdMetaCheckBoxInterestsMode.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.AdDemoInterestsMode; }
            if (this.appAdMetaCheckBoxGoogRequestStatus.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.GoogUserRequestStatus; }
            if (this.appAdMetaCheckBoxGoogBudget.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.GoogMonthBudget; }
            if (this.appAdMetaCheckBoxGoogCPC.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.GoogCPCAmount; }
            // Publish contributes two flags: the network's publish-mode flag and the aged stock
            // flag, which has no network prefix.
            if (this.appAdMetaCheckBoxGoogPublish.Value)
            {
                item.AdConnectConfigSettings |= AdvertConfigSettings.GoogAdvertPublishVehicleMode;
                item.AdConnectConfigSettings |= AdvertConfigSettings.AdvertAgedStockType;
            }
            if (this.appAdMetaCheckBoxFBRequestStatus.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.FBUserRequestStatus; }
            if (this.appAdMetaCheckBoxFBBudget.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.FBMonthBudget; }
            if (this.appAdMetaCheckBoxFBCPC.Value) { item.AdConnectConfigSettings |= AdvertConfigSettings.FBCPCAmount; }
            // AdvertAgedStockType is shared by both networks, so it ends up set if either publish
            // box is ticked. ORing it in twice has no further effect.
            if (this.appAdMetaCheckBoxFBPublish.Value)
            {
                item.AdConnectConfigSettings |= AdvertConfigSettings.FBAdvertPublishVehicleMode;
                item.AdConnectConfigSettings |= AdvertConfigSettings.AdvertAgedStockType;
            }
        }

        /// <summary>
        /// Determine location caption.
        /// </summary>
        private void DetermineLocationsCaption()
        {
            // Reads MyDO, so it depends on Bind having set MyDO first.
            var bfVehicle = this.GetBFVehicle(CurrentUserContext);
            var collectionLocations = bfVehicle.SelectVehicleAdvertLocations();
            // An empty location array shows the "all locations" text instead of a list.
            if (this.MyDO.AdDemoCsvLocationArray.Length > 0)
            {
                // Keeps only the lookup entries whose Member appears in the array. For example,
                // the array {3, 7} keeps the entries with Member 3 and 7, and array values without
                // a matching entry are dropped. The label shows the Caption of the filtered
                // collection.
                var collectionSelected = collectionLocations.GetItems<DOLookupInternal>(x => Array.Exists(this.MyDO.AdDemoCsvLocationArray, y => y == x.Member));
                this.appAdMetaLabelLocationsCsv.Caption = collectionSelected.Caption;
            }
            else
            {
                this.appAdMetaLabelLocationsCsv.Caption = ControlText.AdvertDemoLocationAll;
            }
        }

        /// <summary>
        /// Bind Interests label
        /// </summary>
        private void BindAdDemoInterestsCaption()
        {
            var bfVehicle = this.GetBFVehicle(CurrentUserContext);
            var collectionInterests = bfVehicle.SelectVehicleAdvertInterests();
            // Same pattern as the locations caption, but an empty array shows the "no interests"
            // text rather than "all".
            if (this.MyDO.AdDemoCsvInterestsArray.Length > 0)
            {
                // Filters the interests lookup by Member, exactly as the locations filter does.
                var collectionSelected = collectionInterests.GetItems<DOLookupInternal>(x => Array.Exists(this.MyDO.AdDemoCsvInterestsArray, y => y == x.Member));
                this.appAdMetaLabelInterestsCsv.Caption = collectionSelected.Caption;
            }
            else
            {
                this.appAdMetaLabelInterestsCsv.Caption = ControlText.AdvertDemoInterestNone;
            }
        }

        /// <summary>
        /// Copies the left box's value to the right box only when the two differ. If that
        /// assignment raises the right box's ValueChanged, the reverse handler finds both equal and
        /// stops, so the two handlers do not call each other endlessly.
        /// </summary>
        private void AdMetaCheckBoxs_SyncValues(AppCheckBox appCheckBoxLeft, AppCheckBox appCheckBoxRight)
        {
            if (appCheckBoxLeft.Value != appCheckBoxRight.Value)
            {
                appCheckBoxRight.Value = appCheckBoxLeft.Value;
            }
        }

        /// <summary>
        /// Ticking or clearing Google publish does the same to Google request status. In Fill, the
        /// publish flags therefore come with the GoogUserRequestStatus flag.
        /// </summary>
        private void AdMetaCheckBoxGoogPublish_ValueChanged(object sender, EventArgs e)
        {
            AdMetaCheckBoxs_SyncValues(this.appAdMetaCheckBoxGoogPublish, this.appAdMetaCheckBoxGoogRequestStatus);
        }

        /// <summary>
        /// The reverse direction: changing Google request status also changes Google publish.
        /// </summary>
        private void AdMetaCheckBoxGoogRequestStatus_ValueChanged(object sender, EventArgs e)
        {
            AdMetaCheckBoxs_SyncValues(this.appAdMetaCheckBoxGoogRequestStatus, this.appAdMetaCheckBoxGoogPublish);
        }

        /// <summary>
        /// Facebook publish drives Facebook request status in the same way as the Google pair.
        /// </summary>
        private void AdMetaCheckBoxFBPublish_ValueChanged(object sender, EventArgs e)
        {
            AdMetaCheckBoxs_SyncValues(this.appAdMetaCheckBoxFBPublish, this.appAdMetaCheckBoxFBRequestStatus);
        }

        /// <summary>
        /// Facebook request status drives Facebook publish, completing the pair.
        /// </summary>
        private void AdMetaCheckBoxFBRequestStatus_ValueChanged(object sender, EventArgs e)
        {
            AdMetaCheckBoxs_SyncValues(this.appAdMetaCheckBoxFBRequestStatus, this.appAdMetaCheckBoxFBPublish);
        }
        #endregion
    }
}
