/*
 * Edits the basic details of a DOVehicle record: Bind copies the record into the controls and Fill
 * copies the on-screen values back into any DOVehicle. The make, model and variant combo boxes
 * form a cascade, where each child list is rebuilt from the Branches of the item selected in its
 * parent. The IsBinding flag keeps the cascade and registration handlers quiet while code, rather
 * than the user, is changing values. The add-new handlers first Fill the record, then raise a
 * command for the host, then read the new lookup item back from Record. The SMS and email buttons
 * load the sold sale onto Record and pass it to a message dialog.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Resources;
using System.Linq;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public partial class CaravanBasics : AppViewBase
    {
        /// <summary>
        /// Holds the vehicle from the last Bind that received a DOVehicle. It stays null until
        /// then.
        /// </summary>
        private DOVehicle _record;

        public CaravanBasics()
        {
            // The buttons only exist once InitializeComponent has run, so their images can only be
            // set after this call.
            InitializeComponent();
            this.btnRegistrationCheck.SetImage(ClientImages.ExtenDealerzoneIcon);
            this.btnWebsite.SetImage(ClientImages.ExtenDealerzoneIcon);
            this.wipersBtn.SetImage(ClientImages.IconMobilePhone);
            this.btnMail.SetImage(ClientImages.IconEmail);
        }

        #region Class Property Declarations
        /// <summary>
        /// Plain wrapper over _record. The add-new handlers check it for null before calling Fill
        /// on it.
        /// </summary>
        private DOVehicle Record
        {
            get
            {
                return _record;
            }
            set
            {
                _record = value;
            }
        }
        #endregion
        #region Bind / Fill

        public override void Bind(DOBase doBase)
        {
            DOVehicle record = doBase as DOVehicle;
            if (record != null)
            {
                try
                {
                    // With IsBinding true, the ValueChanged handlers below do not reset the model
                    // and variant lists or re-run UpdateRegistration. Without it, selecting the
                    // make would wipe the model list before the record's model could be selected.
                    IsBinding = true;
                    Record = record;
                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                    BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                    // These lines only ever turn IncludeAddNew off. Nothing in this class turns it
                    // back on.
                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddMakeModelVariant))
                    {
                        this.BrandField.IncludeAddNew = false;
                        this.ModelField.IncludeAddNew = false;
                        this.ModelSeriesField.IncludeAddNew = false;
                    }
                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
                    {
                        this.BodyStyleField.IncludeAddNew = false;
                    }
                    // Passing the record's current ids lets the lookup query take those ids into
                    // account along with the filter flag, so the stored make and body style can be
                    // included in the items.
                    BrandField.SetItems(bfEnvironment.SelectLookupExternalCollection(record.VehicleClass, LookupExternalCollection.VehicleManufacturer, record.ManuId, true));
                    BodyStyleField.SetItems(bfEnvironment.SelectLookupExternalCollection(record.VehicleClass, LookupExternalCollection.VehicleBodyStyle, record.BodyStyleId, true));
                    BrandField.SelectedGuid = record.ManuId;
                    // The order matters here. The make must be selected before BindVehicleModel
                    // reads its Branches, and the model must be selected before BindModelVariant
                    // reads its own. Each Bind* call selects index 0, so the record's id is
                    // selected straight after it.
                    BindVehicleModel(record.ModelId);
                    ModelField.SelectedGuid = record.ModelId;
                    BindModelVariant(record.VariantId);
                    ModelSeriesField.SelectedGuid = record.VariantId;
                    YearField.Value = record.ManuYear;
                    BodyStyleField.SelectedGuid = record.BodyStyleId;
                    Registered.Value = record.AdminFlagsRegisteredLocal;
                    RegNoField.Value = record.RegNo;
                    RegYearField.Value = record.RegYearLocal;
                    ExRegO.Value = record.AdminFlagsReRegisteredLocal;
                    StockNoField.Caption = record.StockNo.ToString();
                    VinField.Value = record.VIN;
                    ChassisField.Value = record.ChassisNo;
                    EnginField.Value = record.EngineNo;
                    ChassisType.Value = record.ChassisType;
                    ChassisExtras.Value = record.ChassisExtras;
                    DeckLength.Value = record.DeckLength;
                    DeckWidthField.Value = record.DeckWidth;
                    // This call is needed because Registered_ValueChanged is ignored while
                    // binding. If the record is not registered, it also blanks the RegNo just
                    // assigned, and a later Fill will write that empty value back.
                    UpdateRegistration();
                    // A template record gets a disabled stock box, whatever rights the user has.
                    if (record.RecordType == VehicleRecordType.Template)
                    {
                        StockNoBox.Enabled = false;
                    }
                    if (!HasSecurityRight(SecurityRight.VehiclesFunctionsEditStockNo))
                    {
                        this.btnStockNo.Enabled = false;
                    }
                    // Enabled is set both ways, so a control that was disabled for a read-only
                    // record is enabled again when an editable one is bound.
                    if (bfVehicle.IsVehicleReadOnly(record))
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
                    // IsBinding is reset even if a lookup or assignment throws. Otherwise every
                    // later user change would be ignored.
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Handles only the "UnitBindVehicleChassisDetails" command, the same string raised by
        /// VehicleChassis_AddNewSelected, and adds the record's BodyStyle to the list. Other
        /// commands, or a record that is not a DOVehicle, do nothing. The command must not be null.
        /// </summary>
        public override void Bind(DOBase doBase, string command)
        {
            DOVehicle record = doBase as DOVehicle;
            if (record != null)
            {
                if (command.Equals("UnitBindVehicleChassisDetails"))
                {
                    BodyStyleField.BindItem(record.BodyStyle);
                }
            }
        }

        /// <summary>
        /// Writes every edited field back into the record. StockNo is not written here, because
        /// StockNoField_Click sets it on Record directly.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOVehicle record = doBase as DOVehicle;
            if (record != null)
            {
                record.ManuId = BrandField.SelectedGuid;
                record.ModelId = ModelField.SelectedGuid;
                record.VariantId = ModelSeriesField.SelectedGuid;
                // The explicit decimal-to-int cast drops any fraction, so 2019.7 becomes 2019. It
                // throws OverflowException for values outside the int range. A blank field gives
                // its BlankValue, which is 0 in the designer settings.
                record.ManuYear = (int)YearField.Value;
                record.BodyStyleId = BodyStyleField.SelectedGuid;
                record.AdminFlagsRegisteredLocal = Registered.Value;
                record.RegNo = RegNoField.Value;
                record.RegYearLocal = (int)RegYearField.Value;
                record.AdminFlagsReRegisteredLocal = ExRegO.Value;
                record.VIN = VinField.Value;
                record.ChassisNo = ChassisField.Value;
                record.EngineNo = EnginField.Value;
                record.ChassisType = ChassisType.Value;
                record.ChassisExtras = ChassisExtras.Value;
                record.DeckLength = DeckLength.Value;
                record.DeckWidth = DeckWidthField.Value;
            }
        }

        #endregion


        #region VehicleManufacturer

        /// <summary>
        /// A user change of make rebuilds the model list. Guid.Empty means no inactive model is
        /// kept, so only active models and the blank entry are offered.
        /// </summary>
        private void VehicleManufacturer_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                BindVehicleModel(Guid.Empty);
            }
        }

        /// <summary>
        /// The host handles CommandName.BindVehicleManufacturerBasics and is expected to leave the
        /// new make in Record.VehicleManufacturer and its id in Record.ManuId, which this method
        /// then reads.
        /// </summary>
        private void VehicleManufacturer_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && Record != null)
            {
                try
                {
                    // IsBinding stays true while the selections change, so
                    // VehicleManufacturer_ValueChanged does not rebuild the model list over the
                    // placeholder lists set below.
                    IsBinding = true;

                    // Fill comes first, so the host sees the values currently on screen rather
                    // than the ones from the last Bind.
                    Fill(Record);

                    CommandEventArgs args = new CommandEventArgs(CommandName.BindVehicleManufacturerBasics);
                    OnCommandInvoked(sender, args);

                    // The item is added only when it is missing, so a make the host returns that
                    // is already listed does not appear twice.
                    if (!this.BrandField.Contains(Record.VehicleManufacturer.Id))
                    {
                        BrandField.AddItem(Record.VehicleManufacturer);
                    }

                    if (this.BrandField.SelectedGuid != Record.ManuId)
                    {
                        this.BrandField.SelectedGuid = Record.ManuId;
                    }

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    // The model and variant lists are reset to just the blank entry from
                    // SelectLookupExternal(Guid.Empty).
                    DOBaseCollection modelCollection = new DOBaseCollection();
                    modelCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                    ModelField.SetItems(modelCollection);

                    DOBaseCollection modelSeriesCollection = new DOBaseCollection();
                    modelSeriesCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                    ModelSeriesField.SetItems(modelSeriesCollection);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        #endregion
        #region VehicleModel

        /// <summary>
        /// A user change of model rebuilds the variant list from the newly selected model's
        /// Branches, keeping only active variants.
        /// </summary>
        private void VehicleModel_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                BindModelVariant(Guid.Empty);
            }
        }

        private void VehicleModel_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && Record != null)
            {
                try
                {
                    IsBinding = true;

                    Fill(Record);

                    // The selected make's id is passed with the command so the host can attach the
                    // new model to it.
                    CommandEventArgs args = new CommandEventArgs(CommandName.BindVehicleModelBasics, this.BrandField.SelectedGuid);
                    OnCommandInvoked(sender, args);

                    if (!this.ModelField.Contains(Record.VehicleModel.Id))
                    {
                        DOLookupExternal selectedManufacturer = this.BrandField.SelectedValue as DOLookupExternal;
                        if (selectedManufacturer != null)
                        {
                            // Adding the new model to the make's Branches means a later
                            // BindVehicleModel, which rebuilds the list from Branches, still shows
                            // it.
                            selectedManufacturer.Branches.Add(Record.VehicleModel);
                        }
                        ModelField.AddItem(Record.VehicleModel);
                    }

                    if (this.ModelField.SelectedGuid != Record.ModelId)
                    {
                        this.ModelField.SelectedGuid = Record.ModelId;
                    }

                    BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    // The variant list is reset to the blank entry only.
                    DOBaseCollection modelSeriesCollection = new DOBaseCollection();
                    modelSeriesCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                    ModelSeriesField.SetItems(modelSeriesCollection);

                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        #endregion
        #region VehicleModelSeries

        private void VehicleVariant_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && Record != null)
            {
                try
                {
                    IsBinding = true;

                    Fill(Record);

                    // The selected model's id goes with the command. The new variant is added to
                    // that model's Branches, for the same reason as in
                    // VehicleModel_AddNewSelected.
                    CommandEventArgs args = new CommandEventArgs(CommandName.BindVehicleVariantBasics, this.ModelField.SelectedGuid);
                    OnCommandInvoked(sender, args);

                    if (!this.ModelSeriesField.Contains(Record.VehicleVariant.Id))
                    {
                        DOLookupExternal selectedModel = this.ModelField.SelectedValue as DOLookupExternal;
                        if (selectedModel != null)
                        {
                            selectedModel.Branches.Add(Record.VehicleVariant);
                        }
                        ModelSeriesField.AddItem(Record.VehicleVariant);
                    }

                    if (this.ModelSeriesField.SelectedGuid != Record.VariantId)
                    {
                        this.ModelSeriesField.SelectedGuid = Record.VariantId;
                    }
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        #endregion
        #region VehicleBodyStyle

        /// <summary>
        /// Unlike the other add-new handlers, this one does not set IsBinding and does not update
        /// the list itself. The body style list is updated when Bind(doBase, command) receives the
        /// same command string.
        /// </summary>
        private void VehicleChassis_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && Record != null)
            {
                Fill(Record);
                CommandEventArgs args = new CommandEventArgs("UnitBindVehicleChassisDetails");
                OnCommandInvoked(sender, args);
            }
        }

        #endregion

        /// <summary>
        /// When the dialog returns OK, the chosen number is written straight onto Record and shown.
        /// Any other result leaves the stock number unchanged.
        /// </summary>
        private void StockNoField_Click(object sender, EventArgs e)
        {
            StockNoDialog dialog = new StockNoDialog(CurrentUserContext, Record);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                Record.StockNo = dialog.StockNo;
                StockNoField.Caption = Record.StockNo.ToString();
            }
        }
        /// <summary>
        /// Keeps the registration controls in step when the user toggles the checkbox. During Bind,
        /// UpdateRegistration is called explicitly instead.
        /// </summary>
        private void Registered_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                UpdateRegistration();
            }
        }

        #region Misc

        /// <summary>
        /// This button and btnWebsite raise the same command, with this control as the sender
        /// rather than the button that was clicked.
        /// </summary>
        private void btnRegistrationCheck_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandName.LaunchWebsiteVehicleCheck);
            OnCommandInvoked(this, args);
        }

        private void btnWebsite_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(CommandName.LaunchWebsiteVehicleCheck);
            OnCommandInvoked(this, args);
        }

        /// <summary>
        /// Runs when focus leaves the VIN box and hands the typed value to the duplicate check. It
        /// is skipped while binding.
        /// </summary>
        private void VinField_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                PerformDuplicateVehicleDetection(this.VinField.Value, DetectionType.Vin);
            }
        }

        /// <summary>
        /// Hands the registration number to the duplicate check, passing DetectionType.Chassis as
        /// the name.
        /// </summary>
        private void RegNoField_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                PerformDuplicateVehicleDetection(this.RegNoField.Value, DetectionType.Chassis);
            }
        }

        /// <summary>
        /// Fill runs first so the dialog sees the values on screen. When VehicleStatus.Member is
        /// 50, the sold sale is loaded if the cached link is missing or its Sale is null. A sale
        /// that is already loaded is reused. The buyer's mobile number is
        /// filled in only when it is not blank. The vehicle is always attached to the dialog.
        /// </summary>
        private void wipersBtn_Click(object sender, EventArgs e)
        {
            // AddOutgoingActivity is set on the dialog before it is filled in and shown.
            SMSDialog dialog = new SMSDialog(CurrentUserContext);
            dialog.AddOutgoingActivity = true;

            BFTrade bfTrade = GetBFTrade(CurrentUserContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            Fill(Record);
            if (Record.VehicleStatus != null && Record.VehicleStatus.Member == 50)
            {
                if (Record.SaleVehicleSale == null || Record.SaleVehicleSale.Sale == null)
                {
                    // The sale, and its salesperson loaded from the company facade, are stored on
                    // Record.SaleVehicleSale. This lets later clicks, including btnMail_Click,
                    // reuse them without another query.
                    Record.SaleVehicleSale = bfTrade.SelectSaleVehicle(Record, SaleVehicleType.Sold);
                    if (Record.SaleVehicleSale != null)
                    {
                        Record.SaleVehicleSale.Sale = bfTrade.SelectSale(Record.SaleVehicleSale.SaleId, true);
                        if (Record.SaleVehicleSale.Sale != null)
                        {
                            Record.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(Record.SaleVehicleSale.Sale.SalesPersonId);
                        }
                    }
                }
                if (Record.SaleVehicleSale != null && Record.SaleVehicleSale.Sale != null)
                {
                    dialog.RelatedSales.Add(Record.SaleVehicleSale.Sale);
                }
            }
            // This check sits outside the status test and uses null-conditional access. So a sale
            // cached earlier can still supply a mobile number even when the status no longer
            // matches, and any missing link in the chain simply skips this step.
            if (!string.IsNullOrWhiteSpace(Record?.SaleVehicleSale?.Sale?.PrimaryCustomer?.Mobile))
            {
                dialog.AddMessageTo(Record.SaleVehicleSale.Sale.PrimaryCustomer.Mobile);
                dialog.RelatedContacts.Add(Record.SaleVehicleSale.Sale.PrimaryCustomer);
            }
            dialog.RelatedVehicles.Add(Record);
            // Sets the text library code "SALES-STOCK-SMS" on the dialog. The success message is
            // shown only when the dialog returns OK.
            dialog.CurrentSmsTextLibraryCode = "SALES-STOCK-SMS";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show("SMS message successfully sent!", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Follows the same steps as wipersBtn_Click, with the same Fill, sale lookup and caching
        /// on Record. It uses the customer's PrimaryEmail instead of Mobile, adds the customer to
        /// RelatedCustomers and shows its own success message.
        /// </summary>
        private void btnMail_Click(object sender, EventArgs e)
        {
            EmailMessageDialog dialog = new EmailMessageDialog(CurrentUserContext);
            BFTrade bfTrade = GetBFTrade(CurrentUserContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            Fill(Record);
            if (Record.VehicleStatus != null && Record.VehicleStatus.Member == 50)
            {
                if (Record.SaleVehicleSale == null || Record.SaleVehicleSale.Sale == null)
                {
                    Record.SaleVehicleSale = bfTrade.SelectSaleVehicle(Record, SaleVehicleType.Sold);
                    if (Record.SaleVehicleSale != null)
                    {
                        Record.SaleVehicleSale.Sale = bfTrade.SelectSale(Record.SaleVehicleSale.SaleId, true);
                        if (Record.SaleVehicleSale.Sale != null)
                        {
                            Record.SaleVehicleSale.Sale.SalesPerson = bfCompany.SelectUser(Record.SaleVehicleSale.Sale.SalesPersonId);
                        }
                    }
                }
                if (Record.SaleVehicleSale != null && Record.SaleVehicleSale.Sale != null)
                {
                    dialog.RelatedSales.Add(Record.SaleVehicleSale.Sale);
                }
            }

            if (!string.IsNullOrWhiteSpace(Record?.SaleVehicleSale?.Sale?.PrimaryCustomer?.PrimaryEmail))
            {
                dialog.AddMailTo(Record.SaleVehicleSale.Sale.PrimaryCustomer.PrimaryEmail);
                dialog.RelatedCustomers.Add(Record.SaleVehicleSale.Sale.PrimaryCustomer);
            }
            dialog.RelatedVehicles.Add(Record);
            // The email dialog is given the same library code, "SALES-STOCK-SMS", as the SMS
            // dialog.
            dialog.CurrentEmailTextLibraryCode = "SALES-STOCK-SMS";
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show("Email delivered to SMTP server", "Success!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        #endregion

        /// <summary>
        /// Forwards the current Record, the typed value and the detection name to the vehicle
        /// business facade.
        /// </summary>
        private void PerformDuplicateVehicleDetection(string text, string name)
        {
            GetBFVehicle(CurrentUserContext).PerformDuplicateVehicleDetection(Record, text, name);
        }

        /// <summary>
        /// Rebuilds the model list as a blank entry followed by the selected make's Branches. Only
        /// active models are kept, plus the one whose id is modelId. For example, with models A
        /// (active) and B (inactive), passing B's id gives blank, A, B, while Guid.Empty gives
        /// blank, A. If no make is selected, the list is left as it was.
        /// </summary>
        private void BindVehicleModel(Guid modelId)
        {
            var selectedManufacturer = this.BrandField.SelectedValue as DOLookupExternal;

            if (selectedManufacturer != null)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                DOBaseCollection subModelCollection = new DOBaseCollection();
                subModelCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                subModelCollection.Add(selectedManufacturer.Branches.GetItems<DOLookupExternal>(delegate (DOLookupExternal lookup)
                {
                    return lookup.Active || lookup.Id == modelId;
                }));
                this.ModelField.SetItems(subModelCollection);
                // Index 0 is the blank entry, so no model is selected until a caller sets
                // SelectedGuid, as Bind does.
                this.ModelField.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Works like BindVehicleModel one level down. It uses the selected model's Branches, keeps
        /// active variants and subModelId, then selects the blank entry. If no model is selected,
        /// the list is left unchanged.
        /// </summary>
        private void BindModelVariant(Guid subModelId)
        {
            var selectedModel = this.ModelField.SelectedValue as DOLookupExternal;

            if (selectedModel != null)
            {
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                DOBaseCollection variantCollection = new DOBaseCollection();
                variantCollection.Add(bfEnvironment.SelectLookupExternal(Guid.Empty));
                variantCollection.Add(selectedModel.Branches.GetItems<DOLookupExternal>(delegate (DOLookupExternal lookup)
                {
                    return lookup.Active || lookup.Id == subModelId;
                }));
                this.ModelSeriesField.SetItems(variantCollection);
                this.ModelSeriesField.SelectedIndex = 0;
            }
        }
        private void UpdateRegistration()
        {
            // Set the enable state based on the vehicle regno
            RegNoField.Enabled = Registered.Value;
            // The SMS and email buttons are usable only while the vehicle is marked as registered.
            wipersBtn.Enabled = Registered.Value;
            btnMail.Enabled = Registered.Value;

            // only set field to blank if it is not registered
            if (Registered.Value == false)
            {
                // Clearing is one-way. Ticking Registered again does not restore the earlier
                // number.
                RegNoField.Value = string.Empty;
            }
        }
    }
}
