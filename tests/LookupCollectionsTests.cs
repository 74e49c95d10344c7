using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Desktop.Administration.BodyStyle;
using Welvorio.RichClient.MC3Desktop.Administration.FuelType;
using Welvorio.RichClient.MC3Desktop.Administration.Model;
using Welvorio.RichClient.MC3Desktop.Contact;
using Welvorio.RichClient.MC3Desktop.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// Lookups that a form's Add New saves and other forms list: the added
	/// collection names (011 LookupExternalCollection: Model, BodyStyle, VehicleExpenseCategory…) are
	/// the first commit's collections.
	/// </summary>
	public class LookupCollectionsTests
	{
		// Picks <Add New...> on a list (its handler, named addNew, on view): the dialog of type T it
		// opens gets name in its text box named box and its OK.
		private static void AddNew<T>(object view, string addNew, string box, string name) where T : Form
		{
			WhileOpen<T>(() => Invoke(view, addNew, view, EventArgs.Empty), dialog =>
			{
				AllControls(dialog).OfType<AppTextBox>().First(text => text.Name == box).Value = name;
				Invoke(dialog, "OnFormAccept");
			});
		}

		private static ApplicationUserContext LogIn(out DOVehicle vehicle)
		{
			ApplicationUserContext context = TestState.LogInAdministrator("Lookups");
			vehicle = new BFVehicle(context).CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, context.OwnerCompanyId);
			return context;
		}

		private static DOLookupExternal SaveMake(BFEnvironment environment, string prefix)
		{
			DOLookupExternal make = environment.CreateLookupExternal(VehicleClass.Car, LookupExternalCollection.VehicleManufacturer);
			make.Name = prefix + " " + Guid.NewGuid().ToString("N");
			environment.SaveLookupExternal(null, make);
			return make;
		}

		// Basics › Model › <Add New...> under a make: the model is saved where the model wizard
		// (Manage Vehicle Assignments › Car › Model) reads it, whose Edit shows it; the vehicle form
		// opened again shows it picked.
		[Fact]
		public void ModelAddedOnTheVehicleFormIsEditedInTheModelWizard()
		{
			ApplicationUserContext context = LogIn(out DOVehicle vehicle);
			var environment = new BFEnvironment(context);
			DOLookupExternal make = SaveMake(environment, "Make");
			string modelName = "Model " + Guid.NewGuid().ToString("N");
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, vehicle))
			{
				var basics = Field<PassengerVehicleBasics>(form, "viewBasicDetails");
				Field<AppComboBox>(basics, "cboManuId").SelectedGuid = make.Id;
				AddNew<EditModelDialog>(basics, "cboModelId_AddNewSelected", "textBoxModel", modelName);
				form.Save();
			}
			DOLookupExternal model = ((DOLookupExternal)environment.SelectLookupExternal(make.Id)).Branches.Cast<DOLookupExternal>().Single(lookup => lookup.Name == modelName);

			using (var wizard = new WizardModel(context, VehicleClass.Car))
			{
				wizard.Show();
				TreeAction tree = AllControls(wizard).OfType<TreeAction>().Single();
				tree.SelectedObject = model;
				tree.EditButton.PerformClick();
				// The edit step's model page (shown for a model only) holds its name.
				Assert.Equal(modelName, AllControls(wizard).OfType<AppTextBox>().Single(text => text.Name == "textBoxModel" && text.Visible).Value);
			}
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, new BFVehicle(context).SelectVehicle(vehicle.VehicleId, false)))
			{
				Assert.Equal(model.Id, Field<AppComboBox>(Field<PassengerVehicleBasics>(form, "viewBasicDetails"), "cboModelId").SelectedGuid);
			}
		}

		// Basics › Variant › <Add New...> under a make and its model: the variant dialog shows the
		// make in its Manufacturer box and the model in its Model box.
		[Fact]
		public void VariantDialogShowsTheMakeAndModelInTheirBoxes()
		{
			ApplicationUserContext context = LogIn(out DOVehicle vehicle);
			var environment = new BFEnvironment(context);
			DOLookupExternal make = SaveMake(environment, "Make");
			DOLookupExternal model = environment.CreateLookupExternal(VehicleClass.Car, LookupExternalCollection.VehicleModel, make);
			model.Name = "Model " + Guid.NewGuid().ToString("N");
			environment.SaveLookupExternal(null, model);
			string shownMake = null, shownModel = null;
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, vehicle))
			{
				var basics = Field<PassengerVehicleBasics>(form, "viewBasicDetails");
				Field<AppComboBox>(basics, "cboManuId").SelectedGuid = make.Id;
				Field<AppComboBox>(basics, "cboModelId").SelectedGuid = model.Id;
				WhileOpen<EditVariantDialog>(() => Invoke(basics, "cboVariantId_AddNewSelected", basics, EventArgs.Empty), dialog =>
				{
					var variant = Field<VehicleVariant>(dialog, "_vehicleVariant1");
					shownMake = Field<AppTextBox>(variant, "textBoxManufacturer").Value;
					shownModel = Field<AppTextBox>(variant, "textBoxModel").Value;
					Field<AppTextBox>(variant, "textBoxVariant").Value = "Variant";
					Invoke(dialog, "OnFormAccept");
				});
			}
			Assert.Equal(make.Name, shownMake);
			Assert.Equal(model.Name, shownModel);
		}

		// Mechanical › Fuel Type › <Add New...> with the type None: the rules' refusal reaches the
		// program's error report (Application.ThreadException, which shows its message).
		[Fact]
		public void FuelTypeOfTypeNoneIsRefusedWithTheRulesMessage()
		{
			ApplicationUserContext context = LogIn(out DOVehicle vehicle);
			Guid none = new BFEnvironment(context).SelectLookupInternal(LookupInternalCollection.EZFuelType, 0).LookupInternalId;
			var reported = new List<string>();
			System.Threading.ThreadExceptionEventHandler report = (sender, e) => reported.Add(e.Exception.Message);
			Application.ThreadException += report;
			try
			{
				using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, vehicle))
				{
					AppComboBox fuelTypes = Field<AppComboBox>(Field<PassengerVehicleMechanical>(form, "viewMechanical"), "cmbFuelType1");
					WhileOpen<EditFuelTypeDialog>(() => Invoke(fuelTypes, "OnAddNewSelected", fuelTypes, EventArgs.Empty), dialog =>
					{
						var fuelType = Field<AppViewBase>(dialog, "fuelTypeEdit");
						Field<AppTextBox>(fuelType, "appTextBox1").Value = "Fuel";
						Field<AppComboBox>(fuelType, "appComboBox1").SelectedGuid = none;
						Invoke(dialog, "OnFormAccept");
					});
				}
			}
			finally
			{
				Application.ThreadException -= report;
			}
			Assert.Equal(new[] { "Fuel type not recognised, enter a valid type e.g. \"DI\" for Diesel." }, reported);
		}

		// Basics › Body Style › <Add New...>: the body style is listed by the body style wizard
		// (Manage Vehicle Assignments › Car › Body Style) and by the vehicle form opened again.
		[Fact]
		public void BodyStyleAddedOnTheVehicleFormIsListedInItsWizardAndOnReopen()
		{
			ApplicationUserContext context = LogIn(out DOVehicle vehicle);
			string styleName = "Body " + Guid.NewGuid().ToString("N");
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, vehicle))
			{
				AddNew<EditBodyStyleDialog>(Field<PassengerVehicleBasics>(form, "viewBasicDetails"), "cboBodyStyleId_AddNewSelected", "Name", styleName);
				form.Save();
			}
			vehicle = new BFVehicle(context).SelectVehicle(vehicle.VehicleId, false);

			using (var wizard = new WizardBodyStyle(context, VehicleClass.Car))
			{
				wizard.Show();
				Assert.Contains(vehicle.BodyStyleId, AllControls(wizard).OfType<ViewContainer>().Single().GetObjects().Cast<DOLookupExternal>().Select(style => style.Id));
			}
			using (VehicleFormBase form = VehicleFormBase.CreateVehicleForm(context, vehicle))
			{
				AppComboBox styles = Field<AppComboBox>(Field<PassengerVehicleBasics>(form, "viewBasicDetails"), "cboBodyStyleId");
				Assert.Equal(styleName, ((DOLookupExternal)styles.SelectedValue).Name);
			}
		}

		// Expenses › New Expense › Category › <Add New...>: the category is listed by the next
		// expense's form.
		[Fact]
		public void ExpenseCategoryAddedOnTheExpenseFormIsListedThereAgain()
		{
			ApplicationUserContext context = LogIn(out DOVehicle vehicle);
			var bfVehicle = new BFVehicle(context);
			DOVehicleExp expense = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
			using (var form = new PassengerVehicleExpenseDetailForm(context, expense, false))
			{
				form.Show();
				AddNew<EditLookupExternalDialog>(Field<PassengerVehicleExpenseDetail>(form, "vehicleExpenseDetail"), "CmbCategory_AddNewSelected", "Name", "Category");
			}
			Assert.NotEqual(Guid.Empty, expense.CategoryId);

			using (var form = new PassengerVehicleExpenseDetailForm(context, bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense), false))
			{
				form.Show();
				Assert.True(Field<AppComboBox>(Field<PassengerVehicleExpenseDetail>(form, "vehicleExpenseDetail"), "CmbCategory").Contains(expense.CategoryId));
			}
		}

		// Expenses › New Expense › Supplier › <Add New...>: the expense opened again
		// shows the company made there, and the next expense's supplier list offers it.
		[Fact]
		public void ExpenseSupplierAddedOnTheExpenseFormIsListedThereAgain()
		{
			ApplicationUserContext context = LogIn(out DOVehicle vehicle);
			var bfVehicle = new BFVehicle(context);
			DOVehicleExp expense = bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense);
			// The expense whose supplier is added, the same opened again, a second expense.
			foreach (DOVehicleExp opened in new[] { expense, expense, bfVehicle.CreateVehicleExpense(vehicle, VehicleExpenseType.StandardExpense) })
			{
				Guid supplier = expense.SupplierId;
				using (var form = new PassengerVehicleExpenseDetailForm(context, opened, false))
				{
					form.Show();
					var detail = Field<PassengerVehicleExpenseDetail>(form, "vehicleExpenseDetail");
					if (supplier == Guid.Empty)
						AddNew<CompanyForm>(detail, "CmbVendor_AddNewSelected", "companyNameTextBox", "Supplier " + Guid.NewGuid().ToString("N"));
					else
						Assert.True(Field<AppComboBox>(detail, "CmbSupplier").Contains(supplier));
				}
			}
			Assert.NotEqual(Guid.Empty, expense.SupplierId);
		}

		// An imported name with a Windows line break (\r\n) where the saved lookup has a space is
		// the saved lookup, not a new one (BREnvironment.LookupExternal SelectLookupExternal).
		[Fact]
		public void LookupNameWithAWindowsLineBreakFindsTheSavedLookup()
		{
			ApplicationUserContext context = TestState.LogInAdministrator("Lookups");
			var environment = new BFEnvironment(context);
			DOLookupExternal make = SaveMake(environment, "Make");
			DOLookupExternal found = environment.SelectLookupExternal(VehicleClass.Car, LookupExternalCollection.VehicleManufacturer, make.Name.Replace(" ", "\r\n"), true, true, null);
			Assert.Equal(make.Id, found.Id);
		}
	}
}
