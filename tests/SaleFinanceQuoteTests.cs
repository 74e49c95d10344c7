using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;
using Xunit;
using Timer = System.Windows.Forms.Timer;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The sale form's finance company and finance application, the quote's vehicle menu and
	/// the Contacts tab's row menu for an inactive contact, as a user reaches them.
	/// </summary>
	public class SaleFinanceQuoteTests
	{
		private static IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in AllControls(child))
					yield return grandChild;
			}
		}

		// The sale as the Sales tab opens it, on its Payments tab.
		private static PassengerSaleForm OpenSalePayments(Home home, Guid saleId)
		{
			home.GetType().GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(CommandEventArgs) }, null)
				.Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandTradeOpen, saleId) });
			PassengerSaleForm form = Application.OpenForms.OfType<PassengerSaleForm>().Single();
			Field<TabControl>(form, "tabMain").SelectedTab = Field<TabPage>(form, "tpgPayments");
			return form;
		}

		// Payments: a finance company made through the company list's Add New (no finance extension),
		// then Finance Company Defaults, answered Yes: the company and its terms are taken off the sale.
		[Fact]
		public void FinanceCompanyDefaultsTakesOffANewFinanceCompany()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			string name = "Financier " + Guid.NewGuid().ToString("N");
			using (var home = new Home(userContext))
			{
				PassengerSaleForm form = OpenSalePayments(home, saleId);
				var shown = new List<string>();
				var company = new Timer { Interval = 100 };
				company.Tick += (sender, e) =>
				{
					CompanyForm made = Application.OpenForms.OfType<CompanyForm>().FirstOrDefault(open => open.Visible);
					if (made == null)
						return;
					company.Stop();
					AllControls(made).OfType<AppTextBox>().Single(box => box.Name == "companyNameTextBox").Value = name;
					AllControls(made).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
				};
				try
				{
					PassengerQuotePayments finance = AllControls(form).OfType<PassengerQuotePayments>().Single();
					var sale = (DOSale)form.CurrentDataObject;
					company.Start();
					Timer answer = Answer(DialogResult.Yes, shown);
					finance.GetType().GetMethod("cmbCompany_AddNewSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(finance, new object[] { finance, EventArgs.Empty });
					Guid financier = sale.SaleFinance.FinCompanyId;
					sale.SaleFinance.FinTermRate = 9.5m;
					finance.Bind(sale);
					Field<Button>(finance, "btnLoadFinanceCompanyDefaults").PerformClick();
					answer.Stop();

					Assert.Equal(name, new BFCompany(userContext).SelectContactBase(financier, true).Name);
					Assert.Equal(new[] { "Apply the defaults of " + name + " to the sale?", "Remove the finance company from the sale?" }, shown);
					Assert.Equal(Guid.Empty, sale.SaleFinance.FinCompanyId);
					Assert.Equal(0m, sale.SaleFinance.FinTermRate);
				}
				finally
				{
					company.Stop();
					form.Close();
					form.Dispose();
				}
			}
		}

		// The rules take a financier's terms off only when it is the sale's finance company.
		[Fact]
		public void RemoveSaleFinanceKeepsTheTermsOfAnotherCompanysSale()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var trade = new BFTrade(userContext);
			DOSale sale = trade.SelectSale(saleId, true);
			sale.SaleFinance.FinCompanyId = Guid.NewGuid();
			sale.SaleFinance.FinTermRate = 9.5m;

			trade.RemoveSaleFinance(sale, new DOContactExtFin { ContactId = Guid.NewGuid() });

			Assert.Equal(9.5m, sale.SaleFinance.FinTermRate);
		}

		// Payments: Finance Application reaches the sale form's finance application, which asks for the
		// finance amount first.
		[Fact]
		public void FinanceApplicationAsksForTheFinanceAmount()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			using (var home = new Home(userContext))
			{
				PassengerSaleForm form = OpenSalePayments(home, saleId);
				var shown = new List<string>();
				try
				{
					PassengerQuotePayments finance = AllControls(form).OfType<PassengerQuotePayments>().Single();
					Timer answer = Answer(DialogResult.OK, shown);
					Field<Button>(finance, "btnCreateFinanceApplication").PerformClick();
					answer.Stop();

					Assert.Equal(new[] { "Enter the amount to finance first." }, shown);
				}
				finally
				{
					form.Close();
					form.Dispose();
				}
			}
		}

		// A vehicle's Activities › Add activity › Finance application: the form's product extras button
		// (New) keeps the height it is laid out in (a lower button shows no caption under Mono).
		[Fact]
		public void FinanceApplicationFormKeepsItsButtonsHeight()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, null, vehicle);
			using (var form = new PassengerFinanceAppForm(userContext, sale))
			{
				form.Show();
				Assert.Equal(22, AllControls(form).OfType<AppButton>().Single(button => button.Name == "_btnNew").Height);
			}
		}

		// A vehicle's Activities › Add activity › Finance application, by a user holding the quote report's right but not the
		// finance application report's: the bottom Report button, which previews the finance application report, is off as the
		// toolbar's Report is (the button read the quote report's right).
		[Fact]
		public void FinanceApplicationReportButtonNeedsTheFinanceApplicationReportRight()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var database = SaleTabsTests.Database();
			var user = (DOContact)database.SelectById(typeof(DOContact), userContext.OwnerId);
			var before = (DOContact)user.Copy();
			user.IsSysAdmin = false;
			user.SecurityRightIds = new[] { ExternalConstants.ReportSpecId_OpportunityQuote };
			database.Save(before, user);
			InvalidateCaches();
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, customer, vehicle);
			using (var form = new PassengerFinanceAppForm(userContext, sale))
			{
				form.Show();
				Assert.False(AllControls(form).OfType<AppButton>().Single(button => button.Caption == "Report").Enabled);
			}
		}

		// A finance application's Refresh Finance reads the sale again; the finance calculator it then opens works on the sale
		// read (the form kept the old sale for its finance menu, its submission and the calculator).
		[Fact]
		public void FinanceApplicationRefreshFinanceCalculatesTheSaleReadAgain()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOBase calculated = null;
			using (var form = new PassengerFinanceAppForm(userContext, new BFTrade(userContext).SelectSale(saleId, true)))
			{
				form.Show();
				Invoke(form, "FormCommandInvoked", form, new CommandEventArgs("CommandRefreshFinance"));
				WhileOpen<Welvorio.RichClient.MC3Desktop.Tools.FinanceCalculatorForm>(() => Invoke(form, "FormCommandInvoked", form, new CommandEventArgs("CommandFinanceCalculator")), calculator =>
				{
					calculated = ((DOOpportunityActivityFinanceCalc)calculator.CurrentDataObject).SourceEntity;
					calculator.Close();
				});

				Assert.Same(form.CurrentDataObject, calculated);
			}
		}

		// The finance application's vehicles view: Add Vehicle, the vehicle picked in the picker.
		private static PassengerQuoteVehicles AddVehicle(PassengerFinanceAppForm form, DOVehicle vehicle)
		{
			var vehicles = AllControls(form).OfType<PassengerQuoteVehicles>().Single();
			Timer pick = SaleCustomerPaymentTests.Pick<VehicleSearchDialog>(vehicle.VIN, rows => { });
			Field<AppButton>(vehicles, "abtnPassengerQuoteVehicleMenu").PerformClick();
			pick.Stop();
			return vehicles;
		}

		// A vehicle's Activities › Add activity › Finance application: the vehicles view's Add picks a stock vehicle, and
		// the product extras' New and the customer list's Find Customer open their searches (the form compared names of
		// its own, which none of the views raises).
		[Fact]
		public void FinanceApplicationViewsCommandsReachTheForm()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, customer, null);
			var opened = new List<string>();
			using (var form = new PassengerFinanceAppForm(userContext, sale))
			{
				form.Show();
				sale = (DOSale)form.CurrentDataObject;
				AddVehicle(form, vehicle);
				WhileOpen<ProductSearchDialog>(Field<AppButton>(AllControls(form).OfType<PassengerQuoteProductExtras>().Single(), "_btnNew").PerformClick, search =>
				{
					opened.Add("products");
					search.Close();
				});
				var customers = Field<ViewContainer>(AllControls(form).OfType<PassengerQuoteBasics>().Single(), "ppltStandard");
				WhileOpen<ContactSearchDialog>(() => Invoke(customers, "OnMenuItemSelected", new Guid[0], ViewCommands.SaleCustomerFind), search =>
				{
					opened.Add("contacts");
					search.Close();
				});
				form.Close();
			}

			Assert.True(sale.SaleVehiclesContains(vehicle.VehicleId));
			Assert.Equal(new[] { "products", "contacts" }, opened);
		}

		// The finance application's Find Customer finds a person as the Contacts tab makes them (ContactType.Private;
		// it searched the finance application's own customers only).
		[Fact]
		public void FinanceApplicationFindCustomerFindsAContactsTabPerson()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, null, null);
			using (var form = new PassengerFinanceAppForm(userContext, sale))
			{
				form.Show();
				sale = (DOSale)form.CurrentDataObject;
				WhileOpen<ContactSearchDialog>(() => Invoke(form, "AddExistingSaleCustomers", sale), search => SearchAndPick(search, customer.FirstName, customer.ContactId));
				form.Close();
			}

			Assert.True(sale.SaleCustomersContains(customer.ContactId));
		}

		// A vehicle's Activities › Add activity › Finance application: Add Vehicle's stock vehicle is listed under the
		// vehicle the finance application was made for (it was added as a line of its own type, which the view never lists).
		[Fact]
		public void FinanceApplicationAddVehicleListsThePickedVehicle()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			SaleCustomerPaymentTests.Sale(out Guid otherSaleId, out DOContact otherCustomer, out DOVehicle first);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, null, first);
			using (var form = new PassengerFinanceAppForm(userContext, sale))
			{
				form.Show();
				PassengerQuoteVehicles vehicles = AddVehicle(form, vehicle);
				Guid[] listed = AllControls(vehicles).OfType<PassengerSaleAdminVehicleSale>().Select(row => row.SaleVehicle.VehicleId).ToArray();
				form.Close();

				Assert.Equal(new[] { first.VehicleId, vehicle.VehicleId }.OrderBy(id => id), listed.OrderBy(id => id));
			}
		}

		// The finance application's vehicles: a click on the added vehicle's row, then the vehicle menu's Remove Vehicle
		// answered Yes takes that vehicle off (no row counted as selected: a row held the focus nowhere, as its boxes are
		// disabled, and lost it to the menu's button).
		[Fact]
		public void FinanceApplicationRemoveVehicleRemovesTheClickedRow()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			SaleCustomerPaymentTests.Sale(out Guid otherSaleId, out DOContact otherCustomer, out DOVehicle first);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, null, first);
			var shown = new List<string>();
			using (var form = new PassengerFinanceAppForm(userContext, sale))
			{
				form.Show();
				sale = (DOSale)form.CurrentDataObject;
				PassengerQuoteVehicles vehicles = AddVehicle(form, vehicle);
				PassengerSaleAdminVehicleSale row = AllControls(vehicles).OfType<PassengerSaleAdminVehicleSale>().Single(added => added.SaleVehicle.VehicleId == vehicle.VehicleId);
				Invoke(Field<AppLabel>(row, "lblVehicle"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
				Timer answer = Answer(DialogResult.Yes, shown);
				Field<ToolStripMenuItem>(vehicles, "tsmiRemovePassengerSaleVehicle").PerformClick();
				answer.Stop();
				Guid[] listed = AllControls(vehicles).OfType<PassengerSaleAdminVehicleSale>().Select(left => left.SaleVehicle.VehicleId).ToArray();
				form.Close();

				Assert.Equal(new[] { "Remove the selected item?" }, shown);
				Assert.Equal(new[] { first.VehicleId }, listed);
				Assert.False(sale.SaleVehiclesContains(vehicle.VehicleId));
			}
		}

		// The customer view's referral list: <Add New...>, the new method named name.
		private static void AddNewReferral(Form form, string name)
		{
			PassengerQuoteBasics basics = AllControls(form).OfType<PassengerQuoteBasics>().Single();
			WhileOpen<EditLookupExternalDialog>(() => Invoke(basics, "cboReferralMethod_AddNewSelected", basics, EventArgs.Empty), dialog =>
			{
				AllControls(dialog).OfType<AppTextBox>().First(text => text.Name == "Name").Value = name;
				Invoke(dialog, "OnFormAccept");
			});
		}

		// A vehicle's Activities › Add activity › Finance application: the referral list's <Add New...> names a method that
		// becomes the finance application's (the form compared a name of its own, which the customer view never raises).
		[Fact]
		public void FinanceApplicationReferralAddNewGivesItTheNewMethod()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, null, vehicle);
			string name = "finance referral " + Guid.NewGuid().ToString("N");
			using (var form = new PassengerFinanceAppForm(userContext, sale))
			{
				form.Show();
				sale = (DOSale)form.CurrentDataObject;
				AddNewReferral(form, name);
				form.Close();
			}

			Assert.Equal(name, new BFEnvironment(userContext).SelectLookupExternal(sale.ReferralMethodId).Name);
		}

		// The finance view's company list: Add New, a company named name, then Finance Company Defaults; every question
		// answered Yes and kept in shown. Returns the finance company the sale had in between.
		private static Guid AddNewAndRemoveFinanceCompany(Form form, DOSale sale, string name, List<string> shown)
		{
			PassengerQuotePayments finance = AllControls(form).OfType<PassengerQuotePayments>().Single();
			Timer answer = Answer(DialogResult.Yes, shown);
			WhileOpen<CompanyForm>(() => Invoke(finance, "cmbCompany_AddNewSelected", finance, EventArgs.Empty), made =>
			{
				AllControls(made).OfType<AppTextBox>().Single(box => box.Name == "companyNameTextBox").Value = name;
				AllControls(made).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
			});
			Guid financier = sale.SaleFinance.FinCompanyId;
			Field<Button>(finance, "btnLoadFinanceCompanyDefaults").PerformClick();
			answer.Stop();
			return financier;
		}

		// A finance application (as a vehicle's Activities › Add activity › Finance application makes it) open on its
		// second tab, the finance and insurance views.
		private static PassengerFinanceAppForm OpenFinanceDetails(ApplicationUserContext userContext, DOSale sale)
		{
			var form = new PassengerFinanceAppForm(userContext, sale);
			form.Show();
			Field<TabControl>(form, "tabControl").SelectedTab = Field<TabPage>(form, "tabDetails");
			return form;
		}

		// Finance application, second tab: the finance company list's Add New makes a company that the finance application
		// offers as its finance company; Finance Company Defaults, answered Yes, takes it off (the form compared names of
		// its own, which the finance view never raises).
		[Fact]
		public void FinanceApplicationFinanceCompanyAddNewAndRemove()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, customer, vehicle);
			string name = "finance financier " + Guid.NewGuid().ToString("N");
			var shown = new List<string>();
			using (PassengerFinanceAppForm form = OpenFinanceDetails(userContext, sale))
			{
				sale = (DOSale)form.CurrentDataObject;
				Guid financier = AddNewAndRemoveFinanceCompany(form, sale, name, shown);
				form.Close();

				Assert.Equal(name, new BFCompany(userContext).SelectContactBase(financier, true).Name);
				Assert.Equal(new[] { name + " is already linked to this sale. Link it again?", "Remove the company from this sale?" }, shown);
				Assert.Equal(Guid.Empty, sale.SaleFinance.FinCompanyId);
			}
		}

		// Finance application, second tab: the payment protection insurance's and the equity insurance's Edit open the
		// product search and add the product picked there, and their Clear, answered Yes, takes it off again (the form
		// compared names of its own, which the insurance view never raises).
		[Fact]
		public void FinanceApplicationInsuranceEditAddsAndClearRemoves()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var trade = new BFTrade(userContext);
			Func<ProductClass, DOProduct> product = productClass =>
			{
				DOProduct made = trade.CreateProduct(productClass, ProductSubClass.None);
				made.Name = "Cover";
				made.Reference = "finance cover " + Guid.NewGuid().ToString("N");
				trade.SaveProduct(null, made);
				return made;
			};
			DOProduct payment = product(ProductClass.Insurance);
			DOProduct equity = product(ProductClass.Protection);
			DOSale sale = trade.CreateSale(SaleRecordType.FinanceApp, customer, vehicle);
			var shown = new List<string>();
			using (PassengerFinanceAppForm form = OpenFinanceDetails(userContext, sale))
			{
				sale = (DOSale)form.CurrentDataObject;
				var insurance = AllControls(form).OfType<PassengerQuoteProductInsurance>().Single();
				Func<Guid[]> products = () => sale.SaleProducts.Cast<DOSaleProduct>().Select(saleProduct => saleProduct.ProductId).ToArray();
				WhileOpen<ProductSearchDialog>(Field<ToolStripMenuItem>(insurance, "mnuPaymentInsuranceEditX").PerformClick, search => SearchAndPick(search, payment.Reference, payment.ProductId));
				WhileOpen<ProductSearchDialog>(Field<ToolStripMenuItem>(insurance, "mnuEquityInsuranceEditX").PerformClick, search => SearchAndPick(search, equity.Reference, equity.ProductId));
				Guid[] added = products();
				Timer answer = Answer(DialogResult.Yes, shown);
				Field<ToolStripMenuItem>(insurance, "mnuPaymentInsuranceClearX").PerformClick();
				Field<ToolStripMenuItem>(insurance, "mnuEquityInsuranceClearX").PerformClick();
				answer.Stop();
				form.Close();

				Assert.Contains(payment.ProductId, added);
				Assert.Contains(equity.ProductId, added);
				Assert.Equal(2, shown.Count);
				Assert.DoesNotContain(payment.ProductId, products());
				Assert.DoesNotContain(equity.ProductId, products());
			}
		}

		// A finance application with a customer and a vehicle, open on its second tab, a payment protection insurance of
		// 7.00 picked through the payment protection insurance's Edit... (nothing paid).
		private static PassengerFinanceAppForm OpenWithPaymentInsurance()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var trade = new BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.PaymentInsurance, ProductSubClass.None);
			product.Name = "PPI";
			product.Reference = "finance ppi " + Guid.NewGuid().ToString("N");
			product.SaleAmount = 7m;
			trade.SaveProduct(null, product);
			PassengerFinanceAppForm form = OpenFinanceDetails(userContext, trade.CreateSale(SaleRecordType.FinanceApp, customer, vehicle));
			var insurance = AllControls(form).OfType<PassengerQuoteProductInsurance>().Single();
			WhileOpen<ProductSearchDialog>(Field<ToolStripMenuItem>(insurance, "mnuPaymentInsuranceEditX").PerformClick, search => SearchAndPick(search, product.Reference, product.ProductId));
			return form;
		}

		// Finance application, second tab: the payment protection insurance's Edit..., a product picked, shows its price in the
		// summary's Payment insurance line at once (the form took the insurance view's recalculation, which the sale form takes,
		// under no name: the line stayed 0.00).
		[Fact]
		public void FinanceApplicationPaymentInsuranceEditShowsItsPriceInTheSummary()
		{
			using (PassengerFinanceAppForm form = OpenWithPaymentInsurance())
			{
				string line = SummaryLine(form, "Payment insurance");
				form.Close();

				Assert.Equal("7.00", line);
			}
		}

		// Finance application, a payment protection insurance added and nothing paid, Save (answered No): the prompt tells of
		// the amount the customer owes without saying the customer overpaid (the text said so for any unallocated amount).
		[Fact]
		public void FinanceApplicationSaveWithAnAmountOwedDoesNotSayOverpaid()
		{
			var shown = new List<string>();
			using (PassengerFinanceAppForm form = OpenWithPaymentInsurance())
			{
				decimal owed = ((DOSale)form.CurrentDataObject).SummaryBalanceUnallocated;
				Timer answer = Answer(DialogResult.No, shown);
				Assert.ThrowsAny<Exception>(() => form.Save());
				answer.Stop();
				form.Close();

				Assert.Equal(7m, owed);
				Assert.StartsWith("The sale has NZD 7.00 unallocated. ", shown.Single());
				Assert.DoesNotContain("overpaid", shown.Single());
			}
		}

		// A finance application submitted to DorsaFen (the rules' submission marks the sale's provider DorsaFen) with DorsaFen's
		// status, its Finance application menu open.
		private static PassengerFinanceAppForm OpenFinanceMenu(DorsaFenApplicationStatusType status, out ToolStripDropDownButton finance)
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, customer, vehicle);
			sale.ExternalSystemProviderType = ExtenSpecKey.DorsaFen;
			sale.ExternalSystemStatus = new DOLookupExternal { Code = ((int)status).ToString() };
			var form = new PassengerFinanceAppForm(userContext, sale);
			form.Show();
			finance = Field<ToolStrip>(form, "mainTool").Items.OfType<ToolStripDropDownButton>().Single();
			finance.ShowDropDown();
			return form;
		}

		// A finance application submitted to DorsaFen (the rules' submission marks the sale's provider DorsaFen) and not yet
		// decided: its Finance application menu offers the withdrawal (the form looked for the provider under a key of its
		// own, DvlaFinanceApplicationUI, which no submission sets, and handed that key to the rules, which send to DorsaFen only),
		// under a caption that says so (it read "Withdrawn").
		[Fact]
		public void FinanceApplicationSubmittedToDorsaFenOffersItsWithdrawal()
		{
			using (PassengerFinanceAppForm form = OpenFinanceMenu(DorsaFenApplicationStatusType.New, out ToolStripDropDownButton finance))
			{
				ToolStripItem withdraw = finance.DropDownItems["CommandDorsaFenWithdrawn"];
				bool offered = withdraw.Available;
				finance.HideDropDown();
				form.Close();

				Assert.True(offered);
				Assert.Equal("Withdraw finance application", withdraw.Text);
			}
		}

		// A finance application that DorsaFen declined or that was withdrawn: its Finance application menu's entry that takes
		// the application off the sale (the rules' DisconnectSaleFinAppProvider) says so, and so does its question (the
		// entry read "Approved" and asked "Withdraw the finance application?").
		[Fact]
		public void FinanceApplicationWithdrawnOffersToDisconnectIt()
		{
			var shown = new List<string>();
			using (PassengerFinanceAppForm form = OpenFinanceMenu(DorsaFenApplicationStatusType.Withdrawn, out ToolStripDropDownButton finance))
			{
				ToolStripItem disconnect = finance.DropDownItems["CommandDorsaFenApproved"];
				string caption = disconnect.Text;
				Timer answer = Answer(DialogResult.No, shown);
				disconnect.PerformClick();
				answer.Stop();
				finance.HideDropDown();
				form.Close();

				Assert.Equal("Disconnect finance application", caption);
				Assert.Equal(new[] { "Disconnect the finance application from this sale?" }, shown);
			}
		}

		// A new finance application's Edit sale asks for the finance application to be saved first, without speaking of a
		// submission for finance (its branch, shared with a submission command that no entry raises, titled and worded its
		// message for the submission: "Submit finance", "Save the sale before submitting it for finance.").
		[Fact]
		public void FinanceApplicationEditSaleAsksToSaveItFirst()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, customer, vehicle);
			var shown = new List<string>();
			using (var form = new PassengerFinanceAppForm(userContext, sale))
			using (var answer = new Timer { Interval = 100 })
			{
				answer.Tick += (sender, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm" && open.Visible);
					if (box == null)
						return;
					shown.Add(box.Text);
					shown.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
					box.DialogResult = DialogResult.OK;
				};
				form.Show();
				answer.Start();
				Field<ToolStrip>(form, "mainTool").Items["CommandEditSale"].PerformClick();
				answer.Stop();
				form.Close();

				Assert.Equal(new[] { "Finance application", "Save the finance application first." }, shown);
			}
		}

		// The finance application's report button (bottom left, 80 wide as the quote's Report) shows its whole caption (it read
		// "Report preview", whose second word fell off the button).
		[Fact]
		public void FinanceApplicationReportButtonShowsItsCaption()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			using (var form = new PassengerFinanceAppForm(userContext, new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, customer, vehicle)))
			{
				form.Show();
				AppButton report = Field<Panel>(form, "pnlBottom").Controls.OfType<AppButton>().Single(button => button.Location == new System.Drawing.Point(12, 4));

				Assert.True(TextRenderer.MeasureText(report.Caption, report.Font).Width <= report.Width, report.Caption);
				form.Close();
			}
		}

		// A sale's Payments tab, Payment Protection Insurance: Edit... lists a payment insurance product and its OK shows it in
		// the payment row; Clear, answered Yes, takes it off (the sale form added the PaymentInsurance class while the insurance
		// view read Insurance, a class of its own: the row stayed empty).
		[Fact]
		public void SalePaymentInsuranceEditShowsThePickedProductAndClearRemovesIt()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var trade = new BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.PaymentInsurance, ProductSubClass.None);
			product.Name = "PPI";
			product.Reference = "sale cover " + Guid.NewGuid().ToString("N");
			trade.SaveProduct(null, product);
			var shown = new List<string>();
			using (var home = new Home(userContext))
			{
				PassengerSaleForm form = OpenSalePayments(home, saleId);
				try
				{
					var sale = (DOSale)form.CurrentDataObject;
					sale.SaleCustomers.Add(trade.CreateSaleCustomer(sale, customer.ContactId));
					var insurance = AllControls(form).OfType<PassengerQuoteProductInsurance>().Single();
					WhileOpen<ProductSearchDialog>(Field<ToolStripMenuItem>(insurance, "mnuPaymentInsuranceEditX").PerformClick, search => SearchAndPick(search, product.Reference, product.ProductId));
					string row = Field<AppLabel>(insurance, "lblPaymentInsuranceName").Caption;
					Timer answer = Answer(DialogResult.Yes, shown);
					Field<ToolStripMenuItem>(insurance, "mnuPaymentInsuranceClearX").PerformClick();
					answer.Stop();

					Assert.Equal(product.Reference, row);
					Assert.Single(shown);
					Assert.DoesNotContain(sale.SaleProducts.Cast<DOSaleProduct>(), saleProduct => saleProduct.ProductId == product.ProductId);
				}
				finally
				{
					form.Close();
					form.Dispose();
				}
			}
		}

		// The finance view's Initial Payment, 1000 typed: the summary's Unallocated line changes to the sale's balance.
		private static void AssertPaymentChangesUnallocated(Form form, DOSale sale)
		{
			Func<string> unallocated = () => SummaryLine(form, "Unallocated");
			string before = unallocated();
			Field<AppDecimalBox>(AllControls(form).OfType<PassengerQuotePayments>().Single(), "ndcPayment1Amount").Value = 1000m;

			Assert.NotEqual(before, unallocated());
			Assert.Equal(sale.SummaryBalanceUnallocated.ToString("N2"), unallocated());
		}

		// Finance application, second tab: a payment typed in the finance view changes the summary's Unallocated line (the
		// form recalculated under a name of its own, which the finance view never raises).
		[Fact]
		public void FinanceApplicationPaymentChangesTheSummary()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, customer, vehicle);
			using (PassengerFinanceAppForm form = OpenFinanceDetails(userContext, sale))
			{
				sale = (DOSale)form.CurrentDataObject;
				AssertPaymentChangesUnallocated(form, sale);
				form.Close();
			}
		}

		// A vehicle's Activities › Add activity › Finance application: the summary's Taxes list, changed, gives the summary its
		// tax mode (the summary mode's command reached no branch of the form).
		[Fact]
		public void FinanceApplicationTaxesChangeTheSummary()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, customer, vehicle);
			using (PassengerFinanceAppForm form = OpenFinanceDetails(userContext, sale))
			{
				PassengerSaleSummaryMode mode = AllControls(form).OfType<PassengerSaleSummaryMode>().Single();
				AppComboBox taxes = Field<AppComboBox>(mode, "cboSummaryMode");
				taxes.SelectedIndex = taxes.SelectedIndex == 0 ? 1 : 0;

				Assert.Equal(mode.SelectedTaxStatusEnum, AllControls(form).OfType<PassengerSaleSummary>().Single().SelectedTaxStatusEnum);
				form.Close();
			}
		}
		// A contact's Deliver proposal: the quote's vehicle menu item Add Vehicle opens the vehicle picker.
		[Fact]
		public void QuoteVehicleMenuAddVehicleOpensThePicker()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			bool pickerOpened = false;
			var timer = new Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				VehicleSearchDialog picker = Application.OpenForms.OfType<VehicleSearchDialog>().FirstOrDefault(open => open.Visible);
				if (picker == null)
					return;
				pickerOpened = true;
				picker.Close();
			};
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				timer.Start();
				Field<ToolStripMenuItem>(AllControls(quote).OfType<PassengerQuoteVehicles>().Single(), "tsmiAddPassengerSaleVehicle").PerformClick();
				timer.Stop();
				quote.Close();
			}

			Assert.True(pickerOpened);
		}

		// A contact's Deliver proposal: the vehicles' Add Vehicle offers the dealership's unsold stock vehicle, and OK adds
		// it to the quote (the inventory search asked for sold vehicles, the trade one for stock).
		[Fact]
		public void QuoteAddVehicleOffersUnsoldStock()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				sale = (DOSale)quote.CurrentDataObject;
				Timer pick = SaleCustomerPaymentTests.Pick<VehicleSearchDialog>(vehicle.VIN, rows => { });
				Field<ToolStripMenuItem>(AllControls(quote).OfType<PassengerQuoteVehicles>().Single(), "tsmiAddPassengerSaleVehicle").PerformClick();
				pick.Stop();
				quote.Close();
			}

			Assert.True(sale.SaleVehiclesContains(vehicle.VehicleId));
		}

		// A contact's Deliver proposal: Basics' Communications keeps the height it is laid out in (a lower button
		// shows no caption under Mono).
		[Fact]
		public void QuoteKeepsItsCommunicationsButtonHeight()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				Assert.Equal(22, Field<AppButton>(AllControls(quote).OfType<PassengerQuoteBasics>().Single(), "btnSend").Height);
			}
		}

		// A contact's Deliver proposal: the referral list's <Add New...> names a method that becomes the quote's.
		[Fact]
		public void QuoteReferralAddNewGivesTheQuoteTheNewMethod()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			string name = "quote referral " + Guid.NewGuid().ToString("N");
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				AddNewReferral(quote, name);

				Assert.Equal(name, new BFEnvironment(userContext).SelectLookupExternal(sale.ReferralMethodId).Name);
			}
		}

		// A contact's Deliver proposal, Products: the finance company list's Add New makes a company that
		// the quote offers as its finance company; Finance Company Defaults, answered Yes, takes it off.
		[Fact]
		public void QuoteFinanceCompanyAddNewAndRemove()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			string name = "quote financier " + Guid.NewGuid().ToString("N");
			var shown = new List<string>();
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				Field<TabControl>(quote, "tabMain").SelectedTab = Field<TabPage>(quote, "tabPageProducts");
				Guid financier = AddNewAndRemoveFinanceCompany(quote, sale, name, shown);
				quote.Close();

				Assert.Equal(name, new BFCompany(userContext).SelectContactBase(financier, true).Name);
				Assert.Equal(new[] { "Select " + name + " as the finance company?", "Remove the finance company?" }, shown);
				Assert.Equal(Guid.Empty, sale.SaleFinance.FinCompanyId);
			}
		}

		// A contact's Deliver proposal, Payments: the equity insurance's Edit opens the product search, as the payment
		// insurance's does, and the product picked there joins the quote (the form took the Edit, raised without a
		// vehicle, for a vehicle's protection Add and read a vehicle it had none of: a NullReferenceException).
		[Fact]
		public void QuoteEquityInsuranceEditAddsThePickedProduct()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var trade = new BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.General, ProductSubClass.None);
			product.Name = "Cover";
			product.Reference = "quote cover " + Guid.NewGuid().ToString("N");
			trade.SaveProduct(null, product);
			DOSale sale = trade.CreateSale(SaleRecordType.Quote, customer, null);
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				var insurance = AllControls(quote).OfType<PassengerQuoteProductInsurance>().Single();
				WhileOpen<ProductSearchDialog>(Field<ToolStripMenuItem>(insurance, "mnuEquityInsuranceEditX").PerformClick, search => SearchAndPick(search, product.Reference, product.ProductId));
				quote.Close();

				Assert.Contains(sale.SaleProducts.Cast<DOSaleProduct>(), saleProduct => saleProduct.ProductId == product.ProductId);
			}
		}

		// A contact's Deliver proposal, Payments: the payment protection insurance's Edit..., a product picked, shows its price in
		// the summary's Payment insurance line at once (the form took the insurance view's recalculation, which the sale form
		// takes, under no name: the line stayed 0.00).
		[Fact]
		public void QuotePaymentInsuranceEditShowsItsPriceInTheSummary()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var trade = new BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.PaymentInsurance, ProductSubClass.None);
			product.Name = "PPI";
			product.Reference = "quote ppi " + Guid.NewGuid().ToString("N");
			product.SaleAmount = 7m;
			trade.SaveProduct(null, product);
			DOSale sale = trade.CreateSale(SaleRecordType.Quote, customer, null);
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				var insurance = AllControls(quote).OfType<PassengerQuoteProductInsurance>().Single();
				WhileOpen<ProductSearchDialog>(Field<ToolStripMenuItem>(insurance, "mnuPaymentInsuranceEditX").PerformClick, search => SearchAndPick(search, product.Reference, product.ProductId));
				string line = SummaryLine(quote, "Payment insurance");
				quote.Close();

				Assert.Equal("7.00", line);
			}
		}

		// A contact's Deliver proposal, Basics: Find Customer lists a person as the Contacts tab makes one (ContactType.Person)
		// and OK adds them as a second customer (the search asked for ContactType.Customer only and listed nobody).
		[Fact]
		public void QuoteFindCustomerAddsAContactsTabPerson()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			var person = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.Person, ParentId = customer.ParentId, FirstName = "Ben" + Guid.NewGuid().ToString("N"), Name = "Tamati", Active = true };
			SaleTabsTests.Database().Save(null, person);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				PassengerQuoteBasics basics = AllControls(quote).OfType<PassengerQuoteBasics>().Single();
				WhileOpen<ContactSearchDialog>(() => Invoke(quote, "tabPreFIBasics_CommandInvoked", basics, new CommandEventArgs(ViewCommands.SaleCustomerFind)), search => SearchAndPick(search, person.FirstName, person.ContactId));
				quote.Close();

				Assert.True(sale.SaleCustomersContains(customer.ContactId));
				Assert.True(sale.SaleCustomersContains(person.ContactId));
			}
		}

		// A contact's Deliver proposal, Basics: the Passenger Product Extras' New adds a product, which the list shows, and
		// Edit edits the highlighted one (the form took the extras' commands under names of its own that nothing raised).
		[Fact]
		public void QuoteExtrasNewAddsAProductAndEditEditsIt()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				PassengerQuoteProductExtras extras = AllControls(quote).OfType<PassengerQuoteProductExtras>().Single();
				Action<string, decimal> price = (button, amount) => WhileOpen<Welvorio.RichClient.MC3Desktop.Sale.PassengerSaleProduct>(Field<AppButton>(extras, button).PerformClick, dialog =>
				{
					var view = Field<Control>(dialog, "vwPassengerSaleProduct");
					Field<AppTextBox>(view, "txtDescription").Value = "Tow bar";
					Field<AppCurrencyTaxBox>(view, "cteSalePrice").Value = amount;
					Field<Button>(dialog, "btnOK").PerformClick();
				});
				price("_btnNew", 500m);
				DOSaleProduct added = sale.SaleProducts.Cast<DOSaleProduct>().Single(product => product.Description == "Tow bar");
				ViewContainer list = Field<ViewContainer>(extras, "_passengerProductExtrasViewContainer");
				Assert.Equal(new[] { added.Id }, list.GetIds());
				list.SetHighlightedItem(added.Id);
				price("_btnEdit", 650m);
				quote.Close();

				Assert.Equal("Tow bar", added.Description);
				Assert.Equal(650m, added.SaleAmount);
			}
		}

		// The quote's extras and customer lists' and the sale's product list's right-click menus open before a sale
		// is bound (each read the bound sale's finance link).
		[Fact]
		public void SaleListMenusOpenBeforeASaleIsBound()
		{
			foreach (var (view, list) in new (AppViewBase, string)[] { (new PassengerQuoteProductExtras(), "_passengerProductExtrasViewContainer"), (new PassengerQuoteBasics(), "ppltStandard"), (new PassengerSaleProducts(), "appViewContainerProducts") })
			{
				view.Initialize(new ApplicationUserContext("key", SqlStandInTests.ConnectionString));
				Invoke(Field<ViewContainer>(view, list), "OnDataGridMenuCreated", new Guid[0], new ContextMenuStrip());
				view.Dispose();
			}
		}

		// The amount the summary of a quote or finance application shows on the line of a caption.
		private static string SummaryLine(Form form, string caption)
		{
			string[] lines = AllControls(AllControls(form).OfType<PassengerSaleSummary>().Single()).Select(label => label.Text).ToArray();
			return lines[Array.IndexOf(lines, caption) + 1];
		}

		// A contact's Deliver proposal, Products: a payment typed in the finance view changes the summary's Unallocated line.
		[Fact]
		public void QuotePaymentChangesTheSummary()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				AssertPaymentChangesUnallocated(quote, sale);
				quote.Close();
			}
		}

		// A contact's Deliver proposal: the summary's Taxes choice (Including tax) reckons the summary's Products line again.
		[Fact]
		public void QuoteTaxesChoiceRecalculatesTheSummary()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				WhileOpen<Welvorio.RichClient.MC3Desktop.Sale.PassengerSaleProduct>(Field<AppButton>(AllControls(quote).OfType<PassengerQuoteProductExtras>().Single(), "_btnNew").PerformClick, dialog =>
				{
					Field<AppCurrencyTaxBox>(Field<Control>(dialog, "vwPassengerSaleProduct"), "cteSalePrice").Value = 500m;
					Field<Button>(dialog, "btnOK").PerformClick();
				});
				// its tax, as the dialog reckons it on leaving the box by use (the box set here reckons none)
				sale.SaleProducts.Cast<DOSaleProduct>().Single().SaleTaxAmount = 75m;
				string excluding = SummaryLine(quote, "Products");
				var environment = new BFEnvironment(userContext);
				DOTaxStatus including = environment.SelectTaxStatusCollection(environment.SelectConfigGeneral().BaseTaxStatusId, TaxStatusEnum.Exclusive, TaxStatusEnum.Inclusive).Cast<DOTaxStatus>().First(status => status.TaxStatusEnum == TaxStatusEnum.Inclusive);
				Field<AppComboBox>(AllControls(quote).OfType<PassengerSaleSummaryMode>().Single(), "cboSummaryMode").SelectedGuid = including.Id;
				string after = SummaryLine(quote, "Products");
				quote.Close();

				Assert.Equal("500.00", excluding);
				Assert.Equal("575.00", after);
			}
		}

		// A contact's Deliver proposal: a vehicle template's item on the vehicles' Apply Price menu opens the vehicle
		// form on a vehicle made from the template (the form took the item's command under a prefix of its own).
		[Fact]
		public void QuoteVehicleTemplateItemOpensTheVehicleForm()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOVehicle templateVehicle = new DOVehicle { VehicleId = Guid.NewGuid(), RecordType = VehicleRecordType.Template, VehicleClass = VehicleClass.PassengerVehicle, Active = true };
			new Welvorio.Package.Core.DataAccess.DAEnvironment(new GarveRo.Core.Common.Session.UserSessionContextBase("key", SqlStandInTests.ConnectionString, GarveRo.Core.Common.Session.UserInterface.Unknown), new GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql.MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null).Save(null, templateVehicle);
			var vehicles = new BFVehicle(userContext);
			DOVehicleTemplate template = vehicles.CreateVehicleTemplate();
			template.Name = "Quote template " + templateVehicle.VehicleId.ToString("N");
			template.Active = true;
			template.VehicleId = templateVehicle.VehicleId;
			template.Vehicle = vehicles.SelectVehicle(templateVehicle.VehicleId, true);
			vehicles.SaveVehicleTemplate(null, template);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			// Seed Motors, a dealership with its extension row, as the program's quote has (the vehicle's adverts need it)
			sale.CompanyId = new Guid("5eed0000-0000-4000-8000-000000000010");
			bool formOpened = false;
			try
			{
				using (var quote = new PassengerQuoteForm(userContext, sale))
				{
					quote.Show();
					AppMenuItem item = Field<ContextMenuStrip>(AllControls(quote).OfType<PassengerQuoteVehicles>().Single(), "cmsPassengerSaleVehicles").Items.OfType<AppMenuItem>().Single(menu => menu.Command.EndsWith(template.VehicleTemplateId.ToString()));
					WhileOpen<Welvorio.RichClient.MC3Desktop.Vehicle.VehicleFormBase>(item.PerformClick, form =>
					{
						formOpened = true;
						form.Close();
					});
					quote.Close();
				}
			}
			finally
			{
				vehicles.DeleteVehicleTemplate(template);
			}

			Assert.True(formOpened);
		}

		// A contact's Deliver proposal: the toolbar's Report, Finance Application and Sale items and the bottom
		// button read captions, not their constants' names; Report opens the report viewer, and the two
		// transfers of the unsaved quote ask to save it first.
		[Fact]
		public void QuoteToolbarItemsReadCaptionsAndReachTheirBranches()
		{
			ApplicationUserContext userContext = SaleCustomerPaymentTests.Sale(out Guid saleId, out DOContact customer, out DOVehicle vehicle);
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.Quote, customer, null);
			var shown = new List<string>();
			using (var quote = new PassengerQuoteForm(userContext, sale))
			{
				quote.Show();
				ToolStrip tool = Field<ToolStrip>(quote, "mainTool");
				ToolStripItem[] items = new[] { Welvorio.RichClient.MC3Desktop.Constants.CommandQuoteReport, Welvorio.RichClient.MC3Desktop.Constants.CommandSaleFinanceApplicationQuickQuote, Welvorio.RichClient.MC3Desktop.Constants.CommandSaleOpen }.Select(name => tool.Items[name]).ToArray();
				Assert.All(items.Select(item => item.Text).Concat(Field<Panel>(quote, "pnlBottom").Controls.OfType<AppButton>().Select(button => button.Caption)), text => Assert.DoesNotContain("Command", text));

				items[0].PerformClick();
				var viewer = quote.OwnedForms.OfType<Welvorio.RichClient.MC3Controls.View.Report.ReportForm>().Single();
				viewer.Dispose();
				using (Timer answer = Answer(DialogResult.OK, shown))
				{
					items[1].PerformClick();
					items[2].PerformClick();
				}
			}

			Assert.Equal(new[] { Welvorio.RichClient.MC3Desktop.Constants.MessageCertegyDMSNeedsSaved, Welvorio.RichClient.MC3Desktop.Constants.MessageCertegyDMSNeedsSaved }, shown);
		}

		// Contacts tab: the row menu of an inactive contact offers Activate in Deactivate's place.
		[Fact]
		public void ContactsRowMenuReadsActivateForAnInactiveContact()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Activate");
			var companies = new BFCompany(userContext);
			DOContact contact = companies.CreateContact(ContactType.Private);
			contact.FirstName = "Ana";
			contact.Name = "Quote" + Guid.NewGuid().ToString("N");
			contact.Active = false;
			companies.SaveContactBase(null, contact);
			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var form = new Form())
				using (var tab = new TabContacts())
				{
					form.Controls.Add(tab);
					tab.Initialize(userContext);
					tab.Bind(null);
					Field<AppTextBox>(tab, "_txtSearch").Value = contact.Name;
					tab.GetType().GetMethod("btnSearch_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { null, EventArgs.Empty });
					var grid = Field<ViewContainer>(tab, "_viewContainer");
					PumpUntil(() => grid.HasItem(contact.Id), 60);
					grid.SetHighlightedItem(contact.Id);

					var menu = new ContextMenuStrip();
					tab.GetType().GetMethod("viewContainer_ContextMenuOpening", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tab, new object[] { menu, new[] { contact.Id }, contact.Id });

					Assert.Equal("Activate", menu.Items.OfType<AppMenuItem>().Single(item => item.Command == ViewCommands.ContactActivate).Text);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}
	}
}
