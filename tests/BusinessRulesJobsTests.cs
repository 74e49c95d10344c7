using System;
using System.Data;
using System.IO;
using System.Reflection;
using GarveRo.Core.DataAccess;
using GarveRo.Core.Common.Cryptography;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// Jobs of 010 that end in a rule's own work: the failed-login count, the CSV import, the local
	/// export and import, and a listing agent's feed, through the facades (009) on the stand-in.
	/// </summary>
	public class BusinessRulesJobsTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		private static ApplicationUserContext Session()
		{
			return new ApplicationUserContext("key", ConnectionString);
		}

		private static DAEnvironment Database()
		{
			return new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
		}

		private static int FailedLoginCount(DAEnvironment database, Guid contactId)
		{
			DataSet result = database.ExecuteDataSet("select FailedLoginCount from Contact where ContactId = {0}", contactId);
			return Convert.ToInt32(result.Tables[0].Rows[0][0]);
		}

		// User list, "reset the failed login count": each refused password raises the user's count,
		// and the reset clears it.
		[Fact]
		public void RefusedLoginRaisesTheCountThatTheResetClears()
		{
			DAEnvironment database = Database();
			string username = "jobs" + Guid.NewGuid().ToString("N");
			DOContact user = new DOContact { ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = username, Password = Hashing.ComputeHash("S3cret"), Active = true };
			database.Save(null, user);

			Assert.Throws<SecurityException>(() => new BFCompany(Session()).Login(username, "wrong", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid()));
			Assert.Throws<SecurityException>(() => new BFCompany(Session()).Login(username, "wrong", "domain", "person", "machine", UserInterface.ElbeLioDesktop, Guid.NewGuid()));
			Assert.Equal(2, FailedLoginCount(database, user.Id));

			new BFCompany(Session()).ResetFailedLoginCount();
			Assert.Equal(0, FailedLoginCount(database, user.Id));
		}

		// Import of a spec's CSV file: each row is matched to its vehicle by stock number and gets the
		// row's VIN, year and price. (A new stock number is drawn by a stored procedure whose name is
		// a hidden string, so the rows are vehicles already in stock.)
		[Fact]
		public void RunImportWritesEachRowOfTheCsvIntoItsVehicle()
		{
			DAVehicle database = new DAVehicle(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			TestState.EnsureTaxStatus(TaxStatusEnum.None);
			int stockNo = new Random().Next(700000, 799999);
			DOVehicle first = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = stockNo, VehicleClass = VehicleClass.Car, Active = true };
			DOVehicle second = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = stockNo + 1, VehicleClass = VehicleClass.Car, Active = true };
			database.Save(null, first);
			database.Save(null, second);
			// The stock and sale number counters that the import sets after the last number.
			foreach (CounterType counterType in new[] { CounterType.VehicleStockNumber, CounterType.SaleNumber })
			{
				if (database.SelectWhere(typeof(DOConfigCounter), "CounterType = {0}", (int)counterType).Count == 0)
				{
					database.Save(null, new DOConfigCounter { ConfigCounterId = Guid.NewGuid(), CounterType = counterType, NextValue = 1 });
				}
			}
			string path = Path.Combine(Path.GetTempPath(), "import" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(path, "RemoteId,VIN,ManufactureYear,SalePrice\r\n" + stockNo + ",JT1IMPORT0001,2015,\"$12,995\"\r\n" + (stockNo + 1) + ",JT1IMPORT0002,2016,8500\r\n");
			DOImportSpec importSpec = new DOImportSpec { ImportSource = path, EnableVehicle = true };

			new BFInterface(Session()).RunImport(importSpec, null, null);

			DOVehicle imported = (DOVehicle)database.SelectById(typeof(DOVehicle), first.Id);
			Assert.Equal("JT1IMPORT0001", imported.VIN);
			Assert.Equal(2015, imported.ManuYear);
			Assert.Equal(12995m, imported.RetailPriceAmount);
			Assert.Equal("JT1IMPORT0002", ((DOVehicle)database.SelectById(typeof(DOVehicle), second.Id)).VIN);
		}

		// Import of a spec's CSV file: a price with cents keeps its decimal point ("$12,995.50" is
		// 12995.50, not 1299550).
		[Fact]
		public void RunImportKeepsTheCentsOfACsvPrice()
		{
			DAVehicle database = new DAVehicle(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			TestState.EnsureTaxStatus(TaxStatusEnum.None);
			DOVehicle vehicle = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = new Random().Next(600000, 699999), VehicleClass = VehicleClass.Car, Active = true };
			database.Save(null, vehicle);
			foreach (CounterType counterType in new[] { CounterType.VehicleStockNumber, CounterType.SaleNumber })
			{
				if (database.SelectWhere(typeof(DOConfigCounter), "CounterType = {0}", (int)counterType).Count == 0)
				{
					database.Save(null, new DOConfigCounter { ConfigCounterId = Guid.NewGuid(), CounterType = counterType, NextValue = 1 });
				}
			}
			string path = Path.Combine(Path.GetTempPath(), "import" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(path, "RemoteId,SalePrice\r\n" + vehicle.StockNo + ",\"$12,995.50\"\r\n");

			new BFInterface(Session()).RunImport(new DOImportSpec { ImportSource = path, EnableVehicle = true }, null, null);

			Assert.Equal(12995.50m, ((DOVehicle)database.SelectById(typeof(DOVehicle), vehicle.Id)).RetailPriceAmount);
		}

		// Local export and import: the file that the export writes of two vehicles brings them back,
		// field for field, once they are gone from the database.
		[Fact]
		public void LocalExportOfTwoVehiclesImportsAgainIntoEqualRows()
		{
			DAVehicle database = new DAVehicle(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
			DOVehicle first = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = new Random().Next(800000, 899999), VehicleClass = VehicleClass.Car, VIN = "LX1" + tag, RegNo = "A,\"1\"", ManuYear = 2012, RetailPriceAmount = 15990.5m, PurchaseDate = new DateTime(2024, 3, 1, 10, 30, 0), Active = true };
			DOVehicle second = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = first.StockNo + 1, VehicleClass = VehicleClass.Motorcycle, VIN = "LX2" + tag, Comment = "line one\r\nline two", ManuYear = 2019, Active = true };
			database.Save(null, first);
			database.Save(null, second);
			DOVehicle[] stored = { (DOVehicle)database.SelectById(typeof(DOVehicle), first.Id), (DOVehicle)database.SelectById(typeof(DOVehicle), second.Id) };
			BFInterface bfInterface = new BFInterface(Session());

			byte[] file = bfInterface.RunLocalExport(EntityType.Vehicle, (int)ActiveStatus.Active, null);
			database.Delete(stored[0]);
			database.Delete(stored[1]);
			Assert.Equal(string.Empty, bfInterface.RunLocalImport(EntityType.Vehicle, file, null));

			foreach (DOVehicle before in stored)
			{
				DOVehicle after = (DOVehicle)database.SelectById(typeof(DOVehicle), before.Id);
				Assert.NotNull(after);
				foreach (PropertyInfo field in DataObjectSchemaManager.GetSchema(typeof(DOVehicle)).GetFieldInfoArrayIncludingId())
				{
					if (field.Name != "ModifiedBy" && field.Name != "ModifiedDate")
					{
						Assert.Equal(field.GetValue(before, null), field.GetValue(after, null));
					}
				}
			}
		}

		// Export to the Acme listing site: the agent writes its stock file from the vehicles of the
		// database that carry the export spec, one Vehicle element each, with the export description
		// of the vehicle form's Export tab.
		private static DAVehicle AcmeDatabase()
		{
			DAVehicle database = new DAVehicle(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			// The program's status lookup that the export leaves sold vehicles out by.
			if (database.SelectWhere(typeof(DOLookupInternal), "Collection = {0} and Member = {1}", (int)LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Sold).Count == 0)
			{
				database.Save(null, new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Collection = LookupInternalCollection.VehicleStatus, Member = (int)VehicleStatus.Sold, Name = "Sold", Active = true });
			}
			// The Photo360 extension, off: the export adds no 360 images.
			if (database.SelectWhere(typeof(DOExtenSpec), "ExtenKey = {0}", (int)ExtenSpecKey.VehTotal360Dealer).Count == 0)
			{
				database.Save(null, new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.VehTotal360Dealer, Active = false });
			}
			return database;
		}

		private static void RunAcmeExport(DOExportSpec exportSpec)
		{
			TestState.InvalidateCaches();
			new BFInterface(Session()).RunExtensionSpec(new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.Template600100 }, ExtenServiceType.ExportVehicles, exportSpec);
		}

		[Fact]
		public void AcmeListingAgentWritesBothVehiclesOfTheSpecIntoItsStockFile()
		{
			DAVehicle database = AcmeDatabase();
			DOExportSpec exportSpec = new DOExportSpec { ExportSpecId = Guid.NewGuid() };
			string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
			DOVehicle first = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = new Random().Next(900000, 999999), VehicleClass = VehicleClass.Car, VIN = "AC1" + tag, Description = "One owner " + tag, ExportSpecs = exportSpec.ExportSpecId.ToString(), Active = true };
			DOVehicle second = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = first.StockNo + 1, VehicleClass = VehicleClass.GoodsVehicle, VIN = "AC2" + tag, ExportSpecs = exportSpec.ExportSpecId.ToString(), Active = true };
			database.Save(null, first);
			database.Save(null, second);
			string stockFile = Path.Combine(Environment.CurrentDirectory, "stock.xml");
			File.Delete(stockFile);

			RunAcmeExport(exportSpec);

			System.Xml.XmlDocument stock = new System.Xml.XmlDocument();
			stock.Load(stockFile);
			// Each of the spec's vehicles once (vehicles flagged for all exports, such as new ones, come too).
			Assert.Equal(2, stock.SelectNodes(string.Format("/VehicleFile/Vehicle[Identification/@Id='{0}' or Identification/@Id='{1}']", first.Id, second.Id)).Count);
			Assert.Equal("AC1" + tag, stock.SelectSingleNode(string.Format("/VehicleFile/Vehicle[Identification/@Id='{0}']/Identification/@VIN", first.Id)).Value);
			Assert.Equal("AC2" + tag, stock.SelectSingleNode(string.Format("/VehicleFile/Vehicle[Identification/@Id='{0}']/Identification/@VIN", second.Id)).Value);
			Assert.Equal("One owner " + tag, stock.SelectSingleNode(string.Format("/VehicleFile/Vehicle[Identification/@Id='{0}']/Description", first.Id)).InnerText);
			// Each vehicle's class by its own name, not by another name of its value.
			Assert.Equal("PassengerVehicle", stock.SelectSingleNode(string.Format("/VehicleFile/Vehicle[Identification/@Id='{0}']/VehicleClass", first.Id)).InnerText);
			Assert.Equal("GoodsVehicle", stock.SelectSingleNode(string.Format("/VehicleFile/Vehicle[Identification/@Id='{0}']/VehicleClass", second.Id)).InnerText);
		}

		// The Acme fixed configuration: each vehicle list with its rows of every class (a passenger
		// car's make and model, a goods vehicle's colour), under the list's own name.
		[Fact]
		public void AcmeConfigFixFileListsTheLookupsOfEveryClassUnderTheirListsOwnNames()
		{
			DAVehicle database = AcmeDatabase();
			string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
			DOLookupExternal make = new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Collection = LookupExternalCollection.VehicleManufacturer, VehicleClass = VehicleClass.PassengerVehicle, Name = "Make" + tag, Active = true };
			database.Save(null, make);
			database.Save(null, new DOLookupExternal { LookupExternalId = Guid.NewGuid(), ParentId = make.Id, Collection = LookupExternalCollection.VehicleModel, VehicleClass = VehicleClass.PassengerVehicle, Name = "Model" + tag, Active = true });
			database.Save(null, new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Collection = LookupExternalCollection.VehicleColorExterior, VehicleClass = VehicleClass.GoodsVehicle, Name = "Colour" + tag, Active = true });

			RunAcmeExport(new DOExportSpec { ExportSpecId = Guid.NewGuid() });

			Newtonsoft.Json.Linq.JObject config = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(Path.Combine(Environment.CurrentDirectory, "VendorConfigFix.json")));
			Assert.Equal(new[] { "VehicleManufacturer", "VehicleModel", "VehicleBodyStyle", "VehicleFuelType", "VehicleTransmission", "VehicleColorExterior" }, System.Linq.Enumerable.Select(config.Properties(), property => property.Name));
			Assert.Contains(config["VehicleManufacturer"], row => (string)row["Name"] == "Make" + tag);
			Assert.Contains(config["VehicleModel"], row => (string)row["Name"] == "Model" + tag);
			Assert.Contains(config["VehicleColorExterior"], row => (string)row["Name"] == "Colour" + tag);
		}
	}
}
