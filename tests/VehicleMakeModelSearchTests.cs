using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Export;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;
using static Dealership.Tests.TestState;

namespace Dealership.Tests
{
	/// <summary>
	/// The Vehicles tab's Make/Model and its All Fields search
	/// by make; the Export tab's Create queues one server task (TaskStatus.Due).
	/// </summary>
	public class VehicleMakeModelSearchTests
	{
		// A vehicle of a make and its model (a branch of the make, as the vehicle form's Add New saves
		// them): the Vehicles tab's search on All Fields for the make lists it, its Make/Model with the model.
		[Fact]
		public void VehiclesTabFindsTheVehicleByItsMakeAndShowsItsModel()
		{
			TestState.InvalidateCaches();
			UserSessionContextBase session = new BFCompany(new ApplicationUserContext("key", SqlStandInTests.ConnectionString)).Login("dealer", "dealer-password", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid());
			var userContext = new ApplicationUserContext(session, UserInterface.ElbeLioDesktop);
			var environment = new BFEnvironment(userContext);
			string suffix = new string(Guid.NewGuid().ToString("N").Select(c => (char)('a' + c % 26)).Take(8).ToArray());
			DOLookupExternal make = environment.CreateLookupExternal(VehicleClass.PassengerVehicle, LookupExternalCollection.VehicleManufacturer);
			make.Name = "VsMake" + suffix;
			environment.SaveLookupExternal(null, make);
			DOLookupExternal model = environment.CreateLookupExternal(VehicleClass.PassengerVehicle, LookupExternalCollection.VehicleModel, make);
			model.Name = "VsModel" + suffix;
			environment.SaveLookupExternal(null, model);
			var bfVehicle = new BFVehicle(userContext);
			DOVehicle vehicle = bfVehicle.CreateVehicle(VehicleClass.PassengerVehicle, VehiclePurchaseType.ReceivedIn, userContext.OwnerCompanyId);
			bfVehicle.InitializeVehicle(vehicle);
			vehicle.ManuId = make.Id;
			vehicle.ModelId = model.Id;
			bfVehicle.SaveVehicle(null, vehicle);

			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				using (var form = new Form())
				using (var tab = new TabVehicles())
				{
					form.Controls.Add(tab);
					tab.Initialize(userContext);
					tab.Bind(null);
					// The user picks the vehicle's dealership (the list holds the other tests' too) and searches.
					Field<AppComboBox>(tab, "cboDealership").SelectedGuid = userContext.OwnerCompanyId;
					Field<AppTextBox>(tab, "ctlSearchText").Value = make.Name;
					Invoke(tab, "cbtnSearch_Click", null, EventArgs.Empty);
					var grid = Field<ViewContainer>(tab, "mViewVehicles");
					PumpUntil(() => grid.HasItem(vehicle.VehicleId), 60);
					Assert.True(grid.HasItem(vehicle.VehicleId));
					Assert.Equal(make.Name + model.Name, ((DOVehicle)grid.GetObject(vehicle.VehicleId)).ManuModelCaption);
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		// The Export tab's Create (its "Create new export" item) twice for an FTP spec the user may use:
		// the second finds the task the first queued (status Due, the Pending that the check reads).
		[Fact]
		public void TwoCreatesOfAServerExportQueueOneTask()
		{
			string connectionString = SqlStandInTests.ConnectionString;
			var database = new DAWorkflow(new UserSessionContextBase("key", connectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(connectionString), null);
			var ftp = new BFEnvironment(new ApplicationUserContext("key", connectionString)).SelectLookupInternal(LookupInternalCollection.ExportPersistType, (int)ExportPersistType.FTP);
			var spec = new DOExportSpec { ExportSpecId = Guid.NewGuid(), Name = "Server run", PersistTypeId = ftp.LookupInternalId, Active = true, PersistTypeFTPServer = "ftp.example.test", PersistTypeFTPUsername = "export", PersistTypeFTPPassword = "export-password" };
			new BFInterface(new ApplicationUserContext("key", connectionString)).SaveExportSpec(null, spec);
			var user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "export" + Guid.NewGuid().ToString("N"), SecurityRights = spec.ExportSpecId.ToString(), Active = true };
			database.Save(null, user);
			TestState.InvalidateCaches();
			var userContext = new ApplicationUserContext("key", connectionString) { OwnerId = user.ContactId };

			using (var host = new Form())
			using (var answer = new System.Windows.Forms.Timer { Interval = 200 })
			{
				var tab = new TabExport();
				host.Controls.Add(tab);
				tab.Initialize(userContext);
				tab.Bind(null);
				ExportHeaderItem create = Field<Panel>(tab, "pnlExportHeaderItemHolder").Controls.OfType<ExportHeaderItem>().Single();
				// Its confirmation is closed as it shows.
				answer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Where(f => f != host).ToList().ForEach(f => f.Close());
				answer.Start();
				Invoke(tab, "NewExportHeaderItem_Selected", create, new DataObjectEventArgs(create.ExportSpec));
				Invoke(tab, "NewExportHeaderItem_Selected", create, new DataObjectEventArgs(create.ExportSpec));
			}

			DOTaskPlan plan = database.SelectWhere(typeof(DOTaskPlan), "CustomField1 = {0}", spec.ExportSpecId.ToString()).OfType<DOTaskPlan>().Single();
			Assert.Single(database.SelectWhere(typeof(DOTask), "TaskPlanId = {0}", plan.TaskPlanId));
		}
	}
}
