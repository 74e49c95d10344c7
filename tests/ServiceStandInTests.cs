using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using GarveRo.Core.DataAccess.ConnectionAdapter.MicrosoftSql;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Session;
using Microsoft.WindowsAzure.Storage;
using Newtonsoft.Json.Linq;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataAccess;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using BrinoTra.Api;
using Xunit;

namespace Dealership.Tests
{
	/// <summary>
	/// Jobs that end at an outside web service, through the program's own clients, pointed by the
	/// settings of tests/App.config at the stand-ins that stubs/start.sh runs on 127.0.0.1 (.ci/run
	/// starts them before the tests).
	/// </summary>
	public class ServiceStandInTests : IDisposable
	{
		public void Dispose()
		{
			TestState.ClearAmbientTransaction();
		}

		private static readonly string ConnectionString = SqlStandInTests.ConnectionString;

		private static ApplicationUserContext Session()
		{
			return new ApplicationUserContext("key", ConnectionString);
		}

		// The rules read the base currency and time zone from the single general configuration row;
		// it is made when the database has none yet.
		private static DOConfigGeneral EnsureConfigGeneral(DAEnvironment database)
		{
			DOConfigGeneral config = database.SelectWhere(typeof(DOConfigGeneral), "itemid = 1").Cast<DOConfigGeneral>().FirstOrDefault();
			if (config == null)
			{
				DOCurrency currency = new DOCurrency { CurrencyId = Guid.NewGuid(), ExchangeRate = 1m };
				DOTaxStatus taxStatus = new DOTaxStatus { TaxStatusId = Guid.NewGuid() };
				database.Save(null, currency);
				database.Save(null, taxStatus);
				config = new DOConfigGeneral { ConfigGeneralId = Guid.NewGuid(), BaseCurrencyId = currency.Id, BaseTaxStatusId = taxStatus.Id };
				database.Save(null, config);
			}
			return config;
		}

		private static DAEnvironment Database()
		{
			return new DAEnvironment(new UserSessionContextBase("key", ConnectionString, UserInterface.Unknown), new MicrosoftSqlConnectionAdapter(ConnectionString), null);
		}

