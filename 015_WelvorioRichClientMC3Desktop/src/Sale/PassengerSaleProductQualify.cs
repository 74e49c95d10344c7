/*
 * Hosts the dialog in which a dealer qualifies a sale product: an embedded qualify view sits
 * between a hint label at the top and save and cancel buttons at the bottom. When Persist runs,
 * the form raises the validate command and checks the finance instalment against the deal's
 * monthly repayment. It then either registers the sale product through BFDealerzone, with an
 * optional second registration for a referral, or, when registration is disabled, only validates
 * the vehicle. Results reach OnFormClosing through DialogResult: Retry keeps the form open, and OK
 * and Abort close it without a discard prompt. Commands raised by the embedded view go through
 * InvokeCommand, which opens editors for new lookup values, countries or supplier companies and
 * feeds each accepted item back into the view.
 */
namespace Welvorio.RichClient.MC3Desktop.Sale;

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.RichClient.MC3Controls.Dialog.Country;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

using EngineType = Welvorio.RichClient.MC3Desktop.Administration.EngineType.EditEngineTypeDialog;
using FuelType = Welvorio.RichClient.MC3Desktop.Administration.FuelType.EditFuelTypeDialog;
using Manufacturer = Welvorio.RichClient.MC3Desktop.Administration.Manufacturer.EditManufacturerDialog;
using Model = Welvorio.RichClient.MC3Desktop.Administration.Model.EditModelDialog;
using Variant = Welvorio.RichClient.MC3Desktop.Administration.Model.EditVariantDialog;
using LookupColor = Welvorio.RichClient.MC3Desktop.Administration.LookupColor.EditLookupColorDialog;
using Transmission = Welvorio.RichClient.MC3Desktop.Administration.Transmission.EditTransmissionDialog;
using DriveSystem = Welvorio.RichClient.MC3Desktop.Administration.DriveSystem.EditDriveSystemDialog;
using Company = Welvorio.RichClient.MC3Desktop.Contact.CompanyForm;
using Resources = Welvorio.RichClient.MC3Desktop.Resources;


