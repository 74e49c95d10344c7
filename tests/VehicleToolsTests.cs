using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
    /// <summary>
    /// The vehicle tools through the program's own forms, on the SQL Server stand-in.
    /// </summary>
    public class VehicleToolsTests
    {
        private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

        /// <summary>
        /// Home's expense invoice command opens the recon expense invoice form. A line given a stock
        /// number, under a header with a supplier, an invoice number and a foreign currency at its
        /// rate, is saved by the form's own save: the vehicle reads back the one expense, with the
        /// header's supplier and number, in that currency, its base amount the amount over the rate.
        /// The blank lines are not kept.
        /// </summary>
        [Fact]
        public void ReconExpenseInvoiceSavesTheLineWithTheHeaderSupplierAndRate()
        {
            var database = new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
            TestState.EnsureTaxStatus(TaxStatusEnum.None);
            var supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Supplier, Name = "Recon supplier", Active = true };
            supplier.ParentId = supplier.ContactId;
            supplier.SalesStatusReconditioning = true;
            database.Save(null, supplier);
            var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), Name = "Recon dollar", ExchangeRate = 1.5m };
            database.Save(null, currency);
            TestState.InvalidateCaches();

            var userContext = new ApplicationUserContext("key", ConnectionString);
            var bfVehicle = new BFVehicle(userContext);
            var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, RecordType = VehicleRecordType.VehicleNormal, StockNo = 1450000 + new Random().Next(50000) };
            bfVehicle.SaveVehicle(null, vehicle);

            using (var form = new VehicleExpenseInvoiceForm(userContext))
            {
                var header = Field<VehicleExpenseInvoiceHeader>(form, "_header");
                Field<AppComboBox>(header, "CmbSupplier").SelectedGuid = supplier.ContactId;
                Field<AppTextBox>(header, "TxtReference").Value = "TOOL-RECON-1";
                // Choosing the currency brings its rate, which the form puts on every line.
                Field<AppComboBox>(header, "CmbCurrency").SelectedGuid = currency.CurrencyId;

                var items = Field<VehicleExpenseInvoiceItems>(form, "_items");
                var line = Field<Panel>(items, "pnlSubItemContainer").Controls.OfType<VehicleExpenseInvoiceItem>().First();
                Field<AppTextBox>(line, "appCtrlVehicle").Value = vehicle.StockNo.ToString();
                Field<AppTextBox>(line, "appCtrlDescription").Value = "Paint repair";
                Field<AppCurrencyTaxBox>(line, "appCtrlExpenseAmount").Value = 150m;

                // The save ends in the form's "saved" message, which is answered as the user would.
                var answer = new Timer { Interval = 200 };
                answer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                        open.Close();
                };
                answer.Start();
                try
                {
                    form.Save();
                }
                finally
                {
                    answer.Stop();
                }
            }

            DOBaseCollection saved = bfVehicle.SelectVehicleExpenses(bfVehicle.SelectVehicle(vehicle.VehicleId, false), false);
            DOVehicleExp expense = Assert.IsType<DOVehicleExp>(Assert.Single(saved));
            Assert.Equal("Paint repair", expense.Description);
            Assert.Equal("TOOL-RECON-1", expense.Reference);
            Assert.Equal(supplier.ContactId, expense.SupplierId);
            Assert.Equal(currency.CurrencyId, expense.ExpenseCurrencyId);
            Assert.Equal(1.5m, expense.ExchangeRate);
            Assert.Equal(150m, expense.ExpenseAmount);
            Assert.Equal(100m, expense.BaseAmount);
        }

        /// <summary>
        /// A recon expense invoice line rebound to a freight-in expense after an inspection one
        /// selects Freight In in its category list, so its fill keeps the type (the list kept
        /// Inspection selected, and the fill wrote it over the expense's type).
        /// </summary>
        [Fact]
        public void ExpenseInvoiceLineKeepsAFreightInExpensesType()
        {
            var userContext = new ApplicationUserContext("key", ConnectionString);
            using (var form = new VehicleExpenseInvoiceForm(userContext))
            {
                var items = Field<VehicleExpenseInvoiceItems>(form, "_items");
                var line = Field<Panel>(items, "pnlSubItemContainer").Controls.OfType<VehicleExpenseInvoiceItem>().First();
                line.Bind(new DOVehicleExp { VehicleExpId = Guid.NewGuid(), ExpenseType = VehicleExpenseType.Inspection });
                var freight = new DOVehicleExp { VehicleExpId = Guid.NewGuid(), ExpenseType = VehicleExpenseType.FreightIn };
                line.Bind(freight);
                line.Fill(freight);
                Assert.Equal(VehicleExpenseType.FreightIn, freight.ExpenseType);
            }
        }

        /// <summary>
        /// The supplier expense invoice form's lines, bound to its ten-line invoice, bound again to
        /// a three-line invoice show its three lines (the second bind ran past its lines and threw).
        /// </summary>
        [Fact]
        public void SupplierExpenseInvoiceLinesRebindToAShorterInvoice()
        {
            var userContext = new ApplicationUserContext("key", ConnectionString);
            var bfVehicle = new BFVehicle(userContext);
            using (var form = new VehicleExpenseInvoiceForm2(userContext))
            {
                var items = Field<VehicleExpenseInvoiceItems2>(form, "vehicleExpenseInvoiceItems");
                var invoice = new DOVehicleExpInvoice();
                for (int i = 0; i < 3; i++)
                    invoice.VehicleExpenses.Add(bfVehicle.CreateVehicleExpense(null, VehicleExpenseType.MiscExpense));
                items.Bind(invoice);
                Assert.Equal(3, Field<Panel>(items, "panelItem").Controls.OfType<VehicleExpenseInvoiceItem2>().Count(line => invoice.VehicleExpenses.Contains(line.CurrentVehicleExp)));
            }
        }

        /// <summary>
        /// The expense invoice form's lines, bound to an invoice whose line is 230.00 with 30.00 tax,
        /// show 230.00 beside the footer's Total and 30.00 in its tax total (the tax showed beside
        /// Total, and the tax total stayed 0.00).
        /// </summary>
        [Fact]
        public void ExpenseInvoiceFooterShowsTheExpenseTotalAndTheTaxTotal()
        {
            var userContext = new ApplicationUserContext("key", ConnectionString);
            using (var form = new VehicleExpenseInvoiceForm(userContext))
            {
                var items = Field<VehicleExpenseInvoiceItems>(form, "_items");
                DOVehicleExpInvoice invoice = new BFVehicle(userContext).CreateVehicleExpenseInvoice();
                var line = (DOVehicleExp)invoice.VehicleExpenses[0];
                line.ExpenseAmount = 230m;
                line.ExpenseTaxAmount = 30m;
                items.Bind(invoice);
                Assert.Equal("230.00 ", Field<AppLabel>(items, "lbl2_Total").Caption);
                Assert.Equal("30.00 ", Field<AppLabel>(items, "lblTax").Caption);
            }
        }

        /// <summary>
        /// The import form's archived processing of two holds: one with no vehicle and no extension
        /// spec (its spec is gone) and one of a supplier's spec for a stock vehicle. The first is
        /// left as it is, and the second is processed (the missing spec threw, ending the whole
        /// selection).
        /// </summary>
        [Fact]
        public void ArchivedProcessingGoesOnPastAHoldWithoutASpec()
        {
            var userContext = new ApplicationUserContext("key", ConnectionString);
            var bfVehicle = new BFVehicle(userContext);
            DOExtenSpec supplier = new BFInterface(userContext).SelectExtensionSpecs(false).Cast<DOExtenSpec>().First(spec => spec.Name == "VX");
            var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, RecordType = VehicleRecordType.VehicleNormal, StockNo = 1500000 + new Random().Next(50000) };
            bfVehicle.SaveVehicle(null, vehicle);
            string reference = "IMPH" + new Random().Next(10000000).ToString("D7");
            var specless = new DOVehicleImpHold { VehicleImpHoldId = Guid.NewGuid(), ExtenSpecId = Guid.NewGuid(), ImportStatus = VehicleImpHoldStatus.New, Reference = reference + "-1", Active = true };
            var held = new DOVehicleImpHold { VehicleImpHoldId = Guid.NewGuid(), ExtenSpecId = supplier.Id, VehicleId = vehicle.VehicleId, ImportStatus = VehicleImpHoldStatus.New, Reference = reference + "-2", Active = true };
            bfVehicle.SaveVehicleImpHold(null, specless);
            bfVehicle.SaveVehicleImpHold(null, held);

            try
            {
                using (var form = new ImportPurchasedVehiclesForm(userContext))
                {
                    var list = Field<ViewContainer>(Field<ImportPurchasedVehicles>(form, "_ctrlImportPurchasedVehicles"), "viewContainerVehicles");
                    // The two holds as the list's loading shows them (its search, with their specs).
                    list.RefreshView(bfVehicle.SearchVehicleImpHolds(string.Empty, false).GetItems<DOVehicleImpHold>(hold => hold.Id == specless.Id || hold.Id == held.Id));
                    list.SetHighlightedItems(new[] { specless.Id, held.Id });
                    Invoke(form, "OnBtnCreateNewVehiclesFromArchivedClicked", form, EventArgs.Empty);
                }
                DOBaseCollection holds = bfVehicle.SearchVehicleImpHolds(string.Empty, true);
                Assert.Equal(VehicleImpHoldStatus.New, holds.GetFirstItem<DOVehicleImpHold>(hold => hold.Id == specless.Id).ImportStatus);
                Assert.Equal(VehicleImpHoldStatus.Processed, holds.GetFirstItem<DOVehicleImpHold>(hold => hold.Id == held.Id).ImportStatus);
            }
            finally
            {
                // The spec-less hold leaves the import list, as the form's remove leaves it.
                specless.ImportStatus = VehicleImpHoldStatus.Ignored;
                bfVehicle.SaveVehicleImpHold(null, specless);
            }
        }
    }
}
