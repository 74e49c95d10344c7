using Framework = GarveRo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Utilities.Common.Thread;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    public class CompanyBasics : AppViewBase
    {
        private AppTextBox companyNameTextBox;
        private AppGroupBox companyGroupBox;
        private Panel leftPanel;
        private Panel rightPanel;
        private AppGroupBox contactGroupBox;
        private AppTextBox emailTextBox;
        private AppTextBox phoneTextBox;
        private AppTextBox directDialTextBox;
        private AppTextBox faxTextBox;
        private AppTextBox websiteTextBox;
        private AppGroupBox referralGroupBox;
        private AppComboBox referralMethodComboBox;
        private AppGroupBox employeesGroupBox;
        private Panel employeesPanel;
        private ViewContainer employeesViewContainer;
        private Panel employeeButtonsPanel;
        private AppButton removeEmployeeButton;
        private AppSplitButton addEmployeeSplitButton;
        private ContextMenuStrip addEmployeeContextMenu;
        private ToolStripMenuItem addNewEmployeeMenuItem;
        private ToolStripMenuItem addCampaignTaskMenuItem;
        private AppTextBox taxNumberTextBox;
        private AppTextBox ltsaNumberTextBox;
        private AppTextBox medTraderNumberTextBox;
        private AppTextBox companyNoTextBox;
        private AppButton emailButton;
        private AppTextBox mobileTextBox;
        private AppButton smsButton;
        private AppTextBox nzbnTextBox;
        private IContainer components;

        private DOCompany company;
        private DOContactBase originalDataObject;
        private readonly DebounceDispatcher debounceDispatcher = new DebounceDispatcher();

        public CompanyBasics()
        {
            InitializeComponent();

            emailButton.SetImage(ClientImages.IconEmail);
            smsButton.SetImage(ClientImages.IconMobilePhone);
        }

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
            components = new Container();
            companyNameTextBox = new AppTextBox();
            companyGroupBox = new AppGroupBox();
            nzbnTextBox = new AppTextBox();
            companyNoTextBox = new AppTextBox();
            medTraderNumberTextBox = new AppTextBox();
            ltsaNumberTextBox = new AppTextBox();
            taxNumberTextBox = new AppTextBox();
            leftPanel = new Panel();
            referralGroupBox = new AppGroupBox();
            referralMethodComboBox = new AppComboBox();
            contactGroupBox = new AppGroupBox();
            smsButton = new AppButton();
            mobileTextBox = new AppTextBox();
            emailButton = new AppButton();
            websiteTextBox = new AppTextBox();
            faxTextBox = new AppTextBox();
            directDialTextBox = new AppTextBox();
            emailTextBox = new AppTextBox();
            phoneTextBox = new AppTextBox();
            rightPanel = new Panel();
            employeesGroupBox = new AppGroupBox();
            employeesPanel = new Panel();
            employeesViewContainer = new ViewContainer();
            employeeButtonsPanel = new Panel();
            addEmployeeSplitButton = new AppSplitButton();
            addEmployeeContextMenu = new ContextMenuStrip(components);
            addNewEmployeeMenuItem = new ToolStripMenuItem();
            addCampaignTaskMenuItem = new ToolStripMenuItem();
            removeEmployeeButton = new AppButton();
            companyGroupBox.SuspendLayout();
            leftPanel.SuspendLayout();
            referralGroupBox.SuspendLayout();
            contactGroupBox.SuspendLayout();
            rightPanel.SuspendLayout();
            employeesGroupBox.SuspendLayout();
            employeesPanel.SuspendLayout();
            employeeButtonsPanel.SuspendLayout();
            addEmployeeContextMenu.SuspendLayout();
            SuspendLayout();
            // 
            // companyNameTextBox
            // 
            companyNameTextBox.Caption = "Company Name";
            companyNameTextBox.Location = new Point(20, 28);
            companyNameTextBox.Name = "companyNameTextBox";
            companyNameTextBox.Size = new Size(340, 22);
            companyNameTextBox.TabIndex = 0;
            companyNameTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
            companyNameTextBox.AutocompleteRowsSelected += new CommandInvokedEventHandler(OnCompanyNameAutocompleteRowsSelected);
            companyNameTextBox.ValueChanged += new EventHandler(OnCompanyNameValueChanged);
            // 
            // companyGroupBox
            // 
            companyGroupBox.Controls.Add(nzbnTextBox);
            companyGroupBox.Controls.Add(companyNoTextBox);
            companyGroupBox.Controls.Add(medTraderNumberTextBox);
            companyGroupBox.Controls.Add(ltsaNumberTextBox);
            companyGroupBox.Controls.Add(taxNumberTextBox);
            companyGroupBox.Controls.Add(companyNameTextBox);
            companyGroupBox.Dock = DockStyle.Top;
            companyGroupBox.Location = new Point(0, 0);
            companyGroupBox.Name = "companyGroupBox";
            companyGroupBox.Size = new Size(365, 196);
            companyGroupBox.TabIndex = 0;
            companyGroupBox.TabStop = false;
            companyGroupBox.Text = "Company";
            // 
            // nzbnTextBox
            // 
            nzbnTextBox.Caption = "NZBN";
            nzbnTextBox.Location = new Point(20, 56);
            nzbnTextBox.Name = "nzbnTextBox";
            nzbnTextBox.Size = new Size(340, 22);
            nzbnTextBox.TabIndex = 5;
            // 
            // companyNoTextBox
            // 
            companyNoTextBox.Caption = "Company No";
            companyNoTextBox.Location = new Point(20, 84);
            companyNoTextBox.Name = "companyNoTextBox";
            companyNoTextBox.Size = new Size(340, 22);
            companyNoTextBox.TabIndex = 1;
            // 
            // medTraderNumberTextBox
            // 
            medTraderNumberTextBox.Caption = "MED Trader No";
            medTraderNumberTextBox.Location = new Point(20, 140);
            medTraderNumberTextBox.Name = "medTraderNumberTextBox";
            medTraderNumberTextBox.Size = new Size(340, 22);
            medTraderNumberTextBox.TabIndex = 3;
            // 
            // ltsaNumberTextBox
            // 
            ltsaNumberTextBox.Caption = "LTSA No";
            ltsaNumberTextBox.Location = new Point(20, 168);
            ltsaNumberTextBox.Name = "ltsaNumberTextBox";
            ltsaNumberTextBox.Size = new Size(340, 22);
            ltsaNumberTextBox.TabIndex = 4;
            // 
            // taxNumberTextBox
            // 
            taxNumberTextBox.Caption = "Tax Number";
            taxNumberTextBox.Location = new Point(20, 112);
            taxNumberTextBox.Name = "taxNumberTextBox";
            taxNumberTextBox.Size = new Size(340, 22);
            taxNumberTextBox.TabIndex = 2;
            // 
            // leftPanel
            // 
            leftPanel.Controls.Add(referralGroupBox);
            leftPanel.Controls.Add(contactGroupBox);
            leftPanel.Controls.Add(companyGroupBox);
            leftPanel.Dock = DockStyle.Left;
            leftPanel.Location = new Point(0, 0);
            leftPanel.Name = "leftPanel";
            leftPanel.Size = new Size(365, 468);
            leftPanel.TabIndex = 0;
            // 
            // referralGroupBox
            // 
            referralGroupBox.Controls.Add(referralMethodComboBox);
            referralGroupBox.Dock = DockStyle.Top;
            referralGroupBox.Location = new Point(0, 392);
            referralGroupBox.Name = "referralGroupBox";
            referralGroupBox.Size = new Size(365, 64);
            referralGroupBox.TabIndex = 2;
            referralGroupBox.TabStop = false;
            referralGroupBox.Text = "Referral";
            // 
            // referralMethodComboBox
            // 
            referralMethodComboBox.Caption = "Referral Method";
            referralMethodComboBox.DropDownWidth = 200;
            referralMethodComboBox.IncludeAddNew = true;
            referralMethodComboBox.Location = new Point(20, 28);
            referralMethodComboBox.Name = "referralMethodComboBox";
            referralMethodComboBox.Size = new Size(340, 22);
            referralMethodComboBox.TabIndex = 0;
            referralMethodComboBox.AddNewSelected += new EventHandler(OnReferralMethodAddNewSelected);
            // 
            // contactGroupBox
            // 
            contactGroupBox.Controls.Add(smsButton);
            contactGroupBox.Controls.Add(mobileTextBox);
            contactGroupBox.Controls.Add(emailButton);
            contactGroupBox.Controls.Add(websiteTextBox);
            contactGroupBox.Controls.Add(faxTextBox);
            contactGroupBox.Controls.Add(directDialTextBox);
            contactGroupBox.Controls.Add(emailTextBox);
            contactGroupBox.Controls.Add(phoneTextBox);
            contactGroupBox.Dock = DockStyle.Top;
            contactGroupBox.Location = new Point(0, 196);
            contactGroupBox.Name = "contactGroupBox";
            contactGroupBox.Size = new Size(365, 196);
            contactGroupBox.TabIndex = 1;
            contactGroupBox.TabStop = false;
            contactGroupBox.Text = "Contact Details";
            // 
            // smsButton
            // 
            smsButton.Location = new Point(336, 83);
            smsButton.Name = "smsButton";
            smsButton.Size = new Size(22, 22);
            smsButton.TabIndex = 3;
            smsButton.Click += new EventHandler(OnSmsButtonClick);
            // 
            // mobileTextBox
            // 
            mobileTextBox.Caption = "Mobile";
            mobileTextBox.Location = new Point(20, 84);
            mobileTextBox.Name = "mobileTextBox";
            mobileTextBox.Size = new Size(310, 22);
            mobileTextBox.TabIndex = 2;
            // 
            // emailButton
            // 
            emailButton.Location = new Point(336, 139);
            emailButton.Name = "emailButton";
            emailButton.Size = new Size(22, 22);
            emailButton.TabIndex = 6;
            emailButton.Click += new EventHandler(OnEmailButtonClick);
            // 
            // websiteTextBox
            // 
            websiteTextBox.Caption = "Website";
            websiteTextBox.Location = new Point(20, 168);
            websiteTextBox.Name = "websiteTextBox";
            websiteTextBox.Size = new Size(340, 22);
            websiteTextBox.TabIndex = 7;
            // 
            // faxTextBox
            // 
            faxTextBox.Caption = "Fax";
            faxTextBox.Location = new Point(20, 112);
            faxTextBox.Name = "faxTextBox";
            faxTextBox.Size = new Size(340, 22);
            faxTextBox.TabIndex = 4;
            // 
            // directDialTextBox
            // 
            directDialTextBox.Caption = "Direct Dial";
            directDialTextBox.Location = new Point(20, 56);
            directDialTextBox.Name = "directDialTextBox";
            directDialTextBox.Size = new Size(340, 22);
            directDialTextBox.TabIndex = 1;
            directDialTextBox.Leave += new EventHandler(OnDirectDialLeave);
            // 
            // emailTextBox
            // 
            emailTextBox.Caption = "Email";
            emailTextBox.Location = new Point(20, 140);
            emailTextBox.Name = "emailTextBox";
            emailTextBox.Size = new Size(310, 22);
            emailTextBox.TabIndex = 5;
            emailTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
            emailTextBox.DisplayUpdated += new BooleanEventHandler(OnEmailDisplayUpdated);
            emailTextBox.Leave += new EventHandler(OnEmailLeave);
            // 
            // phoneTextBox
            // 
            phoneTextBox.Caption = "Phone";
            phoneTextBox.Location = new Point(20, 28);
            phoneTextBox.Name = "phoneTextBox";
            phoneTextBox.Size = new Size(340, 22);
            phoneTextBox.TabIndex = 0;
            phoneTextBox.ValidationStatus = ControlValidationStatus.Highlighted;
            phoneTextBox.Leave += new EventHandler(OnPhoneLeave);
            // 
            // rightPanel
            // 
            rightPanel.Controls.Add(employeesGroupBox);
            rightPanel.Dock = DockStyle.Fill;
            rightPanel.Location = new Point(365, 0);
            rightPanel.Name = "rightPanel";
            rightPanel.Padding = new Padding(10, 0, 0, 0);
            rightPanel.Size = new Size(391, 468);
            rightPanel.TabIndex = 1;
            // 
            // employeesGroupBox
            // 
            employeesGroupBox.Controls.Add(employeesPanel);
            employeesGroupBox.Controls.Add(employeeButtonsPanel);
            employeesGroupBox.Dock = DockStyle.Fill;
            employeesGroupBox.Location = new Point(10, 0);
            employeesGroupBox.Name = "employeesGroupBox";
            employeesGroupBox.Size = new Size(381, 468);
            employeesGroupBox.TabIndex = 0;
            employeesGroupBox.TabStop = false;
            employeesGroupBox.Text = "Employees";
            // 
            // employeesPanel
            // 
            employeesPanel.Controls.Add(employeesViewContainer);
            employeesPanel.Dock = DockStyle.Fill;
            employeesPanel.Location = new Point(3, 16);
            employeesPanel.Name = "employeesPanel";
            employeesPanel.Padding = new Padding(3);
            employeesPanel.Size = new Size(375, 413);
            employeesPanel.TabIndex = 0;
            // 
            // employeesViewContainer
            // 
            employeesViewContainer.BorderStyle = BorderStyle.FixedSingle;
            employeesViewContainer.Dock = DockStyle.Fill;
            employeesViewContainer.Location = new Point(3, 3);
            employeesViewContainer.Name = "employeesViewContainer";
            employeesViewContainer.Size = new Size(369, 407);
            employeesViewContainer.TabIndex = 0;
            employeesViewContainer.CommandInvoked += new CommandInvokedEventHandler(OnEmployeesCommandInvoked);
            // 
            // employeeButtonsPanel
            // 
            employeeButtonsPanel.Controls.Add(addEmployeeSplitButton);
            employeeButtonsPanel.Controls.Add(removeEmployeeButton);
            employeeButtonsPanel.Dock = DockStyle.Bottom;
            employeeButtonsPanel.Location = new Point(3, 429);
            employeeButtonsPanel.Name = "employeeButtonsPanel";
            employeeButtonsPanel.Size = new Size(375, 36);
            employeeButtonsPanel.TabIndex = 1;
            // 
            // addEmployeeSplitButton
            // 
            addEmployeeSplitButton.ClickedImage = ClientImages.IconDropDownClicked;
            addEmployeeSplitButton.ContextMenuStrip = addEmployeeContextMenu;
            addEmployeeSplitButton.DisabledImage = ClientImages.IconDropDownDisabled;
            addEmployeeSplitButton.FocusedImage = ClientImages.IconDropDownFocused;
            addEmployeeSplitButton.HoverImage = ClientImages.IconDropDownHover;
            addEmployeeSplitButton.ImageAlign = ContentAlignment.MiddleRight;
            addEmployeeSplitButton.ImageKey = "DropDown";
            addEmployeeSplitButton.Location = new Point(3, 3);
            addEmployeeSplitButton.Name = "addEmployeeSplitButton";
            addEmployeeSplitButton.NormalImage = ClientImages.IconDropDown;
            addEmployeeSplitButton.Size = new Size(120, 24);
            addEmployeeSplitButton.TabIndex = 0;
            addEmployeeSplitButton.Text = "Add";
            addEmployeeSplitButton.TextImageRelation = TextImageRelation.TextBeforeImage;
            addEmployeeSplitButton.UseVisualStyleBackColor = true;
            addEmployeeSplitButton.ButtonClick += new EventHandler(OnAddEmployeeButtonClick);
            // 
            // addEmployeeContextMenu
            // 
            addEmployeeContextMenu.Items.AddRange(new ToolStripItem[] { addNewEmployeeMenuItem, addCampaignTaskMenuItem });
            addEmployeeContextMenu.Name = "addEmployeeContextMenu";
            addEmployeeContextMenu.Size = new Size(170, 48);
            // 
            // addNewEmployeeMenuItem
            // 
            addNewEmployeeMenuItem.Name = "addNewEmployeeMenuItem";
            addNewEmployeeMenuItem.Size = new Size(169, 22);
            addNewEmployeeMenuItem.Text = "Add New Employee";
            addNewEmployeeMenuItem.Click += new EventHandler(OnAddNewEmployeeClick);
            // 
            // addCampaignTaskMenuItem
            // 
            addCampaignTaskMenuItem.Name = "addCampaignTaskMenuItem";
            addCampaignTaskMenuItem.Size = new Size(169, 22);
            addCampaignTaskMenuItem.Text = "Add Campaign Task";
            addCampaignTaskMenuItem.Click += new EventHandler(OnAddCampaignTaskClick);
            // 
            // removeEmployeeButton
            // 
            removeEmployeeButton.Caption = "Remove";
            removeEmployeeButton.Location = new Point(129, 3);
            removeEmployeeButton.Name = "removeEmployeeButton";
            removeEmployeeButton.Size = new Size(120, 24);
            removeEmployeeButton.TabIndex = 1;
            removeEmployeeButton.Click += new EventHandler(OnRemoveEmployeeClick);
            // 
            // CompanyBasics
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(rightPanel);
            Controls.Add(leftPanel);
            Name = "CompanyBasics";
            Size = new Size(756, 468);
            companyGroupBox.ResumeLayout(false);
            leftPanel.ResumeLayout(false);
            referralGroupBox.ResumeLayout(false);
            contactGroupBox.ResumeLayout(false);
            rightPanel.ResumeLayout(false);
            employeesGroupBox.ResumeLayout(false);
            employeesPanel.ResumeLayout(false);
            employeeButtonsPanel.ResumeLayout(false);
            addEmployeeContextMenu.ResumeLayout(false);
            ResumeLayout(false);
        }

        private DOCompany Company
        {
            get
            {
                return company;
            }
            set
            {
                company = value;
            }
        }

        public DOContactBase OriginalDataObject
        {
            get
            {
                return originalDataObject;
            }
            set
            {
                originalDataObject = value;
            }
        }

        #region AppViewBase implementation

        public override void Initialize(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            employeesViewContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.PartyEmployees, null);
        }

        public override void Bind(Framework.Core.DataObjects.DOBase doBase)
        {
            SetMenuItemEnabled(addNewEmployeeMenuItem, SecurityRight.ContactDelete);

            var bfEnvironment = GetBFEnvironment(CurrentUserContext);

            phoneTextBox.RegularExpression = bfEnvironment.GetPhoneRegularExpression();
            directDialTextBox.RegularExpression = bfEnvironment.GetPhoneRegularExpression();
            faxTextBox.RegularExpression = bfEnvironment.GetPhoneRegularExpression();
            mobileTextBox.RegularExpression = bfEnvironment.GetPhoneRegularExpression();

            if (doBase is DOCompany dataObject)
            {
                try
                {
                    IsBinding = true;

                    Company = dataObject;

                    companyNameTextBox.Value = dataObject.Name;

                    nzbnTextBox.Value = dataObject.NZBN;
                    companyNoTextBox.Value = dataObject.CompanyNo;
                    taxNumberTextBox.Value = dataObject.TaxNumber;
                    medTraderNumberTextBox.Value = dataObject.MEDTraderNumber;
                    ltsaNumberTextBox.Value = dataObject.LTSANumber;
                    phoneTextBox.Value = dataObject.Phone;
                    directDialTextBox.Value = dataObject.DirectDial;
                    mobileTextBox.Value = dataObject.Mobile;
                    faxTextBox.Value = dataObject.Fax;
                    emailTextBox.Value = dataObject.PrimaryEmail;
                    websiteTextBox.Value = dataObject.Website;
                    referralMethodComboBox.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.ReferralMethod, dataObject.ReferralMethodId, true));
                    referralMethodComboBox.SelectedGuid = dataObject.ReferralMethodId;

                    var navigationView = bfEnvironment.BuildNavigationDefinition(ViewDefinitionSource.CompanyEmployees, "CompanyBasics-jla.AutocompleteNavigationView", null);
                    companyNameTextBox.AutocompleteNavigationView = navigationView;
                    companyNameTextBox.CurrentUserContext = CurrentUserContext;


                    employeesViewContainer.RefreshView(dataObject.GetEmployeeRelations());

                    employeesGroupBox.Enabled = !dataObject.IsChildContact;
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        public override void Fill(Framework.Core.DataObjects.DOBase doBase)
        {
            var dataObject = doBase as DOCompany;
            if (dataObject != null)
            {
                dataObject.Name = companyNameTextBox.Value;

                dataObject.NZBN = nzbnTextBox.Value;
                dataObject.CompanyNo = companyNoTextBox.Value;
                dataObject.TaxNumber = taxNumberTextBox.Value;
                dataObject.MEDTraderNumber = medTraderNumberTextBox.Value;
                dataObject.LTSANumber = ltsaNumberTextBox.Value;
                dataObject.Phone = phoneTextBox.Value;
                dataObject.DirectDial = directDialTextBox.Value;
                dataObject.Mobile = mobileTextBox.Value;
                dataObject.Fax = faxTextBox.Value;
                dataObject.PrimaryEmail = emailTextBox.Value;
                dataObject.Website = websiteTextBox.Value;
                dataObject.ReferralMethodId = referralMethodComboBox.SelectedGuid;
            }
        }

        #endregion

        #region Event handlers

        private void OnAddNewEmployeeClick(object sender, EventArgs e)
        {
            var args = new CommandEventArgs(EventCommands.AddNewEmployee);

            OnCommandInvoked(this, args);
        }

        private void OnAddCampaignTaskClick(object sender, EventArgs e)
        {
            var args = new CommandEventArgs(EventCommands.AddCampaignTask);

            OnCommandInvoked(this, args);
        }

        private void OnRemoveEmployeeClick(object sender, EventArgs e)
        {
            var args = new CommandEventArgs(EventCommands.RemoveEmployee, employeesViewContainer.GetHighlightedId());

            OnCommandInvoked(this, args);
        }

        private void OnEmployeesCommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void OnAddEmployeeButtonClick(object sender, EventArgs e)
        {
            if (HasSecurityRight(SecurityRight.ContactDelete))
            {
                var args = new CommandEventArgs(EventCommands.AddNewEmployee);

                OnCommandInvoked(this, args);
            }
            else
            {
                var args = new CommandEventArgs(EventCommands.AddCampaignTask);

                OnCommandInvoked(this, args);
            }
        }

        private void OnReferralMethodAddNewSelected(object sender, EventArgs e)
        {
            if (!IsBinding && Company != null)
            {
                // Fill Data
                Fill(Company);

                var args = new CommandEventArgs(EventCommands.CompanyChanged);

                OnCommandInvoked(sender, args);
            }
        }

        private void OnEmailDisplayUpdated(object sender, BooleanEventArgs e)
        {
            if (CurrentUserContext != null)
            {
                var message = GetBFEnvironment(CurrentUserContext).ValidateEmail(emailTextBox.Value);

                e.BooleanValue = !string.IsNullOrEmpty(message);
            }
        }

        private void OnEmailButtonClick(object sender, EventArgs e)
        {
            var dialog = new EmailMessageDialog(CurrentUserContext);
            dialog.AddMailTo(emailTextBox.Value);
            dialog.RelatedCustomers.Add(Company);

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show("Email was sent successfully", "SMS Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OnSmsButtonClick(object sender, EventArgs e)
        {
            var dialog = new SMSDialog(CurrentUserContext);
            dialog.AddMessageTo(mobileTextBox.Value);
            dialog.RelatedContacts.Add(Company);

            var tradesService = GetBFTrade(CurrentUserContext);
            GetBFCompany(CurrentUserContext);
            var vehiclesService = GetBFVehicle(CurrentUserContext);

            var sale = tradesService.SearchSales(SaleView.Basic, string.Empty, Company.Id, Guid.Empty).OrderByDescending(i => ((DOSaleResult)i).SaleDate).FirstOrDefault();
            if (sale != null)
            {
                dialog.RelatedSales.Add(sale);
            }

            var vehicle = vehiclesService.SearchVehicles(VehicleView.LookupItem, Company.Id).OrderByDescending(i => ((DOVehicleResult)i).SaleDate).FirstOrDefault();
            if (vehicle != null)
            {
                dialog.RelatedVehicles.Add(vehicle);
            }

            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show("Message was sent successfully", "SMS Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void OnCompanyNameValueChanged(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                // For new company we do autocomplete inside the Company Name AutoCompleteBox
                if (!GetBFEnvironment(CurrentUserContext).SelectConfigContainer().DisableCompanyAutocomplete)
                {
                    debounceDispatcher.Debounce(500, (o) => { ProcessCompanyAutoComplete(); });
                }
            }
        }

        private void ProcessCompanyAutoComplete()
        {
            if (companyNameTextBox.Value.Length >= 3)
            {
                var service = new BFCompany(CurrentUserContext);
                var companies = service.GetCompanyAutocomplete(companyNameTextBox.Value);

                var companyCollection = new DOBaseCollection();
                foreach (var company in companies)
                {
                    companyCollection.Add(company);
                }

                companyNameTextBox.AutocompleteVisible = true;
                companyNameTextBox.AutocompleteSource = companyCollection;
            }
            else
            {
                companyNameTextBox.AutocompleteVisible = false;
                companyNameTextBox.AutocompleteSource = null;
            }
        }

        private void OnCompanyNameAutocompleteRowsSelected(object sender, CommandEventArgs e)
        {
            var company = e.DataObject as DTICompany;
            if (company != null && !company.IsError)
            {
                try
                {
                    IsBinding = true;

                    var dataObject = new BFCompany(CurrentUserContext).GetCompanyDetails(company.NZBN);

                    if (dataObject != null)
                    {
                        if (dataObject.IsSoleTrader)
                        {
                            ShowMessage("Warning!", "Company is Sole Trader and must be created using Individual Contact", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        companyNameTextBox.Value = dataObject.Name;

                        nzbnTextBox.Value = dataObject.NZBN;
                        taxNumberTextBox.Value = dataObject.TaxNumber;
                        phoneTextBox.Value = dataObject.Phone;
                        emailTextBox.Value = dataObject.EmailAddress;
                        websiteTextBox.Value = dataObject.Website;

                        var newEventArgs = new CommandEventArgs(EventCommands.AutocompleteSelected, dataObject);

                        OnCommandInvoked(this, newEventArgs);
                    }
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        private void OnPhoneLeave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                var text = (sender as AppTextBox).Value;

                if (!string.IsNullOrWhiteSpace(text) && OriginalDataObject.Phone != text)
                {
                    CheckPhoneOrMobileUsage(text);
                }
            }
        }

        private void OnEmailLeave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                var text = (sender as AppTextBox).Value;

                if (!string.IsNullOrWhiteSpace(text) && OriginalDataObject.PrimaryEmail != text)
                {
                    var bfCompany = GetBFCompany(CurrentUserContext);

                    Fill(Company);

                    var checkResult = bfCompany.SelectCompanies(text).GetItems<DOContactBase>(i => i.Id != Company.Id && i.ContactType != ContactType.Individual);

                    CheckPhoneOrMobileResults(checkResult, "Email key and value already in use by: {0} company(s)", true);
                }
            }
        }

        private void OnDirectDialLeave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                var text = (sender as AppTextBox).Value;

                if (!string.IsNullOrWhiteSpace(text) && OriginalDataObject.DirectDial != text)
                {
                    CheckPhoneOrMobileUsage(text);
                }
            }
        }

        private void CheckPhoneOrMobileUsage(string searchParam)
        {
            var bfCompany = GetBFCompany(CurrentUserContext);

            Fill(Company);

            var checkResult = bfCompany.SelectCompaniesByPhoneOrMobile(searchParam, true).GetItems<DOContactBase>(i => i.Id != Company.Id);

            CheckPhoneOrMobileResults(checkResult, "Phone/Mobile key and value already in use by: {0} company(s)", false);
        }

        private void CheckPhoneOrMobileResults(DOBaseCollection results, string message, bool isEmailCheck)
        {
            if (results.Count > 0)
            {
                var stringBuilder = new System.Text.StringBuilder(string.Format("{0} {1}{2} {3}:", results.Count, results.Count > 1 ? "alerts" : "alert", results.Count == 1 ? "" : string.Empty, string.Format(message, results.Count))).AppendLine().AppendLine();

                foreach (DOContactBase item in results.Take(25))
                {
                    string reference;
                    if (isEmailCheck)
                    {
                        reference = item.Mobile;
                        if (string.IsNullOrWhiteSpace(reference))
                        {
                            reference = item.Phone;
                        }

                        if (string.IsNullOrWhiteSpace(reference))
                        {
                            reference = item.DirectDial;
                        }

                        if (string.IsNullOrWhiteSpace(reference))
                        {
                            reference = "No Phone";
                        }
                    }
                    else
                    {
                        if (string.IsNullOrWhiteSpace(item.PrimaryEmail))
                        {
                            reference = "No Email";
                        }
                        else
                        {
                            reference = item.PrimaryEmail ?? "";
                        }
                    }

                    stringBuilder.AppendLine((!string.IsNullOrWhiteSpace(item.Caption) ? item.Caption : "No Name") + ": " + reference);
                }

                ShowMessage(DOSystem.Warning, stringBuilder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
