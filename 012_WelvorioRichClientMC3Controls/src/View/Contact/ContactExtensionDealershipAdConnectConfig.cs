/*
 * Edits the advertising settings stored on a dealership contact extension. The settings are shared
 * audience targeting (locations, interests, gender, age group and four setting modes) and two
 * matching per-channel blocks, each with a request status, a publish mode, an aged-stock type and
 * three budget amounts. Bind captures the data object, loads lookup lists into the combos, selects
 * the stored values and locks dependent combos by publish mode. Fill writes the combo and budget
 * values back into that same captured object, so Bind must run first. Edit buttons rewrite the
 * location and interest arrays through picker dialogs, and changing a publish mode reruns
 * SetProviderAttributes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.VehicleInsights;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    public class ContactExtensionDealershipAdConnectConfig : AppViewBase
    {
        /// <summary>
        /// Top box, captioned "Advert Settings". It holds the shared targeting rows: the location
        /// and interests Edit buttons with their caption labels, the gender and age-group combos
        /// and the four mode combos.
        /// </summary>
        private AppGroupBox _DealershipAdvertSettings;
        /// <summary>
        /// Label whose caption OnChildPicker sets from the chosen interests, or to a fixed text
        /// when none are chosen.
        /// </summary>
        private AppLabel lblInterestsCaption;
        /// <summary>
        /// Label whose caption FillTargetDemographics sets from the chosen locations, or to a fixed
        /// text when none are chosen.
        /// </summary>
        private AppLabel lblLocationCaption;
        private AppLabel lblGenderModeCaption;
        private AppLabel lblAgeGroupCaption;
        private AppLabel lblInterestsModeCaption;
        private PictureBox _DealershipGoogleAdConnect;
        private AppLabel icoGoogleAdConnect;
        /// <summary>
        /// Middle box, captioned "Google Ad Connect". Its combos and budget boxes are paired with
        /// the Goog* properties of the bound object.
        /// </summary>
        private AppGroupBox _AttachmentServerStorage;
        private AppLabel lblAdApiKey;
        /// <summary>
        /// Bottom box, captioned "FaceBook Ad Connect". Its combos and budget boxes are paired with
        /// the FB* properties of the bound object.
        /// </summary>
        private AppGroupBox _DealershipFaceBookAdConnect;
        private PictureBox icoFaceBookConnect;
        private AppLabel _DealershipFaceBookConnect;
        /// <summary>
        /// Edit button that opens InterestsDialog through mcbAdvertInterests_Click.
        /// </summary>
        private AppButton mcbAdvertInterests;
        /// <summary>
        /// Paired with AdDemoLocationMode in both Bind and Fill.
        /// </summary>
        private AppComboBox mcbGenderMode;
        /// <summary>
        /// Paired with AdDemoGender in both Bind and Fill.
        /// </summary>
        private AppComboBox mcbGender;
        /// <summary>
        /// Paired with AdDemoInterestsMode in both Bind and Fill.
        /// </summary>
        private AppComboBox mcbF_BUserRequestSTatus;
        /// <summary>
        /// Edit button that opens LocationDialog through mcbAdTargetLocation_Click.
        /// </summary>
        private AppButton mcbAdvertLocations;
        /// <summary>
        /// Google request-status combo, paired with GoogUserRequestStatus.
        /// </summary>
        private AppComboBox mcbUserRequestStatus;
        /// <summary>
        /// Google monthly budget, paired with GoogMonthBudget.
        /// </summary>
        private AppDecimalBox txbMonthlyBudget;
        /// <summary>
        /// Google cost-per-click box, paired with GoogCPCAmount.
        /// </summary>
        private AppDecimalBox txbCostPerClick;
        /// <summary>
        /// Google total-month budget, paired with GoogTotalMonthBudget.
        /// </summary>
        private AppDecimalBox txbTotalMonthBudget;
        /// <summary>
        /// Facebook total-month budget, paired with FBTotalMonthBudget.
        /// </summary>
        private AppDecimalBox txbF_BTotalMonthBudget;
        /// <summary>
        /// Facebook cost-per-click box, paired with FBCPCAmount.
        /// </summary>
        private AppDecimalBox txbF_BCostPerClick;
        /// <summary>
        /// Facebook monthly budget, paired with FBMonthBudget.
        /// </summary>
        private AppDecimalBox txbF_BMonthlyBudget;
        /// <summary>
        /// Facebook request-status combo, paired with FBUserRequestStatus.
        /// </summary>
        private AppComboBox mcbF_BRequestStatus;
        /// <summary>
        /// Paired with AdDemoAgeGroupMode in both Bind and Fill.
        /// </summary>
        private AppComboBox mcbF_BVehiclestockToPublishState;
        private AppLabel lblF_BMonthlyBudgetCaption;
        private AppLabel lblF_BCostPerClickCaption;
        private AppLabel lblF_BTotalMonthBudgetCaption;
        private AppLabel lblF_BY_ADComf_LocationCaption;
        private AppLabel lblF_BModeCaption;
        private AppLabel lblF_BGenderCaption;
        private AppLabel lblF_BAgeGroupModeCaption;
        /// <summary>
        /// Paired with AdDemoGenderMode in both Bind and Fill.
        /// </summary>
        private AppComboBox mcbF_BAdvertAgedStockType;
        /// <summary>
        /// Facebook aged-stock combo, paired with FBAdvertAgedStockType.
        /// </summary>
        private AppComboBox mcbF_BAgedStockType;
        /// <summary>
        /// Facebook publish-mode combo, paired with FBAdvertPublishVehicleMode. Its ValueChanged
        /// drives SetProviderAttributes for the Facebook controls.
        /// </summary>
        private AppComboBox mcbF_BPublishVehicleMode;
        /// <summary>
        /// Google aged-stock combo, paired with GoogAdvertAgedStockType.
        /// </summary>
        private AppComboBox mcbVehiclestockToPublishState;
        /// <summary>
        /// Paired with AdDemoAgeGroup in both Bind and Fill.
        /// </summary>
        private AppComboBox mcbAgeGroup;
        /// <summary>
        /// Google publish-mode combo, paired with GoogAdvertPublishVehicleMode. Its ValueChanged
        /// drives SetProviderAttributes for the Google controls.
        /// </summary>
        private AppComboBox mcbAdvertInterestsMode;
        private AppLabel lblLocationModeCaption;
        private AppLabel lblGenderCaption;
        private AppLabel lblAgeGroupModeCaption;
        private AppLabel _DealershipDemographics;
        private PictureBox icoDealershipTargetDemographics;
        private AppLabel lblMonthlyBudgetCaption;
        private AppLabel lblCostPerClickCaption;
        private AppLabel lblTotalMonthBudgetCaption;
        /// <summary>
        /// Disposed in Dispose when it is not null. InternalInit does not assign it.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Set only by Bind. Fill, both Edit handlers, both publish-mode handlers and both caption
        /// refreshers read it, so each of them needs Bind to have run with a DOContactExtDealership
        /// first.
        /// </summary>
        private DOContactExtDealership CurrentContactExtDealership { get; set; }

        public ContactExtensionDealershipAdConnectConfig()
        {
            // The controls must exist before the next two lines can give both Edit buttons the
            // edit icon, because InternalInit is where the buttons are created.
            InternalInit();
            mcbAdvertInterests.SetImage(ClientImages.IconEdit);
            mcbAdvertLocations.SetImage(ClientImages.IconEdit);
        }

        /// <summary>
        /// Disposes the components container only on explicit disposal, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree in designer order. It creates every control, then suspends
        /// layout on the three boxes and on the view and begins PictureBox initialisation. Next it
        /// sets each control's properties and adds it to its box. Last, it ends initialisation and
        /// resumes layout in the same order.
        /// </summary>
        private void InternalInit()
        {
            _DealershipAdvertSettings = new AppGroupBox();
            mcbF_BUserRequestSTatus = new AppComboBox();
            mcbF_BVehiclestockToPublishState = new AppComboBox();
            mcbF_BAdvertAgedStockType = new AppComboBox();
            mcbGenderMode = new AppComboBox();
            mcbAdvertInterests = new AppButton();
            mcbAgeGroup = new AppComboBox();
            mcbGender = new AppComboBox();
            mcbAdvertLocations = new AppButton();
            lblInterestsCaption = new AppLabel();
            lblLocationCaption = new AppLabel();
            lblGenderModeCaption = new AppLabel();
            lblAgeGroupCaption = new AppLabel();
            lblInterestsModeCaption = new AppLabel();
            _DealershipGoogleAdConnect = new PictureBox();
            icoGoogleAdConnect = new AppLabel();
            _AttachmentServerStorage = new AppGroupBox();
            mcbVehiclestockToPublishState = new AppComboBox();
            mcbAdvertInterestsMode = new AppComboBox();
            lblLocationModeCaption = new AppLabel();
            lblGenderCaption = new AppLabel();
            lblAgeGroupModeCaption = new AppLabel();
            _DealershipDemographics = new AppLabel();
            icoDealershipTargetDemographics = new PictureBox();
            lblMonthlyBudgetCaption = new AppLabel();
            lblCostPerClickCaption = new AppLabel();
            lblTotalMonthBudgetCaption = new AppLabel();
            txbCostPerClick = new AppDecimalBox();
            txbTotalMonthBudget = new AppDecimalBox();
            txbMonthlyBudget = new AppDecimalBox();
            mcbUserRequestStatus = new AppComboBox();
            _DealershipFaceBookAdConnect = new AppGroupBox();
            mcbF_BAgedStockType = new AppComboBox();
            mcbF_BPublishVehicleMode = new AppComboBox();
            lblF_BModeCaption = new AppLabel();
            lblF_BGenderCaption = new AppLabel();
            lblF_BAgeGroupModeCaption = new AppLabel();
            txbF_BCostPerClick = new AppDecimalBox();
            txbF_BTotalMonthBudget = new AppDecimalBox();
            txbF_BMonthlyBudget = new AppDecimalBox();
            mcbF_BRequestStatus = new AppComboBox();
            lblF_BCostPerClickCaption = new AppLabel();
            lblF_BTotalMonthBudgetCaption = new AppLabel();
            lblF_BY_ADComf_LocationCaption = new AppLabel();
            lblF_BMonthlyBudgetCaption = new AppLabel();
            icoFaceBookConnect = new PictureBox();
            _DealershipFaceBookConnect = new AppLabel();
            lblAdApiKey = new AppLabel();
            // Layout is suspended here and resumed at the end, so each property assignment below
            // does not trigger a relayout while the tree is still incomplete.
            _DealershipAdvertSettings.SuspendLayout();
            ((ISupportInitialize) (_DealershipGoogleAdConnect)).BeginInit();
            _AttachmentServerStorage.SuspendLayout();
            ((ISupportInitialize) (icoDealershipTargetDemographics)).BeginInit();
            _DealershipFaceBookAdConnect.SuspendLayout();
            ((ISupportInitialize) (icoFaceBookConnect)).BeginInit();
            SuspendLayout();
                        // 
                        // _DealershipAdvertSettings
                        // 
            _DealershipAdvertSettings.Controls.Add(mcbF_BUserRequestSTatus);
            _DealershipAdvertSettings.Controls.Add(mcbF_BVehiclestockToPublishState);
            _DealershipAdvertSettings.Controls.Add(mcbF_BAdvertAgedStockType);
            _DealershipAdvertSettings.Controls.Add(mcbGenderMode);
            _DealershipAdvertSettings.Controls.Add(mcbAdvertInterests);
            _DealershipAdvertSettings.Controls.Add(mcbAgeGroup);
            _DealershipAdvertSettings.Controls.Add(mcbGender);
            _DealershipAdvertSettings.Controls.Add(mcbAdvertLocations);
            _DealershipAdvertSettings.Controls.Add(lblInterestsCaption);
            _DealershipAdvertSettings.Controls.Add(lblLocationCaption);
            _DealershipAdvertSettings.Controls.Add(lblGenderModeCaption);
            _DealershipAdvertSettings.Controls.Add(lblAgeGroupCaption);
            _DealershipAdvertSettings.Controls.Add(lblInterestsModeCaption);
            _DealershipAdvertSettings.Controls.Add(_DealershipGoogleAdConnect);
            _DealershipAdvertSettings.Controls.Add(icoGoogleAdConnect);
            // Docked to the top. The view adds this box last, and WinForms docks the most recently
            // added control first, so this box takes the top 177 pixels before the Google box is
            // placed.
            _DealershipAdvertSettings.Dock = DockStyle.Top;
            _DealershipAdvertSettings.Location = new System.Drawing.Point(0, 0);
            _DealershipAdvertSettings.Name = "_DealershipAdvertSettings";
            _DealershipAdvertSettings.Size = new System.Drawing.Size(790, 177);
            _DealershipAdvertSettings.TabIndex = 0;
            _DealershipAdvertSettings.TabStop = false;
            _DealershipAdvertSettings.Text = "Advert Settings";
            // 
            // mcbF_BUserRequestSTatus
            // 
            mcbF_BUserRequestSTatus.Caption = "";
            // The four mode combos stack in the right-hand column at x 482, at y 22, 74, 98 and
            // 122.
            mcbF_BUserRequestSTatus.Location = new System.Drawing.Point(482, 122);
            mcbF_BUserRequestSTatus.Name = "mcbF_BUserRequestSTatus";
            // ShowCaption is false on every combo and budget box in this view. The AppLabel
            // controls beside them carry the visible text.
            mcbF_BUserRequestSTatus.ShowCaption = false;
            mcbF_BUserRequestSTatus.Size = new System.Drawing.Size(120, 22);
            // Tab indices in this box run row by row, left to right, from 0 on the first row to 16
            // here on the last row.
            mcbF_BUserRequestSTatus.TabIndex = 16;
            // 
            // mcbF_BVehiclestockToPublishState
            // 
            mcbF_BVehiclestockToPublishState.Caption = "";
            mcbF_BVehiclestockToPublishState.Location = new System.Drawing.Point(482, 98);
            mcbF_BVehiclestockToPublishState.Name = "mcbF_BVehiclestockToPublishState";
            mcbF_BVehiclestockToPublishState.ShowCaption = false;
            mcbF_BVehiclestockToPublishState.Size = new System.Drawing.Size(120, 22);
            mcbF_BVehiclestockToPublishState.TabIndex = 11;
            // 
            // mcbF_BAdvertAgedStockType
            // 
            mcbF_BAdvertAgedStockType.Caption = "";
            mcbF_BAdvertAgedStockType.Location = new System.Drawing.Point(482, 74);
            mcbF_BAdvertAgedStockType.Name = "mcbF_BAdvertAgedStockType";
            mcbF_BAdvertAgedStockType.ShowCaption = false;
            mcbF_BAdvertAgedStockType.Size = new System.Drawing.Size(120, 22);
            mcbF_BAdvertAgedStockType.TabIndex = 7;
            // 
            // mcbGenderMode
            // 
            mcbGenderMode.Caption = "";
            mcbGenderMode.Location = new System.Drawing.Point(482, 22);
            mcbGenderMode.Name = "mcbGenderMode";
            mcbGenderMode.ShowCaption = false;
            mcbGenderMode.Size = new System.Drawing.Size(120, 22);
            mcbGenderMode.TabIndex = 3;
            // 
            // mcbAdvertInterests
            // 
            mcbAdvertInterests.Caption = "Edit";
            // Sits on the row at y 122, between the interests caption label and
            // mcbF_BUserRequestSTatus.
            mcbAdvertInterests.Location = new System.Drawing.Point(416, 122);
            mcbAdvertInterests.Name = "mcbAdvertInterests";
            mcbAdvertInterests.Size = new System.Drawing.Size(60, 22);
            mcbAdvertInterests.TabIndex = 15;
            // The handler reads CurrentContactExtDealership, so clicking before Bind has run
            // reaches a property that has not been set.
            mcbAdvertInterests.Click += new EventHandler(mcbAdvertInterests_Click);
            // 
            // mcbAgeGroup
            // 
            mcbAgeGroup.Caption = "";
            // Items come from the vehicle facade's age-group list in Bind.
            mcbAgeGroup.Location = new System.Drawing.Point(210, 98);
            mcbAgeGroup.Name = "mcbAgeGroup";
            mcbAgeGroup.ShowCaption = false;
            mcbAgeGroup.Size = new System.Drawing.Size(200, 22);
            mcbAgeGroup.TabIndex = 10;
            // 
            // mcbGender
            // 
            mcbGender.Caption = "";
            // Items come from the vehicle facade's gender list in Bind.
            mcbGender.Location = new System.Drawing.Point(210, 74);
            mcbGender.Name = "mcbGender";
            mcbGender.ShowCaption = false;
            mcbGender.Size = new System.Drawing.Size(200, 22);
            mcbGender.TabIndex = 6;
            // 
            // mcbAdvertLocations
            // 
            mcbAdvertLocations.Caption = "Edit";
            mcbAdvertLocations.Location = new System.Drawing.Point(416, 22);
            mcbAdvertLocations.Name = "mcbAdvertLocations";
            mcbAdvertLocations.Size = new System.Drawing.Size(60, 22);
            mcbAdvertLocations.TabIndex = 2;
            // Wired to mcbAdTargetLocation_Click, which reads and writes the bound object's
            // location array.
            mcbAdvertLocations.Click += new EventHandler(mcbAdTargetLocation_Click);
            // 
            // lblInterestsCaption
            // 
            lblInterestsCaption.Location = new System.Drawing.Point(210, 126);
            lblInterestsCaption.Name = "lblInterestsCaption";
            lblInterestsCaption.Size = new System.Drawing.Size(200, 46);
            lblInterestsCaption.TabIndex = 14;
            lblInterestsCaption.TabStop = false;
            // 
            // lblLocationCaption
            // 
            lblLocationCaption.Location = new System.Drawing.Point(210, 22);
            lblLocationCaption.Name = "lblLocationCaption";
            lblLocationCaption.Size = new System.Drawing.Size(200, 46);
            lblLocationCaption.TabIndex = 1;
            lblLocationCaption.TabStop = false;
            // 
            // lblGenderModeCaption
            // 
            lblGenderModeCaption.Caption = "Age Group Mode";
            // Placed on the row at y 126, beside the interests Edit button and
            // mcbF_BUserRequestSTatus.
            lblGenderModeCaption.Location = new System.Drawing.Point(80, 126);
            lblGenderModeCaption.Name = "lblGenderModeCaption";
            lblGenderModeCaption.Size = new System.Drawing.Size(124, 18);
            lblGenderModeCaption.TabIndex = 13;
            lblGenderModeCaption.TabStop = false;
            // 
            // lblAgeGroupCaption
            // 
            lblAgeGroupCaption.Caption = "Age Group";
            // Placed on the row at y 102, beside mcbAgeGroup and mcbF_BVehiclestockToPublishState.
            lblAgeGroupCaption.Location = new System.Drawing.Point(80, 102);
            lblAgeGroupCaption.Name = "lblAgeGroupCaption";
            lblAgeGroupCaption.Size = new System.Drawing.Size(124, 18);
            lblAgeGroupCaption.TabIndex = 9;
            lblAgeGroupCaption.TabStop = false;
            // 
            // lblInterestsModeCaption
            // 
            lblInterestsModeCaption.Caption = "Interests Mode";
            // Placed on the row at y 78, beside mcbGender and mcbF_BAdvertAgedStockType.
            lblInterestsModeCaption.Location = new System.Drawing.Point(80, 78);
            lblInterestsModeCaption.Name = "lblInterestsModeCaption";
            lblInterestsModeCaption.Size = new System.Drawing.Size(124, 18);
            lblInterestsModeCaption.TabIndex = 5;
            lblInterestsModeCaption.TabStop = false;
            // 
            // _DealershipGoogleAdConnect
            // 
            _DealershipGoogleAdConnect.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.TargetDemographics_48x48;
            _DealershipGoogleAdConnect.Location = new System.Drawing.Point(12, 22);
            _DealershipGoogleAdConnect.Name = "_DealershipGoogleAdConnect";
            _DealershipGoogleAdConnect.Size = new System.Drawing.Size(48, 48);
            _DealershipGoogleAdConnect.TabIndex = 3;
            _DealershipGoogleAdConnect.TabStop = false;
            // 
            // icoGoogleAdConnect
            // 
            icoGoogleAdConnect.Caption = "Miles From";
            // First-row label, level with the locations caption label and the locations Edit
            // button at y 22.
            icoGoogleAdConnect.Location = new System.Drawing.Point(80, 22);
            icoGoogleAdConnect.Name = "icoGoogleAdConnect";
            icoGoogleAdConnect.Size = new System.Drawing.Size(124, 18);
            icoGoogleAdConnect.TabIndex = 0;
            icoGoogleAdConnect.TabStop = false;
            // 
            // _AttachmentServerStorage
            // 
            _AttachmentServerStorage.Controls.Add(mcbVehiclestockToPublishState);
            _AttachmentServerStorage.Controls.Add(mcbAdvertInterestsMode);
            _AttachmentServerStorage.Controls.Add(lblLocationModeCaption);
            _AttachmentServerStorage.Controls.Add(lblGenderCaption);
            _AttachmentServerStorage.Controls.Add(lblAgeGroupModeCaption);
            _AttachmentServerStorage.Controls.Add(_DealershipDemographics);
            _AttachmentServerStorage.Controls.Add(txbTotalMonthBudget);
            _AttachmentServerStorage.Controls.Add(txbMonthlyBudget);
            _AttachmentServerStorage.Controls.Add(txbCostPerClick);
            _AttachmentServerStorage.Controls.Add(mcbUserRequestStatus);
            _AttachmentServerStorage.Controls.Add(lblMonthlyBudgetCaption);
            _AttachmentServerStorage.Controls.Add(lblCostPerClickCaption);
            _AttachmentServerStorage.Controls.Add(lblTotalMonthBudgetCaption);
            _AttachmentServerStorage.Controls.Add(icoDealershipTargetDemographics);
            _AttachmentServerStorage.Controls.Add(lblAdApiKey);
            _AttachmentServerStorage.Dock = DockStyle.Top;
            // Starts at y 177, which is the height of the Advert Settings box docked above it.
            _AttachmentServerStorage.Location = new System.Drawing.Point(0, 177);
            _AttachmentServerStorage.Name = "_AttachmentServerStorage";
            _AttachmentServerStorage.Size = new System.Drawing.Size(790, 139);
            _AttachmentServerStorage.TabIndex = 1;
            _AttachmentServerStorage.TabStop = false;
            _AttachmentServerStorage.Text = "Google Ad Connect";

            // 
            // mcbVehiclestockToPublishState
            // 
            mcbVehiclestockToPublishState.Caption = "";
            // Sits right of the publish-mode combo at x 333, which is 210 + 117 + 6. Bind disables
            // it when the publish mode is None.
            mcbVehiclestockToPublishState.Location = new System.Drawing.Point(333, 20);
            mcbVehiclestockToPublishState.Name = "mcbVehiclestockToPublishState";
            mcbVehiclestockToPublishState.ShowCaption = false;
            mcbVehiclestockToPublishState.Size = new System.Drawing.Size(77, 22);
            mcbVehiclestockToPublishState.TabIndex = 17;
            // 
            // mcbAdvertInterestsMode
            // 
            mcbAdvertInterestsMode.Caption = "";
            mcbAdvertInterestsMode.Location = new System.Drawing.Point(210, 20);
            mcbAdvertInterestsMode.Name = "mcbAdvertInterestsMode";
            mcbAdvertInterestsMode.ShowCaption = false;
            mcbAdvertInterestsMode.Size = new System.Drawing.Size(117, 22);
            // Tab index 15 puts this first-row combo after the request status and the three budget
            // boxes (1, 4, 8, 12) in the tab order.
            mcbAdvertInterestsMode.TabIndex = 15;
            // Each change of the Google publish mode runs SetProviderAttributes on this box's
            // request-status and aged-stock combos.
            mcbAdvertInterestsMode.ValueChanged += new EventHandler(mcbSMTPStorageProvider_ValueChanged);
            // 
            // lblLocationModeCaption
            // 
            lblLocationModeCaption.Caption = "Mode";
            lblLocationModeCaption.Location = new System.Drawing.Point(80, 24);
            lblLocationModeCaption.Name = "lblLocationModeCaption";
            lblLocationModeCaption.Size = new System.Drawing.Size(120, 18);
            lblLocationModeCaption.TabIndex = 14;
            lblLocationModeCaption.TabStop = false;
            // 
            // lblGenderCaption
            // 
            lblGenderCaption.Caption = "Gender";
            // One of three 42-pixel labels at x 368, just right of the budget boxes, which end at
            // x 362 (210 + 152).
            lblGenderCaption.Location = new System.Drawing.Point(368, 95);
            lblGenderCaption.Name = "lblGenderCaption";
            lblGenderCaption.Size = new System.Drawing.Size(42, 18);
            lblGenderCaption.TabIndex = 9;
            lblGenderCaption.TabStop = false;
            // 
            // lblAgeGroupModeCaption
            // 
            lblAgeGroupModeCaption.Caption = "Age Group Mode";
            lblAgeGroupModeCaption.Location = new System.Drawing.Point(368, 119);
            lblAgeGroupModeCaption.Name = "lblAgeGroupModeCaption";
            lblAgeGroupModeCaption.Size = new System.Drawing.Size(42, 18);
            lblAgeGroupModeCaption.TabIndex = 13;
            lblAgeGroupModeCaption.TabStop = false;
            // 
            // _DealershipDemographics
            // 
            _DealershipDemographics.Caption = "Age Group Mode";
            _DealershipDemographics.Location = new System.Drawing.Point(368, 72);
            _DealershipDemographics.Name = "_DealershipDemographics";
            _DealershipDemographics.Size = new System.Drawing.Size(42, 18);
            _DealershipDemographics.TabIndex = 5;
            _DealershipDemographics.TabStop = false;
            // 
            // icoDealershipTargetDemographics
            // 
            icoDealershipTargetDemographics.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.GoogleAdConnect_48x48;
            icoDealershipTargetDemographics.Location = new System.Drawing.Point(12, 24);
            icoDealershipTargetDemographics.Name = "icoDealershipTargetDemographics";
            icoDealershipTargetDemographics.Size = new System.Drawing.Size(48, 48);
            icoDealershipTargetDemographics.TabIndex = 3;
            icoDealershipTargetDemographics.TabStop = false;
            // 
            // lblMonthlyBudgetCaption
            // 
            lblMonthlyBudgetCaption.Caption = "Monthly Budget";
            lblMonthlyBudgetCaption.Location = new System.Drawing.Point(80, 95);
            lblMonthlyBudgetCaption.Name = "lblMonthlyBudgetCaption";
            lblMonthlyBudgetCaption.Size = new System.Drawing.Size(124, 18);
            lblMonthlyBudgetCaption.TabIndex = 7;
            lblMonthlyBudgetCaption.TabStop = false;
            // 
            // lblCostPerClickCaption
            // 
            lblCostPerClickCaption.Caption = "Cost Per Click";
            lblCostPerClickCaption.Location = new System.Drawing.Point(80, 72);
            lblCostPerClickCaption.Name = "lblCostPerClickCaption";
            lblCostPerClickCaption.Size = new System.Drawing.Size(124, 18);
            lblCostPerClickCaption.TabIndex = 3;
            lblCostPerClickCaption.TabStop = false;
            // 
            // lblTotalMonthBudgetCaption
            // 
            lblTotalMonthBudgetCaption.Caption = "Total Month Budget";
            lblTotalMonthBudgetCaption.Location = new System.Drawing.Point(80, 119);
            lblTotalMonthBudgetCaption.Name = "lblTotalMonthBudgetCaption";
            lblTotalMonthBudgetCaption.Size = new System.Drawing.Size(124, 18);
            lblTotalMonthBudgetCaption.TabIndex = 11;
            lblTotalMonthBudgetCaption.TabStop = false;
            // 
            // txbCostPerClick
            // 
            txbCostPerClick.BlankValue = 0;
            txbCostPerClick.Caption = "";
            txbCostPerClick.Location = new System.Drawing.Point(210, 68);
            txbCostPerClick.Name = "txbCostPerClick";
            txbCostPerClick.ShowCaption = false;
            txbCostPerClick.Size = new System.Drawing.Size(152, 22);
            txbCostPerClick.TabIndex = 4;
            txbCostPerClick.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // txbTotalMonthBudget
            // 
            txbTotalMonthBudget.BlankValue = 0;
            txbTotalMonthBudget.Caption = "";
            txbTotalMonthBudget.Location = new System.Drawing.Point(210, 115);
            txbTotalMonthBudget.Name = "txbTotalMonthBudget";
            txbTotalMonthBudget.ShowCaption = false;
            txbTotalMonthBudget.Size = new System.Drawing.Size(152, 22);
            txbTotalMonthBudget.TabIndex = 12;
            txbTotalMonthBudget.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // txbMonthlyBudget
            // 
            txbMonthlyBudget.BlankValue = 0;
            txbMonthlyBudget.Caption = "";
            txbMonthlyBudget.Location = new System.Drawing.Point(210, 91);
            txbMonthlyBudget.Name = "txbMonthlyBudget";
            txbMonthlyBudget.ShowCaption = false;
            txbMonthlyBudget.Size = new System.Drawing.Size(152, 22);
            txbMonthlyBudget.TabIndex = 8;
            txbMonthlyBudget.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // mcbUserRequestStatus
            // 
            mcbUserRequestStatus.Caption = "";
            // Its items are the three fixed rows Bind builds, not a facade lookup.
            mcbUserRequestStatus.Location = new System.Drawing.Point(210, 44);
            mcbUserRequestStatus.Name = "mcbUserRequestStatus";
            mcbUserRequestStatus.ShowCaption = false;
            mcbUserRequestStatus.Size = new System.Drawing.Size(200, 22);
            mcbUserRequestStatus.TabIndex = 1;
            // 
            // _DealershipFaceBookAdConnect
            // 
            _DealershipFaceBookAdConnect.Controls.Add(mcbF_BAgedStockType);
            _DealershipFaceBookAdConnect.Controls.Add(mcbF_BPublishVehicleMode);
            _DealershipFaceBookAdConnect.Controls.Add(lblF_BModeCaption);
            _DealershipFaceBookAdConnect.Controls.Add(lblF_BGenderCaption);
            _DealershipFaceBookAdConnect.Controls.Add(lblF_BAgeGroupModeCaption);
            _DealershipFaceBookAdConnect.Controls.Add(lblF_BY_ADComf_LocationCaption);
            _DealershipFaceBookAdConnect.Controls.Add(txbF_BTotalMonthBudget);
            _DealershipFaceBookAdConnect.Controls.Add(txbF_BMonthlyBudget);
            _DealershipFaceBookAdConnect.Controls.Add(txbF_BCostPerClick);
            _DealershipFaceBookAdConnect.Controls.Add(mcbF_BRequestStatus);
            _DealershipFaceBookAdConnect.Controls.Add(lblF_BMonthlyBudgetCaption);
            _DealershipFaceBookAdConnect.Controls.Add(lblF_BCostPerClickCaption);
            _DealershipFaceBookAdConnect.Controls.Add(lblF_BTotalMonthBudgetCaption);
            _DealershipFaceBookAdConnect.Controls.Add(_DealershipFaceBookConnect);
            _DealershipFaceBookAdConnect.Controls.Add(icoFaceBookConnect);
            // Fill docking gives this box what the two top boxes leave: 464 - 177 - 139 = 148
            // pixels, which matches the Size given here.
            _DealershipFaceBookAdConnect.Dock = DockStyle.Fill;
            _DealershipFaceBookAdConnect.Location = new System.Drawing.Point(0, 316);
            _DealershipFaceBookAdConnect.Name = "_DealershipFaceBookAdConnect";
            _DealershipFaceBookAdConnect.Size = new System.Drawing.Size(790, 148);
            _DealershipFaceBookAdConnect.TabIndex = 2;
            _DealershipFaceBookAdConnect.TabStop = false;
            _DealershipFaceBookAdConnect.Text = "FaceBook Ad Connect";
            // 
            // mcbF_BAgedStockType
            // 
            mcbF_BAgedStockType.Caption = "";
            mcbF_BAgedStockType.Location = new System.Drawing.Point(333, 20);
            mcbF_BAgedStockType.Name = "mcbF_BAgedStockType";
            mcbF_BAgedStockType.ShowCaption = false;
            mcbF_BAgedStockType.Size = new System.Drawing.Size(77, 22);
            // Tab index 18, where the matching Google combo uses 17.
            mcbF_BAgedStockType.TabIndex = 18;
            // 
            // mcbF_BPublishVehicleMode
            // 
            mcbF_BPublishVehicleMode.Caption = "";
            mcbF_BPublishVehicleMode.Location = new System.Drawing.Point(210, 20);
            mcbF_BPublishVehicleMode.Name = "mcbF_BPublishVehicleMode";
            mcbF_BPublishVehicleMode.ShowCaption = false;
            mcbF_BPublishVehicleMode.Size = new System.Drawing.Size(117, 22);
            mcbF_BPublishVehicleMode.TabIndex = 15;
            // Runs SetProviderAttributes on the Facebook request-status and aged-stock combos
            // whenever the Facebook publish mode changes.
            mcbF_BPublishVehicleMode.ValueChanged += new EventHandler(mcbFB_SMTPStorageProvider_ValueChanged);
            // 
            // lblF_BModeCaption
            // 
            lblF_BModeCaption.Caption = "Mode";
            lblF_BModeCaption.Location = new System.Drawing.Point(80, 24);
            lblF_BModeCaption.Name = "lblF_BModeCaption";
            lblF_BModeCaption.Size = new System.Drawing.Size(120, 18);
            lblF_BModeCaption.TabIndex = 14;
            lblF_BModeCaption.TabStop = false;
            // 
            // lblF_BGenderCaption
            // 
            lblF_BGenderCaption.Caption = "Gender";
            lblF_BGenderCaption.Location = new System.Drawing.Point(368, 95);
            lblF_BGenderCaption.Name = "lblF_BGenderCaption";
            lblF_BGenderCaption.Size = new System.Drawing.Size(42, 18);
            lblF_BGenderCaption.TabIndex = 9;
            lblF_BGenderCaption.TabStop = false;
            // 
            // lblF_BAgeGroupModeCaption
            // 
            lblF_BAgeGroupModeCaption.Caption = "Age Group Mode";
            lblF_BAgeGroupModeCaption.Location = new System.Drawing.Point(368, 119);
            lblF_BAgeGroupModeCaption.Name = "lblF_BAgeGroupModeCaption";
            lblF_BAgeGroupModeCaption.Size = new System.Drawing.Size(42, 18);
            lblF_BAgeGroupModeCaption.TabIndex = 13;
            lblF_BAgeGroupModeCaption.TabStop = false;
            // 
            // txbF_BCostPerClick
            // 
            txbF_BCostPerClick.BlankValue = 0;
            txbF_BCostPerClick.Caption = "";
            txbF_BCostPerClick.Location = new System.Drawing.Point(210, 68);
            txbF_BCostPerClick.Name = "txbF_BCostPerClick";
            txbF_BCostPerClick.ShowCaption = false;
            txbF_BCostPerClick.Size = new System.Drawing.Size(152, 22);
            txbF_BCostPerClick.TabIndex = 4;
            txbF_BCostPerClick.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // txbF_BTotalMonthBudget
            // 
            txbF_BTotalMonthBudget.BlankValue = 0;
            txbF_BTotalMonthBudget.Caption = "";
            txbF_BTotalMonthBudget.Location = new System.Drawing.Point(210, 115);
            txbF_BTotalMonthBudget.Name = "txbF_BTotalMonthBudget";
            txbF_BTotalMonthBudget.ShowCaption = false;
            txbF_BTotalMonthBudget.Size = new System.Drawing.Size(152, 22);
            txbF_BTotalMonthBudget.TabIndex = 12;
            txbF_BTotalMonthBudget.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // txbF_BMonthlyBudget
            // 
            txbF_BMonthlyBudget.BlankValue = 0;
            txbF_BMonthlyBudget.Caption = "";
            txbF_BMonthlyBudget.Location = new System.Drawing.Point(210, 91);
            txbF_BMonthlyBudget.Name = "txbF_BMonthlyBudget";
            txbF_BMonthlyBudget.ShowCaption = false;
            txbF_BMonthlyBudget.Size = new System.Drawing.Size(152, 22);
            txbF_BMonthlyBudget.TabIndex = 8;
            txbF_BMonthlyBudget.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // mcbF_BRequestStatus
            // 
            mcbF_BRequestStatus.Caption = "";
            // Bind gives it the same three-row collection object as the Google request-status
            // combo.
            mcbF_BRequestStatus.Location = new System.Drawing.Point(210, 44);
            mcbF_BRequestStatus.Name = "mcbF_BRequestStatus";
            mcbF_BRequestStatus.ShowCaption = false;
            mcbF_BRequestStatus.Size = new System.Drawing.Size(200, 22);
            mcbF_BRequestStatus.TabIndex = 1;
            // 
            // lblF_BCostPerClickCaption
            // 
            lblF_BCostPerClickCaption.Caption = "Cost Per Click";
            lblF_BCostPerClickCaption.Location = new System.Drawing.Point(80, 72);
            lblF_BCostPerClickCaption.Name = "lblF_BCostPerClickCaption";
            lblF_BCostPerClickCaption.Size = new System.Drawing.Size(124, 18);
            lblF_BCostPerClickCaption.TabIndex = 3;
            lblF_BCostPerClickCaption.TabStop = false;
            // 
            // lblF_BTotalMonthBudgetCaption
            // 
            lblF_BTotalMonthBudgetCaption.Caption = "Total Month Budget";
            lblF_BTotalMonthBudgetCaption.Location = new System.Drawing.Point(80, 119);
            lblF_BTotalMonthBudgetCaption.Name = "lblF_BTotalMonthBudgetCaption";
            lblF_BTotalMonthBudgetCaption.Size = new System.Drawing.Size(124, 18);
            lblF_BTotalMonthBudgetCaption.TabIndex = 11;
            lblF_BTotalMonthBudgetCaption.TabStop = false;
            // 
            // lblF_BY_ADComf_LocationCaption
            // 
            lblF_BY_ADComf_LocationCaption.Caption = "Age Group Mode";
            lblF_BY_ADComf_LocationCaption.Location = new System.Drawing.Point(368, 72);
            lblF_BY_ADComf_LocationCaption.Name = "lblF_BY_ADComf_LocationCaption";
            lblF_BY_ADComf_LocationCaption.Size = new System.Drawing.Size(42, 18);
            lblF_BY_ADComf_LocationCaption.TabIndex = 5;
            lblF_BY_ADComf_LocationCaption.TabStop = false;
            // 
            // lblF_BMonthlyBudgetCaption
            // 
            lblF_BMonthlyBudgetCaption.Caption = "Monthly Budget";
            lblF_BMonthlyBudgetCaption.Location = new System.Drawing.Point(80, 95);
            lblF_BMonthlyBudgetCaption.Name = "lblF_BMonthlyBudgetCaption";
            lblF_BMonthlyBudgetCaption.Size = new System.Drawing.Size(124, 18);
            lblF_BMonthlyBudgetCaption.TabIndex = 7;
            lblF_BMonthlyBudgetCaption.TabStop = false;
            // 
            // icoFaceBookConnect
            // 
            icoFaceBookConnect.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.FaceBookAdConnect_48x48;
            icoFaceBookConnect.Location = new System.Drawing.Point(12, 24);
            icoFaceBookConnect.Name = "icoFaceBookConnect";
            icoFaceBookConnect.Size = new System.Drawing.Size(48, 48);
            icoFaceBookConnect.TabIndex = 3;
            icoFaceBookConnect.TabStop = false;
            // 
            // _DealershipFaceBookConnect
            // 
            _DealershipFaceBookConnect.Caption = "Miles From";
            // Placed at (80, 48) in the Facebook box, the same spot lblAdApiKey takes in the
            // Google box, level with the request-status combo at y 44.
            _DealershipFaceBookConnect.Location = new System.Drawing.Point(80, 48);
            _DealershipFaceBookConnect.Name = "_DealershipFaceBookConnect";
            _DealershipFaceBookConnect.Size = new System.Drawing.Size(120, 18);
            _DealershipFaceBookConnect.TabIndex = 0;
            _DealershipFaceBookConnect.TabStop = false;
            // 
            // lblAdApiKey
            // 
            lblAdApiKey.Caption = "Miles From";
            // Caption label at (80, 48) in the Google box, beside the request-status combo.
            lblAdApiKey.Location = new System.Drawing.Point(80, 48);
            lblAdApiKey.Name = "lblAdApiKey";
            lblAdApiKey.Size = new System.Drawing.Size(120, 18);
            lblAdApiKey.TabIndex = 0;
            lblAdApiKey.TabStop = false;
            // 
            // ContactExtensionDealershipAdConnectConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // The boxes are added Facebook, Google, then Advert Settings, which is the reverse of
            // their top-to-bottom order. The Fill box must be docked last so that it receives only
            // the leftover space.
            Controls.Add(_DealershipFaceBookAdConnect);
            Controls.Add(_AttachmentServerStorage);
            Controls.Add(_DealershipAdvertSettings);
            Name = "ContactExtensionDealershipAdConnectConfig";
            // 464 = 177 + 139 + 148, the heights of the three boxes.
            Size = new System.Drawing.Size(790, 464);
            // Passing false skips an immediate layout pass for each box and for the view.
            _DealershipAdvertSettings.ResumeLayout(false);
            ((ISupportInitialize) (_DealershipGoogleAdConnect)).EndInit();
            _AttachmentServerStorage.ResumeLayout(false);
            ((ISupportInitialize) (icoDealershipTargetDemographics)).EndInit();
            _DealershipFaceBookAdConnect.ResumeLayout(false);
            ((ISupportInitialize) (icoFaceBookConnect)).EndInit();
            ResumeLayout(false);

        }

        /// <summary>
        /// Loads the view from a DOContactExtDealership. Any other DOBase is ignored and leaves
        /// both the view and the captured object as they were. Lookup lists are fetched from the
        /// vehicle and environment facades on every call. Each combo is selected by the int value
        /// of the stored enum.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOContactExtDealership)
            {
                CurrentContactExtDealership = doBase as DOContactExtDealership;
                var bfVehicle = GetBFVehicle(CurrentUserContext);
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                // One mode list feeds all four targeting mode combos. The two publish-mode combos
                // share publishedElements, and the two aged-stock combos share activeGAElements.
                var activeElements = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AdvertControlInterestsMode, Guid.Empty, false);
                var publishedElements = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AdvertPublishedMode, Guid.Empty, false);
                var activeGAElements = bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AdvertAutoManualAgingMode, Guid.Empty, true);
                // The request-status combos get three fixed rows instead of a lookup. Every row
                // has Guid.Empty as its id, so the rows differ only by Member: None, Awaiting and
                // Published.
                var vehiclestockToPublishStatesCollection = new DOBaseCollection();
                var selectUserRequestPublishState = new DOLookupInternal
                {
                    LookupInternalId = Guid.Empty, Member = (int)AdvertPublishedMode.None, Name = "Unpublished"
                };
                vehiclestockToPublishStatesCollection.Add(selectUserRequestPublishState);
                var selectAwaitingApprovalPublishState = new DOLookupInternal
                {
                    LookupInternalId = Guid.Empty, Member = (int)AdvertPublishedMode.Awaiting, Name = "Awaiting Approval"
                };
                vehiclestockToPublishStatesCollection.Add(selectAwaitingApprovalPublishState);
                var selectPublishedState = new DOLookupInternal
                {
                    LookupInternalId = Guid.Empty, Member = (int)AdvertPublishedMode.Published, Name = "Published"
                };
                vehiclestockToPublishStatesCollection.Add(selectPublishedState);

                // Runs only after CurrentContactExtDealership is set, because both caption
                // refreshers read the bound object's arrays.
                FillTargetDemographics();
                mcbGenderMode.SetItems(activeElements);
                // Selection is by Member, with the enum cast to int. The lookup Members must
                // therefore equal the enum values for a stored choice to show.
                mcbGenderMode.SelectedMember = (int)CurrentContactExtDealership.AdDemoLocationMode;
                mcbGender.SetItems(bfVehicle.SelectVehicleAdvertGenders());
                mcbGender.SelectedMember = (int)CurrentContactExtDealership.AdDemoGender;

                // Uses the same mode list, selected from AdDemoGenderMode.
                mcbF_BAdvertAgedStockType.SetItems(activeElements);
                mcbF_BAdvertAgedStockType.SelectedMember = (int)CurrentContactExtDealership.AdDemoGenderMode;
                mcbAgeGroup.SetItems(bfVehicle.SelectVehicleAdvertAgeGroups());
                mcbAgeGroup.SelectedMember = (int)CurrentContactExtDealership.AdDemoAgeGroup;
                mcbF_BVehiclestockToPublishState.SetItems(activeElements);
                mcbF_BVehiclestockToPublishState.SelectedMember = (int)CurrentContactExtDealership.AdDemoAgeGroupMode;
                // Refreshes the interests caption label from AdDemoCsvInterestsArray.
                OnChildPicker();
                mcbF_BUserRequestSTatus.SetItems(activeElements);
                mcbF_BUserRequestSTatus.SelectedMember = (int)CurrentContactExtDealership.AdDemoInterestsMode;

                // The same collection object is handed to the Facebook request-status combo
                // further down.
                mcbUserRequestStatus.SetItems(vehiclestockToPublishStatesCollection);
                mcbUserRequestStatus.SelectedMember = (int)CurrentContactExtDealership.GoogUserRequestStatus;
                mcbAdvertInterestsMode.SetItems(publishedElements);
                // The publish mode is selected before the branch below adjusts the request-status
                // and aged-stock combos for it.
                mcbAdvertInterestsMode.SelectedMember = (int)CurrentContactExtDealership.GoogAdvertPublishVehicleMode;
                mcbVehiclestockToPublishState.SetItems(activeGAElements);
                mcbVehiclestockToPublishState.SelectedMember = (int)CurrentContactExtDealership.GoogAdvertAgedStockType;
                // With publish mode None, the aged-stock combo is locked and the request status
                // stays editable. With any other mode, the request status is forced to Awaiting
                // and locked, and the first aged-stock row is removed. For example, a stored
                // status of Published under a non-None mode shows as Awaiting, and Fill then saves
                // Awaiting.
                if (CurrentContactExtDealership.GoogAdvertPublishVehicleMode == AdvertPublishVehicleMode.None)
                {
                    mcbVehiclestockToPublishState.Enabled = false;
                }
                else
                {
                    // This branch runs for every mode other than None, whereas
                    // SetProviderAttributes applies the same locking only when the mode is Mixed.
                    mcbUserRequestStatus.SelectedMember = (int)AdvertPublishedMode.Awaiting;
                    mcbUserRequestStatus.Enabled = false;
                    mcbVehiclestockToPublishState.RemoveItemAt(0);
                }
                // A stored amount of zero or less is not copied, so the box keeps its current
                // value.
                if (CurrentContactExtDealership.GoogMonthBudget > 0)
                {
                    txbMonthlyBudget.Value = CurrentContactExtDealership.GoogMonthBudget;
                }
                // This guard reads GoogCPCAmount and writes txbCostPerClick. Fill reverses the
                // same pairing, so a value round-trips to the same field.
                if (CurrentContactExtDealership.GoogCPCAmount > 0)
                {
                    txbCostPerClick.Value = CurrentContactExtDealership.GoogCPCAmount;
                }
                if (CurrentContactExtDealership.GoogTotalMonthBudget > 0)
                {
                    txbTotalMonthBudget.Value = CurrentContactExtDealership.GoogTotalMonthBudget;
                }
                // The Facebook half repeats the Google steps, using the FB* properties and the
                // Facebook box's controls.
                mcbF_BRequestStatus.SetItems(vehiclestockToPublishStatesCollection);
                mcbF_BRequestStatus.SelectedMember = (int)CurrentContactExtDealership.FBUserRequestStatus;
                mcbF_BPublishVehicleMode.SetItems(publishedElements);
                mcbF_BPublishVehicleMode.SelectedMember = (int)CurrentContactExtDealership.FBAdvertPublishVehicleMode;
                mcbF_BAgedStockType.SetItems(activeGAElements);
                mcbF_BAgedStockType.SelectedMember = (int)CurrentContactExtDealership.FBAdvertAgedStockType;
                // The same None test as the Google branch, with the same effects on the Facebook
                // combos.
                if (CurrentContactExtDealership.FBAdvertPublishVehicleMode == AdvertPublishVehicleMode.None)
                {
                    mcbF_BAgedStockType.Enabled = false;
                }
                else
                {
                    mcbF_BRequestStatus.SelectedMember = (int)AdvertPublishedMode.Awaiting;
                    mcbF_BRequestStatus.Enabled = false;
                    mcbF_BAgedStockType.RemoveItemAt(0);
                }
                // Facebook budgets follow the same above-zero rule as the Google ones.
                if (CurrentContactExtDealership.FBMonthBudget > 0)
                {
                    txbF_BMonthlyBudget.Value = CurrentContactExtDealership.FBMonthBudget;
                }
                if (CurrentContactExtDealership.FBCPCAmount > 0)
                {
                    txbF_BCostPerClick.Value = CurrentContactExtDealership.FBCPCAmount;
                }
                if (CurrentContactExtDealership.FBTotalMonthBudget > 0)
                {
                    txbF_BTotalMonthBudget.Value = CurrentContactExtDealership.FBTotalMonthBudget;
                }
            }
        }

        /// <summary>
        /// Copies the combo selections and budget values into CurrentContactExtDealership, the
        /// object Bind captured. doBase is only checked for its type, so passing a different
        /// instance still writes to the bound one. The caption labels are not read, because the
        /// Edit handlers have already written the location and interest arrays.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            if (doBase is DOContactExtDealership)
            {
                // Each SelectedMember int is cast straight to its enum. The control-to-property
                // pairs match those in Bind, so controls left unchanged save back the values they
                // loaded.
                CurrentContactExtDealership.AdDemoLocationMode = (AdvertSettingMode)mcbGenderMode.SelectedMember;
                CurrentContactExtDealership.AdDemoGender = (AdvertGoogleGender)mcbGender.SelectedMember;
                CurrentContactExtDealership.AdDemoGenderMode = (AdvertSettingMode)mcbF_BAdvertAgedStockType.SelectedMember;
                CurrentContactExtDealership.AdDemoAgeGroup = (AdvertGoogleAgeGroup)mcbAgeGroup.SelectedMember;
                CurrentContactExtDealership.AdDemoAgeGroupMode = (AdvertSettingMode)mcbF_BVehiclestockToPublishState.SelectedMember;
                CurrentContactExtDealership.AdDemoInterestsMode = (AdvertSettingMode)mcbF_BUserRequestSTatus.SelectedMember;
                // The request-status rows were built from AdvertPublishedMode Members but are
                // saved as AdvertActionType. The two enums must agree on those numbers for the
                // value to round-trip.
                CurrentContactExtDealership.GoogUserRequestStatus = (AdvertActionType)mcbUserRequestStatus.SelectedMember;
                // Decimal values are copied as they stand, zero included, even though Bind only
                // shows amounts above zero.
                CurrentContactExtDealership.GoogMonthBudget = txbMonthlyBudget.Value;
                CurrentContactExtDealership.GoogCPCAmount = txbCostPerClick.Value;
                CurrentContactExtDealership.GoogTotalMonthBudget = txbTotalMonthBudget.Value;
                CurrentContactExtDealership.GoogAdvertPublishVehicleMode = (AdvertPublishVehicleMode)mcbAdvertInterestsMode.SelectedMember;
                CurrentContactExtDealership.GoogAdvertAgedStockType = (AdvertAgedStockType)mcbVehiclestockToPublishState.SelectedMember;
                // The Facebook fields are written the same way from the Facebook box's controls.
                CurrentContactExtDealership.FBUserRequestStatus = (AdvertActionType)mcbF_BRequestStatus.SelectedMember;
                CurrentContactExtDealership.FBMonthBudget = txbF_BMonthlyBudget.Value;
                CurrentContactExtDealership.FBCPCAmount = txbF_BCostPerClick.Value;
                CurrentContactExtDealership.FBTotalMonthBudget = txbF_BTotalMonthBudget.Value;
                CurrentContactExtDealership.FBAdvertPublishVehicleMode = (AdvertPublishVehicleMode)mcbF_BPublishVehicleMode.SelectedMember;
                CurrentContactExtDealership.FBAdvertAgedStockType = (AdvertAgedStockType)mcbF_BAgedStockType.SelectedMember;
            }
        }

        /// <summary>
        /// Opens LocationDialog seeded with the current location array. On OK, the new array goes
        /// straight onto the bound object and the caption is rebuilt. Any other result changes
        /// nothing, and the using block disposes the dialog either way.
        /// </summary>
        private void mcbAdTargetLocation_Click(object sender, EventArgs e)
        {
            using (var selectionDialog = new LocationDialog(CurrentContactExtDealership.AdDemoCsvLocationArray))
            {
                if (selectionDialog.ShowDialog() == DialogResult.OK)
                {
                    CurrentContactExtDealership.AdDemoCsvLocationArray = selectionDialog.SelectedLocationArray;
                    FillTargetDemographics();
                }
            }
        }

        /// <summary>
        /// Same flow for interests: InterestsDialog, AdDemoCsvInterestsArray and OnChildPicker.
        /// </summary>
        private void mcbAdvertInterests_Click(object sender, EventArgs e)
        {
            using (var selectionDialog = new InterestsDialog(CurrentContactExtDealership.AdDemoCsvInterestsArray))
            {
                if (selectionDialog.ShowDialog() == DialogResult.OK)
                {
                    CurrentContactExtDealership.AdDemoCsvInterestsArray = selectionDialog.SelectedInterestsArray;
                    OnChildPicker();
                }
            }
        }

        /// <summary>
        /// Google publish-mode handler. It passes the aged-stock type stored on the bound object,
        /// not the combo's current selection, as the value to restore under Mixed.
        /// </summary>
        private void mcbSMTPStorageProvider_ValueChanged(object sender, EventArgs e)
        {
            SetProviderAttributes(mcbAdvertInterestsMode, mcbUserRequestStatus, mcbVehiclestockToPublishState, CurrentContactExtDealership.GoogAdvertAgedStockType);
        }

        /// <summary>
        /// Facebook counterpart, with FBAdvertAgedStockType as the value to restore under Mixed.
        /// </summary>
        private void mcbFB_SMTPStorageProvider_ValueChanged(object sender, EventArgs e)
        {
            SetProviderAttributes(mcbF_BPublishVehicleMode, mcbF_BRequestStatus, mcbF_BAgedStockType, CurrentContactExtDealership.FBAdvertAgedStockType);
        }

        /// <summary>
        /// Rebuilds the location caption from the facade's full location list and the bound
        /// object's location array, querying the facade again on each call.
        /// </summary>
        private void FillTargetDemographics()
        {
            var bfVehicle = GetBFVehicle(CurrentUserContext);
            var campaignLocations = bfVehicle.SelectVehicleAdvertLocations();

            
            // An empty array shows a fixed message instead of running the filter.
            if (CurrentContactExtDealership.AdDemoCsvLocationArray.Length != 0)
            {
                // Keeps the lookup rows whose Member appears in the array. For an array of {3, 7},
                // the rows with Member 3 and 7 are kept, and the label takes the Caption of that
                // filtered result.
                var filteredLocation = campaignLocations.GetItems<DOLookupInternal>(dol => Array.Exists(CurrentContactExtDealership.AdDemoCsvLocationArray, element => element == (int)dol.Member));
                lblLocationCaption.Caption = filteredLocation.Caption; 
            }
            else
            {
                lblLocationCaption.Caption = "No Locations Selected";
            }
        }

        /// <summary>
        /// Interests counterpart of FillTargetDemographics. It runs the same Member filter over the
        /// facade's interests list and writes the result to lblInterestsCaption.
        /// </summary>
        private void OnChildPicker()
        {
            var demogrphics = GetBFVehicle(CurrentUserContext).SelectVehicleAdvertInterests();

            // An empty interests array shows a fixed message instead of running the filter.
            if (CurrentContactExtDealership.AdDemoCsvInterestsArray.Length != 0)
            {
                var filteredInterests = demogrphics.GetItems<DOLookupInternal>(dol => Array.Exists(CurrentContactExtDealership.AdDemoCsvInterestsArray, element => element == (int)dol.Member));
                lblInterestsCaption.Caption = filteredInterests.Caption; 
            }
            else
            {
                lblInterestsCaption.Caption = "No Interests Selected";
            }
        }

       

        /// <summary>
        /// Sets one channel's request-status combo (mosaicList) and aged-stock combo (localStorage)
        /// for the publish mode now selected in sourceControl. Under Mixed, the request status is
        /// locked at Awaiting and the aged stock becomes selectable. Under any other mode, the
        /// request status is editable and the aged stock is locked on a placeholder.
        /// </summary>
        private void SetProviderAttributes(AppComboBox sourceControl, AppComboBox mosaicList, AppComboBox localStorage, AdvertAgedStockType advertAgedStockType)
        {
            if (sourceControl.SelectedMember == (int)AdvertPublishVehicleMode.Mixed)
            {
                mosaicList.Enabled = false;
                mosaicList.SelectedMember = (int)AdvertPublishedMode.Awaiting;
                localStorage.Enabled = true;
                // After a non-Mixed pass, row 0 has a Guid.Empty id, so switching to Mixed removes
                // that row before a choice is made.
                localStorage.RemoveItemAt(0);
                // The removal can leave the list empty, in which case no selection is made.
                if (localStorage.CountItems() > 0)
                {
                    // A stored type other than None is reselected. With None, the selection
                    // defaults to ThreeMonths, so a channel whose stored type is None lands on
                    // ThreeMonths.
                    if (advertAgedStockType != AdvertAgedStockType.None)
                    {
                        localStorage.SelectedMember = (int)advertAgedStockType;
                    }
                    else
                    {
                        localStorage.SelectedMember = (int)AdvertAgedStockType.ThreeMonths;
                    }
                }
            }
            else
            {
                // The request status becomes editable again, and its current selection is left as
                // it is.
                mosaicList.Enabled = true;
                // The placeholder has Guid.Empty as its Id, like the list's none row. It is
                // inserted only when the list does not begin with one, and selecting Member 0
                // then picks it.
                if (localStorage.CountItems() == 0 || localStorage.GetItem(0).Id != Guid.Empty)
                {
                    localStorage.InsertItem(0, new DOLookupInternal { Id = Guid.Empty });
                }
                // Locked, so the selection stays on the placeholder until the mode returns to
                // Mixed.
                localStorage.Enabled = false;
                localStorage.SelectedMember = 0;
            }
        }
    }
}
