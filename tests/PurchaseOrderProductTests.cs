using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Accounting;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop.Administration.ProductFamily;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Purchase orders (the purchase order form and search) and the product family wizard, on the
	/// stand-in database.
	/// </summary>
	public class PurchaseOrderProductTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		private static DAEnvironment Database()
		{
			return new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
		}

		// Sale invoice › Items and Details: Add opens the sale orders to take lines from (it ran Remove, which
		// drops the ticked lines, while Remove >> opened the sale orders), a sold vehicle of a sale with a customer
		// among them (the search's customer id came as text, which the order's Guid could not take).
		[Fact]
		public void SaleInvoiceItemsAddOpensTheSaleOrders()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			var vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), VehicleClass = VehicleClass.PassengerVehicle, Active = true };
			var sale = new DOSale { SaleId = Guid.NewGuid(), RecordType = SaleRecordType.Sale, SaleDate = DateTime.Today.AddDays(-1), Name = "sale order" };
			Database().Save(null, vehicle);
			Database().Save(null, sale);
			Database().Save(null, new DOSaleCustomer { SaleCustomerId = Guid.NewGuid(), SaleId = sale.SaleId, ContactId = Guid.NewGuid() });
			Database().Save(null, new DOSaleVehicle { SaleVehicleId = Guid.NewGuid(), SaleId = sale.SaleId, VehicleId = vehicle.VehicleId, SaleVehicleType = SaleVehicleType.Sale });
			bool opened = false;
			using (var form = new Form())
			using (var items = new SaleInvoiceItems())
			{
				form.Controls.Add(items);
				items.Initialize(userContext);
				items.Bind(new BFAccounting(userContext).CreateSaleInvoice(null));
				form.Show();
				WhileOpen<Welvorio.RichClient.MC3Controls.Dialog.GeneralSearchDialog>(() => Field<AppButton>(items, "buttonAdd").PerformClick(), dialog => { opened = true; dialog.Close(); });
			}
			Assert.True(opened);
		}

		// Sale invoice › Items and Details: the customer's physical address shows in the box captioned Physical
		// (it showed under Postal, and what was typed under Postal was stored as the physical address).
		[Fact]
		public void SaleInvoiceShowsThePhysicalAddressUnderPhysical()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			DOAccSaleInvoice invoice = new BFAccounting(userContext).CreateSaleInvoice(null);
			invoice.PhysicalAddress1 = "12 Main St";
			invoice.PostalAddress1 = "PO Box 5";
			using (var header = new SaleInvoiceHeader())
			{
				header.Initialize(userContext);
				header.Bind(invoice);
				GroupBox physical = AllControls(header).OfType<GroupBox>().Single(box => box.Text == "Physical");
				Assert.Contains(AllControls(physical).OfType<AppTextBox>(), box => box.Value == "12 Main St");
			}
		}

		// Sale invoice › Payments: a part-paid invoice's status reads what is outstanding in two decimals (it read
		// the amount as stored, "Part paid (187.50000000 outstanding)", there and in the inbox's Status column).
		[Fact]
		public void PartPaidInvoiceShowsWhatIsOutstandingInTwoDecimals()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			var invoice = new DOAccSaleInvoice { ItemTotalExclAmount = 250.0000m, ItemTotalTaxAmount = 37.5000m };
			invoice.Payments.Add(new DOAccSalePayment { PaymentDate = DateTime.Today, PaymentAmount = 100.0000m, Reference = "RCPT-7" });
			using (var form = new Form())
			using (var payments = new SaleInvoicePayments())
			{
				form.Controls.Add(payments);
				payments.Initialize(userContext);
				payments.Bind(invoice);
				Assert.Equal("Part paid (187.50 outstanding)", Field<AppLabel>(payments, "lblStatusCaption").Caption);
			}
		}

		// Sale invoice › Payments: a payment double-clicked in the list opens in its payment form (the form
		// compared the list's row command under a name nothing raised, so a payment could not be edited).
		[Fact]
		public void PaymentDoubleClickedOpensItsPaymentForm()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			DOAccSaleInvoice invoice = new BFAccounting(userContext).CreateSaleInvoice(null);
			invoice.CustomerId = Guid.NewGuid();
			var payment = new DOAccSalePayment { AccSalePaymentId = Guid.NewGuid(), PaymentDate = DateTime.Today, PaymentAmount = 100m, Reference = "RCPT-8" };
			invoice.Payments.Add(payment);
			string opened = null;
			using (var form = new SaleInvoiceForm(userContext, invoice, false))
			{
				form.Show();
				var payments = Field<SaleInvoicePayments>(form, "salePaymentsControl");
				payments.Bind(invoice);
				WhileOpen<SalePaymentForm>(() => Invoke(Field<Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer>(payments, "viewContainer"), "OnRowsSelected", (object)new[] { payment.Id }), dialog => { opened = ((DOAccSalePayment)dialog.CurrentDataObject).Reference; dialog.Close(); });
			}
			Assert.Equal("RCPT-8", opened);
		}

		// Sale invoice › File: the menu's save item reads Save (it read its command's name, "SaleInvoiceSave").
		[Fact]
		public void SaleInvoiceFileMenuReadsSave()
		{
			var userContext = new ApplicationUserContext("key", ConnectionString);
			DOAccSaleInvoice invoice = new BFAccounting(userContext).CreateSaleInvoice(null);
			invoice.CustomerId = Guid.NewGuid();
			using (var form = new SaleInvoiceForm(userContext, invoice, false))
			{
				form.Show();
				ToolStripMenuItem file = (ToolStripMenuItem)Field<MenuStrip>(form, "mainMenu").Items[0];
				Assert.Equal("Save", file.DropDownItems[0].Text);
			}
		}

		// A purchase order for a supplier and a part, filled in by the purchase order form's header and
		// saved by the form, is found again by the ids the purchase order search hands on (its view,
		// print and e-mail commands read the orders so).
		[Fact]
		public void PurchaseOrderFormSavesTheOrderTheSearchFindsAgain()
		{
			DAEnvironment database = Database();
			string mark = "Order" + Guid.NewGuid().ToString("N");
			var supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Supplier, Name = "Supplier " + mark, Active = true };
			database.Save(null, supplier);
			var part = new DOPart { PartId = Guid.NewGuid(), Name = "Part " + mark, Active = true };
			database.Save(null, part);
			TestState.InvalidateCaches();

			var userContext = new ApplicationUserContext("key", ConnectionString);
			BFAccounting accounting = new BFAccounting(userContext);
			// Without a counter number (doNotGenerateOrderNo).
			DOAccPurchaseOrder order = accounting.CreatePurchaseOrder(null, supplier, true);
			order.PartId = part.PartId;
			order.Description = mark;
			using (var form = new PurchaseOrderForm(userContext, order))
			{
				form.Show();
				form.Save();
			}

			DOBaseCollection found = accounting.SelectPurchaseOrders(new[] { order.Id }, true);
			DOAccPurchaseOrder saved = Assert.IsType<DOAccPurchaseOrder>(Assert.Single(found.Cast<DOBase>()));
			Assert.Equal(supplier.ContactId, saved.SupplierId);
			Assert.Equal(part.PartId, saved.PartId);
			Assert.Equal(mark, saved.Description);
		}

		// Vehicle form › Transfer › Inbox › New: the vehicle's order, saved by its form (approved, the
		// seed setting no approval step), is an estimate expense of the vehicle that the vehicle
		// form's Expenses tab lists (the order's expense type, Others, had a value of its own, which
		// the tab's standard and after-sale expenses left out).
		[Fact]
		public void VehiclesApprovedOrderIsListedInItsExpenses()
		{
			ApplicationUserContext userContext = LogInAdministrator("Orders");
			DOVehicle vehicle = VehicleFormFaultsTests.StockVehicle(userContext);
			string mark = "Expense" + Guid.NewGuid().ToString("N");
			var supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Supplier, Name = "Supplier " + mark, Active = true };
			Database().Save(null, supplier);
			DOAccPurchaseOrder order = new BFAccounting(userContext).CreatePurchaseOrder(vehicle, supplier);
			order.Description = mark;
			using (var form = new PurchaseOrderForm(userContext, order))
			{
				form.Show();
				form.Save();
			}

			DOVehicle saved = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, saved))
			{
				DataGridView grid = AllControls(Field<PassengerVehicleExpenses>(form, "viewExpenses")).OfType<DataGridView>().Single();
				Assert.Contains(grid.Rows.Cast<DataGridViewRow>(), row => row.Cells.Cast<DataGridViewCell>().Any(cell => (cell.Value as string) == mark));
			}
		}

		// Vehicle form › Expenses › Edit Expense... on an order's expense: the expense opens, its heading naming the
		// order and who made it (the order was read by "_id IN (<_p1>)", which the database refused: SQL syntax error).
		[Fact]
		public void OrdersExpenseOpensHeadedByTheOrder()
		{
			ApplicationUserContext userContext = LogInAdministrator("Orders");
			DOVehicle vehicle = VehicleFormFaultsTests.StockVehicle(userContext);
			var supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Supplier, Name = "Order supplier", Active = true };
			Database().Save(null, supplier);
			DOAccPurchaseOrder order = new BFAccounting(userContext).CreatePurchaseOrder(vehicle, supplier);
			using (var form = new PurchaseOrderForm(userContext, order))
			{
				form.Show();
				form.Save();
			}

			DOVehicle saved = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
			DOVehicleExp expense = saved.VehicleExpenses.Cast<DOVehicleExp>().Single(item => item.SourceId == order.Id);
			using (var form = new PassengerVehicleExpenseDetailForm(userContext, expense))
			{
				form.Show();
				string heading = AllControls(form).OfType<AppLabel>().Single(label => label.Name == "LblOriginDocHeading").Caption;
				Assert.StartsWith(order.Caption + " created on: ", heading);
				Assert.Contains(" by: " + userContext.OwnerContact.Caption, heading);
			}
		}

		// Vehicle form › Transfer › Inbox › New › Email: the new order's e-mail opens, its subject
		// naming the order's dealership (the header wrote only the dealership's id, so the mail's
		// text met no dealership: NullReferenceException).
		[Fact]
		public void NewVehicleOrdersEmailNamesItsDealership()
		{
			ApplicationUserContext userContext = LogInAdministrator("OrderMail");
			DOVehicle vehicle = VehicleFormFaultsTests.StockVehicle(userContext);
			var supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Supplier, Name = "Supplier " + Guid.NewGuid().ToString("N"), Active = true };
			Database().Save(null, supplier);
			DOAccPurchaseOrder order = new BFAccounting(userContext).CreatePurchaseOrder(vehicle, supplier);
			// Seed Motors, whose accounting settings the e-mail's reply-to reads.
			order.DealershipId = new Guid("5eed0000-0000-4000-8000-000000000010");
			string subject = null;
			using (var form = new PurchaseOrderForm(userContext, order))
			{
				form.Show();
				WhileOpen<Welvorio.RichClient.MC3Controls.Dialog.EmailMessageDialog>(() => Invoke(form, "uxEmailButton_Click", form, EventArgs.Empty), dialog =>
				{
					subject = Field<TextBox>(dialog, "txtSubject").Text;
					dialog.DialogResult = DialogResult.Cancel;
				});
			}
			DOContactBase dealership = (DOContactBase)new BFCompany(userContext).SelectDealerships(Guid.Empty, false).Get(order.DealershipId);
			Assert.Equal("Purchase Order " + order.OrderNo + ", " + dealership.LegalName, subject);
		}

		// A stock vehicle's order of a new supplier, saved by its form (approved, the seed setting no approval step).
		private static DOAccPurchaseOrder SavedVehicleOrder(ApplicationUserContext userContext, out DOCompany supplier)
		{
			DOVehicle vehicle = VehicleFormFaultsTests.StockVehicle(userContext);
			supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Supplier, Name = "Supplier " + Guid.NewGuid().ToString("N"), Active = true };
			Database().Save(null, supplier);
			DOAccPurchaseOrder order = new BFAccounting(userContext).CreatePurchaseOrder(vehicle, supplier);
			order.OrderAmount = 120;
			using (var form = new PurchaseOrderForm(userContext, order))
			{
				form.Show();
				form.Save();
			}
			return order;
		}

		// Purchase invoice inbox › New › a supplier with an approved order not yet invoiced: the prompt for the
		// orders to take lines from is titled Purchase Orders, as the invoice lines' Add prompt is (it had no title).
		[Fact]
		public void NewInvoicesOrderPromptIsTitledPurchaseOrders()
		{
			ApplicationUserContext userContext = LogInAdministrator("InvoiceOrders");
			BFAccounting accounting = new BFAccounting(userContext);
			SavedVehicleOrder(userContext, out DOCompany supplier);
			string title = null;
			using (var form = new PurchaseInvoiceForm(userContext, accounting.CreatePurchaseInvoice(supplier), false))
			{
				WhileOpen<Welvorio.RichClient.MC3Controls.Dialog.GeneralSearchDialog>(() =>
				{
					form.Show();
					PumpUntil(() => title != null, 20);
				}, dialog =>
				{
					title = dialog.Text;
					dialog.DialogResult = DialogResult.Cancel;
				});
			}
			Assert.Equal("Purchase Orders", title);
		}

		// Vehicle form › Transfer › Inbox › an approved order taken onto a purchase invoice (its expense no longer an
		// estimate) opened and saved again: the form says the order is attached to a vehicle expense (it looked the
		// expense up under a source type of its own, which the rules never write, and found none).
		[Fact]
		public void InvoicedOrderSavedAgainSaysItIsAttachedToAnExpense()
		{
			ApplicationUserContext userContext = LogInAdministrator("InvoicedOrder");
			BFAccounting accounting = new BFAccounting(userContext);
			DOAccPurchaseOrder order = SavedVehicleOrder(userContext, out DOCompany supplier);
			DOAccPurchaseInvoice invoice = accounting.CreatePurchaseInvoice(supplier);
			invoice.InvoiceItems.Add(accounting.CreatePurchaseInvoiceItems(invoice, accounting.SearchPurchaseOrders(supplier.ContactId)));
			accounting.SavePurchaseInvoice(null, invoice);

			var shown = new List<string>();
			using (var form = new PurchaseOrderForm(userContext, accounting.SelectPurchaseOrder(order.Id, true)))
			using (Answer(DialogResult.OK, shown))
			{
				form.Show();
				form.Save();
			}
			Assert.Contains(shown, text => text.Contains(Welvorio.Utilities.Common.Constants.CommonConstants.commMessageErrPurchaseOrderAttachedToVecExp));
		}

		// Purchase invoice › a line's amount changed once its stock vehicle is sold and locked (lockdown when sold):
		// the vehicle's expense keeps its amount (the change was dropped only when every value differed).
		[Fact]
		public void InvoiceLineChangedOnALockedVehicleLeavesItsExpense()
		{
			ApplicationUserContext userContext = LogInAdministrator("LockedExpense");
			var accounting = new BFAccounting(userContext);
			var environment = new BFEnvironment(userContext);
			DOVehicle vehicle = VehicleFormFaultsTests.StockVehicle(userContext);
			var supplier = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Supplier, Name = "Supplier " + Guid.NewGuid().ToString("N"), Active = true };
			Database().Save(null, supplier);
			DOAccPurchaseInvoice invoice = accounting.CreatePurchaseInvoice(supplier);
			DOAccPurchaseInvoiceItem line = accounting.CreatePurchaseInvoiceItem(invoice, null);
			line.VehicleId = vehicle.VehicleId;
			line.UnitAmount = 100m;
			invoice.InvoiceItems.Add(line);
			accounting.SavePurchaseInvoice(null, invoice);
			string code = ((int)SystemSettings.VehicleLockdownCondition).ToString();
			try
			{
				DOConfigContainer config = environment.SelectConfigContainer(true);
				var original = (DOConfigContainer)config.Copy();
				config.VehicleLockdownCondition = VehicleLockdownCondition.Sold;
				environment.SaveConfigContainer(original, config, false);
				environment.ReloadConfigContainer();
				vehicle.VehicleStatusId = environment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Sold).LookupInternalId;
				Database().Save(null, vehicle);
				line.UnitAmount = 150m;
				accounting.SavePurchaseInvoice(null, invoice);
				Assert.Equal(100m, new BFVehicle(userContext).SelectVehicleExpense(DataObjectType.PurchaseInvoiceItem, line.Id).ExpenseAmount);
			}
			finally
			{
				foreach (DOLookupExternal setting in environment.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.SystemSettings).Cast<DOLookupExternal>().Where(s => s.Code == code).ToList())
					environment.DeleteLookupExternal(setting);
				environment.ReloadConfigContainer();
			}
		}

		// A product family for payment insurance, added from the family list, gets a product through
		// the edit step's add button and the payment insurance dialog, and the step's forward button
		// saves it: the product reads back with the family's reference and the dialog's values.
		[Fact]
		public void ProductFamilyWizardSavesTheFamilyWithTheProductItsDialogAdds()
		{
			DAEnvironment database = Database();
			string reference = "Family wizard " + Guid.NewGuid().ToString("N");
			var userContext = new ApplicationUserContext("key", ConnectionString);

			using (var wizard = new WizardProductFamily(userContext, VehicleClass.PassengerVehicle, ProductClass.PaymentInsurance))
			{
				wizard.Show();
				ListAction list = AllControls(wizard).OfType<ListAction>().Single();
				AllControls(list).OfType<Button>().Single(button => button.Name == "btnAdd").PerformClick();

				// The dialog is modal: it is filled in and accepted from the message loop it runs.
				var timer = new Timer { Interval = 200 };
				timer.Tick += (sender, e) =>
				{
					Form dialog = Application.OpenForms.OfType<EditProductFamilyPaymentInsuranceDialog>().FirstOrDefault();
					if (dialog != null)
					{
						timer.Stop();
						AllControls(dialog).OfType<AppTextBox>().Single(box => box.Name == "textBoxProductVariant").Value = "Cover 24";
						AllControls(dialog).OfType<AppDecimalBox>().Single(box => box.Name == "appDecimalBoxSaleAmount").Value = 7m;
						((Button)dialog.AcceptButton).PerformClick();
					}
				};
				timer.Start();
				AllControls(wizard).OfType<AppButton>().Single(button => button.Name == "_btnAdd").PerformClick();
				timer.Dispose();

				AllControls(wizard).OfType<AppTextBox>().Single(box => box.Name == "_reference").Value = reference;
				AllControls(wizard).OfType<Button>().Single(button => button.Name == "btnNext").PerformClick();
			}

			DOProduct saved = (DOProduct)database.SelectWhereSingleObject(typeof(DOProduct), "reference = {0}", reference);
			Assert.NotNull(saved);
			Assert.Equal(ProductClass.PaymentInsurance, saved.ProductClass);
			Assert.Equal("Cover 24", saved.ProductVariant);
			Assert.Equal(7m, saved.SaleAmount);
		}

	}
}
