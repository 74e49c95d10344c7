using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop.Administration.Currency;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Faults found in review: lookup collections that shared a stored value, the e-mail dialog that
	/// closed on an empty address, and wizard edit steps whose save could not be reached.
	/// </summary>
	public class ReviewFaultsTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		/// <summary>
		/// Saves and reads rows directly through the data-access layer with a plain session,
		/// without signing in through the business facades.
		/// </summary>
		private static DAEnvironment Database()
		{
			return new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
		}

		// Members declared as another member's name, on purpose the same stored value.
		private static readonly Dictionary<Type, string[]> Aliases = new Dictionary<Type, string[]>
		{
			{ typeof(LookupInternalCollection), new[] { "DesignerFieldReference", "CorrespondPref", "OpportunityOriginEnumeration", "PribeLiaListingType", "PribeLiaListingMode", "PribeLiaPackageTypes", "SaleFinTermPeriod", "PostMoneyOutAccount", "FinanceAdminFeePeriod", "TaskReminder", "OpportOrigin", "EZDriveType", "EZEngineType", "EZFuelType", "EZInteriorTrim", "EZSeatMaterial", "EZTyreCondition", "EZWheelComposition", "L2010", "L2020", "ExportVehicleFields", "FieldDataType", "ImageResizeMode", "Priority", "SystemEventCategories", "Tenancy", "VehiclePurchaseTypes", "Manufacturer", "VehTrans", "VehicleTransmission", "vehicleTransmissionType", "OpenHours", "Status", "VehicleSaleStatus", "CarCheckOdometerImportType", "TaskGenerationSchedule", "ContactGroup", "CarcheckEngineUnit", "CarcheckOdoStatus", "CarcheckOdoUnit", "LIC_BaseMonthYear", "LIC_RateCalculationMethod", "VehicleType" } },
			{ typeof(LookupExternalCollection), new[] { "ContactGroup", "UserRole", "OpportunityClosedReasonLost", "OpportunityClosedReasonWon", "Opportunity_NextAct", "FollowupVehicleStatusEnumeration", "OpportunityReferralMethodEnumeration", "TMVehicleLimits", "PriceMyTradeIssue", "VehicleReferralMethod", "AdvertText", "SmsText", "ExtendedReferralMethod", "SpecialCondition", "Color", "Color2", "FrameColors", "MotorHomeInteriorColor", "WheelComposition", "Drivetrain", "CarDriveSystem", "PowerSportDriveSystem", "AccExportCategoryInternal", "BodyStyle", "BodyTypes", "City", "Colour", "DetailedColorId", "DriveTransmission_Level1", "FuelType1", "Level1", "Level2", "Level3", "MLXCustomScripts", "Manu", "ManufacturerList", "MasterCity", "Model", "ModelList", "OpportClosedBought", "OpportClosedEnd", "OpportClosedLost", "OpportunityReferralMethod", "Ports", "TransmissionDescription", "Variant", "VariantList", "VehDriveTypes", "VehEngineTypes1", "VehExtColors", "VehFuelTypes", "VehIntColors", "VehIntTrims", "VehSeatMaterials", "VehTransmissions", "VehTurboTypes", "VehicleExpenseCategory", "VehiclePartsCategory", "VehicleExteriorAttribute", "VehicleInteriorAttribute", "VehicleMechanicalAttribute", "VehicleTrakDriveSystem", "WebsiteEnquirySource", "bodyStyle", "exteriorColour", "fuelType", "interiorColour", "manufacturer", "model", "transmissionType", "variant", "OpportunityClosedReason", "OppLostReason", "ContactEmailNotification" } },
			{ typeof(SaleView), new string[0] },
			{ typeof(VehicleView), new[] { "ContactSold", "ContactConsignment", "Inventory" } },
			{ typeof(ReportSpecType), new[] { "EmailData", "EmailDesign", "Vehicle", "VehicleDef", "VehicleFinDef", "SalesDef", "UIInbox", "Report" } },
			{ typeof(TaxStatusEnum), new[] { "FMSTGST10", "NoTax", "NonTaxable", "IncludingTax", "ExcludingTax", "TradingStandardInclusive", "Fee", "Undefined", "Gross" } },
			{ typeof(TaskType), new[] { "ClientTask", "Email", "SynchronizeWorkshop", "ServerTaskPlan" } },
			{ typeof(TaskPriority), new[] { "Normal" } },
			{ typeof(TaskReminderPeriod), new[] { "ThirtyMinutes" } },
			{ typeof(TaskStatus), new[] { "Complete", "Due" } },
			{ typeof(OpportunityStatus), new[] { "OPEN", "WON", "LOST", "Bought" } },
			{ typeof(VehicleRecordType), new[] { "VehicleNormal", "VehicleTemplate", "Stock" } },
			{ typeof(VehicleExpenseType), new[] { "AfterSale", "Expense", "RepairEntry", "RepairSale", "ImportCost1", "ImportCost2", "ImportCost3", "ImportCost4", "ImportCost5", "LocalCost1", "LocalCost2", "LocalCost3", "LocalCost4", "LocalCost5", "LocalCostTax", "Other", "Others" } },
			{ typeof(VehicleDuplicateDetectionMethod), new[] { "None", "OnInsert", "OnInsertAndUpdate" } },
			{ typeof(ProductClass), new[] { "None", "NotSet", "Undefined", "Unspecified", "GAP", "Gap", "Insurance", "Maintenance", "WarrantyExtended", "DocumentSignatureRequest" } },
			{ typeof(ReportSpecFunction), new[] { "NotSet", "Unknown" } },
			{ typeof(VehicleTransmissionType), new[] { "NotSet", "Unknown" } },
			{ typeof(VehicleEngineType), new[] { "Unknown" } },
			{ typeof(VehicleFuelType), new[] { "Unknown" } },
			{ typeof(SaleFinanceProfitMode), new[] { "Admin", "CostEstimate", "CostReferralFee", "CostRegistration", "Finance" } },
			{ typeof(ExtenSpecKey), new[] { "NotSet", "Unknown", "Default", "AccPackageXeroAPI", "XeroAPI", "XeroAPI2", "DorsaFen", "FinCentralEnabled", "BdcFinanceSupportSettingGroup", "PrimeFinance", "DvlaFinanceApplicationUI", "FinanceWithdrawReasons", "BdcTotal360SettingGroup", "VehTotal360Dealer" } },
		};

		[Fact]
		public void ExtendedEnumsGiveEachMemberItsOwnValue()
		{
			foreach (KeyValuePair<Type, string[]> entry in Aliases)
			{
				// Alias names are removed first, and the rest are grouped by numeric value through
				// Convert.ToInt64, so enums of any underlying type compare alike. Any group of two
				// or more is a shared value, reported as type, value and names: members A=3 and
				// B=3 give "T 3: A, B". An empty alias array, as for SaleView, allows no sharing
				// at all.
				var shared = Enum.GetNames(entry.Key).Except(entry.Value)
					.GroupBy(name => Convert.ToInt64(Enum.Parse(entry.Key, name)))
					.Where(group => group.Count() > 1)
					.Select(group => entry.Key.Name + " " + group.Key + ": " + string.Join(", ", group));
				// Asserted per type, so a failure names the first type found with shared values.
				Assert.Empty(shared);
			}
		}

		// Lookup lists: a lookup saved under an added collection is read back under it, not under
		// the collection that once shared its value.
		[Fact]
		public void LookupSavedUnderAnAddedCollectionIsReadBackUnderItOnly()
		{
			BFEnvironment environment = new BFEnvironment(new ApplicationUserContext("key", ConnectionString));
			// The lookup is created under CalendarColor and must then be absent from
			// AccExportCategoryInternal's admin list.
			DOLookupExternal lookup = environment.CreateLookupExternal(VehicleClass.None, LookupExternalCollection.CalendarColor);
			// A fresh id also makes the name unique per run.
			lookup.LookupExternalId = Guid.NewGuid();
			lookup.Name = "Review lookup " + lookup.LookupExternalId.ToString("N");
			lookup.Active = true;
			environment.SaveLookupExternal(null, lookup);

			Assert.Contains(lookup.Id, environment.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.CalendarColor).Ids);
			Assert.DoesNotContain(lookup.Id, environment.SelectLookupExternalCollectionAdmin(VehicleClass.None, LookupExternalCollection.AccExportCategoryInternal).Ids);
		}

		// Takes one SMTP message on 127.0.0.2 at the port SmtpClient uses (the config's, else 25) and gives its envelope
		// and data.
		private static Thread ReceiveOneMessage(TcpListener listener, List<string> received)
		{
			// Answers one SMTP session: it greets with 220, replies 250 to each command, 354 to
			// DATA, and 250 again after the lone "." that ends the data. QUIT gets 221 and ends
			// the loop. Every line read, data lines included, is added under a lock because the
			// test reads the list from the UI thread.
			var thread = new Thread(() =>
			{
				// Socket, disposed-object and invalid-operation exceptions, as when the listener
				// is stopped while the thread waits, end the thread without failing the test.
				try
				{
					using (TcpClient client = listener.AcceptTcpClient())
					using (var reader = new StreamReader(client.GetStream()))
					using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
					{
						writer.WriteLine("220 localhost");
						string line;
						bool data = false;
						while ((line = reader.ReadLine()) != null)
						{
							lock (received) received.Add(line);
							if (data)
							{
								if (line == ".") { data = false; writer.WriteLine("250 OK"); }
								continue;
							}
							// The first four characters, uppercased, identify the verb; lines
							// shorter than that are compared whole and get 250.
							string command = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line;
							if (command == "DATA") { data = true; writer.WriteLine("354 Go on"); }
							else if (command == "QUIT") { writer.WriteLine("221 Bye"); break; }
							else writer.WriteLine("250 OK");
						}
					}
				}
				catch (SocketException) { }
				catch (ObjectDisposedException) { }
				catch (InvalidOperationException) { }
			});
			// A background thread does not keep the process alive if it is still waiting in
			// AcceptTcpClient.
			thread.IsBackground = true;
			thread.Start();
			return thread;
		}

		// E-mail message: Send with no "To" warns and keeps the dialog open with nothing sent; with
		// an address it sends the message and closes with OK.
		[Fact]
		public void EmailDialogSendsOnlyToAGivenAddressAndStaysOpenWithoutOne()
		{
			// The listener binds the address given below as OutgoingMailServer, so the dialog's
			// send connects here.
			var listener = new TcpListener(IPAddress.Parse("127.0.0.2"), new System.Net.Mail.SmtpClient().Port);
			listener.Start();
			var received = new List<string>();
			try
			{
				// Started before the first click, so the addressless Send is shown to make no
				// connection: received stays empty.
				Thread server = ReceiveOneMessage(listener, received);
				var container = new DOConfigContainer();
				container.ConfigGeneral = new DOConfigGeneral { OutgoingMailServer = "127.0.0.2", OutgoingMailFrom = "dealer@example.com" };
				using (var dialog = new EmailMessageDialog(new ApplicationUserContext("key", ConnectionString), container))
				{
					dialog.Show();
					Button send = AllControls(dialog).OfType<Button>().Single(button => button.Text == "Send");
					// The warning is modal and would block PerformClick; each tick closes every
					// form other than the dialog and counts each close as one warning.
					var closeWarnings = new System.Windows.Forms.Timer { Interval = 100 };
					int warnings = 0;
					closeWarnings.Tick += (sender, e) =>
					{
						foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form != dialog).ToList())
						{
							warnings++;
							form.Close();
						}
					};
					closeWarnings.Start();
					send.PerformClick();
					closeWarnings.Stop();

					// Exactly one warning was shown, and the dialog stayed visible with no result.
					Assert.Equal(1, warnings);
					Assert.True(dialog.Visible);
					Assert.Equal(DialogResult.None, dialog.DialogResult);
					lock (received) Assert.Empty(received);

					// With a recipient and subject added, the second Send must deliver the message
					// and close the dialog.
					dialog.AddMailTo("buyer@example.com");
					dialog.AddMailSubject("Your vehicle");
					send.PerformClick();

					// Join waits up to 10 seconds for the server thread to see QUIT, so the whole
					// session is in received before it is checked.
					Assert.True(server.Join(10000));
					Assert.Equal(DialogResult.OK, dialog.DialogResult);
					Assert.False(dialog.Visible);
					// The recipient is checked in the envelope's RCPT TO line and the subject as
					// an exact header line of the data.
					Assert.Contains(received, line => line.StartsWith("RCPT TO:", StringComparison.OrdinalIgnoreCase) && line.Contains("buyer@example.com"));
					Assert.Contains(received, line => line == "Subject: Your vehicle");
				}
			}
			finally
			{
				// The port is freed even when an assertion fails.
				listener.Stop();
			}
		}

		// Administration, currencies: the edit step shows the currency's name beside "Currency" (it
		// stood beside "Currency code", while the code is the list's Code column).
		[Fact]
		public void CurrencyWizardEditStepCaptionsTheNameAsTheCurrency()
		{
			var context = new ApplicationUserContext("key", ConnectionString);
			// Uses a currency already in the database whose Reference is AUD; First tolerates more
			// than one.
			DOCurrency currency = new BFEnvironment(context).SelectCurrenciesAdmin().Cast<DOCurrency>().First(item => item.Reference == "AUD");
			using (var wizard = new WizardCurrency(context, VehicleClass.None))
			{
				wizard.Show();
				ListAction list = AllControls(wizard).OfType<ListAction>().Single();
				// Selecting the object and clicking the list's btnEdit moves the wizard to its
				// edit step.
				list.SelectedObject = currency;
				AllControls(list).OfType<Button>().Single(button => button.Name == "btnEdit").PerformClick();

				// The name label is found by its caption, and its caption label as the other label
				// at the same Top; Single fails if either match is not unique.
				AppLabel name = AllControls(wizard).OfType<AppLabel>().Single(label => label.Caption == currency.Name);
				AppLabel caption = AllControls(wizard).OfType<AppLabel>().Single(label => label != name && label.Top == name.Top);
				Assert.Equal("Currency", caption.Caption);
			}
		}

		// Administration, currencies: the edit step, reached from the list as its Edit button does,
		// saves the edited rate, with the six places its box edits, through the wizard's forward button.
		[Fact]
		public void CurrencyWizardEditStepSavesTheEditedCurrency()
		{
			DAEnvironment database = Database();
			// The base currency has rate 1 and the edited currency 1.5, so the edit step shows a
			// known starting value.
			var baseCurrency = new DOCurrency { CurrencyId = Guid.NewGuid(), Code = "NZD", Reference = "NZD", ExchangeRate = 1m, Active = true };
			var currency = new DOCurrency { CurrencyId = Guid.NewGuid(), Code = "AUD", Name = "Review dollar", Reference = "AUD", ExchangeRate = 1.5m, Active = true };
			var taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
			database.Save(null, baseCurrency);
			database.Save(null, currency);
			database.Save(null, taxStatus);
			var config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = baseCurrency.Id, BaseTaxStatusId = taxStatus.Id };
			// Swaps in a configuration whose base currency and tax status ids are the ones just
			// saved; the returned rows are restored in the finally block.
			DOBaseCollection replaced = TestState.ReplaceSingleRow(database, config);
			try
			{
			using (var wizard = new WizardCurrency(new ApplicationUserContext("key", ConnectionString), VehicleClass.None))
			{
				wizard.Show();
				ListAction list = AllControls(wizard).OfType<ListAction>().Single();
				list.SelectedObject = currency;
				AllControls(list).OfType<Button>().Single(button => button.Name == "btnEdit").PerformClick();

				AppDecimalBox rate = AllControls(wizard).OfType<AppDecimalBox>().Single();
				Assert.Equal(1.5m, rate.Value);
				// 0.588235 has six decimal places and is compared exactly after reloading, so the
				// box's six places must survive the save.
				rate.Value = 0.588235m;
				// The forward button saves and returns the wizard to its list, hence exactly one
				// ListAction afterwards.
				AllControls(wizard).OfType<Button>().Single(button => button.Name == "btnNext").PerformClick();

				Assert.Single(AllControls(wizard).OfType<ListAction>());
			}
			// The row is read back by id after the wizard is disposed, so the check covers the
			// stored rate.
			DOCurrency saved = (DOCurrency)database.SelectWhereSingleObject(typeof(DOCurrency), "currencyid = {0}", currency.Id);
			Assert.Equal(0.588235m, saved.ExchangeRate);
			}
			finally
			{
				// Puts the original configuration rows back even when an assertion failed.
				TestState.RestoreSingleRow(database, config, replaced);
			}
		}
	}
}
