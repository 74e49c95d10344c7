using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    /// <summary>
    /// Summary description for CurrencyExchangeRate.
    /// </summary>
    public class CurrencyExchangeRate : AppViewBase
    {
        private AppLabel appLabel1;
        private AppDecimalBox exchangeRate;
        private System.ComponentModel.IContainer components = null;
        private DOCurrency currentCurrency;

        /// <summary>
        /// Control for the creation of the exchange rate for our basic currency creation
        /// </summary>
        public CurrencyExchangeRate()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.appLabel1 = new AppLabel();
            this.exchangeRate = new AppDecimalBox();
            this.SuspendLayout();
            // 
            // appLabel1
            // 
            this.appLabel1.Location = new System.Drawing.Point(229, 3);
            this.appLabel1.Name = TextResources.GetString(TextStrings.ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_HDR_1);
            this.appLabel1.Size = new System.Drawing.Size(194, 24);
            this.appLabel1.TabIndex = 16;
            this.appLabel1.TabStop = false;
            // 
            // exchangeRate
            // 
            this.exchangeRate.Caption = TextResources.GetString(TextStrings.ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_HDR);
            this.exchangeRate.Location = new System.Drawing.Point(3, 3);
            this.exchangeRate.Name = TextResources.GetString(TextStrings.ID_IDD_CURRENCYEXCHANGERATE_CONTROL_GLOBAL_CODE_CURRCEXCHANGERATE_LABEL);
            this.exchangeRate.Precision = 6;
            this.exchangeRate.Size = new System.Drawing.Size(220, 24);
            this.exchangeRate.TabIndex = 17;
            // 
            // CurrencyExchangeRate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.exchangeRate);
            this.Controls.Add(this.appLabel1);
            this.Name = TextResources.GetString(TextStrings.ID_MC3_CONTROLS_CURRENCYEXCHANGERATE);
            this.Size = new System.Drawing.Size(560, 30);
            this.Controls.SetChildIndex(this.appLabel1, 0);
            this.Controls.SetChildIndex(this.exchangeRate, 0);
            this.ResumeLayout(false);
        }

        #endregion

        #region " Properties "

        public DOCurrency CurrentCurrency
        {
            get
            {
                return currentCurrency;
            }
            set
            {
                this.currentCurrency = value;
            }
        }

        /// <summary>
        /// Sets the box directly without touching CurrentCurrency, so the bound currency and the
        /// shown rate can differ after this call.
        /// </summary>
        public void PopulateExchangeRate(decimal exchangeRate)
        {
            this.exchangeRate.Value = exchangeRate;
        }
        #endregion

        #region " Functions "
        /// <summary>
        /// Bind the inbound object to the data on the 
        /// retrieved data objects
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            // Any object that is not a DOCurrency leaves the control unchanged, including the
            // caption and the remembered currency.
            DOCurrency qc = doBase as DOCurrency;

            if (qc != null)
            {
                // The currency is kept so callers can read back which record this rate line
                // belongs to.
                this.CurrentCurrency = qc;
                // The base currency is read fresh on each bind, so a changed base currency shows
                // up the next time a record is bound.
                DOConfigGeneral doConfigGeneral = GetBFEnvironment(this.CurrentUserContext).SelectConfigGeneral();

                exchangeRate.Value = qc.ExchangeRate;
                // The caption names the base currency, so the rate reads as units of this currency
                // against that base.
                exchangeRate.Caption = string.Format(EnterpriseConstants.SERIALID_BaseCurrency, doConfigGeneral.BaseCurrency.Name);
                appLabel1.Caption = qc.Name;
            }
        }

        /// <summary>
        /// Fill the data objects from the data in the form
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOCurrency doc = doBase as DOCurrency;
            if (doc != null)
            {
                // Only the rate is written back; the name and other currency fields stay as they
                // were on the object.
                doc.ExchangeRate = (exchangeRate.Value);
            }
        }
        #endregion

    }
}
