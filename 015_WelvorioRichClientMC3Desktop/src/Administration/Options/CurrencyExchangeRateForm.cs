/*
 * Shows one CurrencyExchangeRate row per currency that SelectCurrenciesAdmin returns, stacked in a
 * scrolling panel, so an administrator can edit exchange rates. The rows in
 * panelCurrencies.Controls are the only state the methods share. LoadCurrencies fills that list,
 * buttonRetrieveRates_Click pushes fetched rates into matching rows, and Persist writes every row
 * back. Both loops skip any control that is not a row.
 */
using System;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessFacade;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using System.ComponentModel;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
    public class CurrencyExchangeRateForm : AppFormBase
    {
        IContainer components;
        Panel panelButtons;
        AppButton buttonCancel;
        AppButton buttonOk;
        Panel panelCurrencies;
        AppButton buttonRetrieveRates;
        Panel panelCurrencyGroup;
        GroupBox groupBoxCurrencies;

        /// <summary>
        /// Builds the layout only: no user context is set and no rows are loaded.
        /// </summary>
        public CurrencyExchangeRateForm() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent must run before LoadCurrencies, because the rows are added to
        /// panelCurrencies, which it creates.
        /// </summary>
        public CurrencyExchangeRateForm(ApplicationUserContext userContext) : base(userContext, null)
        {
            this.InitializeComponent();
            InitializeComponentApp();
            LoadCurrencies();
        }

        /// <summary>
        /// Ignores both data object arguments. Each row's own CurrentCurrency is passed to Fill and
        /// then saved on its own. An empty panel saves nothing.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            foreach (Control control in this.panelCurrencies.Controls)
            {
                CurrencyExchangeRate currencyExchangeRate = control as CurrencyExchangeRate;
                if (currencyExchangeRate != null)
                {
                    currencyExchangeRate.Fill(currencyExchangeRate.CurrentCurrency);
                    bfEnvironment.SaveCurrency(null, currencyExchangeRate.CurrentCurrency);
                }
            }
        }

        /// <summary>
        /// WinForms docks the control at the back of the z-order first. BringToFront therefore
        /// makes each new Top-docked row settle below the earlier ones, so the rows appear in query
        /// order.
        /// </summary>
        private void LoadCurrencies()
        {
            foreach (DOCurrency dOCurrency in base.GetBFEnvironment(CurrentUserContext).SelectCurrenciesAdmin())
            {
                CurrencyExchangeRate currencyExchangeRate = new CurrencyExchangeRate();
                currencyExchangeRate.CurrentUserContext = base.CurrentUserContext;
                currencyExchangeRate.Bind(dOCurrency);
                this.panelCurrencies.Controls.Add(currencyExchangeRate);
                currencyExchangeRate.Dock = DockStyle.Top;
                currencyExchangeRate.BringToFront();
            }
            // Runs once every row is bound, so the binding done during loading is not left counted
            // as a change.
            ResetFormChangedStatus();
        }

        private void buttonRetrieveRates_Click(object sender, EventArgs e)
        {
            // The fetched rates only change the rows on screen; nothing is saved until Persist
            // runs.
            DOBaseCollection retrieveExchangeRates = base.GetBFEnvironment(CurrentUserContext).RetrieveExchangeRates();
            ApplyExchangeRates(retrieveExchangeRates);
        }

        /// <summary>
        /// Matches rows by CurrencyId. With fetched ids 1 and 3 and rows 1, 2 and 3, row 2 keeps
        /// its current rate.
        /// </summary>
        private void ApplyExchangeRates(DOBaseCollection exchangeRates)
        {
            foreach (Control control in this.panelCurrencies.Controls)
            {
                CurrencyExchangeRate currencyExchangeRate = control as CurrencyExchangeRate;
                if (currencyExchangeRate != null)
                {
                    DOCurrency dOCurrency = (DOCurrency)exchangeRates.Get(currencyExchangeRate.CurrentCurrency.CurrencyId);
                    if (dOCurrency != null)
                    {
                        currencyExchangeRate.PopulateExchangeRate(dOCurrency.ExchangeRate);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The buttons panel is docked to the bottom and the currency group to the top (355 high).
        /// The retrieve button sits at y 364, between them. Setting the minimum and maximum size to
        /// the same value fixes the form at 420 by 540.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelButtons = new Panel();
            this.buttonCancel = new AppButton();
            this.buttonOk = new AppButton();
            this.panelCurrencies = new Panel();
            this.buttonRetrieveRates = new AppButton();
            this.panelCurrencyGroup = new Panel();
            this.groupBoxCurrencies = new GroupBox();
            this.panelButtons.SuspendLayout();
            this.panelCurrencyGroup.SuspendLayout();
            this.groupBoxCurrencies.SuspendLayout();
            base.SuspendLayout();
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(3, 468);
            this.panelButtons.Name = abw.ado.Dy();
            this.panelButtons.Size = new System.Drawing.Size(398, 31);
            this.panelButtons.TabIndex = 6;
            this.buttonCancel.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.buttonCancel.Caption = abw.ado.fi();
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(306, 3);
            this.buttonCancel.Name = abw.ado.fJ();
            this.buttonCancel.Size = new System.Drawing.Size(80, 24);
            this.buttonCancel.TabIndex = 7;
            this.buttonOk.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.buttonOk.Caption = abw.ado.fj();
            this.buttonOk.DialogResult = DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(220, 3);
            this.buttonOk.Name = abw.ado.fK();
            this.buttonOk.Size = new System.Drawing.Size(80, 24);
            this.buttonOk.TabIndex = 6;
            this.panelCurrencies.AutoScroll = true;
            this.panelCurrencies.BackColor = System.Drawing.Color.White;
            this.panelCurrencies.Dock = DockStyle.Fill;
            this.panelCurrencies.Location = new System.Drawing.Point(3, 18);
            this.panelCurrencies.Name = abw.ado.tC();
            this.panelCurrencies.Size = new System.Drawing.Size(386, 328);
            this.panelCurrencies.TabIndex = 7;
            this.buttonRetrieveRates.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.buttonRetrieveRates.Caption = abw.ado.tc();
            this.buttonRetrieveRates.Location = new System.Drawing.Point(90, 364);
            this.buttonRetrieveRates.Name = abw.ado.tD();
            this.buttonRetrieveRates.Size = new System.Drawing.Size(224, 24);
            this.buttonRetrieveRates.TabIndex = 8;
            this.buttonRetrieveRates.Click += new System.EventHandler(buttonRetrieveRates_Click);
            this.panelCurrencyGroup.Controls.Add(this.groupBoxCurrencies);
            this.panelCurrencyGroup.Dock = DockStyle.Top;
            this.panelCurrencyGroup.Location = new System.Drawing.Point(3, 3);
            this.panelCurrencyGroup.Name = abw.ado.td();
            this.panelCurrencyGroup.Padding = new Padding(3);
            this.panelCurrencyGroup.Size = new System.Drawing.Size(398, 355);
            this.panelCurrencyGroup.TabIndex = 9;
            this.groupBoxCurrencies.Controls.Add(this.panelCurrencies);
            this.groupBoxCurrencies.Dock = DockStyle.Fill;
            this.groupBoxCurrencies.Location = new System.Drawing.Point(3, 3);
            this.groupBoxCurrencies.Name = abw.ado.tE();
            this.groupBoxCurrencies.Size = new System.Drawing.Size(392, 349);
            this.groupBoxCurrencies.TabIndex = 1;
            this.groupBoxCurrencies.TabStop = false;
            this.groupBoxCurrencies.Text = abw.ado.te();
            base.AcceptButton = this.buttonOk;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(404, 502);
            base.Controls.Add(this.panelCurrencyGroup);
            base.Controls.Add(this.buttonRetrieveRates);
            base.Controls.Add(this.panelButtons);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(420, 540);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(420, 540);
            this.Name = abw.ado.tF();
            this.Padding = new Padding(3);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = abw.ado.te();
            this.panelButtons.ResumeLayout(false);
            this.panelCurrencyGroup.ResumeLayout(false);
            this.groupBoxCurrencies.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
