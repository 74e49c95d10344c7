using System;
using System.ComponentModel;
using System.Windows.Forms;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>
    /// Text box that keeps an amount, currency, tax status and tax rate behind a formatted display
    /// string; the setters below store the value and then rebuild the display, so the shown text
    /// always follows the stored fields rather than the other way round.
    /// </summary>
    public class AppCurrencyTaxBox : AppTextBox
    {
        public event DecimalEventHandler TaxRateChanged;

        private BFEnvironment bfEnvironment;
        private bool isInitializingDisplay = false;
        private decimal tempValue;
        private decimal tempTaxAmount;
        private Guid tempCurrencyId;
        private DOCurrency tempCurrency;
        private TaxStatusEnum tempTaxStatusEnum;
        private decimal tempTaxRate;
        private Guid tempPrevCurrencyId;
        private DOCurrency tempPrevCurrency;
        private int precision = 2;
        private bool lockCurrency;
        private bool enableNonNumericAmount;

        public AppCurrencyTaxBox()
        {
            this.Precision = 2;
            this.SetCommand(ClientImages.IconCurrencyDetail);
            Command1Invoked += new EventHandler(this.OnCurrencyDetailClicked);
        }

        protected BFEnvironment CurrentBFEnvironment
        {
            get
            {
                if (this.bfEnvironment == null)
                {
                    this.bfEnvironment = new BFEnvironment(this.CurrentUserContext);
                }

                return this.bfEnvironment;
            }
        }

        /// <summary>Gets or sets a value indicating whether this instance is initializing display.</summary>
        private bool IsInitializingDisplay
        {
            get
            {
                return this.isInitializingDisplay;
            }

            set
            {
                this.isInitializingDisplay = value;
            }
        }

        /// <summary>Gets or sets the value.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public decimal Value
        {
            get
            {
                return this.tempValue;
            }

            set
            {
                // Rounds with the current Precision, so changing Precision later does not re-round
                // a value already stored; with Precision 2, 12.345 becomes 12.35 and -12.345
                // becomes -12.35.
                this.tempValue = decimal.Round(value, this.Precision, MidpointRounding.AwayFromZero);

                // re-initialize display
                this.InitializeDisplay();
            }
        }

        /// <summary>Gets or sets the value.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public decimal TaxAmount
        {
            get
            {
                return this.tempTaxAmount;
            }

            set
            {
                this.tempTaxAmount = value;

                // re-initialize display
                this.InitializeDisplay();
            }
        }

        /// <summary>Gets or sets the value.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Guid CurrencyId
        {
            get
            {
                return this.tempCurrencyId;
            }

            set
            {
                // Looks the currency up by id through the business environment; an id that
                // resolves to no currency leaves the current currency unchanged.
                this.SetCurrency(null, value);

                // re-initialize display
                this.InitializeDisplay();
            }
        }

        /// <summary>Gets or sets the value.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DOCurrency Currency
        {
            get
            {
                return this.tempCurrency;
            }

            set
            {
                this.SetCurrency(value, Guid.Empty);

                // re-initialize display
                this.InitializeDisplay();
            }
        }

        /// <summary>Gets or sets the tax status enum.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public TaxStatusEnum TaxStatusEnum
        {
            get
            {
                return this.tempTaxStatusEnum;
            }

            set
            {
                this.tempTaxStatusEnum = value;

                // re-initialize display
                this.InitializeDisplay();
            }
        }

        /// <summary>Gets or sets the tax rate.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public decimal TaxRate
        {
            get
            {
                return this.tempTaxRate;
            }

            set
            {
                this.tempTaxRate = value;

                // re-initialize display
                this.InitializeDisplay();
                // The event fires after the display is rebuilt, and fires on every assignment even
                // when the rate is unchanged.
                this.OnTaxRateChanged(this, new DecimalEventArgs(value));
            }
        }

        /// <summary>Gets or sets the previous currency id.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Guid PrevCurrencyId
        {
            get
            {
                return this.tempPrevCurrencyId;
            }

            set
            {
                this.tempPrevCurrencyId = value;
            }
        }

        /// <summary>Gets or sets the previous currency.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public DOCurrency PrevCurrency
        {
            get
            {
                return this.tempPrevCurrency;
            }

            set
            {
                this.tempPrevCurrency = value;
            }
        }

        /// <summary>Gets or sets the digit precision when rounding.</summary>
        [Browsable(true)]
        [DefaultValue(2)]
        [Category("Application")]
        [Description("Gets or sets a value indicating the precision of the decimal value.")]
        public int Precision
        {
            get
            {
                return this.precision;
            }

            set
            {
                this.precision = value;
            }
        }

        /// <summary>Gets or sets a value indicating whether the currency is locked.</summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Gets or sets a value indicating whether the currency is locked.")]
        public bool LockCurrency
        {
            get
            {
                return this.lockCurrency;
            }

            set
            {
                this.lockCurrency = value;
            }
        }

        /// <summary>Gets or sets a value indicating whether [enable non numeric amount].</summary>
        /// <value>
        /// <c>true</c> if [enable non numeric amount]; otherwise, <c>false</c>.</value>
        [Browsable(true)]
        [DefaultValue(false)]
        [Category("Application")]
        [Description("Gets or sets a value indicating whether non-numeric amounts are enabled.")]
        public bool EnableNonNumericAmount
        {
            get
            {
                return this.enableNonNumericAmount;
            }

            set
            {
                this.enableNonNumericAmount = value;
            }
        }

        /// <summary>Initializes the control.</summary>
        /// <param name="userContext">Thes user context.</param>
        public virtual void Initialize(ApplicationUserContext userContext)
        {
            // Set first, because CurrentBFEnvironment is created lazily from this context and
            // reused afterwards; an environment built before this call keeps whatever context was
            // current then.
            this.CurrentUserContext = userContext;

            // initialize
            this.tempValue = default(decimal);
            this.tempTaxAmount = default(decimal);
            this.tempCurrencyId = Guid.Empty;
            this.tempCurrency = null;
            this.tempTaxStatusEnum = default(TaxStatusEnum);
            this.tempPrevCurrencyId = Guid.Empty;
            // TaxRate is not reset here, so a rate from an earlier use carries over.
            this.tempPrevCurrency = null;
        }

        /// <summary>Raises the text box enter event.</summary>
        protected override void OnTextBoxEnter(object sender, EventArgs e)
        {
            this.InitializeEdit();
            base.OnTextBoxEnter(sender, e);
        }

        /// <summary>Performs currency tax validation.</summary>
        protected override void OnTextBoxValidating(CancelEventArgs e)
        {
            // The typed text is parsed back into currency, tax status and amount, then reformatted
            // for display; validation is never cancelled here. Mono validates every nested control when
            // a form closes, so a box its view never initialized (no user context) is passed over, as
            // InitializeEdit passes it over.
            if (this.CurrentUserContext == null)
            {
                return;
            }

            this.ParseCurrencyTax(base.Value);

            // re-initialize display
            this.InitializeDisplay();
        }

        /// <summary>Raises the value changed event.</summary>
        protected override void OnValueChanged(object sender, EventArgs e)
        {
            // since the control's already updated parent, don't raise the control value changed event
        }

        /// <summary>Processes the command keys.</summary>
        /// <param name="msg">The message.</param>
        /// <param name="keyData">The key data.</param>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // if the enter key is hit and the control is focused, we set focus to next control
            if (msg.WParam.ToInt32() == (int)Keys.Enter && this.FocusedTextBox())
            {
                // Enter moves focus on instead of reaching the text box, which also leaves the box
                // and triggers the parse on validation.
                this.SetFocusAction1();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Raises the tax rate changed event.</summary>
        protected void OnTaxRateChanged(object sender, DecimalEventArgs e)
        {
            if (this.TaxRateChanged != null)
            {
                this.TaxRateChanged(sender, e);
            }
        }

        private void SetCurrency(DOCurrency currency, Guid currencyId)
        {
            // only update if there's no currency yet or the currency is not locked
            if (this.Currency == null || (this.LockCurrency == false))
            {
                if (currency == null)
                {
                    currency = this.CurrentBFEnvironment.SelectCurrency(currencyId);
                }

                if (currency != null)
                {
                    // On the first assignment the previous currency equals the new one, so
                    // PrevCurrency is never null once a currency has been set.
                    if (this.tempCurrency == null)
                    {
                        this.tempPrevCurrency = currency;
                        this.tempPrevCurrencyId = currency.Id;
                    }
                    else
                    {
                        this.tempPrevCurrency = this.tempCurrency;
                        this.tempPrevCurrencyId = this.tempCurrencyId;
                    }

                    this.tempCurrency = currency;
                    this.tempCurrencyId = currency.Id;
                }
            }
        }

        private void InitializeDisplay()
        {
            // Skipped while ParseCurrencyTax assigns several properties in a row, so the display
            // is built once from the final values instead of from half-updated ones.
            if (this.IsInitializingDisplay == false)
            {
                // set display
                base.Value = this.CurrentBFEnvironment.GetCurrencyTaxDisplay(this.Currency, this.TaxStatusEnum, this.Value, this.Precision);

                // raise control value changed evnet
                base.OnValueChanged(this, new EventArgs());
            }
        }

        private void InitializeEdit()
        {
            // Without a user context the business environment cannot be built, so the edit text is
            // left as it is.
            if (this.CurrentUserContext != null)
            {
                base.Value = this.CurrentBFEnvironment.GetCurrencyTaxEdit(this.Currency, this.TaxStatusEnum, this.Value, this.Precision);
            }
        }

        /// <summary>Parses the currency tax.</summary>
        /// <param name="input">The input.</param>
        public void ParseCurrencyTax(string input)
        {
            try
            {
                // Must stay set until the finally block; each property assignment below would
                // otherwise reformat the text and raise the value changed event.
                this.IsInitializingDisplay = true; // prevent re-initializing the display while the values are being set
                DOCurrency parsedCurrency;
                TaxStatusEnum parsedTaxStatusEnum;
                decimal parsedValue;
                this.CurrentBFEnvironment.ParseCurrencyTax(input, this.EnableNonNumericAmount, this.Currency, this.TaxStatusEnum, out parsedCurrency, out parsedTaxStatusEnum, out parsedValue);

                // only calculate if the values have changed
                if ((this.TaxStatusEnum != parsedTaxStatusEnum) || (this.Value != parsedValue))
                {
                    // Exempt and recording statuses leave the tax amount untouched rather than
                    // recalculating it.
                    if ((parsedTaxStatusEnum != TaxStatusEnum.Exempt) && (parsedTaxStatusEnum != TaxStatusEnum.RECORDING))
                    {
                        this.TaxAmount = this.CurrentBFEnvironment.CalculateTax(parsedTaxStatusEnum, parsedValue, this.TaxRate, this.TaxAmount);
                    }
                }

                // Currency is assigned first because InitializeDisplay, called through the
                // setters, formats with the current currency; the display is suppressed here
                // anyway until the caller rebuilds it.
                this.Currency = parsedCurrency;
                this.TaxStatusEnum = parsedTaxStatusEnum;
                this.Value = parsedValue;
            }
            finally
            {
                this.IsInitializingDisplay = false;
            }
        }

        private void OnCurrencyDetailClicked(object sender, EventArgs e)
        {
            using (CurrencyTaxDialog detail = new CurrencyTaxDialog(this.CurrentUserContext, this))
            {
                detail.ShowDialog(this);
            }
        }

        /// <summary>Fires an update to the value being displayed.</summary>
        protected override void UpdateDisplay()
        {
            // A zero amount counts as empty only when the tax status is none of the three Canadian
            // statuses, so a zero amount with one of those still shows the non-empty color.
            bool emptyControl = (this.Value == decimal.Zero) && (this.TaxStatusEnum != TaxStatusEnum.CANADIAN_GST_17) && (this.TaxStatusEnum != TaxStatusEnum.CANADIAN_HST_15) && !(this.TaxStatusEnum == TaxStatusEnum.CANADIAN_PST_7);

            // update back color
            this.BackColor = this.GetColor(emptyControl);
        }
    }
}
