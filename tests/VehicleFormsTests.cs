using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using Welvorio.Package.Core.DataAccess;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
    /// <summary>
    /// The vehicle forms as Home opens them, on the SQL Server stand-in.
    /// </summary>
    public class VehicleFormsTests
    {
        /// <summary>
        /// A new passenger vehicle opened in the form that VehicleFormBase.CreateVehicleForm picks for
        /// its class, its registration and VIN typed into the basics tab, saved with the form's Save
        /// (the views fill the vehicle, Persist hands it to BFVehicle.SaveVehicle): read back, the
        /// vehicle holds what was typed. (BFVehicle.CreateVehicle numbers a new vehicle through a
        /// counter procedure whose name is a hidden string, empty here, so the new vehicle is made as
        /// the vehicle list holds one, with a stock number of the test's own.)
        /// </summary>
        [Fact]
        public void NewVehicleSavedThroughItsFormReadsBack()
        {
            // A user of the test's own dealership, logged in as Home's user is; a system administrator,
            // so the form keeps every tab (it removes those whose view right the user lacks).
            var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
            // The general configuration as the seed has it (a base currency and tax status, a licence
            // of no known version), as the test's own for its run.
            var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
            var taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
            database.Save(null, currency);
            database.Save(null, taxStatus);
            var config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id, Licence = "<Licence version=\"0\" />" };
            DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
            try
            {
            string suffix = Guid.NewGuid().ToString("N");
            var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Forms " + suffix, LegalReference = "Forms " + suffix, Active = true };
            dealership.ParentId = dealership.ContactId;
            database.Save(null, dealership);
            var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = "forms" + suffix, Password = Hashing.ComputeHash("S3cret"), Name = "Forms", IsSysAdmin = true, Active = true };
            database.Save(null, user);
            // The image settings that the attachment tab sizes its thumbnails by (db/seed.sql has them).
            using (var connection = new SqlConnection(SqlStandInTests.ConnectionString))
            {
                connection.Open();
                if ((int)new SqlCommand("select count(*) from ConfigImage where Active = 1", connection).ExecuteScalar() == 0)
                {
                    var command = new SqlCommand("insert into ConfigImage (ConfigImageId, DefImageFormat, DefImageExt, DefThumbWidth, DefThumbHeight, DefFullWidth, DefFullHeight, VehImageLimit, CreatedBy, ModifiedBy, Name, Reference, Comment, Description, CreatedDate, ModifiedDate, Active, Deleted, [Lock], [Version]) values (@p0, @p1, '.jpg', 120, 90, 800, 600, 50, @p2, @p2, '', '', '', '', @p3, @p3, 1, 0, 0, 0)", connection);
                    command.Parameters.AddWithValue("@p0", new Guid("14400000-0000-4000-8000-00000000c1a9"));
                    command.Parameters.AddWithValue("@p1", new Guid("b96b3cae-0728-11d3-9d7b-0000f81ef32e"));
                    command.Parameters.AddWithValue("@p2", Guid.Empty);
                    command.Parameters.AddWithValue("@p3", new DateTime(2000, 1, 1));
                    command.ExecuteNonQuery();
                }
            }
            TestState.InvalidateCaches();
            // The purchase tab shows the vehicle's summary with the None and gross tax statuses.
            TestState.EnsureTaxStatus(TaxStatusEnum.None);
            TestState.EnsureTaxStatus(TaxStatusEnum.Gross_TaxFull);
            UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", SqlStandInTests.ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
            var userContext = new ApplicationUserContext(session, UserInterface.ElbeLioDesktop);
            userContext.OwnerContact = new BFCompany(userContext).SelectContact(userContext.OwnerId);
            userContext.OwnerCompany = new BFCompany(userContext).SelectCompany(userContext.OwnerCompanyId);

            var vehicle = new DOVehicle();
            vehicle.VehicleClass = VehicleClass.PassengerVehicle;
            vehicle.RecordType = VehicleRecordType.VehicleNormal;
            vehicle.CompanyId = dealership.ContactId;
            vehicle.StockNo = 1440000 + new Random().Next(10000);
            // Its status and purchase type as BRVehicle.CreateVehicle starts a vehicle (the form
            // builds its menus from them).
            var bfEnvironment = new BFEnvironment(userContext);
            vehicle.VehicleStatus = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Development);
            vehicle.VehicleStatusId = vehicle.VehicleStatus.LookupInternalId;
            vehicle.PurchaseType = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType, (int)VehiclePurchaseType.Trade);
            vehicle.PurchaseTypeId = vehicle.PurchaseType.LookupInternalId;

            using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
            {
                Assert.IsType<PassengerVehicleForm>(form);
                var basics = Field<PassengerVehicleBasics>(form, "viewBasicDetails");
                // The registration is typed once Modified is ticked (the box is disabled before).
                Field<AppCheckBox>(basics, "chkModified").Value = true;
                Field<AppTextBox>(basics, "txtRegNo").Value = "FORM01";
                Field<AppTextBox>(basics, "txtVIN").Value = "FORMVIN0000000001";
                form.Save();
            }

            DOVehicle saved = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, false);
            Assert.NotNull(saved);
            Assert.Equal(vehicle.StockNo, saved.StockNo);
            Assert.Equal("FORM01", saved.RegNo);
            Assert.Equal("FORMVIN0000000001", saved.VIN);
            }
            finally
            {
                TestState.RestoreSingleRow(database, config, replaced);
            }
        }

        /// <summary>
        /// Expenses › New Expense with a part stored: the expense form's part list starts with the none
        /// part (empty id, seeded), so a new expense shows no part and is filled with none.
        /// </summary>
        [Fact]
        public void NewExpenseStartsWithNoPart()
        {
            ApplicationUserContext userContext = TestState.LogInAdministrator("Parts");
            var bfPart = new BFPart(userContext);
            DOPart part = TestState.SavePart(bfPart, "Expense wiper");
            var bfVehicle = new BFVehicle(userContext);
            DOVehicle vehicle = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId);
            DOVehicleExp expense = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
            using (var form = new PassengerVehicleExpenseDetailForm(userContext, expense, false))
            {
                form.Show();
                var detail = Field<PassengerVehicleExpenseDetail>(form, "vehicleExpenseDetail");
                Assert.Equal(Guid.Empty, Field<AppComboBox>(detail, "CmbPart").SelectedGuid);
                detail.Fill(expense);
            }
            Assert.Equal(Guid.Empty, expense.PartId);
        }

        /// <summary>
        /// An expense's Advanced tab, Bill to party's &lt;Search...&gt;: the search lists a person as the Contacts tab makes
        /// one (ContactType.Person), and the one picked becomes the party (it asked for ContactType.Customer only).
        /// </summary>
        [Fact]
        public void ExpenseBillToPartySearchFindsAContactsTabPerson()
        {
            ApplicationUserContext userContext = TestState.LogInAdministrator("Party");
            var person = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Person, ParentId = userContext.OwnerCompanyId, FirstName = "Ben" + Guid.NewGuid().ToString("N"), Name = "Tamati", Active = true };
            SaleTabsTests.Database().Save(null, person);
            var bfVehicle = new BFVehicle(userContext);
            DOVehicleExp expense = bfVehicle.CreateVehicleExpense(bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId), VehicleExpenseType.StandardExpense);
            using (var form = new PassengerVehicleExpenseDetailForm(userContext, expense, false))
            {
                form.Show();
                var advanced = Field<PassengerVehicleExpenseAdvanced>(form, "vehicleExpenseAdvanced");
                var party = Field<AppComboBox>(advanced, "cmbSaleOrderParty");
                WhileOpen<ContactSearchDialog>(() => Invoke(advanced, "HandleSearchSelected", party, EventArgs.Empty), search => SearchAndPick(search, person.FirstName, person.ContactId));

                Assert.Equal(person.ContactId, party.SelectedGuid);
            }
        }

        /// <summary>
        /// An expense's Advanced tab, Create internal cost ticked on an expense already on a sales invoice item: the box
        /// refusing it reads its sentence as its text under the title Warning (the two were passed crossed).
        /// </summary>
        [Fact]
        public void RecurringCostRefusedOnAnInvoicedExpenseSaysSoUnderWarning()
        {
            ApplicationUserContext userContext = TestState.LogInAdministrator("Recur");
            var bfVehicle = new BFVehicle(userContext);
            DOVehicleExp expense = bfVehicle.CreateVehicleExpense(bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId), VehicleExpenseType.StandardExpense);
            var titles = new List<string>();
            var texts = new List<string>();
            using (var form = new PassengerVehicleExpenseDetailForm(userContext, expense, false))
            using (var answer = new Timer { Interval = 100 })
            {
                form.Show();
                var advanced = Field<PassengerVehicleExpenseAdvanced>(form, "vehicleExpenseAdvanced");
                expense.SalesInvoiceItem = new DOAccSaleInvoiceItem();
                answer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm" && open.Visible);
                    if (box == null)
                        return;
                    titles.Add(box.Text);
                    texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = DialogResult.OK;
                };
                answer.Start();
                Field<AppCheckBox>(advanced, "chkRecurInternal").Value = true;
            }
            Assert.Equal(new[] { "Warning" }, titles);
            Assert.StartsWith("The recurring internal cost cannot be logged", Assert.Single(texts));
        }

        /// <summary>
        /// A part's quantity typed on an expense: after its 750 ms pause the form asks
        /// whether to reprice and, answered Yes, the amount is the part's price times the quantity.
        /// </summary>
        [Fact]
        public void ExpensePartQuantityRepricesAfterItsPause()
        {
            OnNewExpense((detail, parts, shown) =>
            {
                Field<AppComboBox>(detail, "CmbPart").SelectedGuid = parts[0].PartId;
                Field<AppDecimalBox>(detail, "CurRate").Value = 4;
                var amount = Field<AppCurrencyTaxBox>(detail, "CurrencyField");
                Assert.Equal(12.50m, amount.Value);
                PumpUntil(() => amount.Value != 12.50m);
                Assert.Single(shown);
                Assert.Equal(50m, amount.Value);
            });
        }

        /// <summary>
        /// The expense's part list stepped with the arrow keys (012 AppComboBox): the change is
        /// reported once, 600 ms after the last step, and the part stepped to fills the expense then.
        /// </summary>
        [Fact]
        public void ExpensePartSteppedWithArrowKeysFillsAfterItsPause()
        {
            OnNewExpense((detail, parts, shown) =>
            {
                var part = Field<AppComboBox>(detail, "CmbPart");
                part.SelectedGuid = parts[0].PartId;
                var amount = Field<AppCurrencyTaxBox>(detail, "CurrencyField");
                // The arrow keys as the message loop hands them to the box.
                var box = Field<Control>(part, "m_comboBox");
                foreach (Keys key in new[] { Keys.Down, Keys.Up, Keys.Down })
                {
                    Invoke(box, "WndProc", Message.Create(box.Handle, 0x0100, (IntPtr)key, IntPtr.Zero));
                }
                Assert.Equal(parts[1].PartId, part.SelectedGuid);
                Assert.Equal(12.50m, amount.Value);
                PumpUntil(() => amount.Value != 12.50m);
                Assert.Single(shown);
                Assert.Equal(8m, amount.Value);
            });
        }

        /// <summary>
        /// A vehicle's model stepped with the Down key and its form cancelled within the 600 ms pause:
        /// the step (onto the make's &lt;Add New...&gt;, whose dialog the form would open over
        /// itself) is dropped with the closed form, and no error reaches the program's report.
        /// </summary>
        [Fact]
        public void ModelSteppedAndFormCancelledWithinThePauseTakesNoChange()
        {
            ApplicationUserContext context = TestState.LogInAdministrator("Vehicles");
            var environment = new BFEnvironment(context);
            DOLookupExternal make = environment.CreateLookupExternal(VehicleClass.Car, LookupExternalCollection.VehicleManufacturer);
            make.Name = "Make " + Guid.NewGuid().ToString("N");
            environment.SaveLookupExternal(null, make);
            DOVehicle vehicle = new BFVehicle(context).CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, context.OwnerCompanyId);
            var reported = new List<Exception>();
            System.Threading.ThreadExceptionEventHandler report = (sender, e) => reported.Add(e.Exception);
            Application.ThreadException += report;
            try
            {
                VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, vehicle);
                form.Show();
                var basics = Field<PassengerVehicleBasics>(form, "viewBasicDetails");
                Field<AppComboBox>(basics, "cboManuId").SelectedGuid = make.Id;
                var box = Field<Control>(Field<AppComboBox>(basics, "cboModelId"), "m_comboBox");
                Invoke(box, "WndProc", Message.Create(box.Handle, 0x0100, (IntPtr)Keys.Down, IntPtr.Zero));
                ((Button)form.CancelButton).PerformClick();
                Assert.True(form.IsDisposed);
                PumpUntil(() => reported.Count > 0, 2);
            }
            finally
            {
                Application.ThreadException -= report;
            }
            Assert.Empty(reported);
        }

        /// <summary>
        /// An expense's part quantity typed and its dialog, shown with ShowDialog as the vehicle form
        /// shows it, closed with OK within the 750 ms pause: the closed dialog is only
        /// hidden, and its change is dropped as well: no repricing question follows.
        /// </summary>
        [Fact]
        public void ExpenseQuantityTypedAndDialogClosedWithinThePauseTakesNoChange()
        {
            List<string> asked = null;
            OnNewExpense((detail, parts, shown) =>
            {
                asked = shown;
                Field<AppComboBox>(detail, "CmbPart").SelectedGuid = parts[0].PartId;
                Field<AppDecimalBox>(detail, "CurRate").Value = 4;
                detail.FindForm().AcceptButton.PerformClick();
            }, true);
            Assert.Empty(asked);
        }

        /// <summary>
        /// The expense's part list's &lt;Search...&gt;: the part search view, searched by the second
        /// part's name, and the part picked there with OK is the expense's part.
        /// </summary>
        [Fact]
        public void ExpensePartSearchPicksThePartSearchedFor()
        {
            OnNewExpense((detail, parts, shown) =>
            {
                var part = Field<AppComboBox>(detail, "CmbPart");
                var box = Field<ComboBox>(part, "m_comboBox");
                WhileOpen<PartSearchDialog>(() => box.SelectedIndex = box.Items.Count - 1, search => SearchAndPick(search, parts[1].Name, parts[1].PartId));
                Assert.Equal(parts[1].PartId, part.SelectedGuid);
            });
        }

        /// <summary>
        /// The part picked through the expense's &lt;Search...&gt; fills the expense as a part picked in the
        /// list does: its price is the expense's amount.
        /// </summary>
        [Fact]
        public void ExpensePartSearchFillsTheExpense()
        {
            OnNewExpense((detail, parts, shown) =>
            {
                var box = Field<ComboBox>(Field<AppComboBox>(detail, "CmbPart"), "m_comboBox");
                WhileOpen<PartSearchDialog>(() => box.SelectedIndex = box.Items.Count - 1, search => SearchAndPick(search, parts[1].Name, parts[1].PartId));
                Assert.Equal(8m, Field<AppCurrencyTaxBox>(detail, "CurrencyField").Value);
            });
        }

        /// <summary>
        /// A part whose category was added in the part form (its Category list's Add New) fills the expense
        /// with that category and its price.
        /// </summary>
        [Fact]
        public void ExpensePartWithPartFormCategoryFillsTheExpense()
        {
            OnNewExpense((detail, parts, shown) =>
            {
                Field<AppComboBox>(detail, "CmbPart").SelectedGuid = parts[1].PartId;
                Assert.Equal(parts[1].CategoryId, Field<AppComboBox>(detail, "CmbCategory").SelectedGuid);
                Assert.Equal(8m, Field<AppCurrencyTaxBox>(detail, "CurrencyField").Value);
            }, false, true);
        }

        /// <summary>
        /// A new repair expense of a vehicle whose standard expense has the same supplier and amount:
        /// OK closes the expense form without the duplicate question, as only repair expenses are
        /// compared (the loop asked the new expense's type, so every expense was).
        /// </summary>
        [Fact]
        public void RepairExpenseIsNoDuplicateOfAStandardExpense()
        {
            Assert.Empty(DuplicateQuestionsOnNewRepair(VehicleExpenseType.StandardExpense, 80m));
        }

        /// <summary>
        /// A new repair expense of a vehicle whose repair expense has the same supplier but another
        /// amount: no duplicate question, as the seed's setting (none stored: the rules' default,
        /// MatchSupplierAndAmount) matches the amount too.
        /// </summary>
        [Fact]
        public void RepairExpenseOfAnotherAmountIsNoDuplicate()
        {
            Assert.Empty(DuplicateQuestionsOnNewRepair(VehicleExpenseType.RepairEntry, 95m));
        }

        // A new repair expense of 80.00 from a supplier of the test's own, on a new vehicle with one
        // expense of the type and amount given from the same supplier, OK'd in its form: the
        // questions asked (answered Yes).
        private static List<string> DuplicateQuestionsOnNewRepair(VehicleExpenseType otherType, decimal otherAmount)
        {
            ApplicationUserContext userContext = TestState.LogInAdministrator("Repair");
            var supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Supplier, Name = "Repair supplier " + Guid.NewGuid().ToString("N"), Active = true };
            supplier.ParentId = supplier.ContactId;
            SaleTabsTests.Database().Save(null, supplier);
            var bfVehicle = new BFVehicle(userContext);
            DOVehicle vehicle = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId);
            DOVehicleExp other = bfVehicle.CreateVehicleExpense(vehicle, otherType);
            DOVehicleExp repair = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.RepairEntry);
            other.SupplierId = repair.SupplierId = supplier.ContactId;
            other.ExpenseAmount = otherAmount;
            repair.ExpenseAmount = 80m;
            vehicle.VehicleExpenses.Add(other);
            var shown = new List<string>();
            using (var form = new PassengerVehicleExpenseDetailForm(userContext, repair, false))
            using (TestState.Answer(DialogResult.Yes, shown))
            {
                WhileOpen<PassengerVehicleExpenseDetailForm>(() => form.ShowDialog(), dialog => ((Button)dialog.AcceptButton).PerformClick());
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
            Assert.Equal(supplier.ContactId, repair.SupplierId);
            return shown;
        }

        // A new expense of a new vehicle in its form, shown, with two parts priced 12.50 and 8.00 that
        // its part list holds side by side; its message boxes are answered Yes and their texts kept.
        // Modal, it is shown with ShowDialog, used while open, and its pause passes after it closes.
        // With category, the second part's category is a new one made as the part form's Add New makes it.
        private static void OnNewExpense(Action<PassengerVehicleExpenseDetail, DOPart[], List<string>> use, bool modal = false, bool category = false)
        {
            ApplicationUserContext userContext = TestState.LogInAdministrator("Parts");
            var bfPart = new BFPart(userContext);
            string name = "Part " + Guid.NewGuid().ToString("N");
            DOPart[] parts = { TestState.SavePart(bfPart, name + " a"), TestState.SavePart(bfPart, name + " b") };
            parts[0].PurAmount = 12.50m;
            parts[1].PurAmount = 8m;
            if (category)
            {
                var environment = new BFEnvironment(userContext);
                DOLookupExternal partCategory = environment.CreateLookupExternal(VehicleClass.Unspecified, LookupExternalCollection.VehiclePartsCategory);
                partCategory.Name = name + " category";
                environment.SaveLookupExternal(null, partCategory);
                parts[1].CategoryId = partCategory.LookupExternalId;
            }
            bfPart.SavePart(null, parts[0]);
            bfPart.SavePart(null, parts[1]);
            var bfVehicle = new BFVehicle(userContext);
            DOVehicle vehicle = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId);
            DOVehicleExp expense = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
            var shown = new List<string>();
            using (var form = new PassengerVehicleExpenseDetailForm(userContext, expense, false))
            using (TestState.Answer(DialogResult.Yes, shown))
            {
                if (modal)
                {
                    WhileOpen<PassengerVehicleExpenseDetailForm>(() => form.ShowDialog(), _ => use(Field<PassengerVehicleExpenseDetail>(form, "vehicleExpenseDetail"), parts, shown));
                    PumpUntil(() => shown.Count > 0, 2);
                    return;
                }
                form.Show();
                use(Field<PassengerVehicleExpenseDetail>(form, "vehicleExpenseDetail"), parts, shown);
            }
        }
    }
}
