/*
 * Provides an editing view for a DODealerzoneAccount, laid out as three group boxes: login details
 * of the primary user, the organisation's address, and the primary dealership's details. Bind
 * first asks the object returned by GetBFDealerzone for the country and dealership-region lists,
 * loads them into the two combo boxes, then copies every account field into its control. Fill
 * copies the control values back onto the same object graph. IsBinding is held true for the whole
 * of Bind and is cleared in a finally block.
 */
namespace Welvorio.RichClient.MC3Controls.View.Extensions;

#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

#endregion

public class DealerzoneRegister : AppViewBase {
	#region Private Fields

	#region Controls

	private GroupBox loginGroup;
	private AppTextBox firstNameTextBox;
	private AppTextBox lastNameTextBox;
	private AppTextBox emailAddressTextBox;
	private AppTextBox passwordTextBox;
	private AppTextBox confirmPasswordTextBox;
	private GroupBox orgGroup;
	private AppComboBox countriesComboBox;
	private AppTextBox faxTextBox;
	private AppTextBox address1TextBox;
	private AppTextBox suburbTextBox;
	private AppTextBox postCodeTextBox;
	private GroupBox dzGroup;
	private AppTextBox ltsaNumberTextBox;
	private AppTextBox mdtNumberTextBox;
	private AppTextBox gstNumberTextBox;
	private AppTextBox phone1TextBox;
	private AppTextBox emailAddress2TextBox;
	private AppTextBox websiteTextBox;
	private AppTextBox dealershipNameTextBox;
	private AppComboBox dealershipRegionsComboBox;
	private AppTextBox legalNameTextBox;
	private AppTextBox tradingNameTextBox;
	private AppTextBox cityTextBox;
	private AppTextBox address2TextBox;
	private IContainer components;

	#endregion

	#endregion

	public DealerzoneRegister() => InitializeComponent();

	#region Methods

	#region Dispose

	/// <summary>
	/// Disposes the designer's component container only on an explicit dispose (disposing is true);
	/// the base class always runs afterwards.
	/// </summary>
	protected override void Dispose(Boolean disposing) {
		if (disposing) {
			if (components != null) {
				components.Dispose();
			}
		}

		base.Dispose(disposing);
	}

	#endregion

	#region InitializeComponent

