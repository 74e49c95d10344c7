/*
 * Shows a contact's finance record as a set of payment-terms drop-downs and converts between those
 * selections and the record's sale money-out flags. Bind fills each drop-down from a lookup
 * collection and then picks a member from the flags. Fill reads the picked members back into the
 * same flags. Both methods share the member codes 10, 20 and 30, so a change to one mapping must
 * be mirrored in the other for a Bind followed by a Fill to return the flags unchanged.
 */
#region Imports

using System;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	/// <summary>
	/// A view for displaying and editing information about a contact's finance preferences.
	/// </summary>
	public class ContactExtensionFinanceAdmin : AppViewBase
	{
		#region Class Data Members

		#region Constants

		#endregion

		#region Private Variables

        private System.Windows.Forms.Panel _panel;
        private AppGroupBox _groupBoxMethodOfPayment;
        /// <summary>
        /// After Bind, the charge, check, cash and card terms drop-downs offer only members 10 and
        /// 30, and each is tied to one "required" flag.
        /// </summary>
        private AppComboBox _comboBoxChargeTerms;
        private AppComboBox _comboBoxCheckTerms;
        private AppComboBox _comboBoxCashTerms;
        /// <summary>
        /// The e-payment terms and options drop-downs get the unfiltered lookup list, so they also
        /// offer member 20, which maps to a second flag.
        /// </summary>
        private AppComboBox _comboBoxEPaymentTerms;
        private AppComboBox _comboBoxEPaymentOptions;
        private AppDecimalBox _decimalTotalArCreditLimit;
        private AppDecimalBox _decimalCurrentArCreditLimit;
        private AppDecimalBox _decimalTotalArBalance;
        private AppDecimalBox _decimalCurrentArBalance;
        private AppComboBox _comboBoxCardTerms;
        /// <summary>
        /// Component container that Dispose releases when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
        public ContactExtensionFinanceAdmin() : base()
		{
			// This call is required by the Windows.Forms Designer.
            InitializeComponent();
		}

		#endregion

		#region IDisposable methods

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
            // Owned components are released only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
			{
                components.Dispose();
			}
            // Base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this._panel = new System.Windows.Forms.Panel();
            this._groupBoxMethodOfPayment = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this._comboBoxEPaymentTerms = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._comboBoxEPaymentOptions = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._comboBoxCheckTerms = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._comboBoxCashTerms = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._comboBoxChargeTerms = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._decimalTotalArCreditLimit = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this._decimalCurrentArCreditLimit = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this._decimalTotalArBalance = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this._decimalCurrentArBalance = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this._comboBoxCardTerms = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this._panel.SuspendLayout();
            this._groupBoxMethodOfPayment.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel
            // 
            this._panel.Controls.Add(this._groupBoxMethodOfPayment);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Location = new System.Drawing.Point(0, 0);
            this._panel.Name = "_panel";
            this._panel.Size = new System.Drawing.Size(460, 371);
            this._panel.TabIndex = 0;
            // 
            // _groupBoxMethodOfPayment
            // 
            this._groupBoxMethodOfPayment.Controls.Add(this._comboBoxCardTerms);
            this._groupBoxMethodOfPayment.Controls.Add(this._comboBoxEPaymentTerms);
            this._groupBoxMethodOfPayment.Controls.Add(this._comboBoxEPaymentOptions);
            this._groupBoxMethodOfPayment.Controls.Add(this._comboBoxCheckTerms);
            this._groupBoxMethodOfPayment.Controls.Add(this._comboBoxCashTerms);
            this._groupBoxMethodOfPayment.Controls.Add(this._comboBoxChargeTerms);
            this._groupBoxMethodOfPayment.Dock = System.Windows.Forms.DockStyle.Top;
            this._groupBoxMethodOfPayment.Location = new System.Drawing.Point(0, 0);
            this._groupBoxMethodOfPayment.Name = "_groupBoxMethodOfPayment";
            this._groupBoxMethodOfPayment.Size = new System.Drawing.Size(460, 194);
            this._groupBoxMethodOfPayment.TabIndex = 0;
            this._groupBoxMethodOfPayment.TabStop = false;
            this._groupBoxMethodOfPayment.Text = "Methods of Payment";
            // 
            // _comboBoxEPaymentTerms
            // 
            this._comboBoxEPaymentTerms.Caption = "E-Payment Terms:";
            this._comboBoxEPaymentTerms.DropDownWidth = 168;
            this._comboBoxEPaymentTerms.Location = new System.Drawing.Point(20, 167);
            this._comboBoxEPaymentTerms.Name = "_comboBoxEPaymentTerms";
            this._comboBoxEPaymentTerms.Size = new System.Drawing.Size(308, 22);
            this._comboBoxEPaymentTerms.TabIndex = 4;

            // 
            // _comboBoxEPaymentOptions
            // 
            this._comboBoxEPaymentOptions.Caption = "E-Payment Options:";
            this._comboBoxEPaymentOptions.DropDownWidth = 168;
            this._comboBoxEPaymentOptions.Location = new System.Drawing.Point(20, 139);
            this._comboBoxEPaymentOptions.Name = "_comboBoxEPaymentOptions";
            this._comboBoxEPaymentOptions.Size = new System.Drawing.Size(308, 22);
            this._comboBoxEPaymentOptions.TabIndex = 3;
            
            // 
            // _comboBoxCheckTerms
            // 
            this._comboBoxCheckTerms.Caption = "Check Terms:";
            this._comboBoxCheckTerms.DropDownWidth = 168;
            this._comboBoxCheckTerms.Location = new System.Drawing.Point(20, 112);
            this._comboBoxCheckTerms.Name = "_comboBoxCheckTerms";
            this._comboBoxCheckTerms.Size = new System.Drawing.Size(308, 22);
            this._comboBoxCheckTerms.TabIndex = 2;

            // 
            // _comboBoxCashTerms
            // 
            this._comboBoxCashTerms.Caption = "Cash Terms:";
            this._comboBoxCashTerms.DropDownWidth = 168;
            this._comboBoxCashTerms.Location = new System.Drawing.Point(20, 84);
            this._comboBoxCashTerms.Name = "_comboBoxCashTerms";
            this._comboBoxCashTerms.Size = new System.Drawing.Size(308, 22);
            this._comboBoxCashTerms.TabIndex = 1;
            
            // 
            // _comboBoxChargeTerms
            // 
            this._comboBoxChargeTerms.Caption = "Charge Terms:";
            this._comboBoxChargeTerms.DropDownWidth = 168;
            this._comboBoxChargeTerms.Location = new System.Drawing.Point(20, 28);
            this._comboBoxChargeTerms.Name = "_comboBoxChargeTerms";
            this._comboBoxChargeTerms.Size = new System.Drawing.Size(308, 22);
            this._comboBoxChargeTerms.TabIndex = 0;
            
            // 
            // _decimalTotalArCreditLimit
            // 
            this._decimalTotalArCreditLimit.BlankValue = 0;
            this._decimalTotalArCreditLimit.Caption = "Total A/R Credit Limit:";
            this._decimalTotalArCreditLimit.CaptionWidth = 120;
            this._decimalTotalArCreditLimit.Location = new System.Drawing.Point(20, 28);
            this._decimalTotalArCreditLimit.Name = "_decimalTotalArCreditLimit";
            this._decimalTotalArCreditLimit.Size = new System.Drawing.Size(206, 22);
            this._decimalTotalArCreditLimit.TabIndex = 0;
            this._decimalTotalArCreditLimit.TextBoxHeight = 20;
            // 
            // _decimalCurrentArCreditLimit
            // 
            this._decimalCurrentArCreditLimit.BlankValue = 0;
            this._decimalCurrentArCreditLimit.Caption = "Current A/R Credit Limit:";
            this._decimalCurrentArCreditLimit.CaptionWidth = 120;
            this._decimalCurrentArCreditLimit.Location = new System.Drawing.Point(20, 56);
            this._decimalCurrentArCreditLimit.Name = "_decimalCurrentArCreditLimit";
            this._decimalCurrentArCreditLimit.Size = new System.Drawing.Size(206, 22);
            this._decimalCurrentArCreditLimit.TabIndex = 2;
            this._decimalCurrentArCreditLimit.TextBoxHeight = 20;
            // 
            // _decimalTotalArBalance
            // 
            this._decimalTotalArBalance.BlankValue = 0;
            this._decimalTotalArBalance.Caption = "Total A/R Balance:";
            this._decimalTotalArBalance.CaptionWidth = 120;
            this._decimalTotalArBalance.Location = new System.Drawing.Point(20, 28);
            this._decimalTotalArBalance.Name = "_decimalTotalArBalance";
            this._decimalTotalArBalance.Size = new System.Drawing.Size(282, 22);
            this._decimalTotalArBalance.TabIndex = 0;
            this._decimalTotalArBalance.TextBoxHeight = 20;
            // 
            // _decimalCurrentArBalance
            // 
            this._decimalCurrentArBalance.BlankValue = 0;
            this._decimalCurrentArBalance.Caption = "Current A/R Balance:";
            this._decimalCurrentArBalance.CaptionWidth = 120;
            this._decimalCurrentArBalance.Location = new System.Drawing.Point(20, 56);
            this._decimalCurrentArBalance.Name = "_decimalCurrentArBalance";
            this._decimalCurrentArBalance.Size = new System.Drawing.Size(180, 22);
            this._decimalCurrentArBalance.TabIndex = 2;
            this._decimalCurrentArBalance.TextBoxHeight = 20;

            // 
            // _comboBoxCardTerms
            // 
            this._comboBoxCardTerms.Caption = "Card Terms:";
            this._comboBoxCardTerms.DropDownWidth = 168;
            this._comboBoxCardTerms.Location = new System.Drawing.Point(20, 56);
            this._comboBoxCardTerms.Name = "_comboBoxCardTerms";
            this._comboBoxCardTerms.Size = new System.Drawing.Size(308, 22);
            this._comboBoxCardTerms.TabIndex = 1;
            // 
            // ContactExtensionFinanceAdmin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this._panel);
            this.Name = "ContactExtensionFinanceAdmin";
            this.Size = new System.Drawing.Size(460, 371);
            this.ValidationStatus = Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.None;
            this._panel.ResumeLayout(false);
            this._groupBoxMethodOfPayment.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Methods

		#region Base class overrides

		/// <summary>
		/// Binds the specified <see cref="DOBase"/> object to this instance.
		/// </summary>
		/// <param name="doBase">The <see cref="DOBase"/> object to bind to this instance.</param>
        public override void Bind(DOBase doBase)
        {
            // Any other data object type, or null, is ignored and leaves the drop-downs as they
            // were.
            if (doBase is DOContactExtFin contactExtFin)
            {
                // The environment comes from the current user's context. Each SetItems call below
                // queries the lookup collection again instead of reusing one result.
                BFEnvironment environment = this.GetBFEnvironment(this.CurrentUserContext);

                //Methods Of Payment
                this._comboBoxChargeTerms.SetItems(
                    environment.SelectLookupInternalCollection(
                        LookupInternalCollection.LogisticRequisitionStatus, Guid.Empty, false).GetItems(
                            delegate (DOLookupInternal delegateParameter) { return delegateParameter.Member == 10 || delegateParameter.Member == 30; }));

                // Same filter as the charge terms: only entries whose Member is 10 or 30 are kept,
                // so the two values set below are the only ones offered.
                this._comboBoxCashTerms.SetItems(
                        environment.SelectLookupInternalCollection(
                            LookupInternalCollection.LogisticRequisitionStatus, Guid.Empty, false).GetItems(
                                delegate (DOLookupInternal delegateParameter) { return delegateParameter.Member == 10 || delegateParameter.Member == 30; }));
                
                this._comboBoxCheckTerms.SetItems(
                    environment.SelectLookupInternalCollection(
                        LookupInternalCollection.LogisticRequisitionStatus, Guid.Empty, false).GetItems(
                            delegate (DOLookupInternal delegateParameter) { return delegateParameter.Member == 10 || delegateParameter.Member == 30; }));

                // Unfiltered, so every entry of the collection is offered, including member 20,
                // which Fill reads as the bank option.
                this._comboBoxEPaymentOptions.SetItems(
                    environment.SelectLookupInternalCollection(
                        LookupInternalCollection.LogisticRequisitionStatus, Guid.Empty, false));

                this._comboBoxEPaymentTerms.SetItems(
                    environment.SelectLookupInternalCollection(
                        LookupInternalCollection.LogisticRequisitionStatus, Guid.Empty, false));

                this._comboBoxCardTerms.SetItems(
                    environment.SelectLookupInternalCollection(
                        LookupInternalCollection.LogisticRequisitionStatus, Guid.Empty, false).GetItems(
                            delegate (DOLookupInternal delegateParameter) { return delegateParameter.Member == 10 || delegateParameter.Member == 30; }));

                // A set flag selects 30 and a clear one selects 10. For example, ChargeRequired
                // true shows member 30, and Fill turns 30 back into true.
                if (contactExtFin.GetSaleMoneyOutMode(SaleMoneyOutMode.ChargeRequired))
                {
                    this._comboBoxChargeTerms.SelectedMember = 30;
                }
                else
                {
                    this._comboBoxChargeTerms.SelectedMember = 10;
                }

                if (contactExtFin.GetSaleMoneyOutMode(SaleMoneyOutMode.CashRequired))
                {
                    this._comboBoxCashTerms.SelectedMember = 30;
                }
                else
                {
                    this._comboBoxCashTerms.SelectedMember = 10;
                }

                if (contactExtFin.GetSaleMoneyOutMode(SaleMoneyOutMode.CheckRequired))
                {
                    this._comboBoxCheckTerms.SelectedMember = 30;
                }
                else
                {
                    this._comboBoxCheckTerms.SelectedMember = 10;
                }

                // Card is tested before bank. If both flags are set, the drop-down shows 30, and a
                // later Fill leaves only EPaymentCard set.
                if (contactExtFin.GetSaleMoneyOutMode(SaleMoneyOutMode.EPaymentCard))
                {
                    this._comboBoxEPaymentOptions.SelectedMember = 30;
                }
                else if (contactExtFin.GetSaleMoneyOutMode(SaleMoneyOutMode.EPaymentBank))
                {
                    this._comboBoxEPaymentOptions.SelectedMember = 20;
                }
                else
                {
                    this._comboBoxEPaymentOptions.SelectedMember = 10;
                }

                // Same precedence as the options drop-down: the required wallet flag wins over the
                // plain wallet flag, giving 30, else 20, else 10.
                if (contactExtFin.GetSaleMoneyOutMode(SaleMoneyOutMode.EPaymentWalletRequired))
                {
                    this._comboBoxEPaymentTerms.SelectedMember = 30;
                }
                else if (contactExtFin.GetSaleMoneyOutMode(SaleMoneyOutMode.EPaymentWallet))
                {
                    this._comboBoxEPaymentTerms.SelectedMember = 20;
                }
                else
                {
                    this._comboBoxEPaymentTerms.SelectedMember = 10;
                }

                // Card terms follow the same two-value rule as the charge, cash and check terms.
                if (contactExtFin.GetSaleMoneyOutMode(SaleMoneyOutMode.CardRequired))
                {
                    this._comboBoxCardTerms.SelectedMember = 30;
                }
                else
                {
                    this._comboBoxCardTerms.SelectedMember = 10;
                }
            }
		}

		/// <summary>
		/// Fills the specified <see cref="DOBase"/> object from this instance.
		/// </summary>
		/// <param name="doBase">The <see cref="DOBase" /> object to fill from this instance.</param>
		public override void Fill(DOBase doBase)
		{
			// Only a DOContactExtFin is written; other types or null leave nothing changed.
			DOContactExtFin doContactExtFin = doBase as DOContactExtFin;
			if (doContactExtFin != null)
			{
                // Each flag becomes true only when its drop-down holds exactly that code, so any
                // other member clears it. For example, charge terms at 10 sets ChargeRequired to
                // false.
                doContactExtFin.SetSaleMoneyOutMode(SaleMoneyOutMode.ChargeRequired, this._comboBoxChargeTerms.SelectedMember == 30);
                doContactExtFin.SetSaleMoneyOutMode(SaleMoneyOutMode.CashRequired, this._comboBoxCashTerms.SelectedMember == 30);
                doContactExtFin.SetSaleMoneyOutMode(SaleMoneyOutMode.CheckRequired, this._comboBoxCheckTerms.SelectedMember == 30);
                // The options drop-down drives two flags, and at most one of them becomes true,
                // since one member cannot equal both 30 and 20. A value of 10 clears both.
                doContactExtFin.SetSaleMoneyOutMode(SaleMoneyOutMode.EPaymentCard, this._comboBoxEPaymentOptions.SelectedMember == 30);
                doContactExtFin.SetSaleMoneyOutMode(SaleMoneyOutMode.EPaymentBank, this._comboBoxEPaymentOptions.SelectedMember == 20);
                // The terms drop-down splits the same way: 30 sets only the required wallet flag,
                // 20 sets only the plain wallet flag, and 10 clears both.
                doContactExtFin.SetSaleMoneyOutMode(SaleMoneyOutMode.EPaymentWalletRequired, this._comboBoxEPaymentTerms.SelectedMember == 30);
                doContactExtFin.SetSaleMoneyOutMode(SaleMoneyOutMode.EPaymentWallet, this._comboBoxEPaymentTerms.SelectedMember == 20);
                doContactExtFin.SetSaleMoneyOutMode(SaleMoneyOutMode.CardRequired, this._comboBoxCardTerms.SelectedMember == 30);
            }
		}

		#endregion

		#endregion
	}
}
