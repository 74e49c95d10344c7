/*
 * Edits the workshop fields of a DOContactBase's ContactExtDealership: Bind loads the text boxes
 * and the country and city lists, and Fill copies all of them back. The first address line offers
 * server-side address suggestions. Its value changes are debounced into a search, and a chosen
 * DTIAddress fills the address, suburb, city, post code and country controls. IsBinding is raised
 * during Bind and during that fill so the programmatic changes do not start a new search.
 * ContactBase holds the object from Bind for the selection handler.
 */
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Utilities.Common.Thread;
using Welvorio.RichClient.MC3Controls.View.Base;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class WorkshopContactDetails : AppViewBase
	{
		public WorkshopContactDetails()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			_textBoxName = new AppTextBox();
			_textBoxTelephone = new AppTextBox();
			_textBoxEmail = new AppTextBox();
			_textBoxWebsite = new AppTextBox();
			_cbCity = new AppComboBox();
			_cbCountry = new AppComboBox();
			_textBoxPostCode = new AppTextBox();
			_textBoxAddress1 = new AppTextBox();
			_textBoxAddress2 = new AppTextBox();
			_textBoxAddress3 = new AppTextBox();
			SuspendLayout();
			// 
			// _textBoxName
			// 
			_textBoxName.Caption = Provider.LayoutManager.Field_WorkshopName;
			_textBoxName.Location = new Point(3, 3);
			_textBoxName.Name = "_textBoxName";
			_textBoxName.Size = new Size(420, 24);
			_textBoxName.TabIndex = 0;
			// 
			// _textBoxTelephone
			// 
			_textBoxTelephone.Caption = Provider.LayoutManager.Field_WorkshopPhone;
			_textBoxTelephone.Location = new Point(3, 213);
			_textBoxTelephone.Name = "_textBoxTelephone";
			_textBoxTelephone.Size = new Size(420, 24);
			_textBoxTelephone.TabIndex = 7;
			// 
			// _textBoxEmail
			// 
			_textBoxEmail.Caption = Provider.LayoutManager.Field_WorkshopEmail;
			_textBoxEmail.Location = new Point(3, 243);
			_textBoxEmail.Name = "_textBoxEmail";
			_textBoxEmail.Size = new Size(420, 24);
			_textBoxEmail.TabIndex = 8;
			// 
			// _textBoxWebsite
			// 
			_textBoxWebsite.Caption = Provider.LayoutManager.Field_WorkshopWebsite;
			_textBoxWebsite.Location = new Point(3, 273);
			_textBoxWebsite.Name = "_textBoxWebsite";
			_textBoxWebsite.Size = new Size(420, 24);
			_textBoxWebsite.TabIndex = 9;
			// 
			// _cbCity
			// 
			_cbCity.Caption = Provider.LayoutManager.Field_WorkshopCity;
			_cbCity.IncludeAddNew = true;
			_cbCity.Location = new Point(3, 123);
			_cbCity.Name = "_cbCity";
			_cbCity.Size = new Size(420, 24);
			_cbCity.TabIndex = 4;
			// 
			// _cbCountry
			// 
			_cbCountry.Caption = Provider.LayoutManager.Field_WorkshopCountry;
			_cbCountry.IncludeAddNew = true;
			_cbCountry.Location = new Point(3, 183);
			_cbCountry.Name = "_cbCountry";
			_cbCountry.Size = new Size(420, 24);
			_cbCountry.TabIndex = 6;
			// 
			// _textBoxPostCode
			// 
			_textBoxPostCode.Caption = Provider.LayoutManager.Field_WorkshopPostCode;
			_textBoxPostCode.Description = Provider.LayoutManager.Field_Additional;
			_textBoxPostCode.DescriptionLinkTarget = Provider.LayoutManager.Action_ShowMoreThenLess;
			_textBoxPostCode.DescriptionWidth = 140;
			_textBoxPostCode.DockDescription = DockStyle.Right;
			_textBoxPostCode.Location = new Point(3, 153);
			_textBoxPostCode.Name = "_textBoxPostCode";
			_textBoxPostCode.ShowDescription = true;
			_textBoxPostCode.Size = new Size(560, 24);
			_textBoxPostCode.TabIndex = 5;
			// 
			// _textBoxAddress1
			// 
			_textBoxAddress1.Caption = Provider.LayoutManager.Field_WorkshopAddress1;
			_textBoxAddress1.Location = new Point(3, 33);
			_textBoxAddress1.Name = "_textBoxAddress1";
			_textBoxAddress1.Size = new Size(420, 24);
			_textBoxAddress1.TabIndex = 1;
			_textBoxAddress1.AutocompleteRowsSelected += TextBoxAddress1_AutocompleteRowsSelected;
			_textBoxAddress1.ValueChanged += TextBoxAddress1_ValueChanged;
			// 
			// _textBoxAddress2
			// 
			_textBoxAddress2.Caption = Provider.LayoutManager.Field_WorkshopAddress2;
			_textBoxAddress2.Location = new Point(3, 63);
			_textBoxAddress2.Name = "_textBoxAddress2";
			_textBoxAddress2.Size = new Size(420, 24);
			_textBoxAddress2.TabIndex = 2;
			// 
			// _textBoxAddress3
			// 
			_textBoxAddress3.Caption = Provider.LayoutManager.Field_WorkshopSuburb;
			_textBoxAddress3.Location = new Point(3, 93);
			_textBoxAddress3.Name = "_textBoxAddress3";
			_textBoxAddress3.Size = new Size(420, 24);
			_textBoxAddress3.TabIndex = 3;
			// 
			// WorkshopContactDetails
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			Controls.Add(_cbCity);
			Controls.Add(_cbCountry);
			Controls.Add(_textBoxPostCode);
			Controls.Add(_textBoxAddress1);
			Controls.Add(_textBoxAddress3);
			Controls.Add(_textBoxAddress2);
			Controls.Add(_textBoxWebsite);
			Controls.Add(_textBoxEmail);
			Controls.Add(_textBoxName);
			Controls.Add(_textBoxTelephone);
			Name = "WorkshopContactDetails";
			Size = new Size(560, 308);
			ResumeLayout(false);
		}

		public override void Bind(DOBase doBase)
		{
			if (doBase is DOContactBase doContact)
			{
				try
				{
					IsBinding = true;

					ContactBase = doContact;

					_textBoxName.Value = doContact.ContactExtDealership.WorkshopName;
					_textBoxTelephone.Value = doContact.ContactExtDealership.WorkshopPhone;
					_textBoxEmail.Value = doContact.ContactExtDealership.WorkshopPrimaryEmail;
					_textBoxWebsite.Value = doContact.ContactExtDealership.WorkshopWebsite;

					var bfEnvironment = GetBFEnvironment(CurrentUserContext);

					// The lists are filled before SelectedGuid is set further down, so the stored
					// country and city ids can be selected from the loaded items.
					_cbCountry.SetItems(bfEnvironment.SelectCountries(doContact.ContactExtDealership.WorkshopPhysicalCountryId, true));

					_cbCity.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.Undefined, LookupExternalCollection.City, doContact.ContactExtDealership.WorkshopPhysicalCityId, true));

					_textBoxAddress1.Value = doContact.ContactExtDealership.WorkshopPhysicalAddress1;
					_textBoxAddress2.Value = doContact.ContactExtDealership.WorkshopPhysicalAddress2;
					_textBoxAddress3.Value = doContact.ContactExtDealership.WorkshopPhysicalSuburb;
					_cbCity.SelectedGuid = doContact.ContactExtDealership.WorkshopPhysicalCityId;
					_textBoxPostCode.Value = doContact.ContactExtDealership.WorkshopPhysicalPostCode;
					_cbCountry.SelectedGuid = doContact.ContactExtDealership.WorkshopPhysicalCountryId;

					var navigationView = bfEnvironment.BuildNavigationDefinition(ViewDefinitionSource.Platform, Provider.LayoutManager.Entity_Address, null);

					_textBoxAddress1.AutocompleteNavigationView = navigationView;

					_textBoxAddress1.CurrentUserContext = CurrentUserContext;
				}
				finally
				{
					// Cleared in finally so that an exception while loading does not leave the
					// address search blocked.
					IsBinding = false;
				}
			}
		}

		public override void Fill(DOBase doBase)
		{
			if (doBase is DOContactBase doContact)
			{
				doContact.ContactExtDealership.WorkshopName = _textBoxName.Value;
				doContact.ContactExtDealership.WorkshopPhone = _textBoxTelephone.Value;
				doContact.ContactExtDealership.WorkshopPrimaryEmail = _textBoxEmail.Value;
				doContact.ContactExtDealership.WorkshopWebsite = _textBoxWebsite.Value;

				doContact.ContactExtDealership.WorkshopPhysicalAddress1 = _textBoxAddress1.Value;
				doContact.ContactExtDealership.WorkshopPhysicalAddress2 = _textBoxAddress2.Value;
				doContact.ContactExtDealership.WorkshopPhysicalSuburb = _textBoxAddress3.Value;
				doContact.ContactExtDealership.WorkshopPhysicalCityId = _cbCity.SelectedGuid;
				doContact.ContactExtDealership.WorkshopPhysicalPostCode = _textBoxPostCode.Value;
				doContact.ContactExtDealership.WorkshopPhysicalCountryId = _cbCountry.SelectedGuid;
			}
		}

		/// <summary>
		/// Skips changes caused by Bind or by an autocomplete selection, and stops when the config
		/// disables autocomplete. Otherwise the search is handed to the debouncer with a 300 delay
		/// at ApplicationIdle priority rather than being run on each change.
		/// </summary>
		private void TextBoxAddress1_ValueChanged(object sender, EventArgs e)
		{
			if (IsBinding) return;

			var bfEnvironment = GetBFEnvironment(CurrentUserContext);

			var config = bfEnvironment.SelectConfigContainer();

			if (config.DisableAddressAutocomplete) { return; }

			_debouncer.Debounce(300, Server_Search, null, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
		}

		private void Server_Search(object sender) => UpdateServerSideData();

		/// <summary>
		/// Searches only once the first address line has at least three characters. For "12 ", the
		/// results are copied into a DOBaseCollection and shown; for "12", the list is hidden and
		/// its source cleared.
		/// </summary>
		private void UpdateServerSideData()
		{
			if (_textBoxAddress1.Value.Length >= 3)
			{
				var bfCompany = new BFCompany(CurrentUserContext);

				var searchResults = bfCompany.GetAddressAutocomplete(_textBoxAddress1.Value);

				var searchSource = new DOBaseCollection();

				foreach (var searchResult in searchResults)
				{
					searchSource.Add(searchResult);
				}

				_textBoxAddress1.AutocompleteVisible = true;

				_textBoxAddress1.AutocompleteSource = searchSource;

			}
			else
			{
				_textBoxAddress1.AutocompleteVisible = false;

				_textBoxAddress1.AutocompleteSource = null;
			}
		}

		private void TextBoxAddress1_AutocompleteRowsSelected(object sender, Utilities.BusinessUtilities.Events.CommandEventArgs e)
		{
			// Only a DTIAddress without IsError is applied. ContactBase from Bind must be set,
			// because the chosen city and country ids are written straight into it as well as into
			// the combo boxes.
			if (e.DataObject is DTIAddress autocompleteSelection && !autocompleteSelection.IsError)
			{
				try
				{
					IsBinding = true;

					PopulateAddress(autocompleteSelection, _textBoxAddress1, _textBoxAddress3, _cbCity, _textBoxPostCode, _cbCountry);

					if (ContactBase.ContactExtDealership.WorkshopPhysicalCityId != _cbCity.SelectedGuid)
					{
						ContactBase.ContactExtDealership.WorkshopPhysicalCityId = _cbCity.SelectedGuid;
					}
					if (ContactBase.ContactExtDealership.WorkshopPhysicalCountryId != _cbCountry.SelectedGuid)
					{
						ContactBase.ContactExtDealership.WorkshopPhysicalCountryId = _cbCountry.SelectedGuid;
					}
				}
				finally
				{
					IsBinding = false;
				}
			}
		}

		/// <summary>
		/// Set by Bind and read by the autocomplete handler; Fill writes to the object passed to it
		/// instead.
		/// </summary>
		private DOContactBase ContactBase { get; set; }

		private readonly DebounceDispatcher _debouncer = new DebounceDispatcher();
		private System.ComponentModel.IContainer components;
		private AppTextBox _textBoxName;
		private AppTextBox _textBoxTelephone;
		private AppTextBox _textBoxEmail;
		private AppTextBox _textBoxWebsite;
		private AppComboBox _cbCity;
		private AppComboBox _cbCountry;
		private AppTextBox _textBoxPostCode;
		private AppTextBox _textBoxAddress1;
		private AppTextBox _textBoxAddress2;
		private AppTextBox _textBoxAddress3;
	}
}