	/// <summary>
	/// Docked controls are laid out in reverse order of addition, so loginGroup (added last) takes
	/// the top 120 pixels, orgGroup takes the next 150, and dzGroup fills the rest: 491 - 120 - 150
	/// = 221, which matches its stored height. Suspending layout on each group and on the view
	/// batches these changes until the ResumeLayout calls at the end.
	/// </summary>
	private void InitializeComponent() {
		this.loginGroup = new System.Windows.Forms.GroupBox();
		this.confirmPasswordTextBox = new AppTextBox();
		passwordTextBox = new AppTextBox();
		emailAddressTextBox = new AppTextBox();
		lastNameTextBox = new AppTextBox();
		firstNameTextBox = new AppTextBox();
		orgGroup = new GroupBox();
		countriesComboBox = new AppComboBox();
		postCodeTextBox = new AppTextBox();
		cityTextBox = new AppTextBox();
		suburbTextBox = new AppTextBox();
		address2TextBox = new AppTextBox();
		address1TextBox = new AppTextBox();
		tradingNameTextBox = new AppTextBox();
		legalNameTextBox = new AppTextBox();
		dzGroup = new GroupBox();
		dealershipRegionsComboBox = new AppComboBox();
		websiteTextBox = new AppTextBox();
		emailAddress2TextBox = new AppTextBox();
		faxTextBox = new AppTextBox();
		phone1TextBox = new AppTextBox();
		ltsaNumberTextBox = new AppTextBox();
		mdtNumberTextBox = new AppTextBox();
		gstNumberTextBox = new AppTextBox();
		dealershipNameTextBox = new AppTextBox();
		loginGroup.SuspendLayout();
		orgGroup.SuspendLayout();
		dzGroup.SuspendLayout();
		SuspendLayout();
		// 
		// loginGroup
		// 
		loginGroup.Controls.Add(confirmPasswordTextBox);
		loginGroup.Controls.Add(passwordTextBox);
		loginGroup.Controls.Add(emailAddressTextBox);
		loginGroup.Controls.Add(lastNameTextBox);
		loginGroup.Controls.Add(firstNameTextBox);
		loginGroup.Dock = DockStyle.Top;
		loginGroup.Location = new System.Drawing.Point(0, 0);
		loginGroup.Name = "loginGroup";
		loginGroup.Size = new System.Drawing.Size(789, 120);
		loginGroup.TabIndex = 0;
		loginGroup.TabStop = false;
		loginGroup.Text = "Login Information";
		// 
		// confirmPasswordTextBox
		// 
		confirmPasswordTextBox.Caption = "Confirm Password";
		confirmPasswordTextBox.Location = new System.Drawing.Point(404, 81);
		confirmPasswordTextBox.Name = nameof(confirmPasswordTextBox);
		confirmPasswordTextBox.PasswordChar = '*';
		confirmPasswordTextBox.Size = new System.Drawing.Size(340, 24);
		confirmPasswordTextBox.TabIndex = 4;
		confirmPasswordTextBox.TextBoxHeight = 24;
		confirmPasswordTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// passwordTextBox
		// 
		passwordTextBox.Caption = "Password";
		passwordTextBox.Location = new System.Drawing.Point(30, 81);
		passwordTextBox.Name = nameof(passwordTextBox);
		passwordTextBox.PasswordChar = '*';
		passwordTextBox.Size = new System.Drawing.Size(340, 24);
		passwordTextBox.TabIndex = 3;
		passwordTextBox.TextBoxHeight = 24;
		passwordTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// emailAddressTextBox
		// 
		emailAddressTextBox.Caption = "Email Address";
		emailAddressTextBox.Location = new System.Drawing.Point(30, 51);
		emailAddressTextBox.Name = nameof(emailAddressTextBox);
		emailAddressTextBox.Size = new System.Drawing.Size(340, 24);
		emailAddressTextBox.TabIndex = 2;
		emailAddressTextBox.TextBoxHeight = 24;
		emailAddressTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// lastNameTextBox
		// 
		lastNameTextBox.Caption = "Last Name";
		lastNameTextBox.Location = new System.Drawing.Point(404, 21);
		lastNameTextBox.Name = nameof(lastNameTextBox);
		lastNameTextBox.Size = new System.Drawing.Size(340, 24);
		lastNameTextBox.TabIndex = 1;
		lastNameTextBox.TextBoxHeight = 24;
		lastNameTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// firstNameTextBox
		// 
		firstNameTextBox.Caption = "First Name";
		firstNameTextBox.Location = new System.Drawing.Point(30, 21);
		firstNameTextBox.Name = nameof(firstNameTextBox);
		firstNameTextBox.Size = new System.Drawing.Size(340, 24);
		firstNameTextBox.TabIndex = 0;
		firstNameTextBox.TextBoxHeight = 24;
		firstNameTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// orgGroup
		// 
		orgGroup.Controls.Add(countriesComboBox);
		orgGroup.Controls.Add(postCodeTextBox);
		orgGroup.Controls.Add(cityTextBox);
		orgGroup.Controls.Add(suburbTextBox);
		orgGroup.Controls.Add(address2TextBox);
		orgGroup.Controls.Add(address1TextBox);
		orgGroup.Controls.Add(tradingNameTextBox);
		orgGroup.Controls.Add(legalNameTextBox);
		orgGroup.Dock = DockStyle.Top;
		orgGroup.Location = new System.Drawing.Point(0, 120);
		orgGroup.Name = nameof(orgGroup);
		orgGroup.Size = new System.Drawing.Size(789, 150);
		orgGroup.TabIndex = 1;
		orgGroup.TabStop = false;
		orgGroup.Text = "Organisation Details";
		// 
		// countriesComboBox
		// 
		countriesComboBox.Caption = "Country";
		countriesComboBox.Location = new System.Drawing.Point(404, 111);
		countriesComboBox.Name = nameof(countriesComboBox);
		countriesComboBox.Size = new System.Drawing.Size(340, 24);
		countriesComboBox.TabIndex = 7;
		countriesComboBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// postCodeTextBox
		// 
		postCodeTextBox.Caption = "Post Code";
		postCodeTextBox.Location = new System.Drawing.Point(30, 111);
		postCodeTextBox.Name = nameof(postCodeTextBox);
		postCodeTextBox.Size = new System.Drawing.Size(340, 24);
		postCodeTextBox.TabIndex = 6;
		postCodeTextBox.TextBoxHeight = 24;
		// 
		// cityTextBox
		// 
		cityTextBox.Caption = "City";
		cityTextBox.Location = new System.Drawing.Point(404, 81);
		cityTextBox.Name = nameof(cityTextBox);
		cityTextBox.Size = new System.Drawing.Size(340, 24);
		cityTextBox.TabIndex = 5;
		cityTextBox.TextBoxHeight = 24;
		cityTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// suburbTextBox
		// 
		suburbTextBox.Caption = "Suburb";
		suburbTextBox.Location = new System.Drawing.Point(30, 81);
		suburbTextBox.Name = nameof(suburbTextBox);
		suburbTextBox.Size = new System.Drawing.Size(340, 24);
		suburbTextBox.TabIndex = 4;
		suburbTextBox.TextBoxHeight = 24;
		// 
		// address2TextBox
		// 
		address2TextBox.Caption = "Address 2";
		address2TextBox.Location = new System.Drawing.Point(404, 51);
		address2TextBox.Name = nameof(address2TextBox);
		address2TextBox.Size = new System.Drawing.Size(340, 24);
		address2TextBox.TabIndex = 3;
		address2TextBox.TextBoxHeight = 24;
		address2TextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// address1TextBox
		// 
		address1TextBox.Caption = "Address 1";
		address1TextBox.Location = new System.Drawing.Point(30, 51);
		address1TextBox.Name = nameof(address1TextBox);
		address1TextBox.Size = new System.Drawing.Size(340, 24);
		address1TextBox.TabIndex = 2;
		address1TextBox.TextBoxHeight = 24;
		address1TextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// tradingNameTextBox
		// 
		tradingNameTextBox.Caption = "Trading Name";
		tradingNameTextBox.Location = new System.Drawing.Point(404, 21);
		tradingNameTextBox.Name = nameof(tradingNameTextBox);
		tradingNameTextBox.Size = new System.Drawing.Size(340, 24);
		tradingNameTextBox.TabIndex = 1;
		tradingNameTextBox.TextBoxHeight = 24;
		tradingNameTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// legalNameTextBox
		// 
		legalNameTextBox.Caption = "Legal Name";
		legalNameTextBox.Location = new System.Drawing.Point(30, 21);
		legalNameTextBox.Name = nameof(legalNameTextBox);
		legalNameTextBox.Size = new System.Drawing.Size(340, 24);
		legalNameTextBox.TabIndex = 0;
		legalNameTextBox.TextBoxHeight = 24;
		legalNameTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// dzGroup
		// 
		dzGroup.Controls.Add(dealershipRegionsComboBox);
		dzGroup.Controls.Add(websiteTextBox);
		dzGroup.Controls.Add(emailAddress2TextBox);
		dzGroup.Controls.Add(faxTextBox);
		dzGroup.Controls.Add(phone1TextBox);
		dzGroup.Controls.Add(ltsaNumberTextBox);
		dzGroup.Controls.Add(mdtNumberTextBox);
		dzGroup.Controls.Add(gstNumberTextBox);
		dzGroup.Controls.Add(dealershipNameTextBox);
		dzGroup.Dock = DockStyle.Fill;
		dzGroup.Location = new System.Drawing.Point(0, 270);
		dzGroup.Name = nameof(dzGroup);
		dzGroup.Size = new System.Drawing.Size(789, 221);
		dzGroup.TabIndex = 2;
		dzGroup.TabStop = false;
		dzGroup.Text = "Dealership Details";
		// 
		// dealershipRegionsComboBox
		// 
		dealershipRegionsComboBox.Caption = "Dealership Region";
		dealershipRegionsComboBox.Location = new System.Drawing.Point(30, 141);
		dealershipRegionsComboBox.Name = nameof(dealershipRegionsComboBox);
		dealershipRegionsComboBox.Size = new System.Drawing.Size(340, 24);
		dealershipRegionsComboBox.TabIndex = 8;
		dealershipRegionsComboBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// websiteTextBox
		// 
		websiteTextBox.Caption = "Website";
		websiteTextBox.Location = new System.Drawing.Point(404, 111);
		websiteTextBox.Name = nameof(websiteTextBox);
		websiteTextBox.Size = new System.Drawing.Size(340, 24);
		websiteTextBox.TabIndex = 7;
		websiteTextBox.TextBoxHeight = 24;
		// 
		// emailAddress2TextBox
		// 
		emailAddress2TextBox.Caption = "Publishable Email";
		emailAddress2TextBox.Location = new System.Drawing.Point(30, 111);
		emailAddress2TextBox.Name = nameof(emailAddress2TextBox);
		emailAddress2TextBox.Size = new System.Drawing.Size(340, 24);
		emailAddress2TextBox.TabIndex = 6;
		emailAddress2TextBox.TextBoxHeight = 24;
		// 
		// faxTextBox
		// 
		faxTextBox.Caption = "Fax";
		faxTextBox.Location = new System.Drawing.Point(404, 81);
		faxTextBox.Name = nameof(faxTextBox);
		faxTextBox.Size = new System.Drawing.Size(340, 24);
		faxTextBox.TabIndex = 5;
		faxTextBox.TextBoxHeight = 24;
		// 
		// phone1TextBox
		// 
		phone1TextBox.Caption = "Phone or Mobile";
		phone1TextBox.Location = new System.Drawing.Point(30, 81);
		phone1TextBox.Name = nameof(phone1TextBox);
		phone1TextBox.Size = new System.Drawing.Size(340, 24);
		phone1TextBox.TabIndex = 4;
		phone1TextBox.TextBoxHeight = 24;
		// 
		// ltsaNumberTextBox
		// 
		ltsaNumberTextBox.Caption = "LTSA";
		ltsaNumberTextBox.Location = new System.Drawing.Point(404, 51);
		ltsaNumberTextBox.Name = nameof(ltsaNumberTextBox);
		ltsaNumberTextBox.Size = new System.Drawing.Size(340, 24);
		ltsaNumberTextBox.TabIndex = 3;
		ltsaNumberTextBox.TextBoxHeight = 24;
		// 
		// mdtNumberTextBox
		// 
		mdtNumberTextBox.Caption = "MEDTrader";
		mdtNumberTextBox.Location = new System.Drawing.Point(30, 51);
		mdtNumberTextBox.Name = nameof(mdtNumberTextBox);
		mdtNumberTextBox.Size = new System.Drawing.Size(340, 24);
		mdtNumberTextBox.TabIndex = 2;
		mdtNumberTextBox.TextBoxHeight = 24;
		mdtNumberTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// gstNumberTextBox
		// 
		gstNumberTextBox.Caption = "GST";
		gstNumberTextBox.Location = new System.Drawing.Point(404, 21);
		gstNumberTextBox.Name = nameof(gstNumberTextBox);
		gstNumberTextBox.Size = new System.Drawing.Size(340, 24);
		gstNumberTextBox.TabIndex = 1;
		gstNumberTextBox.TextBoxHeight = 24;
		// 
		// dealershipNameTextBox
		// 
		dealershipNameTextBox.Caption = "Dealership Name";
		dealershipNameTextBox.Location = new System.Drawing.Point(30, 21);
		dealershipNameTextBox.Name = nameof(dealershipNameTextBox);
		dealershipNameTextBox.Size = new System.Drawing.Size(340, 24);
		dealershipNameTextBox.TabIndex = 0;
		dealershipNameTextBox.TextBoxHeight = 24;
		dealershipNameTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
		// 
		// DealerzoneRegister
		// 
		AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
		Controls.Add(dzGroup);
		Controls.Add(orgGroup);
		Controls.Add(loginGroup);
		Name = nameof(DealerzoneRegister);
		Size = new System.Drawing.Size(789, 491);
		loginGroup.ResumeLayout(false);
		orgGroup.ResumeLayout(false);
		dzGroup.ResumeLayout(false);
		ResumeLayout(false);
	}

