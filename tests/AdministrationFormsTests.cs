using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop.Administration.Dealership;
using Welvorio.RichClient.MC3Desktop.Administration.Letter;
using Welvorio.RichClient.MC3Desktop.Administration.Transmission;
using Welvorio.RichClient.MC3Desktop.Administration.User;
using Welvorio.RichClient.MC3Desktop.Administration.Report;
using Welvorio.Utilities.Common.Constants;
using Welvorio.RichClient.MC3Controls.View.Contact;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
    /// <summary>
    /// Administration jobs that Home opens (administration and tools forms), through the
    /// forms Home creates, on the stand-in database.
    /// </summary>
    public class AdministrationFormsTests
    {
        // A dealership of its own (a fresh id in its name), saved, for a test to open in the wizard.
        private static DOCompany SaveDealership(BFCompany bfCompany, string name)
        {
            DOCompany dealership = bfCompany.CreateCompany(ContactType.Dealership);
            dealership.Name = name + " " + Guid.NewGuid().ToString("N");
            bfCompany.SaveCompany(null, dealership);
            return dealership;
        }

        // Dealerships and their settings (Home's add dealer group → WizardDealership): a new
        // dealership's physical and postal addresses, typed into the wizard's address steps, are
        // saved by its last (extension) step and read back from the database.
        [Fact]
        public void DealershipWizardSavesTheAddressesOfANewDealership()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            var wizardContext = new WizardContextDealership(context, VehicleClass.None);
            DOCompany dealership = bfCompany.CreateCompany(ContactType.Dealership);
            dealership.Name = "Address Motors " + Guid.NewGuid().ToString("N");
            wizardContext.CurrentEntity = dealership;

            using (var physical = new WizardStepDealershipPhysicalAddress(context, wizardContext))
            {
                physical.WizardOpened(AppWizardButton.Next);
                PhysicalAddress view = Field<PhysicalAddress>(physical, "physicalAddress1");
                Field<AppTextBox>(view, "_PhysicalAddress2Control").Value = "12 Harbour Road";
                Field<AppTextBox>(view, "_PhysicalSuburbControl").Value = "Northcote";
                Field<AppTextBox>(view, "_PhysicalPostCodeControl").Value = "0627";
                Assert.Equal("Country:", Field<AppComboBox>(view, "_PhysicalCountrySelector").Caption);
                Assert.Equal("City:", Field<AppComboBox>(view, "_PhysicalCitySelector").Caption);

                // Not the same as the postal address, so the postal step comes next.
                Assert.Equal((int)WizardContextDealership.StepId.EntityPostalAddress, physical.Next());
            }
            using (var postal = new WizardStepDealershipPostalAddress(context, wizardContext))
            {
                postal.WizardOpened(AppWizardButton.Next);
                PostalAddress view = Field<PostalAddress>(postal, "postalAddress1");
                Field<AppTextBox>(view, "_PostalAddress2Control").Value = "PO Box 4411";
                Field<AppTextBox>(view, "_PostalPostCodeControl").Value = "1140";
                Assert.Equal("Country:", Field<AppComboBox>(view, "_PostalCountrySelector").Caption);
                Assert.Equal("City:", Field<AppComboBox>(view, "_PostalCitySelector").Caption);

                Assert.Equal((int)WizardContextDealership.StepId.EntityContactDetails, postal.Next());
            }
            using (var extension = new WizardStepDealershipExtension(context, wizardContext))
            {
                extension.WizardOpened(AppWizardButton.Next);
                Assert.Equal(0, extension.Next());
            }

            DOCompany saved = bfCompany.SelectCompany(dealership.Id);
            Assert.Equal("12 Harbour Road", saved.PhysicalAddress1);
            Assert.Equal("Northcote", saved.PhysicalSuburb);
            Assert.Equal("0627", saved.PhysicalPostCode);
            Assert.False(saved.IsSameAddress);
            Assert.Equal("PO Box 4411", saved.PostalAddress1);
            Assert.Equal("1140", saved.PostalPostCode);
        }

        // The dealership wizard's edit step (Edit on a dealership) leaves Next enabled and goes on
        // to the addresses; on the extension step the accounting config form's OK keeps a typed
        // reply-to address on the dealership, Update saves it, and the form opened again shows it.
        [Fact]
        public void DealershipWizardEditGoesOnAndTheExtensionStepSavesAnAccountingSetting()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            DOCompany dealership = SaveDealership(bfCompany, "Edit Motors");
            var wizardContext = new WizardContextDealership(context, VehicleClass.None);
            var disabled = new List<AppWizardButton>();
            wizardContext.WizardButtonSetEnabled += (sender, e) => { if (!e.Enabled) disabled.Add(e.WizardButton); };
            wizardContext.CurrentEntity = bfCompany.SelectCompany(dealership.Id);
            wizardContext.CurrentOperationId = (int)WizardContextDealership.OperationId.Edit;

            using (var edit = new WizardStepDealershipEdit(context, wizardContext))
            {
                edit.WizardOpened(AppWizardButton.None);
                Assert.DoesNotContain(AppWizardButton.Next, disabled);
                Assert.Equal((int)WizardContextDealership.StepId.EntityPhysicalAddress, edit.Next());
            }
            using (var extension = new WizardStepDealershipExtension(context, wizardContext))
            {
                extension.WizardOpened(AppWizardButton.Next);
                using (var form = new ContactExtensionDealershipAccConfigForm(context, wizardContext.CurrentEntity.ContactExtDealership))
                {
                    AppTextBox replyTo = Field<AppTextBox>(Field<ContactExtensionDealershipAccConfig>(form, "appContactExtensionDealershipAccConfig1"), "ReplyToEmailOverrideTextBox");
                    replyTo.Value = "accounts@editmotors.example";
                    form.Save();
                }
                Assert.Equal(0, extension.Next());
            }

            DOCompany saved = bfCompany.SelectCompany(dealership.Id);
            using (var form = new ContactExtensionDealershipAccConfigForm(context, saved.ContactExtDealership))
            {
                AppTextBox replyTo = Field<AppTextBox>(Field<ContactExtensionDealershipAccConfig>(form, "appContactExtensionDealershipAccConfig1"), "ReplyToEmailOverrideTextBox");
                Assert.Equal("accounts@editmotors.example", replyTo.Value);
            }
        }

        // The extension step's Delivery Edit: a delivery range typed into its dialog and kept with
        // the dialog's Ok is saved by Update (its Ok was the dialog's cancel button, its Cancel kept).
        [Fact]
        public void DealershipWizardDeliveryOkKeepsTheTypedRange()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            DOCompany dealership = SaveDealership(bfCompany, "Delivery Motors");
            var wizardContext = new WizardContextDealership(context, VehicleClass.None) { CurrentEntity = bfCompany.SelectCompany(dealership.Id) };

            using (var extension = new WizardStepDealershipExtension(context, wizardContext))
            {
                extension.WizardOpened(AppWizardButton.Next);
                DealershipExtension view = Field<DealershipExtension>(extension, "dealershipExtension1");
                WhileOpen<ContactExtensionDealershipDeliveryConfigForm>(() => Invoke(view, "buttonDelivery_Click", view, EventArgs.Empty), form =>
                {
                    var config = Field<ContactExtensionDealershipDeliveryConfig>(form, "selectionModule");
                    Field<AppDecimalBox>(config, "deliveryFromBox").Value = 3;
                    Field<AppDecimalBox>(config, "deliveryToBox").Value = 7;
                    AllControls(form).OfType<Button>().Single(button => button.Text == "Ok").PerformClick();
                });
                Assert.Equal(0, extension.Next());
            }

            DOCompany saved = bfCompany.SelectCompany(dealership.Id);
            Assert.Equal(3, saved.ContactExtDealership.DeliveryFrom);
            Assert.Equal(7, saved.ContactExtDealership.DeliveryTo);
        }

        // The dealership wizard's finance step on the seeded dealership (Edit on Seed Motors): its period
        // lists offer Month, Year and Quarter and its deposit list the rate methods; a period chosen there
        // is saved by Update (the extension step) and shown again when the dealership is opened again.
        [Fact]
        public void DealershipWizardFinanceStepShowsAChosenPeriodAgain()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            Guid seedMotors = new Guid("5eed0000-0000-4000-8000-000000000010");
            var wizardContext = new WizardContextDealership(context, VehicleClass.None);
            wizardContext.CurrentEntity = bfCompany.SelectCompany(seedMotors);
            wizardContext.CurrentOperationId = (int)WizardContextDealership.OperationId.Edit;
            int chosen;
            using (var finance = new WizardStepDealershipFinInsDetails(context, wizardContext))
            {
                finance.WizardOpened(AppWizardButton.Next);
                DealershipFinInsDetails view = Field<DealershipFinInsDetails>(finance, "dealershipFinInsDetails1");
                AppComboBox period = Field<AppComboBox>(view, "cmbbMonthOrYear");
                Assert.Equal(new[] { (int)TimePeriod.Month, (int)TimePeriod.Year, (int)TimePeriod.Quarter }, Enumerable.Range(0, period.CountItems()).Select(i => ((DOLookupInternal)period.GetItem(i)).Member).ToArray());
                Assert.Equal(2, Field<AppComboBox>(view, "cboDepositRateMethod").CountItems());
                chosen = period.SelectedMember == (int)TimePeriod.Quarter ? (int)TimePeriod.Year : (int)TimePeriod.Quarter;
                period.SelectedMember = chosen;
                Assert.Equal((int)WizardContextDealership.StepId.EntityFinInsDisplay, finance.Next());
            }
            using (var extension = new WizardStepDealershipExtension(context, wizardContext))
            {
                extension.WizardOpened(AppWizardButton.Next);
                Assert.Equal(0, extension.Next());
            }

            wizardContext.CurrentEntity = bfCompany.SelectCompany(seedMotors);
            using (var finance = new WizardStepDealershipFinInsDetails(context, wizardContext))
            {
                finance.WizardOpened(AppWizardButton.Next);
                Assert.Equal(chosen, Field<AppComboBox>(Field<DealershipFinInsDetails>(finance, "dealershipFinInsDetails1"), "cmbbMonthOrYear").SelectedMember);
            }
        }

        // A new dealership (Add Dealer Group › New) in the wizard's finance step: its interest and admin
        // fee periods are Month, one of the periods the step offers, rather than none it can show.
        [Fact]
        public void DealershipWizardFinanceStepOfANewDealershipShowsMonth()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            var wizardContext = new WizardContextDealership(context, VehicleClass.None);
            wizardContext.CurrentEntity = new BFCompany(context).CreateCompany(ContactType.Dealership);
            using (var finance = new WizardStepDealershipFinInsDetails(context, wizardContext))
            {
                finance.WizardOpened(AppWizardButton.Next);
                DealershipFinInsDetails view = Field<DealershipFinInsDetails>(finance, "dealershipFinInsDetails1");
                Assert.Equal((int)TimePeriod.Month, Field<AppComboBox>(view, "cmbbMonthOrYear").SelectedMember);
                Assert.Equal((int)TimePeriod.Month, Field<AppComboBox>(view, "cmbOnInterest").SelectedMember);
            }
        }

        // Edit › Update on a dealership with no country stored, its address steps untouched: the country
        // lists start with the none country (empty id, seeded), so the stored countries stay empty
        // rather than taking the first country listed.
        [Fact]
        public void DealershipWizardUpdateKeepsAnEmptyCountry()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            BFEnvironment bfEnvironment = new BFEnvironment(context);
            DOCountry country = bfEnvironment.CreateCountry();
            country.CountryId = Guid.NewGuid();
            country.Name = "Address Country " + country.CountryId.ToString("N");
            country.Active = true;
            bfEnvironment.SaveCountry(null, country);
            DOCompany dealership = SaveDealership(bfCompany, "Wizard Motors");
            var wizardContext = new WizardContextDealership(context, VehicleClass.None);
            wizardContext.CurrentEntity = bfCompany.SelectCompany(dealership.Id);
            wizardContext.CurrentOperationId = (int)WizardContextDealership.OperationId.Edit;

            using (var physical = new WizardStepDealershipPhysicalAddress(context, wizardContext))
            {
                physical.WizardOpened(AppWizardButton.Next);
                Assert.Equal(Guid.Empty, ((DOBase)Field<AppComboBox>(Field<PhysicalAddress>(physical, "physicalAddress1"), "_PhysicalCountrySelector").GetItem(0)).Id);
                physical.Next();
            }
            using (var postal = new WizardStepDealershipPostalAddress(context, wizardContext))
            {
                postal.WizardOpened(AppWizardButton.Next);
                postal.Next();
            }
            using (var extension = new WizardStepDealershipExtension(context, wizardContext))
            {
                extension.WizardOpened(AppWizardButton.Next);
                Assert.Equal(0, extension.Next());
            }

            DOCompany saved = bfCompany.SelectCompany(dealership.Id);
            Assert.Equal(Guid.Empty, saved.PhysicalCountryId);
            Assert.Equal(Guid.Empty, saved.PostalCountryId);
        }

        // A cancelled dealership edit (Edit on the list, a tick set on the edit step, Next, Cancel) is not
        // kept: the next Edit shows the stored value and its untouched Update leaves it stored as it was.
        [Fact]
        public void DealershipWizardCancelledEditIsNotSavedByTheNextUpdate()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            DOCompany dealership = SaveDealership(bfCompany, "Wizard Motors");
            var wizardContext = new WizardContextDealership(context, VehicleClass.None);
            using (var list = new WizardStepDealershipList(context, wizardContext))
            using (var edit = new WizardStepDealershipEdit(context, wizardContext))
            using (var extension = new WizardStepDealershipExtension(context, wizardContext))
            {
                Invoke(list, "OpenEntity", bfCompany.SelectDealershipsAdmin().Get(dealership.Id));
                edit.WizardOpened(AppWizardButton.None);
                AppCheckBox service = Field<AppCheckBox>(Field<Control>(edit, "viewDealership"), "hasServiceDepartmentCheckBox");
                service.Value = true;
                edit.Next();

                Invoke(list, "OpenEntity", bfCompany.SelectDealershipsAdmin().Get(dealership.Id));
                edit.WizardOpened(AppWizardButton.None);
                Assert.False(service.Value);
                edit.Next();
                extension.WizardOpened(AppWizardButton.Next);
                Assert.Equal(0, extension.Next());
            }

            Assert.False(bfCompany.SelectCompany(dealership.Id).SalesStatusHasServiceDepartment);
        }

        // An edit of a dealership in a group (Edit, Next, Update) by a login that is not internal support,
        // which never sees the parent list, keeps the dealership in its group.
        [Fact]
        public void DealershipWizardEditKeepsTheDealershipsGroup()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            DOCompany group = SaveDealership(bfCompany, "Dealer Group");
            DOCompany dealership = bfCompany.CreateCompany(ContactType.Dealership);
            dealership.Name = "Group Motors " + Guid.NewGuid().ToString("N");
            dealership.ParentId = group.Id;
            bfCompany.SaveCompany(null, dealership);
            var wizardContext = new WizardContextDealership(context, VehicleClass.None) { CurrentEntity = bfCompany.SelectCompany(dealership.Id) };
            wizardContext.CurrentOperationId = (int)WizardContextDealership.OperationId.Edit;

            using (var edit = new WizardStepDealershipEdit(context, wizardContext))
            using (var extension = new WizardStepDealershipExtension(context, wizardContext))
            {
                edit.WizardOpened(AppWizardButton.None);
                edit.Next();
                extension.WizardOpened(AppWizardButton.Next);
                Assert.Equal(0, extension.Next());
            }

            Assert.Equal(group.Id, bfCompany.SelectCompany(dealership.Id).ParentId);
        }

        // A cancelled user edit (Edit on the list, a job title typed on the edit step, Next, Cancel) is not
        // kept: the next Edit shows the stored job title and its untouched Save leaves it stored as it was.
        [Fact]
        public void UserWizardCancelledEditIsNotSavedByTheNextSave()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            DOContact user = bfCompany.CreateContact(ContactType.User);
            user.Name = "Wizard user";
            user.Username = "wizard" + Guid.NewGuid().ToString("N");
            bfCompany.SaveContact(null, user);
            var wizardContext = new WizardContextUser(context, VehicleClass.None);
            MethodInfo onClickEdit = typeof(WizardStepUserList).GetMethod("OnClickEdit", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DOContact) }, null);
            using (var list = new WizardStepUserList(context, wizardContext))
            using (var edit = new WizardStepUserEdit(context, wizardContext))
            using (var rights = new WizardStepUserRights(context, wizardContext))
            {
                onClickEdit.Invoke(list, new object[] { bfCompany.SelectUsersAdmin().Get(user.Id) });
                edit.WizardOpened(AppWizardButton.None);
                AppTextBox jobTitle = Field<AppTextBox>(Field<Control>(edit, "viewApp"), "jobTitle");
                jobTitle.Value = "Cancelled title";
                edit.Next();

                onClickEdit.Invoke(list, new object[] { bfCompany.SelectUsersAdmin().Get(user.Id) });
                edit.WizardOpened(AppWizardButton.None);
                Assert.Equal("", jobTitle.Value);
                edit.Next();
                rights.WizardOpened(AppWizardButton.Next);
                Assert.Equal(0, rights.Next());
            }

            Assert.Equal("", bfCompany.SelectContact(user.Id).JobTitle);
        }

        // The user wizard's roles step, opened on a user who is in every group and then on one in a chosen
        // group (Edit on the list, then Edit on another), keeps the second user's group for its Next.
        [Fact]
        public void UserWizardRolesStepKeepsTheGroupOfTheNextUserOpened()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            BFEnvironment environment = new BFEnvironment(context);
            DOLookupExternal group = environment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.ContactGroups);
            group.Name = "User group " + Guid.NewGuid().ToString("N");
            group.Active = true;
            environment.SaveLookupExternal(null, group);
            TestState.InvalidateCaches();
            DOContact everyGroup = bfCompany.CreateContact(ContactType.User);
            everyGroup.SalesStatusIncludeGroups = true;
            DOContact oneGroup = bfCompany.CreateContact(ContactType.User);
            oneGroup.ContactGroupIds = new[] { group.Id };
            var wizardContext = new WizardContextUser(context, VehicleClass.None);

            using (var roles = new WizardStepUserRoles(context, wizardContext))
            {
                wizardContext.CurrentEntity = everyGroup;
                roles.WizardOpened(AppWizardButton.Next);
                wizardContext.CurrentEntity = oneGroup;
                roles.WizardOpened(AppWizardButton.Next);
                roles.Next();
            }

            Assert.Equal(new[] { group.Id }, oneGroup.ContactGroupIds);
        }

        // Add User (Home's add user → WizardUser): a new user saved with no name and no user name is
        // refused on the rights step's Save with the contact check's messages, and is not stored.
        [Fact]
        public void UserWizardRefusesAnEmptyUserWithTheChecksMessage()
        {
            ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            BFCompany bfCompany = new BFCompany(context);
            var wizardContext = new WizardContextUser(context, VehicleClass.None);
            wizardContext.CurrentEntity = bfCompany.CreateContact(ContactType.BusinessUnitContact);
            wizardContext.CurrentOperationId = (int)WizardContextUser.OperationId.Add;

            using (var rights = new WizardStepUserRights(context, wizardContext))
            {
                rights.WizardOpened(AppWizardButton.Next);
                var refused = Assert.Throws<GarveRo.Core.Common.Exceptions.ValidationException>(() => rights.Next());
                Assert.Contains("The name cannot be blank.", refused.Message);
                Assert.Contains("The username cannot be blank.", refused.Message);
            }
            Assert.Null(bfCompany.SelectContact(wizardContext.CurrentEntity.Id));
        }

        // Run a catalogue report (Home's Reports tab → TabReports): a vehicle report definition
        // is listed by the tab, as a header on its vehicle reports page, for a user with the
        // right to it (a system administrator). The tab reads the licence (the general
        // configuration's licence document) before it lists reports.
        [Fact]
        public void ReportsTabListsAVehicleReportOnItsPage()
        {
            var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
            var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
            var taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
            database.Save(null, currency);
            database.Save(null, taxStatus);
            var config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id, Licence = "<Licence version=\"0\" />" };
            DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
            try
            {
                string suffix = Guid.NewGuid().ToString("N");
                var admin = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "reports" + suffix, Name = "Reports admin", IsSysAdmin = true, Active = true };
                database.Save(null, admin);
                DOReportSpec spec = new DOReportSpec { ReportSpecId = Guid.NewGuid(), Name = "Stock report", Reference = "Reports " + suffix, SpecType = ReportSpecType.VehicleDef, Active = true };
                database.Save(null, spec);
                TestState.InvalidateCaches();
                ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
                context.OwnerId = admin.Id;
                context.OwnerContact = new BFCompany(context).SelectContact(admin.Id);

                using (var form = new Form())
                {
                    var tab = new TabReports();
                    form.Controls.Add(tab);
                    tab.Initialize(context);
                    tab.Bind(null);

                    ReportHeaderItem header = AllControls(tab).OfType<ReportHeaderItem>().Single(item => item.ReportSpec.Id == spec.Id);
                    Assert.Same(Field<TabPage>(tab, "page_vehicleLevel"), header.Parent);
                }
            }
            finally
            {
                TestState.RestoreSingleRow(database, config, replaced);
            }
        }

        // The Reports tab is bound again each time it is opened: a report saved since, of a type
        // whose page the first bind took out (no AMPD report then), is listed on that page.
        [Fact]
        public void ReportsTabBoundAgainListsAReportAddedOnAPageItHadTakenOut()
        {
            var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
            var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
            var taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
            database.Save(null, currency);
            database.Save(null, taxStatus);
            var config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id, Licence = "<Licence version=\"0\" />" };
            DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
            DOReportSpec spec = new DOReportSpec { ReportSpecId = Guid.NewGuid(), Name = "Ampd report", Reference = "Ampd " + Guid.NewGuid().ToString("N"), SpecType = ReportSpecType.AmpdDef, Active = true };
            try
            {
                var admin = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "ampd" + Guid.NewGuid().ToString("N"), Name = "Ampd admin", IsSysAdmin = true, Active = true };
                database.Save(null, admin);
                TestState.InvalidateCaches();
                ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
                context.OwnerId = admin.Id;
                context.OwnerContact = new BFCompany(context).SelectContact(admin.Id);

                using (var form = new Form())
                {
                    var tab = new TabReports();
                    form.Controls.Add(tab);
                    tab.Initialize(context);
                    tab.Bind(null);
                    TabPage ampd = Field<TabPage>(tab, "page_adMonitor");
                    Assert.DoesNotContain(ampd, Field<TabControl>(tab, "_tab").TabPages.Cast<TabPage>());

                    database.Save(null, spec);
                    TestState.InvalidateCaches();
                    tab.Bind(null);

                    ReportHeaderItem header = AllControls(tab).OfType<ReportHeaderItem>().Single(item => item.ReportSpec.Id == spec.Id);
                    Assert.Same(ampd, header.Parent);
                    Assert.Contains(ampd, Field<TabControl>(tab, "_tab").TabPages.Cast<TabPage>());
                }
            }
            finally
            {
                spec.Active = false;
                database.Save(null, spec);
                TestState.InvalidateCaches();
                TestState.RestoreSingleRow(database, config, replaced);
            }
        }

        // Run a catalogue report: a report's parameter panel shows again, when the report is picked
        // anew, the input its last Search saved (the tab saves the detail page's inputs under its
        // name and the spec's id, and applies them to each panel it builds).
        [Fact]
        public void ReportsTabShowsAgainTheParameterInputItsSearchSaved()
        {
            var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
            ApplicationUserContext context = LogInAdministrator("Parameter reports");
            DOReportSpec spec = new DOReportSpec { ReportSpecId = Guid.NewGuid(), Name = "Parameter stock report", Reference = "Parameter " + Guid.NewGuid().ToString("N"), SpecType = ReportSpecType.VehicleDef, Active = true };
            try
            {
                database.Save(null, spec);
                database.Save(null, new DOReportParamSet { ReportParamSetId = Guid.NewGuid(), ReportSpecId = spec.Id, ParamSetType = ReportParamSetType.BasicTextBox, Sequence = 1, Name = "Salesperson note", Active = true });
                TestState.InvalidateCaches();
                var tab = new TabReports();
                using (var form = new Form { Controls = { tab } })
                {
                    tab.Initialize(context);
                    tab.Bind(null);
                    AllControls(tab).OfType<ReportHeaderItem>().Single(item => item.ReportSpec.Id == spec.Id).IsSelected = true;
                    ReportHeaderItem header = AllControls(tab).OfType<ReportHeaderItem>().Single(item => item.IsSelected);
                    TabPage detail = Field<TabPage>(tab, "_detailPage");
                    Invoke(tab, "RenderLoadingResults", tab, new ObjectEventArgs(header.ReportSpec));
                    AllControls(detail).OfType<AppTextBox>().Single().Value = "Aroha's list";
                    Invoke(tab, "SaveUserVariableFields", detail, tab.Name + spec.Id);

                    Invoke(tab, "RenderLoadingResults", tab, new ObjectEventArgs(header.ReportSpec));
                    Assert.Equal("Aroha's list", AllControls(detail).OfType<AppTextBox>().Single().Value);
                }
            }
            finally
            {
                spec.Active = false;
                database.Save(null, spec);
                TestState.InvalidateCaches();
            }
        }

        // Add Report (Home's add report → WizardReport): a report of a catalogue type (stock), made
        // as the list step's Add makes it and saved by the edit step's Save, is listed by the Reports
        // tab on that type's page, and the seeded specs stay active.
        [Fact]
        public void ReportMadeWithAddReportOfACatalogueTypeIsListedByTheReportsTab()
        {
            var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
            var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
            var taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
            database.Save(null, currency);
            database.Save(null, taxStatus);
            var config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id, Licence = "<Licence version=\"0\" />" };
            DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
            try
            {
                var admin = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "reportwizard" + Guid.NewGuid().ToString("N"), Name = "Report wizard admin", IsSysAdmin = true, Active = true };
                database.Save(null, admin);
                TestState.InvalidateCaches();
                ApplicationUserContext context = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
                context.OwnerId = admin.Id;
                context.OwnerContact = new BFCompany(context).SelectContact(admin.Id);
                BFEnvironment environment = new BFEnvironment(context);
                var wizardContext = new WizardContextReport(context, VehicleClass.None);
                wizardContext.CurrentEntity = environment.CreateReport(ReportSpecType.Normal);
                wizardContext.CurrentOperationId = (int)WizardContextReport.OperationId.Add;
                using (var edit = new WizardStepReportEdit(context, wizardContext))
                {
                    edit.WizardOpened(AppWizardButton.Next);
                    ReportDetails details = Field<ReportDetails>(edit, "reportDetails");
                    Field<AppTextBox>(details, "_name").Value = "Wizard stock report " + Guid.NewGuid().ToString("N");
                    Field<AppComboBox>(details, "_type").SelectedMember = (int)ReportSpecType.VehicleDef;
                    Assert.Equal((int)WizardContextReport.StepId.EntityList, edit.Next());
                }
                Assert.True(environment.SelectReportSpec(ExternalConstants.ReportSpecId_CINTextOnly).Active);

                using (var form = new Form())
                {
                    var tab = new TabReports();
                    form.Controls.Add(tab);
                    tab.Initialize(context);
                    tab.Bind(null);

                    ReportHeaderItem header = AllControls(tab).OfType<ReportHeaderItem>().Single(item => item.ReportSpec.Id == wizardContext.CurrentEntity.Id);
                    Assert.Same(Field<TabPage>(tab, "page_vehicleLevel"), header.Parent);
                }
            }
            finally
            {
                TestState.RestoreSingleRow(database, config, replaced);
            }
        }

        // The vehicle lookups form's car Fuel Type button opens the fuel type wizard, whose list step
        // names its layout "FuelTypes": the grid shows a saved car fuel type under its Name column.
        [Fact]
        public void VehicleLookupsFormFuelTypeListShowsASavedFuelType()
        {
            var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            var environment = new BFEnvironment(userContext);
            DOLookupExternal fuelType = environment.CreateLookupExternal(VehicleClass.Car, LookupExternalCollection.VehicleFuelType);
            fuelType.Name = "Lookup fuel " + Guid.NewGuid().ToString("N");
            // Its type, as the fuel type view writes it (the rules refuse a fuel type of no type).
            fuelType.Code = ((int)Welvorio.Package.Core.DataObjects.VehicleFuelType.Petrol).ToString();
            environment.SaveLookupExternal(null, fuelType);
            TestState.InvalidateCaches();
            var shown = new List<string>();
            using (var form = new Welvorio.RichClient.MC3Desktop.Administration.Options.LookupsVehicleForm(userContext))
            {
                form.Show();
                var readList = new Timer { Interval = 100 };
                readList.Tick += (sender, e) =>
                {
                    var list = Application.OpenForms.OfType<Welvorio.RichClient.MC3Desktop.Administration.FuelType.WizardFuelType>().FirstOrDefault();
                    if (list == null)
                        return;
                    readList.Stop();
                    DataGridView grid = AllControls(list).OfType<DataGridView>().Single();
                    shown.AddRange(grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["Name"].Value)));
                    list.BeginInvoke((Action)list.Close);
                };
                readList.Start();
                AllControls(form).OfType<Button>().Single(button => button.Name == "btnCarFuelType").PerformClick();
                readList.Stop();
            }
            Assert.Contains(fuelType.Name, shown);
        }

        // Manage Vehicle Assignments' manufacturer, seat material, tyre condition and wheel composition
        // lists find their layouts (the manufacturer's, whose name is hidden, under its source): each
        // shows a saved entry under its Name column (they drew no columns, so nothing saved was shown).
        [Fact]
        public void VehicleLookupListsShowASavedEntry()
        {
            var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            var environment = new BFEnvironment(userContext);
            var lists = new Dictionary<LookupExternalCollection, Func<Form>>
            {
                { LookupExternalCollection.VehicleManufacturer, () => new Welvorio.RichClient.MC3Desktop.Administration.Manufacturer.WizardManufacturer(userContext, VehicleClass.PowerSport) },
                { LookupExternalCollection.VehicleSeatMaterial, () => new Welvorio.RichClient.MC3Desktop.Administration.SeatMaterial.WizardSeatMaterial(userContext, VehicleClass.PowerSport) },
                { LookupExternalCollection.VehicleTyreCondition, () => new Welvorio.RichClient.MC3Desktop.Administration.TyreCondition.WizardTyreCondition(userContext, VehicleClass.PowerSport) },
                { LookupExternalCollection.VehicleWheelComposition, () => new Welvorio.RichClient.MC3Desktop.Administration.WheelComposition.WizardWheelComposition(userContext, VehicleClass.PowerSport) },
            };
            foreach (var list in lists)
            {
                DOLookupExternal entry = environment.CreateLookupExternal(VehicleClass.PowerSport, list.Key);
                entry.Name = list.Key + " " + Guid.NewGuid().ToString("N");
                environment.SaveLookupExternal(null, entry);
                TestState.InvalidateCaches();
                using (Form wizard = list.Value())
                {
                    wizard.Show();
                    DataGridView grid = AllControls(wizard).OfType<DataGridView>().Single();
                    Assert.Contains(entry.Name, grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["Name"].Value)));
                }
            }
        }

        // Manage Vehicle Assignments' Powersport and Trailer groups each have a Tyre Condition button
        // (their handlers had none), opening the tyre condition list of its class with a saved entry listed.
        [Fact]
        public void VehicleLookupsFormTyreConditionButtonsOpenTheirLists()
        {
            var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            var environment = new BFEnvironment(userContext);
            var buttons = new Dictionary<string, VehicleClass> { { "btnTyreConditionPS", VehicleClass.PowerSport }, { "btnTrailerTyreConditionPS", VehicleClass.Trailer } };
            using (var form = new Welvorio.RichClient.MC3Desktop.Administration.Options.LookupsVehicleForm(userContext))
            {
                form.Show();
                foreach (var button in buttons)
                {
                    DOLookupExternal entry = environment.CreateLookupExternal(button.Value, LookupExternalCollection.VehicleTyreCondition);
                    entry.Name = button.Key + " " + Guid.NewGuid().ToString("N");
                    environment.SaveLookupExternal(null, entry);
                    TestState.InvalidateCaches();
                    var shown = new List<string>();
                    WhileOpen<Welvorio.RichClient.MC3Desktop.Administration.TyreCondition.WizardTyreCondition>(
                        () => AllControls(form).OfType<Button>().Single(b => b.Name == button.Key).PerformClick(),
                        list =>
                        {
                            shown.AddRange(AllControls(list).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["Name"].Value)));
                            list.Close();
                        });
                    Assert.Contains(entry.Name, shown);
                }
            }
        }

        // Home's image overlays command opens the image overlay wizard, whose list reads the overlays
        // ordered by collection and sequence: a saved overlay is listed under its Name column.
        [Fact]
        public void ImageOverlayWizardListsASavedOverlay()
        {
            var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            var environment = new BFEnvironment(userContext);
            DOLookupExtImage overlay = environment.CreateLookupExtImage(LookupExtImageCollection.ImageOverlay);
            overlay.Name = "Lookup overlay " + Guid.NewGuid().ToString("N");
            environment.SaveLookupExtImage(null, overlay);
            TestState.InvalidateCaches();
            using (var wizard = new Welvorio.RichClient.MC3Desktop.Administration.ImageOverlay.WizardImageOverlay(userContext, VehicleClass.PassengerVehicle))
            {
                wizard.Show();
                DataGridView grid = AllControls(wizard).OfType<DataGridView>().Single();
                Assert.Contains(overlay.Name, grid.Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells["Name"].Value)));
            }
        }

        // Home's Manage Vehicle Assignments opens the vehicle lookups form; its powersport
        // Transmission button opens the transmission list, whose Add opens the transmission dialog,
        // and OK saves the entry. A timer on the dialogs' message loops drives them (the click that
        // opens a dialog is posted, as Mono's timer doesn't tick inside its own handler); the saved
        // entry is in the list the transmission list reads when it opens again.
        [Fact]
        public void VehicleLookupsFormAddsATransmissionThatIsListedAgain()
        {
            var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            string name = "Lookup transmission " + Guid.NewGuid().ToString("N");
            using (var form = new Welvorio.RichClient.MC3Desktop.Administration.Options.LookupsVehicleForm(userContext))
            {
                form.Show();
                bool added = false;
                var driveDialogs = new Timer { Interval = 100 };
                driveDialogs.Tick += (sender, e) =>
                {
                    var editor = Application.OpenForms.OfType<EditTransmissionDialog>().FirstOrDefault();
                    var list = Application.OpenForms.OfType<WizardTransmission>().FirstOrDefault();
                    if (editor != null)
                    {
                        AllControls(editor).OfType<AppTextBox>().Single(box => box.Name == "textBoxTransmissionType").Value = name;
                        // Its type (the rules refuse a transmission of no type).
                        AllControls(editor).OfType<AppComboBox>().Single(box => box.Name == "comboBoxTransmissionTypeCode").SelectedMember = (int)VehicleTransmissionType.Automatic;
                        AllControls(editor).OfType<Button>().Single(button => button.Name == "okButton").PerformClick();
                    }
                    else if (list != null && !added)
                    {
                        added = true;
                        Button add = AllControls(list).OfType<Button>().Single(button => button.Name == "btnAdd");
                        list.BeginInvoke((Action)(() => { add.PerformClick(); list.Close(); }));
                    }
                };
                driveDialogs.Start();
                AllControls(form).OfType<Button>().Single(button => button.Name == "btnCarTransmission").PerformClick();
                driveDialogs.Stop();
            }

            var listed = new BFEnvironment(userContext).SelectLookupExternalCollectionAdmin(VehicleClass.PowerSport, LookupExternalCollection.VehicleTransmission);
            Assert.Contains(listed.Cast<DOLookupExternal>(), lookup => lookup.Name == name);
        }

        // Letter templates: the letter list's Inactivate makes the highlighted letter inactive (saved), as the
        // e-mail list's does; before, the button did nothing.
        [Fact]
        public void LetterWizardInactivateMakesTheLetterInactive()
        {
            var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            var environment = new BFEnvironment(userContext);
            DOReportSpec letter = environment.CreateReport(ReportSpecType.Letter);
            letter.Name = "Follow-up " + Guid.NewGuid().ToString("N");
            environment.SaveReportSpec(null, letter);
            using (var wizard = new WizardLetter(userContext, VehicleClass.PassengerVehicle))
            {
                wizard.Show();
                DataGridView grid = AllControls(wizard).OfType<DataGridView>().Single();
                DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells.Cast<DataGridViewCell>().Any(cell => Convert.ToString(cell.Value) == letter.Name));
                grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(cell => cell.Visible);
                Application.DoEvents();
                AllControls(wizard).OfType<Button>().Single(button => button.Name == "btnActivate").PerformClick();
            }
            Assert.False(environment.SelectReportSpec(letter.Id).Active);
        }

        // Letter templates (Home's letters command → WizardLetter): a letter typed in the edit step's designer is
        // saved as its rich text (a T-SQL string keeps its backslashes) and the designer shows that text again.
        [Fact]
        public void LetterWizardSavesTheDesignedLetter()
        {
            var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
            var wizardContext = new WizardContextLetter(userContext, VehicleClass.PassengerVehicle) { CurrentEntity = new BFEnvironment(userContext).CreateReport(ReportSpecType.Letter) };
            using (var edit = new WizardStepLetterEdit(userContext, wizardContext))
            {
                edit.WizardOpened(AppWizardButton.Next);
                Control view = Field<Control>(edit, "viewLetter");
                Field<AppTextBox>(view, "txtLetterName").Value = "Welcome " + Guid.NewGuid().ToString("N");
                WhileOpen<LetterDesignerForm>(() => Invoke(view, "btnDesignLetter_Click", view, EventArgs.Empty), designer =>
                {
                    AllControls(designer).OfType<RichTextBox>().Single().Text = "Dear customer, thank you for visiting.";
                    designer.DialogResult = DialogResult.OK;
                });
                edit.Next();
            }
            using (var designer = new LetterDesignerForm(userContext, new BFEnvironment(userContext).SelectReportSpec(wizardContext.CurrentEntity.Id).Comment, false))
            {
                Assert.Equal("Dear customer, thank you for visiting.", AllControls(designer).OfType<RichTextBox>().Single().Text.TrimEnd());
            }
        }
    }
}
