/*
 * Edits one passenger vehicle expense record in a two-pane view: details and part on the left, and
 * amounts, tax and payments on the right. Bind copies the record into the controls with IsBinding
 * set, so change handlers skip their work, and Fill copies the controls back and has the vehicle
 * facade populate the record. Most edit handlers follow the same loop: Fill the held record,
 * update dependent controls, then recalculate it and refresh the payment balance. Part selection
 * and quantity changes can overwrite entered data only after the user confirms, unless those
 * fields are still blank.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Threading;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Extensions;
using Welvorio.Utilities.Common.Thread;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    public partial class PassengerVehicleExpenseDetail : AppViewBase
    {
        #region Local Variables

        /// <summary>
        /// Lazily created on first use of CompanyEnvironment and then reused for the life of the
        /// view.
        /// </summary>
        private BFEnvironment _companyEnvironment;
        private DOConfigGeneral _configGeneral;
        private BFAccounting _accounting;
        /// <summary>
        /// Delays the quantity check until typing in CurRate pauses, so the confirmation prompt is
        /// not raised on every keystroke.
        /// </summary>
        private readonly DebounceDispatcher _debounceDispatcher = new DebounceDispatcher();

        #endregion

        #region Constructors

        public PassengerVehicleExpenseDetail()
        {
            InitializeComponent();
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The record last passed to Bind. Handlers Fill it and recalculate it in place, and they
        /// do nothing while it is null.
        /// </summary>
        private DOVehicleExp CurDOVehicleExp { get; set; }
        /// <summary>
        /// The part selected when the part handler last ran. An empty value tells that handler that
        /// no part had been chosen before.
        /// </summary>
        private Guid PrevPartId { get; set; }
        /// <summary>
        /// The quantity last seen by CheckIfPartValid. Purchase prices are recalculated only when
        /// the current quantity differs from it.
        /// </summary>
        private decimal PrevPartQty { get; set; }

        private BFEnvironment CompanyEnvironment
        {
            get
            {
                if (_companyEnvironment == null)
                {
                    _companyEnvironment = GetBFEnvironment(CurrentUserContext);
                }
                return _companyEnvironment;
            }
        }

        /// <summary>
        /// Loaded once per view and then cached, so later changes to the general configuration are
        /// not seen by this instance.
        /// </summary>
        private DOConfigGeneral ConfigGeneral
        {
            get
            {
                if (_configGeneral == null)
                {
                    _configGeneral = CompanyEnvironment.SelectConfigGeneral();
                }
                return _configGeneral;
            }
        }

        private BFAccounting Accounting
        {
            get
            {
                if (_accounting == null)
                {
                    _accounting = GetBFAccounting(CurrentUserContext);
                }
                return _accounting;
            }
        }

        #endregion

        #region Public Methods

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // Gives the payments list its view definition; Bind later fills it through RefreshView
            // with the record's payments.
            PdePayments.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.VehicleExpensePayments, null);
        }

        public override void Bind(DOBase doBase)
        {
            var vehicleExp = doBase as DOVehicleExp;
            if (vehicleExp != null)
            {
                try
                {
                    // don't run changed events 
                    IsBinding = true;

                    CurDOVehicleExp = vehicleExp;

                    // Each lookup passes the record's current id, so the combo can include that
                    // entry alongside the normal list.
                    var bfCompany = GetBFCompany(CurrentUserContext);
                    CmbSupplier.SetItems(bfCompany.SelectSuppliers(SalesStatus.All, vehicleExp.SupplierId, true));
                    CmbDealership.SetItems(bfCompany.SelectDealerships(vehicleExp.DealershipId, false));

                    var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    var doConfigGeneral = bfEnvironment.SelectConfigGeneral();

                    CmbCategory.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleExpenseCategories, vehicleExp.CategoryId, true));
                    var bfPart = GetBFPart(CurrentUserContext);
                    CmbPart.SetItems(bfPart.SelectParts(vehicleExp.PartId, false, true));

                    // Only Expense and Refund can be switched by the user with the radio buttons.
                    // Any other type is shown read-only as the record's caption, and Fill leaves
                    // that type unchanged.
                    if (vehicleExp.ExpenseType == VehicleExpenseType.Expense || vehicleExp.ExpenseType == VehicleExpenseType.Refund)
                    {
                        LblExpenseType.Visible = false;
                        pnlExpenseType.Visible = true;
                        RbRefund.Value = vehicleExp.ExpenseType == VehicleExpenseType.Refund;
                        RbExpense.Value = (!RbRefund.Value);
                    }
                    else
                    {
                        pnlExpenseType.Visible = false;
                        LblExpenseType.Visible = true;
                        LblExpenseType.Caption = vehicleExp.Caption;
                    }

                    CmbSupplier.SelectedGuid = vehicleExp.SupplierId;
                    DteExpenseDate.Value = vehicleExp.ExpenseDate;
                    CmbPart.SelectedGuid = vehicleExp.PartId;

                    // CurRate holds the part quantity, not an exchange rate; the exchange rate is
                    // held in BaseAmount.
                    CurRate.Value = vehicleExp.PartQty;

                    TxtReference.Value = vehicleExp.Reference;
                    CmbCategory.SelectedGuid = vehicleExp.CategoryId;
                    CmbDealership.SelectedGuid = vehicleExp.DealershipId;
                    TxtDescription.Value = vehicleExp.Description;

                    LblOriginDocHeading.Caption = String.Empty;

                    CurrencyField.Initialize(CurrentUserContext);
                    CurrencyField.CurrencyId = vehicleExp.ExpenseCurrencyId;
                    CurrencyField.TaxStatusEnum = vehicleExp.ExpenseTaxStatusEnum;
                    CurrencyField.TaxRate = vehicleExp.ExpenseTaxRate;
                    CurrencyField.Value = vehicleExp.ExpenseAmount;
                    CurrencyField.TaxAmount = vehicleExp.ExpenseTaxAmount;

                    // BaseAmountField always shows the company's base currency, with the same tax
                    // status and rate as the expense currency.
                    BaseAmountField.Initialize(CurrentUserContext);
                    BaseAmountField.CurrencyId = doConfigGeneral.BaseCurrencyId;
                    BaseAmountField.TaxStatusEnum = vehicleExp.ExpenseTaxStatusEnum;
                    BaseAmountField.TaxRate = vehicleExp.ExpenseTaxRate;
                    BaseAmountField.Value = vehicleExp.BaseAmount;
                    BaseAmountField.TaxAmount = vehicleExp.BaseTaxAmount;

                    // An expense already in the base currency has an exchange rate of 1 that
                    // cannot be edited. Otherwise the stored rate is shown and can be changed.
                    if (CurrencyField.CurrencyId == ConfigGeneral.BaseCurrencyId)
                    {
                        BaseAmount.Value = 1;
                        BaseAmount.Enabled = false;
                    }
                    else
                    {
                        BaseAmount.Value = vehicleExp.ExchangeRate;
                        BaseAmount.Enabled = true;
                    }

                    RbQuote.Value = vehicleExp.IsEstimate;
                    RbActual.Value = (!RbQuote.Value);

                    PdePayments.RefreshView(vehicleExp.VehicleExpensePayments);

                    // Expenses on template vehicles keep no editable date.
                    if (vehicleExp.Vehicle != null && vehicleExp.Vehicle.RecordType == VehicleRecordType.Template)
                    {
                        DteExpenseDate.Enabled = false;
                    }

                    // Loads the originating document, if there is one, onto the record so its
                    // creator and approval details can be shown.
                    GetBFAccounting(CurrentUserContext).SetOriginEntity(vehicleExp, false);

                    if (vehicleExp.OriginEntity != null)
                    {
                        var entityCreatedByUser = bfCompany.SelectUser(vehicleExp.OriginEntity.CreatedBy);

                        LblOriginDocHeading.Caption = $"{vehicleExp.OriginEntity.Caption} created on: {vehicleExp.OriginEntity.CreatedDate} by: {(entityCreatedByUser != null ? entityCreatedByUser.Caption : string.Empty)}";
                        
                        // Approved purchase orders also append who approved them and when, after
                        // the created-by text.
                        if (vehicleExp.OriginEntity is DOAccPurchaseOrder po && po.OrderStatus == PurchaseOrderStatus.Approved)
                        {
                            var actionByUser = bfCompany.SelectUser(po.ActionedBy);

                            LblOriginDocHeading.Caption = $"{LblOriginDocHeading.Caption} Approved on: {po.ActionedDate} by: {(actionByUser != null ? actionByUser.Caption : string.Empty)}";
                        }
                    }

                    // Refreshes controls that depend on the bound values. The balance is
                    // recalculated from the record, not from the controls.
                    ToggleExpenseTotals();

                    ShowEditExpenseDO_Changed();
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Records only; it does not recalculate totals itself. Types other than Expense and Refund
        /// are kept as they were bound.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            var vehicleExp = doBase as DOVehicleExp;

            if (vehicleExp != null)
            {
                if (vehicleExp.ExpenseType == VehicleExpenseType.Expense || vehicleExp.ExpenseType == VehicleExpenseType.Refund)
                {
                    vehicleExp.ExpenseType = RbRefund.Value ? VehicleExpenseType.Refund : VehicleExpenseType.Expense;
                }

                vehicleExp.SupplierId = CmbSupplier.SelectedGuid;
                vehicleExp.ExpenseDate = DteExpenseDate.Value;
                vehicleExp.PartId = CmbPart.SelectedGuid;
                vehicleExp.PartQty = CurRate.Value;
                vehicleExp.Reference = TxtReference.Value;
                vehicleExp.CategoryId = CmbCategory.SelectedGuid;
                vehicleExp.DealershipId = CmbDealership.SelectedGuid;
                vehicleExp.Description = TxtDescription.Value;

                vehicleExp.ExpenseCurrencyId = CurrencyField.CurrencyId;
                vehicleExp.ExpenseTaxStatusEnum = CurrencyField.TaxStatusEnum;
                vehicleExp.ExpenseAmount = CurrencyField.Value;
                vehicleExp.ExpenseTaxAmount = CurrencyField.TaxAmount;
                vehicleExp.BaseAmount = BaseAmountField.Value;
                vehicleExp.BaseTaxAmount = BaseAmountField.TaxAmount;
                vehicleExp.ExchangeRate = BaseAmount.Value;
                vehicleExp.IsEstimate = RbQuote.Value;

                // Lets the vehicle facade derive the record's remaining fields from the values
                // just copied in.
                GetBFVehicle(CurrentUserContext).PopulateVehicleExpense(vehicleExp);
            }
        }

        /// <summary>
        /// Description stays enabled so its text can still be scrolled and selected, but it is made
        /// read-only when editing is turned off.
        /// </summary>
        public void ToggleEnabled(bool toggle)
        {
            ToggleEnabledAll(Controls, toggle, TxtDescription);
            
            TxtDescription.ReadOnlyDisabled = !toggle;
            TxtDescription.ReadOnly = !toggle;
        }

        #endregion

        #region Private Control Event Methods

        /// <summary>
        /// Only the first part picked in the dialog is used. Cancelling, or picking nothing, leaves
        /// the current part as it is.
        /// </summary>
        private void OnCmbPartSearchSelected(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                var dialog = new PartSearchDialog(CurrentUserContext);

                if (dialog.ShowDialog(this) == DialogResult.OK && dialog.SelectedPartIds.Length > 0)
                {
                    var doPart = GetBFPart(CurrentUserContext).SelectPart(dialog.SelectedPartIds[0]);

                    if (doPart != null)
                    {
                        // Running search resets the part
                        CmbPart.SelectedGuid = doPart.Id;
                        // The list's change notice is held while <Search...> is handled, so the part is applied here.
                        OnCmbPartValueChanged(sender, e);
                    }
                }
            }
        }

        /// <summary>
        /// Copies the new part's supplier, reference, description, category and purchase price into
        /// the form. This happens at once if those fields are all blank; otherwise the user is
        /// asked first. A cleared part sets the quantity back to 0.
        /// </summary>
        private void OnCmbPartValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding && CurDOVehicleExp != null)
            {
                var part = CmbPart.SelectedValue as DOPart;

                // Don't populate if the part is blank
                if (part != null && part.PartId != Guid.Empty)
                {
                    var overwrite = false;

                    // Check ALL if blank to ensure nothing is overwritten
                    if (CmbSupplier.SelectedGuid == Guid.Empty 
                        && TxtReference.Value.Trim().Length == 0 
                        && TxtDescription.Value.Trim().Length == 0 
                        && CmbCategory.SelectedGuid == Guid.Empty 
                        && CurrencyField.Value == 0)
                    {
                        overwrite = true;
                    }
                    else if (ShowMessage("Confirm Action", 
                                 "This will overwrite all other entered inventory data (ie. purchase price, description..etc.). " 
                                 + Environment.NewLine + Environment.NewLine + "Do you wish to continue?.", 
                                 MessageBoxButtons.YesNo,
                                 MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        overwrite = true;
                    }

                    if (overwrite)
                    {
                        // The part's preferred supplier may be missing from the list, for example
                        // an inactive one. It is added first so it can be selected, and the
                        // selection is skipped if the part has no preferred supplier.
                        if (!CmbSupplier.Contains(part.PrefSupplierId))
                        {
                            if (part.PrefSupplier != null)
                            {
                                CmbSupplier.AddItem(part.PrefSupplier);
                            }
                        }
                        if (CmbSupplier.Contains(part.PrefSupplierId))
                        {
                            CmbSupplier.SelectedGuid = part.PrefSupplierId;
                        }
                        TxtReference.Value = part.Reference;
                        TxtDescription.Value = part.Description;

                        // A part whose category is not active for accounting export reloads the
                        // list with export-active categories plus that one, so it can still be
                        // selected.
                        if(part.Category is {AccExportActive: false})
                        {
                            var dos = GetBFEnvironment(CurrentUserContext).SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleExpenseCategories, part.CategoryId, true).GetItems<DOLookupExternal>(item => item.AccExportActive || item.Id == part.CategoryId);

                            CmbCategory.SetItems(dos);
                        }

                        CmbCategory.SelectedGuid = part.CategoryId;

                        var baseCompanyEnvironment = GetBFEnvironment(CurrentUserContext);
                        CurrencyField.TaxStatusEnum = part.PurTaxStatusEnum;
                        CurrencyField.Value = part.PurAmount;
                        // Tax is recalculated for the new purchase amount, using the tax rate
                        // already set on the currency field.
                        CurrencyField.TaxAmount = baseCompanyEnvironment.CalculateTax(CurrencyField.TaxStatusEnum, CurrencyField.Value, CurrencyField.TaxRate, CurrencyField.TaxAmount);
                    }

                    // The first part picked with no quantity gets a quantity of 1. PrevPartQty is
                    // set to match so the debounced quantity check sees no change and does not
                    // prompt.
                    if (PrevPartId == Guid.Empty && CurRate.Value == 0)
                    {
                        PrevPartQty = 1;
                        CurRate.Value = 1;
                    }
                }
                else
                {
                    CurRate.Value = 0;
                }

                // Enable edit currency rate
                ToggleExpenseTotals();
            }

            // Recorded even while binding or when no record is held, so the next change compares
            // against the part actually shown.
            PrevPartId = CmbPart.SelectedGuid;
        }

        private void OnCurRateValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                // Each change restarts a 750 ms wait, so CheckIfPartValid runs once when the
                // application is idle after the last change.
                _debounceDispatcher.Debounce(750, CheckIfPartValid, null, DispatcherPriority.ApplicationIdle, null);
            }
        }

        /// <summary>
        /// A currency or amount change may change the exchange rate. The base amounts are then
        /// recomputed and the balance refreshed.
        /// </summary>
        private void CurrencyField_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding && CurDOVehicleExp != null)
            {
                Fill(CurDOVehicleExp);

                ToggleIfCurrencyIsBase(CurrencyField, BaseAmount, BaseAmountField);

                ShowEditExpenseDO_Changed();
            }
        }

        private void BaseAmount_ValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding && CurDOVehicleExp != null)
            {
                Fill(CurDOVehicleExp);

                ToggleIfCurrencyIsBase(CurrencyField, BaseAmount, BaseAmountField);

                ShowEditExpenseDO_Changed();
            }
        }

        /// <summary>
        /// Fill runs first so unsaved edits are on the record while the add command is handled.
        /// RefreshCategories then selects whatever category the command left on the record.
        /// </summary>
        private void CmbCategory_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && CurDOVehicleExp != null)
            {
                Fill(CurDOVehicleExp);
                var command = new CommandEventArgs(CommandNames.CmdAddSupplierGroupCategory);
                OnCommandInvoked(sender, command);
                RefreshCategories();
            }
        }

        /// <summary>
        /// Same pattern as categories: it saves the edits, runs the add-supplier command, then
        /// shows and selects the record's supplier.
        /// </summary>
        private void CmbVendor_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && CurDOVehicleExp != null)
            {
                Fill(CurDOVehicleExp);
                var command = new CommandEventArgs(CommandNames.CmdAddSupplier);
                OnCommandInvoked(sender, command);
                RefreshSuppliers();
            }
        }

        private void OnPdePaymentsCommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void OnBtnNewClick(object sender, EventArgs e)
        {
            var commandEventArgs = new CommandEventArgs(CommandNames.CmdAdd);
            OnCommandInvoked(sender, commandEventArgs);
        }

        private void OnBtnEditClick(object sender, EventArgs e)
        {
            // Edits the payment highlighted in the payments list; its id travels with the command.
            CommandEventArgs commandEventArgs = new CommandEventArgs(CommandNames.CmdEdit, PdePayments.GetHighlightedId());
            OnCommandInvoked(sender, commandEventArgs);
        }

        /// <summary>
        /// Both tax boxes raise this. The new rate is applied to the expense and base amounts, and
        /// the whole view is re-bound so every control shows the recalculated taxes.
        /// </summary>
        private void OnTaxRateChanged(object sender, DecimalEventArgs e)
        {
            if (!IsBinding && CurDOVehicleExp != null)
            {
                Fill(CurDOVehicleExp);
                CurDOVehicleExp.ExpenseTaxRate = e.DecimalValue;
                BFEnvironment env = GetBFEnvironment(CurrentUserContext);
                CurDOVehicleExp.ExpenseTaxAmount = env.CalculateTax(CurDOVehicleExp.ExpenseTaxStatusEnum, CurDOVehicleExp.ExpenseAmount, CurDOVehicleExp.ExpenseTaxRate, CurDOVehicleExp.ExpenseTaxAmount);
                CurDOVehicleExp.BaseTaxAmount = env.CalculateTax(CurDOVehicleExp.ExpenseTaxStatusEnum, CurDOVehicleExp.BaseAmount, CurDOVehicleExp.ExpenseTaxRate, CurDOVehicleExp.BaseTaxAmount);
                Bind(CurDOVehicleExp);
            }
        }

        /// <summary>
        /// Only a changed date is checked against the accounting period. A date outside it is reset
        /// and focus is kept on the box by cancelling validation.
        /// </summary>
        private void DteExpenseDate_Validating(object sender, CancelEventArgs e)
        {
            if(sender is AppDateTimeBox dte)
            {
                if (dte.ValueHasChanged() && Accounting.DateOutsideAccountingRange(dte.Value))
                {
                    ShowMessage(AccountingConstants.InvalidDate, Accounting.GetValidAccountingRangeMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    dte.ResetValue();
                    e.Cancel = true;
                }
                else
                {
                    // An accepted date becomes the new original value, so it is not checked again
                    // until it changes.
                    dte.InitialiseOriginalValue();
                }
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Keeps the exchange rate and the base-currency amounts in step with the expense currency.
        /// The rate is reloaded from the currency only when the currency id has changed, so a rate
        /// the user typed is kept across amount edits.
        /// </summary>
        private void ToggleIfCurrencyIsBase(AppCurrencyTaxBox currencyField, AppDecimalBox baseAmount, AppCurrencyTaxBox baseAmountField)
        {
            if (currencyField.CurrencyId == ConfigGeneral.BaseCurrencyId)
            {
                baseAmount.Value = 1;
                baseAmount.Enabled = false;
            }
            else
            {
                if(currencyField.PrevCurrencyId != currencyField.CurrencyId)
                {
                    currencyField.PrevCurrencyId = currencyField.CurrencyId;
                    currencyField.PrevCurrency = currencyField.Currency;
                    if (currencyField.Currency != null)
                    {
                        baseAmount.Value = currencyField.Currency.ExchangeRate;
                    }
                }
                baseAmount.Enabled = true;
            }

            baseAmountField.TaxStatusEnum = currencyField.TaxStatusEnum;
            // For example, an amount of 200 with tax of 20 at a rate of 1.25 gives a base of 160
            // and base tax of 16. A rate of 0 or less gives 0 rather than dividing.
            baseAmountField.Value = baseAmount.Value > 0 ? currencyField.Value / baseAmount.Value : 0; //Amount divided by exchange rate
            baseAmountField.TaxAmount = baseAmount.Value > 0 ? currencyField.TaxAmount / baseAmount.Value : 0; //Taxamount divided by exchange rate
        }
        /// <summary>
        /// Quantity can only be entered once a part is selected.
        /// </summary>
        private void ToggleExpenseTotals()
        {
            CurRate.Enabled = CmbPart.SelectedGuid != Guid.Empty;
        }
        /// <summary>
        /// Needs a bound record. It recalculates the record and shows its payment balance, labelled
        /// with the expense currency.
        /// </summary>
        private void ShowEditExpenseDO_Changed()
        {
            GetBFVehicle(CurrentUserContext).CalculateVehicleExpense(CurDOVehicleExp);

            var doCurrency = GetBFEnvironment(CurrentUserContext).SelectCurrency(CurDOVehicleExp.ExpenseCurrencyId);

            BalanceAmountField.Caption = $"Balance ({doCurrency.DisplayString})";
            BalanceAmountField.Value = CurDOVehicleExp.PaymentBalance;
        }

        /// <summary>
        /// Adds the record's supplier if the list lacks it, such as one just created by the add
        /// command, then selects it.
        /// </summary>
        private void RefreshSuppliers()
        {
            var doContact = CurDOVehicleExp.Supplier;
            if (!CmbSupplier.Contains(CurDOVehicleExp.SupplierId))
            {
                CmbSupplier.AddItem(doContact);
            }
            if (CmbSupplier.SelectedGuid != CurDOVehicleExp.SupplierId)
            {
                CmbSupplier.SelectedGuid = CurDOVehicleExp.SupplierId;
            }
        }

        private void RefreshCategories()
        {
            if (!CmbCategory.Contains(CurDOVehicleExp.CategoryId))
            {
                CmbCategory.AddItem(CurDOVehicleExp.Category);
            }
            if (CmbCategory.SelectedGuid != CurDOVehicleExp.CategoryId)
            {
                CmbCategory.SelectedGuid = CurDOVehicleExp.CategoryId;
            }
        }
        /// <summary>
        /// Recurses through nested controls. Containers whose exact type is AppGroupBox or Panel
        /// stay enabled so their children can be set one by one. The excepted control and all its
        /// children are skipped.
        /// </summary>
        private void ToggleEnabledAll(ControlCollection controls, bool enable, Control exception)
        {
            foreach (Control control in controls)
            {
                if (control != exception)
                {
                    if (control.GetType() != typeof(AppGroupBox) && control.GetType() != typeof(Panel))
                    {
                        control.Enabled = enable;
                    }
                    if (control.Controls.Count > 0)
                    {
                        ToggleEnabledAll(control.Controls, enable, exception);
                    }
                }
            }
        }
        /// <summary>
        /// Runs after the debounce. If a part is selected and the quantity differs from the last
        /// one seen, the user may recompute the price as part price times quantity: 45 times 3
        /// gives 135, with tax recalculated.
        /// </summary>
        private void CheckIfPartValid(object state)
        {
            if (CurDOVehicleExp != null)
            {
                var doPart = CmbPart.SelectedValue as DOPart;

                if (doPart != null && doPart.PartId != Guid.Empty && PrevPartQty != CurRate.Value)
                {

                    if (ShowMessage("Confirm Action", "This will overwrite all other inventory purchase prices for the newly selected inventory based on the quantity." + Environment.NewLine + Environment.NewLine + "Do you wish to continue?.", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {

                        var env = GetBFEnvironment(CurrentUserContext);
                        CurrencyField.TaxStatusEnum = doPart.PurTaxStatusEnum;
                        CurrencyField.Value = doPart.PurAmount * CurRate.Value;
                        CurrencyField.TaxAmount = env.CalculateTax(CurrencyField.TaxStatusEnum, CurrencyField.Value, CurrencyField.TaxRate, CurrencyField.TaxAmount);
                    }
                }
                
            }
            // Updated even when the user declines, so the same quantity does not prompt again.
            PrevPartQty = CurRate.Value;
        }
        #endregion
    }
}
