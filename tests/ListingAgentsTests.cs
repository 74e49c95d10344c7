using System;
using System.IO;
using System.Linq;
using GarveRo.Core.Common.Session;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using Microsoft.WindowsAzure.Storage.Blob;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// The listing agents that publish the export spec's vehicles, run as the export runs them
	/// (BFInterface.RunExtensionSpec with the spec), on the stand-in database and storage.
	/// </summary>
	public class ListingAgentsTests
	{
		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		private static ApplicationUserContext Session()
		{
			return new ApplicationUserContext("key", ConnectionString);
		}

		// A session whose user keeps a Dealerzone login, through which the rules reach the public
		// storage container (the Dealerzone stand-in hands out its address in the storage stand-in).
		internal static ApplicationUserContext SessionWithDealerzoneLogin()
		{
			ApplicationUserContext session = Session();
			DOContact user = new DOContact
			{
				ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "la" + Guid.NewGuid().ToString("N"), Active = true,
				DZUsername = Welvorio.Utilities.Common.Cryptography.Hashing.Encrypt("dealer", session.EncryptionKey),
				DZPassword = Welvorio.Utilities.Common.Cryptography.Hashing.Encrypt("dealer-password", session.EncryptionKey)
			};
			new BFCompany(session).SaveContact(null, user);
			BFInterface exports = new BFInterface(session);
			if (exports.SelectExportSpec(ExtenSpecKey.DealerzoneExportSpec) == null)
			{
				exports.SaveExportSpec(null, new DOExportSpec { ExportSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.DealerzoneExportSpec, PersistTypeHTTPDoNotUseDefaultProxy = true });
			}
			session.OwnerId = user.Id;
			return session;
		}

		// The PribeLia listing's transmission: an automatic vehicle is listed as A (it was sent as M,
		// the manual code).
		[Fact]
		public void PribeLiaListsAnAutomaticTransmissionAsA()
		{
			var agent = new Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia(Session(), new DOExtenSpec(), null);
			var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, Transmission = new DOLookupExternal { Name = "Automatic" } };
			var attributes = (Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia.Attribute[])agent.GetType().GetMethod("CreateAttributes", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(agent, new object[] { null, new DOExportSpec(), new DOExtenSpec(), vehicle, new DOBaseCollection(), null });
			Assert.Equal("A", attributes.Single(attribute => attribute.Name == "Transmission").Value);
		}

		// The PribeLia listing of a diesel vehicle with a Turbodiesel engine, edited while live with Rotary
		// cylinders: its fuel type is Diesel (it was Petrol, the Turbo test matched first) and the cylinders
		// stay Rotary (the listing failed to build, the text has no space).
		[Fact]
		public void PribeLiaListsATurbodieselAsDieselAndKeepsRotaryCylinders()
		{
			var agent = new Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia(Session(), new DOExtenSpec(), null);
			var vehicle = new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle, EngineType1 = new DOLookupExternal { Name = "Turbodiesel" }, FuelType1 = new DOLookupExternal { Name = "Diesel" } };
			var live = new Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia.EditListingRequest { Attributes = new[] { new Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia.Attribute { Name = "Cylinders", Value = "Rotary" } } };
			var attributes = (Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia.Attribute[])TestState.Invoke(agent, "CreateAttributes", null, new DOExportSpec(), new DOExtenSpec(), vehicle, new DOBaseCollection(), live);
			Assert.Equal("Diesel", attributes.Single(attribute => attribute.Name == "Fuel Type").Value);
			Assert.Equal("Rotary", attributes.Single(attribute => attribute.Name == "Cylinders").Value);
		}

		// A live PribeLia listing compared with the one built for the vehicle: a changed approximate value
		// (a name with a space) is a change to send (the names were compared without their spaces).
		[Fact]
		public void PribeLiaListingWhoseApproximateValueChangedIsNotOkAsIs()
		{
			var agent = new Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia(Session(), new DOExtenSpec(), null);
			Func<string, Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia.EditListingRequest> listing = value => new Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia.EditListingRequest
			{
				Category = "0001-0268-", Title = "Car", Description = new[] { "Car" },
				Attributes = new[] { new Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent.ListingAgentPribeLia.Attribute { Name = "Approximate Value", Value = value } }
			};
			object okAsIs = agent.GetType().GetMethod("CompareEditListings", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(agent, new object[] { new DOVehicle { VehicleClass = VehicleClass.PassengerVehicle }, listing("10000"), listing("12000") });
			Assert.False((bool)okAsIs);
		}

		// The Facebook catalogue feed: a CSV row per vehicle of the spec, uploaded to the public
		// storage container, whose address the agent stores on the spec.
		[Fact]
		public void FacebookListingAgentUploadsAFeedRowForEachVehicleOfTheSpec()
		{
			DAVehicle database = new DAVehicle(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			if (database.SelectWhere(typeof(DOLookupInternal), "Collection = {0} and Member = {1}", (int)LookupInternalCollection.VehicleStatus, (int)VehicleStatus.Sold).Count == 0)
			{
				database.Save(null, new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Collection = LookupInternalCollection.VehicleStatus, Member = (int)VehicleStatus.Sold, Name = "Sold", Active = true });
			}
			if (database.SelectWhere(typeof(DOExtenSpec), "ExtenKey = {0}", (int)ExtenSpecKey.ListingAgentFacebook).Count == 0)
			{
				database.Save(null, new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.ListingAgentFacebook, Active = true });
			}
			string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
			DOExportSpec exportSpec = new DOExportSpec { ExportSpecId = Guid.NewGuid(), Name = "Facebook " + tag, ExtenKey = ExtenSpecKey.ListingAgentFacebook, Active = true };
			exportSpec.PersistTypeStorageDirectoryPath = "listing-" + tag;
			exportSpec.PersistTypeStorageFileName = "feed.csv";
			exportSpec.PersistTypeStorageVehicleUrl = "http://127.0.0.1/vehicle/{StockNo}";
			database.Save(null, exportSpec);
			// What the feed reads of each vehicle: its dealership (with its city), odometer unit and colour.
			DOLookupExternal city = new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Collection = LookupExternalCollection.City, Name = "City" + tag, Active = true };
			database.Save(null, city);
			DOCompany dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Dealership " + tag, PhysicalCityId = city.Id, Active = true };
			database.Save(null, dealership);
			DOLookupInternal kilometer = (DOLookupInternal)database.SelectWhere(typeof(DOLookupInternal), "Collection = {0} and Member = {1}", (int)LookupInternalCollection.VehicleOdometerUnit, (int)VehicleOdometerUnit.Kilometer).Cast<DOBase>().FirstOrDefault();
			if (kilometer == null)
			{
				kilometer = new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Collection = LookupInternalCollection.VehicleOdometerUnit, Member = (int)VehicleOdometerUnit.Kilometer, Name = "Kilometer", Active = true };
				database.Save(null, kilometer);
			}
			DOLookupExternal colour = new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Collection = LookupExternalCollection.VehicleColorExterior, Name = "Blue " + tag, Active = true };
			database.Save(null, colour);
			DOVehicle first = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = new Random().Next(900000, 999999), VehicleClass = VehicleClass.Car, VIN = "FB1" + tag, ExportSpecs = exportSpec.ExportSpecId.ToString(), CompanyId = dealership.Id, OdoUnitId = kilometer.Id, OdoReading = 12000, ExtColor1Id = colour.Id, Active = true };
			// The second has no exterior colour.
			DOVehicle second = new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = first.StockNo + 1, VehicleClass = VehicleClass.Car, VIN = "FB2" + tag, ExportSpecs = exportSpec.ExportSpecId.ToString(), CompanyId = dealership.Id, OdoUnitId = kilometer.Id, OdoReading = 34000, Active = true };
			database.Save(null, first);
			database.Save(null, second);
			TestState.InvalidateCaches();

			ApplicationUserContext session = SessionWithDealerzoneLogin();
			CloudBlockBlob feed;
			try
			{
				new BFInterface(session).RunExtensionSpec(new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.ListingAgentFacebook }, ExtenServiceType.ExportVehicles, exportSpec);
				feed = new BRAzure(session).ListCloudBlockBlobsPublic(exportSpec.PersistTypeStorageDirectoryPath).OfType<CloudBlockBlob>().Single(blob => blob.Name == exportSpec.PersistTypeStorageDirectoryPath + "/feed.csv");
			}
			finally
			{
				TestState.ClearAmbientTransaction();
			}

			Assert.Equal(feed.Uri.ToString(), new BFInterface(Session()).SelectExportSpec(exportSpec.Id).PersistTypeStorageDestinationUrl);
			string[] rows = feed.DownloadText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			// A header and a row per vehicle the spec exports: the test's two and any vehicle flagged for every export.
			Assert.Equal(1 + new BFInterface(Session()).SelectExportVehicles(exportSpec).Count, rows.Length);
			Assert.Contains(rows, row => row.Contains("FB1" + tag) && row.StartsWith(first.StockNo + ","));
			// The dealership's city in custom_label_0, the address and the region (fifth from the end, past the address's commas).
			string[] fields = rows.Single(row => row.Contains("FB1" + tag)).Split(',');
			Assert.Equal(city.Name, fields[Array.IndexOf(rows[0].Split(','), "\"custom_label_0\"")].Trim());
			Assert.Contains("\"\"city\"\":\"\"" + city.Name + "\"\"", string.Join(",", fields));
			Assert.Equal(city.Name, fields[fields.Length - 5]);
			Assert.Contains(rows, row => row.Contains("FB2" + tag) && row.StartsWith(second.StockNo + ","));
		}

		// The feed's description column is the vehicle's export description (the agent reads it as
		// the export field 100860 while the vehicle has one), and the drive_train column of a
		// rear-wheel drive vehicle (drive system "RWD") is RWD, not AWD.
		[Fact]
		public void FacebookFeedDescriptionIsTheVehiclesExportDescription()
		{
			DAVehicle database = new DAVehicle(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
			if (database.SelectWhere(typeof(DOExtenSpec), "ExtenKey = {0}", (int)ExtenSpecKey.ListingAgentFacebook).Count == 0)
			{
				database.Save(null, new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.ListingAgentFacebook, Active = true });
			}
			string tag = Guid.NewGuid().ToString("N").Substring(0, 10);
			DOExportSpec exportSpec = new DOExportSpec { ExportSpecId = Guid.NewGuid(), Name = "Facebook " + tag, ExtenKey = ExtenSpecKey.ListingAgentFacebook, Active = true, PersistTypeStorageDirectoryPath = "facebook-" + tag, PersistTypeStorageFileName = "feed.csv", PersistTypeStorageVehicleUrl = "http://127.0.0.1/vehicle/{StockNo}" };
			database.Save(null, exportSpec);
			DOCompany dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Name = "Dealership " + tag, Active = true };
			database.Save(null, dealership);
			DOLookupExternal rwd = new DOLookupExternal { LookupExternalId = Guid.NewGuid(), Collection = LookupExternalCollection.VehicleDriveSystem, VehicleClass = VehicleClass.Car, Name = "RWD", Active = true };
			database.Save(null, rwd);
			database.Save(null, new DOVehicle { VehicleId = Guid.NewGuid(), StockNo = new Random().Next(900000, 999999), VehicleClass = VehicleClass.Car, VIN = "FD" + tag, Description = "Clean one owner " + tag, DriveSystemId = rwd.Id, ExportSpecs = exportSpec.ExportSpecId.ToString(), CompanyId = dealership.Id, Active = true });
			TestState.InvalidateCaches();

			ApplicationUserContext session = SessionWithDealerzoneLogin();
			string[] rows;
			try
			{
				new BFInterface(session).RunExtensionSpec(new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.ListingAgentFacebook }, ExtenServiceType.ExportVehicles, exportSpec);
				rows = new BRAzure(session).ListCloudBlockBlobsPublic(exportSpec.PersistTypeStorageDirectoryPath).OfType<CloudBlockBlob>().Single(blob => blob.Name.EndsWith("/feed.csv")).DownloadText().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
			}
			finally
			{
				TestState.ClearAmbientTransaction();
				database.Delete(rwd);
				TestState.InvalidateCaches();
			}

			int column = Array.IndexOf(rows[0].Split(','), "\"description\"");
			Assert.Equal("Clean one owner " + tag, rows.Single(row => row.Contains("FD" + tag)).Split(',')[column]);
			Assert.Equal("RWD", rows.Single(row => row.Contains("FD" + tag)).Split(',')[Array.IndexOf(rows[0].Split(','), "\"drive_train\"")]);
		}
	}
}
