using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Faults found using the vehicle form's expenses, history lists and vehicle checks: a
	/// stock vehicle of a dealership of the test's own, whose user has the Dealerzone stand-in's login.
	/// </summary>
	public class VehicleChecksTests
	{
		private static ApplicationUserContext LogIn()
		{
			return TestState.LogInAdministrator("Checker");
		}

		private static DOVehicle StockVehicle(ApplicationUserContext userContext, string regNo)
		{
			var bfEnvironment = new BFEnvironment(userContext);
			var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, CompanyId = userContext.OwnerCompanyId, StockNo = 3400000 + new Random().Next(100000), RegNo = regNo, RetailPriceAmount = 15000m, Active = true };
			vehicle.VehicleStatusId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.OnYard).LookupInternalId;
			vehicle.PurchaseTypeId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType, (int)VehiclePurchaseType.Trade).LookupInternalId;
			new BFVehicle(userContext).SaveVehicle(null, vehicle);
			return new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
		}

		// The expense form's Add Payment dialog: its amount box shows above its one row of buttons
		// (the form was lower than its view, under a second set of base buttons), and OK writes the
		// amount and reference into the payment, which the vehicle's save stores.
		[Fact]
		public void ExpensePaymentEnteredInItsDialogIsSavedWithItsAmount()
		{
			ApplicationUserContext userContext = LogIn();
			var bfVehicle = new BFVehicle(userContext);
			DOVehicle vehicle = StockVehicle(userContext, "CHKPAY");
			DOVehicle original = (DOVehicle)vehicle.Copy();
			DOVehicleExp expense = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
			expense.ExpenseAmount = 480m;
			DOVehicleExpPayment payment = bfVehicle.CreateVehicleExpensePayment(expense);
			using (var dialog = new PassengerVehicleExpensePaymentDetailForm(userContext, payment))
			{
				dialog.Show();
				var view = dialog.Controls.OfType<PassengerVehicleExpensePaymentDetail>().Single();
				var amount = Field<AppDecimalBox>(view, "_paymentTotalAmountDecimalBox");
				Assert.True(dialog.RectangleToClient(amount.RectangleToScreen(amount.ClientRectangle)).Bottom <= view.Bottom);
				Assert.Single(dialog.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<AppButton>(), button => button.Caption == "OK");
				amount.Value = 480m;
				Field<AppTextBox>(view, "_referenceNumberTextBox").Value = "CHK-PAY-1";
				((Button)dialog.AcceptButton).PerformClick();
				Assert.Equal(DialogResult.OK, dialog.DialogResult);
			}
			expense.VehicleExpensePayments.Add(payment);
			vehicle.VehicleExpenses.Add(expense);
			bfVehicle.SaveVehicle(original, vehicle);

			DOVehicleExp saved = bfVehicle.SelectVehicleExpenses(bfVehicle.SelectVehicle(vehicle.VehicleId, false), true).Cast<DOVehicleExp>().Single(e => e.VehicleExpId == expense.VehicleExpId);
			DOVehicleExpPayment savedPayment = saved.VehicleExpensePayments.Cast<DOVehicleExpPayment>().Single();
			Assert.Equal(480m, savedPayment.PaymentAmount);
			Assert.Equal("CHK-PAY-1", savedPayment.Reference);
		}

		// The expense form's New Payment dialog is titled (its window read "Untitled", the window
		// manager's word for a form with no text).
		[Fact]
		public void ExpensePaymentDialogIsTitled()
		{
			ApplicationUserContext userContext = LogIn();
			var bfVehicle = new BFVehicle(userContext);
			DOVehicleExp expense = bfVehicle.CreateVehicleExpense(StockVehicle(userContext, "CHKTTL"), VehicleExpenseType.StandardExpense);
			using (var dialog = new PassengerVehicleExpensePaymentDetailForm(userContext, bfVehicle.CreateVehicleExpensePayment(expense)))
			{
				dialog.Show();
				Assert.Equal("Expense Payment", dialog.Text);
			}
		}

		// The vehicle form's price and status history tabs: a changed price is listed with its amount
		// and who changed it, and a status with its name (the lists' rows held none of the fields
		// their layouts show).
		[Fact]
		public void PriceAndStatusHistoryListTheChangedPriceAndTheStatus()
		{
			ApplicationUserContext userContext = LogIn();
			var bfVehicle = new BFVehicle(userContext);
			DOVehicle vehicle = StockVehicle(userContext, "CHKHIS");
			DOVehicle original = (DOVehicle)vehicle.Copy();
			vehicle.RetailPriceTaxStatusEnum = new BFEnvironment(userContext).SelectConfigGeneral().BaseTaxStatus.TaxStatusEnum;
			vehicle.RetailPriceAmount = 17250m;
			bfVehicle.SaveVehicle(original, vehicle);
			vehicle = bfVehicle.SelectVehicle(vehicle.VehicleId, true);

			using (var form = new Form())
			{
				var prices = new PassengerVehiclePrices();
				var statuses = new PassengerVehicleStatuses();
				form.Controls.Add(prices);
				form.Controls.Add(statuses);
				form.Show();
				prices.Initialize(userContext);
				statuses.Initialize(userContext);
				prices.Bind(vehicle);
				statuses.Bind(vehicle);
				ViewContainer priceList = Field<ViewContainer>(prices, "viewContainer");
				ViewContainer statusList = Field<ViewContainer>(statuses, "_viewContainer");
				Assert.NotEmpty(priceList.SearchObjects("17,250"));
				Assert.NotEmpty(priceList.SearchObjects("Checker"));
				string onYard = new BFEnvironment(userContext).SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.OnYard).Caption;
				Assert.NotEmpty(statusList.SearchObjects(onYard));
			}
		}
		// The vehicle form's Dealerzone check: the check dialog shows the vehicle the stand-in knows
		// and its prices; a basic check bought there is found again as the vehicle's check, and the
		// form's load (DownloadCheck) fills the vehicle from it.
		[Fact]
		public void HistoryCheckBoughtForTheVehicleFillsIt()
		{
			try
			{
				ApplicationUserContext userContext = LogIn();
				DOVehicle vehicle = StockVehicle(userContext, "DZC123");
				var bfDealerzone = new BFDealerzone(userContext);
				DOLookupExternal basic = bfDealerzone.GetVehicleCheckPricing().Cast<DOLookupExternal>().Single(price => price.Code == "Basic");
				bfDealerzone.GenerateVehicleCheckReport(basic, vehicle);
				string reportReference;
				using (var dialog = new DealerzoneVehicleCheckForm(userContext, vehicle, false, true, true))
				{
					dialog.Show();
					Assert.Contains("Mazda Axela", Field<AppLabel>(dialog, "lRego").Caption);
					reportReference = dialog.ReportReference;
				}
				Assert.False(string.IsNullOrEmpty(reportReference));
				bfDealerzone.DownloadCheck(reportReference, vehicle);
				Assert.Equal("JM0BL10F100123456", vehicle.VIN);
				Assert.Equal(2011, vehicle.ManuYear);
				Assert.Equal(1998, vehicle.EngineSize);
			}
			finally
			{
				TestState.ClearAmbientTransaction();
			}
		}

		// The check's "5 Speed Automatic", which names no transmission, gives the vehicle the
		// transmission of 5 gears (it looked for one of 4).
		[Fact]
		public void HistoryCheckGivesTheTransmissionOfItsGearCount()
		{
			ApplicationUserContext userContext = LogIn();
			var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			var fiveSpeed = new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Collection = LookupExternalCollection.VehicleTransmission, VehicleClass = VehicleClass.PassengerVehicle, Name = "Five speed", Reference = "5SP", Code = "0", CustomField1 = "5", Active = true };
			database.Save(null, fiveSpeed);
			TestState.InvalidateCaches();
			try
			{
				DOVehicle vehicle = StockVehicle(userContext, "DZC123");
				var bfDealerzone = new BFDealerzone(userContext);
				bfDealerzone.GenerateVehicleCheckReport(bfDealerzone.GetVehicleCheckPricing().Cast<DOLookupExternal>().Single(price => price.Code == "Basic"), vehicle);
				bfDealerzone.DownloadCheck(bfDealerzone.FindExistingCheck(vehicle).Reference, vehicle);
				Assert.Equal(fiveSpeed.Id, vehicle.TransmissionId);
			}
			finally
			{
				database.Delete(fiveSpeed);
				TestState.InvalidateCaches();
				TestState.ClearAmbientTransaction();
			}
		}

		// The check dialog's Update Check shows the vehicle's check in the report window, which loads
		// the downloaded document (it was flagged "text/html", so the window ran an empty spec: "Value
		// cannot be null. Parameter name: stream").
		[Fact]
		public void HistoryCheckShownInTheReportWindowWithNoMessage()
		{
			System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
			System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			var shown = new System.Collections.Generic.List<string>();
			Timer answer = null;
			try
			{
				ApplicationUserContext userContext = LogIn();
				DOVehicle vehicle = StockVehicle(userContext, "DZC123");
				var bfDealerzone = new BFDealerzone(userContext);
				bfDealerzone.GenerateVehicleCheckReport(bfDealerzone.GetVehicleCheckPricing().Cast<DOLookupExternal>().Single(price => price.Code == "Basic"), vehicle);
				using (var dialog = new DealerzoneVehicleCheckForm(userContext, vehicle, false, true, true))
				{
					dialog.Show();
					answer = Answer(DialogResult.OK, shown);
					Invoke(dialog, "bUpdateReport_Click", null, EventArgs.Empty);
					var viewer = Application.OpenForms.OfType<Welvorio.RichClient.MC3Controls.View.Report.ReportForm>().Single();
					var view = Field<GrapeCity.ActiveReports.Viewer.Win.Viewer>(Field<Welvorio.RichClient.MC3Controls.View.Report.ReportDocument>(viewer, "reportDocument"), "reportViewer");
					object blank = view.Document;
					PumpUntil(() => view.Document != blank || shown.Count > 0, 60);
					viewer.Dispose();
					Assert.Empty(shown);
					Assert.NotSame(blank, view.Document);
				}
			}
			finally
			{
				answer?.Dispose();
				System.Threading.SynchronizationContext.SetSynchronizationContext(context);
				TestState.ClearAmbientTransaction();
			}
		}

		// Purchase › Trade › Trade Acquisition: the dialog offers the stand-in's MR13C product for the
		// vehicle; lodged, the acquisition is found for the vehicle, and its reversal (the reversal
		// dialog's reasons) takes it back.
		[Fact]
		public void TraderAcquisitionIsLodgedAndReversed()
		{
			try
			{
				ApplicationUserContext userContext = LogIn();
				DOVehicle vehicle = StockVehicle(userContext, "DZT456");
				var bfDealerzone = new BFDealerzone(userContext);
				// The stand-in keeps its acquisitions for the run: one an earlier run left is reversed first.
				for (DOLookupExternal left = bfDealerzone.FindExistingTraderAcquisition(vehicle); left != null; left = bfDealerzone.FindExistingTraderAcquisition(vehicle))
					bfDealerzone.PerformTraderAcquisitionReversal(left.Reference, 10, string.Empty);
				DOLookupExternal product;
				using (var dialog = new DealerzoneTraderAcquisitionForm(userContext, vehicle, false, true, true))
				{
					dialog.Show();
					AppButton reverse = Field<AppButton>(dialog, "ReverseButton");
					Assert.True(reverse.Visible);
					product = (DOLookupExternal)reverse.Tag;
				}
				Assert.Contains("DZT456", bfDealerzone.GenerateVehicleCheckReport(product, vehicle).TemporaryFieldString1);
				DOLookupExternal acquisition = bfDealerzone.FindExistingTraderAcquisition(vehicle);
				Assert.NotNull(acquisition);
				int reason;
				using (var reversal = new DealerzoneTraderAcquisitionReversalForm(userContext, vehicle))
				{
					reversal.Show();
					reason = bfDealerzone.GetTraderAcquisitionReversalTypes().Cast<DOLookupInternal>().First().Member;
				}
				bfDealerzone.PerformTraderAcquisitionReversal(acquisition.Reference, reason, string.Empty);
				Assert.Null(bfDealerzone.FindExistingTraderAcquisition(vehicle));
			}
			finally
			{
				TestState.ClearAmbientTransaction();
			}
		}

		// Trade Acquisition refused by the rules (no user registered for MR13C, or a pending registration): the
		// form tells the refusals apart by the exception's exact message, to offer the sign-up page or show the
		// notice; the stand-in never refuses, so the exceptions are built as the rules raise them.
		[Fact]
		public void TraderAcquisitionRefusalsAreToldApart()
		{
			Type texts = typeof(DealerzoneTraderAcquisitionForm).Assembly.GetType("Welvorio.RichClient.MC3Desktop.Tools.StringResources");
			Func<string, object> text = name => texts.GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			Assert.Equal(new Welvorio.Utilities.Common.Exceptions.UserInterfaceException(Strings.ExceptionMr13cNoUserRegistered).Message, text("APIConnectionError"));
			Assert.Equal(new Welvorio.Utilities.Common.Exceptions.UserInterfaceException(Strings.ExceptionMr13cPendingRegistration).Message, text("APIBusinessError"));
		}

		// The MotorWeb extension's row, set up if the database has none.
		private static BFInterface MotorWeb(ApplicationUserContext userContext)
		{
			var bfInterface = new BFInterface(userContext);
			if (bfInterface.SelectExtensionSpec(ExtenSpecKey.EtlMotorWebOut) == null)
			{
				DOLookupInternal other = new BFEnvironment(userContext).SelectLookupInternal(LookupInternalCollection.ExtensionType, (int)ExtenSpecType.Other);
				bfInterface.SaveExtensionSpec(null, new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.EtlMotorWebOut, ExtenTypeId = other.LookupInternalId, Name = "MotorWeb", Active = true });
			}
			return bfInterface;
		}

		// The vehicle form's MotorWeb load: the MotorWeb stand-in's record of the registration fills the vehicle,
		// its year of first local registration that of its first registration, not of its paid-until date.
		[Fact]
		public void MotorWebLoadFillsTheVehicle()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext, "MWB123");
			MotorWeb(userContext).RunExtensionSpec(ExtenSpecKey.EtlMotorWebOut, ExtenServiceType.VehicleAutoEdition, vehicle);
			Assert.Equal("JTDBR32E520012345", vehicle.VIN);
			Assert.Equal(2017, vehicle.ManuYear);
			Assert.Equal(121030, vehicle.OdoReading);
			Assert.Equal(2017, vehicle.RegYearLocal);
		}

		// The vehicle form's MotorWeb load: the stand-in's transmission ("Automatic", in its
		// EstimatedDistanceInKm element) is matched to the transmission of that name.
		[Fact]
		public void MotorWebLoadSetsTheTransmissionOfItsRecord()
		{
			ApplicationUserContext userContext = LogIn();
			var database = new DAEnvironment(new UserSessionContextBase("key", SqlStandInTests.ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(SqlStandInTests.ConnectionString), null);
			var automatic = new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Collection = LookupExternalCollection.VehicleTransmission, VehicleClass = VehicleClass.PassengerVehicle, Name = "Automatic", Reference = "AUTO", Active = true };
			database.Save(null, automatic);
			TestState.InvalidateCaches();
			try
			{
				DOVehicle vehicle = StockVehicle(userContext, "MWB123");
				MotorWeb(userContext).RunExtensionSpec(ExtenSpecKey.EtlMotorWebOut, ExtenServiceType.VehicleAutoEdition, vehicle);
				Assert.Equal(automatic.Id, vehicle.TransmissionId);
			}
			finally
			{
				database.Delete(automatic);
				TestState.InvalidateCaches();
			}
		}

		// Purchase › Launch Costs after the MotorWeb load: the original owner the load makes the
		// vehicle cost's supplier, a person, is listed and shown as its vendor (the list held suppliers only).
		[Fact]
		public void LaunchCostsAfterTheMotorWebLoadShowTheOwnerAsVendor()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext, "MWB123");
			vehicle.PurchaseType = new BFEnvironment(userContext).SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType, (int)VehiclePurchaseType.Wholesale);
			vehicle.PurchaseTypeId = vehicle.PurchaseType.LookupInternalId;
			MotorWeb(userContext).RunExtensionSpec(ExtenSpecKey.EtlMotorWebOut, ExtenServiceType.VehicleAutoEdition, vehicle);
			Guid owner = vehicle.GetVehicleExpense(VehicleExpenseType.LocalVehicleCost).SupplierId;
			Assert.NotEqual(Guid.Empty, owner);
			using (var dialog = new PassengerVehiclePurchaseCostsLocalForm(userContext, vehicle))
				Assert.Equal(owner, Field<AppComboBox>(dialog.Controls.OfType<PassengerVehiclePurchaseCostsLocal>().Single(), "eboLocalVendor1").SelectedGuid);
		}

		// The items the MotorWeb load could not match (a make, body style… the database lacks) are listed by
		// the vehicle form in their words, not by their keys ("VehInfMotorWeb_ManufacturerNotLocated").
		[Fact]
		public void MotorWebLoadNamesTheItemsItCouldNotMatch()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext, "MWD456");
			var unmatched = MotorWeb(userContext).RunExtensionSpec(ExtenSpecKey.EtlMotorWebOut, ExtenServiceType.VehicleAutoEdition, vehicle).Cast<DOLookupExternal>().ToList();
			Assert.NotEmpty(unmatched);
			Assert.All(unmatched, item => Assert.StartsWith("Unable to locate ", item.Description));
		}

		// The vehicle form's MotorWeb load of a vehicle with no registration and no VIN is refused
		// with a message that says what to enter.
		[Fact]
		public void MotorWebWithNoRegistrationOrVinSaysWhatToEnter()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext, string.Empty);
			var refused = Assert.Throws<GarveRo.Core.Common.Exceptions.ValidationException>(() => MotorWeb(userContext).RunExtensionSpec(ExtenSpecKey.EtlMotorWebOut, ExtenServiceType.VehicleAutoEdition, vehicle));
			Assert.Equal("Enter the vehicle's registration number or VIN.", refused.Message);
		}

		// Trade Acquisition's Go with no registration typed: the look-up fails and says so (the
		// error was dropped without a message).
		[Fact]
		public void TraderAcquisitionLookUpOfNoRegistrationSaysItFailed()
		{
			var shown = new System.Collections.Generic.List<string>();
			Timer answer = null;
			try
			{
				ApplicationUserContext userContext = LogIn();
				DOVehicle vehicle = StockVehicle(userContext, "DZT456");
				using (var dialog = new DealerzoneTraderAcquisitionForm(userContext, vehicle, true, true, true))
				{
					dialog.Show();
					Field<AppTextBox>(dialog, "txtRegNo").Value = string.Empty;
					answer = Answer(DialogResult.OK, shown);
					Invoke(dialog, "BtnGo_OnClick", null, EventArgs.Empty);
					Assert.Single(shown);
				}
			}
			finally
			{
				answer?.Dispose();
				TestState.ClearAmbientTransaction();
			}
		}

		// The check dialog's swap to no registration: the swap fails and says so (the error was
		// dropped without a message).
		[Fact]
		public void VehicleCheckSwapToNoRegistrationSaysItFailed()
		{
			var shown = new System.Collections.Generic.List<string>();
			Timer answer = null;
			try
			{
				ApplicationUserContext userContext = LogIn();
				DOVehicle vehicle = StockVehicle(userContext, "DZC123");
				using (var dialog = new DealerzoneVehicleCheckForm(userContext, vehicle, true, true, true))
				{
					dialog.Show();
					Field<AppTextBox>(dialog, "tbRegNo").Value = string.Empty;
					answer = Answer(DialogResult.OK, shown);
					Invoke(dialog, "bSwap_Click", null, EventArgs.Empty);
					Assert.Single(shown);
				}
			}
			finally
			{
				answer?.Dispose();
				TestState.ClearAmbientTransaction();
			}
		}

		// The check dialog's price line, red for a vehicle whose check is over 30 days old, is no
		// longer red once swapped to a vehicle whose check is recent or missing (the red stayed).
		[Fact]
		public void VehicleCheckPriceLineIsNotRedAfterSwappingFromAnOldCheck()
		{
			var shown = new System.Collections.Generic.List<string>();
			Timer answer = null;
			try
			{
				ApplicationUserContext userContext = LogIn();
				DOVehicle vehicle = StockVehicle(userContext, "DZC123");
				using (var dialog = new DealerzoneVehicleCheckForm(userContext, vehicle, true, true, true))
				{
					dialog.Show();
					AppLabel price = Field<AppLabel>(dialog, "lPrice");
					// What the bind of a vehicle with an old check leaves.
					price.ForeColor = System.Drawing.Color.Red;
					Field<AppTextBox>(dialog, "tbRegNo").Value = "DZT456";
					answer = Answer(DialogResult.OK, shown);
					Invoke(dialog, "bSwap_Click", null, EventArgs.Empty);
					Assert.Empty(shown);
					Assert.Contains("Toyota Hilux", Field<AppLabel>(dialog, "lRego").Caption);
					Assert.NotEqual(System.Drawing.Color.Red, price.ForeColor);
				}
			}
			finally
			{
				answer?.Dispose();
				TestState.ClearAmbientTransaction();
			}
		}
	}
}
