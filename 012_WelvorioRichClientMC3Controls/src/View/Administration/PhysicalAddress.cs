/*
 * Edits the physical address of a DOContactBase. Bind loads the country and city choices, copies
 * the stored fields into the controls and keeps the contact as Item. Fill copies the controls
 * back. Typing in the Search box schedules a debounced address lookup, and picking a result fills
 * the address fields through PopulateAddress. The IsBinding flag keeps the event handlers quiet
 * while the code itself sets values. The add-new entries in the two combo boxes open dialogs that
 * create, save and select a new city or country.
 */
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.Country;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Thread;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class PhysicalAddress : AppViewBase
   {
      #region Contained Objects

      private AppTextBox _PhysicalAddress1Control;
      private AppTextBox _PhysicalAddress2Control;
      private AppTextBox _PhysicalPostCodeControl;
      private AppTextBox _PhysicalSuburbControl;
      private AppComboBox _PhysicalCountrySelector;
      private AppCheckBox _IsSameAddressControl;
      private AppComboBox _PhysicalCitySelector;
      private AppTextBox _Longitude;
      private AppTextBox _Latitude;
      private AppTextBox _PlaceID;
      private IContainer components;

      #endregion

      #region Construction and Termination

      public PhysicalAddress()
      {
         InitializeComponent();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
			this._PhysicalAddress1Control = new AppTextBox();
			this._PhysicalAddress2Control = new AppTextBox();
			this._PhysicalCountrySelector = new AppComboBox();
			this._PhysicalPostCodeControl = new AppTextBox();
			this._PhysicalSuburbControl = new AppTextBox();
			this._IsSameAddressControl = new AppCheckBox();
			this._PhysicalCitySelector = new AppComboBox();
			this._Longitude = new AppTextBox();
			this._Latitude = new AppTextBox();
			this._PlaceID = new AppTextBox();
			this.SuspendLayout();
			// 
			// _PhysicalAddress1Control
			// 
			this._PhysicalAddress1Control.Caption = "Address 1:";
			this._PhysicalAddress1Control.Location = new System.Drawing.Point(3, 33);
			this._PhysicalAddress1Control.Name = "_PhysicalAddress1Control";
			this._PhysicalAddress1Control.Size = new System.Drawing.Size(420, 24);
			this._PhysicalAddress1Control.TabIndex = 1;
			// 
			// _PhysicalAddress2Control
			// 
			this._PhysicalAddress2Control.Caption = "Search:";
			this._PhysicalAddress2Control.Location = new System.Drawing.Point(3, 3);
			this._PhysicalAddress2Control.Name = "_PhysicalAddress2Control";
			this._PhysicalAddress2Control.Size = new System.Drawing.Size(420, 24);
			this._PhysicalAddress2Control.TabIndex = 0;
			this._PhysicalAddress2Control.AutocompleteRowsSelected += new CommandInvokedEventHandler(this.OnRowSelected);
			this._PhysicalAddress2Control.ValueChanged += new EventHandler(this.OnTextChanged);
			// 
			// _PhysicalCountrySelector
			// 
			this._PhysicalCountrySelector.Caption = "Country:";
			this._PhysicalCountrySelector.DropDownWidth = 280;
			this._PhysicalCountrySelector.IncludeAddNew = true;
			this._PhysicalCountrySelector.Location = new System.Drawing.Point(3, 153);
			this._PhysicalCountrySelector.Name = "_PhysicalCitySelector";
			this._PhysicalCountrySelector.Size = new System.Drawing.Size(420, 24);
			this._PhysicalCountrySelector.TabIndex = 5;
			this._PhysicalCountrySelector.AddNewSelected += new EventHandler(this.OnCountrySelectorAddNew);
			// 
			// _PhysicalPostCodeControl
			// 
			this._PhysicalPostCodeControl.Caption = "Post Code:";
			this._PhysicalPostCodeControl.Description = "State:";
			this._PhysicalPostCodeControl.DescriptionLinkTarget = "_PhysicalSuburbControl";
			this._PhysicalPostCodeControl.DescriptionWidth = 140;
			this._PhysicalPostCodeControl.DockDescription = DockStyle.Right;
			this._PhysicalPostCodeControl.Location = new System.Drawing.Point(3, 123);
			this._PhysicalPostCodeControl.Name = "_PhysicalPostCodeControl";
			this._PhysicalPostCodeControl.ShowDescription = true;
			this._PhysicalPostCodeControl.Size = new System.Drawing.Size(560, 24);
			this._PhysicalPostCodeControl.TabIndex = 4;
			// 
			// _PhysicalSuburbControl
			// 
			this._PhysicalSuburbControl.Caption = "Suburb:";
			this._PhysicalSuburbControl.Location = new System.Drawing.Point(3, 63);
			this._PhysicalSuburbControl.Name = "_PhysicalSuburbControl";
			this._PhysicalSuburbControl.Size = new System.Drawing.Size(420, 24);
			this._PhysicalSuburbControl.TabIndex = 2;
			// 
			// _IsSameAddressControl
			// 
			this._IsSameAddressControl.Caption = "Same as Postal Address:";
			this._IsSameAddressControl.Location = new System.Drawing.Point(3, 243);
			this._IsSameAddressControl.Name = "_IsSameAddressControl";
			this._IsSameAddressControl.Size = new System.Drawing.Size(420, 21);
			this._IsSameAddressControl.TabIndex = 9;
			// 
			// _PhysicalCitySelector
			// 
			this._PhysicalCitySelector.Caption = "City:";
			this._PhysicalCitySelector.DropDownWidth = 280;
			this._PhysicalCitySelector.IncludeAddNew = true;
			this._PhysicalCitySelector.Location = new System.Drawing.Point(3, 93);
			this._PhysicalCitySelector.Name = "_PhysicalCountrySelector";
			this._PhysicalCitySelector.Size = new System.Drawing.Size(420, 24);
			this._PhysicalCitySelector.TabIndex = 3;
			this._PhysicalCitySelector.AddNewSelected += new EventHandler(this.OnCitySelectorAddNew);
			// 
			// _Longitude
			// 
			this._Longitude.Caption = "Longitude:";
			this._Longitude.Enabled = false;
			this._Longitude.Location = new System.Drawing.Point(3, 183);
			this._Longitude.Name = "_Longitude";
			this._Longitude.Size = new System.Drawing.Size(244, 24);
			this._Longitude.TabIndex = 6;
			// 
			// _Latitude
			// 
			this._Latitude.Caption = "Latitude :";
			this._Latitude.CaptionWidth = 66;
			this._Latitude.Enabled = false;
			this._Latitude.Location = new System.Drawing.Point(253, 183);
			this._Latitude.Name = "_Latitude";
			this._Latitude.Size = new System.Drawing.Size(170, 24);
			this._Latitude.TabIndex = 7;
			// 
			// _PlaceID
			// 
			this._PlaceID.Caption = "Place ID:";
			this._PlaceID.Location = new System.Drawing.Point(3, 213);
			this._PlaceID.Name = "_PlaceID";
			this._PlaceID.Size = new System.Drawing.Size(420, 24);
			this._PlaceID.TabIndex = 8;
			// 
			// PhysicalAddress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this._PlaceID);
			this.Controls.Add(this._Latitude);
			this.Controls.Add(this._Longitude);
			this.Controls.Add(this._PhysicalCitySelector);
			this.Controls.Add(this._IsSameAddressControl);
			this.Controls.Add(this._PhysicalCountrySelector);
			this.Controls.Add(this._PhysicalPostCodeControl);
			this.Controls.Add(this._PhysicalAddress2Control);
			this.Controls.Add(this._PhysicalAddress1Control);
			this.Controls.Add(this._PhysicalSuburbControl);
			this.Name = "PhysicalAddress";
			this.Size = new System.Drawing.Size(576, 291);
			this.ResumeLayout(false);

      }

      #endregion

      #region Private Properties

      /// <summary>
      /// The contact from the last Bind. The add-new handlers and OnRowSelected write city and
      /// country ids straight into it. The add-new handlers do nothing while it is null, that is,
      /// before any contact has been bound.
      /// </summary>
      private DOContactBase Item
      {
         get; set;
      }

      #endregion

      #region Class Methods

      /// <summary>
      /// OnTextChanged passes a 500 ms delay and PopulateAutocomplete to this object on every text
      /// change in the Search box.
      /// </summary>
      private readonly Welvorio.Utilities.Common.Thread.DebounceDispatcher _debouncer = new Welvorio.Utilities.Common.Thread.DebounceDispatcher();

      public override void Bind(DOBase doBase)
      {

         DOContactBase doItem = doBase as DOContactBase;
         if (doItem != null)
         {
            try
            {
               // Set before any control is written, so handlers that check IsBinding skip while
               // values load. The finally block clears it even if a lookup throws.
               IsBinding = true;
               Item = doItem;

               BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
               // The lists are filled before the SelectedGuid assignments below, which choose
               // among these items.
               _PhysicalCountrySelector.SetItems(bfEnvironment.SelectCountries(doItem.PhysicalCountryId, true));
               _PhysicalCitySelector.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.City, doItem.PhysicalCityId, true));
               // The Search box holds PhysicalAddress1 and the Address 1 box holds
               // PhysicalAddress2. Fill uses the same crossed pairing, so the values round-trip.
               _PhysicalAddress2Control.Value = doItem.PhysicalAddress1;
               _PhysicalAddress1Control.Value = doItem.PhysicalAddress2;
               _PhysicalSuburbControl.Value = doItem.PhysicalSuburb;
               _PhysicalCitySelector.SelectedGuid = doItem.PhysicalCityId;
               _PhysicalPostCodeControl.Value = doItem.PhysicalPostCode;
               _PhysicalCountrySelector.SelectedGuid = doItem.PhysicalCountryId;
               _IsSameAddressControl.Value = doItem.IsSameAddress;

               // Coordinates are shown with the default ToString. Fill parses this text back with
               // decimal.Parse, so it must stay numeric.
               _Latitude.Value = doItem.PhysicalLat.ToString();
               _Longitude.Value = doItem.PhysicalLong.ToString();
               _PlaceID.Value = doItem.PlaceID;

               // Gives the autocomplete box a navigation definition and the user context for its
               // result rows.
               var navDef = bfEnvironment.BuildNavigationDefinition(ViewDefinitionSource.Display, NavigationCode.CompanyEditorView, null);
               _PhysicalAddress2Control.AutocompleteNavigationView = navDef;
               _PhysicalAddress2Control.CurrentUserContext = CurrentUserContext;
            }
            finally
            {
               IsBinding = false;
            }
         }
      }

      public override void Fill(DOBase doBase)
      {
         DOContactBase doItem = doBase as DOContactBase;
         if (doItem != null)
         {
            doItem.PhysicalAddress1 = _PhysicalAddress2Control.Value;
            doItem.PhysicalAddress2 = _PhysicalAddress1Control.Value;
            doItem.PhysicalSuburb = _PhysicalSuburbControl.Value;
            doItem.PhysicalCityId = _PhysicalCitySelector.SelectedGuid;
            doItem.PhysicalPostCode = _PhysicalPostCodeControl.Value;
            doItem.PhysicalCountryId = _PhysicalCountrySelector.SelectedGuid;
            doItem.IsSameAddress = _IsSameAddressControl.Value;

            // Both coordinate boxes are disabled, so their text comes only from Bind or from a
            // chosen autocomplete row. decimal.Parse reads it using the current culture and throws
            // FormatException on empty or non-numeric text.
            doItem.PhysicalLong = decimal.Parse(_Longitude.Value);
            doItem.PhysicalLat = decimal.Parse(_Latitude.Value);
            doItem.PlaceID = _PlaceID.Value;
         }
      }
      #endregion

      #region Event Handlers

      /// <summary>
      /// Creates a blank city lookup and opens it in the editor dialog. Only on OK is it saved,
      /// added to the list and selected; Cancel changes nothing. The handler is ignored while
      /// binding or before any Bind.
      /// </summary>
      private void OnCitySelectorAddNew(object sender, EventArgs e)
      {
         if (!IsBinding && Item != null)
         {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

            DOLookupExternal doItem = bfEnvironment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.City);
            EditLookupExternalDialog dialog = new EditLookupExternalDialog(CurrentUserContext, doItem);

            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
               bfEnvironment.SaveLookupExternal(null, doItem);

               // The id goes into Item as well as the selector, so the contact refers to the new
               // city even before Fill runs.
               Item.PhysicalCityId = doItem.LookupExternalId;
               _PhysicalCitySelector.AddItem(doItem);
               _PhysicalCitySelector.SelectedGuid = doItem.LookupExternalId;
            }
         }
      }

      /// <summary>
      /// Works like the city handler, but creates, saves and selects a new country through
      /// EditCountryDialog.
      /// </summary>
      private void OnCountrySelectorAddNew(object sender, EventArgs e)
      {
         if (!IsBinding && Item != null)
         {
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

            DOCountry doItem = bfEnvironment.CreateCountry();
            EditCountryDialog dialog = new EditCountryDialog(CurrentUserContext, doItem);

            if (dialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
               bfEnvironment.SaveCountry(null, doItem);

               Item.PhysicalCountryId = doItem.CountryId;
               _PhysicalCountrySelector.AddItem(doItem);
               _PhysicalCountrySelector.SelectedGuid = doItem.CountryId;
            }
         }
      }

      /// <summary>
      /// Does nothing while binding. The DisableAddressAutocomplete setting is read on every change
      /// and, when set, stops the lookup from being scheduled at all.
      /// </summary>
      private void OnTextChanged(object sender, EventArgs e)
      {
         if (!IsBinding)
         {
            if (GetBFEnvironment(CurrentUserContext).SelectConfigContainer().DisableAddressAutocomplete)
            {
               return;
            }
            _debouncer.Debounce(500, PopulateAutocomplete);
         }
      }
      /// <summary>
      /// With fewer than 3 characters the list is hidden and its source cleared. For example "ab"
      /// hides it, while "abc" queries BFCompany.GetAddressAutocomplete and shows the results,
      /// copied into a DOBaseCollection.
      /// </summary>
      private void CheckAddress()
      {
         if (_PhysicalAddress2Control.Value.Length < 3)
         {
            _PhysicalAddress2Control.AutocompleteVisible = false;
            _PhysicalAddress2Control.AutocompleteSource = null;
         }
         else
         {
            var CompanyBusinessFacad = new BFCompany(CurrentUserContext);
            var results = CompanyBusinessFacad.GetAddressAutocomplete(_PhysicalAddress2Control.Value);
            var collection = new DOBaseCollection();
            foreach (var item in results)
            {
               collection.Add(item);
            }

            _PhysicalAddress2Control.AutocompleteVisible = true;
            _PhysicalAddress2Control.AutocompleteSource = collection;
         }
      }

      /// <summary>
      /// Acts only on DTIAddress rows that are not flagged IsError. IsBinding is set so the Search
      /// box text written by PopulateAddress does not start another lookup through OnTextChanged.
      /// </summary>
      private void OnRowSelected(object sender, CommandEventArgs e)
      {
         if (e.DataObject is Package.Core.DataObjects.DTI.DTIAddress address && !address.IsError)
         {
            try
            {
               IsBinding = true;
               PopulateAddress(address, _PhysicalAddress2Control, _PhysicalSuburbControl,
                  _PhysicalCitySelector, _PhysicalPostCodeControl, _PhysicalCountrySelector);
               // Unlike the postal view, this view also takes the row's coordinates. The place ID
               // box is left as it was.
               _Latitude.Value = address.Latitude.ToString();
               _Longitude.Value = address.Longitude.ToString();
               // Copies the ids that PopulateAddress left in the selectors into Item, so the
               // contact matches the screen before Fill.
               if (Item.PhysicalCityId != _PhysicalCitySelector.SelectedGuid)
               {
                  Item.PhysicalCityId = _PhysicalCitySelector.SelectedGuid;
               }
               if (Item.PhysicalCountryId != _PhysicalCountrySelector.SelectedGuid)
               {
                  Item.PhysicalCountryId = _PhysicalCountrySelector.SelectedGuid;
               }
            }
            finally
            {
               IsBinding = false;
            }
         }
      }

      /// <summary>
      /// Callback given to the debouncer; it ignores its parameter and runs the length check and
      /// lookup.
      /// </summary>
      private void PopulateAutocomplete(object parameter)
      {
         CheckAddress();
      }
      #endregion
   }
}
