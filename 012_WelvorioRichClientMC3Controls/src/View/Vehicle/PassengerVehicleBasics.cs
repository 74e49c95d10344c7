/*
 * Edits the basic details of one passenger vehicle in a Windows Forms view. These cover make,
 * model and variant, body style, years, registration, VIN, chassis and engine numbers, the stock
 * number and a fuel saver rating panel. Bind copies a DOVehicle into the controls and keeps it as
 * the current vehicle, and Fill copies the controls back; many handlers call Fill before raising a
 * command through OnCommandInvoked, so the receiver sees the current input. The IsBinding flag,
 * set during Bind and the add-new handlers, stops change handlers from rebuilding the dependent
 * model and variant lists. Leaving the registration, VIN or chassis box fetches a fuel label
 * through BFVehicle when none is held yet, and BindFuelSaver redraws the star rows from the stored
 * result.
 */
namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    using System;
    using System.Windows.Forms;

    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.Common.Events;
    using Welvorio.Utilities.Common.Resources;

    using Welvorio.RichClient.MC3Controls.Dialog;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Resources = Welvorio.RichClient.MC3Controls.Properties.Resources;

    /// <summary>
    /// IsBinding, CurrentUserContext, the GetBF accessors, HasSecurityRight, ShowMessage and
    /// OnCommandInvoked are used unqualified here and come from AppViewBase or its bases.
    /// </summary>
    public class PassengerVehicleBasics : AppViewBase
    {
        /// <summary>
        /// The designer layout is built first, because the four icon buttons given images below
        /// exist only once InitializeComponent has created them.
        /// </summary>
        public PassengerVehicleBasics()
        {
            InitializeComponent();

            btnPreViewFromVehicleLookupOpenInWizard.SetImage(ClientImages.ExtenDealerzoneIcon);
            btnVINCheck.SetImage(ClientImages.ExtenDealerzoneIcon);
            // This button is wired in InitializeComponent to btnSendSMS_Click, hence the phone
            // icon, and the next one is wired to btnSendEmail_Click.
            btnPreViewFromVehicleLookupOpeninDVLA.SetImage(ClientImages.IconMobilePhone);
            btnPreViewFromVehicleLookupSwitchActive.SetImage(ClientImages.IconEmail);
        }
        /// <summary>
        /// Disposes the designer container, which owns the context menu created with it, and then
        /// lets the base dispose the control tree.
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
        /// Top-docked groups stack in reverse order of adding, so the group added last sits at the
        /// top: on the left that is classification, then year, body style and vehicle data,
        /// matching their Y locations 0, 111, 171 and 227. pnlRight is added before pnlLeft, so the
        /// left panel takes its docked width first and the right panel fills the rest. The handlers
        /// for the combo boxes, Leave events, buttons and menu items are subscribed here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpClassificationSubModels = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.cboVariantId = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboModelId = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboManuId = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.grpVIN = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.btnVINCheck = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.txtEngineNo = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtChassisNo = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtVIN = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.txtRegNo = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.grpPreViewFromVehicleLookup = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.btnPreViewFromVehicleLookupSwitchActive = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnPreViewFromVehicleLookupOpeninDVLA = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnPreViewFromVehicleLookupOpenInWizard = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.chkOverseas = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.txtRegYear = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.chkModified = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.grpBodyStyle = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.cboBodyStyleId = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.grpManuYear = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.txtManuYear = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.grpFuelSaver = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.lblCO2YearlyCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblCO2Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pbF6 = new System.Windows.Forms.PictureBox();
            this.pbF5 = new System.Windows.Forms.PictureBox();
            this.pbF4 = new System.Windows.Forms.PictureBox();
            this.pbF3 = new System.Windows.Forms.PictureBox();
            this.pbF2 = new System.Windows.Forms.PictureBox();
            this.pbF1 = new System.Windows.Forms.PictureBox();
            this.lblHelpCO2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblCO2LabelCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblSafetyLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pbS5 = new System.Windows.Forms.PictureBox();
            this.pbS4 = new System.Windows.Forms.PictureBox();
            this.pbS3 = new System.Windows.Forms.PictureBox();
            this.pbS2 = new System.Windows.Forms.PictureBox();
            this.pbS1 = new System.Windows.Forms.PictureBox();
            this.lblHelpSafety = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblSafetyLabelCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblAnnFuelCost = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFuelSaverLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pbE6 = new System.Windows.Forms.PictureBox();
            this.pbE5 = new System.Windows.Forms.PictureBox();
            this.pbE4 = new System.Windows.Forms.PictureBox();
            this.pbE3 = new System.Windows.Forms.PictureBox();
            this.pbE2 = new System.Windows.Forms.PictureBox();
            this.pbE1 = new System.Windows.Forms.PictureBox();
            this.lblHelpFuelEco = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFuelEconomyCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnGetFuelSaver = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.cmoFuelSaverOption = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuEnterManually = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTestResults = new System.Windows.Forms.ToolStripMenuItem();
            this.lblConsumption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblFuelSaverLabelReference = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblCO2Output = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.btnFuelSaverDeactivate = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.btnFuelSaverActivate = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblFuelSaverDateValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.grpRegistration = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.btnShowStockNo = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblStockNo = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblStockNoCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.grpClassificationSubModels.SuspendLayout();
            this.grpVIN.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.grpPreViewFromVehicleLookup.SuspendLayout();
            this.grpBodyStyle.SuspendLayout();
            this.grpManuYear.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.grpFuelSaver.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbF6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE1)).BeginInit();
            this.cmoFuelSaverOption.SuspendLayout();
            this.grpRegistration.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpClassificationSubModels
            // 
            this.grpClassificationSubModels.Controls.Add(this.cboVariantId);
            this.grpClassificationSubModels.Controls.Add(this.cboModelId);
            this.grpClassificationSubModels.Controls.Add(this.cboManuId);
            this.grpClassificationSubModels.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpClassificationSubModels.Location = new System.Drawing.Point(0, 0);
            this.grpClassificationSubModels.Name = "grpClassificationSubModels";
            this.grpClassificationSubModels.Size = new System.Drawing.Size(435, 111);
            this.grpClassificationSubModels.TabIndex = 0;
            this.grpClassificationSubModels.TabStop = false;
            this.grpClassificationSubModels.Text = "Classification & Sub Models";
            // 
            // cboVariantId
            // 
            this.cboVariantId.Caption = "Variant (if applicable):";
            this.cboVariantId.DropDownWidth = 200;
            this.cboVariantId.IncludeAddNew = true;
            this.cboVariantId.Location = new System.Drawing.Point(20, 84);
            this.cboVariantId.Name = "cboVariantId";
            this.cboVariantId.Size = new System.Drawing.Size(340, 22);
            this.cboVariantId.TabIndex = 2;
            this.cboVariantId.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            this.cboVariantId.AddNewSelected += this.cboVariantId_AddNewSelected;
            // 
            // cboModelId
            // 
            this.cboModelId.Caption = "Model:";
            this.cboModelId.DropDownWidth = 200;
            this.cboModelId.IncludeAddNew = true;
            this.cboModelId.Location = new System.Drawing.Point(20, 56);
            this.cboModelId.Name = "cboModelId";
            this.cboModelId.Size = new System.Drawing.Size(340, 22);
            this.cboModelId.TabIndex = 1;
            this.cboModelId.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            this.cboModelId.AddNewSelected += this.cboModelId_AddNewSelected;
            this.cboModelId.ValueChanged += this.cboModelId_ValueChanged;
            // 
            // cboManuId
            // 
            this.cboManuId.Caption = "Manufacturer:";
            this.cboManuId.DropDownWidth = 200;
            this.cboManuId.IncludeAddNew = true;
            this.cboManuId.Location = new System.Drawing.Point(20, 28);
            this.cboManuId.Name = "cboManuId";
            this.cboManuId.Size = new System.Drawing.Size(340, 22);
            this.cboManuId.TabIndex = 0;
            this.cboManuId.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            this.cboManuId.AddNewSelected += this.cboManuId_AddNewSelected;
            this.cboManuId.ValueChanged += this.cboManuId_ValueChanged;
            // 
            // grpVIN
            // 
            this.grpVIN.Controls.Add(this.btnVINCheck);
            this.grpVIN.Controls.Add(this.txtEngineNo);
            this.grpVIN.Controls.Add(this.txtChassisNo);
            this.grpVIN.Controls.Add(this.txtVIN);
            this.grpVIN.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpVIN.Location = new System.Drawing.Point(10, 56);
            this.grpVIN.Name = "grpVIN";
            this.grpVIN.Size = new System.Drawing.Size(405, 111);
            this.grpVIN.TabIndex = 1;
            this.grpVIN.TabStop = false;
            this.grpVIN.Text = "VIN";
            // 
            // btnVINCheck
            // 
            this.btnVINCheck.Location = new System.Drawing.Point(336, 27);
            this.btnVINCheck.Name = "btnVINCheck";
            this.btnVINCheck.Size = new System.Drawing.Size(22, 22);
            this.btnVINCheck.TabIndex = 1;
            this.btnVINCheck.Click += this.btnVINCheck_Click;
            // 
            // txtEngineNo
            // 
            this.txtEngineNo.Caption = "Engine No:";
            this.txtEngineNo.Location = new System.Drawing.Point(20, 84);
            this.txtEngineNo.Name = "txtEngineNo";
            this.txtEngineNo.Size = new System.Drawing.Size(340, 22);
            this.txtEngineNo.TabIndex = 3;
            this.txtEngineNo.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            // 
            // txtChassisNo
            // 
            this.txtChassisNo.Caption = "Chassis No:";
            this.txtChassisNo.Location = new System.Drawing.Point(20, 56);
            this.txtChassisNo.Name = "txtChassisNo";
            this.txtChassisNo.Size = new System.Drawing.Size(340, 22);
            this.txtChassisNo.TabIndex = 2;
            this.txtChassisNo.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            this.txtChassisNo.Leave += this.txtChassisNo_Leave;
            // 
            // txtVIN
            // 
            this.txtVIN.Caption = "VIN:";
            this.txtVIN.Location = new System.Drawing.Point(20, 28);
            this.txtVIN.MaxLength = 17;
            this.txtVIN.Name = "txtVIN";
            this.txtVIN.Size = new System.Drawing.Size(310, 22);
            this.txtVIN.TabIndex = 0;
            this.txtVIN.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            this.txtVIN.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            this.txtVIN.DisplayUpdated += this.txtVIN_DisplayUpdated;
            this.txtVIN.Leave += this.txtVIN_Leave;
            // 
            // txtRegNo
            // 
            this.txtRegNo.Caption = "Reg No:";
            this.txtRegNo.Location = new System.Drawing.Point(20, 56);
            this.txtRegNo.Name = "txtRegNo";
            this.txtRegNo.Size = new System.Drawing.Size(258, 22);
            this.txtRegNo.TabIndex = 1;
            this.txtRegNo.Transform = Welvorio.RichClient.MC3Controls.View.Base.InputTransform.Uppercase;
            this.txtRegNo.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            this.txtRegNo.Leave += this.txtRegNo_Leave;
            // 
            // pnlLeft
            // 
            this.pnlLeft.AutoScroll = true;
            this.pnlLeft.Controls.Add(this.grpPreViewFromVehicleLookup);
            this.pnlLeft.Controls.Add(this.grpBodyStyle);
            this.pnlLeft.Controls.Add(this.grpManuYear);
            this.pnlLeft.Controls.Add(this.grpClassificationSubModels);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(435, 499);
            this.pnlLeft.TabIndex = 0;
            // 
            // grpPreViewFromVehicleLookup
            // 
            this.grpPreViewFromVehicleLookup.Controls.Add(this.btnPreViewFromVehicleLookupSwitchActive);
            this.grpPreViewFromVehicleLookup.Controls.Add(this.btnPreViewFromVehicleLookupOpeninDVLA);
            this.grpPreViewFromVehicleLookup.Controls.Add(this.btnPreViewFromVehicleLookupOpenInWizard);
            this.grpPreViewFromVehicleLookup.Controls.Add(this.chkOverseas);
            this.grpPreViewFromVehicleLookup.Controls.Add(this.txtRegYear);
            this.grpPreViewFromVehicleLookup.Controls.Add(this.chkModified);
            this.grpPreViewFromVehicleLookup.Controls.Add(this.txtRegNo);
            this.grpPreViewFromVehicleLookup.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpPreViewFromVehicleLookup.Location = new System.Drawing.Point(0, 227);
            this.grpPreViewFromVehicleLookup.Name = "grpPreViewFromVehicleLookup";
            this.grpPreViewFromVehicleLookup.Size = new System.Drawing.Size(435, 130);
            this.grpPreViewFromVehicleLookup.TabIndex = 3;
            this.grpPreViewFromVehicleLookup.TabStop = false;
            this.grpPreViewFromVehicleLookup.Text = "Vehicle Data";
            // 
            // btnPreViewFromVehicleLookupSwitchActive
            // 
            this.btnPreViewFromVehicleLookupSwitchActive.Location = new System.Drawing.Point(336, 55);
            this.btnPreViewFromVehicleLookupSwitchActive.Name = "btnPreViewFromVehicleLookupSwitchActive";
            this.btnPreViewFromVehicleLookupSwitchActive.Size = new System.Drawing.Size(22, 22);
            this.btnPreViewFromVehicleLookupSwitchActive.TabIndex = 6;
            this.btnPreViewFromVehicleLookupSwitchActive.Click += this.btnSendEmail_Click;
            // 
            // btnPreViewFromVehicleLookupOpeninDVLA
            // 
            this.btnPreViewFromVehicleLookupOpeninDVLA.Location = new System.Drawing.Point(310, 55);
            this.btnPreViewFromVehicleLookupOpeninDVLA.Name = "btnPreViewFromVehicleLookupOpeninDVLA";
            this.btnPreViewFromVehicleLookupOpeninDVLA.Size = new System.Drawing.Size(22, 22);
            this.btnPreViewFromVehicleLookupOpeninDVLA.TabIndex = 5;
            this.btnPreViewFromVehicleLookupOpeninDVLA.Click += this.btnSendSMS_Click;
            // 
            // btnPreViewFromVehicleLookupOpenInWizard
            // 
            this.btnPreViewFromVehicleLookupOpenInWizard.Location = new System.Drawing.Point(284, 55);
            this.btnPreViewFromVehicleLookupOpenInWizard.Name = "btnPreViewFromVehicleLookupOpenInWizard";
            this.btnPreViewFromVehicleLookupOpenInWizard.Size = new System.Drawing.Size(22, 22);
            this.btnPreViewFromVehicleLookupOpenInWizard.TabIndex = 2;
            this.btnPreViewFromVehicleLookupOpenInWizard.Click += this.btnPreViewFromVehicleLookupOpenInWizard_Click;
            // 
            // chkOverseas
            // 
            this.chkOverseas.Caption = "Overseas?";
            this.chkOverseas.Location = new System.Drawing.Point(20, 111);
            this.chkOverseas.Name = "chkOverseas";
            this.chkOverseas.Size = new System.Drawing.Size(340, 17);
            this.chkOverseas.TabIndex = 4;
            // 
            // txtRegYear
            // 
            this.txtRegYear.BlankValue = 0;
            this.txtRegYear.Caption = "Year of Registration:";
            this.txtRegYear.Location = new System.Drawing.Point(20, 84);
            this.txtRegYear.Name = "txtRegYear";
            this.txtRegYear.Precision = 0;
            this.txtRegYear.Size = new System.Drawing.Size(340, 22);
            this.txtRegYear.TabIndex = 3;
            this.txtRegYear.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            // 
            // chkModified
            // 
            this.chkModified.Caption = "Modified?";
            this.chkModified.Location = new System.Drawing.Point(20, 28);
            this.chkModified.Name = "chkModified";
            this.chkModified.Size = new System.Drawing.Size(340, 17);
            this.chkModified.TabIndex = 0;
            this.chkModified.ValueChanged += this.AdminFlagsRegistered_ValueChanged;
            // 
            // grpBodyStyle
            // 
            this.grpBodyStyle.Controls.Add(this.cboBodyStyleId);
            this.grpBodyStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpBodyStyle.Location = new System.Drawing.Point(0, 171);
            this.grpBodyStyle.Name = "grpBodyStyle";
            this.grpBodyStyle.Size = new System.Drawing.Size(435, 56);
            this.grpBodyStyle.TabIndex = 2;
            this.grpBodyStyle.TabStop = false;
            this.grpBodyStyle.Text = "Body Style";
            // 
            // cboBodyStyleId
            // 
            this.cboBodyStyleId.Caption = "Body Style";
            this.cboBodyStyleId.DropDownWidth = 200;
            this.cboBodyStyleId.IncludeAddNew = true;
            this.cboBodyStyleId.Location = new System.Drawing.Point(20, 28);
            this.cboBodyStyleId.Name = "cboBodyStyleId";
            this.cboBodyStyleId.Size = new System.Drawing.Size(340, 22);
            this.cboBodyStyleId.TabIndex = 0;
            this.cboBodyStyleId.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            this.cboBodyStyleId.AddNewSelected += this.cboBodyStyleId_AddNewSelected;
            // 
            // grpManuYear
            // 
            this.grpManuYear.Controls.Add(this.txtManuYear);
            this.grpManuYear.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpManuYear.Location = new System.Drawing.Point(0, 111);
            this.grpManuYear.Name = "grpManuYear";
            this.grpManuYear.Size = new System.Drawing.Size(435, 60);
            this.grpManuYear.TabIndex = 1;
            this.grpManuYear.TabStop = false;
            this.grpManuYear.Text = "Year of Manufacture";
            // 
            // txtManuYear
            // 
            this.txtManuYear.BlankValue = 0;
            this.txtManuYear.Caption = "Year of Manufacture:";
            this.txtManuYear.Location = new System.Drawing.Point(20, 28);
            this.txtManuYear.Name = "txtManuYear";
            this.txtManuYear.Precision = 0;
            this.txtManuYear.Size = new System.Drawing.Size(340, 22);
            this.txtManuYear.TabIndex = 0;
            this.txtManuYear.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            // 
            // pnlRight
            // 
            this.pnlRight.AutoScroll = true;
            this.pnlRight.Controls.Add(this.grpFuelSaver);
            this.pnlRight.Controls.Add(this.grpVIN);
            this.pnlRight.Controls.Add(this.grpRegistration);
            this.pnlRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRight.Location = new System.Drawing.Point(435, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlRight.Size = new System.Drawing.Size(415, 499);
            this.pnlRight.TabIndex = 1;
            // 
            // grpFuelSaver
            // 
            this.grpFuelSaver.Controls.Add(this.lblCO2YearlyCaption);
            this.grpFuelSaver.Controls.Add(this.lblCO2Label);
            this.grpFuelSaver.Controls.Add(this.pbF6);
            this.grpFuelSaver.Controls.Add(this.pbF5);
            this.grpFuelSaver.Controls.Add(this.pbF4);
            this.grpFuelSaver.Controls.Add(this.pbF3);
            this.grpFuelSaver.Controls.Add(this.pbF2);
            this.grpFuelSaver.Controls.Add(this.pbF1);
            this.grpFuelSaver.Controls.Add(this.lblHelpCO2);
            this.grpFuelSaver.Controls.Add(this.lblCO2LabelCaption);
            this.grpFuelSaver.Controls.Add(this.lblSafetyLabel);
            this.grpFuelSaver.Controls.Add(this.pbS5);
            this.grpFuelSaver.Controls.Add(this.pbS4);
            this.grpFuelSaver.Controls.Add(this.pbS3);
            this.grpFuelSaver.Controls.Add(this.pbS2);
            this.grpFuelSaver.Controls.Add(this.pbS1);
            this.grpFuelSaver.Controls.Add(this.lblHelpSafety);
            this.grpFuelSaver.Controls.Add(this.lblSafetyLabelCaption);
            this.grpFuelSaver.Controls.Add(this.lblAnnFuelCost);
            this.grpFuelSaver.Controls.Add(this.lblFuelSaverLabel);
            this.grpFuelSaver.Controls.Add(this.pbE6);
            this.grpFuelSaver.Controls.Add(this.pbE5);
            this.grpFuelSaver.Controls.Add(this.pbE4);
            this.grpFuelSaver.Controls.Add(this.pbE3);
            this.grpFuelSaver.Controls.Add(this.pbE2);
            this.grpFuelSaver.Controls.Add(this.pbE1);
            this.grpFuelSaver.Controls.Add(this.lblHelpFuelEco);
            this.grpFuelSaver.Controls.Add(this.lblFuelEconomyCaption);
            this.grpFuelSaver.Controls.Add(this.btnGetFuelSaver);
            this.grpFuelSaver.Controls.Add(this.lblConsumption);
            this.grpFuelSaver.Controls.Add(this.lblFuelSaverLabelReference);
            this.grpFuelSaver.Controls.Add(this.lblCO2Output);
            this.grpFuelSaver.Controls.Add(this.btnFuelSaverDeactivate);
            this.grpFuelSaver.Controls.Add(this.btnFuelSaverActivate);
            this.grpFuelSaver.Controls.Add(this.lblFuelSaverDateValue);
            this.grpFuelSaver.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpFuelSaver.Location = new System.Drawing.Point(10, 167);
            this.grpFuelSaver.Name = "grpFuelSaver";
            this.grpFuelSaver.Size = new System.Drawing.Size(405, 305);
            this.grpFuelSaver.TabIndex = 2;
            this.grpFuelSaver.TabStop = false;
            this.grpFuelSaver.Text = "Fuel Saver";
            // 
            // lblCO2YearlyCaption
            // 
            this.lblCO2YearlyCaption.Caption = "-";
            this.lblCO2YearlyCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblCO2YearlyCaption.Location = new System.Drawing.Point(20, 189);
            this.lblCO2YearlyCaption.Name = "lblCO2YearlyCaption";
            this.lblCO2YearlyCaption.Size = new System.Drawing.Size(148, 18);
            this.lblCO2YearlyCaption.TabIndex = 45;
            this.lblCO2YearlyCaption.TabStop = false;
            // 
            // lblCO2Label
            // 
            this.lblCO2Label.Caption = "-";
            this.lblCO2Label.ImageSize = new System.Drawing.Size(0, 0);
            this.lblCO2Label.Location = new System.Drawing.Point(20, 172);
            this.lblCO2Label.Name = "lblCO2Label";
            this.lblCO2Label.Size = new System.Drawing.Size(148, 18);
            this.lblCO2Label.TabIndex = 44;
            this.lblCO2Label.TabStop = false;
            // 
            // pbF6
            // 
            this.pbF6.Location = new System.Drawing.Point(119, 149);
            this.pbF6.Name = "pbF6";
            this.pbF6.Size = new System.Drawing.Size(16, 16);
            this.pbF6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbF6.TabIndex = 43;
            this.pbF6.TabStop = false;
            // 
            // pbF5
            // 
            this.pbF5.Location = new System.Drawing.Point(100, 149);
            this.pbF5.Name = "pbF5";
            this.pbF5.Size = new System.Drawing.Size(16, 16);
            this.pbF5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbF5.TabIndex = 42;
            this.pbF5.TabStop = false;
            // 
            // pbF4
            // 
            this.pbF4.Location = new System.Drawing.Point(81, 149);
            this.pbF4.Name = "pbF4";
            this.pbF4.Size = new System.Drawing.Size(16, 16);
            this.pbF4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbF4.TabIndex = 41;
            this.pbF4.TabStop = false;
            // 
            // pbF3
            // 
            this.pbF3.Location = new System.Drawing.Point(62, 149);
            this.pbF3.Name = "pbF3";
            this.pbF3.Size = new System.Drawing.Size(16, 16);
            this.pbF3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbF3.TabIndex = 40;
            this.pbF3.TabStop = false;
            // 
            // pbF2
            // 
            this.pbF2.Location = new System.Drawing.Point(43, 149);
            this.pbF2.Name = "pbF2";
            this.pbF2.Size = new System.Drawing.Size(16, 16);
            this.pbF2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbF2.TabIndex = 39;
            this.pbF2.TabStop = false;
            // 
            // pbF1
            // 
            this.pbF1.Location = new System.Drawing.Point(24, 149);
            this.pbF1.Name = "pbF1";
            this.pbF1.Size = new System.Drawing.Size(16, 16);
            this.pbF1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbF1.TabIndex = 38;
            this.pbF1.TabStop = false;
            // 
            // lblHelpCO2
            // 
            this.lblHelpCO2.Image = Welvorio.RichClient.MC3Controls.View.Base.AppImage.Help;
            this.lblHelpCO2.ImageSize = new System.Drawing.Size(0, 0);
            this.lblHelpCO2.Location = new System.Drawing.Point(123, 126);
            this.lblHelpCO2.Name = "lblHelpCO2";
            this.lblHelpCO2.Size = new System.Drawing.Size(27, 22);
            this.lblHelpCO2.TabIndex = 36;
            this.lblHelpCO2.TabStop = false;
            // 
            // lblCO2LabelCaption
            // 
            this.lblCO2LabelCaption.Caption = "Fuel Saver";
            this.lblCO2LabelCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCO2LabelCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblCO2LabelCaption.Location = new System.Drawing.Point(20, 129);
            this.lblCO2LabelCaption.Name = "lblCO2LabelCaption";
            this.lblCO2LabelCaption.Size = new System.Drawing.Size(112, 22);
            this.lblCO2LabelCaption.TabIndex = 37;
            this.lblCO2LabelCaption.TabStop = false;
            // 
            // lblSafetyLabel
            // 
            this.lblSafetyLabel.Caption = "-";
            this.lblSafetyLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSafetyLabel.Location = new System.Drawing.Point(185, 75);
            this.lblSafetyLabel.Name = "lblSafetyLabel";
            this.lblSafetyLabel.Size = new System.Drawing.Size(175, 35);
            this.lblSafetyLabel.TabIndex = 35;
            this.lblSafetyLabel.TabStop = false;
            // 
            // pbS5
            // 
            this.pbS5.Location = new System.Drawing.Point(265, 52);
            this.pbS5.Name = "pbS5";
            this.pbS5.Size = new System.Drawing.Size(16, 16);
            this.pbS5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbS5.TabIndex = 33;
            this.pbS5.TabStop = false;
            // 
            // pbS4
            // 
            this.pbS4.Location = new System.Drawing.Point(246, 52);
            this.pbS4.Name = "pbS4";
            this.pbS4.Size = new System.Drawing.Size(16, 16);
            this.pbS4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbS4.TabIndex = 32;
            this.pbS4.TabStop = false;
            // 
            // pbS3
            // 
            this.pbS3.Location = new System.Drawing.Point(227, 52);
            this.pbS3.Name = "pbS3";
            this.pbS3.Size = new System.Drawing.Size(16, 16);
            this.pbS3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbS3.TabIndex = 31;
            this.pbS3.TabStop = false;
            // 
            // pbS2
            // 
            this.pbS2.Location = new System.Drawing.Point(208, 52);
            this.pbS2.Name = "pbS2";
            this.pbS2.Size = new System.Drawing.Size(16, 16);
            this.pbS2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbS2.TabIndex = 30;
            this.pbS2.TabStop = false;
            // 
            // pbS1
            // 
            this.pbS1.Location = new System.Drawing.Point(189, 52);
            this.pbS1.Name = "pbS1";
            this.pbS1.Size = new System.Drawing.Size(16, 16);
            this.pbS1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbS1.TabIndex = 29;
            this.pbS1.TabStop = false;
            // 
            // lblHelpSafety
            // 
            this.lblHelpSafety.Image = Welvorio.RichClient.MC3Controls.View.Base.AppImage.Help;
            this.lblHelpSafety.ImageSize = new System.Drawing.Size(0, 0);
            this.lblHelpSafety.Location = new System.Drawing.Point(270, 28);
            this.lblHelpSafety.Name = "lblHelpSafety";
            this.lblHelpSafety.Size = new System.Drawing.Size(27, 22);
            this.lblHelpSafety.TabIndex = 27;
            this.lblHelpSafety.TabStop = false;
            // 
            // lblSafetyLabelCaption
            // 
            this.lblSafetyLabelCaption.Caption = "Driver Assist";
            this.lblSafetyLabelCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSafetyLabelCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblSafetyLabelCaption.Location = new System.Drawing.Point(185, 31);
            this.lblSafetyLabelCaption.Name = "lblSafetyLabelCaption";
            this.lblSafetyLabelCaption.Size = new System.Drawing.Size(86, 22);
            this.lblSafetyLabelCaption.TabIndex = 28;
            this.lblSafetyLabelCaption.TabStop = false;
            // 
            // lblAnnFuelCost
            // 
            this.lblAnnFuelCost.Caption = "-";
            this.lblAnnFuelCost.ImageSize = new System.Drawing.Size(0, 0);
            this.lblAnnFuelCost.Location = new System.Drawing.Point(20, 92);
            this.lblAnnFuelCost.Name = "lblAnnFuelCost";
            this.lblAnnFuelCost.Size = new System.Drawing.Size(148, 18);
            this.lblAnnFuelCost.TabIndex = 26;
            this.lblAnnFuelCost.TabStop = false;
            // 
            // lblFuelSaverLabel
            // 
            this.lblFuelSaverLabel.Caption = "-";
            this.lblFuelSaverLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.lblFuelSaverLabel.Location = new System.Drawing.Point(20, 75);
            this.lblFuelSaverLabel.Name = "lblFuelSaverLabel";
            this.lblFuelSaverLabel.Size = new System.Drawing.Size(148, 18);
            this.lblFuelSaverLabel.TabIndex = 25;
            this.lblFuelSaverLabel.TabStop = false;
            // 
            // pbE6
            // 
            this.pbE6.Location = new System.Drawing.Point(119, 52);
            this.pbE6.Name = "pbE6";
            this.pbE6.Size = new System.Drawing.Size(16, 16);
            this.pbE6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbE6.TabIndex = 24;
            this.pbE6.TabStop = false;
            // 
            // pbE5
            // 
            this.pbE5.Location = new System.Drawing.Point(100, 52);
            this.pbE5.Name = "pbE5";
            this.pbE5.Size = new System.Drawing.Size(16, 16);
            this.pbE5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbE5.TabIndex = 23;
            this.pbE5.TabStop = false;
            // 
            // pbE4
            // 
            this.pbE4.Location = new System.Drawing.Point(81, 52);
            this.pbE4.Name = "pbE4";
            this.pbE4.Size = new System.Drawing.Size(16, 16);
            this.pbE4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbE4.TabIndex = 22;
            this.pbE4.TabStop = false;
            // 
            // pbE3
            // 
            this.pbE3.Location = new System.Drawing.Point(62, 52);
            this.pbE3.Name = "pbE3";
            this.pbE3.Size = new System.Drawing.Size(16, 16);
            this.pbE3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbE3.TabIndex = 21;
            this.pbE3.TabStop = false;
            // 
            // pbE2
            // 
            this.pbE2.Location = new System.Drawing.Point(43, 52);
            this.pbE2.Name = "pbE2";
            this.pbE2.Size = new System.Drawing.Size(16, 16);
            this.pbE2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbE2.TabIndex = 20;
            this.pbE2.TabStop = false;
            // 
            // pbE1
            // 
            this.pbE1.Location = new System.Drawing.Point(24, 52);
            this.pbE1.Name = "pbE1";
            this.pbE1.Size = new System.Drawing.Size(16, 16);
            this.pbE1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbE1.TabIndex = 19;
            this.pbE1.TabStop = false;
            // 
            // lblHelpFuelEco
            // 
            this.lblHelpFuelEco.Image = Welvorio.RichClient.MC3Controls.View.Base.AppImage.Help;
            this.lblHelpFuelEco.ImageSize = new System.Drawing.Size(0, 0);
            this.lblHelpFuelEco.Location = new System.Drawing.Point(105, 28);
            this.lblHelpFuelEco.Name = "lblHelpFuelEco";
            this.lblHelpFuelEco.Size = new System.Drawing.Size(27, 22);
            this.lblHelpFuelEco.TabIndex = 17;
            this.lblHelpFuelEco.TabStop = false;
            // 
            // lblFuelEconomyCaption
            // 
            this.lblFuelEconomyCaption.Caption = "Economy";
            this.lblFuelEconomyCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFuelEconomyCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblFuelEconomyCaption.Location = new System.Drawing.Point(20, 31);
            this.lblFuelEconomyCaption.Name = "lblFuelEconomyCaption";
            this.lblFuelEconomyCaption.Size = new System.Drawing.Size(86, 22);
            this.lblFuelEconomyCaption.TabIndex = 18;
            this.lblFuelEconomyCaption.TabStop = false;
            // 
            // btnGetFuelSaver
            // 
            this.btnGetFuelSaver.AlwaysDropDown = true;
            this.btnGetFuelSaver.ClickedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.common_btn_normal;
            this.btnGetFuelSaver.ContextMenuStrip = this.cmoFuelSaverOption;
            this.btnGetFuelSaver.DisabledImage = global::Welvorio.Utilities.Common.Resources.ClientImages.common_btn_disabled;
            this.btnGetFuelSaver.FocusedImage = global::Welvorio.Utilities.Common.Resources.ClientImages.common_btn_focused;
            this.btnGetFuelSaver.HoverImage = global::Welvorio.Utilities.Common.Resources.ClientImages.common_btn_hover;
            this.btnGetFuelSaver.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnGetFuelSaver.ImageKey = "ButtonNormal";
            this.btnGetFuelSaver.Location = new System.Drawing.Point(211, 224);
            this.btnGetFuelSaver.Name = "btnGetFuelSaver";
            this.btnGetFuelSaver.NormalImage = global::Welvorio.Utilities.Common.Resources.ClientImages.common_btn_normal;
            this.btnGetFuelSaver.Size = new System.Drawing.Size(72, 22);
            this.btnGetFuelSaver.TabIndex = 8;
            this.btnGetFuelSaver.Text = "Update";
            this.btnGetFuelSaver.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnGetFuelSaver.UseVisualStyleBackColor = true;
            // 
            // cmoFuelSaverOption
            // 
            this.cmoFuelSaverOption.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.cmoFuelSaverOption.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEnterManually,
            this.mnuTestResults});
            this.cmoFuelSaverOption.Name = "cmoPrintOptions";
            this.cmoFuelSaverOption.Size = new System.Drawing.Size(271, 48);
            // 
            // mnuEnterManually
            // 
            this.mnuEnterManually.Name = "mnuEnterManually";
            this.mnuEnterManually.Size = new System.Drawing.Size(270, 22);
            this.mnuEnterManually.Text = "Enter Manually...";
            this.mnuEnterManually.Click += this.btnGetFuelSavereFuel_Click;
            // 
            // mnuTestResults
            // 
            this.mnuTestResults.Name = "mnuTestResults";
            this.mnuTestResults.Size = new System.Drawing.Size(270, 22);
            this.mnuTestResults.Text = "Get Fuel && Compliance Test Results...";
            this.mnuTestResults.Click += this.btnGetFuelSaverTestResults_Click;
            // 
            // lblConsumption
            // 
            this.lblConsumption.Caption = "Consumption";
            this.lblConsumption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblConsumption.Location = new System.Drawing.Point(20, 280);
            this.lblConsumption.Name = "lblConsumption";
            this.lblConsumption.Size = new System.Drawing.Size(86, 22);
            this.lblConsumption.TabIndex = 16;
            this.lblConsumption.TabStop = false;
            // 
            // lblFuelSaverLabelReference
            // 
            this.lblFuelSaverLabelReference.ImageSize = new System.Drawing.Size(0, 0);
            this.lblFuelSaverLabelReference.Location = new System.Drawing.Point(112, 280);
            this.lblFuelSaverLabelReference.Name = "lblFuelSaverLabelReference";
            this.lblFuelSaverLabelReference.Size = new System.Drawing.Size(170, 22);
            this.lblFuelSaverLabelReference.TabIndex = 14;
            this.lblFuelSaverLabelReference.TabStop = false;
            // 
            // lblCO2Output
            // 
            this.lblCO2Output.Caption = "CO2";
            this.lblCO2Output.ImageSize = new System.Drawing.Size(0, 0);
            this.lblCO2Output.Location = new System.Drawing.Point(20, 259);
            this.lblCO2Output.Name = "lblCO2Output";
            this.lblCO2Output.Size = new System.Drawing.Size(86, 22);
            this.lblCO2Output.TabIndex = 15;
            this.lblCO2Output.TabStop = false;
            // 
            // btnFuelSaverDeactivate
            // 
            this.btnFuelSaverDeactivate.Caption = "Deactivate";
            this.btnFuelSaverDeactivate.Location = new System.Drawing.Point(99, 224);
            this.btnFuelSaverDeactivate.Name = "btnFuelSaverDeactivate";
            this.btnFuelSaverDeactivate.Size = new System.Drawing.Size(72, 22);
            this.btnFuelSaverDeactivate.TabIndex = 7;
            this.btnFuelSaverDeactivate.Click += this.btnFuelSaverDeactivate_Click;
            // 
            // btnFuelSaverActivate
            // 
            this.btnFuelSaverActivate.Caption = "Activate";
            this.btnFuelSaverActivate.Location = new System.Drawing.Point(20, 224);
            this.btnFuelSaverActivate.Name = "btnFuelSaverActivate";
            this.btnFuelSaverActivate.Size = new System.Drawing.Size(72, 22);
            this.btnFuelSaverActivate.TabIndex = 6;
            this.btnFuelSaverActivate.Click += this.btnFuelSaverActivate_Click;
            // 
            // lblFuelSaverDateValue
            // 
            this.lblFuelSaverDateValue.ImageSize = new System.Drawing.Size(0, 0);
            this.lblFuelSaverDateValue.Location = new System.Drawing.Point(112, 259);
            this.lblFuelSaverDateValue.Name = "lblFuelSaverDateValue";
            this.lblFuelSaverDateValue.Size = new System.Drawing.Size(170, 22);
            this.lblFuelSaverDateValue.TabIndex = 13;
            this.lblFuelSaverDateValue.TabStop = false;
            // 
            // grpRegistration
            // 
            this.grpRegistration.Controls.Add(this.btnShowStockNo);
            this.grpRegistration.Controls.Add(this.lblStockNo);
            this.grpRegistration.Controls.Add(this.lblStockNoCaption);
            this.grpRegistration.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpRegistration.Location = new System.Drawing.Point(10, 0);
            this.grpRegistration.Name = "grpRegistration";
            this.grpRegistration.Size = new System.Drawing.Size(405, 56);
            this.grpRegistration.TabIndex = 0;
            this.grpRegistration.TabStop = false;
            this.grpRegistration.Text = "Stock No";
            // 
            // btnShowStockNo
            // 
            this.btnShowStockNo.Caption = "Show / Change";
            this.btnShowStockNo.Location = new System.Drawing.Point(263, 28);
            this.btnShowStockNo.Name = "btnShowStockNo";
            this.btnShowStockNo.Size = new System.Drawing.Size(97, 22);
            this.btnShowStockNo.TabIndex = 2;
            this.btnShowStockNo.Click += this.btnGetStockNo_Click;
            // 
            // lblStockNo
            // 
            this.lblStockNo.ImageSize = new System.Drawing.Size(0, 0);
            this.lblStockNo.Location = new System.Drawing.Point(160, 28);
            this.lblStockNo.Name = "lblStockNo";
            this.lblStockNo.Size = new System.Drawing.Size(97, 22);
            this.lblStockNo.TabIndex = 1;
            this.lblStockNo.TabStop = false;
            // 
            // lblStockNoCaption
            // 
            this.lblStockNoCaption.Caption = "Stock No:";
            this.lblStockNoCaption.ImageSize = new System.Drawing.Size(0, 0);
            this.lblStockNoCaption.Location = new System.Drawing.Point(20, 28);
            this.lblStockNoCaption.Name = "lblStockNumberCaption";
            this.lblStockNoCaption.Size = new System.Drawing.Size(105, 24);
            this.lblStockNoCaption.TabIndex = 0;
            this.lblStockNoCaption.TabStop = false;
            // 
            // PassengerVehicleBasics
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Name = "PassengerVehicleBasics";
            this.Size = new System.Drawing.Size(850, 499);
            this.grpClassificationSubModels.ResumeLayout(false);
            this.grpVIN.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.grpPreViewFromVehicleLookup.ResumeLayout(false);
            this.grpBodyStyle.ResumeLayout(false);
            this.grpManuYear.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.grpFuelSaver.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbF6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbF1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbE1)).EndInit();
            this.cmoFuelSaverOption.ResumeLayout(false);
            this.grpRegistration.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The field stays null until Bind receives a DOVehicle, which is why most handlers test
        /// GetVehicle() against null first.
        /// </summary>
        private DOVehicle GetVehicle()
        {
            return vehicle;
        }
        private void SetVehicle(DOVehicle vehicleParam)
        {
            vehicle = vehicleParam;
        }

        /// <summary>
        /// Does nothing unless doBase is a DOVehicle. Otherwise it fills the lookup lists, selects
        /// the stored values in a fixed order and sets enablement from security rights, the record
        /// type and the read-only check.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOVehicle doVehicle = (doBase as DOVehicle);

            if (doVehicle != null)
            {
                try
                {
                    // Set before any value is assigned, so that change handlers that test
                    // IsBinding skip their cascading work while the stored values are loaded.
                    IsBinding = true;
                    SetVehicle(doVehicle);

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    BFCompany     bfCompany     = GetBFCompany(CurrentUserContext);
                    BFVehicle     bfVehicle     = GetBFVehicle(CurrentUserContext);

                    // Without the right, the add-new entry is removed from all three
                    // classification lists together.
                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddMakeModelVariant))
                    {
                        cboManuId.IncludeAddNew = false;
                        cboModelId.IncludeAddNew = false;
                        cboVariantId.IncludeAddNew = false;
                    }
                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
                    {
                        cboBodyStyleId.IncludeAddNew = false;
                    }

                    // The vehicle's current id is passed along with its class, so the lookup is
                    // made for this vehicle's own values.
                    cboManuId.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass,
                                                                                      LookupExternalCollection.VehicleManufacturer, doVehicle.ManuId, true));
                    cboBodyStyleId.SetItems(bfEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass,
                                                                                           LookupExternalCollection.VehicleBodyStyle, doVehicle.BodyStyleId, true));
                    cboManuId.SelectedGuid = doVehicle.ManuId;

                    // The model list must be built from the selected manufacturer before ModelId
                    // can be selected. Passing ModelId keeps that model in the list even when it
                    // is no longer active.
                    OnManufacturerChanged(doVehicle.ModelId);

                    cboModelId.SelectedGuid = doVehicle.ModelId;

                    // Same pattern one level down: the variant list is rebuilt from the selected
                    // model, keeping the stored variant even if it is inactive.
                    OnModelChanged(doVehicle.VariantId);

                    cboVariantId.SelectedGuid = doVehicle.VariantId;
                    txtManuYear.Value = doVehicle.ManuYear;
                    cboBodyStyleId.SelectedGuid = doVehicle.BodyStyleId;
                    chkModified.Value = doVehicle.AdminFlagsRegisteredLocal;
                    txtRegNo.Value = doVehicle.RegNo;
                    txtRegYear.Value = doVehicle.RegYearLocal;
                    chkOverseas.Value = doVehicle.AdminFlagsReRegisteredLocal;
                    // The stock number is shown read-only as text; only btnGetStockNo_Click
                    // changes it.
                    lblStockNo.Caption = doVehicle.StockNo.ToString();
                    txtVIN.Value = doVehicle.VIN;
                    txtChassisNo.Value = doVehicle.ChassisNo;
                    txtEngineNo.Value = doVehicle.EngineNo;

                    BindFuelSaver();
                    // Runs after txtRegNo has been given the stored number. If Modified is
                    // unticked, the box is disabled and emptied again, and Fill then leaves RegNo
                    // alone.
                    SetOverseasStatus();

                    // Template records cannot use the stock number or fuel saver groups. Nothing
                    // re-enables them here, so a later Bind of a non-template record on the same
                    // instance leaves them disabled.
                    if (doVehicle.RecordType == VehicleRecordType.Template)
                    {
                        grpRegistration.Enabled = false;
                        grpFuelSaver.Enabled = false;
                    }
                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsEditStockNo))
                    {
                        btnShowStockNo.Enabled = false;
                    }
                    // Enabled is set in both branches, so rebinding a writable vehicle after a
                    // read-only one enables the view again.
                    if (bfVehicle.IsVehicleReadOnly(doVehicle))
                    {
                        Enabled = false;
                    }
                    else
                    {
                        Enabled = true;
                    }
                }
                finally
                {
                    // Cleared in finally, so an exception from a lookup does not leave the change
                    // handlers muted.
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Reacts only to VehicleBodyStyleChanged, the command raised by
        /// cboBodyStyleId_AddNewSelected, by binding the vehicle's BodyStyle into the body style
        /// list. Other commands and non-vehicle objects are ignored.
        /// </summary>
        public override void Bind(DOBase doBase, string command)
        {
            DOVehicle doVehicle = (doBase as DOVehicle);

            if ((doVehicle != null) && command.Equals(Commands.VehicleBodyStyleChanged))
            {
                cboBodyStyleId.BindItem(doVehicle.BodyStyle);
            }
        }
        /// <summary>
        /// Redraws the fuel saver panel from the current vehicle. A FuelSaverDate later than
        /// MinimumDate means a result is held and the labels and stars are filled from it;
        /// otherwise everything is blanked. Does nothing before a vehicle is bound.
        /// </summary>
        public void BindFuelSaver()
        {
            if (GetVehicle() != null)
            {
                // MinimumDate marks "no fuel saver result"; btnFuelSaverDeactivate_Click resets
                // the date to it and GetFuelSaver replaces it with the current time.
                if (GetVehicle().FuelSaverDate > GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
                {
                    btnFuelSaverDeactivate.Enabled = true;
                    btnGetFuelSaver.Enabled = true;

                    BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                    DOFuelSaverResult fuelSaverResult = GetVehicle().GetFuelSaverResult();

                    lblFuelSaverDateValue.Caption = GetVehicle().FuelSaverDateCaption;
                    lblFuelSaverLabelReference.Caption = fuelSaverResult.LabelReferenceCaption;

                    //calculate star generation
                    SetStars(new[] { pbE1, pbE2, pbE3, pbE4, pbE5, pbE6 }, fuelSaverResult.FuelStars);

                    // With economy text "6.2 L/100km" and cost text "$1,900", the first label
                    // shows the economy and the second the cost. With blank economy text, the
                    // first label shows the cost and the second stays empty, so the cost never
                    // appears twice.
                    lblFuelSaverLabel.Caption = (!String.IsNullOrWhiteSpace(fuelSaverResult.FuelEconomyText) ? fuelSaverResult.FuelEconomyText
                                              : fuelSaverResult.AnnFuelCostText);

                    lblAnnFuelCost.Caption = (!String.IsNullOrWhiteSpace(fuelSaverResult.FuelEconomyText) ? fuelSaverResult.AnnFuelCostText
                                              : string.Empty);
                    lblHelpFuelEco.TooltipCaption = fuelSaverResult.FuelEconomyDisclaimer;

                    //calculate star generation
                    SetStars(new[] { pbS1, pbS2, pbS3, pbS4, pbS5 }, fuelSaverResult.SafetyStars);

                    lblSafetyLabel.Caption = fuelSaverResult.DriverSafetyTest;
                    lblHelpSafety.TooltipCaption = fuelSaverResult.DriverSafetyDisclaimerLong;

                    //calculate star generation
                    SetStars(new[] { pbF1, pbF2, pbF3, pbF4, pbF5, pbF6 }, fuelSaverResult.CO2Stars);

                    lblCO2Label.Caption = fuelSaverResult.CO2Text;
                    lblCO2YearlyCaption.Caption = fuelSaverResult.CO2YearlyCaption;
                    lblHelpCO2.TooltipCaption = fuelSaverResult.CO2TestRegime;
                }
                else
                {
                    // The Activate button is never disabled here, so a result can always be
                    // fetched. Rating 0 turns every star box to the empty image.
                    btnFuelSaverDeactivate.Enabled = false;
                    btnGetFuelSaver.Enabled = false;

                    // Default labels
                    lblFuelSaverDateValue.Caption = GetVehicle().FuelSaverDateCaption;
                    lblFuelSaverLabelReference.Caption = string.Empty;

                    SetStars(new[] { pbE1, pbE2, pbE3, pbE4, pbE5, pbE6 }, 0);

                    lblFuelSaverLabel.Caption = string.Empty;
                    lblAnnFuelCost.Caption = string.Empty;
                    lblHelpFuelEco.TooltipCaption = string.Empty;

                    SetStars(new[] { pbS1, pbS2, pbS3, pbS4, pbS5 }, 0);

                    lblSafetyLabel.Caption = string.Empty;
                    lblHelpSafety.TooltipCaption = string.Empty;

                    SetStars(new[] { pbF1, pbF2, pbF3, pbF4, pbF5, pbF6 }, 0);

                    lblCO2Label.Caption = String.Empty;
                    lblCO2YearlyCaption.Caption = String.Empty;
                    lblHelpCO2.TooltipCaption = String.Empty;
                }
            }
        }
        /// <summary>
        /// Copies control values back into doVehicle, including values the user has not committed
        /// by leaving a box. The year boxes have precision 0 and blank value 0, so a blank year is
        /// stored as 0.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOVehicle doVehicle = (doBase as DOVehicle);

            if (doVehicle != null)
            {
                doVehicle.ManuId = cboManuId.SelectedGuid;
                doVehicle.ModelId = cboModelId.SelectedGuid;
                doVehicle.VariantId = cboVariantId.SelectedGuid;
                doVehicle.ManuYear = (int)txtManuYear.Value;
                doVehicle.BodyStyleId = cboBodyStyleId.SelectedGuid;
                doVehicle.AdminFlagsRegisteredLocal = chkModified.Value;
                // Shown disabled (and empty) while Modified is unticked: the stored number stays.
                if (txtRegNo.Enabled)
                    doVehicle.RegNo = txtRegNo.Value;
                doVehicle.RegYearLocal = (int)txtRegYear.Value;
                doVehicle.AdminFlagsReRegisteredLocal = chkOverseas.Value;
                doVehicle.VIN = txtVIN.Value;
                doVehicle.ChassisNo = txtChassisNo.Value;
                doVehicle.EngineNo = txtEngineNo.Value;
            }
        }
        /// <summary>
        /// A user-chosen manufacturer rebuilds the model list with Guid.Empty, so only active
        /// models are offered and the selection resets to the first entry.
        /// </summary>
        private void cboManuId_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                OnManufacturerChanged(Guid.Empty);
            }
        }

        /// <summary>
        /// Raises VehicleManufacturerAddNewSelected and then expects the command's receiver to have
        /// set VehicleManufacturer and ManuId on the bound vehicle, which the steps below read.
        /// </summary>
        private void cboManuId_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && (GetVehicle() != null))
            {
                try
                {
                    IsBinding = true;
                    // Saves the current input into the vehicle first, so the receiver of the
                    // command works on it and the later reselection does not lose other edits.
                    Fill(GetVehicle());

                    CommandEventArgs commandEventArgs = new CommandEventArgs(Commands.VehicleManufacturerAddNewSelected);

                    OnCommandInvoked(sender, commandEventArgs);

                    // The new manufacturer is appended once; Contains guards against adding the
                    // same Id twice when the receiver returns an existing entry.
                    if (!cboManuId.Contains(GetVehicle().VehicleManufacturer.Id))
                    {
                        cboManuId.AddItem(GetVehicle().VehicleManufacturer);
                    }
                    if (cboManuId.SelectedGuid != GetVehicle().ManuId)
                    {
                        cboManuId.SelectedGuid = GetVehicle().ManuId;
                    }

                    // A manufacturer reached through add-new gets model and variant lists holding
                    // only the blank entry. Because IsBinding is still set, the selection change
                    // above does not rebuild them from Branches.
                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    DOBaseCollection modelCollection = new DOBaseCollection();
                    modelCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));

                    cboModelId.SetItems(modelCollection);

                    DOBaseCollection variantCollection = new DOBaseCollection();
                    variantCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));

                    cboVariantId.SetItems(variantCollection);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cboModelId_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                OnModelChanged(Guid.Empty);
            }
        }

        /// <summary>
        /// Same flow as the manufacturer case, but the command carries the selected manufacturer's
        /// id, and only the variant list is reset afterwards.
        /// </summary>
        private void cboModelId_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && (GetVehicle() != null))
            {
                try
                {
                    IsBinding = true;
                    Fill(GetVehicle());

                    CommandEventArgs commandEventArgs = new CommandEventArgs(Commands.VehicleModelAddNewSelected,
                                                                             cboManuId.SelectedGuid);

                    OnCommandInvoked(sender, commandEventArgs);

                    if (!cboModelId.Contains(GetVehicle().VehicleModel.Id))
                    {
                        // The new model is also added to the manufacturer's Branches, so a later
                        // OnManufacturerChanged lists it without another lookup.
                        if (cboManuId.SelectedValue is DOLookupExternal manufacturer)
                        {
                            manufacturer.Branches.Add(GetVehicle().VehicleModel);
                        }

                        cboModelId.AddItem(GetVehicle().VehicleModel);
                    }
                    if (cboModelId.SelectedGuid != GetVehicle().ModelId)
                    {
                        cboModelId.SelectedGuid = GetVehicle().ModelId;
                    }

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    DOBaseCollection variantCollection = new DOBaseCollection();
                    variantCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));

                    cboVariantId.SetItems(variantCollection);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Carries the selected model's id with the command; the new variant is added to that
        /// model's Branches and then to the list.
        /// </summary>
        private void cboVariantId_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && (GetVehicle() != null))
            {
                try
                {
                    IsBinding = true;
                    Fill(GetVehicle());

                    CommandEventArgs commandEventArgs = new CommandEventArgs(Commands.VehicleVariantAddNewSelected,
                                                                             cboModelId.SelectedGuid);

                    OnCommandInvoked(sender, commandEventArgs);

                    if (!cboVariantId.Contains(GetVehicle().VehicleVariant.Id))
                    {
                        if (cboModelId.SelectedValue is DOLookupExternal model)
                        {
                            model.Branches.Add(GetVehicle().VehicleVariant);
                        }

                        cboVariantId.AddItem(GetVehicle().VehicleVariant);
                    }
                    if (cboVariantId.SelectedGuid != GetVehicle().VariantId)
                    {
                        cboVariantId.SelectedGuid = GetVehicle().VariantId;
                    }
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Unlike the other add-new handlers, this one does not set IsBinding. The body style list
        /// is refreshed when Bind(DOBase, string) is called with the same command.
        /// </summary>
        private void cboBodyStyleId_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && (GetVehicle() != null))
            {
                Fill(GetVehicle());

                CommandEventArgs commandEventArgs = new CommandEventArgs(Commands.VehicleBodyStyleChanged);

                OnCommandInvoked(sender, commandEventArgs);
            }
        }

        /// <summary>
        /// Only an OK result changes the stock number; the dialog is disposed by the using block
        /// either way.
        /// </summary>
        private void btnGetStockNo_Click(object sender, EventArgs e)
        {
            if (GetVehicle() != null)
            {
                using (StockNoDialog stockNoDialog = new StockNoDialog(CurrentUserContext, GetVehicle()))
                {
                    if (stockNoDialog.ShowDialog(this) == DialogResult.OK)
                    {
                        GetVehicle().StockNo = stockNoDialog.StockNo;
                        lblStockNo.Caption = GetVehicle().StockNo.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// With a result held it behaves like "Enter Manually..."; without one it fetches a label
        /// as Activate does.
        /// </summary>
        private void btnGetFuelSaver_Click(object sender, EventArgs e)
        {
            if (GetVehicle() != null)
            {
                if (GetVehicle().FuelSaverDate > GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
                {
                    btnGetFuelSavereFuel_Click(sender, e);
                }
                else
                {
                    btnFuelSaverActivate_Click(sender, e);
                }
            }
        }

        private void btnFuelSaverActivate_Click(object sender, EventArgs e)
        {
            GetFuelSaver();
        }

        /// <summary>
        /// Clearing the result and resetting the date together restores the "no result" state that
        /// BindFuelSaver tests.
        /// </summary>
        private void btnFuelSaverDeactivate_Click(object sender, EventArgs e)
        {
            if (GetVehicle() != null)
            {
                GetVehicle().ClearFuelSaverResult();
                GetVehicle().FuelSaverDate = GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate;

                BindFuelSaver();
            }
        }

        /// <summary>
        /// Both menu handlers pass this view, not the menu item, as the sender of the command.
        /// </summary>
        private void btnGetFuelSavereFuel_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Commands.FuelSaverEnterManually);

            OnCommandInvoked(this, commandEventArgs);
        }

        private void btnGetFuelSaverTestResults_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Commands.FuelSaverTestResults);

            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Bound to chkModified. It is skipped during Bind, which calls SetOverseasStatus itself
        /// once all values are set.
        /// </summary>
        private void AdminFlagsRegistered_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                SetOverseasStatus();
            }
        }

        /// <summary>
        /// Sets BooleanValue to true when the VIN check returns any non-empty message. The message
        /// text itself is not shown here.
        /// </summary>
        private void txtVIN_DisplayUpdated(object sender, BooleanEventArgs e)
        {
            if (CurrentUserContext != null)
            {
                BFVehicle bfVehicle  = GetBFVehicle(CurrentUserContext);
                string    vinDuplicateMessage = bfVehicle.ValidatePassengerVehicleVIN(txtVIN.Value);
                e.BooleanValue = (!string.IsNullOrEmpty(vinDuplicateMessage));
            }
        }

        /// <summary>
        /// Raises the same VehicleVINCheckSelected command as btnVINCheck_Click.
        /// </summary>
        private void btnPreViewFromVehicleLookupOpenInWizard_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Commands.VehicleVINCheckSelected);

            OnCommandInvoked(this, commandEventArgs);
        }

        private void btnVINCheck_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Commands.VehicleVINCheckSelected);

            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Leaving the box may first fetch or recheck the fuel label, and then runs duplicate
        /// detection with the registration number.
        /// </summary>
        private void txtRegNo_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                SavePossibleVINRego(true);
                PerformFuelSaverValidation(txtRegNo.Value, Commands.VehicleRegistrationChanged);
            }
        }
        private void txtVIN_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                SavePossibleVINRego(true);
                PerformFuelSaverValidation(txtVIN.Value, Commands.VehicleVINChanged);
            }
        }
        /// <summary>
        /// Passes false, so a chassis change fetches a label only while none is held and never
        /// rechecks an existing one.
        /// </summary>
        private void txtChassisNo_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                SavePossibleVINRego(false);
            }
        }

        /// <summary>
        /// Fill runs first, so the dialog receives the vehicle with the on-screen values. The
        /// dialog is disposed explicitly after it closes.
        /// </summary>
        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            SMSDialog smsDialog = new SMSDialog(CurrentUserContext);
            smsDialog.AddOutgoingActivity = true;

            BFTrade   bfTrade   = GetBFTrade(CurrentUserContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);

            Fill(GetVehicle());

            DOVehicle doVehicle = GetVehicle();

            // Only a vehicle whose status member equals 50 has its sale looked up and attached to
            // the dialog.
            if ((doVehicle.VehicleStatus != null) && (doVehicle.VehicleStatus.Member == 50))
            {
                // The sale link is reloaded when none is held or when the one held already has a
                // Sale. A link held with a null Sale is kept as it is, so the check below attaches
                // no sale.
                if ((doVehicle.SaleVehicleSale == null) || (doVehicle.SaleVehicleSale.Sale != null))
                {
                    doVehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(doVehicle, SaleVehicleType.Sale);

                    if (doVehicle.SaleVehicleSale != null)
                    {
                        doVehicle.SaleVehicleSale.Sale = bfTrade.SelectSale(doVehicle.SaleVehicleSale.SaleId, true);

                        if (doVehicle.SaleVehicleSale.Sale != null)
                        {
                            doVehicle.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(doVehicle.SaleVehicleSale.Sale.SalesPersonId);
                        }
                    }
                }
                if ((doVehicle.SaleVehicleSale != null) && (doVehicle.SaleVehicleSale.Sale != null))
                {
                    smsDialog.RelatedSales.Add(doVehicle.SaleVehicleSale.Sale);
                }
            }

            // Runs for any status: a sale link already on the vehicle still supplies the
            // recipient. The null-conditional chain makes the test fail when any link is missing.
            if (!string.IsNullOrWhiteSpace(doVehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer?.Mobile))
            {
                smsDialog.AddMessageTo(doVehicle.SaleVehicleSale.Sale.PrimaryCustomer.Mobile);
                smsDialog.RelatedContacts.Add(doVehicle.SaleVehicleSale.Sale.PrimaryCustomer);
            }

            smsDialog.RelatedVehicles.Add(doVehicle);
            smsDialog.CurrentSmsTextLibraryCode = TextLibraryCodes.FuelSaver;

            if (smsDialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show(Resources.SmsSentMessage, Resources.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            smsDialog.Dispose();
        }

        /// <summary>
        /// Same sale lookup as btnSendSMS_Click; the customer's primary email becomes the
        /// recipient, and the customer is added to RelatedCustomers.
        /// </summary>
        private void btnSendEmail_Click(object sender, EventArgs e)
        {
            EmailMessageDialog emailDialog = new EmailMessageDialog(CurrentUserContext);

            BFTrade   bfTrade   = GetBFTrade(CurrentUserContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);

            Fill(GetVehicle());

            DOVehicle doVehicle = GetVehicle();

            if ((doVehicle.VehicleStatus != null) && (doVehicle.VehicleStatus.Member == 50))
            {
                if ((doVehicle.SaleVehicleSale == null) || (doVehicle.SaleVehicleSale.Sale != null))
                {
                    doVehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(doVehicle, SaleVehicleType.Sale);

                    if (doVehicle.SaleVehicleSale != null)
                    {
                        doVehicle.SaleVehicleSale.Sale = bfTrade.SelectSale(doVehicle.SaleVehicleSale.SaleId, true);

                        if (doVehicle.SaleVehicleSale.Sale != null)
                        {
                            doVehicle.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(doVehicle.SaleVehicleSale.Sale.SalesPersonId);
                        }
                    }
                }
                if ((doVehicle.SaleVehicleSale != null) && (doVehicle.SaleVehicleSale.Sale != null))
                {
                    emailDialog.RelatedSales.Add(doVehicle.SaleVehicleSale.Sale);
                }
            }

            if (!string.IsNullOrWhiteSpace(doVehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer?.PrimaryEmail))
            {
                emailDialog.AddMailTo(doVehicle.SaleVehicleSale.Sale.PrimaryCustomer.PrimaryEmail);
                emailDialog.RelatedCustomers.Add(doVehicle.SaleVehicleSale.Sale.PrimaryCustomer);
            }

            emailDialog.RelatedVehicles.Add(doVehicle);
            emailDialog.CurrentEmailTextLibraryCode = TextLibraryCodes.FuelSaver;

            if (emailDialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show(Resources.EmailSentMessage, Resources.TitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            emailDialog.Dispose();
        }

        #region Controller code

        /// <summary>
        /// The registration number and the message buttons are enabled only while Modified is
        /// ticked. Unticking it empties the box; Fill leaves the stored number while it is disabled.
        /// </summary>
        private void SetOverseasStatus()
        {
            txtRegNo.Enabled = chkModified.Value;
            btnPreViewFromVehicleLookupOpeninDVLA.Enabled = chkModified.Value;
            btnPreViewFromVehicleLookupSwitchActive.Enabled = chkModified.Value;
            if (!chkModified.Value)
            {
                txtRegNo.Value = string.Empty;
            }
        }

        /// <summary>
        /// ratingValue counts half stars. For example, 7 gives trunc(7/2) = 3 full stars, a half
        /// star in box 3 and empty boxes from 4 on. Any fractional value such as 7.5 also leaves a
        /// remainder and adds a half star. Ratings up to twice the number of boxes fit the array.
        /// </summary>
        private void SetStars(PictureBox[] starPictureBoxes, decimal ratingValue)
        {
            int     numFull   = 0;
            Boolean addHalf   = false;

            // A negative rating skips this block, leaving numFull 0 and addHalf false, so the
            // final loop empties every box.
            if (ratingValue >= 0)
            {
                numFull  = (int) Math.Truncate(ratingValue / 2); // truncate from d -> i
                addHalf  = (ratingValue % 2) != 0;

                for (int i = 0; i < numFull; i++)
                {
                    starPictureBoxes[i].Image = ClientImages.StarFull;
                }
                if (addHalf)
                {
                    starPictureBoxes[numFull].Image = ClientImages.StarHalf;
                }
            }
            // Starts after the last full or half star, so every box not set above is reset and no
            // image from an earlier rating is left behind.
            for (int i = numFull + (addHalf ? 1 : 0); i < starPictureBoxes.Length; i++)
            {
                starPictureBoxes[i].Image = ClientImages.StarEmpty;
            }
        }

        /// <summary>
        /// The result of duplicate detection is not read here; the call works on the bound vehicle
        /// with the given value and term.
        /// </summary>
        private void PerformFuelSaverValidation(string fuelSaverValue, string validationTerm)
        {
            GetBFVehicle(CurrentUserContext).PerformDuplicateVehicleDetection(GetVehicle(), fuelSaverValue, validationTerm);
        }

        /// <summary>
        /// Rebuilds the model list for the selected manufacturer: a blank entry first, then its
        /// models that are active or whose Id equals modelId. For example, an inactive model with
        /// the vehicle's id stays listed, while other inactive models are dropped. If no
        /// manufacturer is selected, the model list is left as it was.
        /// </summary>
        private void OnManufacturerChanged(Guid modelId) /* based upon cboManuId_ValueChanged */
        {
            DOLookupExternal manufacturer = (cboManuId.SelectedValue as DOLookupExternal);

            if (manufacturer != null)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                DOBaseCollection baseCollection  = new DOBaseCollection();
                baseCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                baseCollection.Add(manufacturer.Branches.GetItems<DOLookupExternal>(c => c.Active || c.Id == modelId));
                cboModelId.SetItems(baseCollection);

                // Index 0 is the blank entry, so the list always starts unselected; Bind selects
                // the stored model afterwards.
                cboModelId.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Same filter and blank-first list as OnManufacturerChanged, one level down from model to
        /// variant.
        /// </summary>
        private void OnModelChanged(Guid variantId) /* based upon cboModelId_ValueChanged */
        {
            DOLookupExternal model = (cboModelId.SelectedValue as DOLookupExternal);

            if (model != null)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                DOBaseCollection baseCollection  = new DOBaseCollection();
                baseCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                baseCollection.Add(model.Branches.GetItems<DOLookupExternal>(c => c.Active || c.Id == variantId));
                cboVariantId.SetItems(baseCollection);

                // Reset initial variant
                cboVariantId.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Needs a bound vehicle and at least one non-blank value among registration, VIN and
        /// chassis; otherwise it returns without any lookup. The wait cursor is restored in
        /// finally.
        /// </summary>
        private void GetFuelSaver()
        {
            if (GetVehicle() != null)
            {
                if (!string.IsNullOrWhiteSpace(txtRegNo.Value) || !string.IsNullOrWhiteSpace(txtVIN.Value) || !string.IsNullOrWhiteSpace(txtChassisNo.Value))
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;

                        BFEnvironment bfEnvironment   = GetBFEnvironment(CurrentUserContext);

                        // The price passed is the sum of the effective retail price and the Other2
                        // price amount.
                        DOFuelSaverResult fuelSaverTest = GetBFVehicle(CurrentUserContext).GetFuelLabel((int)txtManuYear.Value, txtRegNo.Value, txtVIN.Value, txtChassisNo.Value, true, GetVehicle().StockNo, (GetVehicle().EffectiveRetailPriceAmount + GetVehicle().Other2PriceAmount));

                        // An error code of 30 or more shows the explanation as a warning. Codes
                        // from 30 up to int.MaxValue - 1 still store the result.
                        if (fuelSaverTest.ErrorCode >= 30)
                        {
                            ShowMessage(Resources.TitlePossibleRegoIncorrect, fuelSaverTest.Explanation, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }

                        // Only int.MaxValue leaves the stored result and date unchanged; any lower
                        // code replaces them and stamps the current time.
                        if (fuelSaverTest.ErrorCode < int.MaxValue) {
                            GetVehicle().SetFuelSaverResult(fuelSaverTest);
                            GetVehicle().FuelSaverDate = bfEnvironment.GetCurrentDateTime();

                            CheckPossibleVINRego(txtVIN, fuelSaverTest);
                        }

                        // Fill runs after CheckPossibleVINRego, so a VIN accepted from the result
                        // is written into the vehicle before the panel is redrawn and
                        // FuelSaverDataUpdated is raised.
                        Fill(GetVehicle());
                        BindFuelSaver();

                        CommandEventArgs commandEventArgs = new CommandEventArgs(Commands.FuelSaverDataUpdated);

                        OnCommandInvoked(this, commandEventArgs);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>
        /// With no result held it runs the full GetFuelSaver, which stores a result. With a result
        /// held and isRenew true it looks the label up again only to offer a VIN replacement; that
        /// lookup is never stored.
        /// </summary>
        private void SavePossibleVINRego(bool isRenew)
        {
            if (GetVehicle() != null)
            {
                if (GetVehicle().FuelSaverDate == GarveRo.Core.Common.Constants.GeneralConstants.MinimumDate)
                {
                    GetFuelSaver();
                }
                else if (isRenew)
                {
                    DOFuelSaverResult fuelSaverTest = GetBFVehicle(CurrentUserContext).GetFuelLabel((int)txtManuYear.Value, txtRegNo.Value, txtVIN.Value, txtChassisNo.Value, true, GetVehicle().StockNo, (GetVehicle().EffectiveRetailPriceAmount + GetVehicle().Other2PriceAmount));

                    if (fuelSaverTest.ErrorCode < int.MaxValue)
                    {
                        CheckPossibleVINRego(txtVIN, fuelSaverTest);
                    }
                }
            }
        }


        /// <summary>
        /// Offers to replace the box's value with the VIN from the lookup when both are non-blank
        /// and differ. The comparison is exact and case-sensitive. The new value reaches the
        /// vehicle only at the next Fill.
        /// </summary>
        private void CheckPossibleVINRego(AppTextBox txtBox, DOFuelSaverResult fuelSaverTest)
        {
            if (!string.IsNullOrWhiteSpace(txtBox.Value) && !string.IsNullOrWhiteSpace(fuelSaverTest.VIN) && (fuelSaverTest.VIN != txtBox.Value))
            {
				if (ShowMessage(Resources.TitleFuelSaver, string.Format(Resources.ConfirmUpdateFuelSaverVIN, fuelSaverTest.VIN, (txtBox.Value) + "?") + Environment.NewLine + Environment.NewLine +
                                                          Resources.ConfirmHasVehicleReplaced, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
	                txtBox.Value = fuelSaverTest.VIN;
                }
            }
        }

        #endregion

        private AppGroupBox grpClassificationSubModels;
        private AppGroupBox grpVIN;
        private Panel pnlLeft;
        private Panel pnlRight;
        private AppComboBox cboManuId;
        private AppComboBox cboVariantId;
        private AppComboBox cboModelId;
        private AppGroupBox grpManuYear;
        private AppDecimalBox txtManuYear;
        private AppGroupBox grpBodyStyle;
        private AppComboBox cboBodyStyleId;
        private AppTextBox txtVIN;
        private AppTextBox txtChassisNo;
        private AppTextBox txtRegNo;
        private AppTextBox txtEngineNo;
        private AppGroupBox grpFuelSaver;
        private AppButton btnFuelSaverDeactivate;
        private AppButton btnFuelSaverActivate;
        private AppGroupBox grpRegistration;
        private AppLabel lblStockNo;
        private AppLabel lblStockNoCaption;
        private AppButton btnShowStockNo;
        private AppGroupBox grpPreViewFromVehicleLookup;
        private AppCheckBox chkModified;
        private AppCheckBox chkOverseas;
        private AppDecimalBox txtRegYear;
        private AppButton btnVINCheck;
        private AppButton btnPreViewFromVehicleLookupOpenInWizard;
        private AppLabel lblFuelSaverDateValue;
        private AppLabel lblConsumption;
        private AppLabel lblCO2Output;
        private AppLabel lblFuelSaverLabelReference;
        private AppSplitButton btnGetFuelSaver;
        private ContextMenuStrip cmoFuelSaverOption;
        private ToolStripMenuItem mnuEnterManually;
        private ToolStripMenuItem mnuTestResults;
        private AppButton btnPreViewFromVehicleLookupSwitchActive;
        private AppButton btnPreViewFromVehicleLookupOpeninDVLA;
        private AppLabel lblHelpFuelEco;
        private AppLabel lblFuelEconomyCaption;
        /// <summary>
        /// The E, S and F boxes sit left to right in number order, and BindFuelSaver passes each
        /// row to SetStars in that order: six economy, five safety and six CO2 boxes.
        /// </summary>
        private PictureBox pbE1;
        private PictureBox pbE6;
        private PictureBox pbE5;
        private PictureBox pbE4;
        private PictureBox pbE3;
        private PictureBox pbE2;
        private AppLabel lblAnnFuelCost;
        private AppLabel lblFuelSaverLabel;
        private AppLabel lblSafetyLabel;
        private PictureBox pbS5;
        private PictureBox pbS4;
        private PictureBox pbS3;
        private PictureBox pbS2;
        private PictureBox pbS1;
        private AppLabel lblHelpSafety;
        private AppLabel lblSafetyLabelCaption;
        private AppLabel lblCO2YearlyCaption;
        private AppLabel lblCO2Label;
        private PictureBox pbF6;
        private PictureBox pbF5;
        private PictureBox pbF4;
        private PictureBox pbF3;
        private PictureBox pbF2;
        private PictureBox pbF1;
        private AppLabel lblHelpCO2;
        private AppLabel lblCO2LabelCaption;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The vehicle from the last successful Bind; the handlers read and change it through
        /// GetVehicle.
        /// </summary>
        private DOVehicle vehicle;
    }
}
