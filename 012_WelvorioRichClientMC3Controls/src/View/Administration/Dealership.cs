/*
 * Shows a dealership contact in a form panel. Bind copies a DOContactBase and the environment's
 * general config into the controls, and Fill writes back the editable ones. Legal name, legal
 * reference, name, reference, MED trader and LTSA numbers are disabled and are never written back.
 * The parent selector is shown and saved only for an internal support login on an inactive
 * contact. Bind and Fill test the same condition, so a parent is saved only when the list was
 * filled.
 */
using System;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;

using Welvorio.Utilities.BusinessUtilities.Session;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

using GarveRo.Core.DataObjects;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class Dealership : AppViewBase
	{
		private AppTextBox nameTextBox;

		private AppTextBox legalReferenceTextBox;

		private AppTextBox legalNameTextBox;

		private AppTextBox referenceTextBox;

		private AppTextBox taxNumberTextBox;

		private AppTextBox ltsaNumberTextBox;

		private AppTextBox medTraderNumberTextBox;

		private AppCurrencyTaxBox loadingAmountBox;

		private AppCheckBox noLoadingFeeCheckBox;

		private AppCheckBox hasServiceDepartmentCheckBox;

		private AppLabel salesStatusLabel;

		private AppComboBox parentComboBox;

		private AppTextBox bankAccountTextBox;

        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the contact last passed to Bind; it is set only when the argument is a
		/// DOContactBase.
		/// </summary>
		private DOContactBase _contact;

		public Dealership()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base class
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            loadingAmountBox = new AppCurrencyTaxBox();
            medTraderNumberTextBox = new AppTextBox();
            ltsaNumberTextBox = new AppTextBox();
            taxNumberTextBox = new AppTextBox();
            referenceTextBox = new AppTextBox();
            legalReferenceTextBox = new AppTextBox();
            legalNameTextBox = new AppTextBox();
            nameTextBox = new AppTextBox();
            noLoadingFeeCheckBox = new AppCheckBox();
            hasServiceDepartmentCheckBox = new AppCheckBox();
            salesStatusLabel = new AppLabel();
            parentComboBox = new AppComboBox();
            bankAccountTextBox = new AppTextBox();
            SuspendLayout();
            //
            // loadingAmountBox
            //
            loadingAmountBox.Caption = baa.bij.BKk();
            loadingAmountBox.Description = baa.bij.BKL();
            loadingAmountBox.Location = new System.Drawing.Point(3, 242);
            loadingAmountBox.LockCurrency = true;
            loadingAmountBox.Name = baa.bij.BKl();
            loadingAmountBox.ShowDescription = true;
            loadingAmountBox.Size = new System.Drawing.Size(420, 38);
            loadingAmountBox.TabIndex = 7;
            //
            // medTraderNumberTextBox
            //
            medTraderNumberTextBox.Caption = baa.bij.ase();
            medTraderNumberTextBox.Description = baa.bij.BKM();
            medTraderNumberTextBox.DescriptionLinkTarget = baa.bij.BKm();
            medTraderNumberTextBox.DescriptionWidth = 200;
            medTraderNumberTextBox.DockDescription = System.Windows.Forms.DockStyle.Right;
            medTraderNumberTextBox.Enabled = false;
            medTraderNumberTextBox.Location = new System.Drawing.Point(3, 152);
            medTraderNumberTextBox.Name = baa.bij.BCl();
            medTraderNumberTextBox.ShowDescription = true;
            medTraderNumberTextBox.Size = new System.Drawing.Size(620, 24);
            medTraderNumberTextBox.TabIndex = 5;
            //
            // ltsaNumberTextBox
            //
            ltsaNumberTextBox.Caption = baa.bij.asd();
            ltsaNumberTextBox.Enabled = false;
            ltsaNumberTextBox.Location = new System.Drawing.Point(3, 182);
            ltsaNumberTextBox.Name = baa.bij.BCM();
            ltsaNumberTextBox.Size = new System.Drawing.Size(420, 24);
            ltsaNumberTextBox.TabIndex = 6;
            //
            // taxNumberTextBox
            //
            taxNumberTextBox.Caption = baa.bij.ahg();
            taxNumberTextBox.Description = baa.bij.BKN();
            taxNumberTextBox.DescriptionLinkTarget = baa.bij.BKn();
            taxNumberTextBox.DescriptionWidth = 200;
            taxNumberTextBox.DockDescription = System.Windows.Forms.DockStyle.Right;
            taxNumberTextBox.Location = new System.Drawing.Point(3, 122);
            taxNumberTextBox.Name = baa.bij.ahH();
            taxNumberTextBox.ShowDescription = true;
            taxNumberTextBox.Size = new System.Drawing.Size(620, 24);
            taxNumberTextBox.TabIndex = 4;
            //
            // referenceTextBox
            //
            referenceTextBox.Caption = baa.bij.BKO();
            referenceTextBox.DescriptionWidth = 200;
            referenceTextBox.DockDescription = System.Windows.Forms.DockStyle.Right;
            referenceTextBox.Enabled = false;
            referenceTextBox.Location = new System.Drawing.Point(3, 93);
            referenceTextBox.MaxLength = 2;
            referenceTextBox.Name = baa.bij.rh();
            referenceTextBox.ShowDescription = true;
            referenceTextBox.Size = new System.Drawing.Size(620, 24);
            referenceTextBox.TabIndex = 3;
            referenceTextBox.TextBoxHeight = 24;
            //
            // legalReferenceTextBox
            //
            legalReferenceTextBox.Caption = baa.bij.aSW();
            legalReferenceTextBox.Enabled = false;
            legalReferenceTextBox.Location = new System.Drawing.Point(3, 33);
            legalReferenceTextBox.Name = baa.bij.BKo();
            legalReferenceTextBox.Size = new System.Drawing.Size(420, 24);
            legalReferenceTextBox.TabIndex = 1;
            //
            // legalNameTextBox
            //
            legalNameTextBox.Caption = baa.bij.BKP();
            legalNameTextBox.Enabled = false;
            legalNameTextBox.Location = new System.Drawing.Point(3, 3);
            legalNameTextBox.Name = baa.bij.BKp();
            legalNameTextBox.Size = new System.Drawing.Size(420, 24);
            legalNameTextBox.TabIndex = 0;
            //
            // nameTextBox
            //
            nameTextBox.Caption = baa.bij.asG();
            nameTextBox.DescriptionWidth = 200;
            nameTextBox.DockDescription = System.Windows.Forms.DockStyle.Right;
            nameTextBox.Enabled = false;
            nameTextBox.Location = new System.Drawing.Point(3, 63);
            nameTextBox.Name = baa.bij.rp();
            nameTextBox.ShowDescription = true;
            nameTextBox.Size = new System.Drawing.Size(620, 24);
            nameTextBox.TabIndex = 2;
            nameTextBox.TextBoxHeight = 40;
            //
            // noLoadingFeeCheckBox
            //
            noLoadingFeeCheckBox.Caption = baa.bij.BKQ();
            noLoadingFeeCheckBox.Location = new System.Drawing.Point(145, 288);
            noLoadingFeeCheckBox.Name = baa.bij.BKq();
            noLoadingFeeCheckBox.Size = new System.Drawing.Size(278, 18);
            noLoadingFeeCheckBox.TabIndex = 8;
            //
            // hasServiceDepartmentCheckBox
            //
            hasServiceDepartmentCheckBox.Caption = baa.bij.BKR();
            hasServiceDepartmentCheckBox.Location = new System.Drawing.Point(145, 312);
            hasServiceDepartmentCheckBox.Name = baa.bij.BKr();
            hasServiceDepartmentCheckBox.Size = new System.Drawing.Size(278, 18);
            hasServiceDepartmentCheckBox.TabIndex = 10;
            //
            // salesStatusLabel
            //
            salesStatusLabel.Caption = baa.bij.BKS();
            salesStatusLabel.Location = new System.Drawing.Point(3, 312);
            salesStatusLabel.Name = baa.bij.Fe();
            salesStatusLabel.Size = new System.Drawing.Size(136, 24);
            salesStatusLabel.TabIndex = 9;
            salesStatusLabel.TabStop = false;
            //
            // parentComboBox
            //
            parentComboBox.Caption = baa.bij.BKs();
            parentComboBox.DropDownWidth = 280;
            parentComboBox.Location = new System.Drawing.Point(3, 336);
            parentComboBox.Name = baa.bij.UW();
            parentComboBox.Size = new System.Drawing.Size(420, 22);
            parentComboBox.TabIndex = 11;
            parentComboBox.Visible = false;
            //
            // bankAccountTextBox
            //
            bankAccountTextBox.Caption = baa.bij.Gh();
            bankAccountTextBox.Location = new System.Drawing.Point(3, 211);
            bankAccountTextBox.Name = baa.bij.BKT();
            bankAccountTextBox.Size = new System.Drawing.Size(420, 24);
            bankAccountTextBox.TabIndex = 12;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            Controls.Add(bankAccountTextBox);
            Controls.Add(parentComboBox);
            Controls.Add(salesStatusLabel);
            Controls.Add(hasServiceDepartmentCheckBox);
            Controls.Add(noLoadingFeeCheckBox);
            Controls.Add(loadingAmountBox);
            Controls.Add(medTraderNumberTextBox);
            Controls.Add(legalNameTextBox);
            Controls.Add(ltsaNumberTextBox);
            Controls.Add(nameTextBox);
            Controls.Add(taxNumberTextBox);
            Controls.Add(legalReferenceTextBox);
            Controls.Add(referenceTextBox);
            Name = baa.bij.tI();
            Size = new System.Drawing.Size(635, 375);
            ResumeLayout(false);
        }

		private DOContactBase Contact
		{
			get
			{
				return this._contact;
			}
			set
			{
				this._contact = value;
			}
		}

		/// <summary>
		/// Input of another type leaves every control as it was.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			DOContactBase o = doBase as DOContactBase;
			if (o != null)
			{
				Contact = o;
				BFEnvironment environment = GetBFEnvironment(CurrentUserContext);
				BFCompany key = GetBFCompany(CurrentUserContext);
				DOConfigGeneral dOConfigGeneral = environment.SelectConfigGeneral();
                legalNameTextBox.Value = o.LegalName;
                legalReferenceTextBox.Value = o.LegalReference;
                nameTextBox.Value = o.Name;
                referenceTextBox.Value = o.Reference;
                taxNumberTextBox.Value = o.TaxNumber;
                medTraderNumberTextBox.Value = o.MEDTraderNumber;
                ltsaNumberTextBox.Value = o.LTSANumber;
                bankAccountTextBox.Value = o.ContactExtDealership.BankAccount;
                // The box is worded as the negative, so a contact with a loading fee shows it
                // unchecked.
                noLoadingFeeCheckBox.Value = (!o.LoadingFeeExists);
				// Initialize runs first so the box is prepared with the user context before
				// currency, tax rate and amounts are set; currency and rate come from the base
				// config, not from the contact.
				loadingAmountBox.Initialize(CurrentUserContext);
                loadingAmountBox.CurrencyId = dOConfigGeneral.BaseCurrencyId;
                loadingAmountBox.TaxStatusEnum = o.LoadingTaxStatusEnum;
                loadingAmountBox.TaxRate = dOConfigGeneral.BaseTaxRate;
                loadingAmountBox.Value = o.LoadingAmount;
                loadingAmountBox.TaxAmount = o.LoadingTaxAmount;
                hasServiceDepartmentCheckBox.Value = o.SalesStatusHasServiceDepartment;
				if (key.IsInternalSupportLogin() && (!o.Active))
				{
					// Builds the parent choices from the dealerships the facade returns for the
					// contact's current parent.
					DOBaseCollection dOBaseCollection = key.SelectDealerships(o.ParentId, true);
					DOCompany dOCompany = (DOCompany)dOBaseCollection.Get(Guid.Empty);
					if (dOCompany != null)
					{
						// The entry keyed by Guid.Empty has its name cleared so it shows as a
						// blank choice.
						dOCompany.Name = string.Empty;
					}
					// The contact itself is taken out so it cannot be picked as its own parent.
					dOBaseCollection.Remove(o.Id);
                    parentComboBox.SetItems(dOBaseCollection);
                    parentComboBox.SelectedGuid = o.ParentId;
                    parentComboBox.Visible = true;
				}
				else
				{
                    parentComboBox.Visible = false;
				}
			}
		}

		public override void Fill(DOBase doBase)
		{
			DOContactBase o = doBase as DOContactBase;
			if (o != null)
			{
				o.TaxNumber = taxNumberTextBox.Value;
                o.ContactExtDealership.BankAccount = bankAccountTextBox.Value;
                // Inverted again, so an unchecked box stores LoadingFeeExists = true.
                o.LoadingFeeExists = (!noLoadingFeeCheckBox.Value);
                o.LoadingTaxStatusEnum = loadingAmountBox.TaxStatusEnum;
                o.LoadingAmount = loadingAmountBox.Value;
                o.LoadingTaxAmount = loadingAmountBox.TaxAmount;
                o.SalesStatusHasServiceDepartment = hasServiceDepartmentCheckBox.Value;
                // Same test as Bind, so ParentId changes only when the combo box was filled and
                // shown.
                if (GetBFCompany(CurrentUserContext).IsInternalSupportLogin() && (!o.Active))
                    o.ParentId = parentComboBox.SelectedGuid;
			}
		}
	}
}