	#endregion

	#region Bind

	/// <summary>
	/// Objects of any type other than DODealerzoneAccount are ignored. The combo lists are filled
	/// before any selection is made, because each selection is an item looked up in the list just
	/// returned. If a lookup call or a property access throws, the exception propagates, but the
	/// finally block still clears IsBinding.
	/// </summary>
	public override void Bind(DOBase doBase) {
		if (doBase is DODealerzoneAccount doAccount) {
			try {
				IsBinding           = true;
				var bfDealerzone = GetBFDealerzone(CurrentUserContext);
				var countries    = bfDealerzone.GetCountries();
				countriesComboBox.SetItems(countries);
				var dealershipRegions = bfDealerzone.GetDealershipRegions();
				dealershipRegionsComboBox.SetItems(dealershipRegions);

				firstNameTextBox.Value = doAccount.PrimaryUser.FirstName;
				lastNameTextBox.Value  = doAccount.PrimaryUser.LastName;
				emailAddressTextBox.Value    = doAccount.PrimaryUser.EmailAddress;
				passwordTextBox.Value = doAccount.PrimaryUser.Password;
				confirmPasswordTextBox.Value =
					doAccount.PrimaryUser.ConfirmPassword;

				legalNameTextBox.Value    = doAccount.LegalName;
				tradingNameTextBox.Value = doAccount.TradingName;

				address1TextBox.Value = doAccount.Address1;

				address2TextBox.Value    = doAccount.Address2;
				suburbTextBox.Value      = doAccount.Suburb;
				cityTextBox.Value        = doAccount.City;
				postCodeTextBox.Value = doAccount.PostCode;

				// The country is selected only when an item with a matching CountryId exists in
				// the freshly loaded list; otherwise the combo keeps whatever selection SetItems
				// left.
				if (countries.GetFirstItem<DODealerzoneCountry>(k =>
					k.CountryId == doAccount.CountryId) is {} country) {
					countriesComboBox.SelectedValue = country;
				}

				dealershipNameTextBox.Value = doAccount.PrimaryDealership.Name;

				gstNumberTextBox.Value   = doAccount.PrimaryDealership.GSTNumber;
				mdtNumberTextBox.Value   = doAccount.PrimaryDealership.MEDTraderNumber;
				ltsaNumberTextBox.Value = doAccount.PrimaryDealership.LTSANumber;

				phone1TextBox.Value = doAccount.PrimaryDealership.Phone1;
				faxTextBox.Value  = doAccount.PrimaryDealership.Fax;
				emailAddress2TextBox.Value = doAccount.PrimaryDealership.EmailAddress;
				websiteTextBox.Value = doAccount.PrimaryDealership.Website;

				// Regions are matched on their Member value against the dealership's RegionId, the
				// same key that Fill writes back.
				if (dealershipRegions.GetFirstItem<DODealerzoneLookupInternal>(k => k.Member == doAccount.PrimaryDealership.RegionId) is {} region) {
					dealershipRegionsComboBox.SelectedValue = region;
				}
			} finally {
				IsBinding = false;
			}
		}
	}

