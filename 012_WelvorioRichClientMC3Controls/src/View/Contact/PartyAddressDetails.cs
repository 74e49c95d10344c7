/*
 * Edits a contact's physical and postal addresses in a two-column Windows Forms view. Bind loads
 * the country and city lists and the field values from a DOContactBase while IsBinding is set, and
 * Fill copies the control values back into the object it is given. Choosing "add new" in a city or
 * country combo opens an edit dialog, saves the new record and offers it in both the physical and
 * postal combos. Typing in either Address 1 box schedules an address search through one shared
 * debouncer. Picking a search result fills the other fields and writes ids, and for the physical
 * side coordinates, straight onto the bound contact, so Bind must run before a selection or a call
 * to RefreshAddresses.
 */
using System;
using System.Windows.Forms;
using System.Windows.Threading;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.RichClient.MC3Controls.Dialog.Country;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Thread;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Relies on the inherited IsBinding, CurrentUserContext and GetBFEnvironment members, which
    /// every data method below uses.
    /// </summary>
    public class PartyAddressDetails : AppViewBase
    {
        private AppGroupBox groupBoxPhyisical;
        private AppGroupBox groupBoxPostal;
        private Panel leftPanel;
        private Panel rightPanel;
        private AppCheckBox checkBoxIsSameAsPhysicalAddress;
        private AppComboBox comboBoxPostalCountry;
        private AppTextBox textBoxPhysicalPostCode;
        private AppTextBox textBoxPhysicalAddress2;
        private AppTextBox textBoxPhysicalSuburb;
        private AppTextBox textBoxPhysicalAddress1;
        private AppComboBox comboBoxPostalCity;
        private AppTextBox textBoxPostalAddress1;
        private AppTextBox textBoxPostalAddress2;
        private AppTextBox textBoxPostalSuburb;
        private AppTextBox textBoxPostalPostCode;
        private AppComboBox comboBoxPhysicalCountry;
        private AppComboBox comboBoxPhysicalCity;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the contact passed to the last Bind. It stays null until then, and the add-new
        /// handlers check for null before touching it.
        /// </summary>
        private DOContactBase ContactBase;
        /// <summary>
        /// Both Address 1 boxes share this one debouncer, so physical and postal searches are
        /// scheduled through the same instance.
        /// </summary>
        private readonly DebounceDispatcher addressSearchDebouncer = new DebounceDispatcher();

        public PartyAddressDetails()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the view. The physical group sits in a left-docked panel that also holds the
        /// same-address checkbox. The postal group sits in a fill-docked panel with 10 pixels of
        /// left padding. Each Address 1 box gets a ValueChanged handler that starts a search and a
        /// row-selected handler that fills the address.
        /// </summary>
        private void InitializeComponent()
        {
            groupBoxPhyisical = new AppGroupBox();
            comboBoxPhysicalCity = new AppComboBox();
            checkBoxIsSameAsPhysicalAddress = new AppCheckBox();
            comboBoxPhysicalCountry = new AppComboBox();
            textBoxPhysicalPostCode = new AppTextBox();
            textBoxPhysicalAddress2 = new AppTextBox();
            textBoxPhysicalSuburb = new AppTextBox();
            groupBoxPostal = new AppGroupBox();
            comboBoxPostalCity = new AppComboBox();
            comboBoxPostalCountry = new AppComboBox();
            textBoxPostalAddress1 = new AppTextBox();
            textBoxPostalAddress2 = new AppTextBox();
            textBoxPostalSuburb = new AppTextBox();
            textBoxPostalPostCode = new AppTextBox();
            textBoxPhysicalAddress1 = new AppTextBox();
            leftPanel = new Panel();
            rightPanel = new Panel();
            groupBoxPhyisical.SuspendLayout();
            groupBoxPostal.SuspendLayout();
            leftPanel.SuspendLayout();
            rightPanel.SuspendLayout();
            SuspendLayout();
            //
            // groupBoxPhyisical
            //
            groupBoxPhyisical.Controls.Add(comboBoxPhysicalCity);
            groupBoxPhyisical.Controls.Add(checkBoxIsSameAsPhysicalAddress);
            groupBoxPhyisical.Controls.Add(comboBoxPhysicalCountry);
            groupBoxPhyisical.Controls.Add(textBoxPhysicalPostCode);
            groupBoxPhyisical.Controls.Add(textBoxPhysicalAddress1);
            groupBoxPhyisical.Controls.Add(textBoxPhysicalAddress2);
            groupBoxPhyisical.Controls.Add(textBoxPhysicalSuburb);
            groupBoxPhyisical.Dock = DockStyle.Top;
            groupBoxPhyisical.Location = new System.Drawing.Point(0, 0);
            groupBoxPhyisical.Name = nameof(groupBoxPhyisical);
            groupBoxPhyisical.Size = new System.Drawing.Size(365, 360);
            groupBoxPhyisical.TabIndex = 0;
            groupBoxPhyisical.TabStop = false;
            groupBoxPhyisical.Text = "Street";
            //
            // comboBoxPhysicalCity
            //
            comboBoxPhysicalCity.Caption = "City";
            comboBoxPhysicalCity.IncludeAddNew = true;
            comboBoxPhysicalCity.Location = new System.Drawing.Point(20, 120);
            comboBoxPhysicalCity.Name = nameof(comboBoxPhysicalCity);
            comboBoxPhysicalCity.Size = new System.Drawing.Size(340, 24);
            comboBoxPhysicalCity.TabIndex = 3;
            comboBoxPhysicalCity.AddNewSelected += comboBoxPhysicalPlace_AddNewSelected;
            //
            // checkBoxIsSameAsPhysicalAddress
            //
            checkBoxIsSameAsPhysicalAddress.Caption = "Same as Physical Address";
            checkBoxIsSameAsPhysicalAddress.Location = new System.Drawing.Point(20, 210);
            checkBoxIsSameAsPhysicalAddress.Name = nameof(checkBoxIsSameAsPhysicalAddress);
            checkBoxIsSameAsPhysicalAddress.Size = new System.Drawing.Size(340, 21);
            checkBoxIsSameAsPhysicalAddress.TabIndex = 6;
            checkBoxIsSameAsPhysicalAddress.ValueChanged += checkBoxSameAddress_ValueChanged;
            //
            // comboBoxPhysicalCountry
            //
            comboBoxPhysicalCountry.Caption = "Country";
            comboBoxPhysicalCountry.IncludeAddNew = true;
            comboBoxPhysicalCountry.Location = new System.Drawing.Point(20, 180);
            comboBoxPhysicalCountry.Name = nameof(comboBoxPhysicalCountry);
            comboBoxPhysicalCountry.Size = new System.Drawing.Size(340, 24);
            comboBoxPhysicalCountry.TabIndex = 5;
            comboBoxPhysicalCountry.AddNewSelected += comboPhysicalCountry_AddNewSelected;
            //
            // textBoxPhysicalPostCode
            //
            textBoxPhysicalPostCode.Caption = "Post Code";
            textBoxPhysicalPostCode.Description = "...";
            textBoxPhysicalPostCode.DescriptionLinkTarget = "_blank";
            textBoxPhysicalPostCode.DescriptionWidth = 136;
            textBoxPhysicalPostCode.DockDescription = DockStyle.Right;
            textBoxPhysicalPostCode.Location = new System.Drawing.Point(20, 150);
            textBoxPhysicalPostCode.Name = nameof(textBoxPhysicalPostCode);
            textBoxPhysicalPostCode.ShowDescription = true;
            textBoxPhysicalPostCode.Size = new System.Drawing.Size(340, 24);
            textBoxPhysicalPostCode.TabIndex = 4;
            //
            // textBoxPhysicalAddress1
            //
            textBoxPhysicalAddress1.Caption = "Address 1";
            textBoxPhysicalAddress1.Location = new System.Drawing.Point(20, 30);
            textBoxPhysicalAddress1.Name = nameof(textBoxPhysicalAddress1);
            textBoxPhysicalAddress1.Size = new System.Drawing.Size(340, 24);
            textBoxPhysicalAddress1.TabIndex = 0;
            textBoxPhysicalAddress1.AutocompleteRowsSelected += textBoxPhysicalAddress1_OnAutocompleteRowsSelected;
            textBoxPhysicalAddress1.ValueChanged += autocompletePostalTextBox_ValueChanged;
            //
            // textBoxPhysicalAddress2
            //
            textBoxPhysicalAddress2.Caption = "Address 2";
            textBoxPhysicalAddress2.Location = new System.Drawing.Point(20, 60);
            textBoxPhysicalAddress2.Name = nameof(textBoxPhysicalAddress2);
            textBoxPhysicalAddress2.Size = new System.Drawing.Size(340, 24);
            textBoxPhysicalAddress2.TabIndex = 1;
            //
            // textBoxPhysicalSuburb
            //
            textBoxPhysicalSuburb.Caption = "Suburb";
            textBoxPhysicalSuburb.Location = new System.Drawing.Point(20, 90);
            textBoxPhysicalSuburb.Name = nameof(textBoxPhysicalSuburb);
            textBoxPhysicalSuburb.Size = new System.Drawing.Size(340, 24);
            textBoxPhysicalSuburb.TabIndex = 2;
            //
            // groupBoxPostal
            //
            groupBoxPostal.Controls.Add(comboBoxPostalCity);
            groupBoxPostal.Controls.Add(comboBoxPostalCountry);
            groupBoxPostal.Controls.Add(textBoxPostalPostCode);
            groupBoxPostal.Controls.Add(textBoxPostalAddress1);
            groupBoxPostal.Controls.Add(textBoxPostalSuburb);
            groupBoxPostal.Controls.Add(textBoxPostalAddress2);
            groupBoxPostal.Dock = DockStyle.Top;
            groupBoxPostal.Location = new System.Drawing.Point(10, 0);
            groupBoxPostal.Name = "groupBoxPostal";
            groupBoxPostal.Size = new System.Drawing.Size(475, 296);
            groupBoxPostal.TabIndex = 0;
            groupBoxPostal.TabStop = false;
            groupBoxPostal.Text = "Postal";
            //
            // comboBoxPostalCity
            //
            comboBoxPostalCity.Caption = "City";
            comboBoxPostalCity.IncludeAddNew = true;
            comboBoxPostalCity.Location = new System.Drawing.Point(20, 120);
            comboBoxPostalCity.Name = nameof(comboBoxPostalCity);
            comboBoxPostalCity.Size = new System.Drawing.Size(340, 24);
            comboBoxPostalCity.TabIndex = 3;
            comboBoxPostalCity.AddNewSelected += comboBoxPostalCity_AddNewSelected;
            //
            // comboBoxPostalCountry
            //
            comboBoxPostalCountry.Caption = "Country";
            comboBoxPostalCountry.IncludeAddNew = true;
            comboBoxPostalCountry.Location = new System.Drawing.Point(20, 180);
            comboBoxPostalCountry.Name = nameof(comboBoxPostalCountry);
            comboBoxPostalCountry.Size = new System.Drawing.Size(340, 24);
            comboBoxPostalCountry.TabIndex = 5;
            comboBoxPostalCountry.AddNewSelected += comboBoxPostalCountry_AddNewSelected;
            //
            // textBoxPostalAddress1
            //
            textBoxPostalAddress1.Caption = "Address 1";
            textBoxPostalAddress1.Location = new System.Drawing.Point(20, 30);
            textBoxPostalAddress1.Name = nameof(textBoxPostalAddress1);
            textBoxPostalAddress1.Size = new System.Drawing.Size(340, 24);
            textBoxPostalAddress1.TabIndex = 0;
            textBoxPostalAddress1.AutocompleteRowsSelected += textBoxPostalAddress1_OnAutocompleteRowsSelected;
            textBoxPostalAddress1.ValueChanged += autocompletePostalTextBox_ValueChanged_Postal;
            //
            // textBoxPostalAddress2
            //
            textBoxPostalAddress2.Caption = "Address 2";
            textBoxPostalAddress2.Location = new System.Drawing.Point(20, 60);
            textBoxPostalAddress2.Name = nameof(textBoxPostalAddress2);
            textBoxPostalAddress2.Size = new System.Drawing.Size(340, 24);
            textBoxPostalAddress2.TabIndex = 1;
            //
            // textBoxPostalSuburb
            //
            textBoxPostalSuburb.Caption = "Suburb";
            textBoxPostalSuburb.Location = new System.Drawing.Point(20, 90);
            textBoxPostalSuburb.Name = nameof(textBoxPostalSuburb);
            textBoxPostalSuburb.Size = new System.Drawing.Size(340, 24);
            textBoxPostalSuburb.TabIndex = 2;
            //
            // textBoxPostalPostCode
            //
            textBoxPostalPostCode.Caption = "Post Code";
            textBoxPostalPostCode.Description = "...";
            textBoxPostalPostCode.DescriptionLinkTarget = "_blank";
            textBoxPostalPostCode.DescriptionWidth = 136;
            textBoxPostalPostCode.DockDescription = DockStyle.Right;
            textBoxPostalPostCode.Location = new System.Drawing.Point(20, 150);
            textBoxPostalPostCode.Name = nameof(textBoxPostalPostCode);
            textBoxPostalPostCode.ShowDescription = true;
            textBoxPostalPostCode.Size = new System.Drawing.Size(340, 24);
            textBoxPostalPostCode.TabIndex = 4;
            //
            // leftPanel
            //
            leftPanel.Controls.Add(groupBoxPhyisical);
            leftPanel.Dock = DockStyle.Left;
            leftPanel.Location = new System.Drawing.Point(0, 0);
            leftPanel.Name = nameof(leftPanel);
            leftPanel.Size = new System.Drawing.Size(365, 418);
            leftPanel.TabIndex = 0;
            //
            // rightPanel
            //
            rightPanel.Controls.Add(groupBoxPostal);
            rightPanel.Dock = DockStyle.Fill;
            rightPanel.Location = new System.Drawing.Point(365, 0);
            rightPanel.Name = nameof(rightPanel);
            rightPanel.Padding = new Padding(10, 0, 0, 0);
            rightPanel.Size = new System.Drawing.Size(485, 418);
            rightPanel.TabIndex = 1;
            //
            // PartyAddressDetails
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            Controls.Add(rightPanel);
            Controls.Add(leftPanel);
            Name = nameof(PartyAddressDetails);
            Size = new System.Drawing.Size(850, 418);
            groupBoxPhyisical.ResumeLayout(false);
            groupBoxPostal.ResumeLayout(false);
            leftPanel.ResumeLayout(false);
            rightPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Wraps the ContactBase field. The add-new and autocomplete handlers read the bound
        /// contact through it.
        /// </summary>
        private DOContactBase _CurrentWorkBuddy
        {
            get
            {
                return ContactBase;
            }
            set
            {
                ContactBase = value;
            }
        }

        /// <summary>
        /// Sets IsBinding while loading, so the add-new and autocomplete handlers, which return
        /// early when it is set, ignore the value changes made here. The finally block clears the
        /// flag even if a lookup call throws. Input that is not a DOContactBase is ignored, and the
        /// previously bound contact is kept.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            if (doBase is DOContactBase doWorkBuddy)
            {
                try
                {
                    IsBinding = true;
                    _CurrentWorkBuddy = doWorkBuddy;

                    var env = GetBFEnvironment(CurrentUserContext);
                    // Each list is requested with the contact's current id for that field, and the
                    // lists are filled before the SelectedGuid assignments below pick from them.
                    comboBoxPhysicalCountry.SetItems(env.SelectCountries(doWorkBuddy.PhysicalCountryId, true));
                    comboBoxPostalCountry.SetItems(env.SelectCountries(doWorkBuddy.PostalCountryId, true));
                    comboBoxPhysicalCity.SetItems(env.SelectLookupExternalCollection(VehicleClass.Undefined, LookupExternalCollection.City, doWorkBuddy.PhysicalCityId, true));
                    comboBoxPostalCity.SetItems(env.SelectLookupExternalCollection(VehicleClass.Undefined, LookupExternalCollection.City, doWorkBuddy.PostalCityId, true));

                    textBoxPhysicalAddress1.Value = doWorkBuddy.PhysicalAddress1;
                    textBoxPhysicalAddress2.Value = doWorkBuddy.PhysicalAddress2;
                    textBoxPhysicalSuburb.Value = doWorkBuddy.PhysicalSuburb;
                    comboBoxPhysicalCity.SelectedGuid = doWorkBuddy.PhysicalCityId;
                    textBoxPhysicalPostCode.Value = doWorkBuddy.PhysicalPostCode;
                    comboBoxPhysicalCountry.SelectedGuid = doWorkBuddy.PhysicalCountryId;
                    checkBoxIsSameAsPhysicalAddress.Value = doWorkBuddy.IsSameAddress;

                    textBoxPostalAddress1.Value = doWorkBuddy.PostalAddress1;
                    textBoxPostalAddress2.Value = doWorkBuddy.PostalAddress2;
                    textBoxPostalSuburb.Value = doWorkBuddy.PostalSuburb;
                    comboBoxPostalCity.SelectedGuid = doWorkBuddy.PostalCityId;
                    textBoxPostalPostCode.Value = doWorkBuddy.PostalPostCode;
                    comboBoxPostalCountry.SelectedGuid = doWorkBuddy.PostalCountryId;

                    // Both Address 1 boxes share one navigation definition for their autocomplete
                    // rows.
                    var navView = env.BuildNavigationDefinition(ViewDefinitionSource.System, "BFCDisplayDef", null);
                    textBoxPhysicalAddress1.AutocompleteNavigationView = navView;
                    textBoxPhysicalAddress1.CurrentUserContext = CurrentUserContext;
                    textBoxPostalAddress1.AutocompleteNavigationView = navView;
                    textBoxPostalAddress1.CurrentUserContext = CurrentUserContext;

                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Writes into the object passed in, not necessarily the bound contact. PhysicalLong and
        /// PhysicalLat are not copied here, because PopulateAddress sets them directly on the bound
        /// contact.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            if (doBase is DOContactBase doWorkBuddy)
            {
                doWorkBuddy.PhysicalAddress1 = textBoxPhysicalAddress1.Value;
                doWorkBuddy.PhysicalAddress2 = textBoxPhysicalAddress2.Value;
                doWorkBuddy.PhysicalSuburb = textBoxPhysicalSuburb.Value;
                doWorkBuddy.PhysicalCityId = comboBoxPhysicalCity.SelectedGuid;
                doWorkBuddy.PhysicalPostCode = textBoxPhysicalPostCode.Value;
                doWorkBuddy.PhysicalCountryId = comboBoxPhysicalCountry.SelectedGuid;
                doWorkBuddy.IsSameAddress = checkBoxIsSameAsPhysicalAddress.Value;

                doWorkBuddy.PostalAddress1 = textBoxPostalAddress1.Value;
                doWorkBuddy.PostalAddress2 = textBoxPostalAddress2.Value;
                doWorkBuddy.PostalSuburb = textBoxPostalSuburb.Value;
                doWorkBuddy.PostalCityId = comboBoxPostalCity.SelectedGuid;
                doWorkBuddy.PostalPostCode = textBoxPostalPostCode.Value;
                doWorkBuddy.PostalCountryId = comboBoxPostalCountry.SelectedGuid;
            }
        }

        /// <summary>
        /// Disables every postal control while the checkbox is ticked and enables them when it is
        /// cleared. Unlike the other handlers, it does not check IsBinding.
        /// </summary>
        private void checkBoxSameAddress_ValueChanged(object sender, EventArgs e)
        {
            textBoxPostalAddress1.Enabled = !checkBoxIsSameAsPhysicalAddress.Value;
            textBoxPostalAddress2.Enabled = !checkBoxIsSameAsPhysicalAddress.Value;
            textBoxPostalSuburb.Enabled = !checkBoxIsSameAsPhysicalAddress.Value;
            comboBoxPostalCity.Enabled = !checkBoxIsSameAsPhysicalAddress.Value;
            textBoxPostalPostCode.Enabled = !checkBoxIsSameAsPhysicalAddress.Value;
            comboBoxPostalCountry.Enabled = !checkBoxIsSameAsPhysicalAddress.Value;
        }

        /// <summary>
        /// Creates a blank city lookup and shows the edit dialog. Only when the dialog returns OK
        /// is the lookup saved, its id stored on the contact, and the item added to both city
        /// combos so the postal side can pick it too. On Cancel nothing is saved.
        /// </summary>
        private void comboBoxPhysicalPlace_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && _CurrentWorkBuddy != null)
            {
                var env = GetBFEnvironment(CurrentUserContext);
                var place = env.CreateLookupExternal(VehicleClass.Undefined, LookupExternalCollection.City);
                using (var dialog = new EditLookupExternalDialog(CurrentUserContext, place))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    env.SaveLookupExternal(null, place);
                    _CurrentWorkBuddy.PhysicalCityId = place.LookupExternalId;
                    comboBoxPhysicalCity.AddItem(place);
                    comboBoxPostalCity.AddItem(place);
                    comboBoxPhysicalCity.SelectedGuid = place.LookupExternalId;
                }
            }
        }

        /// <summary>
        /// Postal counterpart of the physical city handler. The new city still goes into both
        /// combos, but only the postal id and selection change.
        /// </summary>
        private void comboBoxPostalCity_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && _CurrentWorkBuddy != null)
            {
                var env = GetBFEnvironment(CurrentUserContext);
                var place = env.CreateLookupExternal(VehicleClass.Undefined, LookupExternalCollection.City);
                using (var dialog = new EditLookupExternalDialog(CurrentUserContext, place))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    env.SaveLookupExternal(null, place);
                    _CurrentWorkBuddy.PostalCityId = place.LookupExternalId;
                    comboBoxPhysicalCity.AddItem(place);
                    comboBoxPostalCity.AddItem(place);
                    comboBoxPostalCity.SelectedGuid = place.LookupExternalId;
                }
            }
        }

        /// <summary>
        /// Same flow as the city handlers, but it creates and saves a country and selects it in the
        /// physical combo.
        /// </summary>
        private void comboPhysicalCountry_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && _CurrentWorkBuddy != null)
            {
                var env = GetBFEnvironment(CurrentUserContext);
                var country = env.CreateCountry();
                using (var dialog = new EditCountryDialog(CurrentUserContext, country))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    env.SaveCountry(null, country);
                    _CurrentWorkBuddy.PhysicalCountryId = country.CountryId;
                    comboBoxPhysicalCountry.AddItem(country);
                    comboBoxPostalCountry.AddItem(country);
                    comboBoxPhysicalCountry.SelectedGuid = country.CountryId;
                }
            }
        }

        /// <summary>
        /// Postal counterpart of the physical country handler. The new country is added to both
        /// country combos and selected on the postal side.
        /// </summary>
        private void comboBoxPostalCountry_AddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && _CurrentWorkBuddy != null)
            {
                var env = GetBFEnvironment(CurrentUserContext);
                var country = env.CreateCountry();
                using (var dialog = new EditCountryDialog(CurrentUserContext, country))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    env.SaveCountry(null, country);
                    _CurrentWorkBuddy.PostalCountryId = country.CountryId;
                    comboBoxPhysicalCountry.AddItem(country);
                    comboBoxPostalCountry.AddItem(country);
                    comboBoxPostalCountry.SelectedGuid = country.CountryId;
                }
            }
        }

        #region AddressAutocomplete

        /// <summary>
        /// Returns at once during binding, or when the configuration disables address autocomplete.
        /// Otherwise it hands BuildAutocompleteList to the debouncer with an interval of 300 at
        /// ApplicationIdle priority.
        /// </summary>
        private void autocompletePostalTextBox_ValueChanged(object sender, EventArgs e)
        {
            if (IsBinding)
                return;

            if(GetBFEnvironment(CurrentUserContext).SelectConfigContainer().DisableAddressAutocomplete)
                return;

            addressSearchDebouncer.Debounce(300, _ => BuildAutocompleteList(), null, DispatcherPriority.ApplicationIdle, null);
        }

        /// <summary>
        /// Searches only once Address 1 has at least three characters. For example, "12 " triggers
        /// a search, while "12" hides the list and clears its source. Results are copied into a
        /// DOBaseCollection before being assigned as the autocomplete source.
        /// </summary>
        private void BuildAutocompleteList()
        {
            if (textBoxPhysicalAddress1.Value.Length >= 3)
            {
                var bf = new BFCompany(CurrentUserContext);
                var dtos = bf.GetAddressAutocomplete(textBoxPhysicalAddress1.Value);

                var doAddresses = new DOBaseCollection();
                foreach (var dto in dtos)
                {
                    doAddresses.Add(dto);
                }

                textBoxPhysicalAddress1.AutocompleteVisible = true;
                textBoxPhysicalAddress1.AutocompleteSource = doAddresses;
            }
            else
            {
                textBoxPhysicalAddress1.AutocompleteVisible = false;
                textBoxPhysicalAddress1.AutocompleteSource = null;
            }
        }

        /// <summary>
        /// Accepts only a DTIAddress whose IsError flag is false. IsBinding is raised so that
        /// writing into Address 1 does not start another search through the ValueChanged handler.
        /// </summary>
        private void textBoxPhysicalAddress1_OnAutocompleteRowsSelected(object sender, CommandEventArgs e)
        {
            if (e.DataObject is DTIAddress dtoAddress && !dtoAddress.IsError)
            {
                try
                {
                    IsBinding = true;

                    PopulateAddress(dtoAddress);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }
        /// <summary>
        /// Postal twin of the physical ValueChanged handler, scheduling
        /// BuildAutocompleteList_Postal on the same debouncer.
        /// </summary>
        private void autocompletePostalTextBox_ValueChanged_Postal(object sender, EventArgs e)
        {
            if (IsBinding)
                return;

            if (GetBFEnvironment(CurrentUserContext).SelectConfigContainer().DisableAddressAutocomplete)
                return;

            addressSearchDebouncer.Debounce(300, _ => BuildAutocompleteList_Postal(), null, DispatcherPriority.ApplicationIdle, null);
        }

        /// <summary>
        /// Same three-character rule as the physical search, applied to the postal Address 1 box.
        /// </summary>
        private void BuildAutocompleteList_Postal()
        {
            if (textBoxPostalAddress1.Value.Length >= 3)
            {
                var bf = new BFCompany(CurrentUserContext);
                var dtos = bf.GetAddressAutocomplete(textBoxPostalAddress1.Value);

                var doAddresses = new DOBaseCollection();
                foreach (var dto in dtos)
                {
                    doAddresses.Add(dto);
                }

                textBoxPostalAddress1.AutocompleteVisible = true;
                textBoxPostalAddress1.AutocompleteSource = doAddresses;
            }
            else
            {
                textBoxPostalAddress1.AutocompleteVisible = false;
                textBoxPostalAddress1.AutocompleteSource = null;
            }
        }

        /// <summary>
        /// Postal twin of the physical row-selected handler, guarded the same way against error
        /// rows and re-triggered searches.
        /// </summary>
        private void textBoxPostalAddress1_OnAutocompleteRowsSelected(object sender, CommandEventArgs e)
        {
            if (e.DataObject is DTIAddress dtoAddress && !dtoAddress.IsError)
            {
                try
                {
                    IsBinding = true;

                    PopulateAddress_Postal(dtoAddress);
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Hands the physical controls to the six-argument PopulateAddress overload, then reads the
        /// resulting combo selections. Requires a bound contact, because _CurrentWorkBuddy is
        /// dereferenced without a null check.
        /// </summary>
        private void PopulateAddress(DTIAddress dtoAddress)
        {
            PopulateAddress(dtoAddress, textBoxPhysicalAddress1, textBoxPhysicalSuburb, comboBoxPhysicalCity, textBoxPhysicalPostCode, comboBoxPhysicalCountry);

            // Only the physical side stores coordinates. The postal path never writes latitude or
            // longitude.
            _CurrentWorkBuddy.PhysicalLong = (decimal)dtoAddress.Longitude;
            _CurrentWorkBuddy.PhysicalLat = (decimal)dtoAddress.Latitude;

            // Copies the city and country chosen during population onto the contact, writing only
            // when the value differs.
            if (_CurrentWorkBuddy.PhysicalCityId != comboBoxPhysicalCity.SelectedGuid)
            {
                _CurrentWorkBuddy.PhysicalCityId = comboBoxPhysicalCity.SelectedGuid;
            }

            if (_CurrentWorkBuddy.PhysicalCountryId != comboBoxPhysicalCountry.SelectedGuid)
            {
                _CurrentWorkBuddy.PhysicalCountryId = comboBoxPhysicalCountry.SelectedGuid;
            }

            // Adds the chosen city and country to the postal combos if they are missing, so either
            // side can later select the same entries.
            if (!comboBoxPostalCity.Contains(comboBoxPhysicalCity.SelectedGuid))
            {
                comboBoxPostalCity.AddItem(comboBoxPhysicalCity.SelectedValue);
            }

            if (!comboBoxPostalCountry.Contains(comboBoxPhysicalCountry.SelectedGuid))
            {
                comboBoxPostalCountry.AddItem(comboBoxPhysicalCountry.SelectedValue);
            }
        }

        /// <summary>
        /// Mirrors PopulateAddress for the postal controls. It syncs the postal ids and adds any
        /// missing city or country to the physical combos, without touching coordinates.
        /// </summary>
        private void PopulateAddress_Postal(DTIAddress dtoAddress)
        {
            PopulateAddress(dtoAddress, textBoxPostalAddress1, textBoxPostalSuburb, comboBoxPostalCity, textBoxPostalPostCode, comboBoxPostalCountry);

            if (_CurrentWorkBuddy.PostalCityId != comboBoxPostalCity.SelectedGuid)
            {
                _CurrentWorkBuddy.PostalCityId = comboBoxPostalCity.SelectedGuid;
            }

            if (_CurrentWorkBuddy.PostalCountryId != comboBoxPostalCountry.SelectedGuid)
            {
                _CurrentWorkBuddy.PostalCountryId = comboBoxPostalCountry.SelectedGuid;
            }

            if (!comboBoxPhysicalCity.Contains(comboBoxPostalCity.SelectedGuid))
            {
                comboBoxPhysicalCity.AddItem(comboBoxPostalCity.SelectedValue);
            }

            if (!comboBoxPhysicalCountry.Contains(comboBoxPostalCountry.SelectedGuid))
            {
                comboBoxPhysicalCountry.AddItem(comboBoxPostalCountry.SelectedValue);
            }
        }

        /// <summary>
        /// Replaces both addresses from company details, physical first and then postal. IsBinding
        /// stays set throughout to suppress searches and add-new prompts. It also clears the
        /// same-address flag, because the two addresses are filled separately. Like
        /// PopulateAddress, it expects Bind to have set the contact.
        /// </summary>
        public void RefreshAddresses(DTICompany companyDetails)
        {
            try
            {
                IsBinding = true;
                checkBoxIsSameAsPhysicalAddress.Value = false;

                PopulateAddress(companyDetails.PhysicalAddress);
                PopulateAddress_Postal(companyDetails.PostalAddress);
            }
            finally
            {
                IsBinding = false;
            }
        }

        #endregion

    }
}
