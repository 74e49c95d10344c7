using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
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
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Tools;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Desktop;
using Welvorio.RichClient.MC3Desktop.Sale;
using Welvorio.RichClient.MC3Desktop.Tools;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Faults found using the vehicle form and the task form: a stock vehicle as the
	/// Vehicles tab opens it (read with its lists), saved through its form.
	/// </summary>
	public class VehicleFormFaultsTests
	{
		/// <summary>A system administrator of a dealership of the test's own, logged in; the seed's configuration.</summary>
		private static ApplicationUserContext LogIn()
		{
			ApplicationUserContext userContext = TestState.LogInAdministrator("Faults");
			TestState.EnsureTaxStatus(TaxStatusEnum.Gross_TaxFull);
			return userContext;
		}

		/// <summary>A saved stock vehicle (status OnYard, a registration, a price), read as the Vehicles tab opens it.</summary>
		internal static DOVehicle StockVehicle(ApplicationUserContext userContext)
		{
			var bfEnvironment = new BFEnvironment(userContext);
			var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, CompanyId = userContext.OwnerCompanyId, StockNo = 2800000 + new Random().Next(100000), RegNo = "TST" + new Random().Next(1000000).ToString("D6"), RetailPriceAmount = 15000m, Active = true };
			vehicle.VehicleStatusId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.OnYard).LookupInternalId;
			vehicle.PurchaseTypeId = bfEnvironment.SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType, (int)VehiclePurchaseType.Trade).LookupInternalId;
			new BFVehicle(userContext).SaveVehicle(null, vehicle);
			return new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
		}

		// Mechanical › New Reading: the reading saved with the vehicle is listed again by
		// Mechanical › History once the vehicle is reopened, with its unit and who took it
		// (the reopened vehicle's readings were read without their unit and maker).
		[Fact]
		public void OdometerReadingReopensWithItsUnitAndMaker()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				WhileOpen<PassengerVehicleOdometerDetailForm>(() => Invoke(Field<AppButton>(Field<PassengerVehicleMechanical>(form, "viewMechanical"), "btnAddOdometer"), "OnClick", EventArgs.Empty), dialog =>
				{
					AllControls(dialog).OfType<AppDecimalBox>().First().Value = 45678;
					((IButtonControl)dialog.AcceptButton).PerformClick();
				});
				form.Save();
			}
			DOVehicle saved = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
			DOVehicleOdoHis reading = saved.VehicleOdometers.Cast<DOVehicleOdoHis>().Single();
			Assert.Equal("45,678 Kilometer", reading.OdometerCaption);
			Assert.Equal(userContext.OwnerContact.Caption, reading.CreatedByCaption);
		}

		// File › Clean vehicle amounts (a vehicle with a clean-car fee): the details showed in a
		// one-line box captioned "Caption", the fee text and the disclaimer out of view.
		[Fact]
		public void CleanCarDetailsShowTheWholeText()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			vehicle.CleanVehicleInd = "Fee";
			vehicle.CleanVehicleAmount = 1150m;
			vehicle.CleanVehicleDisclaimerLong = "Fee set by the scheme for this CO2 rating.";
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				ToolStripItem item = Field<MenuStrip>(form, "mainMenu").Items.OfType<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>()).Single(entry => entry.Name == UIMenuItems.VehicleCleanCarDetail);
				TextBox box = null;
				bool captioned = true;
				WhileOpen<VehicleCleanCarDetailForm>(() => item.PerformClick(), dialog =>
				{
					box = AllControls(dialog).OfType<TextBox>().Single();
					captioned = AllControls(dialog).Any(control => control.Visible && control.Text == "Caption");
					dialog.Close();
				});
				Assert.EndsWith(vehicle.CleanVehicleDisclaimerLong, box.Text);
				Assert.True(box.Height > 10 * box.Font.Height, "the details box is " + box.Height + " px high");
				Assert.False(captioned);
			}
		}

		// Admin › Transfer moves the vehicle to another dealership and, once saved, Admin ›
		// Dealerships lists the move (the tab raised neither command, so neither dialog opened).
		[Fact]
		public void DealershipTransferIsListedInTheDealershipHistory()
		{
			ApplicationUserContext userContext = LogIn();
			Guid to = Guid.Empty;
			DOVehicle vehicle = StockVehicle(userContext);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				AppButton transfer = AllControls(Field<PassengerVehicleAdmin>(form, "viewAdmin")).OfType<AppButton>().Single(button => button.Caption == "Transfer");
				WhileOpen<PassengerVehicleCompanyDetailForm>(() => Invoke(transfer, "OnClick", EventArgs.Empty), dialog =>
				{
					to = AllControls(dialog).OfType<AppComboBox>().Single().SelectedGuid;
					((IButtonControl)dialog.AcceptButton).PerformClick();
				});
				form.Save();
			}
			DOVehicle saved = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
			Assert.Equal(to, saved.CompanyId);
			Guid[] listed = null;
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, saved))
			{
				AppButton history = AllControls(Field<PassengerVehicleAdmin>(form, "viewAdmin")).OfType<AppButton>().Single(button => button.Caption == "Dealerships");
				WhileOpen<PassengerVehicleCompaniesForm>(() => Invoke(history, "OnClick", EventArgs.Empty), dialog =>
				{
					listed = AllControls(dialog).OfType<ViewContainer>().Single().GetIds();
					dialog.Close();
				});
			}
			Assert.Equal(saved.VehicleCompanies.Cast<DOVehicleComHis>().Select(move => move.Id), listed);
			Assert.Equal(to, saved.VehicleCompanies.Cast<DOVehicleComHis>().Single().ToCompanyId);
		}

		// A transfer saved with the vehicle is read back, with the reopened vehicle, with its
		// dealerships and who made it: Admin › Dealerships showed its From, To and By empty.
		[Fact]
		public void ReopenedTransferCarriesItsDealershipsAndMaker()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			var bfVehicle = new BFVehicle(userContext);
			DOVehicleComHis transfer = bfVehicle.CreateVehicleCompany(vehicle);
			transfer.ToCompanyId = new Guid("5eed0000-0000-4000-8000-000000000010"); // Seed Motors
			vehicle.VehicleCompanies.Add(transfer);
			vehicle.CompanyId = transfer.ToCompanyId;
			bfVehicle.SaveVehicle((DOVehicle)vehicle.Copy(), vehicle);

			DOVehicleComHis read = bfVehicle.SelectVehicle(vehicle.VehicleId, true).VehicleCompanies.Cast<DOVehicleComHis>().Single();
			Assert.Equal(userContext.OwnerCompany.Caption, read.FromCompanyCaption);
			Assert.Equal("Seed Motors", read.ToCompanyCaption);
			Assert.Equal(userContext.OwnerContact.Caption, read.CreatedByCaption);
		}

		// Saved through its form with nothing changed, the vehicle keeps its status (the admin tab
		// chose the list's first status while it was filled) and its registration (shown disabled
		// while Modified is unticked); a changed status is written to the status history.
		[Fact]
		public void VehicleSavedThroughItsFormKeepsItsStatusAndRegistration()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			Guid onYard = vehicle.VehicleStatusId;
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				form.Save();
			}
			var bfVehicle = new BFVehicle(userContext);
			DOVehicle saved = bfVehicle.SelectVehicle(vehicle.VehicleId, true);
			Assert.Equal(onYard, saved.VehicleStatusId);
			Assert.Equal(vehicle.RegNo, saved.RegNo);

			Guid atSupplier = new BFEnvironment(userContext).SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.AtSupplier).LookupInternalId;
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, saved))
			{
				Field<AppComboBox>(Field<PassengerVehicleAdmin>(form, "viewAdmin"), "cmbVehicleStatus").SelectedGuid = atSupplier;
				form.Save();
			}
			Assert.Equal(atSupplier, bfVehicle.SelectVehicle(vehicle.VehicleId, true).VehicleStatusId);
			Assert.Contains(bfVehicle.SelectVehicleStatuses(vehicle).Cast<DOVehicleStatusHis>(), status => status.VehicleStatusId == atSupplier);
		}

		// A goods vehicle's Basics tab: the deck height box reads Deck Height (it read Tare, as the tare box beside it).
		[Fact]
		public void GoodsVehicleDeckHeightBoxIsCaptionedDeckHeight()
		{
			Assert.Equal("Deck Height", GoodsVehicleBoxCaption(vehicle => vehicle.DeckHeight = 2.4m, 2.4m));
		}

		/// <summary>The caption of the goods vehicle form's number box that shows the value set.</summary>
		private static string GoodsVehicleBoxCaption(Action<DOVehicle> set, decimal value)
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			vehicle.VehicleClass = VehicleClass.GoodsVehicle;
			set(vehicle);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
				return AllControls(form).OfType<AppDecimalBox>().Single(box => box.Value == value).Caption;
		}

		// A goods vehicle's Basics tab: the manufacture year box reads Manu Year (it read "Value").
		[Fact]
		public void GoodsVehicleManuYearBoxIsCaptionedManuYear()
		{
			Assert.Equal("Manu Year", GoodsVehicleBoxCaption(vehicle => vehicle.ManuYear = 2017, 2017m));
		}

		// A goods vehicle's Exterior: the tyre configuration is in the box captioned cbTyreConf (it was in
		// cbWheelConf, whose text the save put in the tyre configuration, which the Dealerbase listing reads).
		[Fact]
		public void GoodsVehicleTyreConfigurationIsInItsOwnBox()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			vehicle.VehicleClass = VehicleClass.GoodsVehicle;
			vehicle.TyreConfig = "Dual rear";
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
				Assert.Equal("cbTyreConf", AllControls(form).OfType<AppTextBox>().Single(box => box.Value == "Dual rear").Caption);
		}

		// A boat's Basics tab: the engine number is in the box captioned Engine Number (the box beside the
		// lookup button, which holds the VIN, read Engine Number, and the engine number's read Chassis/VIN No).
		[Fact]
		public void BoatEngineNumberBoxIsCaptionedEngineNumber()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			vehicle.VehicleClass = VehicleClass.Boat;
			vehicle.EngineNo = "ENG4711";
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
				Assert.Equal("Engine Number", AllControls(form).OfType<AppTextBox>().Single(box => box.Value == "ENG4711").Caption);
		}

		// A boat opened by a user who may add and edit vehicles but not sell them: Sell vehicle is off (the boat form
		// turned off an item of a name the form has not, so Sell stayed on).
		[Fact]
		public void BoatSellVehicleNeedsTheSellRight()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			vehicle.VehicleClass = VehicleClass.Boat;
			var database = SaleTabsTests.Database();
			var user = (DOContact)database.SelectById(typeof(DOContact), userContext.OwnerId);
			var before = (DOContact)user.Copy();
			user.IsSysAdmin = false;
			user.SecurityRightIds = new[] { new BFEnvironment(userContext).SelectLookupInternal(LookupInternalCollection.SecurityRights, (int)SecurityRight.ActionVehicleAddEdit).LookupInternalId };
			database.Save(before, user);
			InvalidateCaches();
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
				Assert.False(Field<ToolStrip>(form, "mainTool").Items[UIMenuItems.VehicleSaleStart].Enabled);
		}

		// A boat's Basics tab: the year of make is in the box captioned Manu Year (it read "Wheel Base (mm)").
		[Fact]
		public void BoatManuYearBoxIsCaptionedManuYear()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			vehicle.VehicleClass = VehicleClass.Boat;
			vehicle.ManuYear = 2016;
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
				Assert.Equal("Manu Year", AllControls(form).OfType<AppDecimalBox>().Single(box => box.Value == 2016m).Caption);
		}

		// A motorcycle's Exterior › Primary Color › <Add New...>: the colour dialog opens and its colour
		// is the vehicle's after the save (the tab raised "OnExtColor1AddNew", which the form handles not).
		[Fact]
		public void MotorcycleColourAddedOnItsExteriorTabIsSaved()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			vehicle.VehicleClass = VehicleClass.Motorcycle;
			string colour = "Colour " + Guid.NewGuid().ToString("N");
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				MotorcycleExterior exterior = AllControls(form).OfType<MotorcycleExterior>().Single();
				WhileOpen<Welvorio.RichClient.MC3Desktop.Administration.LookupColor.EditLookupColorDialog>(() => Invoke(exterior, "OnColor1AddNew", exterior, EventArgs.Empty), dialog =>
				{
					AllControls(dialog).OfType<AppTextBox>().Single(box => box.Name == "textBoxColorName").Value = colour;
					Invoke(dialog, "OnFormAccept");
				});
				form.Save();
			}
			Guid saved = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true).ExtColor1Id;
			Assert.Equal(colour, new BFEnvironment(userContext).SelectLookupExternal(saved)?.Name);
		}

		// Exterior › Primary Color › <Add New...>, its colour code picked with the code box's button (the colour dialog's
		// OK: black): the lookup's swatch reads the code as eight hex digits AARRGGBB (the box wrote #000000: no swatch).
		[Fact]
		public void ColourPickedInTheColourDialogGivesTheLookupItsSwatch()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			vehicle.VehicleClass = VehicleClass.Motorcycle;
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				MotorcycleExterior exterior = AllControls(form).OfType<MotorcycleExterior>().Single();
				WhileOpen<Welvorio.RichClient.MC3Desktop.Administration.LookupColor.EditLookupColorDialog>(() => Invoke(exterior, "OnColor1AddNew", exterior, EventArgs.Empty), dialog =>
				{
					AllControls(dialog).OfType<AppTextBox>().Single(box => box.Name == "textBoxColorName").Value = "Picked " + Guid.NewGuid().ToString("N");
					using (var timer = new Timer { Interval = 200 })
					{
						timer.Tick += (sender, e) => { timer.Stop(); AllControls(Application.OpenForms.Cast<Form>().Last()).OfType<Button>().First(button => button.Text == "OK").PerformClick(); };
						timer.Start();
						Field<Button>(AllControls(dialog).OfType<AppColorDefinitionBox>().Single(), "colorButton").PerformClick();
					}
					Invoke(dialog, "OnFormAccept");
				});
				form.Save();
			}
			DOLookupExternal saved = new BFEnvironment(userContext).SelectLookupExternal(new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true).ExtColor1Id);
			Assert.Equal(Color.Black.ToArgb(), saved.ColorFromArgbHex(saved.CustomField1).ToArgb());
		}

		// Purchase › Launch Costs: the local purchase costs dialog on the vehicle (its amount boxes
		// looked up the tax statuses without a user context); its OK puts the cost in the vehicle
		// and the vehicle form's save stores it.
		[Fact]
		public void PurchaseCostEnteredInItsDialogIsSaved()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				var current = (DOVehicle)form.CurrentDataObject;
				using (var dialog = new PassengerVehiclePurchaseCostsLocalForm(userContext, current))
				{
					var view = dialog.Controls.OfType<PassengerVehiclePurchaseCostsLocal>().Single();
					Field<AppCurrencyTaxBox>(view, "wctxLocalDetails2").Value = 250m;
					dialog.Save();
				}
				form.Save();
			}
			DOVehicle saved = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
			Assert.Equal(250m, saved.GetVehicleExpense(VehicleExpenseType.Title_Guarantee).BaseAmount);
		}

		// Purchase › Launch Costs: a value changed, then Cancel: the vehicle keeps what it had
		// (the view wrote each change into it), so the vehicle form's save stores the old value.
		[Fact]
		public void PurchaseCostChangedInItsDialogAndCancelledIsNotSaved()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				using (var dialog = new PassengerVehiclePurchaseCostsLocalForm(userContext, (DOVehicle)form.CurrentDataObject))
				{
					dialog.Show();
					Field<AppCurrencyTaxBox>(dialog.Controls.OfType<PassengerVehiclePurchaseCostsLocal>().Single(), "wctxLocalDetails4").Value = 75m;
					((Button)dialog.CancelButton).PerformClick();
				}
				form.Save();
			}
			Assert.Equal(0m, new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true).GetVehicleExpense(VehicleExpenseType.SecurityFee_Local).BaseAmount);
		}

		/// <summary>A saved supplier with an e-mail address, as a vehicle's seller.</summary>
		private static DOCompany Consignor(ApplicationUserContext userContext)
		{
			var company = new BFCompany(userContext);
			DOCompany supplier = company.CreateCompany(ContactType.Supplier);
			supplier.Name = "Consignor " + Guid.NewGuid().ToString("N");
			supplier.PrimaryEmail = "consignor@example.com";
			company.SaveContactBase(null, supplier);
			return supplier;
		}

		// Purchase › Launch Costs › the purchase price's "..." (its expense's detail form): the
		// supplier picked there is kept by the costs' OK (the costs showed the supplier they were
		// bound with, none, and their OK wrote that back).
		[Fact]
		public void PurchaseCostSupplierPickedInItsDetailIsKept()
		{
			ApplicationUserContext userContext = LogIn();
			DOCompany supplier = Consignor(userContext);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, StockVehicle(userContext)))
			{
				var vehicle = (DOVehicle)form.CurrentDataObject;
				using (var dialog = new PassengerVehiclePurchaseCostsLocalForm(userContext, vehicle))
				{
					dialog.Show();
					var view = dialog.Controls.OfType<PassengerVehiclePurchaseCostsLocal>().Single();
					WhileOpen<PassengerVehicleExpenseDetailForm>(
						() => Field<Button>(view, "btnLocalParticipateDetail1").PerformClick(),
						detail =>
						{
							Field<AppComboBox>(Field<PassengerVehicleExpenseDetail>(detail, "vehicleExpenseDetail"), "CmbSupplier").SelectedGuid = supplier.ContactId;
							Invoke(detail, "OnFormAccept");
						});
					((Button)dialog.AcceptButton).PerformClick();
				}
				Assert.Equal(supplier.ContactId, vehicle.GetVehicleExpense(VehicleExpenseType.LocalVehicleCost).SupplierId);
			}
		}

		// Purchase › Launch Costs › a cost's supplier list › <Add New...>: the supplier saved in the
		// company form it opens becomes the cost's supplier (nothing opened: no one took the command).
		[Fact]
		public void PurchaseCostSupplierAddedNewIsTheCostsSupplier()
		{
			ApplicationUserContext userContext = LogIn();
			string name = "Launch supplier " + Guid.NewGuid().ToString("N").Substring(0, 6);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, StockVehicle(userContext)))
			{
				var vehicle = (DOVehicle)form.CurrentDataObject;
				using (var dialog = new PassengerVehiclePurchaseCostsLocalForm(userContext, vehicle))
				{
					var view = dialog.Controls.OfType<PassengerVehiclePurchaseCostsLocal>().Single();
					WhileOpen<Welvorio.RichClient.MC3Desktop.Contact.CompanyForm>(() => Invoke(view, "eboLocalVendor2_AddNewSelected", view, EventArgs.Empty), made =>
					{
						AllControls(made).OfType<AppTextBox>().Single(box => box.Name == "companyNameTextBox").Value = name;
						AllControls(made).OfType<Button>().Single(button => button.Text == "OK").PerformClick();
					});
					Assert.Equal(name, vehicle.GetVehicleExpense(VehicleExpenseType.Title_Guarantee).Supplier?.Name);
				}
			}
		}

		// Digital car sign › Car Alliance V1 › New signing request on a consignment vehicle: the
		// request made for it opens the signing dialog on the supplier's address (the dialog threw
		// "Unsupported SaleType: OnConsignment", taking purchase forms only).
		[Fact]
		public void ConsignmentVehicleSigningRequestOpensTheSigningDialog()
		{
			ApplicationUserContext userContext = LogIn();
			DOSigningRequest request = new BFTrade(userContext).CreateSigningRequest((DOBase)ConsignedVehicle(userContext));
			using (var dialog = new DocumentSigningDialog(userContext, request))
				Assert.Equal("consignor@example.com", Field<AppLabel>(dialog, "labelRecipient").Caption);
		}

		// A consignment vehicle (9000 purchase price) whose Launch Costs supplier is a consignor with
		// an e-mail address, saved through its form; read again, after its buy-at-gate dialog.
		private static DOVehicle ConsignedVehicle(ApplicationUserContext userContext)
		{
			DOCompany supplier = Consignor(userContext);
			DOVehicle vehicle = StockVehicle(userContext);
			vehicle.PurchaseTypeId = new BFEnvironment(userContext).SelectLookupInternal(LookupInternalCollection.VehiclePurchaseType, (int)VehiclePurchaseType.OnConsignment).LookupInternalId;
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				var current = (DOVehicle)form.CurrentDataObject;
				using (var dialog = new PassengerVehiclePurchaseCostsLocalForm(userContext, current))
				{
					Field<AppCurrencyTaxBox>(dialog.Controls.OfType<PassengerVehiclePurchaseCostsLocal>().Single(), "wctxLocalDetails1").Value = 9000m;
					dialog.Save();
				}
				current.GetVehicleExpense(VehicleExpenseType.LocalVehicleCost).SupplierId = supplier.ContactId;
				form.Save();
			}
			// As the form's New signing request: the vehicle read again, its buy-at-gate dialog (which
			// reckons its purchase costs), then the request.
			DOVehicle consigned = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
			new BuyAtGateDialog(userContext, consigned).Dispose();
			return consigned;
		}

		// Digital car sign › View active signing request: the vehicle's document signing form lists
		// its request (its view was never bound, so the list stayed empty beside an enabled audit trail).
		[Fact]
		public void DocumentSigningFormListsTheVehiclesSigningRequest()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = ConsignedVehicle(userContext);
			var bfTrade = new BFTrade(userContext);
			bfTrade.SaveSigningRequest(bfTrade.CreateSigningRequest((DOBase)vehicle));
			using (var form = new DocumentSigningForm(userContext, vehicle))
				Assert.Single(AllControls(form).OfType<DocumentSigningItem>());
		}

		// The seed's Seed Motors signs in at the BrinoTra stand-in as the program's signing requests
		// do (its Reference, the dealership short code, was empty: "Authentication was not successful").
		[Fact]
		public void SeedMotorsQueuesASigningRequestAtBrinoTra()
		{
			TestState.InvalidateCaches();
			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", SqlStandInTests.ConnectionString)).Login("dealer", "dealer-password", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var api = new BFBrinoTraAPI(new ApplicationUserContext(session, UserInterface.ElbeLioDesktop));
			Guid signingRequestId = Guid.NewGuid();
			Assert.True(api.QueueSigningRequestSend(signingRequestId, SigningRequestType.VehiclePurchaseForms));
			Assert.True(api.QueueSigningRequestCheck(signingRequestId, SigningRequestType.VehiclePurchaseForms));
		}

		// Purchase › Launch Costs: the dialog's Total (and the Purchase tab's purchase costs) counts
		// the title guarantee as it counts the purchase price (it counted the price alone).
		[Fact]
		public void PurchaseCostsTotalCountsEveryLocalCost()
		{
			ApplicationUserContext userContext = LogIn();
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, StockVehicle(userContext)))
			using (var dialog = new PassengerVehiclePurchaseCostsLocalForm(userContext, (DOVehicle)form.CurrentDataObject))
			{
				var view = dialog.Controls.OfType<PassengerVehiclePurchaseCostsLocal>().Single();
				Field<AppCurrencyTaxBox>(view, "wctxLocalDetails1").Value = 250m;
				string priceAlone = Field<AppLabel>(view, "lblCostsLocalHdr").Caption;
				Field<AppCurrencyTaxBox>(view, "wctxLocalDetails1").Value = 0m;
				Field<AppCurrencyTaxBox>(view, "wctxLocalDetails2").Value = 250m;
				Assert.Equal(priceAlone, Field<AppLabel>(view, "lblCostsLocalHdr").Caption);
			}
		}

		// Expenses tab › New Expense (the grid's menu): the form's VehicleExpenseNew path opens the
		// expense detail dialog; its OK lists the expense, and the vehicle's save keeps it.
		[Fact]
		public void ExpenseAddedThroughTheFormIsListedAndSaved()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				var expenses = Field<PassengerVehicleExpenses>(form, "viewExpenses");
				WhileOpen<PassengerVehicleExpenseDetailForm>(
					() => Invoke(expenses, "ViewContainer_CommandInvoked", expenses, new CommandEventArgs(UIMenuItems.VehicleExpenseNew)),
					detail =>
					{
						Field<AppTextBox>(Field<PassengerVehicleExpenseDetail>(detail, "vehicleExpenseDetail"), "TxtDescription").Value = "Towing to yard";
						Invoke(detail, "OnFormAccept");
					});
				Assert.Contains(((DOVehicle)form.CurrentDataObject).GetVehicleExpenses(VehicleExpenseType.StandardExpense).Cast<DOVehicleExp>(), expense => expense.Description == "Towing to yard");
				form.Save();
			}
			DOVehicle saved = new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true);
			Assert.Contains(saved.GetVehicleExpenses(VehicleExpenseType.StandardExpense).Cast<DOVehicleExp>(), expense => expense.Description == "Towing to yard");
		}

		// Expenses tab: an expense row double-clicked opens the expense in its detail dialog, and the
		// Delete key asks and takes it off the list (the list raised its rows' prefixed commands,
		// ViewRowSelect_/ViewRowDelete_VehicleExpense, which the form does not compare).
		[Fact]
		public void ExpenseRowOpensOnDoubleClickAndGoesOnDelete()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			DOVehicleExp expense = new BFVehicle(userContext).CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
			expense.Description = "Windscreen chip";
			vehicle.VehicleExpenses.Add(expense);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			using (var answer = new Timer { Interval = 100 })
			{
				ViewContainer list = Field<ViewContainer>(Field<PassengerVehicleExpenses>(form, "viewExpenses"), "viewContainer");
				Guid opened = Guid.Empty;
				WhileOpen<PassengerVehicleExpenseDetailForm>(() => Invoke(list, "OnRowsSelected", (object)new[] { expense.Id }), detail =>
				{
					opened = detail.CurrentDataObject.Id;
					detail.Close();
				});
				Assert.Equal(expense.Id, opened);
				answer.Tick += (sender, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm" && open.Visible);
					if (box != null)
						box.DialogResult = DialogResult.Yes;
				};
				answer.Start();
				Invoke(list, "OnRowsDeleted", (object)new[] { expense.Id });
				Assert.Null(((DOVehicle)form.CurrentDataObject).VehicleExpenses.Get(expense.Id));
			}
		}

		// Expense Entry › Payments: a payment row double-clicked opens the payment in its dialog, and
		// the Delete key asks and takes it off the expense (the list raised its rows' prefixed
		// commands; the form compared names of its own that nothing raised).
		[Fact]
		public void PaymentRowOpensOnDoubleClickAndGoesOnDelete()
		{
			ApplicationUserContext userContext = LogIn();
			var bfVehicle = new BFVehicle(userContext);
			DOVehicleExp expense = bfVehicle.CreateVehicleExpense(StockVehicle(userContext), VehicleExpenseType.StandardExpense);
			DOVehicleExpPayment payment = bfVehicle.CreateVehicleExpensePayment(expense);
			expense.VehicleExpensePayments.Add(payment);
			using (var form = new PassengerVehicleExpenseDetailForm(userContext, expense, false))
			using (var answer = new Timer { Interval = 100 })
			{
				ViewContainer list = Field<ViewContainer>(Field<PassengerVehicleExpenseDetail>(form, "vehicleExpenseDetail"), "PdePayments");
				Guid opened = Guid.Empty;
				WhileOpen<PassengerVehicleExpensePaymentDetailForm>(() => Invoke(list, "OnRowsSelected", (object)new[] { payment.Id }), dialog =>
				{
					opened = dialog.CurrentDataObject.Id;
					dialog.Close();
				});
				Assert.Equal(payment.Id, opened);
				answer.Tick += (sender, e) =>
				{
					Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm" && open.Visible);
					if (box != null)
						box.DialogResult = DialogResult.Yes;
				};
				answer.Start();
				Invoke(list, "OnRowsDeleted", (object)new[] { payment.Id });
				Assert.Null(expense.VehicleExpensePayments.Get(payment.Id));
			}
		}

		// Expenses tab › New Expense in the seed's base tax status, excluding tax at 15%: 400 typed in
		// the amount box (parsed as the box is left) carries 60 tax, and the balance owing is 460.
		[Fact]
		public void ExpenseTypedExcludingTaxCarriesItsTax()
		{
			ApplicationUserContext userContext = LogIn();
			AppCurrencyTaxBox amount = null;
			decimal balance = 0m;
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, StockVehicle(userContext)))
			{
				var expenses = Field<PassengerVehicleExpenses>(form, "viewExpenses");
				WhileOpen<PassengerVehicleExpenseDetailForm>(
					() => Invoke(expenses, "ViewContainer_CommandInvoked", expenses, new CommandEventArgs(UIMenuItems.VehicleExpenseNew)),
					detail =>
					{
						var view = Field<PassengerVehicleExpenseDetail>(detail, "vehicleExpenseDetail");
						amount = Field<AppCurrencyTaxBox>(view, "CurrencyField");
						((AppTextBox)amount).Value = "400";
						Invoke(amount, "OnTextBoxValidating", new System.ComponentModel.CancelEventArgs());
						balance = Field<AppDecimalBox>(view, "BalanceAmountField").Value;
						detail.Close();
					});
			}
			Assert.Equal(TaxStatusEnum.Exclusive, amount.TaxStatusEnum);
			Assert.Equal(60m, amount.TaxAmount);
			Assert.Equal(460m, balance);
		}

		// The Attachments tab, as its selection loads it (InitializeViewAttachments), waited for.
		private static void ShowAttachments(VehicleFormBase form)
		{
			var loading = (System.Threading.Tasks.Task)typeof(VehicleFormBase).GetMethod("InitializeViewAttachments", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form.CurrentDataObject });
			while (!loading.IsCompleted)
			{
				Application.DoEvents();
			}
			loading.GetAwaiter().GetResult();
		}

		// A photo written to file, imported through the vehicle's Attachments tab and saved with it.
		private static void ImportPhoto(ApplicationUserContext userContext, DOVehicle vehicle, string file)
		{
			using (var photo = new Bitmap(400, 300))
				photo.Save(file, ImageFormat.Png);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			{
				ShowAttachments(form);
				typeof(AppAttachmentList).GetMethod("ImportFile", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null).Invoke(Field<AppAttachmentList>(form, "viewAttachments"), new object[] { file });
				form.Save();
			}
		}

		// Photo360 on the vehicle form: with the Total360 extension turned on (Manage Extensions) and the
		// Dealerzone account holding Total360, the Attachments tab lists the vehicle's stored 360° photo.
		[Fact]
		public void VehicleFormListsTheVehiclesTotal360Photo()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			var bfVehicle = new BFVehicle(userContext);
			DOVehicleAttrib photo = bfVehicle.CreateVehicleAtribute(vehicle, VehicleAttributeType.Total360Image1, Guid.Empty);
			bfVehicle.SaveVehicleAttribute(null, photo);
			var extensions = new BFInterface(userContext);
			DOExtenSpec total360 = extensions.SelectExtensionSpec(ExtenSpecKey.VehTotal360Dealer);
			bool wasActive = total360.Active;
			total360.Active = true;
			extensions.SaveExtensionSpec(null, total360);
			try
			{
				using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, bfVehicle.SelectVehicle(vehicle.VehicleId, true)))
				{
					ShowAttachments(form);
					var images = (PassengerVehicleImages)typeof(VehicleFormBase).GetProperty("ViewImages", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					Assert.Equal(photo.Id, Assert.Single(Field<ListBox>(images, "lstTotal360").Items.Cast<DOVehicleAttrib>()).Id);
				}
			}
			finally
			{
				TestState.ClearAmbientTransaction();
				total360.Active = wasActive;
				extensions.SaveExtensionSpec(null, total360);
				TestState.InvalidateCaches();
			}
		}

		// Attachments › Import: an image imported into the form's list and saved with the vehicle
		// (storage on: uploaded to the public container) is listed again, with its picture, when the
		// form is opened anew.
		[Fact]
		public void ImageImportedThroughTheFormIsThereAfterTheFormReopens()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			string file = Path.Combine(Path.GetTempPath(), "photo-" + Guid.NewGuid().ToString("N") + ".png");
			try
			{
				ImportPhoto(userContext, vehicle, file);
				using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true)))
				{
					ShowAttachments(form);
					var image = Assert.IsType<DOVehicleAttachment>(Assert.Single(((DOVehicle)form.CurrentDataObject).VehicleImages));
					Assert.NotEmpty(image.Attachment);
				}
			}
			finally
			{
				File.Delete(file);
				TestState.ClearAmbientTransaction();
			}
		}

		// Summary tab › the vehicle's picture: its click opens the image viewer (the summary raised
		// "ViewImage", which the form has no branch for; its image command is VehicleImages).
		[Fact]
		public void SummaryPictureClickOpensTheImageViewer()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			string file = Path.Combine(Path.GetTempPath(), "photo-" + Guid.NewGuid().ToString("N") + ".png");
			try
			{
				ImportPhoto(userContext, vehicle, file);
				bool opened = false;
				using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true)))
				{
					var summary = AllControls(form).OfType<PassengerVehicleSummary>().Single();
					WhileOpen<VehicleImageViewerDialog>(
						() => { Invoke(summary, "pictureImage_Click", summary, EventArgs.Empty); PumpUntil(() => opened); },
						viewer => { opened = true; viewer.Close(); });
				}
				Assert.True(opened);
			}
			finally
			{
				File.Delete(file);
				TestState.ClearAmbientTransaction();
			}
		}

		// Vehicle › Summary of a vehicle with two imported pictures, saved and reopened: its picture is loaded
		// from its address in the public container (refused to an anonymous reader), and a click shows it in
		// the image viewer (which showed only bytes, and the reopened picture has none), Right the second.
		[Fact]
		public void ReopenedVehiclesPictureShowsOnTheSummaryAndInTheViewer()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			string file = Path.Combine(Path.GetTempPath(), "photo-" + Guid.NewGuid().ToString("N") + ".png");
			try
			{
				ImportPhoto(userContext, vehicle, file);
				ImportPhoto(userContext, new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true), file);
				var shown = new System.Collections.Generic.List<Guid>();
				using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true)))
				{
					var summary = AllControls(form).OfType<PassengerVehicleSummary>().Single();
					PictureBox picture = Field<PictureBox>(summary, "pictureImage");
					PumpUntil(() => picture.Image != picture.InitialImage);
					Assert.NotSame(picture.ErrorImage, picture.Image);
					WhileOpen<VehicleImageViewerDialog>(
						() => { Invoke(summary, "pictureImage_Click", summary, EventArgs.Empty); PumpUntil(() => shown.Count == 2); },
						viewer =>
						{
							PictureBox viewed = AllControls(viewer).OfType<PictureBox>().Single();
							var right = Message.Create(IntPtr.Zero, 0x100, (IntPtr)Keys.Right, IntPtr.Zero);
							for (int step = 0; step < 2; step++, AllControls(viewer).OfType<Button>().Single().PreProcessMessage(ref right))
								shown.Add(viewed.Image != null ? Field<DOBaseCollection>(viewer, "attachments")[Field<int>(viewer, "index")].Id : Guid.Empty);
							viewer.Close();
						});
				}
				Assert.Equal(2, shown.Where(id => id != Guid.Empty).Distinct().Count());
			}
			finally
			{
				File.Delete(file);
				TestState.ClearAmbientTransaction();
			}
		}

		// Vehicle › Summary › the picture's viewer, Right: the next picture is shown full size (the form reads
		// its pictures as thumbnails, and the viewer showed the thumbnail of a picture it had no full image for).
		[Fact]
		public void ViewerShowsTheSteppedToPictureFullSize()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			string file = Path.Combine(Path.GetTempPath(), "photo-" + Guid.NewGuid().ToString("N") + ".png");
			try
			{
				ImportPhoto(userContext, vehicle, file);
				ImportPhoto(userContext, new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true), file);
				Size shown = Size.Empty;
				using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, new BFVehicle(userContext).SelectVehicle(vehicle.VehicleId, true)))
				{
					var summary = AllControls(form).OfType<PassengerVehicleSummary>().Single();
					WhileOpen<VehicleImageViewerDialog>(
						() => { Invoke(summary, "pictureImage_Click", summary, EventArgs.Empty); PumpUntil(() => shown != Size.Empty); },
						viewer =>
						{
							var right = Message.Create(IntPtr.Zero, 0x100, (IntPtr)Keys.Right, IntPtr.Zero);
							AllControls(viewer).OfType<Button>().Single().PreProcessMessage(ref right);
							shown = AllControls(viewer).OfType<PictureBox>().Single().Image.Size;
							viewer.Close();
						});
				}
				Assert.Equal(new Size(800, 600), shown); // the import's full image (its thumbnail is 120x90)
			}
			finally
			{
				File.Delete(file);
				TestState.ClearAmbientTransaction();
			}
		}

		// Summary of an FOB vehicle with a sale, then rebound to an FOB vehicle with none: the sale
		// link kept the first vehicle's sale number; it reads " - ".
		[Fact]
		public void SummaryOfAnFobVehicleWithoutSaleShowsNoEarlierSale()
		{
			ApplicationUserContext userContext = LogIn();
			DOLookupInternal fob = new BFEnvironment(userContext).SelectLookupInternal(LookupInternalCollection.VehicleStatus, (int)VehicleStatus.FOB);
			DOVehicle sold = StockVehicle(userContext), unsold = StockVehicle(userContext);
			sold.VehicleStatusId = unsold.VehicleStatusId = fob.LookupInternalId;
			sold.SaleVehicleSale = new DOSaleVehicle { Sale = new DOSale { SaleNo = 4711 } };
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, sold))
			{
				var summary = AllControls(form).OfType<PassengerVehicleSummary>().Single();
				summary.Bind(sold);
				Assert.StartsWith("4711 ", Field<LinkLabel>(summary, "linkSale").Text);
				summary.Bind(unsold);
				Assert.Equal(" - ", Field<LinkLabel>(summary, "linkSale").Text);
			}
		}

		// Leaving a changed Reg No looks the vehicle up at the MOT fuel label service (its stand-in, where
		// MotFuelAddress points; with none, "System error." was shown) and shows no message.
		[Fact]
		public void LeavingTheRegNoShowsNoError()
		{
			ApplicationUserContext userContext = LogIn();
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, StockVehicle(userContext)))
			{
				var shown = new System.Collections.Generic.List<string>();
				var timer = new Timer { Interval = 200 };
				timer.Tick += (sender, e) =>
				{
					foreach (Form message in Application.OpenForms.Cast<Form>().Where(open => open != form).ToList())
					{
						shown.Add(message.Text);
						message.Close();
					}
				};
				timer.Start();
				var basics = Field<PassengerVehicleBasics>(form, "viewBasicDetails");
				AppTextBox regNo = Field<AppTextBox>(basics, "txtRegNo");
				regNo.Value = "ABC123";
				Invoke(basics, "txtRegNo_Leave", regNo, EventArgs.Empty);
				timer.Dispose();
				Assert.Empty(shown);
				Assert.Equal("Toyota", ((DOVehicle)form.CurrentDataObject).GetFuelSaverResult().Make);
			}
		}

		// A Reg No another vehicle has is warned of when the field is left, as the configuration's
		// default duplicate detection (Always) says: the rules name its methods otherwise, and the
		// search's @0 was left unbound.
		[Fact]
		public void RegNoAnotherVehicleHasIsWarnedOf()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle other = StockVehicle(userContext);
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, StockVehicle(userContext)))
			{
				var basics = Field<PassengerVehicleBasics>(form, "viewBasicDetails");
				var thrown = Assert.Throws<TargetInvocationException>(() => Invoke(basics, "PerformFuelSaverValidation", other.RegNo, "Reg No"));
				Assert.Contains("matches the one you just entered", thrown.InnerException.Message);
			}
		}

		// Sell Vehicle, the sale form closed: the vehicle form shows the vehicle as read again, with
		// what was stored while the sale form was open (its views stayed on the vehicle as it was).
		[Fact]
		public void SaleFormClosedShowsTheVehicleReadAgain()
		{
			ApplicationUserContext userContext = LogIn();
			DOVehicle vehicle = StockVehicle(userContext);
			string engineNo = "ENS" + new Random().Next(1000000).ToString("D6");
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(userContext, vehicle))
			using (Answer(DialogResult.OK, new System.Collections.Generic.List<string>()))
			{
				ToolStripItem sell = Field<ToolStrip>(form, "mainTool").Items.Cast<ToolStripItem>().Single(entry => entry.Name == UIMenuItems.VehicleSaleStart);
				WhileOpen<PassengerSaleForm>(() => sell.PerformClick(), sale =>
				{
					var bfVehicle = new BFVehicle(userContext);
					DOVehicle original = bfVehicle.SelectVehicle(vehicle.VehicleId, true);
					DOVehicle stored = (DOVehicle)original.Copy();
					stored.EngineNo = engineNo;
					bfVehicle.SaveVehicle(original, stored);
					sale.Close();
				});
				Assert.Equal(engineNo, Field<AppTextBox>(Field<PassengerVehicleBasics>(form, "viewBasicDetails"), "txtEngineNo").Value);
				Assert.Equal(engineNo, ((DOVehicle)form.CurrentDataObject).EngineNo);
			}
		}

		// New Task (the Vehicles tile's quick actions) makes a ClientTask: a general task, which its
		// maker may edit, so the task form saves it.
		[Fact]
		public void TaskMadeByNewTaskIsSavedByItsMaker()
		{
			ApplicationUserContext userContext = LogIn();
			var bfWorkflow = new BFWorkflow(userContext);
			DOTask task = bfWorkflow.CreateTask(TaskType.ClientTask, TaskStatus.Pending, TaskPriority.Normal);
			Assert.True(task.CanUserEditTask);
			using (var form = new TaskForm(userContext, task))
			{
				form.Save();
			}
			Assert.NotNull(bfWorkflow.SelectTask(task.Id, false));
			DOTask later = bfWorkflow.CreateTask(TaskType.ClientTask, TaskStatus.Pending, TaskPriority.Normal);
			later.StartDate = later.StartDate.AddDays(3);
			bfWorkflow.SaveTask(null, later);
			// Due now, it is listed by the reminder dialog that Home's minute tick opens once the
			// auto tasks (the workflow's queries over tblTask) have run; one due in three days is not.
			using (var home = new Home(userContext))
			{
				Invoke(home, "TimerMinuteCallback", (object)null);
				ReminderDialog dialog = Application.OpenForms.OfType<ReminderDialog>().Single();
				try
				{
					Assert.Contains(task.Id, Field<ViewContainer>(dialog, "_viewContainerU1").GetIds());
					Assert.DoesNotContain(later.Id, Field<ViewContainer>(dialog, "_viewContainerU1").GetIds());
				}
				finally
				{
					dialog.Close();
					dialog.Dispose();
				}
			}
		}
	}
}
