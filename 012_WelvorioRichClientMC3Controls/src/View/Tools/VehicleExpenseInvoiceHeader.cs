/*
 * Edits the invoice-level fields of a recon expense invoice for its form. Initialize must run
 * before Bind or a currency change, because both read configGeneral for the base currency. Bind
 * reads from the first line, Fill writes to every line, and the form reads the currency and rate
 * through GetCurrencyId and GetFXRate. IsBinding suppresses the change handlers, so values set in
 * code raise no commands. Changing the currency or the rate raises
 * UserSelectedCurrencyFromSupplier, and choosing the add-new entry in the supplier list raises
 * CreateNewSupplier.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Tools
{
    /// <summary>
    /// The header of a recon expense invoice (VehicleExpenseInvoiceForm): the supplier, the invoice
    /// number and date, and the currency with its exchange rate. The invoice keeps no fields of its
    /// own, so the header shows those of its first line and writes the supplier, number and date
    /// to every line; the form applies the currency and rate to the lines itself.
    /// </summary>
    public class VehicleExpenseInvoiceHeader : AppViewBase
    {
        private AppGroupBox grpInvoice;
        private AppComboBox CmbSupplier;
        private AppTextBox TxtReference;
        private AppDateTimeBox DteInvoiceDate;
        private AppComboBox CmbCurrency;
        private AppDecimalBox FxRate;
        /// <summary>
        /// Holds the base currency id used for defaults and for enabling the rate; it is null until
        /// Initialize runs.
        /// </summary>
        private DOConfigGeneral configGeneral;

        public VehicleExpenseInvoiceHeader()
        {
            InitializeComponent();
        }

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            this.configGeneral = bfEnvironment.SelectConfigGeneral();
            this.CmbSupplier.SetItems(GetBFCompany(CurrentUserContext).SelectSuppliers(SalesStatus.Reconditioning, Guid.Empty, true));
            this.CmbCurrency.SetItems(bfEnvironment.SelectCurrencies(Guid.Empty, false));
        }

        /// <summary>Shows the supplier, number, date, currency and rate of the invoice's first line.</summary>
        public override void Bind(DOBase doBase)
        {
            DOVehicleExpInvoice invoice = doBase as DOVehicleExpInvoice;
            if (invoice == null)
                return;

            // The previous IsBinding value is saved and restored rather than cleared, so a Bind
            // inside an outer binding keeps the flag set.
            bool wasBinding = IsBinding;
            try
            {
                IsBinding = true;
                // An invoice with no lines shows an empty supplier and number, today's date, the
                // base currency and a disabled rate of 1.
                DOVehicleExp first = invoice.VehicleExpenses.Count > 0 ? (DOVehicleExp)invoice.VehicleExpenses[0] : null;

                Guid supplierId = first != null ? first.SupplierId : Guid.Empty;
                // A line's supplier that is missing from the list loaded in Initialize is added
                // from the line, so SelectedGuid can select it.
                if (supplierId != Guid.Empty && !this.CmbSupplier.Contains(supplierId) && first.Supplier != null)
                    this.CmbSupplier.AddItem(first.Supplier);
                this.CmbSupplier.SelectedGuid = supplierId;
                this.TxtReference.Value = first != null ? first.Reference : string.Empty;
                // DateTime.MinValue counts as an unset date and shows today.
                this.DteInvoiceDate.Value = first != null && first.ExpenseDate != DateTime.MinValue ? first.ExpenseDate : DateTime.Today;

                Guid currencyId = first != null && first.ExpenseCurrencyId != Guid.Empty ? first.ExpenseCurrencyId : this.configGeneral.BaseCurrencyId;
                this.CmbCurrency.SelectedGuid = currencyId;
                // A stored rate of 0 or below shows as 1.
                this.FxRate.Value = first != null && first.ExchangeRate > 0 ? first.ExchangeRate : 1;
                // The rate can be edited only for a currency other than the base one.
                this.FxRate.Enabled = currencyId != this.configGeneral.BaseCurrencyId;
            }
            finally
            {
                IsBinding = wasBinding;
            }
        }

        /// <summary>Writes the supplier, the invoice number and the invoice date to every line.</summary>
        public override void Fill(DOBase doBase)
        {
            DOVehicleExpInvoice invoice = doBase as DOVehicleExpInvoice;
            if (invoice == null)
                return;

            // Currency and rate are not written here. An invoice with no lines is left unchanged.
            foreach (DOVehicleExp vehicleExpense in invoice.VehicleExpenses)
            {
                vehicleExpense.SupplierId = this.CmbSupplier.SelectedGuid;
                // The supplier object is null when the selected value is not a DOContactBase.
                vehicleExpense.Supplier = this.CmbSupplier.SelectedValue as DOContactBase;
                vehicleExpense.Reference = this.TxtReference.Value;
                vehicleExpense.ExpenseDate = this.DteInvoiceDate.Value;
            }
        }

        /// <summary>The currency the invoice is in.</summary>
        public Guid GetCurrencyId()
        {
            return this.CmbCurrency.SelectedGuid;
        }

        /// <summary>The exchange rate of the invoice currency (1 for the base currency).</summary>
        public decimal GetFXRate()
        {
            return this.FxRate.Value;
        }

        private void CmbSupplier_AddNewSelected(object sender, EventArgs e)
        {
            OnCommandInvoked(this, new CommandEventArgs(VehicleExpenseInvoiceCommands.CreateNewSupplier));
        }

        private void CmbCurrency_ValueChanged(object sender, EventArgs e)
        {
            if (IsBinding)
                return;

            // A newly chosen currency brings its current rate; the base currency's rate is 1.
            Guid currencyId = this.CmbCurrency.SelectedGuid;
            // An unknown currency or a stored rate of 0 or below also gives 1; a currency with
            // rate 0.85 gives 0.85.
            DOCurrency currency = GetBFEnvironment(CurrentUserContext).SelectCurrency(currencyId);
            try
            {
                // IsBinding is set while the rate is written so FxRate_ValueChanged raises
                // nothing, leaving the single command after the finally block.
                IsBinding = true;
                this.FxRate.Value = currencyId == this.configGeneral.BaseCurrencyId || currency == null || currency.ExchangeRate <= 0 ? 1 : currency.ExchangeRate;
                this.FxRate.Enabled = currencyId != this.configGeneral.BaseCurrencyId;
            }
            finally
            {
                IsBinding = false;
            }
            OnCommandInvoked(this, new CommandEventArgs(VehicleExpenseInvoiceCommands.UserSelectedCurrencyFromSupplier));
        }

        private void FxRate_ValueChanged(object sender, EventArgs e)
        {
            // A rate typed by the user raises the same command as a currency change.
            if (!IsBinding)
                OnCommandInvoked(this, new CommandEventArgs(VehicleExpenseInvoiceCommands.UserSelectedCurrencyFromSupplier));
        }

        /// <summary>
        /// Lays out the five fields in one group box, with the rate shown to 6 decimal places and
        /// the supplier list offering an add-new entry.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpInvoice = new AppGroupBox();
            this.CmbSupplier = new AppComboBox();
            this.TxtReference = new AppTextBox();
            this.DteInvoiceDate = new AppDateTimeBox();
            this.CmbCurrency = new AppComboBox();
            this.FxRate = new AppDecimalBox();
            this.grpInvoice.SuspendLayout();
            this.SuspendLayout();
            //
            // grpInvoice
            //
            this.grpInvoice.Controls.Add(this.CmbSupplier);
            this.grpInvoice.Controls.Add(this.TxtReference);
            this.grpInvoice.Controls.Add(this.DteInvoiceDate);
            this.grpInvoice.Controls.Add(this.CmbCurrency);
            this.grpInvoice.Controls.Add(this.FxRate);
            this.grpInvoice.Dock = DockStyle.Fill;
            this.grpInvoice.Name = "grpInvoice";
            this.grpInvoice.Text = "Invoice Details";
            //
            // CmbSupplier
            //
            this.CmbSupplier.Caption = "Supplier";
            this.CmbSupplier.IncludeAddNew = true;
            this.CmbSupplier.Location = new System.Drawing.Point(20, 28);
            this.CmbSupplier.Name = "CmbSupplier";
            this.CmbSupplier.Size = new System.Drawing.Size(400, 24);
            this.CmbSupplier.TabIndex = 0;
            this.CmbSupplier.AddNewSelected += new EventHandler(this.CmbSupplier_AddNewSelected);
            //
            // TxtReference
            //
            this.TxtReference.Caption = "Invoice No";
            this.TxtReference.Location = new System.Drawing.Point(20, 58);
            this.TxtReference.Name = "TxtReference";
            this.TxtReference.Size = new System.Drawing.Size(400, 24);
            this.TxtReference.TabIndex = 1;
            //
            // DteInvoiceDate
            //
            this.DteInvoiceDate.Caption = "Invoice Date";
            this.DteInvoiceDate.Location = new System.Drawing.Point(20, 88);
            this.DteInvoiceDate.Name = "DteInvoiceDate";
            this.DteInvoiceDate.Size = new System.Drawing.Size(400, 24);
            this.DteInvoiceDate.TabIndex = 2;
            //
            // CmbCurrency
            //
            this.CmbCurrency.Caption = "Currency";
            this.CmbCurrency.Location = new System.Drawing.Point(480, 28);
            this.CmbCurrency.Name = "CmbCurrency";
            this.CmbCurrency.Size = new System.Drawing.Size(400, 24);
            this.CmbCurrency.TabIndex = 3;
            this.CmbCurrency.ValueChanged += new EventHandler(this.CmbCurrency_ValueChanged);
            //
            // FxRate
            //
            this.FxRate.Caption = "Rate";
            this.FxRate.Location = new System.Drawing.Point(480, 58);
            this.FxRate.Name = "FxRate";
            this.FxRate.Precision = 6;
            this.FxRate.Size = new System.Drawing.Size(400, 24);
            this.FxRate.TabIndex = 4;
            this.FxRate.ValueChanged += new EventHandler(this.FxRate_ValueChanged);
            //
            // VehicleExpenseInvoiceHeader
            //
            this.Controls.Add(this.grpInvoice);
            this.Name = "VehicleExpenseInvoiceHeader";
            this.Size = new System.Drawing.Size(1049, 198);
            this.grpInvoice.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