/// <summary>
/// Modal form whose state is shared across its methods: CurrentDataObject holds the DOSaleProduct
/// given to the constructor, CurrentValidationReqs is the same object the embedded view holds, and
/// DialogResult carries outcomes from Persist to OnFormClosing.
/// </summary>
public class PassengerSaleProductQualify : AppFormBase
    {
        #region Constructors

        /// <summary>
        /// Builds only the designer layout. The user context, workflow, validation requirements and
        /// the Load and Shown handlers are set up only by the other constructor.
        /// </summary>
        public PassengerSaleProductQualify()
            : base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The workflow and validation requirements are stored before InitializeComponentApp runs.
        /// The same DOConfigForm reference is handed to the embedded view, so when Persist clears
        /// or adds to its RelatedProductRefEnums, the view sees that change too.
        /// </summary>
        public PassengerSaleProductQualify(ApplicationUserContext userContext, DOSaleProduct saleProduct,
                WorkflowAction workflowAction, DOConfigForm validationReqs)
            : base(userContext, saleProduct)
        {
            this.InitializeComponent();

            this.CurrentWorkflowAction = workflowAction;
            this.CurrentValidationReqs = validationReqs;
            tcPassengerSaleProductQualify.CurrentValidationReqs = validationReqs;

            this.InitializeComponentApp();

            // Load resizes the embedded view's controls and Shown moves focus into it. Both
            // handlers are attached here, so the designer constructor gets neither.
            this.Load += this.PassengerSaleProductQualify_Load;
            this.Shown += this.PassengerSaleProductQualify_Shown;
        }

        #endregion

        #region Overridden - AppFormBase

        /// <summary>
        /// Builds the caption from the product class and the insurance supplier found for the
        /// product's reference. Example: a Warranty product whose reference resolves to a supplier
        /// gives Resources.ProductWarranty + Resources.Caption + the supplier's caption. A product
        /// with ProductRefEnum.None, or one whose supplier lookup returns null, keeps
        /// Resources.ProductQualifyCaption.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            var caption = Resources.ProductQualifyCaption;

            if (dataObject is DOSaleProduct saleProduct && saleProduct.Product.ProductRefEnum != ProductRefEnum.None)
            {
                var bfDealerzone = new BFDealerzone(CurrentUserContext);
                var productSupplier = bfDealerzone.GetInsuranceProductSupplier(saleProduct.Product.ProductRefEnum);

                // Stays empty for any product class outside the four cases below, so the caption
                // then begins with Resources.Caption.
                var productType =  string.Empty;

                switch (saleProduct.Product.ProductClass)
                {
                    case ProductClass.AddOnProduct:
                        productType = Resources.ProductVAS;
                        break;
                    case ProductClass.Insurance:
                        // Insurance is the only class that uses the product's own caption instead
                        // of a fixed resource string.
                        productType = saleProduct.Product.Caption;
                        break;
                    case ProductClass.Warranty:
                        productType = Resources.ProductWarranty;
                        break;
                    case ProductClass.Finance:
                        productType = Resources.ProductFinance;
                        break;
                }

                if (productSupplier != null)
                {
                    return productType + Resources.Caption + productSupplier.Caption;
                }
            }

            return caption;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Lets the embedded view size its controls once the form is loaded.
        /// </summary>
        private void PassengerSaleProductQualify_Load(object sender, EventArgs e)
        {
            tcPassengerSaleProductQualify.ResizeControls();
        }

        /// <summary>
        /// Sets the focus to the first tab control's textbox.
        /// </summary>
        private void PassengerSaleProductQualify_Shown(object sender, EventArgs e)
        {
            tcPassengerSaleProductQualify.FocusControls();
        }

        /// <summary>
        /// Runs in a fixed order: the validate command, the instalment check, then either
        /// registration or vehicle-only validation, and last the save of every sale vehicle unless
        /// validation asked for a retry. Any exception resets DialogResult to None and is rethrown.
        /// The wait cursor is restored on every path.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            var saleProduct = currentDataObject as DOSaleProduct;

            // Remembered so the finally block can put back whatever cursor was active before the
            // wait cursor.
            var currentCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // Handled by the last branch of InvokeCommand, which passes it to OnCommandInvoked
                // with this form as the sender.
                this.InvokeCommand(this, new CommandEventArgs(Resources.ValidateCommand));

                // Applies only when the form is configured with a finance instalment field. The
                // gap is measured relative to the deal's monthly repayment. With 500 on the deal
                // and 440 on the product, |60 / 500| = 0.12, which reaches the 0.1 threshold, so
                // the user is asked. With 460 the ratio is 0.08 and no question is asked. Any
                // answer but Yes throws ValidationException, which goes through the catch below.
                if(CurrentValidationReqs.HasConfigField(FormFieldType.FinInstallment)
                   && Math.Abs((saleProduct.Sale.SummaryRepaymentMonth - saleProduct.FinInstallment) 
                       / saleProduct.Sale.SummaryRepaymentMonth) >= 0.1m
                     && this.ShowMessage(Resources.Question, 
                   string.Format(Resources.DifferentRegularPaymentAmountBetweenDealAndDTIThresholdMessage,
                       saleProduct.FinInstallment, 
                       saleProduct.Sale.SummaryRepaymentMonth),
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    throw new ValidationException(Resources.ProductQuoteInsufficientParameters);
                }

                var bfDealerzone = GetBFDealerzone(CurrentUserContext);

                // Set to false only by a vehicle validation error when bypass is off. While it
                // stays true, the vehicle save at the end runs.
                var registerSaleProduct = true;

                // Registration path. The else branch only validates the vehicle and does not call
                // RegisterSaleProduct.
                if (!this.DisableRegisterSaleProduct)
                {
                    // When the form carries the credit investigation consent field, registration
                    // is refused until the disclaimer is acknowledged.
                    if (CurrentValidationReqs.HasConfigField(FormFieldType.CreditInvestigationAuthorizedFlag)
                        && !saleProduct.IsDislaimerAcknowledged)
                    {
                        throw new ValidationException(Resources.Msg_ProductQuoteIsConsentRequired);
                    }

                    // The first registration uses the workflow this dialog was opened with. A
                    // referral, if accepted, triggers a second call below with
                    // WorkflowAction.Refer.
                    QuoteResult = bfDealerzone.RegisterSaleProduct(saleProduct, this.ResolveWorkflowToApply());
                    // A null result skips the referral and message handling, but the vehicles are
                    // still saved below.
                    if (QuoteResult != null)
                    {
                        // The second registration happens only when the result requires a referral
                        // and the user answers Yes. The prompt shows the referral message, a blank
                        // line, then the confirmation text.
                        if (QuoteResult.RequiresReferral && this.ShowMessage(Resources.ReferalQustion,
                                $"{QuoteResult.ReferredMessage}{Environment.NewLine}{Environment.NewLine}{Resources.ConfirmProceedWithReferral}",
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            //If QuoteResult.MviQuote is null, we are dealing with Edit Deal, that's allow to apply referral,
                            //In other case (Register Deal or Add Product) we must to reset SaleAmount/SaleTaxAmount of the referral quote.
                            //Otherwise SaleAmount/SaleTaxAmount could recalculated on the middle tier level.
                            if (QuoteResult?.MviQuote != null)
                            {
                                saleProduct.SaleAmount = decimal.Zero;
                                saleProduct.SaleTaxAmount = decimal.Zero;
                            }

                            // Replaces QuoteResult, so the general message check below reads the
                            // referral result, not the first one.
                            QuoteResult = bfDealerzone.RegisterSaleProduct(saleProduct, WorkflowAction.Refer);
                        }

                        // The null-conditional covers a second registration that returned null.
                        if (!string.IsNullOrWhiteSpace(QuoteResult?.GeneralMessage))
                        {
                            this.ShowMessage(Resources.DTI_GeneralMessage,
                                QuoteResult.GeneralMessage,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            // Sale Product qualified but the dealer needs to take note of a critical info presented by the DTI provider.
                            // Use a non-success result to prevent aggresive callers from bombarding the user with a "sale product saved" message.
                            DialogResult = DialogResult.Abort;
                        }
                    }
                }
                else
                {
                    //Allow apply vehicle check to filter the Insurance Provider list
                    //but we do not save the DOProductQuote.
                    if (saleProduct.Product.ProductRefEnum != ProductRefEnum.None) //Added none to exclude check on Provider
                    {
                        // Clear all supplies
                        CurrentValidationReqs.RelatedProductRefEnums.Clear();

                        // Load group insurance list filter by vehicle manufacturer, model etc
                        CurrentValidationReqs.RelatedProductRefEnums.Add(saleProduct.Product.ProductRefEnum);
                    }

                    //Vehicle Validation is at a Vehicle (not a Sale) level currently, So passing Primary Vehicle
                    var validationError = bfDealerzone.ValidateVehicle(saleProduct.Sale.PrimarySaleVehicle, saleProduct.Sale,
                        this.CurrentValidationReqs);

                    // A null, empty or whitespace-only message counts as a pass, and the flow goes
                    // straight to the vehicle save.
                    if (!string.IsNullOrWhiteSpace(validationError))
                    {
                        // With bypass off, the error is shown with a stop icon and DialogResult
                        // becomes Retry, so OnFormClosing cancels the close. The vehicle save
                        // below is skipped.
                        if (!this.BypassValidationErrors)
                        {
                            this.ShowMessage(Resources.ProductQuoteValidationException,
                                $"{validationError}{Environment.NewLine}{Resources.ProductQuoteValidationExceptionDesc}",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            DialogResult = DialogResult.Retry;
                            registerSaleProduct = false;
                        }
                        else
                        {
                            // With bypass on, the same error is shown as information,
                            // registerSaleProduct stays true, and the vehicles are still saved.
                            this.ShowMessage(Resources.ProductQuoteValidationException, validationError ?? Resources.NotSpecified,
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }

                // let the normal form close if user do not cancel
                if (registerSaleProduct)
                {
                    // Saves every vehicle in the sale, not only the one the product refers to.
                    // SaveVehicle gets null as its first argument each time.
                    var bfVehicle = GetBFVehicle(CurrentUserContext);
                    // When this workflow completed, we save the vehicle information before close this form 
                    // SCR#6268 If persist the PST configuration vehicle after the create sale product operation. 
                    foreach (DOSaleVehicle vehicle in saleProduct.Sale.SaleVehicles )
                    {
                        bfVehicle.SaveVehicle(null, vehicle.Vehicle);
                    }
                }
            }
            catch
            {
                // Set dialog result none will prevent closing the form.
                DialogResult = DialogResult.None;
                // A bare throw rethrows the same exception with its stack trace, after
                // DialogResult has been reset.
                throw;
            }
            finally
            {
                Cursor.Current = currentCursor;
            }
        }

        /// <summary>
        /// With SCR#1744 this routine exists to suppress the "Are you certain?" message 
        /// when a PassengerSaleProductQualify exits with a DialogResult.OK so as to reduce user confusion.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A validation error keeps the form open so the data can be corrected
            if (DialogResult == DialogResult.Retry)
            {
                // In this form, Persist sets Retry after a vehicle validation error when bypass is
                // off. Cancelling here keeps the entered data on screen.
                e.Cancel = true;
            }
            // If user abort the validation error, don't show the message
            else if (!(DialogResult == DialogResult.OK ||
                  DialogResult == DialogResult.Abort)
             && this.ShowMessage(Resources.Question, Resources.DiscardChangesQuestion, 
                                 MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                // Any other result, such as Cancel from the cancel button or the close box, asks
                // whether to discard changes. Only Yes lets the form close.
                e.Cancel = true;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// The workflow mode that resolves the current invocation.
        /// </summary>
        private WorkflowAction CurrentWorkflowAction { get; set; }

        /// <summary>
        /// The DOConfigForm that is used to configure this PassengerSaleProductQualify control.
        /// </summary>
        private DOConfigForm CurrentValidationReqs { get; set; }

        /// <summary>
        /// SCR#4707 If this field is true, then the "Register Sale Product" button is disabled so as to avoid a writing to the DTI database.
        /// This feature is enabled via Settings.SoftCheckOnly.
        /// </summary>
        public bool DisableRegisterSaleProduct
        {
            get => _disableRegisterSaleProduct;

            set
            {
                _disableRegisterSaleProduct = value;
                // Keeps the top hint and the save button caption in step with the flag on every
                // assignment, including when the same value is assigned again.
                this.ResolveFormStateAndCaptions();
            }
        }
        /// <summary>
        /// Backing field. Assigning it directly skips the caption refresh done by the property
        /// setter.
        /// </summary>
        private bool _disableRegisterSaleProduct;
        /// <summary>
        /// SCR#4707 If true silently bypasses the DTI quote validation such as what would ordinarily result if a sale vehicle's Option Codes field were empty.
        /// This allows a dealer to configure the softcheckable product prior to a sale to forgo DTI validation of yet uncomplete data.
        /// This feature is enabled via Settings.BypassValidationErrors.
        /// </summary>
        public bool BypassValidationErrors
        {
            get => _bypassValidationErrors;
            set => _bypassValidationErrors = value;
        }
        /// <summary>
        /// Read by Persist only on the path where registration is disabled.
        /// </summary>
        private bool _bypassValidationErrors;
        /// <summary>
        /// Holds the last registration result from Persist, which is the referral result when a
        /// referral was accepted. The validation-only path does not assign it, so it keeps any
        /// earlier value.
        /// </summary>
        public DTIProductQuote QuoteResult { get; set; }

        #endregion

        #region Private Methods

        /// <summary>
        /// Resolves a quoting workflow invocation with the original workflow action.
        /// </summary>
        private WorkflowAction ResolveWorkflowToApply()
        {
            // Returns the stored workflow unchanged.
            return this.CurrentWorkflowAction;
        }
        #endregion

        #region SubForm Command handler

        ///<summary>
        ///Gets triggered by the underlying PassengerSaleProductQualify's AppViewBase 'Command' (formerly ControlForm button click) events.
        ///</summary>
        private void TcPassengerSaleProduct_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Command events from the embedded view go through the same dispatcher as the validate
            // call that Persist makes.
            this.InvokeCommand(sender, e);
        }

        /// <summary>
        /// With registration disabled, the top hint explains the check-only mode and the save
        /// button reads as closing the window. Otherwise the qualify prompt and the qualify button
        /// caption are set back.
        /// </summary>
        private void ResolveFormStateAndCaptions()
        {
            if (this.DisableRegisterSaleProduct)
            {
                this.lblTop.Caption = Resources.PSTLobHint;
                this.btnSave.Caption = Resources.CloseWindow;
            }
            else
            {
                this.lblTop.Caption = Resources.QualifyPrompt;
                this.btnSave.Caption = Resources.ProductQualifyDialogCaption;
            }
        }
        /// <summary>
        /// Dispatches on the command text. Each add command creates a blank item and opens its
        /// editor. Only on OK is the item handed to the embedded view, and the lookup and country
        /// items are saved first; Cancel discards the new item. Validate is passed on, and any
        /// other command has no effect.
        /// </summary>
        protected void InvokeCommand(object sender, CommandEventArgs e)
        {
            var saleProduct = this.CurrentDataObject as DOSaleProduct;

            // Without a DOSaleProduct there is no sale to read a vehicle from, so every command is
            // ignored, validate included.
            if (saleProduct == null)
                return;

            // Picks the sale vehicle whose VehicleId matches the product's. If none matches, the
            // primary sale vehicle is used. Its VehicleClass scopes the new vehicle lookups
            // created below.
            var findVehicle =
                saleProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(p => p.VehicleId == saleProduct.VehicleId);

            var vehicle = findVehicle == null ? saleProduct.Sale.PrimarySaleVehicle : findVehicle.Vehicle;

            // Postal lookups do not depend on the vehicle, so the city is created with
            // VehicleClass.None.
            if (e.Command == Resources.AddPostalCityCommand)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                var LookupExternal =
                    bfEnvironment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.LocationCity);

                var dialog = new EditLookupExternalDialog(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The save comes before SetPostalCity. A cancelled dialog saves nothing and
                    // leaves the view unchanged.
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetPostalCity(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddPostalCountryCommand)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                // Countries have their own create and save calls rather than a lookup collection.
                var country = bfEnvironment.CreateCountry();

                var dialog = new EditCountryDialog(this.CurrentUserContext, country);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveCountry(null, country);

                    this.tcPassengerSaleProductQualify.SetPostalCountry(country);
                }

                return;
            }

            if (e.Command == Resources.AddVehicleMakeCommand)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                // Makes have no parent, so no id check is needed. Models and variants below need
                // one.
                var LookupExternal =
                    bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleManufacturer);

                var dialog = new Manufacturer(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetVehicleManufacturer(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddVehicleModelCommand)
            {
                // check filter criteria
                if (e.Id == Guid.Empty)
                {
                    // e.Id carries the selected make. Guid.Empty means none is chosen, so the user
                    // is warned and no model is created.
                    this.ShowMessage(Resources.Warning, Resources.MustSelectMake, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);

                // The selected make is loaded and passed as the parent when the new model lookup
                // is created.
                var parentLookupExternal = bfEnvironment.SelectLookupExternal(e.Id);

                var LookupExternal = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass,
                    LookupExternalCollection.VehicleModel,
                    parentLookupExternal);

                var dialog = new Model(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetVehicleModel(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddVehicleVariantCommand)
            {
                // check filter criteria
                if (e.Id == Guid.Empty)
                {
                    // Same guard as for models: a variant needs the id of its parent model in
                    // e.Id.
                    this.ShowMessage(Resources.Warning, Resources.MustSelectModel, MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return;
                }

                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);

                var parentLookupExternal = bfEnvironment.SelectLookupExternal(e.Id);

                // The variant is created under the model loaded from e.Id, with the same vehicle
                // class as the other vehicle lookups.
                var LookupExternal = bfEnvironment.CreateLookupExternal(vehicle.VehicleClass,
                    LookupExternalCollection.VehicleVariant, parentLookupExternal);

                var dialog = new Variant(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetVehicleVariant(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddVehicleColorCommand)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                var LookupExternal =
                    bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior);

                var dialog = new LookupColor(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetExtColor1(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddEngineTypeCommand)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                var LookupExternal =
                    bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleEngineType);

                var dialog = new EngineType(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetEngineType1(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddVehicleFuelTypeCommand)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                var LookupExternal =
                    bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleFuelType);

                var dialog = new FuelType(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetFuelType1(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddVehicleTransmissionCommand)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                var LookupExternal =
                    bfEnvironment.CreateLookupExternal(vehicle.VehicleClass,
                        LookupExternalCollection.VehicleTransmission);

                var dialog = new Transmission(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetTransmission(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddVehicleTurboCommand)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                var LookupExternal =
                    bfEnvironment.CreateLookupExternal(vehicle.VehicleClass, LookupExternalCollection.VehicleTurbo);

                // Turbo has no dedicated editor and uses the generic lookup dialog, like the
                // postal city.
                var dialog = new EditLookupExternalDialog(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetTurbo(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddVehicleDriveSystemCommand)
            {
                var bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                var LookupExternal =
                    bfEnvironment.CreateLookupExternal(vehicle.VehicleClass,
                        LookupExternalCollection.VehicleDriveSystem);

                var dialog = new DriveSystem(this.CurrentUserContext, LookupExternal);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    bfEnvironment.SaveLookupExternal(null, LookupExternal);

                    this.tcPassengerSaleProductQualify.SetDriveSystem(LookupExternal);
                }

                return;
            }
            else if (e.Command == Resources.AddInsurerCommand)
            {
                var bfCompany = this.GetBFCompany(this.CurrentUserContext);
                // The new supplier company is flagged for insurance sales and as a child contact
                // before the company form opens.
                var Insurance = bfCompany.CreateCompany(ContactType.Supplier);
                Insurance.SalesStatusInsurance = true;
                Insurance.IsChildContact = true;

                var dialog = new Company(this.CurrentUserContext, Insurance);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // This method makes no save call for the company. On OK the company is only
                    // passed to the view.
                    this.tcPassengerSaleProductQualify.SetInsCompany(Insurance);
                }

                return;
            }
            else if (e.Command == Resources.AddFinancierCommand)
            {
                var bfCompany = this.GetBFCompany(this.CurrentUserContext);
                var Finacial = bfCompany.CreateCompany(ContactType.Supplier);
                // Same as the insurer path, except that the company is flagged for finance sales.
                Finacial.SalesStatusFinance = true;
                Finacial.IsChildContact = true;

                var dialog = new Company(this.CurrentUserContext, Finacial);

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    this.tcPassengerSaleProductQualify.SetFinCompany(Finacial);
                }

                return;
            }
            else if (e.Command == Resources.ValidateCommand)
            {
                // The only command passed on, with its original sender, to OnCommandInvoked.
                this.OnCommandInvoked(sender, e);
            }
        }
        #endregion

        /// <summary>
        /// Disposes the designer container only when called with disposing true and the container
        /// exists, then lets the base release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is not null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent does not assign this container, so Dispose checks it for null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel pnlBottom;
        private AppButton btnCancel;
        private AppButton btnSave;
        /// <summary>
        /// Embedded view from the controls library that shares this form's class name. It holds the
        /// fields and raises the commands handled by InvokeCommand.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProductQualify tcPassengerSaleProductQualify;
        private Panel pnlTop;
        private AppLabel lblTop;

        /// <summary>
        /// Designer layout. The save button returns OK and is the accept button, and the cancel
        /// button returns Cancel and is the cancel button, so Enter and Escape map to results that
        /// OnFormClosing checks. Minimum and maximum size are both 900 by 750, which fixes the
        /// window size. The fill-docked view is added before the bottom and top panels, so it takes
        /// the space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBottom = new Panel();
            this.btnCancel = new AppButton();
            this.btnSave = new AppButton();
            this.tcPassengerSaleProductQualify = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProductQualify();
            this.pnlTop = new Panel();
            this.lblTop = new AppLabel();
            this.pnlBottom.SuspendLayout();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnSave);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(3, 542);
            this.pnlBottom.Name = nameof(pnlBottom);
            this.pnlBottom.Size = new Size(778, 36);
            this.pnlBottom.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Caption = Resources.Cancel;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(681, 3);
            this.btnCancel.Name = nameof(btnCancel);
            this.btnCancel.Size = new Size(93, 28);
            this.btnCancel.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Caption = Resources.ProductQualifyDialogCaption;
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.Location = new Point(535, 3);
            this.btnSave.Name = nameof(btnSave);
            this.btnSave.Size = new Size(139, 28);
            this.btnSave.TabIndex = 0;
            // 
            // tcPassengerSaleProductQualify
            // 
            this.tcPassengerSaleProductQualify.BorderStyle = BorderStyle.FixedSingle;
            this.tcPassengerSaleProductQualify.CurrentSaleProduct = null;
            this.tcPassengerSaleProductQualify.CurrentSaleVehicle = null;
            this.tcPassengerSaleProductQualify.CurrentValidationReqs = null;
            this.tcPassengerSaleProductQualify.Dock = DockStyle.Fill;
            this.tcPassengerSaleProductQualify.Location = new Point(3, 39);
            this.tcPassengerSaleProductQualify.Name = nameof(tcPassengerSaleProductQualify);
            this.tcPassengerSaleProductQualify.OriginalSaleProduct = null;
            this.tcPassengerSaleProductQualify.Size = new Size(778, 503);
            this.tcPassengerSaleProductQualify.TabIndex = 1;
            this.tcPassengerSaleProductQualify.CommandInvoked += new CommandInvokedEventHandler(this.TcPassengerSaleProduct_CommandInvoked);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblTop);
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(3, 3);
            this.pnlTop.Name = nameof(pnlTop);
            this.pnlTop.Padding = new Padding(20, 10, 20, 10);
            this.pnlTop.Size = new Size(778, 36);
            this.pnlTop.TabIndex = 0;
            // 
            // lblTop
            // 
            this.lblTop.Caption = Resources.ProductQualifyTopHint;
            this.lblTop.Dock = DockStyle.Fill;
            this.lblTop.Location = new Point(20, 10);
            this.lblTop.Name = nameof(lblTop);
            this.lblTop.Size = new Size(738, 16);
            this.lblTop.TabIndex = 1;
            this.lblTop.TabStop = false;
            // 
            // PassengerSaleProductQualify
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(784, 581);
            this.Controls.Add(this.tcPassengerSaleProductQualify);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(900, 750);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(900, 750);
            this.Name = nameof(PassengerSaleProductQualify);
            this.Padding = new Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = Resources.ProductQualifyFormText;
            this.pnlBottom.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
