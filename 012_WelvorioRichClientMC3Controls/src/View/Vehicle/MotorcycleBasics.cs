/*
 * Shows a motorcycle's make, model, variant, body style, registration, identification numbers,
 * weights and stock number as a two-panel WinForms tab. Bind copies a DOVehicle into the controls
 * and Fill copies the controls back into it. The lookups cascade: picking a manufacturer rebuilds
 * the model list from its Branches, and picking a model rebuilds the variant list, each time with
 * a blank item first. The add-new entries write the controls into the vehicle, raise a command for
 * the hosting form, then read back what the form left on the vehicle. The inherited IsBinding flag
 * is raised around code-driven updates so that the control event handlers return early instead of
 * cascading again.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Resources;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>
    /// Overrides Bind, Fill and Dispose from AppViewBase. IsBinding, OnCommandInvoked,
    /// HasSecurityRight and the GetBF facade getters are used here without being declared in this
    /// class.
    /// </summary>
    public class MotorcycleBasics : AppViewBase
    {
        #region Fields

        /// <summary>
        /// The phone and email handlers compare vehicle.VehicleStatus.Member against this value.
        /// Only a vehicle whose status member equals it has its sale looked up and attached to the
        /// dialog.
        /// </summary>
        private const int vehicleStatusMemberSold = 50;

        // Commands this tab raises; the add-new ones and the body style rebind are those the
        // vehicle form (015 VehicleFormBase) handles.
        private const string commandAddNewVehicleManufacturer = UIMenuItems.ManufacturerNew;
        private const string commandAddNewVehicleModel = UIMenuItems.ModelNew;
        private const string commandAddNewVehicleVariant = UIMenuItems.VariantNew;
        /// <summary>
        /// Holds UIMenuItems.BodyStyleNew. cmbBodyStyle_AddNewSelected raises it, and it is also
        /// the only command that Bind(DOBase, string) reacts to.
        /// </summary>
        private const string commandBindModel = UIMenuItems.BodyStyleNew;
        /// <summary>
        /// A plain string rather than a UIMenuItems entry. Both btnGenerateStockNo and btnSms raise
        /// it, passing this view as the sender instead of the clicked button.
        /// </summary>
        private const string commandSelectPersistentObject = "SelectPersistentObject";

        private Base.AppGroupBox vehicleGroupBox;
        private Base.AppGroupBox groupGroupbox;
        private Panel leftPanel;
        private Panel rightPanel;
        private Base.AppComboBox cmbManufacturer;
        private Base.AppComboBox cmbVariant;
        private Base.AppComboBox cmbModel;
        private Base.AppGroupBox gbsYears;
        private Base.AppDecimalBox dtpManuYear;
        private Base.AppGroupBox gbsBodyStyle;
        private Base.AppComboBox cmbBodyStyle;
        private Base.AppTextBox txtVin;
        private Base.AppTextBox txtChassisNo;
        private Base.AppTextBox txtRegNo;
        private Base.AppTextBox txtEngineNo;
        private Base.AppGroupBox gbsStockAndStatus;
        private Base.AppLabel labGenerateStockNo;
        private Base.AppLabel labStockNo;
        private Base.AppButton btnGenerateStockNo2;
        private Base.AppGroupBox regDetailsGroupBox;
        private Base.AppCheckBox chkRegistered;
        private Base.AppCheckBox chkReRegistered;
        private Base.AppDecimalBox dtpRegFirstYear;
        private Base.AppDecimalBox dtpGVM;
        private Base.AppDecimalBox dtpWheelbase;
        private Base.AppGroupBox gbsTare;
        private Base.AppDecimalBox dtpTare;
        private Base.AppDecimalBox dtpGCW;
        private Base.AppDecimalBox dtpGLW;
        private Base.AppButton btnGenerateStockNo;
        private Base.AppButton btnSms;
        private Base.AppButton btnEmail;
        private Base.AppButton btnPhone;
        private IContainer components;
        /// <summary>
        /// The vehicle last passed to Bind. The handlers fill and read this same object, so it
        /// stays null until Bind receives a DOVehicle, which is why the add-new handlers check for
        /// null.
        /// </summary>
        private DOVehicle vehicle;

        #endregion

        #region Constructors

        public MotorcycleBasics()
        {
            // Must run before the images are set because it creates the buttons. Until it runs,
            // those fields are null.
            InitializeComponent();

            btnSms.SetImage(ClientImages.ExtenDealerzoneIcon);
            btnGenerateStockNo.SetImage(ClientImages.ExtenDealerzoneIcon);
            btnPhone.SetImage(ClientImages.IconMobilePhone);
            btnEmail.SetImage(ClientImages.IconEmail);
        }
        #endregion

        #region Methods

        #region AppViewBase

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call. On the finalizer path,
            // where disposing is false, managed objects are left alone.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region MotorcycleBasics

        /// <summary>
        /// Builds the layout in two panels. Top-docked controls are docked in reverse order of
        /// adding, so the last one added sits highest. In leftPanel, vehicleGroupBox lands at y 0,
        /// gbsYears at 111, gbsBodyStyle at 167 and regDetailsGroupBox at 223. In rightPanel, the
        /// 10-pixel left padding puts stock at x 10, y 0, with Identification at 60 and Tare at
        /// 171. SuspendLayout and ResumeLayout(false) batch all of this into a single layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            vehicleGroupBox = new Base.AppGroupBox();
            cmbVariant = new Base.AppComboBox();
            cmbModel = new Base.AppComboBox();
            cmbManufacturer = new Base.AppComboBox();
            groupGroupbox = new Base.AppGroupBox();
            btnGenerateStockNo = new Base.AppButton();
            txtEngineNo = new Base.AppTextBox();
            txtChassisNo = new Base.AppTextBox();
            txtVin = new Base.AppTextBox();
            txtRegNo = new Base.AppTextBox();
            leftPanel = new Panel();
            regDetailsGroupBox = new Base.AppGroupBox();
            btnPhone = new Base.AppButton();
            btnEmail = new Base.AppButton();
            btnSms = new Base.AppButton();
            chkReRegistered = new Base.AppCheckBox();
            dtpRegFirstYear = new Base.AppDecimalBox();
            chkRegistered = new Base.AppCheckBox();
            gbsBodyStyle = new Base.AppGroupBox();
            cmbBodyStyle = new Base.AppComboBox();
            gbsYears = new Base.AppGroupBox();
            dtpManuYear = new Base.AppDecimalBox();
            dtpGVM = new Base.AppDecimalBox();
            dtpWheelbase = new Base.AppDecimalBox();
            rightPanel = new Panel();
            gbsTare = new Base.AppGroupBox();
            dtpGCW = new Base.AppDecimalBox();
            dtpGLW = new Base.AppDecimalBox();
            dtpTare = new Base.AppDecimalBox();
            gbsStockAndStatus = new Base.AppGroupBox();
            btnGenerateStockNo2 = new Base.AppButton();
            labGenerateStockNo = new Base.AppLabel();
            labStockNo = new Base.AppLabel();
            vehicleGroupBox.SuspendLayout();
            groupGroupbox.SuspendLayout();
            leftPanel.SuspendLayout();
            regDetailsGroupBox.SuspendLayout();
            gbsBodyStyle.SuspendLayout();
            gbsYears.SuspendLayout();
            rightPanel.SuspendLayout();
            gbsTare.SuspendLayout();
            gbsStockAndStatus.SuspendLayout();
            SuspendLayout();
            // 
            // vehicleGroupBox
            // 
            vehicleGroupBox.Controls.Add(cmbVariant);
            vehicleGroupBox.Controls.Add(cmbModel);
            vehicleGroupBox.Controls.Add(cmbManufacturer);
            vehicleGroupBox.Dock = DockStyle.Top;
            vehicleGroupBox.Location = new System.Drawing.Point(0, 0);
            vehicleGroupBox.Name = "VehicleGroupBox";
            vehicleGroupBox.Size = new System.Drawing.Size(435, 111);
            vehicleGroupBox.TabIndex = 0;
            vehicleGroupBox.TabStop = false;
            vehicleGroupBox.Text = "Vehicle";
            // 
            // cmbVariant
            // 
            cmbVariant.Caption = "Variant :";
            cmbVariant.DropDownWidth = 200;
            cmbVariant.IncludeAddNew = true;
            cmbVariant.Location = new System.Drawing.Point(20, 84);
            cmbVariant.Name = "cmbVariant";
            cmbVariant.Size = new System.Drawing.Size(340, 22);
            cmbVariant.TabIndex = 2;
            cmbVariant.AddNewSelected += cmbVariant_AddNewSelected;
            // 
            // cmbModel
            // 
            cmbModel.Caption = "Model :";
            cmbModel.DropDownWidth = 200;
            cmbModel.IncludeAddNew = true;
            cmbModel.Location = new System.Drawing.Point(20, 56);
            cmbModel.Name = "cmbModel";
            cmbModel.Size = new System.Drawing.Size(340, 22);
            cmbModel.TabIndex = 1;
            cmbModel.AddNewSelected += cmbModel_AddNewSelected;
            cmbModel.ValueChanged += cmbModel_ValueChanged;
            // 
            // cmbManufacturer
            // 
            cmbManufacturer.Caption = "Manufacturer :";
            cmbManufacturer.DropDownWidth = 200;
            cmbManufacturer.IncludeAddNew = true;
            cmbManufacturer.Location = new System.Drawing.Point(20, 28);
            cmbManufacturer.Name = "cmbManufacturer";
            cmbManufacturer.Size = new System.Drawing.Size(340, 22);
            cmbManufacturer.TabIndex = 0;
            cmbManufacturer.AddNewSelected += cmbManufacturer_AddNewSelected;
            cmbManufacturer.ValueChanged += cmbManufacturer_ValueChanged;
            // 
            // groupGroupbox
            // 
            groupGroupbox.Controls.Add(btnGenerateStockNo);
            groupGroupbox.Controls.Add(txtEngineNo);
            groupGroupbox.Controls.Add(txtChassisNo);
            groupGroupbox.Controls.Add(txtVin);
            groupGroupbox.Dock = DockStyle.Top;
            groupGroupbox.Location = new System.Drawing.Point(10, 60);
            groupGroupbox.Name = "groupGroupbox";
            groupGroupbox.Size = new System.Drawing.Size(405, 111);
            groupGroupbox.TabIndex = 1;
            groupGroupbox.TabStop = false;
            groupGroupbox.Text = "Identification";
            // 
            // btnGenerateStockNo
            // 
            btnGenerateStockNo.Location = new System.Drawing.Point(336, 27);
            btnGenerateStockNo.Name = "btnGenerateStockNo";
            btnGenerateStockNo.Size = new System.Drawing.Size(24, 22);
            btnGenerateStockNo.TabIndex = 1;
            btnGenerateStockNo.Click += btnGenerateStockNo_Click;
            // 
            // txtEngineNo
            // 
            txtEngineNo.Caption = "Engine No :";
            txtEngineNo.Location = new System.Drawing.Point(20, 84);
            txtEngineNo.Name = "txtEngineNo";
            txtEngineNo.Size = new System.Drawing.Size(340, 22);
            txtEngineNo.TabIndex = 3;
            txtEngineNo.Transform = InputTransform.Uppercase;
            // 
            // txtChassisNo
            // 
            txtChassisNo.Caption = "Chassis No :";
            txtChassisNo.Location = new System.Drawing.Point(20, 56);
            txtChassisNo.Name = "txtChassisNo";
            txtChassisNo.Size = new System.Drawing.Size(340, 22);
            txtChassisNo.TabIndex = 2;
            txtChassisNo.Transform = InputTransform.Uppercase;
            // 
            // txtVin
            // 
            txtVin.Caption = "VIN :";
            txtVin.Location = new System.Drawing.Point(20, 28);
            txtVin.Name = "txtVin";
            txtVin.Size = new System.Drawing.Size(310, 22);
            txtVin.TabIndex = 0;
            txtVin.Transform = InputTransform.Uppercase;
            txtVin.Leave += txtVin_Leave;
            // 
            // txtRegNo
            // 
            txtRegNo.Caption = "Reg No :";
            txtRegNo.Location = new System.Drawing.Point(20, 56);
            txtRegNo.Name = "txtRegNo";
            txtRegNo.Size = new System.Drawing.Size(258, 22);
            txtRegNo.TabIndex = 1;
            txtRegNo.Transform = InputTransform.Uppercase;
            txtRegNo.Leave += txtRegNo_Leave;
            // 
            // leftPanel
            // 
            leftPanel.Controls.Add(regDetailsGroupBox);
            leftPanel.Controls.Add(gbsBodyStyle);
            leftPanel.Controls.Add(gbsYears);
            leftPanel.Controls.Add(vehicleGroupBox);
            leftPanel.Dock = DockStyle.Left;
            leftPanel.Location = new System.Drawing.Point(0, 0);
            leftPanel.Name = "leftPanel";
            leftPanel.Size = new System.Drawing.Size(435, 528);
            leftPanel.TabIndex = 0;
            // 
            // regDetailsGroupBox
            // 
            regDetailsGroupBox.Controls.Add(btnEmail);
            regDetailsGroupBox.Controls.Add(btnPhone);
            regDetailsGroupBox.Controls.Add(btnSms);
            regDetailsGroupBox.Controls.Add(chkReRegistered);
            regDetailsGroupBox.Controls.Add(dtpRegFirstYear);
            regDetailsGroupBox.Controls.Add(chkRegistered);
            regDetailsGroupBox.Controls.Add(txtRegNo);
            regDetailsGroupBox.Dock = DockStyle.Top;
            regDetailsGroupBox.Location = new System.Drawing.Point(0, 223);
            regDetailsGroupBox.Name = "regDetailsGroupBox";
            regDetailsGroupBox.Size = new System.Drawing.Size(435, 141);
            regDetailsGroupBox.TabIndex = 3;
            regDetailsGroupBox.TabStop = false;
            regDetailsGroupBox.Text = "Registration";
            // 
            // btnPhone
            // 
            btnPhone.Location = new System.Drawing.Point(310, 55);
            btnPhone.Name = "btnPhone";
            btnPhone.Size = new System.Drawing.Size(24, 22);
            btnPhone.TabIndex = 13;
            btnPhone.Click += btnPhone_Click;
            // 
            // btnEmail
            // 
            btnEmail.Location = new System.Drawing.Point(336, 55);
            btnEmail.Name = "btnEmail";
            btnEmail.Size = new System.Drawing.Size(24, 22);
            btnEmail.TabIndex = 14;
            btnEmail.Click += btnEmail_Click;
            // 
            // btnSms
            // 
            btnSms.Location = new System.Drawing.Point(284, 55);
            btnSms.Name = "btnSms";
            btnSms.Size = new System.Drawing.Size(24, 22);
            btnSms.TabIndex = 2;
            btnSms.Click += btnSms_Click;
            // 
            // chkReRegistered
            // 
            chkReRegistered.Caption = "Re-Registered :";
            chkReRegistered.Location = new System.Drawing.Point(20, 111);
            chkReRegistered.Name = "chkReRegistered";
            chkReRegistered.Size = new System.Drawing.Size(340, 17);
            chkReRegistered.TabIndex = 4;
            // 
            // dtpRegFirstYear
            // 
            dtpRegFirstYear.BlankValue = 0;
            dtpRegFirstYear.Caption = "First Year :";
            dtpRegFirstYear.Location = new System.Drawing.Point(20, 84);
            dtpRegFirstYear.Name = "dtpRegFirstYear";
            dtpRegFirstYear.Precision = 0;
            dtpRegFirstYear.Size = new System.Drawing.Size(340, 22);
            dtpRegFirstYear.TabIndex = 3;
            // 
            // chkRegistered
            // 
            chkRegistered.Caption = "Registered :";
            chkRegistered.Location = new System.Drawing.Point(20, 28);
            chkRegistered.Name = "chkRegistered";
            chkRegistered.Size = new System.Drawing.Size(340, 17);
            chkRegistered.TabIndex = 0;
            chkRegistered.ValueChanged += chkRegistered_ValueChanged;
            // 
            // gbsBodyStyle
            // 
            gbsBodyStyle.Controls.Add(cmbBodyStyle);
            gbsBodyStyle.Dock = DockStyle.Top;
            gbsBodyStyle.Location = new System.Drawing.Point(0, 167);
            gbsBodyStyle.Name = "gbsBodyStyle";
            gbsBodyStyle.Size = new System.Drawing.Size(435, 56);
            gbsBodyStyle.TabIndex = 2;
            gbsBodyStyle.TabStop = false;
            gbsBodyStyle.Text = "Body Style";
            // 
            // cmbBodyStyle
            // 
            cmbBodyStyle.Caption = "Body Style :";
            cmbBodyStyle.DropDownWidth = 200;
            cmbBodyStyle.IncludeAddNew = true;
            cmbBodyStyle.Location = new System.Drawing.Point(20, 28);
            cmbBodyStyle.Name = "cmbBodyStyle";
            cmbBodyStyle.Size = new System.Drawing.Size(340, 22);
            cmbBodyStyle.TabIndex = 0;
            cmbBodyStyle.AddNewSelected += cmbBodyStyle_AddNewSelected;
            // 
            // gbsYears
            // 
            gbsYears.Controls.Add(dtpManuYear);
            gbsYears.Dock = DockStyle.Top;
            gbsYears.Location = new System.Drawing.Point(0, 111);
            gbsYears.Name = "gbsYears";
            gbsYears.Size = new System.Drawing.Size(435, 56);
            gbsYears.TabIndex = 1;
            gbsYears.TabStop = false;
            gbsYears.Text = "Years";
            // 
            // dtpManuYear
            // 
            dtpManuYear.BlankValue = 0;
            dtpManuYear.Caption = "Manu Year :";
            dtpManuYear.Location = new System.Drawing.Point(20, 28);
            dtpManuYear.Name = "dtpManuYear";
            dtpManuYear.Precision = 0;
            dtpManuYear.Size = new System.Drawing.Size(340, 22);
            dtpManuYear.TabIndex = 0;
            // 
            // dtpGVM
            // 
            dtpGVM.BlankValue = 0;
            dtpGVM.Caption = "GVM :";
            dtpGVM.Location = new System.Drawing.Point(20, 56);
            dtpGVM.Name = "dtpGVM";
            dtpGVM.Precision = 0;
            dtpGVM.Size = new System.Drawing.Size(340, 22);
            dtpGVM.TabIndex = 1;
            // 
            // dtpWheelbase
            // 
            dtpWheelbase.BlankValue = 0;
            dtpWheelbase.Caption = "Wheelbase :";
            dtpWheelbase.Location = new System.Drawing.Point(20, 28);
            dtpWheelbase.Name = "dtpWheelbase";
            dtpWheelbase.Precision = 0;
            dtpWheelbase.Size = new System.Drawing.Size(340, 22);
            dtpWheelbase.TabIndex = 0;
            // 
            // rightPanel
            // 
            rightPanel.Controls.Add(gbsTare);
            rightPanel.Controls.Add(groupGroupbox);
            rightPanel.Controls.Add(gbsStockAndStatus);
            rightPanel.Dock = DockStyle.Fill;
            rightPanel.Location = new System.Drawing.Point(435, 0);
            rightPanel.Name = "rightPanel";
            rightPanel.Padding = new Padding(10, 0, 0, 0);
            rightPanel.Size = new System.Drawing.Size(415, 528);
            rightPanel.TabIndex = 1;
            // 
            // gbsTare
            // 
            gbsTare.Controls.Add(dtpGCW);
            gbsTare.Controls.Add(dtpGLW);
            gbsTare.Controls.Add(dtpTare);
            gbsTare.Controls.Add(dtpWheelbase);
            gbsTare.Controls.Add(dtpGVM);
            gbsTare.Dock = DockStyle.Top;
            gbsTare.Location = new System.Drawing.Point(10, 171);
            gbsTare.Name = "gbsTare";
            gbsTare.Size = new System.Drawing.Size(405, 169);
            gbsTare.TabIndex = 2;
            gbsTare.TabStop = false;
            gbsTare.Text = "Tare";
            // 
            // dtpGCW
            // 
            dtpGCW.BlankValue = 0;
            dtpGCW.Caption = "GCW :";
            dtpGCW.Location = new System.Drawing.Point(20, 111);
            dtpGCW.Name = "dtpGCW";
            dtpGCW.Precision = 0;
            dtpGCW.Size = new System.Drawing.Size(340, 22);
            dtpGCW.TabIndex = 3;
            // 
            // dtpGLW
            // 
            dtpGLW.BlankValue = 0;
            dtpGLW.Caption = "GLW :";
            dtpGLW.Location = new System.Drawing.Point(20, 84);
            dtpGLW.Name = "dtpGLW";
            dtpGLW.Precision = 0;
            dtpGLW.Size = new System.Drawing.Size(340, 22);
            dtpGLW.TabIndex = 2;
            // 
            // dtpTare
            // 
            dtpTare.BlankValue = 0;
            dtpTare.Caption = "Tare :";
            dtpTare.Location = new System.Drawing.Point(20, 139);
            dtpTare.Name = "dtpTare";
            dtpTare.Precision = 0;
            dtpTare.Size = new System.Drawing.Size(340, 22);
            dtpTare.TabIndex = 4;
            // 
            // gbsStockAndStatus
            // 
            gbsStockAndStatus.Controls.Add(btnGenerateStockNo2);
            gbsStockAndStatus.Controls.Add(labGenerateStockNo);
            gbsStockAndStatus.Controls.Add(labStockNo);
            gbsStockAndStatus.Dock = DockStyle.Top;
            gbsStockAndStatus.Location = new System.Drawing.Point(10, 0);
            gbsStockAndStatus.Name = "gbsStockAndStatus";
            gbsStockAndStatus.Size = new System.Drawing.Size(405, 60);
            gbsStockAndStatus.TabIndex = 0;
            gbsStockAndStatus.TabStop = false;
            gbsStockAndStatus.Text = "Stock and Status";
            // 
            // btnGenerateStockNo2
            // 
            btnGenerateStockNo2.Caption = "Generate Stock No.";
            btnGenerateStockNo2.Location = new System.Drawing.Point(263, 28);
            btnGenerateStockNo2.Name = "btnGenerateStockNo2";
            btnGenerateStockNo2.Size = new System.Drawing.Size(97, 22);
            btnGenerateStockNo2.TabIndex = 2;
            btnGenerateStockNo2.Click += btnGenerateStockNo2_Click;
            // 
            // labGenerateStockNo
            // 
            labGenerateStockNo.ImageSize = new System.Drawing.Size(0, 0);
            labGenerateStockNo.Location = new System.Drawing.Point(160, 28);
            labGenerateStockNo.Name = "labGenerateStockNo";
            labGenerateStockNo.Size = new System.Drawing.Size(97, 22);
            labGenerateStockNo.TabIndex = 1;
            labGenerateStockNo.TabStop = false;
            // 
            // labStockNo
            // 
            labStockNo.Caption = "Stock No. :";
            labStockNo.ImageSize = new System.Drawing.Size(0, 0);
            labStockNo.Location = new System.Drawing.Point(20, 28);
            labStockNo.Name = "labStockNo";
            labStockNo.Size = new System.Drawing.Size(105, 22);
            labStockNo.TabIndex = 0;
            labStockNo.TabStop = false;
            // 
            // MotorcycleBasics
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(rightPanel);
            Controls.Add(leftPanel);
            Name = "MotorcycleBasics";
            Size = new System.Drawing.Size(850, 528);
            ValidationStatus = ControlValidationStatus.None;
            vehicleGroupBox.ResumeLayout(false);
            groupGroupbox.ResumeLayout(false);
            leftPanel.ResumeLayout(false);
            regDetailsGroupBox.ResumeLayout(false);
            gbsBodyStyle.ResumeLayout(false);
            gbsYears.ResumeLayout(false);
            rightPanel.ResumeLayout(false);
            gbsTare.ResumeLayout(false);
            gbsStockAndStatus.ResumeLayout(false);
            ResumeLayout(false);
        }

        public override void Bind(DOBase doBase)
        {
            if (doBase is DOVehicle vehicle)
            {
                try
                {
                    // Raised first so that any ValueChanged events fired while the controls are
                    // loaded return early. The finally block clears it even if a lookup throws.
                    IsBinding = true;

                    this.vehicle = vehicle;
                    var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    GetBFCompany(CurrentUserContext);
                    var bfVehicle = GetBFVehicle(CurrentUserContext);

                    // Without this right, the three cascading combos lose their add-new entry.
                    // Bind never sets IncludeAddNew back to true, so a later Bind on the same view
                    // keeps it off.
                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddMakeModelVariant))
                    {
                        cmbManufacturer.IncludeAddNew = false;
                        cmbModel.IncludeAddNew = false;
                        cmbVariant.IncludeAddNew = false;
                    }

                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
                    {
                        cmbBodyStyle.IncludeAddNew = false;
                    }

                    cmbManufacturer.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleManufacturer, vehicle.ManuId, true));
                    cmbBodyStyle.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleBodyStyle, vehicle.BodyStyleId, true));

                    cmbManufacturer.SelectedGuid = vehicle.ManuId;
                    // The ValueChanged event doesn't get fired when the value is set with SelectedGuid.
                    Manufacturer_ValueChanged(vehicle.ModelId);
                    // The model list was just rebuilt keeping vehicle.ModelId even if that model
                    // is inactive, so this selection can find it. Manufacturer_ValueChanged had
                    // left the blank at index 0 selected.
                    cmbModel.SelectedGuid = vehicle.ModelId;
                    // Repeats the same two steps one level down: the variants of the model just
                    // selected, keeping vehicle.VariantId even if inactive, then selecting that
                    // variant.
                    Model_ValueChanged(vehicle.VariantId);
                    cmbVariant.SelectedGuid = vehicle.VariantId;
                    dtpManuYear.Value = vehicle.ManuYear;
                    cmbBodyStyle.SelectedGuid = vehicle.BodyStyleId;

                    chkRegistered.Value = vehicle.AdminFlagsRegisteredLocal;
                    txtRegNo.Value = vehicle.RegNo;
                    dtpRegFirstYear.Value = vehicle.RegYearLocal;
                    chkReRegistered.Value = vehicle.AdminFlagsReRegisteredLocal;
                    // The stock number is shown only on a label, so Fill never writes it back. It
                    // changes only through btnGenerateStockNo2.
                    labGenerateStockNo.Caption = vehicle.StockNo.ToString();
                    txtVin.Value = vehicle.VIN;
                    txtChassisNo.Value = vehicle.ChassisNo;
                    txtEngineNo.Value = vehicle.EngineNo;
                    dtpWheelbase.Value = vehicle.Wheelbase;
                    dtpGVM.Value = vehicle.GVM;
                    dtpGLW.Value = vehicle.GLW;
                    dtpGCW.Value = vehicle.GCW;
                    dtpTare.Value = vehicle.Tare;

                    // Runs after RegNo is loaded, so an unchecked Registered flag blanks and
                    // disables the Reg No box that was just filled. A later Fill then writes that
                    // empty string to vehicle.RegNo.
                    chkRegistered_ValueChanged();

                    // Template records lose the whole stock group. The EditStockNo check below
                    // disables only the generate button.
                    if (vehicle.RecordType == VehicleRecordType.Template)
                    {
                        gbsStockAndStatus.Enabled = false;
                    }
                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsEditStockNo))
                    {
                        btnGenerateStockNo2.Enabled = false;  
                    }

                    // Enabled is set both ways because the same view can be rebound to another
                    // vehicle. Without the else branch, a read-only vehicle would leave the view
                    // disabled for the next one.
                    if (bfVehicle.IsVehicleReadOnly(vehicle))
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
                    IsBinding = false;  
                }
            }
        }

        public override void Bind(DOBase doBase, string command)
        {
            // Objects that are not vehicles and commands other than commandBindModel are ignored.
            // For that command, vehicle.BodyStyle is bound into cmbBodyStyle.
            if (doBase is DOVehicle vehicle && command.Equals(commandBindModel))
            {
                cmbBodyStyle.BindItem(vehicle.BodyStyle);
            }
        }

        /// <summary>
        /// Fills the specified doBase.
        /// </summary>
        /// <param name="doBase">The doBase.</param>
        public override void Fill(DOBase doBase)
        {
            // Objects that are not vehicles are ignored. Every field is overwritten from its
            // control, including disabled ones.
            if (doBase is DOVehicle vehicle)
            {
                vehicle.ManuId = cmbManufacturer.SelectedGuid;
                vehicle.ModelId = cmbModel.SelectedGuid;
                vehicle.VariantId = cmbVariant.SelectedGuid;
                // Each decimal box is cast to int, which truncates toward zero (1999.9 becomes
                // 1999) and throws OverflowException outside the int range. All of these boxes are
                // set up with Precision 0.
                vehicle.ManuYear = (int)dtpManuYear.Value;
                vehicle.BodyStyleId = cmbBodyStyle.SelectedGuid;

                vehicle.AdminFlagsRegisteredLocal = chkRegistered.Value;
                vehicle.RegNo = txtRegNo.Value;
                vehicle.RegYearLocal = (int)dtpRegFirstYear.Value;
                vehicle.AdminFlagsReRegisteredLocal = chkReRegistered.Value;

                vehicle.VIN = txtVin.Value;
                vehicle.ChassisNo = txtChassisNo.Value;
                vehicle.EngineNo = txtEngineNo.Value;
                vehicle.Wheelbase = (int)dtpWheelbase.Value;
                vehicle.GVM = (int)dtpGVM.Value;
                vehicle.GLW = (int)dtpGLW.Value;
                vehicle.GCW = (int)dtpGCW.Value;
                vehicle.Tare = (int)dtpTare.Value;
            }
        }

        #endregion

        #endregion

        #region Events & Handlers

        #region Control events

        private void cmbManufacturer_ValueChanged([AllowNull] object sender, [AllowNull] EventArgs e)
        {
            if (IsBinding)
                return;

            // Passes Guid.Empty where Bind passes the saved model id, so after a manual pick no
            // saved model is singled out for keeping.
            Manufacturer_ValueChanged(Guid.Empty);

        }

        private void cmbManufacturer_AddNewSelected([AllowNull] object sender, EventArgs e)
        {
            if (!IsBinding && vehicle != null)
            {
                try
                {
                    // Held for the whole exchange so that selecting the new manufacturer below
                    // does not run cmbManufacturer_ValueChanged's rebuild. The child lists are
                    // reset by hand instead.
                    IsBinding = true;

                    // Pushes every current control value into the vehicle first, so the hosting
                    // form sees the edits made so far.
                    Fill(vehicle);

                    var commandEventArgs = new CommandEventArgs(commandAddNewVehicleManufacturer);
                    // The code below reads vehicle.VehicleManufacturer and vehicle.ManuId, so
                    // whatever handles this command must leave both set on the vehicle.
                    OnCommandInvoked(sender, commandEventArgs);

                    // The Contains check avoids adding a second entry when the manufacturer the
                    // form returned is already in the list.
                    if (!cmbManufacturer.Contains(vehicle.VehicleManufacturer.Id))
                    {
                        cmbManufacturer.AddItem(vehicle.VehicleManufacturer);
                    }

                    if (cmbManufacturer.SelectedGuid != vehicle.ManuId)
                    {
                        cmbManufacturer.SelectedGuid = vehicle.ManuId;
                    }

                    var bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    // A new manufacturer has no models or variants yet, so both child lists are
                    // reduced to the blank item alone.
                    var doBaseCollectionModel = new DOBaseCollection();
                    // Add 'Blank' item
                    doBaseCollectionModel.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                    cmbModel.SetItems(doBaseCollectionModel);

                    var doBaseCollectionVariant = new DOBaseCollection();
                    // Add 'Blank' item
                    doBaseCollectionVariant.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                    cmbVariant.SetItems(doBaseCollectionVariant);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbModel_ValueChanged([AllowNull] object sender, [AllowNull] EventArgs e)
        {
            if (IsBinding)
                return;

            Model_ValueChanged(Guid.Empty);
        }

        private void cmbModel_AddNewSelected([AllowNull] object sender, EventArgs e)
        {
            if (!IsBinding && vehicle != null)
            {
                try
                {
                    IsBinding = true;

                    Fill(vehicle);

                    // The selected manufacturer's id travels with the command. Afterwards,
                    // vehicle.VehicleModel and vehicle.ModelId are read back.
                    var commandEventArgs = new CommandEventArgs(commandAddNewVehicleModel, cmbManufacturer.SelectedGuid);
                    OnCommandInvoked(sender, commandEventArgs);

                    if (!cmbModel.Contains(vehicle.VehicleModel.Id))
                    {
                        // Adding the new model to the manufacturer's Branches keeps it in the list
                        // the next time Manufacturer_ValueChanged rebuilds the models from that
                        // manufacturer.
                        if (cmbManufacturer.SelectedValue is DOLookupExternal lookupExternal)
                            lookupExternal.Branches.Add(vehicle.VehicleModel);

                        cmbModel.AddItem(vehicle.VehicleModel);
                    }

                    if (cmbModel.SelectedGuid != vehicle.ModelId)
                    {
                        cmbModel.SelectedGuid = vehicle.ModelId;
                    }
                    var bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    // A new model starts with only the blank variant.
                    var doBaseCollectionVariant = new DOBaseCollection();
                    // Add 'Blank' item
                    doBaseCollectionVariant.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                    cmbVariant.SetItems(doBaseCollectionVariant);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbVariant_AddNewSelected([AllowNull] object sender, EventArgs e)
        {
            if (!IsBinding && vehicle != null)
            {
                try
                {
                    IsBinding = true;

                    Fill(vehicle);

                    // Same pattern one level down: the selected model's id is sent, then
                    // vehicle.VehicleVariant is added both to the model's Branches and to the
                    // combo.
                    var commandEventArgs = new CommandEventArgs(commandAddNewVehicleVariant, cmbModel.SelectedGuid);
                    OnCommandInvoked(sender, commandEventArgs);

                    if (!cmbVariant.Contains(vehicle.VehicleVariant.Id))
                    {
                        if (cmbModel.SelectedValue is DOLookupExternal lookupExternal)
                            lookupExternal.Branches.Add(vehicle.VehicleVariant);

                        cmbVariant.AddItem(vehicle.VehicleVariant);
                    }

                    if (cmbVariant.SelectedGuid != vehicle.VariantId)
                    {
                        cmbVariant.SelectedGuid = vehicle.VariantId;
                    }
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void cmbBodyStyle_AddNewSelected([AllowNull] object sender, EventArgs e)
        {
            if (!IsBinding && vehicle != null)
            {
                // Does not raise IsBinding, unlike the other add-new handlers. It only fills the
                // vehicle and raises commandBindModel, the command that Bind(DOBase, string)
                // answers.
                Fill(vehicle);
                var commandEventArgs = new CommandEventArgs(commandBindModel);
                OnCommandInvoked(sender, commandEventArgs);
            }
        }

        private void btnGenerateStockNo2_Click([AllowNull] object sender, EventArgs e)
        {
            // The dialog receives the bound vehicle. Only an OK result copies its StockNo onto the
            // vehicle and the label, so cancelling leaves both unchanged.
            using var dialog = new StockNoDialog(CurrentUserContext, vehicle);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                vehicle!.StockNo = dialog.StockNo;
                labGenerateStockNo.Caption = vehicle.StockNo.ToString();
            }
        }

        private void chkRegistered_ValueChanged([AllowNull] object sender, [AllowNull] EventArgs e)
        {
            // Skipped while Bind is loading. Bind calls the parameterless overload itself once all
            // values are set.
            if (IsBinding)
                return;

            chkRegistered_ValueChanged();
        }

        private void btnGenerateStockNo_Click([AllowNull] object sender, EventArgs e)
        {
            // Raises commandSelectPersistentObject with this view as the sender, the same command
            // that btnSms_Click raises.
            CommandEventArgs commandEventArgs = new(commandSelectPersistentObject);
            OnCommandInvoked(this, commandEventArgs);
        }

        private void btnSms_Click([AllowNull] object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new(commandSelectPersistentObject);
            OnCommandInvoked(this, commandEventArgs);
        }

        private void btnPhone_Click([AllowNull] object sender, EventArgs e)
        {
            // Fills the vehicle first so the SMS dialog sees the current edits. When the status
            // member equals vehicleStatusMemberSold, a missing sale link, sale and salesperson are
            // loaded and stored on the vehicle, so a later click reuses them instead of querying
            // again.
            using var smsDialog = new SMSDialog(CurrentUserContext);
            smsDialog.AddOutgoingActivity = true;
            var bfTrade = GetBFTrade(CurrentUserContext);
            var bfCompany = GetBFCompany(CurrentUserContext);

            Fill(vehicle);

            if (vehicle.VehicleStatus != null && vehicle.VehicleStatus.Member == vehicleStatusMemberSold)
            {
                if (vehicle.SaleVehicleSale == null || vehicle.SaleVehicleSale.Sale == null)
                {
                    vehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Sale);
                    if (vehicle.SaleVehicleSale != null)
                    {
                        vehicle.SaleVehicleSale.Sale = bfTrade.SelectSale(vehicle.SaleVehicleSale.SaleId, true);
                        if (vehicle.SaleVehicleSale.Sale != null)
                            vehicle.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(vehicle.SaleVehicleSale.Sale.SalesPersonId);
                    }
                }

                if (vehicle.SaleVehicleSale != null && vehicle.SaleVehicleSale.Sale != null)
                {
                    smsDialog.RelatedSales.Add(vehicle.SaleVehicleSale.Sale);
                }
            }

            // The null-conditional chain evaluates to false when no sale was found or it has no
            // primary customer with a mobile number. The dialog then opens with no recipient but
            // still linked to the vehicle.
            if (!string.IsNullOrWhiteSpace(vehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer?.Mobile))
            {
                smsDialog.AddMessageTo(vehicle.SaleVehicleSale.Sale.PrimaryCustomer.Mobile);
                smsDialog.RelatedContacts.Add(vehicle.SaleVehicleSale.Sale.PrimaryCustomer);
            }

            smsDialog.RelatedVehicles.Add(vehicle);
            smsDialog.CurrentSmsTextLibraryCode = "Vehicle";

            if (smsDialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show("The SMS has been sent.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnEmail_Click([AllowNull] object sender, EventArgs e)
        {
            // Mirrors btnPhone_Click for EmailMessageDialog with the same sale loading and
            // caching. It addresses the primary customer's PrimaryEmail and lists that customer
            // under RelatedCustomers.
            using var emailDialog = new EmailMessageDialog(CurrentUserContext);
            var bfTrade = GetBFTrade(CurrentUserContext);
            var bfCompany = GetBFCompany(CurrentUserContext);

            Fill(vehicle);

            if (vehicle.VehicleStatus != null && vehicle.VehicleStatus.Member == vehicleStatusMemberSold)
            {
                if (vehicle.SaleVehicleSale == null || vehicle.SaleVehicleSale.Sale == null)
                {
                    vehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Sale);
                    if (vehicle.SaleVehicleSale != null)
                    {
                        vehicle.SaleVehicleSale.Sale = bfTrade.SelectSale(vehicle.SaleVehicleSale.SaleId, true);
                        if (vehicle.SaleVehicleSale.Sale != null)
                            vehicle.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(vehicle.SaleVehicleSale.Sale.SalesPersonId);
                    }
                }

                if (vehicle.SaleVehicleSale != null && vehicle.SaleVehicleSale.Sale != null)
                {
                    emailDialog.RelatedSales.Add(vehicle.SaleVehicleSale.Sale);
                }
            }

            if (!string.IsNullOrWhiteSpace(vehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer?.PrimaryEmail))
            {
                emailDialog.AddMailTo(vehicle.SaleVehicleSale.Sale.PrimaryCustomer.PrimaryEmail);
                emailDialog.RelatedCustomers.Add(vehicle.SaleVehicleSale.Sale.PrimaryCustomer);
            }

            emailDialog.RelatedVehicles.Add(vehicle);
            emailDialog.CurrentEmailTextLibraryCode = "Vehicle";

            if (emailDialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show("The email has been sent.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void txtRegNo_Leave([AllowNull] object sender, EventArgs e)
        {
            if (IsBinding)
                return;

            // The duplicate check runs when focus leaves the box rather than on each keystroke,
            // and not while Bind is setting the value.
            RegistrationNumber_ValueChanged(txtRegNo.Value, DuplicateDetectionTypes.RegistrationNumber);// regnumber
        }

        private void txtVin_Leave([AllowNull] object sender, EventArgs e)
        {
            if (IsBinding)
                return;

            // Runs the same duplicate check for the VIN, tagged with DuplicateDetectionTypes.Vin.
            RegistrationNumber_ValueChanged(txtVin.Value, DuplicateDetectionTypes.Vin);//vin
        }

        #endregion

        #region Handling method

        /// <summary>
        /// Rebuilds cmbModel from the selected manufacturer's Branches, blank item first, keeping
        /// active models plus the model whose Id equals modelId even if it is inactive. For
        /// example, branches A (active), B (inactive, Id equal to modelId) and C (inactive) give
        /// the list blank, A, B. The blank is then selected. If the selection is not a
        /// DOLookupExternal, the model list stays as it was.
        /// </summary>
        private void Manufacturer_ValueChanged(Guid modelId)
        {
            if (cmbManufacturer.SelectedValue is DOLookupExternal manufacturer)
            {
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);

                var doBaseCollectionModel = new DOBaseCollection();
                // Add 'Blank' item
                doBaseCollectionModel.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                doBaseCollectionModel.Add(manufacturer.Branches.GetItems<DOLookupExternal>(o => o.Active || o.Id == modelId));

                cmbModel.SetItems(doBaseCollectionModel);
                cmbModel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Rebuilds cmbVariant the same way from the selected model's Branches, keeping active
        /// variants and the one matching variantId, then selects the blank.
        /// </summary>
        private void Model_ValueChanged(Guid variantId)
        {
            if (cmbModel.SelectedValue is DOLookupExternal model)
            {
                var bfEnvironment = GetBFEnvironment(CurrentUserContext);

                var doBaseCollectionVariant = new DOBaseCollection();
                // Add 'Blank' item
                doBaseCollectionVariant.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                doBaseCollectionVariant.Add(model.Branches.GetItems<DOLookupExternal>(o => o.Active || o.Id == variantId));

                cmbVariant.SetItems(doBaseCollectionVariant);
                cmbVariant.SelectedIndex = 0;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Shared by the Reg No and VIN boxes. The type string tells
        /// PerformDuplicateVehicleDetection which kind of value is being checked for the bound
        /// vehicle.
        /// </summary>
        private void RegistrationNumber_ValueChanged(string value, string duplicateDetectTypes)
        {
            BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
            bfVehicle.PerformDuplicateVehicleDetection(vehicle, value, duplicateDetectTypes);
        }

        /// <summary>
        /// The Registered flag enables or disables the Reg No box and the phone and email buttons
        /// together. Unchecking it also clears Reg No, and checking it again does not bring the old
        /// text back.
        /// </summary>
        private void chkRegistered_ValueChanged()
        {
            var enable = chkRegistered.Value;

            txtRegNo.Enabled = enable;
            btnPhone.Enabled = enable;
            btnEmail.Enabled = enable;

            if (!enable)
            {
                txtRegNo.Value = string.Empty;
            }
        }
        #endregion

        #endregion
    }
}
