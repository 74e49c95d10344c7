using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Opportunity;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Jobs that stopped on data a new database lacked: the extension rows, the internal
	/// lookup lists, the blobs the program writes empty and the enum members joined to the first
	/// commit's.
	/// </summary>
	public class SeedDataTests
	{
		private static System.Collections.Generic.IEnumerable<Control> AllControls(Control parent)
		{
			foreach (Control child in parent.Controls)
			{
				yield return child;
				foreach (Control grandChild in AllControls(child))
				{
					yield return grandChild;
				}
			}
		}

		private static DAEnvironment Database()
		{
			return new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
		}

		/// <summary>A system administrator of a dealership of the test's own, logged in; the seed's configuration.</summary>
		private static ApplicationUserContext LogIn()
		{
			var database = Database();
			string suffix = Guid.NewGuid().ToString("N");
			var dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Seed " + suffix, LegalReference = "Seed " + suffix, Active = true };
			dealership.ParentId = dealership.ContactId;
			database.Save(null, dealership);
			var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, ParentId = dealership.ContactId, Username = "seed" + suffix, Password = Hashing.ComputeHash("S3cret"), Name = "Seed", IsSysAdmin = true, Active = true };
			user.SecurityScopeIds = new[] { dealership.ContactId };
			database.Save(null, user);
			TestState.InvalidateCaches();
			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", SqlStandInTests.ConnectionString)).Login(user.Username, "S3cret", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var userContext = new ApplicationUserContext(session, UserInterface.ElbeLioDesktop);
			userContext.OwnerContact = new BFCompany(userContext).SelectContact(userContext.OwnerId);
			userContext.OwnerCompany = new BFCompany(userContext).SelectCompany(userContext.OwnerCompanyId);
			return userContext;
		}

		// The sale form's finance drop-down asks whether the DorsaFen extension is active (the seed's
		// row, active: the DorsaFen stand-in serves it), so its file submenu (contact, on behalf) is shown.
		[Fact]
		public void SaleFinanceDropDownOpensOnTheSeededDorsaFenExtension()
		{
			ApplicationUserContext userContext = LogIn();
			var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 33001, RecordType = SaleRecordType.Sale, CompanyId = userContext.OwnerCompanyId, SalesPersonId = userContext.OwnerId, SaleDate = DateTime.Today, Name = "Data sale" };
			Database().Save(null, sale);
			using (var home = new Home(userContext))
			{
				home.GetType().GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(CommandEventArgs) }, null)
					.Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandTradeOpen, sale.SaleId) });
				PassengerSaleForm form = Application.OpenForms.OfType<PassengerSaleForm>().Single();
				try
				{
					ToolStripDropDownButton finance = AllControls(form).OfType<ToolStrip>().SelectMany(strip => strip.Items.OfType<ToolStripDropDownButton>())
						.Single(button => button.Name == "Mfk tool tab fin central");
					Invoke(form, "mfOnFinCentralDropDownOpening", finance, EventArgs.Empty);
					Assert.True(finance.DropDownItems.Cast<ToolStripItem>().Single(item => item.Name == "Mfk accidental fin central file").Available);
				}
				finally
				{
					form.Close();
					form.Dispose();
				}
			}
		}

		// The DorsaFen tab reads whether the finance extension is enabled (active: the DorsaFen
		// stand-in's) as Home's OpenTab binds it.
		[Fact]
		public async Task DorsaFenTabBindsOnTheSeededFinanceExtension()
		{
			using (var tab = new TabDorsaFen())
			{
				tab.Initialize(LogIn());
				await tab.BindAsync(null);
				Assert.True(new BFInterface(LogIn()).SelectExtensionSpec(ExtenSpecKey.FinCentralEnabled).Active);
			}
		}

		// Home's finance command opens the quick finance form on a new finance application for a new
		// contact, with the user's dealership; its OK submits the application (PrimeFinance, the DorsaFen
		// extension's other name) to DorsaFen, the stand-in, which keeps it: it offers the application's withdraw reasons.
		[Fact]
		public void QuickFinanceFormSubmitsTheApplicationToDorsaFen()
		{
			ApplicationUserContext userContext = LogIn();
			DorsaFenQuickForm quick = null;
			Form message = null;
			int ticks = 0;
			var timer = new Timer { Interval = 150 };
			timer.Tick += (sender, e) =>
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault();
				if (++ticks > 200 || (quick != null && top != null && !(top is Home) && top != quick))
				{
					// The message that follows the submission (or a hang): closed.
					if (top != null && !(top is Home))
						(message = top).Close();
					return;
				}
				DorsaFenQuickForm form = Application.OpenForms.OfType<DorsaFenQuickForm>().FirstOrDefault();
				if (quick != null || form == null || !form.Visible || top != form)
					return;
				quick = form;
				AllControls(form).OfType<AppTextBox>().Single(box => box.Name == "App first name").Value = "Quinn";
				AllControls(form).OfType<AppTextBox>().Single(box => box.Name == "App name").Value = "Quick " + Guid.NewGuid().ToString("N");
				// Clicked after this tick, so the timer ticks on in the message's modal loop.
				form.BeginInvoke((Action)(() => ((Button)form.AcceptButton).PerformClick()));
			};
			using (var home = new Home(userContext))
			{
				timer.Start();
				home.GetType().GetMethod("InvokeCommand", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(object), typeof(CommandEventArgs) }, null)
					.Invoke(home, new object[] { home, new CommandEventArgs(Welvorio.RichClient.MC3Desktop.Constants.CommandFinance) });
				timer.Stop();
			}
			Assert.True(ticks <= 200);
			var sale = (DOSale)quick.CurrentDataObject;
			Assert.NotEqual(Guid.Empty, sale.ExternalSystemId);
			Assert.Equal(ExtenSpecKey.DorsaFen, sale.ExternalSystemProviderType);
			// The message that follows shows the application's link, DorsaFen's address for it.
			Assert.Contains("http://127.0.0.1:10112/app/applications/" + sale.ExternalSystemId, AllControls(message).OfType<TextBox>().Single().Text);
			Assert.Equal(userContext.OwnerCompanyId, sale.CompanyId);
			Assert.NotEmpty(new BFDealbuilder(userContext).GetWithdrawReasons(sale, ExtenSpecKey.DorsaFen));
		}

		// A finance application is withdrawn as the sale form does it: the withdraw dialog lists
		// DorsaFen's reasons for the application, one is picked and the rules withdraw it there (the
		// sale's save that unlinks it then meets the licence check); DorsaFen then offers no reasons.
		[Fact]
		public void FinanceApplicationIsWithdrawnWithAReasonFromDorsaFen()
		{
			ApplicationUserContext userContext = LogIn();
			var dealbuilder = new BFDealbuilder(userContext);
			DOContact contact = new BFCompany(userContext).CreateContact(ContactType.Private);
			contact.FirstName = "Wendy";
			contact.Name = "Withdraw " + Guid.NewGuid().ToString("N");
			DOSale sale = new BFTrade(userContext).CreateSale(SaleRecordType.FinanceApp, contact, null);
			dealbuilder.SubmitToFinanceProvider(sale, ExtenSpecKey.DorsaFen, false);
			Guid applicationId = sale.ExternalSystemId;
			using (var dialog = new Welvorio.RichClient.MC3Controls.Dialog.FinanceWithdrawDialog(userContext, sale))
			{
				dialog.Show();
				ComboBox reasons = AllControls(dialog).OfType<ComboBox>().Single();
				reasons.SelectedItem = reasons.Items.Cast<object>().Single(item => item.ToString() == "Customer chose another lender");
				((Button)dialog.AcceptButton).PerformClick();
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				var refused = Assert.Throws<GarveRo.Core.Common.Exceptions.ValidationException>(() => dealbuilder.WithdrawFinanceApplication(sale, ExtenSpecKey.DorsaFen, dialog.Reason, dialog.ReasonOther));
				Assert.Contains("licence", refused.Message);
				dialog.Close();
			}
			sale.ExternalSystemId = applicationId;
			Assert.Empty(dealbuilder.GetWithdrawReasons(sale, ExtenSpecKey.DorsaFen));
		}
		// With no reasons to pick (the combo is left empty), the withdraw dialog's OK with details
		// typed gives no reason, as the sale form reads it after OK.
		[Fact]
		public void FinanceWithdrawDialogWithNoReasonsGivesNoReason()
		{
			ApplicationUserContext userContext = LogIn();
			using (var dialog = new Welvorio.RichClient.MC3Controls.Dialog.FinanceWithdrawDialog(userContext, null))
			{
				dialog.Show();
				dialog.ReasonOther = "Customer paid cash";
				((Button)dialog.AcceptButton).PerformClick();
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
				Assert.Null(dialog.Reason);
				dialog.Close();
			}
		}
		// The seed's Euro, activated and set to update in the currency wizard, takes its rate from the converter, which is
		// asked by the currencies' Reference codes (the row had none: its edit step read "Rate from  to NZD", its rate came
		// back empty, and the list's Code column was blank).
		[Fact]
		public void SeededEuroSetToUpdateTakesItsRateFromTheConverter()
		{
			var environment = new BFEnvironment(new ApplicationUserContext("key", SqlStandInTests.ConnectionString));
			DOCurrency euro = environment.SelectCurrenciesAdmin().Cast<DOCurrency>().Single(c => c.CurrencyId == new Guid("5eed0000-0000-4000-8000-000000261003"));
			bool active = euro.Active, update = euro.AutoUpdate;
			try
			{
				euro.Active = euro.AutoUpdate = true;
				environment.SaveCurrency(null, euro);

				Assert.Equal(0.541176m, environment.RetrieveExchangeRates().Cast<DOCurrency>().Single(c => c.CurrencyId == euro.CurrencyId).ExchangeRate);
			}
			finally
			{
				euro.Active = active;
				euro.AutoUpdate = update;
				environment.SaveCurrency(null, euro);
			}
		}

		// The user wizard's rights step lists the rights (the SecurityRights list, one row per right).
		[Fact]
		public void UserRightsStepListsTheRights()
		{
			ApplicationUserContext userContext = LogIn();
			using (var view = new Welvorio.RichClient.MC3Controls.View.Administration.UserRights())
			{
				view.Initialize(userContext);
				view.Bind(new BFCompany(userContext).SelectContact(userContext.OwnerId));
				TreeView tree = AllControls(view).OfType<TreeView>().Single();
				Assert.Contains(tree.Nodes.Cast<TreeNode>(), node => node.Text == SecurityRight.Admin.ToString());
			}
		}

		// The reminder dialog's Snooze For… offers the task reminder periods (TaskReminder is the
		// first commit's TaskReminderPeriod).
		[Fact]
		public void ReminderDialogOffersSnoozePeriods()
		{
			ApplicationUserContext userContext = LogIn();
			using (var dialog = new Welvorio.RichClient.MC3Desktop.Tools.ReminderDialog(userContext, (DOContact)new BFCompany(userContext).SelectContact(userContext.OwnerId)))
			{
				AppComboBox snooze = Field<AppComboBox>(dialog, "_comboBoxSnoozeFor");
				Assert.Contains(Enumerable.Range(0, snooze.CountItems()).Select(i => snooze.GetItem(i)).OfType<DOLookupInternal>(), item => item.Member == (int)TaskReminderPeriod.Minutes5);
			}
		}

		// An e-mail activity opened as Home opens it: its customer menu's Existing fills the new
		// opportunity from the view, its origin from the opportunity origins list, then opens the
		// customer search (closed here).
		[Fact]
		public void EmailActivityTakesTheOriginWhenItsCustomerIsPicked()
		{
			ApplicationUserContext userContext = LogIn();
			DOOpportunityActivity activity = new BFTrade(userContext).CreateOpportunityActivity(OpportunityActivityType.OutgoingEmail, null, null);
			using (var form = new OpportunityOutgoingEmailForm(userContext, activity))
			{
				form.Show();
				var basics = AllControls(form).OfType<Welvorio.RichClient.MC3Controls.View.Opportunity.ActivityBasics>().Single();
				var closeSearch = new Timer { Interval = 100 };
				closeSearch.Tick += (sender, e) =>
				{
					Form search = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.Modal);
					if (search != null)
					{
						closeSearch.Stop();
						search.BeginInvoke((Action)search.Close);
					}
				};
				closeSearch.Start();
				try
				{
					Invoke(basics, "mnuCustExisting_Click", basics, EventArgs.Empty);
				}
				finally
				{
					closeSearch.Stop();
				}
				Assert.NotNull(Field<DOOpportunity>(basics, "_DOOpportunity").OpportOrigin);
				form.Close();
			}
		}

		// Manage Vehicle Assignments' fuel type and transmission views offer the program's fuel and
		// transmission types (EZFuelType, L2020 are VehicleFuelType, VehicleTransmissionType).
		[Fact]
		public void FuelAndTransmissionTypeViewsOfferTheTypes()
		{
			ApplicationUserContext userContext = LogIn();
			var environment = new BFEnvironment(userContext);
			using (var fuel = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleFuelType())
			using (var transmission = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleTransmission())
			{
				fuel.Initialize(userContext);
				fuel.Bind(environment.CreateLookupExternal(VehicleClass.Car, LookupExternalCollection.VehicleFuelType));
				transmission.Initialize(userContext);
				transmission.Bind(environment.CreateLookupExternal(VehicleClass.Car, LookupExternalCollection.VehicleTransmission));
				Assert.True(Field<AppComboBox>(fuel, "appComboBox1").CountItems() > 0);
				Assert.True(Field<AppComboBox>(transmission, "comboBoxTransmissionTypeCode").CountItems() > 0);
			}
		}
		// The body style editor's Type offers the body styles whose member the rules read back from
		// the saved Code (VehicleType is VehicleBodyStyle): a Sedan body style reopens as Sedan.
		[Fact]
		public void BodyStyleViewOffersTheBodyStyleTypes()
		{
			ApplicationUserContext userContext = LogIn();
			DOLookupExternal bodyStyle = new BFEnvironment(userContext).CreateLookupExternal(VehicleClass.Car, LookupExternalCollection.VehicleBodyStyle);
			bodyStyle.Code = ((int)VehicleBodyStyle.Sedan).ToString();
			using (var view = new Welvorio.RichClient.MC3Controls.View.Administration.VehicleBodyStyle())
			{
				view.Initialize(userContext);
				view.Bind(bodyStyle);
				Assert.Equal((int)VehicleBodyStyle.Sedan, (Field<AppComboBox>(view, "type").SelectedValue as DOLookupInternal)?.Member);
			}
		}
		// The user's own profile (Home's user label) saved with a changed phone number: the seeded
		// dealer's row, whose logo the seed writes empty as the program does (a NULL one failed the update).
		[Fact]
		public void ProfileOkSavesAChangedPhoneNumberOfTheSeededDealer()
		{
			ApplicationUserContext userContext = LogIn();
			var company = new BFCompany(userContext);
			DOContact dealer = company.SelectContact(new Guid("5eed0000-0000-4000-8000-000000000011"));
			string phone = "09 " + new Random().Next(1000000, 9999999);
			using (var form = new Welvorio.RichClient.MC3Desktop.Administration.User.UserFormHome(userContext, dealer))
			{
				form.Show();
				AllControls(form).OfType<AppTextBox>().Single(box => box.Name == "txtPhone").Value = phone;
				form.Save();
				form.Close();
			}
			TestState.InvalidateCaches();
			Assert.Equal(phone, new BFCompany(userContext).SelectContact(dealer.Id).Phone);
		}

		// Add Report's save (a report of no function) leaves the seeded report specs active.
		[Fact]
		public void AddReportSavesAReportAndTheSeededSpecsStayActive()
		{
			ApplicationUserContext userContext = LogIn();
			var environment = new BFEnvironment(userContext);
			DOReportSpec report = environment.CreateReport(ReportSpecType.Normal);
			report.Name = "Data report " + Guid.NewGuid().ToString("N");
			report.Active = true;
			environment.SaveReportSpec(null, report);
			TestState.InvalidateCaches();
			environment = new BFEnvironment(userContext);
			Assert.NotNull(environment.SelectReportSpec(report.Id));
			Assert.True(environment.SelectReportSpec(Welvorio.Utilities.Common.Constants.ExternalConstants.ReportSpecId_PlainTextTemplate).Active);
		}

		// The vehicle form's Buy-at-gate agreement shows its purchase costs including GST (the
		// Inclusive tax status, which FMSTGST10 names).
		[Fact]
		public void BuyAtGateAgreementOpensWithItsPurchaseCosts()
		{
			ApplicationUserContext userContext = LogIn();
			var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, CompanyId = userContext.OwnerCompanyId, StockNo = 3300000 + new Random().Next(100000), Active = true };
			new BFVehicle(userContext).SaveVehicle(null, vehicle);
			using (var dialog = new Welvorio.RichClient.MC3Controls.Dialog.BuyAtGateDialog(userContext, new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true)))
			{
				dialog.Show();
				Assert.Contains("[GST:", Field<AppLabel>(dialog, "lblVendor").Caption);
				dialog.Close();
			}
		}

		// The sale's Products tab lists a product added to the sale (a product of no class, General).
		[Fact]
		public void SaleProductsTabListsAProductAddedToTheSale()
		{
			ApplicationUserContext userContext = LogIn();
			var trade = new BFTrade(userContext);
			DOProduct product = trade.CreateProduct(ProductClass.None, ProductSubClass.None);
			product.Name = "Data product " + Guid.NewGuid().ToString("N");
			product.Active = true;
			trade.SaveProduct(null, product);
			var sale = new DOSale { SaleId = Guid.NewGuid(), SaleNo = 33002, RecordType = SaleRecordType.Sale, CompanyId = userContext.OwnerCompanyId, SalesPersonId = userContext.OwnerId, SaleDate = DateTime.Today, Name = "Data products" };
			Database().Save(null, sale);
			var saleProduct = new DOSaleProduct { SaleProductId = Guid.NewGuid(), SaleId = sale.SaleId, ProductId = product.ProductId, ProductClass = product.ProductClass, Name = product.Name, Active = true };
			Database().Save(null, saleProduct);
			TestState.InvalidateCaches();
			using (var view = new Welvorio.RichClient.MC3Controls.View.Sale.PassengerSaleProducts())
			{
				view.Initialize(userContext);
				view.Bind(trade.SelectSale(sale.SaleId, true));
				Assert.Contains(saleProduct.Id, Field<Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer>(view, "appViewContainerProducts").GetIds());
			}
		}

		// A role made in the role editor (Manage Contact Assignments › user roles) is offered by the
		// roles dialog that Home opens for a user without roles.
		[Fact]
		public void RolesDialogOffersARoleMadeInTheRoleEditor()
		{
			ApplicationUserContext userContext = LogIn();
			var environment = new BFEnvironment(userContext);
			DOLookupExternal role = environment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.UserRole);
			role.Name = "Data role " + Guid.NewGuid().ToString("N");
			role.Active = true;
			environment.SaveLookupExternal(null, role);
			TestState.InvalidateCaches();
			using (var dialog = new Welvorio.RichClient.MC3Controls.Dialog.UserRolesDialog(userContext, userContext.OwnerContact))
			{
				dialog.Show();
				var roles = Field<Welvorio.RichClient.MC3Controls.View.Administration.UserRoles>(dialog, "userRoles");
				Assert.Contains(role.Id, Field<AppCheckedListBox>(roles, "mileGroup").Items.Cast<DOBase>().Select(item => item.Id));
				dialog.Close();
			}
		}

		// The rules refuse a transmission whose code names no type (Unknown is None, what such a
		// code parses to).
		[Fact]
		public void TransmissionOfNoTypeIsRefused()
		{
			var environment = new BFEnvironment(LogIn());
			DOLookupExternal transmission = environment.CreateLookupExternal(VehicleClass.Car, LookupExternalCollection.VehicleTransmission);
			transmission.Name = "Data transmission " + Guid.NewGuid().ToString("N");
			Assert.Throws<GarveRo.Core.Common.Exceptions.ValidationException>(() => environment.SaveLookupExternal(null, transmission));
		}

		// A sale's line of no product (the sale form's New, the quote and finance forms' free lines, the rules'
		// extra amounts) is made on the seeded none product (empty id; none was read), in the base currency.
		[Fact]
		public void SaleProductOfNoProductIsMadeOnTheNoneProduct()
		{
			ApplicationUserContext userContext = LogIn();
			var trade = new BFTrade(userContext);
			DOSaleProduct line = trade.CreateSaleProduct(trade.CreateSale(SaleRecordType.Invoice), Guid.Empty);
			Assert.Equal(Guid.Empty, line.ProductId);
			Assert.Equal(new BFEnvironment(userContext).SelectConfigGeneral().BaseCurrencyId, line.PurCurrencyId);
		}

		/// <summary>
		/// The purchased vehicles import's Create New Vehicles makes a Seed Motors vehicle of a supplier's hold
		/// (a processor other than the purchased vehicles one: its purchase type Unknown, a seeded lookup row).
		/// </summary>
		[Fact]
		public void PurchasedVehiclesImportCreatesTheVehicleOfASupplierHold()
		{
			var userContext = new ApplicationUserContext("key", SqlStandInTests.ConnectionString);
			DOExtenSpec supplier = new BFInterface(userContext).SelectExtensionSpecs(false).Cast<DOExtenSpec>().First(spec => spec.Name == "VX");
			string reference = "Hold" + Guid.NewGuid().ToString("N");
			new BFVehicle(userContext).SaveVehicleImpHold(null, new DOVehicleImpHold { VehicleImpHoldId = Guid.NewGuid(), ExtenSpecId = supplier.Id, ImportStatus = VehicleImpHoldStatus.New, Reference = reference, Active = true });
			DOBaseCollection imports = new BFVehicle(userContext).SearchVehicleImpHolds(string.Empty, false).GetItems<DOVehicleImpHold>(hold => hold.Reference == reference);
			using (var view = new Welvorio.RichClient.MC3Controls.View.Tools.ImportPurchasedVehicles())
			{
				view.Initialize(userContext);
				var vehicles = (DOBaseCollection)typeof(Welvorio.RichClient.MC3Controls.View.Tools.ImportPurchasedVehicles).GetMethod("CreateVehiclesFromImports", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(view, new object[] { imports, new BFCompany(userContext).SelectCompany(new Guid("5eed0000-0000-4000-8000-000000000010")), null, VehicleClass.Used });
				Assert.Equal(VehiclePurchaseType.Unknown, (VehiclePurchaseType)((DOVehicle)vehicles[0]).PurchaseType.Member);
			}
		}
	}
}