	#endregion

	#region Fill

	/// <summary>
	/// This is the mirror of Bind and does nothing for other object types. The text fields are
	/// always overwritten, even with empty values.
	/// </summary>
	public override void Fill(DOBase doBase) {
		if (doBase is DODealerzoneAccount doAccount) {
			doAccount.PrimaryUser.FirstName = firstNameTextBox.Value;
			doAccount.PrimaryUser.LastName = lastNameTextBox.Value;
			doAccount.PrimaryUser.EmailAddress = emailAddressTextBox.Value;
			doAccount.PrimaryUser.Password = passwordTextBox.Value;
			doAccount.PrimaryUser.ConfirmPassword = confirmPasswordTextBox.Value;

			doAccount.LegalName = legalNameTextBox.Value;
			doAccount.TradingName = tradingNameTextBox.Value;

			doAccount.Address1      = address1TextBox.Value;
			doAccount.Address2      = address2TextBox.Value;
			doAccount.Suburb        = suburbTextBox.Value;
			doAccount.City          = cityTextBox.Value;
			doAccount.PostCode    = postCodeTextBox.Value;
			// If no country is selected, or the selected value is not a DODealerzoneCountry, the
			// existing CountryId is kept rather than cleared; the region below follows the same
			// rule.
			if (countriesComboBox.SelectedValue is DODealerzoneCountry country) {
				doAccount.CountryId = country.CountryId;
			}

			doAccount.PrimaryDealership.Name = dealershipNameTextBox.Value;

			doAccount.PrimaryDealership.GSTNumber = gstNumberTextBox.Value;
			doAccount.PrimaryDealership.MEDTraderNumber = mdtNumberTextBox.Value;
			doAccount.PrimaryDealership.LTSANumber = ltsaNumberTextBox.Value;

			doAccount.PrimaryDealership.Phone1   = phone1TextBox.Value;
			doAccount.PrimaryDealership.Fax      = faxTextBox.Value;
			doAccount.PrimaryDealership.EmailAddress = emailAddress2TextBox.Value;
			doAccount.PrimaryDealership.Website = websiteTextBox.Value;

			if (dealershipRegionsComboBox.SelectedValue is DODealerzoneLookupInternal region) {
				doAccount.PrimaryDealership.RegionId = region.Member;
			}
		}
	}

	#endregion

	#endregion
}
