/*
 * Edits the postal address of a DOContactBase with the same flow as the physical address view, but
 * without coordinates, place ID or the same-address flag. Bind fills the country and city lists,
 * copies the postal fields into the controls and keeps the contact as Item. Fill copies them back.
 * Text typed in the Search box is looked up after a debounce, and a chosen result fills the fields
 * through PopulateAddress. Add-new entries in the combo boxes create, save and select a city or
 * country. IsBinding keeps the handlers quiet while the code sets values.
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
	public class PostalAddress : AppViewBase
   {
      #region Contained Objects

      private AppTextBox _PostalAddress1Control;
      private AppTextBox _PostalAddress2Control;
      private AppTextBox _PostalPostCodeControl;
      private AppTextBox _PostalSuburbControl;
      private AppComboBox _PostalCountrySelector;
      private AppComboBox _PostalCitySelector;
      private IContainer components;

      #endregion

      #region Construction and Termination

      public PostalAddress()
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
			this._PostalAddress1Control = new AppTextBox();
			this._PostalAddress2Control = new AppTextBox();
			this._PostalCountrySelector = new AppComboBox();
			this._PostalPostCodeControl = new AppTextBox();
			this._PostalSuburbControl = new AppTextBox();
			this._PostalCitySelector = new AppComboBox();
			this.SuspendLayout();
			// 
			// _PostalAddress1Control
			// 
			this._PostalAddress1Control.Caption = "Address 1:";
			this._PostalAddress1Control.Location = new System.Drawing.Point(3, 33);
			this._PostalAddress1Control.Name = "_PostalAddress1Control";
			this._PostalAddress1Control.Size = new System.Drawing.Size(420, 24);
			this._PostalAddress1Control.TabIndex = 1;
			// 
			// _PostalAddress2Control
			// 
			this._PostalAddress2Control.Caption = "Search:";
			this._PostalAddress2Control.Location = new System.Drawing.Point(3, 3);
			this._PostalAddress2Control.Name = "_PostalAddress2Control";
			this._PostalAddress2Control.Size = new System.Drawing.Size(420, 24);
			this._PostalAddress2Control.TabIndex = 0;
			this._PostalAddress2Control.AutocompleteRowsSelected += new CommandInvokedEventHandler(this.OnRowSelected);
			this._PostalAddress2Control.ValueChanged += new EventHandler(this.OnTextChanged);
			// 
			// _PostalCountrySelector
			// 
			this._PostalCountrySelector.Caption = "Country:";
			this._PostalCountrySelector.DropDownWidth = 280;
			this._PostalCountrySelector.IncludeAddNew = true;
			this._PostalCountrySelector.Location = new System.Drawing.Point(3, 153);
			this._PostalCountrySelector.Name = "_PostalCitySelector";
			this._PostalCountrySelector.Size = new System.Drawing.Size(420, 24);
			this._PostalCountrySelector.TabIndex = 5;
			this._PostalCountrySelector.AddNewSelected += new EventHandler(this.OnCountrySelectorAddNew);
			// 
			// _PostalPostCodeControl
			// 
			this._PostalPostCodeControl.Caption = "Post Code:";
			this._PostalPostCodeControl.Description = "State:";
			this._PostalPostCodeControl.DescriptionLinkTarget = "_PostalSuburbControl";
			this._PostalPostCodeControl.DescriptionWidth = 140;
			this._PostalPostCodeControl.DockDescription = DockStyle.Right;
			this._PostalPostCodeControl.Location = new System.Drawing.Point(3, 123);
			this._PostalPostCodeControl.Name = "_PostalPostCodeControl";
			this._PostalPostCodeControl.ShowDescription = true;
			this._PostalPostCodeControl.Size = new System.Drawing.Size(560, 24);
			this._PostalPostCodeControl.TabIndex = 4;
			// 
			// _PostalSuburbControl
			// 
			this._PostalSuburbControl.Caption = "Suburb:";
			this._PostalSuburbControl.Location = new System.Drawing.Point(3, 63);
			this._PostalSuburbControl.Name = "_PostalSuburbControl";
			this._PostalSuburbControl.Size = new System.Drawing.Size(420, 24);
			this._PostalSuburbControl.TabIndex = 2;
			// 
			// _PostalCitySelector
			// 
			this._PostalCitySelector.Caption = "City:";
			this._PostalCitySelector.DropDownWidth = 280;
			this._PostalCitySelector.IncludeAddNew = true;
			this._PostalCitySelector.Location = new System.Drawing.Point(3, 93);
			this._PostalCitySelector.Name = "_PostalCountrySelector";
			this._PostalCitySelector.Size = new System.Drawing.Size(420, 24);
			this._PostalCitySelector.TabIndex = 3;
			this._PostalCitySelector.AddNewSelected += new EventHandler(this.OnCitySelectorAddNew);
			// 
			// PostalAddress
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this._PostalCitySelector);
			this.Controls.Add(this._PostalCountrySelector);
			this.Controls.Add(this._PostalPostCodeControl);
			this.Controls.Add(this._PostalAddress2Control);
			this.Controls.Add(this._PostalSuburbControl);
			this.Controls.Add(this._PostalAddress1Control);
			this.Name = "PostalAddress";
			this.Size = new System.Drawing.Size(560, 291);
			this.ResumeLayout(false);

      }

      #endregion

      #region Private Properties

      /// <summary>
      /// The contact from the last Bind. Add-new and row selection write PostalCityId and
      /// PostalCountryId into it directly, and add-new is skipped while it is null.
      /// </summary>
      private DOContactBase Item
      {
         get; set;
      }

      #endregion

      #region Class Methods

      /// <summary>
      /// Receives a 500 ms delay and PopulateAutocomplete from OnTextChanged on each Search box
      /// change.
      /// </summary>
      private readonly Welvorio.Utilities.Common.Thread.DebounceDispatcher _debouncer = new Welvorio.Utilities.Common.Thread.DebounceDispatcher();

      public override void Bind(DOBase doBase)
      {

         DOContactBase doItem = doBase as DOContactBase;
         if (doItem != null)
         {
            try
            {
               // Raised before any control is written so ValueChanged and AddNewSelected handlers
               // skip during loading. The finally block clears it even if a query throws.
               IsBinding = true;
               Item = doItem;

               BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
               // Each list is loaded before its SelectedGuid is assigned below.
               _PostalCountrySelector.SetItems(bfEnvironment.SelectCountries(doItem.PostalCountryId, true));
               _PostalCitySelector.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.City, doItem.PostalCityId, true));
               // The crossed pairing matches Fill: the Search box holds PostalAddress1 and the
               // Address 1 box holds PostalAddress2.
               _PostalAddress2Control.Value = doItem.PostalAddress1;
               _PostalAddress1Control.Value = doItem.PostalAddress2;
               _PostalSuburbControl.Value = doItem.PostalSuburb;
               _PostalCitySelector.SelectedGuid = doItem.PostalCityId;
               _PostalPostCodeControl.Value = doItem.PostalPostCode;
               _PostalCountrySelector.SelectedGuid = doItem.PostalCountryId;

               // The autocomplete box needs the navigation definition and user context for its
               // result rows.
               var navDef = bfEnvironment.BuildNavigationDefinition(ViewDefinitionSource.Display, NavigationCode.CompanyEditorView, null);
               _PostalAddress2Control.AutocompleteNavigationView = navDef;
               _PostalAddress2Control.CurrentUserContext = CurrentUserContext;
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
            // Writes back with the same crossed pairing that Bind used, so unchanged values return
            // to the same properties.
            doItem.PostalAddress1 = _PostalAddress2Control.Value;
            doItem.PostalAddress2 = _PostalAddress1Control.Value;
            doItem.PostalSuburb = _PostalSuburbControl.Value;
            doItem.PostalCityId = _PostalCitySelector.SelectedGuid;
            doItem.PostalPostCode = _PostalPostCodeControl.Value;
            doItem.PostalCountryId = _PostalCountrySelector.SelectedGuid;
         }
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Opens the editor on a blank city lookup. On OK it saves the city, points Item at it, adds
      /// it to the list and selects it; any other dialog result leaves everything as it was.
      /// Skipped while binding or when nothing has been bound.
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

               // Setting Item directly means the new city is recorded in the contact even if Fill
               // is never called.
               Item.PostalCityId = doItem.LookupExternalId;
               _PostalCitySelector.AddItem(doItem);
               _PostalCitySelector.SelectedGuid = doItem.LookupExternalId;
            }
         }
      }

      /// <summary>
      /// Does the same for countries, using CreateCountry, EditCountryDialog and SaveCountry.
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

               Item.PostalCountryId = doItem.CountryId;
               _PostalCountrySelector.AddItem(doItem);
               _PostalCountrySelector.SelectedGuid = doItem.CountryId;
            }
         }
      }

      /// <summary>
      /// Ignored while binding. When the configuration disables address autocomplete it returns
      /// before anything is scheduled.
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
      /// Fewer than 3 characters hides and clears the suggestion list, so "ab" shows nothing. "abc"
      /// or longer asks BFCompany for matches and shows them as a DOBaseCollection.
      /// </summary>
      private void CheckAddress()
      {
         if (_PostalAddress2Control.Value.Length < 3)
         {
            _PostalAddress2Control.AutocompleteVisible = false;
            _PostalAddress2Control.AutocompleteSource = null;
         }
         else
         {
            var CompanyBusinessFacad = new BFCompany(CurrentUserContext);
            var results = CompanyBusinessFacad.GetAddressAutocomplete(_PostalAddress2Control.Value);
            var collection = new DOBaseCollection();
            foreach (var item in results)
            {
               collection.Add(item);
            }

            _PostalAddress2Control.AutocompleteVisible = true;
            _PostalAddress2Control.AutocompleteSource = collection;
         }
      }

      /// <summary>
      /// Only error-free DTIAddress rows are applied. IsBinding stops the text written by
      /// PopulateAddress from triggering another lookup.
      /// </summary>
      private void OnRowSelected(object sender, CommandEventArgs e)
      {
         if (e.DataObject is Package.Core.DataObjects.DTI.DTIAddress address && !address.IsError)
         {
            try
            {
               IsBinding = true;
               PopulateAddress(address, _PostalAddress2Control, _PostalSuburbControl,
                  _PostalCitySelector, _PostalPostCodeControl, _PostalCountrySelector);
               // Copies the ids that PopulateAddress set on the selectors into Item, so the
               // contact agrees with the screen before Fill.
               if (Item.PostalCityId != _PostalCitySelector.SelectedGuid)
               {
                  Item.PostalCityId = _PostalCitySelector.SelectedGuid;
               }
               if (Item.PostalCountryId != _PostalCountrySelector.SelectedGuid)
               {
                  Item.PostalCountryId = _PostalCountrySelector.SelectedGuid;
               }
            }
            finally
            {
               IsBinding = false;
            }
         }
      }

      /// <summary>
      /// Debouncer callback; the parameter is not used.
      /// </summary>
      private void PopulateAutocomplete(object parameter)
      {
         CheckAddress();
      }

      #endregion

   }
}
