using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Import;
using Welvorio.RichClient.MC3Desktop.Administration.About;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop.Administration.TaskPlan;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
    /// <summary>
    /// Tool jobs that Home opens, through the forms Home creates, on the stand-in database.
    /// </summary>
    public class AdminToolsJobsTests
    {
        private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

        private static DAEnvironment Database()
        {
            return new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
        }

        private static ApplicationUserContext UserContext()
        {
            return new ApplicationUserContext("key", ConnectionString);
        }

        // A lookup row saved through the rules, so that their lookup cache reloads.
        private static DOLookupInternal SaveLookup(LookupInternalCollection collection, int member)
        {
            DOLookupInternal lookup = new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Collection = collection, Member = member, Name = collection + " " + member, Active = true };
            new BREnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown)).SaveLookupInternal(null, lookup);
            return lookup;
        }

        // The single general configuration row that the rules read with "itemid = 1".
        private static void EnsureConfigGeneral(DAEnvironment database)
        {
            if (database.SelectWhere(typeof(DOConfigGeneral), "itemid = 1").Count == 0)
            {
                DOCurrency currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
                DOTaxStatus taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
                database.Save(null, currency);
                database.Save(null, taxStatus);
                database.Save(null, new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id });
            }
        }

        // System event log (CommandToolEventViewer): the viewer lists today's events, with an event
        // logged on the end date itself, and the search text narrows the list to matching events.
        [Fact]
        public void SystemEventViewerListsTodaysEventsAndFiltersByTheSearchText()
        {
            DAEnvironment database = Database();
            EnsureConfigGeneral(database);
            string reference = "event" + Guid.NewGuid().ToString("N");
            DOSystemEvent logged = new DOSystemEvent { SystemEventId = Guid.NewGuid(), Name = "Export run", Reference = reference, Description = "Listing feed sent", EventType = SystemEventType.Information, EventCategory = SystemEventCategory.SecurityLoginSuccess, Active = true };
            database.Save(null, logged);

            using (var form = new SystemEventViewerForm(UserContext(), new DOContact()))
            {
                SystemEventSearch search = AllControls(form).OfType<SystemEventSearch>().Single();
                ViewContainer results = AllControls(search).OfType<ViewContainer>().Single();
                Assert.NotNull(results.GetObjects().Get(logged.Id));

                AllControls(search).OfType<Welvorio.RichClient.MC3Controls.View.Base.AppTextBox>().Single().Value = "no event has this text " + Guid.NewGuid().ToString("N");
                search.PopulateForm();
                Assert.Null(results.GetObjects().Get(logged.Id));

                AllControls(search).OfType<Welvorio.RichClient.MC3Controls.View.Base.AppTextBox>().Single().Value = reference;
                search.PopulateForm();
                Assert.Equal(new[] { logged.Id }, results.GetObjects().Cast<DOBase>().Select(item => item.Id).ToArray());
            }
        }

        // Data import (CommandToolDataImport): the mail list import of a small file adds its contact
        // through the form's own import thread; the file gives no type, so it is a private person, as
        // Home's new contact (type 0 would list it among the users).
        [Fact]
        public void DataImportFormImportsTheMailListFile()
        {
            DAEnvironment database = Database();
            EnsureConfigGeneral(database);
            Guid contactId = Guid.NewGuid();
            string name = "import" + contactId.ToString("N");
            string file = Path.Combine(Path.GetTempPath(), name + ".json");
            File.WriteAllText(file, "[{\"ContactId\": \"" + contactId + "\", \"Name\": \"" + name + "\", \"Active\": true}]");
            try
            {
                DataImportExportTests.ImportThroughForm(file, EntityType.entMailCentral);

                DOContact imported = (DOContact)database.SelectById(typeof(DOContact), contactId);
                Assert.NotNull(imported);
                Assert.Equal(name, imported.Name);
                Assert.Equal(ContactType.Private, imported.ContactType);
            }
            finally
            {
                File.Delete(file);
            }
        }
    
        // Data export (CommandToolDataExport): the mail list export writes the contacts to the
        // file, one row each, in the form the data import reads.
        [Fact]
        public void DataExportFormWritesTheMailListToTheFile()
        {
            DAEnvironment database = Database();
            EnsureConfigGeneral(database);
            string name = "export" + Guid.NewGuid().ToString("N");
            DOContact contact = new DOContact { ContactId = Guid.NewGuid(), Name = name, Active = true };
            database.Save(null, contact);
            string file = Path.Combine(Path.GetTempPath(), name + ".json");
            try
            {
                using (var form = new DataExportForm(UserContext(), new DOContact()))
                {
                    typeof(DataExportForm).GetMethod("Export", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(form, new object[] { file, EntityType.entMailCentral, ActiveStatus.Active });
                }
                Newtonsoft.Json.Linq.JArray rows = Newtonsoft.Json.Linq.JArray.Parse(File.ReadAllText(file));
                Assert.Single(rows, row => (string)row["ContactId"] == contact.Id.ToString() && (string)row["Name"] == name);
            }
            finally
            {
                File.Delete(file);
            }
        }

        // Support admin dialog (About › Credits), Migrate: a vehicle CSV file typed into the files box,
        // Yes to the question; the monitor's import saves both of the file's vehicles to the dealership.
        [Fact]
        public void AdminDialogMigrateSavesTheCsvFilesVehicles()
        {
            ApplicationUserContext context = LogInAdministrator("Migrate");
            string tag = Guid.NewGuid().ToString("N").Substring(0, 12);
            string file = Path.Combine(Path.GetTempPath(), "migrate" + tag + ".csv");
            File.WriteAllText(file, "VIN,Manufacturer,Model,ManufactureYear\r\nMG1" + tag + ",Toyota,Corolla,2015\r\nMG2" + tag + ",Mazda,Demio,2017\r\n");
            var shown = new List<string>();
            using (Answer(DialogResult.Yes, shown))
            using (var dialog = new WelvorioAdminDialog(context))
            {
                dialog.Show();
                Field<AppTextBox>(dialog, "appTextBoxMigrationFile").Value = file + Environment.NewLine;
                Field<AppButton>(dialog, "appButtonMigrate").PerformClick();
                ImportMonitorForm monitor = Application.OpenForms.OfType<ImportMonitorForm>().Single();
                PumpUntil(() => Field<AppButton>(monitor, "btnCancel").Caption == "Close" || shown.Count > 1, 60);
                monitor.Close();
                monitor.Dispose();
            }
            File.Delete(file);
            DOBaseCollection vehicles = Database().SelectWhere(typeof(DOVehicle), "VIN like {0}", "MG_" + tag);
            Assert.Equal(new[] { 2015, 2017 }, vehicles.Cast<DOVehicle>().OrderBy(vehicle => vehicle.VIN).Select(vehicle => vehicle.ManuYear).ToArray());
            Assert.All(vehicles.Cast<DOVehicle>(), vehicle => Assert.Equal(context.OwnerCompanyId, vehicle.CompanyId));
        }

        // Support admin dialog, Migrate of a long vehicle CSV file, then the monitor closed while its import
        // runs: the box asks the cancel question as its text under the title "Import in Progress" (the question
        // stood in the title bar, the title as the text); No keeps the import running to its end.
        [Fact]
        public void ClosingTheRunningImportMonitorAsksUnderItsTitle()
        {
            ApplicationUserContext context = LogInAdministrator("Cancel");
            string tag = Guid.NewGuid().ToString("N").Substring(0, 12);
            string file = Path.Combine(Path.GetTempPath(), "cancel" + tag + ".csv");
            File.WriteAllText(file, "VIN,Manufacturer,Model,ManufactureYear\r\n" + string.Concat(Enumerable.Range(0, 200).Select(row => "MC" + row + tag + ",Toyota,Corolla,2015\r\n")));
            var asked = new List<string>();
            using (var dialog = new WelvorioAdminDialog(context))
            {
                dialog.Show();
                Field<AppTextBox>(dialog, "appTextBoxMigrationFile").Value = file + Environment.NewLine;
                using (Answer(DialogResult.Yes, new List<string>()))
                    Field<AppButton>(dialog, "appButtonMigrate").PerformClick();
                ImportMonitorForm monitor = Application.OpenForms.OfType<ImportMonitorForm>().Single();
                using (var answer = new Timer { Interval = 100 })
                {
                    answer.Tick += (sender, e) =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType().Name == "MessageBoxForm" && form.Visible);
                        if (box == null)
                            return;
                        asked.Add(box.Text);
                        asked.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = DialogResult.No;
                    };
                    answer.Start();
                    monitor.Close();
                    PumpUntil(() => Field<AppButton>(monitor, "btnCancel").Caption == "Close", 120);
                }
                monitor.Close();
                monitor.Dispose();
            }
            File.Delete(file);
            Assert.Equal(new[] { "Import in Progress", "Are you sure you want to cancel the import?  Progress thusfar will not be undone, this action can not be undone." }, asked);
        }

        // Support admin dialog (About › Credits), Import › Browse ...: the file picker lists the CSV files that
        // Migrate imports; the one picked with Open is added to the files box.
        [Fact]
        public void AdminDialogBrowseListsAndAddsTheCsvFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "browse" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(folder, "stock.csv");
            Directory.CreateDirectory(folder);
            File.WriteAllText(file, "VIN,Manufacturer,Model,ManufactureYear\r\n");
            var listed = new List<string>();
            using (var dialog = new WelvorioAdminDialog(UserContext()))
            using (var timer = new Timer { Interval = 300 })
            {
                dialog.Show();
                Field<OpenFileDialog>(dialog, "openFileDialogMigrate").InitialDirectory = folder;
                timer.Tick += (sender, e) =>
                {
                    Form picker = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != dialog && form.Visible);
                    ListView files = picker == null ? null : AllControls(picker).OfType<ListView>().FirstOrDefault();
                    if (files == null)
                        return;
                    timer.Stop();
                    listed.AddRange(files.Items.Cast<ListViewItem>().Select(item => item.Text));
                    files.Items.Cast<ListViewItem>().Where(item => item.Text == "stock.csv").ToList().ForEach(item => item.Selected = true);
                    AllControls(picker).OfType<Button>().Single(button => button.Text == (listed.Contains("stock.csv") ? "Open" : "Cancel")).PerformClick();
                };
                timer.Start();
                Field<AppButton>(dialog, "appButtonBrowseMigrationFiles").PerformClick();
                Assert.Equal(new[] { "stock.csv" }, listed.ToArray());
                Assert.Equal(file + Environment.NewLine, Field<AppTextBox>(dialog, "appTextBoxMigrationFile").Value);
            }
            Directory.Delete(folder, true);
        }

        // Scheduled task plans (CommandAdministrationScheduleTasks): a weekly send-email plan on
        // Mondays and Fridays at 08:00 and 12:30 goes on from the schedule step to the send-email
        // step, and the finish step saves it with that schedule.
        [Fact]
        public void TaskPlanWizardSavesAWeeklyScheduleForTheGivenDaysAndTimes()
        {
            DAEnvironment database = Database();
            EnsureConfigGeneral(database);
            DOLookupInternal weekly = SaveLookup(LookupInternalCollection.TaskGenerationSchedule, (int)SchedulePeriod.Weekly);
            DOLookupInternal reminder = SaveLookup(LookupInternalCollection.TaskReminder, 900);
            SaveLookup(LookupInternalCollection.TaskPriority, 2000);
            ApplicationUserContext context = UserContext();
            var wizardContext = new WizardContextTaskPlan(context, VehicleClass.None);
            DOTaskPlan plan = new BFWorkflow(context).CreateTaskPlan();
            plan.TaskName = "Weekly plan " + Guid.NewGuid().ToString("N");
            plan.Action = TaskPlanAction.SendEmail;
            wizardContext.CurrentEntity = plan;

            using (var schedule = new WizardStepTaskPlanSchedule(context, wizardContext))
            {
                schedule.WizardOpened(AppWizardButton.Next);
                TaskPlanSchedule view = Field<TaskPlanSchedule>(schedule, "taskPlanSchedule");
                Field<AppComboBox>(view, "cboSchedulePeriod").SelectedGuid = weekly.Id;
                Field<AppCheckBox>(view, "chkDayOfWeek3").Value = true;
                Field<AppCheckBox>(view, "chkDayOfWeek7").Value = true;
                Field<AppDateTimeBox>(view, "datTimeAdd").Value = DateTime.Today.AddHours(8);
                Field<AppCheckBox>(view, "chkWeekday1").Value = true;
                Field<AppDateTimeBox>(view, "datTimeWeekday1").Value = DateTime.Today.AddHours(12.5);

                Assert.Equal((int)WizardContextTaskPlan.StepId.TaskPlanSendEmail, schedule.Next());
            }
            using (var finish = new WizardStepTaskPlanFinish(context, wizardContext))
            {
                finish.WizardOpened(AppWizardButton.Next);
                Field<AppComboBox>(Field<TaskPlanFinish>(finish, "m_taskPlan"), "reminderComboBox").SelectedGuid = reminder.Id;
                Assert.Equal((int)WizardContextTaskPlan.StepId.EntityList, finish.Next());
            }

            DOTaskPlan saved = (DOTaskPlan)database.SelectById(typeof(DOTaskPlan), plan.Id);
            SchedulePeriod period;
            List<DayOfWeek> days;
            List<TimeSpan> times;
            saved.GetSchedule(out period, out days, out times);
            Assert.Equal(SchedulePeriod.Weekly, period);
            Assert.Equal(new[] { DayOfWeek.Monday, DayOfWeek.Friday }, days.ToArray());
            Assert.Equal(new[] { TimeSpan.FromHours(8), TimeSpan.FromHours(12.5) }, times.ToArray());
            Assert.Equal(900, saved.ReminderSecs);
        }

        // Support administration (the About dialog's Credits › WelvorioAdminDialog, Fixes tab): "Merge Possible
        // Duplicate Companies" asks for a Dealerzone portal e-mail and password and saves them, encrypted, on the
        // seed's server user (GeneralConstants.ServerUserId).
        [Fact]
        public void SupportAdminStoresThePortalLoginOnTheServerUser()
        {
            ApplicationUserContext context = UserContext();
            string email = "support" + Guid.NewGuid().ToString("N") + "@seedmotors.example";
            using (var dialog = new Welvorio.RichClient.MC3Desktop.Administration.About.WelvorioAdminDialog(context))
            {
                dialog.Show();
                Field<TabControl>(dialog, "tabControlMain").SelectedTab = Field<TabPage>(dialog, "tabPageFixes");
                WhileOpen<Welvorio.RichClient.MC3Controls.View.Extensions.DealerzoneUserForm2>(() => Field<AppButton>(dialog, "appButtonRenumberContact").PerformClick(), form =>
                {
                    AllControls(form).OfType<AppTextBox>().Single(box => box.Name == "tbDealerzoneEmail").Value = email;
                    AllControls(form).OfType<AppTextBox>().Single(box => box.Name == "tbDealerzonePassword").Value = "portal-password";
                    form.AcceptButton.PerformClick();
                });
            }
            DOContact server = (DOContact)Database().SelectById(typeof(DOContact), Welvorio.Utilities.Common.Constants.GeneralConstants.ServerUserId);
            Assert.Equal(email, Welvorio.Utilities.Common.Cryptography.Hashing.Decrypt(server.DZUsername, context.EncryptionKey));
            Assert.Equal("portal-password", Welvorio.Utilities.Common.Cryptography.Hashing.Decrypt(server.DZPassword, context.EncryptionKey));
        }

        // Support administration, Fixes tab: "Reformat Document Numbers" refreshes the insurance products from the providers'
        // authorised products at Dealerzone (its stand-in served none: "No such operation", so every one was deactivated):
        // the seed's Autosure GAP stays active, with the authorised Protecta MVI, and the other insurance products go inactive.
        [Fact]
        public void SupportAdminRefreshKeepsTheSeededGapProductWithTheAuthorisedProducts()
        {
            ApplicationUserContext context = UserContext();
            context.OwnerId = new Guid("5eed0000-0000-4000-8000-000000000011");
            context.OwnerCompanyId = new Guid("5eed0000-0000-4000-8000-000000000010");
            var shown = new List<string>();
            try
            {
                using (Answer(DialogResult.OK, shown))
                using (var dialog = new WelvorioAdminDialog(context))
                {
                    dialog.Show();
                    Field<TabControl>(dialog, "tabControlMain").SelectedTab = Field<TabPage>(dialog, "tabPageFixes");
                    Field<AppButton>(dialog, "appButtonRenumberDocument").PerformClick();
                }
            }
            finally
            {
                ClearAmbientTransaction();
            }
            DOProduct[] active = new BFDealerzone(context).GetExistingProducts(false).Cast<DOProduct>().OrderBy(product => product.Name).ToArray();
            Assert.Equal(new[] { "GAP Autosure GAP", "MVI Protecta Comprehensive" }, active.Select(product => product.Name + " " + product.Reference).ToArray());
            Assert.Equal(new Guid("5eed0000-0000-4000-8000-000000240002"), active[0].ProductId);
            Assert.Equal(new[] { "Insurance products refreshed." }, shown.ToArray());
        }

        // Scheduled task plans: the wizard closes from its list (its close button, the window's close).
        [Fact]
        public void TaskPlanWizardClosesFromItsList()
        {
            using (var wizard = new WizardTaskPlan(UserContext(), VehicleClass.PassengerVehicle))
            {
                wizard.Show();
                wizard.Close();
                Assert.False(wizard.Visible);
            }
        }

        // Scheduled task plans: the send-email step's Email Spec list offers an e-mail made by Home's e-mails
        // wizard (its Add creates a spec of ReportSpecType.Email), and the picked one is the plan's.
        [Fact]
        public void TaskPlanSendEmailStepOffersAnEmailOfTheEmailsWizard()
        {
            ApplicationUserContext context = UserContext();
            var environment = new BFEnvironment(context);
            DOReportSpec email = environment.CreateReport(ReportSpecType.Email);
            email.Name = "Service reminder " + Guid.NewGuid().ToString("N");
            environment.SaveReportSpec(null, email);
            var wizardContext = new WizardContextTaskPlan(context, VehicleClass.None);
            DOTaskPlan plan = new BFWorkflow(context).CreateTaskPlan();
            plan.Action = TaskPlanAction.SendEmail;
            wizardContext.CurrentEntity = plan;
            using (var step = new WizardStepTaskPlanSendEmail(context, wizardContext))
            {
                step.WizardOpened(AppWizardButton.Next);
                Field<AppComboBox>(Field<TaskPlanSendEmail>(step, "taskPlanSendEmail"), "cboRecipient").SelectedGuid = email.Id;
                step.Next();
            }
            Assert.Equal(email.Id.ToString(), plan.CustomField1);
        }

        // Scheduled task plans: the edit step's Action list offers the actions the wizard's steps take;
        // Send Email picked there goes on from the schedule step to the send-email step.
        [Fact]
        public void TaskPlanEditStepOffersSendEmailWhichTheScheduleStepGoesOnWith()
        {
            ApplicationUserContext context = UserContext();
            var wizardContext = new WizardContextTaskPlan(context, VehicleClass.None) { CurrentEntity = new BFWorkflow(context).CreateTaskPlan() };
            using (var edit = new WizardStepTaskPlanEdit(context, wizardContext))
            {
                edit.WizardOpened(AppWizardButton.Next);
                TaskPlan view = Field<TaskPlan>(edit, "taskPlan");
                Field<AppTextBox>(view, "txtName").Value = "Report plan " + Guid.NewGuid().ToString("N");
                Field<AppComboBox>(view, "cbcContactMth").SelectedMember = (int)TaskPlanAction.SendEmail;
                edit.Next();
            }
            using (var schedule = new WizardStepTaskPlanSchedule(context, wizardContext))
            {
                schedule.WizardOpened(AppWizardButton.Next);
                Assert.Equal((int)WizardContextTaskPlan.StepId.TaskPlanSendEmail, schedule.Next());
            }
        }

        // User preferences (Home's ToolsUserPreferences): the sections group, with its Reset and the
        // "Show section names on login" box, lies below the fonts group; it filled the whole panel
        // under the fonts group, which covered its title, Reset and the box.
        [Fact]
        public void UserPreferencesSectionsGroupLiesBelowTheFonts()
        {
            ApplicationUserContext context = LogInAdministrator("Preferences");
            using (var form = new UserPreferencesForm(context, context.OwnerContact))
            {
                form.Show();
                Assert.True(Field<Control>(form, "FormGroup").Top >= Field<Control>(form, "SectionsGroup").Bottom);
                form.Close();
            }
        }

        // User preferences: the group of the section fonts (their Edit buttons and Reset) is titled
        // Fonts, the group of the sections' Reset and "Show section names on login" Sections (the two
        // titles were crossed).
        [Fact]
        public void UserPreferencesGroupsAreTitledByWhatTheyHold()
        {
            ApplicationUserContext context = LogInAdministrator("Preferences");
            using (var form = new UserPreferencesForm(context, context.OwnerContact))
            {
                Assert.Equal("Fonts", Field<Control>(form, "TitleEditButton").Parent.Text);
                Assert.Equal("Sections", Field<Control>(form, "SectionNamesOnLoginCheckBox").Parent.Text);
            }
        }

        // User preferences: the sections group's description, above its Reset, tells what that Reset
        // does (it read "Logout"; the form has no logout).
        [Fact]
        public void UserPreferencesSectionsDescriptionTellsWhatResetDoes()
        {
            ApplicationUserContext context = LogInAdministrator("Preferences");
            using (var form = new UserPreferencesForm(context, context.OwnerContact))
            {
                Assert.Contains("sections", Field<AppLabel>(form, "SectionsDescriptionLabel").Caption);
            }
        }

        // User preferences: the "Show section names on login" box unticked, then the fonts' Reset
        // answered Yes; the box stays as the user left it for closing to save (the reset's rebind
        // put back the saved value).
        [Fact]
        public void UserPreferencesResetKeepsTheChangedSectionNamesBox()
        {
            ApplicationUserContext context = LogInAdministrator("Preferences");
            using (Answer(DialogResult.Yes, new List<string>()))
            using (var form = new UserPreferencesForm(context, context.OwnerContact))
            {
                form.Show();
                AppCheckBox box = Field<AppCheckBox>(form, "SectionNamesOnLoginCheckBox");
                box.Value = false;
                Field<AppButton>(form, "ResetSectionsButton").PerformClick();
                Assert.False(box.Value);
            }
        }
    }
}