		// A session whose user keeps a Dealerzone login (encrypted with the session key, as the user
		// form saves it), with the Dealerzone export spec that the service client reads.
		private static ApplicationUserContext SessionWithDealerzoneLogin()
		{
			ApplicationUserContext session = Session();
			DOContact user = new DOContact
			{
				ContactId = Guid.NewGuid(), ContactType = ContactType.User, Username = "dz" + Guid.NewGuid().ToString("N"), Active = true,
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

		// Mail: a server email goes out through GetSmtpClient (the EmailHost setting, port 25) and
		// arrives at the local SMTP listener, read back through its mail API.
		[Fact]
		public void ServerEmailReachesTheSmtpListener()
		{
			string subject = "Stand-in mail " + Guid.NewGuid().ToString("N");
			BRMarketing.SendEmail("sales@dealer.test", string.Empty, string.Empty, subject, "Your vehicle is ready.", new[] { "customer@dealer.test" });

			JToken received = null;
			for (int i = 0; i < 50 && received == null; i++)
			{
				using (var web = new WebClient())
				{
					received = JArray.Parse(web.DownloadString("http://127.0.0.1:10080/api/email")).FirstOrDefault(m => (string)m["subject"] == subject);
				}
				if (received == null) Thread.Sleep(100);
			}
			Assert.NotNull(received);
			Assert.Equal("customer@dealer.test", (string)received["to"][0]["address"]);
			Assert.Equal("Your vehicle is ready.", ((string)received["text"]).Trim());
		}

		// Storage on, with no container kept in the general configuration (saved over the settings read afresh).
		private static BREnvironment StorageOn(ApplicationUserContext session)
		{
			EnsureConfigGeneral(Database());
			BREnvironment environment = new BREnvironment(session);
			environment.ReloadConfigContainer();
			DOConfigContainer settings = environment.SelectConfigContainer();
			settings.ConfigGeneral.StorageEnable = true;
			settings.ConfigGeneral.StorageToken = string.Empty;
			environment.SaveConfigContainer(null, settings, false);
			return environment;
		}

		// Azure blob storage: with storage on and no container kept in the general configuration (saved
		// over the settings read afresh), BRAzure asks the Dealerzone service for the account's container,
		// keeps its address, and a vehicle's image is uploaded there and listed back with its category
		// and description.
		[Fact]
		public void VehicleImageIsUploadedToBlobStorageAndListedBack()
		{
			ApplicationUserContext session = SessionWithDealerzoneLogin();
			BREnvironment environment = StorageOn(session);
			DOVehicle vehicle = new DOVehicle { VehicleId = Guid.NewGuid() };
			byte[] image = { 0xFF, 0xD8, 0xFF, 0xE0, 1, 2, 3, 4 };

			BRAzure azure = new BRAzure(session);
			azure.UploadDocument(vehicle, "/photos/front.jpg", image, DocumentCategory.VehicleImage, "Front view");

			DOCloudDocument listed = Assert.Single(azure.ListDocuments(vehicle));
			Assert.Equal("front.jpg", listed.BlobFilePath);
			Assert.Equal("Front view", listed.FileDesc);
			Assert.Equal(image.Length, listed.Length);
			Assert.Equal(image, azure.DownloadDocument(vehicle, "front.jpg").FileContent);
			Assert.StartsWith("http://127.0.0.1:10000/devstoreaccount1/dz1001-private?", environment.SelectConfigContainer().ConfigGeneral.StorageToken);
		}

		// A record's documents (012 AppDocumentList): the list uploads through UploadDocumentBegin, reads the
		// document from the async state in its callback and hands it to UploadDocumentEnd; a file without a
		// description is uploaded and listed back too.
		[Fact]
		public void DocumentListUploadIsListedBack()
		{
			ApplicationUserContext session = SessionWithDealerzoneLogin();
			StorageOn(session);
			string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
			System.IO.File.WriteAllText(file, "contract");
			BFAzure azure = new BFAzure(session);
			string directory = azure.GetDirectoryReference(new DOVehicle { VehicleId = Guid.NewGuid() });
			DOCloudDocument uploaded = null;
			var completed = new ManualResetEventSlim();

			ICancellableAsyncResult upload = azure.UploadDocumentBegin(directory, file, DocumentCategory.None, string.Empty, "dealer", status => { uploaded = status.AsyncState as DOCloudDocument; completed.Set(); });
			Assert.True(completed.Wait(30000));
			azure.UploadDocumentEnd(directory, uploaded, upload);

			Assert.Equal(System.IO.Path.GetFileName(file), uploaded.BlobFilePath);
			DOCloudDocument listed = Assert.Single(azure.ListDocuments(directory));
			Assert.Equal(8, listed.Length);
			Assert.Equal("dealer", listed.CreatedBy);
		}

		// Elbelio API: the sign-in as the API sign-in dialog makes it (the desktop's client id, no
		// one-time code), a PKCE challenge and then the tokens, and a call with the access token; a
		// wrong password is refused.
		[Fact]
		public void ElbelioSignInThenPing()
		{
			EnsureConfigGeneral(Database());
			BFElbelioAPI api = new BFElbelioAPI(Session());

			api.SetupRefreshToken(Welvorio.Utilities.Common.Constants.GeneralConstants.ClientId_ElbelioDesktop, 1001, "dealer", "dealer-password", "device-1", string.Empty, MfaType.Undefined, false);

			Assert.True(api.Ping());
			Assert.ThrowsAny<Exception>(() => new BFElbelioAPI(Session()).SetupRefreshToken(Welvorio.Utilities.Common.Constants.GeneralConstants.ClientId_ElbelioDesktop,
				1001, "dealer", "wrong", "device-1", string.Empty, MfaType.Undefined, false));
		}

		// Login › Forgot password?: the reset request as SecurityDialog sends it (anonymous, a fresh
		// challenge, the account number and username) is taken; an unknown account is refused.
		[Fact]
		public void ElbelioPasswordResetRequestIsTakenForTheAccountsUser()
		{
			var anonymous = new ApplicationUserContext(string.Empty, string.Empty, UserInterface.ElbeLioDesktop);

			new BFElbelioAPI(anonymous).ResetPasswordRequest(1001, "dealer");

			Exception refused = Assert.ThrowsAny<Exception>(() => new BFElbelioAPI(anonymous).ResetPasswordRequest(999999, "dealer"));
			Assert.Contains("999999", refused.Message);
		}

		// Currency converter: the rates of the currencies marked for automatic update, against the
		// base currency, come back from the converter (the general configuration is read afresh, as
		// the rules cache it) and are saved.
		[Fact]
		public void ExchangeRatesAreRetrievedFromTheConverter()
		{
			DAEnvironment database = Database();
			DOConfigGeneral config = EnsureConfigGeneral(database);
			DOCurrency baseCurrency = new DOCurrency { CurrencyId = Guid.NewGuid(), Reference = "NZD", ExchangeRate = 1m, Active = true };
			database.Save(null, baseCurrency);
			config.BaseCurrencyId = baseCurrency.Id;
			database.Save(null, config);
			DOCurrency usd = new DOCurrency { CurrencyId = Guid.NewGuid(), Reference = "USD", ExchangeRate = 1m, AutoUpdate = true, Active = true };
			new BFEnvironment(Session()).SaveCurrency(null, usd);

			new BREnvironment(Session()).SelectConfigGeneral(false);

			DOBaseCollection rates = new BFEnvironment(Session()).RetrieveExchangeRates();

			DOCurrency retrieved = rates.Cast<DOCurrency>().First(c => c.CurrencyId == usd.CurrencyId);
			Assert.Equal(0.588235m, retrieved.ExchangeRate);

			// The exchange rate form then saves the rate it was given.
			usd.ExchangeRate = retrieved.ExchangeRate;
			new BFEnvironment(Session()).SaveCurrency(null, usd);
			Assert.Equal(0.588235m, database.SelectWhere(typeof(DOCurrency), "CurrencyId = {0}", usd.CurrencyId).Cast<DOCurrency>().Single().ExchangeRate);
		}

		// PribeLia: the dealer signs in, a product is put on a listing, and the dealer's listings read
		// back hold it; a wrong password is refused.
		[Fact]
		public void PribeLiaListingIsCreatedAndReadBack()
		{
			PribeLia.Sdk.PribeLiaClient client = new PribeLia.Sdk.PribeLiaClient("local-client", "local-client-secret", null);
			Assert.True(client.Login("DEALER1", "dealer-password").IsAuthenticated);
			string stockNo = "S" + Guid.NewGuid().ToString("N").Substring(0, 8);

			client.UpdateVehicleProduct(stockNo, PribeLia.Sdk.Vehicle.DOVehicle.VehicleProductType.Featured, PribeLia.Sdk.Vehicle.DOVehicle.VehicleProductActionType.Add);

			var listing = client.GetDealerVehicles().Single(v => v.StockNumber == stockNo);
			Assert.Equal(PribeLia.Sdk.Vehicle.DOVehicle.VehicleProductType.Featured, Assert.Single(listing.Products));
			Assert.ThrowsAny<Exception>(() => new PribeLia.Sdk.PribeLiaClient("local-client", "local-client-secret", null).Login("DEALER1", "wrong"));
		}

		// BrinoTra: the facade signs in with the consumer key and the user's stored Dealerzone login for
		// the dealership's short code, then queues, checks and revokes a signing request.
		[Fact]
		public void BrinoTraSignInThenSigningRequestQueue()
		{
			ApplicationUserContext session = SessionWithDealerzoneLogin();
			DOCompany dealership = new DOCompany { ContactId = Guid.NewGuid(), ContactType = ContactType.Dealership, Reference = "DEALER1", Active = true };
			new BFCompany(session).SaveCompany(null, dealership);
			session.OwnerCompanyId = dealership.Id;
			BFBrinoTraAPI api = new BFBrinoTraAPI(session);
			Guid signingRequestId = Guid.NewGuid();

			Assert.True(api.QueueSigningRequestSend(signingRequestId, SigningRequestType.Sale));
			Assert.True(api.QueueSigningRequestCheck(signingRequestId, SigningRequestType.Sale));
			Assert.True(api.QueueSigningRequestRevoke(signingRequestId, SigningRequestType.Sale));
			Assert.False(api.QueueSigningRequestRevoke(signingRequestId, SigningRequestType.Sale));
		}

		// Photo360: a login gives the refresh token, an image is posted as BRDealerzone posts it, its
		// static address gives the same bytes back, and after the delete the address is gone.
		[Fact]
		public void Photo360ImageIsPostedReadBackAndDeleted()
		{
			string address = System.Configuration.ConfigurationManager.AppSettings["Photo360ApiAddress"];
			var login = new Photo360.Api.Sdk.v1.Photo360Client("local-client", "local-client-secret", null) { BaseUrl = address };
			var client = new Photo360.Api.Sdk.v1.Photo360Client("local-client", "local-client-secret", login.Login("dealer", "dealer-password").RefreshToken) { BaseUrl = address };
			byte[] image = { 0xFF, 0xD8, 0xFF, 0xE0, 9, 8, 7 };

			var result = client.Post<Photo360.Api.Sdk.v1.DataObjects.DTOFileResult>(string.Empty,
				new Photo360.Api.Sdk.v1.DataObjects.DTOFile { OriginalFilename = "S1-1.jpg", FileBytes = image, FileType = Photo360.Api.Sdk.v1.DataObjects.FileType.Photo360 });
			using (var web = new WebClient())
			{
				Assert.Equal(image, web.DownloadData(result.StaticUrl));
				client.Delete(string.Empty, result.FileClientRef);
				Assert.Throws<WebException>(() => web.DownloadData(result.StaticUrl));
			}
		}
			// Dealerzone: the countries list comes from the service through the client that needs no
		// sign-in (after its connectivity probe).
		[Fact]
		public void DealerzoneCountriesComeFromTheService()
		{
			DOBaseCollection countries = new BFDealerzone(Session()).GetCountries();

			Assert.Contains(countries.Cast<DODealerzoneCountry>(), c => c.CountryId == 2 && c.Name == "Australia");
		}

		// Dealerzone account look-up (through the client that needs no sign-in): a known account
		// gives its encryption key and connection string; an unknown account is refused.
		[Fact]
		public void DealerzoneAccountLookupGivesTheConnectionData()
		{
			ApplicationUserContext session = SessionWithDealerzoneLogin();
			string passwordHash = GarveRo.Core.Common.Cryptography.Hashing.ComputeHash("dealer-password");

			new BFDealerzone(session).GetAccountData(1001, "dealer", passwordHash, out string encryptionKey, out string connectionString);

			Assert.Equal("key", encryptionKey);
			Assert.Equal("Data Source=127.0.0.1,14330;Initial Catalog=Dealership;User ID=dealership;Password=dealership;Encrypt=False", connectionString);
			Assert.ThrowsAny<Exception>(() => new BFDealerzone(session).GetAccountData(1002, "dealer", passwordHash, out encryptionKey, out connectionString));
		}

		// TelvaRex: a survey of an enabled dealership is created and answered through the SDK, and the
		// dealership's public rating, as BRTelvaRex reads it, counts the answer.
		[Fact]
		public void TelvaRexSurveyCountsInTheDealershipRating()
		{
			string refreshToken = TelvaRex.Api.Sdk.v1.TelvaRexClient.Login("dealer", "dealer-password", "local-client", "local-client-secret").RefreshToken;
			var client = new TelvaRex.Api.Sdk.v1.TelvaRexClient("local-client", "local-client-secret", refreshToken);
			Assert.True(client.DealershipEnabled("dealer1ftp", "DEALER1"));
			Assert.False(client.DealershipEnabled("dealer1ftp", "UNKNOWN"));

			var created = client.CreateSurvey(new TelvaRex.Api.Sdk.v1.DataObjects.Survey.DTONewSurvey { FTPUsername = "dealer1ftp", DealershipCode = "DEALER1", CustomerEmail = "customer@dealer.test" });
			Assert.True(created.Success);
			Assert.True(client.CompleteSurvey(new TelvaRex.Api.Sdk.v1.DataObjects.Survey.DTOSurveySubmission { SurveyId = new Guid(created.Message), DealerOverallExperience = 4, DealerWouldRecommend = true }).Success);

			DOCompany dealership = new DOCompany { ContactId = Guid.NewGuid() };
			dealership.ContactExtDealership = new DOContactExtDealership { TelvaRexPublicIdOverride = "local-test-motors" };
			Welvorio.Package.Core.DataObjects.DTI.DTIDealerRatingValues rating = new BRTelvaRex(Session()).GetDealershipRatingPublic(dealership, false);
			Assert.True(rating.ReviewCount >= 1);
			Assert.Equal(4m, rating.RatingOverall);
			Assert.Equal(100m, rating.WouldRecommendPercent);
		}
			// Azure queue storage: a general work item goes onto its priority's queue, named by the queue
		// connection setting, and is read back from there.
		[Fact]
		public void GeneralQueueItemReachesQueueStorage()
		{
			Guid requestedById = Guid.NewGuid();
			var item = new GarveRo.Core.Common.DTO.DTOGeneralQueueItem(GarveRo.Core.Common.DTO.GeneralQueueItemType.CreateNotification, Guid.NewGuid(), requestedById, "{}");

			new BFAzure(Session()).QueueGeneralItem(item, GarveRo.Core.Common.DTO.QueuePriorityType.Normal, false, TimeSpan.FromMinutes(5));

			var queue = CloudStorageAccount.Parse(System.Configuration.ConfigurationManager.AppSettings["QueueConnectionString"]).CreateCloudQueueClient().GetQueueReference("general-normal");
			Microsoft.WindowsAzure.Storage.Queue.CloudQueueMessage received = null;
			// Other jobs' items may share the queue: each look hides what it takes for a second only.
			for (int i = 0; i < 50 && received == null; i++)
			{
				received = queue.GetMessages(32, TimeSpan.FromSeconds(1)).FirstOrDefault(m => JObject.Parse(m.AsString).Value<string>("RequestedById") == requestedById.ToString());
				if (received == null) Thread.Sleep(100);
			}
			Assert.NotNull(received);
			Assert.Equal((int)GarveRo.Core.Common.DTO.GeneralQueueItemType.CreateNotification, JObject.Parse(received.AsString).Value<int>("ItemType"));
			// Clean-up only: a message already gone is what the delete is for (once in CI it answered 404).
			try { queue.DeleteMessage(received); }
			catch (StorageException e) when (e.RequestInformation.HttpStatusCode == (int)HttpStatusCode.NotFound) { }
		}
			// Vehicle supplier (Dolphin Shipping): the extension made for its spec reads the account's shipped
		// vehicles from the supplier's feed into held vehicles; an unknown account is refused.
		[Fact]
		public void DolphinShippingVehiclesAreReadIntoHeldVehicles()
		{
			// The lookups and the purchase currency that the extension gives each held vehicle.
			BREnvironment environment = new BREnvironment(Session());
			foreach (var lookup in new[] { Tuple.Create(LookupInternalCollection.VehicleEngineSizeUnit, 10), Tuple.Create(LookupInternalCollection.VehicleTransmissionType, 10),
				Tuple.Create(LookupInternalCollection.VehicleOdometerStatus, 10), Tuple.Create(LookupInternalCollection.VehicleOdometerUnit, 10) })
			{
				if (environment.SelectLookupInternal(lookup.Item1, lookup.Item2) == null)
				{
					environment.SaveLookupInternal(null, new DOLookupInternal { LookupInternalId = Guid.NewGuid(), Collection = lookup.Item1, Member = lookup.Item2, Active = true });
				}
			}
			if (environment.SelectCurrency("USD") == null)
			{
				new BFEnvironment(Session()).SaveCurrency(null, new DOCurrency { CurrencyId = Guid.NewGuid(), Code = "USD", Reference = "USD", ExchangeRate = 1m, Active = true });
			}
			DOExtenSpec spec = new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.VehSupDolphinShipping };
			spec.VehSupParamUsername = "dealer1";
			var supplier = (Welvorio.Package.Core.BusinessRules.Extensions.VehicleSupplier.VehSupDolphinShipping)
				Welvorio.Package.Core.BusinessRules.Extensions.ExtensionFactory.CreateExtension(Session(), spec);
			DOBaseCollection held = new DOBaseCollection();

			supplier.RunImportPurchasedVehicles(held);

			DOVehicleImpHold aqua = held.Cast<DOVehicleImpHold>().Single(v => v.Reference == "DS1001");
			Assert.Equal("Toyota", aqua.Manu);
			Assert.Equal("Dolphin Star", aqua.VesselName);
			Assert.Equal(2, held.Count);
			spec.VehSupParamUsername = "unknown";
			Assert.ThrowsAny<Exception>(() => supplier.RunImportPurchasedVehicles(new DOBaseCollection()));
		}

		// A Dolphin Shipping feed vehicle of manual transmission is held as manual (it took lookup 10,
		// the automatic type, as automatic vehicles do).
		[Fact]
		public void DolphinShippingManualVehicleIsHeldAsManual()
		{
			if (new BREnvironment(Session()).SelectCurrency("USD") == null)
			{
				new BFEnvironment(Session()).SaveCurrency(null, new DOCurrency { CurrencyId = Guid.NewGuid(), Code = "USD", Reference = "USD", ExchangeRate = 1m, Active = true });
			}
			var supplier = Welvorio.Package.Core.BusinessRules.Extensions.ExtensionFactory.CreateExtension(Session(), new DOExtenSpec { ExtenSpecId = Guid.NewGuid(), ExtenKey = ExtenSpecKey.VehSupDolphinShipping });
			var feed = new System.Xml.XmlDocument();
			feed.LoadXml("<Vehicle><Transmission>5-Speed Manual</Transmission></Vehicle>");
			var held = (DOVehicleImpHold)supplier.GetType().GetMethod("SetDataObjectImportPurchasedVehicles", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(supplier, new object[] { feed.DocumentElement });
			Assert.Equal(new BREnvironment(Session()).SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, (int)VehicleTransmissionType.Manual).Id, held.TransTypeId);
		}
	}
}
