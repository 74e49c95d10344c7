/*
 * A WinForms user control that edits a vehicle's identity, chassis, year and registration fields.
 * Bind copies a DOVehicle into the controls while IsBinding is set, so the change handlers do not
 * cascade, and Fill copies the control values back onto a vehicle. The manufacturer, model and
 * variant combos form a cascade: choosing a manufacturer refills models from its Branches, and
 * choosing a model refills variants the same way. The "add new" entries first write the screen
 * into the held vehicle and raise a command through OnCommandInvoked, then read the new lookup
 * back from that vehicle and list it. The SMS and email buttons fill the vehicle, load its sale
 * and customer when needed, and open a message dialog with them attached.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public class MachineBasics : AppViewBase
    {
        private AppGroupBox groupVehicleIdentification;
        private AppGroupBox groupVehicleNumbers;
        private Panel panel1;
        private Panel panel3;
        private AppComboBox boxManufacturer;
        private AppComboBox boxVariant;
        private AppComboBox boxModel;
        private AppGroupBox groupYear;
        private AppDecimalBox boxYear;
        private AppGroupBox groupChassis;
        private AppTextBox boxVinNo;
        private AppTextBox boxChassisNo;
        private AppTextBox boxRegNo;
        private AppTextBox boxEngineNo;
        private AppGroupBox groupVehicleDates;
        private AppLabel labelStockNo;
        private AppLabel labelViewStockNo;
        private AppButton buttonStockNo;
        private AppGroupBox groupRegistration;
        private AppCheckBox boxRegistered;
        private AppCheckBox boxReRegisteredLocally;
        private AppDecimalBox boxRegYear;
        private AppTextBox boxChassisExtras;
        private AppTextBox boxChassisType;
        private AppButton buttonVinExtendred;
        private AppButton btnVehicleRegistrationLocalWebSite;
        private AppComboBox boxBodyStyle;
        private AppButton buttonEmail;
        private AppButton buttonSMS;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The vehicle last passed to Bind. Fill, the add-new handlers, the stock number dialog and
        /// the SMS and email actions all read or change this same object, and the add-new handlers
        /// return early while it is null.
        /// </summary>
        private DOVehicle selectedVehicle;

        #region Structors

        public MachineBasics()
        {
            InitializeComponent();

            // The icons are set after InitializeComponent because the buttons only exist once it
            // has run.
            btnVehicleRegistrationLocalWebSite.SetImage(ClientImages.ExtenDealerzoneIcon);
            buttonVinExtendred.SetImage(ClientImages.ExtenDealerzoneIcon);
            buttonSMS.SetImage(ClientImages.IconMobilePhone);
            buttonEmail.SetImage(ClientImages.IconEmail);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Docked groups stack in reverse order of Controls.Add, because the last one added docks
        /// first. In panel1 the identification group is added last, so it takes the top at y 0,
        /// followed by year (111), chassis (167) and registration (306), matching their Locations.
        /// The add-new entries switched on here are switched off again in Bind for users without
        /// the matching right.
        /// </summary>
        private void InitializeComponent()
        {
            groupVehicleIdentification = new AppGroupBox();
            boxVariant = new AppComboBox();
            boxModel = new AppComboBox();
            boxManufacturer = new AppComboBox();
            groupVehicleNumbers = new AppGroupBox();
            buttonVinExtendred = new AppButton();
            boxEngineNo = new AppTextBox();
            boxChassisNo = new AppTextBox();
            boxVinNo = new AppTextBox();
            boxRegNo = new AppTextBox();
            panel1 = new Panel();
            groupRegistration = new AppGroupBox();
            buttonEmail = new AppButton();
            buttonSMS = new AppButton();
            btnVehicleRegistrationLocalWebSite = new AppButton();
            boxReRegisteredLocally = new AppCheckBox();
            boxRegYear = new AppDecimalBox();
            boxRegistered = new AppCheckBox();
            groupChassis = new AppGroupBox();
            boxChassisExtras = new AppTextBox();
            boxChassisType = new AppTextBox();
            boxBodyStyle = new AppComboBox();
            groupYear = new AppGroupBox();
            boxYear = new AppDecimalBox();
            panel3 = new Panel();
            groupVehicleDates = new AppGroupBox();
            buttonStockNo = new AppButton();
            labelStockNo = new AppLabel();
            labelViewStockNo = new AppLabel();
            groupVehicleIdentification.SuspendLayout();
            groupVehicleNumbers.SuspendLayout();
            panel1.SuspendLayout();
            groupRegistration.SuspendLayout();
            groupChassis.SuspendLayout();
            groupYear.SuspendLayout();
            panel3.SuspendLayout();
            groupVehicleDates.SuspendLayout();
            SuspendLayout();
            // 
            // groupVehicleIdentification
            // 
            groupVehicleIdentification.Controls.Add(boxVariant);
            groupVehicleIdentification.Controls.Add(boxModel);
            groupVehicleIdentification.Controls.Add(boxManufacturer);
            groupVehicleIdentification.Dock = DockStyle.Top;
            groupVehicleIdentification.Location = new Point(0, 0);
            groupVehicleIdentification.Name = "groupVehicleIdentification";
            groupVehicleIdentification.Size = new Size(435, 111);
            groupVehicleIdentification.TabIndex = 0;
            groupVehicleIdentification.TabStop = false;
            groupVehicleIdentification.Text = "Vehicle Identification";
            boxVariant.Caption = "Variant";
            boxVariant.DropDownWidth = 200;
            boxVariant.IncludeAddNew = true;
            boxVariant.Location = new Point(20, 84);
            boxVariant.Name = "boxVariant";
            boxVariant.Size = new Size(340, 22);
            boxVariant.TabIndex = 2;
            boxVariant.AddNewSelected += new EventHandler(boxVariant_AddNewSelected);
            boxModel.Caption = "Model";
            boxModel.DropDownWidth = 200;
            boxModel.IncludeAddNew = true;
            boxModel.Location = new Point(20, 56);
            boxModel.Name = "boxModel";
            boxModel.Size = new Size(340, 22);
            boxModel.TabIndex = 1;
            boxModel.AddNewSelected += new EventHandler(boxModel_AddNewSelected);
            boxModel.ValueChanged += new EventHandler(boxModel_ValueChanged);
            boxManufacturer.Caption = "Manufacturer";
            boxManufacturer.DropDownWidth = 200;
            boxManufacturer.IncludeAddNew = true;
            boxManufacturer.Location = new Point(20, 28);
            boxManufacturer.Name = "boxManufacturer";
            boxManufacturer.Size = new Size(340, 22);
            boxManufacturer.TabIndex = 0;
            boxManufacturer.AddNewSelected += new EventHandler(boxManufacturer_AddNewSelected);
            boxManufacturer.ValueChanged += new EventHandler(boxManufacturer_ValueChanged);
            // 
            // groupVehicleNumbers
            // 
            groupVehicleNumbers.Controls.Add(buttonVinExtendred);
            groupVehicleNumbers.Controls.Add(boxEngineNo);
            groupVehicleNumbers.Controls.Add(boxChassisNo);
            groupVehicleNumbers.Controls.Add(boxVinNo);
            groupVehicleNumbers.Dock = DockStyle.Top;
            groupVehicleNumbers.Location = new Point(10, 56);
            groupVehicleNumbers.Name = "groupVehicleNumbers";
            groupVehicleNumbers.Size = new Size(405, 111);
            groupVehicleNumbers.TabIndex = 1;
            groupVehicleNumbers.TabStop = false;
            groupVehicleNumbers.Text = "Vehicle Numbers";
            buttonVinExtendred.Location = new Point(336, 27);
            buttonVinExtendred.Name = "buttonVinExtendred";
            buttonVinExtendred.Size = new Size(24, 22);
            buttonVinExtendred.TabIndex = 1;
            buttonVinExtendred.Click += new EventHandler(buttonVinExtendred_Click);
            boxEngineNo.Caption = "Engine No";
            boxEngineNo.Location = new Point(20, 84);
            boxEngineNo.Name = "boxEngineNo";
            boxEngineNo.Size = new Size(340, 22);
            boxEngineNo.TabIndex = 3;
            boxEngineNo.Transform = InputTransform.Uppercase;
            boxChassisNo.Caption = "Chassis No";
            boxChassisNo.Location = new Point(20, 56);
            boxChassisNo.Name = "boxChassisNo";
            boxChassisNo.Size = new Size(340, 22);
            boxChassisNo.TabIndex = 2;
            boxChassisNo.Transform = InputTransform.Uppercase;
            boxVinNo.Caption = "VIN No";
            boxVinNo.Location = new Point(20, 28);
            boxVinNo.Name = "boxVinNo";
            boxVinNo.Size = new Size(310, 22);
            boxVinNo.TabIndex = 0;
            boxVinNo.Transform = InputTransform.Uppercase;
            boxVinNo.Leave += new EventHandler(boxVinNo_Leave);
            boxRegNo.Caption = "Registration No";
            boxRegNo.Location = new Point(20, 56);
            boxRegNo.Name = "boxRegNo";
            boxRegNo.Size = new Size(258, 22);
            boxRegNo.TabIndex = 1;
            boxRegNo.Transform = InputTransform.Uppercase;
            boxRegNo.Leave += new EventHandler(boxRegNo_Leave);
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.Controls.Add(groupRegistration);
            panel1.Controls.Add(groupChassis);
            panel1.Controls.Add(groupYear);
            panel1.Controls.Add(groupVehicleIdentification);
            panel1.Dock = DockStyle.Left;
            panel1.Location = new Point(0, 0);
            panel1.Name = "rightPanel";
            panel1.Size = new Size(435, 528);
            panel1.TabIndex = 0;
            // 
            // groupRegistration
            // 
            groupRegistration.Controls.Add(buttonEmail);
            groupRegistration.Controls.Add(buttonSMS);
            groupRegistration.Controls.Add(btnVehicleRegistrationLocalWebSite);
            groupRegistration.Controls.Add(boxReRegisteredLocally);
            groupRegistration.Controls.Add(boxRegYear);
            groupRegistration.Controls.Add(boxRegistered);
            groupRegistration.Controls.Add(boxRegNo);
            groupRegistration.Dock = DockStyle.Top;
            groupRegistration.Location = new Point(0, 306);
            groupRegistration.Name = "groupRegistration";
            groupRegistration.Size = new Size(435, 134);
            groupRegistration.TabIndex = 3;
            groupRegistration.TabStop = false;
            groupRegistration.Text = "Registration";
            buttonEmail.Location = new Point(336, 55);
            buttonEmail.Name = "buttonEmail";
            buttonEmail.Size = new Size(24, 22);
            buttonEmail.TabIndex = 12;
            buttonEmail.Click += new EventHandler(buttonEmail_Click);
            buttonSMS.Location = new Point(310, 55);
            buttonSMS.Name = "buttonSMS";
            buttonSMS.Size = new Size(24, 22);
            buttonSMS.TabIndex = 11;
            buttonSMS.Click += new EventHandler(buttonSMS_Click);
            btnVehicleRegistrationLocalWebSite.Location = new Point(284, 55);
            btnVehicleRegistrationLocalWebSite.Name = "btnVehicleRegistrationLocalWebSite";
            btnVehicleRegistrationLocalWebSite.Size = new Size(24, 22);
            btnVehicleRegistrationLocalWebSite.TabIndex = 2;
            btnVehicleRegistrationLocalWebSite.Click += new EventHandler(btnVehicleRegistrationLocalWebSite_Click);
            boxReRegisteredLocally.Caption = "Re-registered Locally";
            boxReRegisteredLocally.Location = new Point(20, 111);
            boxReRegisteredLocally.Name = "boxReRegisteredLocally";
            boxReRegisteredLocally.Size = new Size(340, 17);
            boxReRegisteredLocally.TabIndex = 4;
            boxRegYear.BlankValue = 0;
            boxRegYear.Caption = "Year Registered";
            boxRegYear.Location = new Point(20, 84);
            boxRegYear.Name = "boxRegYear";
            boxRegYear.Precision = 0;
            boxRegYear.Size = new Size(340, 22);
            boxRegYear.TabIndex = 3;
            boxRegistered.Caption = "Registered Locally";
            boxRegistered.Location = new Point(20, 28);
            boxRegistered.Name = "boxRegistered";
            boxRegistered.Size = new Size(340, 17);
            boxRegistered.TabIndex = 0;
            boxRegistered.ValueChanged += new EventHandler(boxRegistered_ValueChanged);
            // 
            // groupChassis
            // 
            groupChassis.Controls.Add(boxChassisExtras);
            groupChassis.Controls.Add(boxChassisType);
            groupChassis.Controls.Add(boxBodyStyle);
            groupChassis.Dock = DockStyle.Top;
            groupChassis.Location = new Point(0, 167);
            groupChassis.Name = "groupChassis";
            groupChassis.Size = new Size(435, 139);
            groupChassis.TabIndex = 2;
            groupChassis.TabStop = false;
            groupChassis.Text = "Chassis";
            boxChassisExtras.Caption = "Chassis Extras";
            boxChassisExtras.Location = new Point(20, 84);
            boxChassisExtras.Multiline = true;
            boxChassisExtras.Name = "boxChassisExtras";
            boxChassisExtras.Size = new Size(340, 50);
            boxChassisExtras.TabIndex = 2;
            boxChassisExtras.TextBoxHeight = 50;
            boxChassisType.Caption = "Chassis Type";
            boxChassisType.Location = new Point(20, 56);
            boxChassisType.Name = "boxChassisType";
            boxChassisType.Size = new Size(340, 22);
            boxChassisType.TabIndex = 1;
            boxBodyStyle.Caption = "Body Style";
            boxBodyStyle.DropDownWidth = 200;
            boxBodyStyle.IncludeAddNew = true;
            boxBodyStyle.Location = new Point(20, 28);
            boxBodyStyle.Name = "boxBodyStyle";
            boxBodyStyle.Size = new Size(340, 22);
            boxBodyStyle.TabIndex = 0;
            boxBodyStyle.AddNewSelected += new EventHandler(boxBodyStyle_AddNewSelected);
            // 
            // groupYear
            // 
            groupYear.Controls.Add(boxYear);
            groupYear.Dock = DockStyle.Top;
            groupYear.Location = new Point(0, 111);
            groupYear.Name = "groupYear";
            groupYear.Size = new Size(435, 56);
            groupYear.TabIndex = 1;
            groupYear.TabStop = false;
            groupYear.Text = "Year Manufactured";
            boxYear.BlankValue = 0;
            boxYear.Caption = "Year";
            boxYear.Location = new Point(20, 28);
            boxYear.Name = "boxYear";
            boxYear.Precision = 0;
            boxYear.Size = new Size(340, 22);
            boxYear.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.Controls.Add(groupVehicleNumbers);
            panel3.Controls.Add(groupVehicleDates);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(435, 0);
            panel3.Name = "panel3";
            panel3.Padding = new Padding(10, 0, 0, 0);
            panel3.Size = new Size(415, 528);
            panel3.TabIndex = 1;
            // 
            // groupVehicleDates
            // 
            groupVehicleDates.Controls.Add(buttonStockNo);
            groupVehicleDates.Controls.Add(labelStockNo);
            groupVehicleDates.Controls.Add(labelViewStockNo);
            groupVehicleDates.Dock = DockStyle.Top;
            groupVehicleDates.Location = new Point(10, 0);
            groupVehicleDates.Name = "groupVehicleDates";
            groupVehicleDates.Size = new Size(405, 56);
            groupVehicleDates.TabIndex = 0;
            groupVehicleDates.TabStop = false;
            groupVehicleDates.Text = "Vehicle Dates";
            buttonStockNo.Caption = "Stock No";
            buttonStockNo.Location = new Point(263, 28);
            buttonStockNo.Name = "buttonStockNo";
            buttonStockNo.Size = new Size(97, 22);
            buttonStockNo.TabIndex = 2;
            buttonStockNo.Click += new EventHandler(buttonStockNo_Click);
            labelStockNo.ImageSize = new Size(0, 0);
            labelStockNo.Location = new Point(160, 28);
            labelStockNo.Name = "labelStockNo";
            labelStockNo.Size = new Size(97, 22);
            labelStockNo.TabIndex = 1;
            labelStockNo.TabStop = false;
            labelViewStockNo.Caption = "Stock No";
            labelViewStockNo.ImageSize = new Size(0, 0);
            labelViewStockNo.Location = new Point(20, 28);
            labelViewStockNo.Name = "labelViewStockNo";
            labelViewStockNo.Size = new Size(105, 17);
            labelViewStockNo.TabIndex = 0;
            labelViewStockNo.TabStop = false;
            // 
            // MachineBasics
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(panel3);
            Controls.Add(panel1);
            Name = "MachineBasics";
            Size = new Size(850, 528);
            ValidationStatus = ControlValidationStatus.None;
            groupVehicleIdentification.ResumeLayout(false);
            groupVehicleNumbers.ResumeLayout(false);
            panel1.ResumeLayout(false);
            groupRegistration.ResumeLayout(false);
            groupChassis.ResumeLayout(false);
            groupYear.ResumeLayout(false);
            panel3.ResumeLayout(false);
            groupVehicleDates.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
        #endregion

        #region Properties

        private DOVehicle SelectedVehicle
        {
            get { return selectedVehicle; }
            set { selectedVehicle = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Only a DOVehicle is bound, and any other object is ignored. IsBinding stays set for the
        /// whole copy so the ValueChanged and Leave handlers skip their work, and the finally block
        /// clears it even if a lookup call throws.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOVehicle vehicle)
            {
                try
                {
                    IsBinding = true;
                    SelectedVehicle = vehicle;

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                    BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);

                    // Without this right the three cascade combos lose their add-new entry, and
                    // without the next right the body style combo loses its add-new entry too.
                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddMakeModelVariant))
                    {
                        boxManufacturer.IncludeAddNew = false;
                        boxModel.IncludeAddNew = false;
                        boxVariant.IncludeAddNew = false;
                    }

                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
                    {
                        boxBodyStyle.IncludeAddNew = false;
                    }

                    boxManufacturer.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleManufacturer, vehicle.ManuId, true));
                    boxBodyStyle.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleBodyStyle, vehicle.BodyStyleId, true));
                    // The order matters. FillModel reads models from the selected manufacturer's
                    // Branches and leaves index 0 selected, so the manufacturer is selected first
                    // and the model after the fill, and the same applies to variants. Passing the
                    // vehicle's own ids keeps an inactive current model or variant in the list.
                    boxManufacturer.SelectedGuid = vehicle.ManuId;
                    FillModel(vehicle.ModelId);
                    boxModel.SelectedGuid = vehicle.ModelId;
                    FillVariant(vehicle.VariantId);
                    boxVariant.SelectedGuid = vehicle.VariantId;
                    boxYear.Value = vehicle.ManuYear;
                    boxBodyStyle.SelectedGuid = vehicle.BodyStyleId;
                    boxRegistered.Value = vehicle.AdminFlagsRegisteredLocal;
                    boxRegNo.Value = vehicle.RegNo;
                    boxRegYear.Value = vehicle.RegYearLocal;
                    boxReRegisteredLocally.Value = vehicle.AdminFlagsReRegisteredLocal;
                    // The stock number is shown only as a label caption, and Fill never writes it
                    // back. It changes only through the stock number dialog.
                    labelStockNo.Caption = vehicle.StockNo.ToString();
                    boxVinNo.Value = vehicle.VIN;
                    boxChassisNo.Value = vehicle.ChassisNo;
                    boxEngineNo.Value = vehicle.EngineNo;
                    boxChassisType.Value = vehicle.ChassisType;
                    boxChassisExtras.Value = vehicle.ChassisExtras;

                    // This is called directly because the boxRegistered handler is suppressed
                    // during binding. If the vehicle isn't flagged as registered, it empties the
                    // registration box, so the next Fill writes an empty RegNo.
                    EnableRegSearchButton();

                    if (vehicle.RecordType == VehicleRecordType.Template)
                    {
                        groupVehicleDates.Enabled = false;
                    }

                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsEditStockNo))
                    {
                        buttonStockNo.Enabled = false;
                    }

                    // Read-only vehicles disable the whole control. Both branches set Enabled, so
                    // rebinding a writable vehicle enables it again.
                    if (bfVehicle.IsVehicleReadOnly(vehicle))
                    {
                        this.Enabled = false;
                    }
                    else
                    {
                        this.Enabled = true;
                    }
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// This overload answers only the LoadBodyStyles command, which boxBodyStyle_AddNewSelected
        /// raises. It puts vehicle.BodyStyle into the combo through BindItem.
        /// </summary>
        public override void Bind(DOBase doBase, string command)
        {
            if (doBase is DOVehicle vehicle && command.Equals(SharedMessageList.LoadBodyStyles))
            {
                boxBodyStyle.BindItem(vehicle.BodyStyle);
            }
        }

        /// <summary>
        /// This is the reverse of Bind, except for the stock number. The two year boxes have
        /// Precision 0, and the int casts drop any fraction, so 2019 stays 2019.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            if (doBase is DOVehicle vehicle)
            {
                vehicle.ManuId = boxManufacturer.SelectedGuid;
                vehicle.ModelId = boxModel.SelectedGuid;
                vehicle.VariantId = boxVariant.SelectedGuid;
                vehicle.ManuYear = (int) boxYear.Value;
                vehicle.BodyStyleId = boxBodyStyle.SelectedGuid;
                vehicle.AdminFlagsRegisteredLocal = boxRegistered.Value;
                vehicle.RegNo = boxRegNo.Value;
                vehicle.RegYearLocal = (int) boxRegYear.Value;
                vehicle.AdminFlagsReRegisteredLocal = boxReRegisteredLocally.Value;
                vehicle.VIN = boxVinNo.Value;
                vehicle.ChassisNo = boxChassisNo.Value;
                vehicle.EngineNo = boxEngineNo.Value;
                vehicle.ChassisType = boxChassisType.Value;
                vehicle.ChassisExtras = boxChassisExtras.Value;
            }
        }

        /// <summary>
        /// A user change of manufacturer rebuilds the model list from the new manufacturer, passing
        /// Guid.Empty so only active models appear, and selects the blank first entry.
        /// </summary>
        private void boxManufacturer_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                FillModel(Guid.Empty);
            }
        }

        /// <summary>
        /// Fill runs first so the vehicle holds the current screen values before the command goes
        /// out. Afterwards the handler relies on SelectedVehicle.VehicleManufacturer and ManuId
        /// describing the manufacturer to show. IsBinding is held so the reselection below does not
        /// start the cascade, and the model and variant lists are reset by hand instead.
        /// </summary>
        private void boxManufacturer_AddNewSelected(object sender, EventArgs e)
        {
            if (IsBinding || SelectedVehicle == null)
            {
                return;
            }

            try
            {
                IsBinding = true;

                Fill(SelectedVehicle);
                CommandEventArgs commandEventArgs = new CommandEventArgs(SharedMessageList.LoadLookups);
                OnCommandInvoked(sender, commandEventArgs);
                // The item is added only if it is not listed yet, so repeated add-new attempts do
                // not duplicate it.
                if (!boxManufacturer.Contains(SelectedVehicle.VehicleManufacturer.Id))
                {
                    boxManufacturer.AddItem(SelectedVehicle.VehicleManufacturer);
                }

                if (boxManufacturer.SelectedGuid != SelectedVehicle.ManuId)
                {
                    boxManufacturer.SelectedGuid = SelectedVehicle.ManuId;
                }

                // Model and variant each get a list holding only the blank entry, the same first
                // item that FillModel and FillVariant put at the top. This stops a model of the
                // old manufacturer from staying listed.
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                DOBaseCollection items = new DOBaseCollection();
                items.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                boxModel.SetItems(items);
                DOBaseCollection items1 = new DOBaseCollection();
                items1.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                boxVariant.SetItems(items1);
            }
            finally
            {
                IsBinding = false;
            }
        }

        private void boxModel_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                FillVariant(Guid.Empty);
            }
        }

        /// <summary>
        /// This follows the same steps as the manufacturer case, one level down. The LoadModels
        /// command carries the selected manufacturer id.
        /// </summary>
        private void boxModel_AddNewSelected(object sender, EventArgs e)
        {
            if (IsBinding || SelectedVehicle == null)
            {
                return;
            }

            try
            {
                IsBinding = true;

                Fill(SelectedVehicle);
                CommandEventArgs commandEventArgs =
                    new CommandEventArgs(SharedMessageList.LoadModels, boxManufacturer.SelectedGuid);
                OnCommandInvoked(sender, commandEventArgs);
                // The new model is also added to the selected manufacturer's Branches, so a later
                // FillModel for that manufacturer still lists it.
                if (!boxModel.Contains(SelectedVehicle.VehicleModel.Id))
                {
                    DOLookupExternal manufacturer = boxManufacturer.SelectedValue as DOLookupExternal;
                    if (manufacturer != null)
                    {
                        manufacturer.Branches.Add(SelectedVehicle.VehicleModel);
                    }
                    boxModel.AddItem(SelectedVehicle.VehicleModel);
                }

                if (boxModel.SelectedGuid != SelectedVehicle.ModelId)
                {
                    boxModel.SelectedGuid = SelectedVehicle.ModelId;
                }
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                DOBaseCollection items1 = new DOBaseCollection();
                items1.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                // The variant list is reset to the blank entry alone, because variants of the
                // previous model no longer apply.
                boxVariant.SetItems(items1);
            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// This handles the last level of the cascade. The new variant is added to the selected
        /// model's Branches and to the combo, and no further list needs resetting.
        /// </summary>
        private void boxVariant_AddNewSelected(object sender, EventArgs e)
        {
            if (IsBinding || SelectedVehicle == null)
            {
                return;
            }

            try
            {
                IsBinding = true;

                Fill(SelectedVehicle);
                CommandEventArgs commandEventArgs =
                    new CommandEventArgs(SharedMessageList.LoadVariants, boxModel.SelectedGuid);
                OnCommandInvoked(sender, commandEventArgs);
                if (!boxVariant.Contains(SelectedVehicle.VehicleVariant.Id))
                {
                    DOLookupExternal model = boxModel.SelectedValue as DOLookupExternal;
                    if (model != null)
                    {
                        model.Branches.Add(SelectedVehicle.VehicleVariant);
                    }
                    boxVariant.AddItem(SelectedVehicle.VehicleVariant);
                }

                if (boxVariant.SelectedGuid != SelectedVehicle.VariantId)
                {
                    boxVariant.SelectedGuid = SelectedVehicle.VariantId;
                }
            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// The list starts with the blank entry, followed by the manufacturer's branch models that
        /// are active or whose id equals modelId. For example, an inactive model whose id is the
        /// vehicle's ModelId is kept while binding, but is dropped when called with Guid.Empty.
        /// Index 0 is always selected, so callers set the real selection afterwards. With no
        /// manufacturer selected, the list is left unchanged.
        /// </summary>
        private void FillModel(Guid modelId)
        {
            DOLookupExternal manufacturer = boxManufacturer.SelectedValue as DOLookupExternal;
            if (manufacturer != null)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                DOBaseCollection items = new DOBaseCollection();
                items.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                items.Add(manufacturer.Branches.GetItems<DOLookupExternal>(
                    delegate (DOLookupExternal node) { return node.Active || node.Id == modelId; }));
                boxModel.SetItems(items);
                boxModel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// This mirrors FillModel for variants under the selected model. It keeps active variants
        /// plus the one matching variantId, puts the blank entry first, selects index 0, and leaves
        /// the list unchanged when no model is selected.
        /// </summary>
        private void FillVariant(Guid variantId)
        {
            DOLookupExternal model = boxModel.SelectedValue as DOLookupExternal;
            if (model != null)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                DOBaseCollection items = new DOBaseCollection();
                items.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                items.Add(model.Branches.GetItems<DOLookupExternal>(
                    delegate (DOLookupExternal node) { return node.Active || node.Id == variantId; }));
                boxVariant.SetItems(items);
                boxVariant.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Unlike the cascade handlers, this one does not hold IsBinding or add the new item
        /// itself. It only fills the vehicle and raises LoadBodyStyles, which the two-argument Bind
        /// answers.
        /// </summary>
        private void boxBodyStyle_AddNewSelected(object sender, EventArgs e)
        {
            if (IsBinding || SelectedVehicle == null)
            {
                return;
            }

            Fill(SelectedVehicle);
            CommandEventArgs commandEventArgs =
                new CommandEventArgs(SharedMessageList.LoadBodyStyles);
            OnCommandInvoked(sender, commandEventArgs);
        }

        /// <summary>
        /// On OK the new number goes straight onto the vehicle and the label, because Fill never
        /// carries the stock number.
        /// </summary>
        private void buttonStockNo_Click(object sender, EventArgs e)
        {
            StockNoDialog dialog = new StockNoDialog(CurrentUserContext, SelectedVehicle);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                SelectedVehicle.StockNo = dialog.StockNo;
                labelStockNo.Caption = SelectedVehicle.StockNo.ToString();
            }
        }

        /// <summary>
        /// Toggling the flag enables or disables the registration box and the SMS and email
        /// buttons. Unchecking it also clears the registration number.
        /// </summary>
        private void boxRegistered_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                EnableRegSearchButton();
            }
        }

        /// <summary>
        /// Leaving the registration box checks its text for a duplicate vehicle. Leaving the box
        /// during binding does not trigger the check.
        /// </summary>
        private void boxRegNo_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                DetectDuplicateVehicle(boxRegNo.Value, MessageType.RegNo);
            }
        }

        private void boxVinNo_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                DetectDuplicateVehicle(boxVinNo.Value, MessageType.VIN);
            }
        }

        /// <summary>
        /// Fill runs first so the vehicle attached to the message reflects unsaved edits.
        /// </summary>
        private void buttonSMS_Click(object sender, EventArgs e)
        {
            SMSDialog smsDialog = new SMSDialog(CurrentUserContext);
            smsDialog.AddOutgoingActivity = true;
            BFTrade bfTrade = GetBFTrade(CurrentUserContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);

            Fill(SelectedVehicle);

            // Only for a status whose Member is 50, the sale link is loaded lazily in a chain: the
            // sale vehicle, then its sale, then that sale's salesperson. Each step runs only if
            // the one before returned something. The result is stored on the vehicle, so later
            // clicks reuse it.
            if (SelectedVehicle.VehicleStatus != null && SelectedVehicle.VehicleStatus.Member == 50)
            {
                if (SelectedVehicle.SaleVehicleSale == null || SelectedVehicle.SaleVehicleSale.Sale == null)
                {
                    SelectedVehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(SelectedVehicle, SaleVehicleType.Sale);
                    if (SelectedVehicle.SaleVehicleSale != null)
                    {
                        SelectedVehicle.SaleVehicleSale.Sale = bfTrade.SelectSale(SelectedVehicle.SaleVehicleSale.SaleId, true);
                        if (SelectedVehicle.SaleVehicleSale.Sale != null)
                        {
                            SelectedVehicle.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(SelectedVehicle.SaleVehicleSale.Sale.SalesPersonId);
                        }
                    }
                }

                if (SelectedVehicle.SaleVehicleSale != null && SelectedVehicle.SaleVehicleSale.Sale != null)
                {
                    smsDialog.RelatedSales.Add(SelectedVehicle.SaleVehicleSale.Sale);
                }
            }

            // The null-conditional chain allows a missing sale or customer at any level. A
            // customer with a non-blank mobile number is also addressed when the sale was loaded
            // earlier, whatever the current status.
            if (!string.IsNullOrWhiteSpace(SelectedVehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer?.Mobile))
            {
                smsDialog.AddMessageTo(SelectedVehicle.SaleVehicleSale.Sale.PrimaryCustomer.Mobile);
                smsDialog.RelatedContacts.Add(SelectedVehicle.SaleVehicleSale.Sale.PrimaryCustomer);
            }

            smsDialog.RelatedVehicles.Add(SelectedVehicle);

            smsDialog.CurrentSmsTextLibraryCode = "VehicleBasics";

            if (smsDialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show("Your message has been sent to the message server for delivery.",
                    "Lime-Light Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// This follows the same flow as the SMS button. The customer's primary email becomes the
        /// recipient, and the customer is attached as a related customer rather than a contact.
        /// </summary>
        private void buttonEmail_Click(object sender, EventArgs e)
        {
            EmailMessageDialog emailDialog = new EmailMessageDialog(CurrentUserContext);
            BFTrade bfTrade = GetBFTrade(CurrentUserContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);

            Fill(SelectedVehicle);

            if (SelectedVehicle.VehicleStatus != null && SelectedVehicle.VehicleStatus.Member == 50)
            {
                if (SelectedVehicle.SaleVehicleSale == null || SelectedVehicle.SaleVehicleSale.Sale == null)
                {
                    SelectedVehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(SelectedVehicle, SaleVehicleType.Sale);
                    if (SelectedVehicle.SaleVehicleSale != null)
                    {
                        SelectedVehicle.SaleVehicleSale.Sale = bfTrade.SelectSale(SelectedVehicle.SaleVehicleSale.SaleId, true);
                        if (SelectedVehicle.SaleVehicleSale.Sale != null)
                        {
                            SelectedVehicle.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(SelectedVehicle.SaleVehicleSale.Sale.SalesPersonId);
                        }
                    }
                }

                if (SelectedVehicle.SaleVehicleSale != null && SelectedVehicle.SaleVehicleSale.Sale != null)
                {
                    emailDialog.RelatedSales.Add(SelectedVehicle.SaleVehicleSale.Sale);
                }
            }

            // The recipient is added only when the primary email is not blank, and any missing
            // link in the chain skips it.
            if (!string.IsNullOrWhiteSpace(SelectedVehicle?.SaleVehicleSale?.Sale?.PrimaryCustomer?.PrimaryEmail))
            {
                emailDialog.AddMailTo(SelectedVehicle.SaleVehicleSale.Sale.PrimaryCustomer.PrimaryEmail);
                emailDialog.RelatedCustomers.Add(SelectedVehicle.SaleVehicleSale.Sale.PrimaryCustomer);
            }

            emailDialog.RelatedVehicles.Add(SelectedVehicle);

            emailDialog.CurrentEmailTextLibraryCode = "VehicleBasics";

            if (emailDialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show("Your email message has been sent to the email server for delivery.",
                    "Lime-Light Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// This passes the held vehicle along with the value and its kind, RegNo or VIN, to the
        /// vehicle business layer. What happens on a match is decided there.
        /// </summary>
        private void DetectDuplicateVehicle(string value, string valueType)
        {
            GetBFVehicle(CurrentUserContext).PerformDuplicateVehicleDetection(SelectedVehicle, value, valueType);
        }

        private void btnVehicleRegistrationLocalWebSite_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(SharedMessageList.OpenRegWebSiteVehicle);
            OnCommandInvoked(this, args);
        }

        /// <summary>
        /// This button raises the same OpenRegWebSiteVehicle command as the registration website
        /// button.
        /// </summary>
        private void buttonVinExtendred_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(SharedMessageList.OpenRegWebSiteVehicle);
            OnCommandInvoked(this, args);
        }

        /// <summary>
        /// The registration box and the SMS and email buttons all follow the "Registered Locally"
        /// check box. When it is unchecked, the registration number is also cleared so no number
        /// remains on an unregistered vehicle.
        /// </summary>
        private void EnableRegSearchButton()
        {
            boxRegNo.Enabled = boxRegistered.Value;
            buttonSMS.Enabled = boxRegistered.Value;
            buttonEmail.Enabled = boxRegistered.Value;
            if (!boxRegistered.Value)
            {
                boxRegNo.Value = string.Empty;
            }
        }
        #endregion
    }
}
