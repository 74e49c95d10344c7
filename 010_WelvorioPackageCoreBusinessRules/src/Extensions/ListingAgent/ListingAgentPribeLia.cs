namespace Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent
{
	using System;
	using System.Web;
	using System.Xml;
	using System.Linq;
	using System.Net;
	using System.Diagnostics;
	using System.Text;
	using System.IO;
	using System.Drawing;
	using System.Security.Cryptography;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Globalization;
	using System.Xml.Serialization;
	using System.Text.RegularExpressions;

	using Welvorio.Utilities.Common.Events;
	using Welvorio.Utilities.Common.Exceptions;
	using GarveRo.Core.Common.Session;
	using GarveRo.Core.Common.Constants;
	using GarveRo.Core.Common.Exceptions;
	using GarveRo.Core.DataObjects;
	using GarveRo.Core.DataObjects.Utilities;
	using Welvorio.Package.Core.DataObjects;

	/// <summary>
	/// Support for the ListingAgent M3 to allow import and export from websites.
	/// </summary>
	public class ListingAgentPribeLia : ListingAgentBase
	{
		#region Private Fields

		/// <summary>
		/// The data object cache shared by the listing agent.
		/// </summary>
		private static DataObjectCache extenThreadDataObjectCache;

		#endregion

		#region Public Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="ListingAgentPribeLia"/> class.
		/// </summary>
		/// <param name="userSession">The user session.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="progressEventHandler">The progress event handler.</param>
		public ListingAgentPribeLia(
			UserSessionContextBase userSession,
			DOExtenSpec extenSpec,
			ProgressEventHandler progressEventHandler)
			: base(userSession, extenSpec, progressEventHandler)
		{
		}

		#endregion

		#region Private Properties

		/// <summary>
		/// Gets the data object cache shared by the listing agent.
		/// </summary>
		/// <value>The cache.</value>
		private static DataObjectCache ExtenThreadDataObjectCache
		{
			get
			{
				// The cache is created on first use and held in a static field, so it outlives one
				// agent and is shared by all of them. Cache keys include the connection string to
				// keep databases apart.
				if (extenThreadDataObjectCache == null)
				{
					extenThreadDataObjectCache = new DataObjectCache();
				}

				return extenThreadDataObjectCache;
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Runs the service.
		/// </summary>
		/// <param name="extenServiceType">Type of the exten service.</param>
		/// <param name="result">The result.</param>
		/// <param name="extenParams">The exten params.</param>
		public override void RunService(
			ExtenServiceType extenServiceType,
			DOBaseCollection result,
			params object[] extenParams)
		{
			// The spec is looked up again by its fixed key, and a missing spec stops every
			// service.
			DOExtenSpec extenSpec = this.CurrentBRInterface.SelectExtensionSpec(ExtenSpecKey.ListingAgentPribeLia);

			if (extenSpec == null)
			{
				throw new ApplicationInvalidOperationException(
					string.Format(ResourceUtilities.ExtenSpecNotFound, extenServiceType));
			}

			// Construct the API
			var pribeLiaApi = this.CreatePribeLiaApi(extenServiceType, extenSpec);

			// Output the available login information.
			if (extenServiceType == ExtenServiceType.ExtenUtility)
			{
				// Parameters are picked out of extenParams by their type.
				DOLookupExternal lookupExternal = this.GetParameter(extenParams, typeof(DOLookupExternal)) as DOLookupExternal;

				this.RunLogin(pribeLiaApi, lookupExternal, result);
			}
			else if (extenServiceType == ExtenServiceType.BusinessRuleScript)
			{
				DOExportSpec exportSpec = this.GetParameter(extenParams, typeof(DOExportSpec)) as DOExportSpec;
				DOBaseCollection updateRecords = this.GetParameter(extenParams, typeof(DOBaseCollection)) as DOBaseCollection;

				this.RunUpdatePribeLiaInfo(pribeLiaApi, exportSpec, updateRecords);
			}
			else if (extenServiceType == ExtenServiceType.ExtenLookupImport)
			{
				this.RunDownloadCategories(pribeLiaApi, result);
			}
			else if (extenServiceType == ExtenServiceType.ExtenLookupImportDetail)
			{
				string lookupName = this.GetParameter(extenParams, typeof(string)) as string;

				this.RunDownloadCategoryAllowedAttributes(pribeLiaApi, result, lookupName);
			}
			else if (extenServiceType == ExtenServiceType.ExtenLookupExport)
			{
				DOVehicle vehicle = this.GetParameter(extenParams, typeof(DOVehicle)) as DOVehicle;

				this.RunExportLocate(pribeLiaApi, vehicle);
			}
			else if (extenServiceType == ExtenServiceType.ExportLookupSelect)
			{
				RunDownloadItems(pribeLiaApi, result);
			}
			else if (extenServiceType == ExtenServiceType.ExportVehiclesValidate)
			{
				DOExportSpec exportSpec = this.GetParameter(extenParams, typeof(DOExportSpec)) as DOExportSpec;

				this.RunExportVehiclesValidate(pribeLiaApi, exportSpec, extenSpec, result);
			}
			else if (extenServiceType == ExtenServiceType.ExportPostRun)
			{
				DOExportSpec exportSpec = this.GetParameter(extenParams, typeof(DOExportSpec)) as DOExportSpec;
				DOBaseCollection updateRecords = this.GetParameter(extenParams, typeof(DOBaseCollection)) as DOBaseCollection;
				ProgressEventHandler progressEvent = this.GetParameter(extenParams, typeof(ProgressEventHandler)) as ProgressEventHandler;

				this.RunExportVehiclesPostExport(pribeLiaApi, exportSpec, extenSpec, updateRecords, progressEvent);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Gets the consumer key.
		/// </summary>
		/// <param name="extenSpec">The exten spec.</param>
		/// <returns>The consumer key.</returns>
		private string GetUsernameParam(DOExtenSpec extenSpec)
		{
			DOLookupInternal lookupInternal = this.CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamPersistTypeId);

			// Any member other than the live one selects the sandbox name. The returned value is
			// also what CreateListing passes when signing photos.
			if (lookupInternal.Member == (int)ExportPersistType.PribeLiaListing)
			{
				return "PRIBELIA_CONSUMER_KEY";
			}
			else
			{
				return "PRIBELIA_SANDBOX_CONSUMER_KEY";
			}
		}

		/// <summary>
		/// Gets the consumer secret.
		/// </summary>
		/// <param name="extenSpec">The exten spec.</param>
		/// <returns>The consumer secret.</returns>
		private string GetPasswordParam(DOExtenSpec extenSpec)
		{
			DOLookupInternal lookupInternal = this.CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamPersistTypeId);

			if (lookupInternal.Member == (int)ExportPersistType.PribeLiaListing)
			{
				return "PRIBELIA_CONSUMER_SECRET";
			}
			else
			{
				return "PRIBELIA_SANDBOX_CONSUMER_SECRET";
			}
		}

		/// <summary>
		/// Creates the pribelia API.
		/// </summary>
		/// <param name="extenServiceType">Type of the exten service.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <returns>The API.</returns>
		private PribeLiaApi CreatePribeLiaApi(ExtenServiceType extenServiceType, DOExtenSpec extenSpec)
		{
			DOLookupInternal lookupInternal = this.CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamPersistTypeId);

			if (lookupInternal != null)
			{
				string consumerKey = this.GetUsernameParam(extenSpec);
				string consumerSecret = this.GetPasswordParam(extenSpec);

				// The sandbox flag routes every URL to the sandbox hosts.
				if (lookupInternal.Member == (int)ExportPersistType.PribeLiaSandbox)
				{
					return new PribeLiaApi(
						consumerKey,
						consumerSecret,
						true,
						extenSpec.VehListParamAccessToken,
						extenSpec.VehListParamAccessTokenSecret);
				}
				else if (lookupInternal.Member == (int)ExportPersistType.PribeLiaListing)
				{
					return new PribeLiaApi(
						consumerKey,
						consumerSecret,
						false,
						extenSpec.VehListParamAccessToken,
						extenSpec.VehListParamAccessTokenSecret);
				}
			}

			if (extenSpec == null)
			{
				throw new ApplicationInvalidOperationException(
					string.Format(ResourceUtilities.ExtenSpecNotFound, extenServiceType));
			}

			// Reached when the lookup is missing or its member is neither of the two marketplace
			// values.
			return null;
		}

		/// <summary>
		/// Runs the login.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="lookupExternal">The lookup external.</param>
		/// <param name="result">The result.</param>
		private void RunLogin(PribeLiaApi pribeLiaApi, DOLookupExternal lookupExternal, DOBaseCollection result)
		{
			// Two calls make up the OAuth 1.0a flow. Without a lookup, the request token is
			// fetched and the authorize page opened in the default browser; the token and secret
			// come back in Name and Reference.
			if (lookupExternal == null)
			{
				string authToken = string.Empty;
				string authTokenSecret = string.Empty;

				pribeLiaApi.GetAuthToken(out authToken, out authTokenSecret);
				string url = pribeLiaApi.GetAuthTokenUrl(authToken);

				// Process.Start needs an interactive session with a browser.
				Process.Start(url);

				result.Add(
					new DOLookupExternal
					{
						Name = authToken,
						Reference = authTokenSecret
					});
			}
			else
			{
				// On the second call, Name and Reference hold the request token and secret from
				// the first call, and Description holds the verifier the user copied from the
				// page.
				string authToken = lookupExternal.Name;
				string authTokenSecret = lookupExternal.Reference;
				string authVerifier = lookupExternal.Description;

				// The inputs are passed before the out parameters overwrite the same variables
				// with the access token and secret.
				pribeLiaApi.GetAccessToken(authToken, authTokenSecret, authVerifier, out authToken, out authTokenSecret);

				result.Add(
					new DOLookupExternal
					{
						Name = authToken,
						Reference = authTokenSecret
					});
			}
		}

		/// <summary>
		/// Runs the update pribelia info.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="result">The result.</param>
		private void RunUpdatePribeLiaInfo(PribeLiaApi pribeLiaApi, DOExportSpec exportSpec, DOBaseCollection result)
		{
			if (exportSpec == null)
			{
				throw new ApplicationInvalidOperationException(ResourceUtilities.DataObjectNotFound);
			}

			if ((result == null) || (result.Count == 0))
			{
				return; //nothing to update
			}

			// Each top category is fetched at most once per call, and only when a vehicle of that
			// class needs mapping.
			Category cars = null;
			Category caravans = null;
			Category motorhomes = null;
			Category trucks = null;
			// Attribute names are kept per category number, so each category's attributes are
			// fetched at most once per call.
			Dictionary<string, string[]> pribeLiaAllowedAttributeNames = new Dictionary<string, string[]>();

			foreach (DOVehicle vehicle in result)
			{
				if (vehicle.ExportAttribute == null)
				{
					vehicle.ExportAttribute = this.CurrentBRVehicle.CreateVehicleAtribute(
						vehicle,
						VehicleAttributeType.ExportSetting,
						exportSpec.ExportSpecId);
				}

				// Auto map the categories
				if (string.IsNullOrEmpty(vehicle.ExportAttribute.PribeLiaCategoryCaption) ||
					string.IsNullOrEmpty(vehicle.ExportAttribute.PribeLiaCategory) ||
					(vehicle.ExportAttribute.PribeLiaAllowedAttributeNames.Length == 0))
				{
					// Only vehicles missing a caption, a category or allowed names reach this
					// point; already mapped vehicles keep their category.
					Category category = null;

					if (vehicle.VehicleClass == VehicleClass.Car)
					{
						if (cars == null)
						{
							cars = pribeLiaApi.GetCarsCategory();
						}

						DOLookupExternal manufacturer = vehicle.VehicleManufacturer;
						DOLookupInternal makeInternal = null;

						// The make's Code holds the member id of the internal Make lookup. Both
						// the external and the internal name are tried.
						if (manufacturer != null && (manufacturer.LookupExternalId != Guid.Empty))
						{
							int memberId = 0;
							if (int.TryParse(manufacturer.Code, out memberId))
							{
								makeInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleManufacturer, memberId);
							}
						}

						category = this.FindCategoryMatch(
							cars,
							new string[]
								{
									(manufacturer != null) ? manufacturer.Name : null,
									(makeInternal != null) ? makeInternal.Name : null
								});
					}
					else if (vehicle.VehicleClass == VehicleClass.TowableCaravan)
					{
						if (caravans == null)
						{
							caravans = pribeLiaApi.GetCaravansCategory();
						}

						DOLookupExternal bodyStyle = vehicle.BodyStyle;

						// "Caravan " is stripped, so "Caravan Pop Top" becomes "Pop Top".
						category = this.FindCategoryMatch(
							caravans,
							new string[]
								{
									(bodyStyle != null) ? bodyStyle.Name.Replace("Caravan ", string.Empty) : null
                                });
					}
					else if (vehicle.VehicleClass == VehicleClass.Motorhome)
					{
						if (motorhomes == null)
						{
							motorhomes = pribeLiaApi.GetMotorhomesCategory();
						}

						DOLookupExternal bodyStyle = vehicle.BodyStyle;

						// " Motorhome" is stripped, so "Coachbuilt Motorhome" becomes
						// "Coachbuilt".
						category = this.FindCategoryMatch(
							motorhomes,
							new string[]
								{
									(bodyStyle != null) ? bodyStyle.Name.Replace(" Motorhome", string.Empty) : null
                                });
					}
					else if (vehicle.VehicleClass == VehicleClass.Trucks)
					{
						if (trucks == null)
						{
							trucks = pribeLiaApi.GetTrucksCategory();
						}

						DOLookupExternal bodyStyle = vehicle.BodyStyle;
						string bodyStyleString = (bodyStyle != null) ? bodyStyle.Name : string.Empty;

						// "Van" maps to "Delivery trucks". The Replace below is case-sensitive, so
						// it leaves "Delivery trucks" alone while "Tipper Trucks" becomes
						// "Tipper".
						if (bodyStyleString.Equals("Van", StringComparison.InvariantCultureIgnoreCase))
						{
							bodyStyleString = "Delivery trucks";
						}

						bodyStyleString = bodyStyleString.Replace(" Trucks", string.Empty).Trim();

						category = this.FindCategoryMatch(
							trucks,
							new string[]
								{
									bodyStyleString
                                });
					}

					// Other classes, or vehicles with no match, keep an empty category, which the
					// checks later reject as invalid.
					if (category != null)
					{
						vehicle.ExportAttribute.PribeLiaCategoryCaption = category.Name;
						vehicle.ExportAttribute.PribeLiaCategory = category.Number;

						if (!pribeLiaAllowedAttributeNames.ContainsKey(category.Number))
						{
							// The empty entry goes in first, so a category without attributes is
							// not fetched again.
							pribeLiaAllowedAttributeNames.Add(category.Number, new string[0]);
							Attributes attributes = pribeLiaApi.GetAttributes(category.Number);
							if ((attributes.AttributeList != null) && (attributes.AttributeList.Any()))
							{
								pribeLiaAllowedAttributeNames[category.Number] = (from item in attributes.AttributeList
																				 select item.Name).ToArray();
							}
						}

						// Vehicles in the same category share one array.
						vehicle.ExportAttribute.PribeLiaAllowedAttributeNames = pribeLiaAllowedAttributeNames[category.Number];
					}
				}
			}
		}

		/// <summary>
		/// Finds the category match.
		/// </summary>
		/// <param name="category">The category.</param>
		/// <param name="matches">The matches.</param>
		/// <returns>The category.</returns>
		private Category FindCategoryMatch(Category category, params string[] matches)
		{
			// Only direct subcategories are searched, and subcategory order comes first, so the
			// first subcategory matching any candidate wins. The name must equal the candidate, or
			// the Path end with it, ignoring case. Empty candidates are skipped, and no match
			// gives null.
			foreach (Category subcategory in category.Subcategories)
			{
				foreach (string match in matches)
				{
					if (!string.IsNullOrEmpty(match))
					{
						if ((!string.IsNullOrEmpty(subcategory.Name) &&
							 subcategory.Name.Equals(match, StringComparison.CurrentCultureIgnoreCase)) ||
							(!string.IsNullOrEmpty(subcategory.Path) &&
							 subcategory.Path.EndsWith(match, StringComparison.CurrentCultureIgnoreCase)))
						{
							return subcategory;
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Runs the download categories.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="result">The result.</param>
		private void RunDownloadCategories(PribeLiaApi pribeLiaApi, DOBaseCollection result)
		{
			// The key includes the connection string, so each database has its own category list.
			// This method does no age check of its own, so once cached the list is reused.
			string cacheKey = DataObjectCache.GetKey(this.CurrentUserSession.ConnectionString, "PribeLiaCategories");
			DOBaseCollection records = ExtenThreadDataObjectCache.GetCollection(cacheKey);

			if (records == null)
			{
				records = this.SelectCategories(pribeLiaApi);

				ExtenThreadDataObjectCache.SetCollection(cacheKey, records, this.CurrentBREnvironment.GetCurrentDateTime());
				result.Add(records);
			}
			else
			{
				result.Add(records);
			}
		}

		/// <summary>
		/// Selects the categories.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <returns>The categories.</returns>
		private DOBaseCollection SelectCategories(PribeLiaApi pribeLiaApi)
		{
			DOBaseCollection result = new DOBaseCollection();

			// Buses
			Category buses = pribeLiaApi.GetBusesCategory();            
			// Each call below is one request. The result holds all descendants of these top
			// categories, in this order.
			this.ProcessCategory(result, buses);
			
			// Caravans
			Category caravans = pribeLiaApi.GetCaravansCategory();
			this.ProcessCategory(result, caravans);

			// Motorhomes
			Category motorhomes = pribeLiaApi.GetMotorhomesCategory();
			this.ProcessCategory(result, motorhomes);

			// Cars
			Category cars = pribeLiaApi.GetCarsCategory();
			this.ProcessCategory(result, cars);

			// Motorbikes
			Category motorbikes = pribeLiaApi.GetMotorbikesCategory();
			this.ProcessCategory(result, motorbikes);

			// Specialist Cars
			Category specialistCars = pribeLiaApi.GetSpecialistCarsCategory();
			this.ProcessCategory(result, specialistCars);

			// Trailers
			Category trailers = pribeLiaApi.GetTrailersCategory();
			this.ProcessCategory(result, trailers);

			// Trucks
			Category trucks = pribeLiaApi.GetTrucksCategory();
			this.ProcessCategory(result, trucks);

			// Horse Float
			Category horseFloats = pribeLiaApi.GetHorseFloatCategory();
			this.ProcessCategory(result, horseFloats);

			// Outdoor, Garden & Conservatory
			Category gardenStuff = pribeLiaApi.GetOutdoorGardenConservatoryCategory();
			this.ProcessCategory(result, gardenStuff);

			// Farming & Forestry
			Category farming = pribeLiaApi.GetFarmingForestryCategory();
			this.ProcessCategory(result, farming);

			// Industrial
			Category industrial = pribeLiaApi.GetIndustrialCategory();
			this.ProcessCategory(result, industrial);

			// Boats, Marines
			Category boats = pribeLiaApi.GetBoatsMarineCategory();
			this.ProcessCategory(result, boats);

			return result;
		}

		/// <summary>
		/// Processes the category.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="category">The category.</param>
		private void ProcessCategory(DOBaseCollection result, Category category)
		{
			// The top category itself is not added; its name only prefixes its children's paths.
			if (category.Subcategories != null)
			{
				foreach (Category subcategory in category.Subcategories)
				{
					this.ProcessCategory(result, subcategory, category.Name);
				}
			}
		}

		/// <summary>
		/// Processes the category.
		/// </summary>
		/// <param name="result">The result.</param>
		/// <param name="category">The category.</param>
		/// <param name="parentPath">The parent path.</param>
		private void ProcessCategory(DOBaseCollection result, Category category, string parentPath)
		{
			// Description builds the path, so a child "Beta" under "Alpha" under "Cars" gives
			// "Cars: Alpha: Beta". A child of an empty path gets no prefix. Reference keeps the
			// category number.
			DOLookupExternal lookupExternal = new DOLookupExternal
			{
				Name = category.Name,
				Reference = category.Number,
				Description = ((parentPath.Length > 0) ? parentPath + ": " : string.Empty) + category.Name,
			};

			result.Add(lookupExternal);

			if (category.Subcategories != null)
			{
				foreach (Category subcategory in category.Subcategories)
				{
					this.ProcessCategory(result, subcategory, lookupExternal.Description);
				}
			}
		}

		/// <summary>
		/// Runs the download category allowed attributes.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="result">The result.</param>
		/// <param name="categoryName">Name of the category.</param>
		public void RunDownloadCategoryAllowedAttributes(PribeLiaApi pribeLiaApi, DOBaseCollection result, string categoryName)
		{
			// Only one trailing "/" is removed, because the category is placed into a URL path.
			if (categoryName.EndsWith("/"))
			{
				categoryName = categoryName.Substring(0, categoryName.Length - 1);
			}

			Attributes attributes = pribeLiaApi.GetAttributes(categoryName);
			if (attributes != null && attributes.AttributeList != null)
			{
				foreach (var item in attributes.AttributeList)
				{
					// Reference holds the category, and Description tags the row with it.
					DOLookupExternal lookupExternal = new DOLookupExternal
					{
						Name = item.Name,
						Reference = categoryName,
						Description = "PribeLiaAttribute_" + categoryName
					};

					result.Add(lookupExternal);
				}
			}
		}

		/// <summary>
		/// Process the locate.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="vehicle">The vehicle.</param>
		private void RunExportLocate(PribeLiaApi pribeLiaApi, DOVehicle vehicle)
		{
			// A listing id above 0 is required. The listing page opens in the default browser.
			if ((vehicle.ExportAttribute == null) || vehicle.ExportAttribute.PribeLiaListingId <= 0)
			{
				throw new ApplicationInvalidOperationException(ResourceUtilities.PribeLiaExportItemNotAvailable);
			}

			string url = pribeLiaApi.GetListingUrl(vehicle.ExportAttribute.PribeLiaListingId);

			Process.Start(url);
		}

		/// <summary>
		/// Runs the download items.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="result">The result.</param>
		private void RunDownloadItems(PribeLiaApi pribeLiaApi, DOBaseCollection result)
		{
			string cacheKey = DataObjectCache.GetKey(this.CurrentUserSession.ConnectionString, "PribeLiaItems");
			bool refreshRecords = false;
			DOBaseCollection records;

			if (this.CurrentBREnvironment.CacheMode != GarveRo.Core.BusinessRules.CacheMode.NeverExpires)
			{
				DateTime currentDateTime = this.CurrentBREnvironment.GetCurrentDateTime();

				// Outside manual cache mode, the list is refetched once CacheSecondsExport have
				// passed since the last refresh. With 300 seconds and a refresh at 10:00:00, a
				// call at 10:04 uses the cache and one at 10:05:01 refetches. The time is stamped
				// before fetching, so after a failed fetch any cached list is served until the new
				// window ends.
				if (ExtenThreadDataObjectCache.GetCacheHit(cacheKey).AddSeconds(this.CurrentBREnvironment.CacheSecondsExport) < currentDateTime)
				{
					refreshRecords = true;
					ExtenThreadDataObjectCache.SetCacheHit(cacheKey, currentDateTime);
				}
			}

			records = ExtenThreadDataObjectCache.GetCollection(cacheKey);

			// In manual mode only an empty cache triggers a fetch.
			if ((records == null) || refreshRecords)
			{
				records = this.SelectItems(pribeLiaApi);

				ExtenThreadDataObjectCache.SetCollection(cacheKey, records, this.CurrentBREnvironment.GetCurrentDateTime());
				result.Add(records);
			}
			else
			{
				result.Add(records);
			}
		}

		/// <summary>
		/// Selects the items.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <returns>The collection.</returns>
		private DOBaseCollection SelectItems(PribeLiaApi pribeLiaApi)
		{
			DOBaseCollection result = new DOBaseCollection();

			Items items = pribeLiaApi.GetSellingItems();

			// One DOVehicle is made per listing. The listing id goes in TemporaryFieldLong1, and
			// Body, Odometer, Year, Make, Model, Variant and Registration NO go in
			// TemporaryFieldString1 to 7, each empty when absent.
			foreach (Item item in items.List)
			{
				DOVehicle vehicle = new DOVehicle();

				vehicle.TemporaryFieldLong1 = item.ListingId;
				vehicle.Name = item.Title;
				vehicle.Reference = item.Category;
				vehicle.RetailPriceAmount = item.StartPrice;
				vehicle.CreatedDate = item.StartDate;

				vehicle.TemporaryFieldString1 = this.GetAttributeValue(item.Attributes, "Body");
				vehicle.TemporaryFieldString2 = this.GetAttributeValue(item.Attributes, "Odometer");
				vehicle.TemporaryFieldString3 = this.GetAttributeValue(item.Attributes, "Year");
				vehicle.TemporaryFieldString4 = this.GetAttributeValue(item.Attributes, "Make");
				vehicle.TemporaryFieldString5 = this.GetAttributeValue(item.Attributes, "Model");
				vehicle.TemporaryFieldString6 = this.GetAttributeValue(item.Attributes, "Variant");
				vehicle.TemporaryFieldString7 = this.GetAttributeValue(item.Attributes, "Registration NO");
				result.Add(vehicle);
			}

			return result;
		}

		/// <summary>
		/// Gets the attribute value.
		/// </summary>
		/// <param name="attributes">The attributes.</param>
		/// <param name="name">The name.</param>
		/// <returns>The value.</returns>
		private string GetAttributeValue(Attribute[] attributes, string name)
		{
			Attribute attribute = this.GetAttribute(attributes, name);
			if (attribute == null)
			{
				return string.Empty;
			}

			return attribute.Value;
		}

		/// <summary>
		/// Gets the attribute value.
		/// </summary>
		/// <param name="attributes">The attributes.</param>
		/// <param name="name">The name.</param>
		/// <returns>The value.</returns>
		private Attribute GetAttribute(Attribute[] attributes, string name)
		{
			if (attributes != null)
			{
				foreach (Attribute attribute in attributes)
				{
					// Names compare after NormalizeAttributeValue, so "Registration NO" matches
					// "registration-no". Neither name may be null.
					if (this.NormalizeAttributeValue(attribute.Name) == this.NormalizeAttributeValue(name))
					{
						return attribute;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Gets the attribute option.
		/// </summary>
		/// <param name="attributeOptions">The attribute options.</param>
		/// <param name="value">The value.</param>
		/// <returns>The choice.</returns>
		private AttributeOption GetAttributeOption(AttributeOption[] attributeOptions, string value)
		{
			if (attributeOptions != null)
			{
				foreach (AttributeOption attributeOption in attributeOptions)
				{
					// Options are matched on their Value, not their Display text.
					if (this.NormalizeAttributeValue(attributeOption.Value) == this.NormalizeAttributeValue(value))
					{
						return attributeOption;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Runs the export vehicles validate.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="result">The result.</param>
		private void RunExportVehiclesValidate(
			PribeLiaApi pribeLiaApi,
			DOExportSpec exportSpec,
			DOExtenSpec extenSpec,
			DOBaseCollection result)
		{
			// Both lists are read once, up front, and shared by every vehicle's decision below.
			Items onlineItems = pribeLiaApi.GetSellingItems();
			UnsoldItems recentlyUnsoldItems = pribeLiaApi.GetUnsoldItemsCanRelist();

			DOBaseCollection vehicles = this.CurrentBRInterface.SelectExportVehicles(exportSpec);
			this.CurrentBRVehicle.PopulateVehicleAtributes(vehicles, VehicleAttributeType.ExportSetting, exportSpec.ExportSpecId);

			// Reload in export, non-relist exports
			foreach (Item onlineProduct in onlineItems.List)
			{
				// For a live listing that no selected vehicle claims, the vehicle is found through
				// its export attribute keyed by the listing id. It can then still be withdrawn or
				// updated.
				DOVehicle filterVehicle = vehicles.GetFirstItem<DOVehicle>(o => o.PribeLiaListingId == onlineProduct.ListingId);

				if (filterVehicle == null)
				{
					DOVehicleAttrib vehicleAttrib = this.CurrentBRVehicle.SelectVehicleAtribute(
						onlineProduct.ListingId.ToString(),
						VehicleAttributeType.ExportSetting,
						exportSpec.ExportSpecId);

					if (vehicleAttrib != null)
					{
						filterVehicle = this.CurrentBRVehicle.SelectVehicle(vehicleAttrib.VehicleId, false);

						// Vehicles no longer on this export are ignored, and their listing is left
						// alone.
						if (filterVehicle != null && filterVehicle.HasExport(exportSpec.ExportSpecId))
						{
							// The attribute found by listing id is attached to the vehicle before
							// it joins the list.
							filterVehicle.ExportAttribute = vehicleAttrib;

							vehicles.Add(filterVehicle);
						}
					}
				}
			}

			this.RunExportVehiclesLogic(pribeLiaApi, exportSpec, extenSpec, vehicles, onlineItems, recentlyUnsoldItems, result);
		}

		/// <summary>
		/// Runs the export vehicles logic.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicles">The vehicles.</param>
		/// <param name="onlineItems">The online items.</param>
		/// <param name="unsoldItems">The unsold items.</param>
		/// <param name="result">The result.</param>
		private void RunExportVehiclesLogic(
			PribeLiaApi pribeLiaApi,
			DOExportSpec exportSpec,
			DOExtenSpec extenSpec,
			DOBaseCollection vehicles,
			Items onlineItems,
			UnsoldItems unsoldItems,
			DOBaseCollection result)
		{
			foreach (DOVehicle vehicle in vehicles)
			{
				string description = this.CurrentBRInterface.GetVehicleExportFieldValue(exportSpec, vehicle, ExportVehicleField.Description);
				DOLookupInternal insertPosition = this.CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamInsertPositionId);

				// Features go before (10, 11) or after (20, 21) the description, as one line (10, 20) or a line each (11, 21)
				if ((insertPosition != null) && (insertPosition.Member != 0))
				{
					DOBaseCollection featureLookups = vehicle.CombinedFeatureLookups;

					if (featureLookups.Count > 0)
					{
						string features = string.Empty;

						// For member 21 with features "Aircon" and "Towbar", "Great car" becomes
						// "Great car", a blank line, then "- Aircon" and "- Towbar" each on its
						// own line. Any member other than 10, 11, 20 or 21 leaves the description
						// unchanged.
						if (insertPosition.Member == 10 || insertPosition.Member == 20)
						{
							features = featureLookups.Caption + Environment.NewLine;
						}
						else if (insertPosition.Member == 11 || insertPosition.Member == 21)
						{
							foreach (DOLookupExternal featureLookup in featureLookups)
							{
								features = features + "- " + featureLookup.Caption + Environment.NewLine;
							}
						}

						if (insertPosition.Member == 10 || insertPosition.Member == 11)
						{
							description = features + Environment.NewLine + description;
						}
						else if (insertPosition.Member == 20 || insertPosition.Member == 21)
						{
							description = description + Environment.NewLine + Environment.NewLine + features;
						}
					}
				}

				// The description is rebuilt from the export field on every run, so the summary
				// and features are never added twice.
				vehicle.Description = description;

				// Motorhomes get a summary of their details ahead of the description
				if (vehicle.VehicleClass == VehicleClass.Motorhome)
				{
					List<string> summaryLines = new List<string>();

					if (vehicle.VehicleStatus.Member == 10)
					{
						summaryLines.Add("Status: " + vehicle.VehicleStatusCaption);
					}

					List<string> engineDetails = new List<string>();

					if (!string.IsNullOrWhiteSpace(vehicle.EngineSizeCaption))
					{
						// Spaces are removed, so "2.8 L" becomes "2.8L". The engine parts are
						// joined with a comma and no space, for example "Engine: 2.8L,Diesel".
						engineDetails.Add(vehicle.EngineSizeCaption.Replace(" ", string.Empty) ?? string.Empty);
					}

					if (!string.IsNullOrWhiteSpace(vehicle.FuelTypeCaption))
					{
						engineDetails.Add(vehicle.FuelTypeCaption ?? string.Empty);
					}

					if (engineDetails.Count > 0)
					{
						summaryLines.Add("Engine: " + string.Join(",", engineDetails));
					}

					if (!string.IsNullOrWhiteSpace(vehicle.TransmissionCaption))
					{
						summaryLines.Add("Transmission: " + vehicle.TransmissionCaption);
					}

					if (!string.IsNullOrWhiteSpace(vehicle.OdometerCaption))
					{
						summaryLines.Add("Odometer: " + vehicle.OdometerCaption.Replace(" ", string.Empty));
					}

					List<string> interiorDetails = new List<string>();

					if (!string.IsNullOrWhiteSpace(vehicle.IntColorCaption))
					{
						interiorDetails.Add(vehicle.IntColorCaption ?? string.Empty);
					}

					if (vehicle.BerthNo > 0)
					{
						interiorDetails.Add(string.Format("Sleeps {0}", vehicle.BerthNo));
					}

					if (interiorDetails.Count > 0)
					{
						summaryLines.Add("Interior: " + string.Join(",", interiorDetails));
					}

					if (!string.IsNullOrWhiteSpace(vehicle.ExtColorCaption))
					{
						summaryLines.Add("Exterior: " + vehicle.ExtColorCaption);
					}

					if (vehicle.DeckLength > 0)
					{
						// "0.##" drops trailing zeros and rounds to two places: 7.50 gives "7.5",
						// 7.256 gives "7.26", and 7 gives "7".
						summaryLines.Add("Length: " + vehicle.DeckLength.ToString("0.##") + " m");
					}

					if (vehicle.DeckWidth > 0)
					{
						summaryLines.Add("Width: " + vehicle.DeckWidth.ToString("0.##") + " m");
					}

					if (vehicle.DeckHeight > 0)
					{
						summaryLines.Add("Height: " + vehicle.DeckHeight.ToString("0.##") + " m");
					}

					if (summaryLines.Count > 0)
					{
						// The summary goes above everything else, including features placed before
						// the description.
						vehicle.Description = string.Join(Environment.NewLine, summaryLines) + Environment.NewLine + Environment.NewLine + vehicle.Description;
					}
				}
			}

			// Override vehicle logic
			if (exportSpec.PersistExportScriptPostSelectVehicles.Trim().Length > 0)
			{
				// The script sees the vehicles after their descriptions are built and before any
				// action is decided.
				this.CurrentBRScriptContext.ExecuteExportScriptPostSelectVehiclesPendingExport(exportSpec.PersistExportScriptPostSelectVehicles, vehicles);
			}

			// One search over all inventory, held stock included, supplies the attachment counts.
			// A vehicle missing from the search counts 0.
			DOBaseCollection filterVehicleResults = this.CurrentBRVehicle.SearchVehicles(
				VehicleView.AllCurrentStock, string.Empty, VehicleSearchField.None, Guid.Empty, Guid.Empty, VehicleSoldState.Unsold);

			// Loads applicable offsite attachments
			exportSpec.IncludedVehicles.Set(vehicles);
			// IncludedVehicles must be set first, because this call receives only the spec.
			DOBaseCollection vehicleAttachmentMetas = this.CurrentBRInterface.SelectVehicleAttachmentMetas(exportSpec);

			foreach (DOVehicle vehicle in vehicles)
			{
				DOVehicleResult vehicleResult = filterVehicleResults.Get(vehicle.VehicleId) as DOVehicleResult;
				int attachmentCount = vehicleResult != null ? vehicleResult.AttachmentCount : 0;

				bool vehicleChanged = false;
				DOLookupInternal exportSpecDataFilter = this.CurrentBREnvironment.SelectLookupInternal(exportSpec.DataFilterId);

				// With a partial data filter every vehicle counts as changed. Otherwise only
				// vehicles with attachment metas, or reintroduced since the last export, do. The
				// flag only matters for listings still online with the same type.
				if (exportSpecDataFilter.Member == (int)ExportDataFilter.Partial)
				{
					vehicleChanged = true;
				}
				else
				{
					bool hasAttachmentMeta = vehicleAttachmentMetas.GetItems<DOVehicleAttachmentMeta>(o => o.VehicleId == vehicle.VehicleId).Count > 0;
					vehicleChanged = hasAttachmentMeta || vehicle.ReIntroDate > exportSpec.LastExportDate;
				}

				DOExportVehicle exportVehicle = this.CreateExportVehicle(pribeLiaApi, exportSpec, extenSpec, vehicle, attachmentCount, vehicleChanged, onlineItems, unsoldItems);

				if (exportVehicle != null)
				{
					result.Add(exportVehicle);
				}
			}

			// Vehicles whose action the checks reset to None stay in the result with ResultSuccess
			// false, so their comments can be shown.
			foreach (DOExportVehicle exportVehicle in result)
			{
				exportVehicle.ExportActionLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.ExportVehicleAction, (int)exportVehicle.ExportAction);
			}
		}

		/// <summary>
		/// Creates the export vehicle.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		/// <param name="attachmentCount">The attachment count.</param>
		/// <param name="vehicleChanged">if set to <c>true</c> [vehicle changed].</param>
		/// <returns>The item.</returns>
		private DOExportVehicle CreateExportVehicle(
			PribeLiaApi pribeLiaApi,
			DOExportSpec exportSpec,
			DOExtenSpec extenSpec,
			DOVehicle vehicle,
			int attachmentCount,
			bool vehicleChanged,
			Items onlineItems,
			UnsoldItems unsoldItems)
		{
			// The special price overwrites the retail price on the vehicle itself. The classified
			// price and Approximate Value built later in this run therefore use it.
			if (!exportSpec.ExportFlagsIgnoreSpecialPrice)
			{
				if (vehicle.HasSpecialPrice)
				{
					vehicle.RetailPriceTaxStatusEnum = vehicle.EffectiveRetailPriceTaxStatusEnum;
					vehicle.RetailPriceAmount = vehicle.EffectiveRetailPriceAmount;
					vehicle.RetailPriceTaxAmount = vehicle.EffectiveRetailPriceTaxAmount;
				}
			}

			ExportVehicleAction action = this.GetExportVehicleAction(pribeLiaApi, exportSpec, extenSpec, vehicle, vehicleChanged, onlineItems, unsoldItems);

			if (action != ExportVehicleAction.None)
			{
				DOExportVehicle exportVehicle = new DOExportVehicle();
				exportVehicle.Vehicle = vehicle;
				exportVehicle.ExportAction = action;
				exportVehicle.IsClassified = !this.IsExportSpecAuction(exportSpec, vehicle);

				// These checks may change the action to None and clear ResultSuccess.
				this.OverridePribeLiaExportVehicleFields(exportSpec, exportVehicle);

				// Logic block to get actual advertising cost for this item.
				if (exportVehicle.ExportAction == ExportVehicleAction.Create || exportVehicle.ExportAction == ExportVehicleAction.CreateAsClassified)
				{
					if (exportVehicle.ResultSuccess)
					{
						// Fee quotes use the six-argument CreateListing, which passes empty image
						// collections, so no photos are uploaded for a quote. The listing fetch
						// and attribute lookups inside it still call the API.
						ListingRequest listing = new ListingRequest();
						this.CreateListing(listing, pribeLiaApi, exportSpec, extenSpec, vehicle, attachmentCount);

						FeeResponse feeResponse = pribeLiaApi.GetListingFees(listing);
						exportVehicle.ExportCost = feeResponse.TotalCost;
					}
				}

				return exportVehicle;
			}

			return null;
		}

		/// <summary>
		/// Gets the export vehicle action.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		/// <param name="vehicleChanged">if set to <c>true</c> [vehicle changed].</param>
		/// <returns>The action.</returns>
		private ExportVehicleAction GetExportVehicleAction(
			PribeLiaApi pribeLiaApi,
			DOExportSpec exportSpec,
			DOExtenSpec extenSpec,
			DOVehicle vehicle,
			bool vehicleChanged,
			Items onlineItems,
			UnsoldItems unsoldItems)
		{
			// A sold vehicle counts as sold unless in-progress sales are included and its sale is
			// still in progress. SaleVehicleSale.Sale is only read when
			// ExportFlagsIncludeInProgressSales is set.
			bool hasExportSoldStatus = (vehicle.VehicleStatus.Member == (int)VehicleStatus.Sold) && (!exportSpec.ExportFlagsIncludeInProgressSales || !(vehicle.SaleVehicleSale.Sale.SaleStatusEnum == SaleStatus.InProgress));

			// Hide the item
			if (hasExportSoldStatus || !vehicle.IsApplicable)
			{
				// make sure we only withdraw stuff that we have previously exported
				if (vehicle.PribeLiaListingId > 0)
				{
					// A listing can only be withdrawn if it appears in the single page of
					// currently selling items. A hidden vehicle whose listing is not found there
					// gets None.
					Item item = this.FindOnlineItemWithinRange(onlineItems.List, vehicle.PribeLiaListingId);

					// if it's online and we need to hide it, then withdraw it
					if (item != null)
					{
						// withdraw online item
						return ExportVehicleAction.Withdraw;
					}
				}
			}
			else
			{
				if (vehicle.PribeLiaListingId > 0)
				{
					bool exportSpecClassified = !this.IsExportSpecAuction(exportSpec, vehicle);

					// check to see if it's still online
					Item item = this.FindOnlineItemWithinRange(onlineItems.List, vehicle.PribeLiaListingId);
					if (item != null)
					{
						// it is, a change between auction and classified needs a new listing
						if (item.IsClassified != exportSpecClassified)
						{
							// Any switch between auction and classified uses CreateAsClassified,
							// whichever direction it goes. Post export then withdraws the old
							// listing and creates a new one.
							return ExportVehicleAction.CreateAsClassified;
						}
						else
						{
							// it's still online, update it.
							if (vehicleChanged)
							{
								// A vehicle flagged as changed is updated without comparing
								// listings.
								return ExportVehicleAction.Change;
							}
							else
							{
								EditListingRequest editListing1 = new EditListingRequest();
								// The request is built with null image collections, so photos are
								// not compared; image changes reach a listing only through
								// vehicleChanged. CreateListing also fetches this listing, so this
								// path reads it twice.
								this.CreateListing(pribeLiaApi, editListing1, exportSpec, extenSpec, vehicle, null, null);

								EditListingRequest editListing2 = pribeLiaApi.GetListing(vehicle.PribeLiaListingId);

								// we only need to perform an update if the listing is changed
								bool okAsIs = this.CompareEditListings(vehicle, editListing2, editListing1);

								// A listing whose built request matches the live one is left
								// untouched and gets action None.
								if (!okAsIs)
								{
									return ExportVehicleAction.Change;
								}
								else
								{
									return ExportVehicleAction.None;
								}
							}
						}
					}
					else
					{
						// no longer online, check whether it can be relisted
						item = this.FindOnlineItemWithinRange(unsoldItems.List, vehicle.PribeLiaListingId);

						if (item != null)
						{
							// An unsold listing cannot be relisted as the other type. The listing
							// id is cleared on the export attribute, not saved here, so the Create
							// does not carry the old id.
							if (item.IsClassified != exportSpecClassified)
							{
								// if a conversion is needed then we need to run it as a new listing
								// for this exportattribute
								vehicle.ExportAttribute.PribeLiaListingId = 0;

								return ExportVehicleAction.Create;
							}
							else
							{
								// If the type is unchanged, the item is relisted with edits, which
								// produces a new listing id.
								return ExportVehicleAction.Relist;
							}
						}
						else
						{
							// it no longer exists
							return ExportVehicleAction.Create;
						}
					}
				}
				else
				{
					// never listed before
					return ExportVehicleAction.Create;
				}
			}

			// Reached for hidden vehicles that have no listing, or whose listing is not among the
			// selling items.
			return ExportVehicleAction.None;
		}

		/// <summary>
		/// Finds the item.
		/// </summary>
		/// <param name="sellingProducts">The selling products.</param>
		/// <param name="listingId">The listing id.</param>
		/// <returns>The item.</returns>
		private Item FindOnlineItemWithinRange(Item[] sellingProducts, long listingId)
		{
			// Returns the first item with this id, in array order.
			foreach (Item item in sellingProducts)
			{
				if (item.ListingId == listingId)
				{
					return item;
				}
			}

			return null;
		}

		/// <summary>
		/// Runs the export vehicles post export.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="result">The result.</param>
		/// <param name="progressEvent">The progress event.</param>
		private void RunExportVehiclesPostExport(
			PribeLiaApi pribeLiaApi,
			DOExportSpec exportSpec,
			DOExtenSpec extenSpec,
			DOBaseCollection result,
			ProgressEventHandler progressEvent)
		{
			// The time is taken before any listing is sent, so LastExportDate marks the start of
			// the run.
			DateTime currentDateTime = this.CurrentBREnvironment.GetCurrentDateTime();
			DOExportSpec liveExportSpec;

			for (int i = 0; i < result.Count; i++)
			{
				// With n items the progress runs 0, 100/n and so on up to (n-1)*100/n. For 4 items
				// that is 0, 25, 50, 75.
				int progressValue = (result.Count > 0) ? (i * 100) / result.Count : 0;
				string progressResultText = string.Format(ResourceUtilities.ToolProgressTemplate, i + 1, result.Count);
				progressEvent(this, new ProgressEventArgs(progressValue, progressResultText));

				DOExportVehicle exportVehicle = (DOExportVehicle)result[i];

				if (this.IsExportSpecAuction(exportSpec, exportVehicle.Vehicle))
				{
					// Auctions are sent as zero-rated with no tax amount, set on the vehicle
					// before its listing is built.
					exportVehicle.Vehicle.RetailPriceTaxStatusEnum = TaxStatusEnum.Zero;
					exportVehicle.Vehicle.RetailPriceTaxAmount = 0;
				}

				// Failures are caught per vehicle, so one failed listing does not stop the rest.
				this.RunExportVehiclePostExport(pribeLiaApi, exportSpec, extenSpec, exportVehicle);
			}

			liveExportSpec = this.CurrentBRInterface.SelectExportSpec(exportSpec.Id);
			// The date is saved even when some vehicles failed.
			liveExportSpec.LastExportDate = currentDateTime;
			this.CurrentBRInterface.SaveExportSpec(null, liveExportSpec);
		}

		/// <summary>
		/// Runs the export vehicle post export.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="exportVehicle">The export vehicle.</param>
		private void RunExportVehiclePostExport(
			PribeLiaApi pribeLiaApi,
			DOExportSpec exportSpec,
			DOExtenSpec extenSpec,
			DOExportVehicle exportVehicle)
		{
			try
			{
				// The checks are repeated because the data may have changed since validation. A
				// vehicle that now fails is skipped.
				this.OverridePribeLiaExportVehicleFields(exportSpec, exportVehicle);
				if (exportVehicle.ResultSuccess)
				{
					if (exportVehicle.ExportAction == ExportVehicleAction.Change)
					{
						this.RunVehicleChange(pribeLiaApi, exportSpec, extenSpec, exportVehicle.Vehicle);
					}
					else if (exportVehicle.ExportAction == ExportVehicleAction.Create)
					{
						this.RunVehicleCreate(pribeLiaApi, exportSpec, extenSpec, exportVehicle.Vehicle);
					}
					else if (exportVehicle.ExportAction == ExportVehicleAction.CreateAsClassified)
					{
						this.RunVehicleConvertAsClassified(pribeLiaApi, exportSpec, extenSpec, exportVehicle.Vehicle);
					}
					else if (exportVehicle.ExportAction == ExportVehicleAction.Relist)
					{
						this.RunVehicleRelist(pribeLiaApi, exportSpec, extenSpec, exportVehicle.Vehicle);
					}
					else if (exportVehicle.ExportAction == ExportVehicleAction.Withdraw)
					{
						this.RunVehicleWithdraw(pribeLiaApi, exportSpec, extenSpec, exportVehicle.Vehicle);
					}

					// Success and the completion comment are set only after the call has returned.
					// Any exception, including the ValidationException raised for an unsuccessful
					// response, is recorded as the comment instead.
					exportVehicle.ResultSuccess = true;
					exportVehicle.AddComment(ResourceUtilities.UpdateCompleted);
				}
			}
			catch (Exception ex)
			{
				exportVehicle.ResultSuccess = false;
				exportVehicle.AddComment(ex.Message);
			}
		}

		/// <summary>
		/// Runs the vehicle change.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		private void RunVehicleChange(PribeLiaApi pribeLiaApi, DOExportSpec exportSpec, DOExtenSpec extenSpec, DOVehicle vehicle)
		{
			// Images are loaded only if they are not loaded already.
			if (!vehicle.VehicleImagesLoaded)
			{
				this.CurrentBRVehicle.PopulateVehicleImages(vehicle, true, true);
			}

			if (vehicle.PribeLiaListingId <= 0)
			{
				throw new ValidationException(
					string.Format(
						ResourceUtilities.PribeLiaInvalidListingId,
						vehicle.PribeLiaListingId));
			}

			DOBaseCollection vehicleAttachmentMetas = this.SelectVehicleAttachmentMetas(exportSpec, vehicle);

			EditListingRequest editListing = new EditListingRequest();
			// Setting the id before CreateListing makes it read the live listing, so its title,
			// subtitle and duration are kept.
			editListing.ListingId = vehicle.PribeLiaListingId;
			this.CreateListing(pribeLiaApi, editListing, exportSpec, extenSpec, vehicle, vehicle.VehicleImages, vehicleAttachmentMetas);

			ListingResponse listingResponse = pribeLiaApi.EditListing(editListing);

			if (!listingResponse.Success)
			{
				throw new ValidationException(listingResponse.Description);
			}
		}

		/// <summary>
		/// Runs the vehicle create.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		private void RunVehicleCreate(PribeLiaApi pribeLiaApi, DOExportSpec exportSpec, DOExtenSpec extenSpec, DOVehicle vehicle)
		{
			if (!vehicle.VehicleImagesLoaded)
			{
				this.CurrentBRVehicle.PopulateVehicleImages(vehicle, true, true);
			}

			DOBaseCollection vehicleAttachmentMetas = this.SelectVehicleAttachmentMetas(exportSpec, vehicle);

			ListingRequest createListing = new ListingRequest();
			this.CreateListing(pribeLiaApi, createListing, exportSpec, extenSpec, vehicle, vehicle.VehicleImages, vehicleAttachmentMetas);

			ListingResponse listingResponse = pribeLiaApi.AddListing(createListing);

			if (!listingResponse.Success)
			{
				throw new ValidationException(listingResponse.Description);
			}

			// The export attribute is created only once the listing exists, so a failed create
			// stores nothing.
			if (vehicle.ExportAttribute == null)
			{
				vehicle.ExportAttribute = this.CurrentBRVehicle.CreateVehicleAtribute(vehicle, VehicleAttributeType.ExportSetting, exportSpec.ExportSpecId);
			}

			vehicle.ExportAttribute.PribeLiaListingId = listingResponse.ListingId;

			// The attribute is saved straight away for each vehicle, so the new id survives a
			// failure later in the run.
			this.CurrentBRVehicle.SaveVehicleAttribute(null, vehicle.ExportAttribute);
		}

		/// <summary>
		/// Runs the vehicle convert: withdraws the current listing and creates a new one.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		private void RunVehicleConvertAsClassified(PribeLiaApi pribeLiaApi, DOExportSpec exportSpec, DOExtenSpec extenSpec, DOVehicle vehicle)
		{
			// The withdrawal comes first. If it throws, no new listing is made and the old one
			// stays.
			this.RunVehicleWithdraw(pribeLiaApi, exportSpec, extenSpec, vehicle);

			// The id is cleared so CreateListing does not read the withdrawn listing. The new
			// listing takes its title, subtitle and duration from the vehicle and the spec.
			vehicle.ExportAttribute.PribeLiaListingId = 0;

			this.RunVehicleCreate(pribeLiaApi, exportSpec, extenSpec, vehicle);
		}

		/// <summary>
		/// Runs the vehicle relist.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		private void RunVehicleRelist(PribeLiaApi pribeLiaApi, DOExportSpec exportSpec, DOExtenSpec extenSpec, DOVehicle vehicle)
		{
			if (vehicle.PribeLiaListingId <= 0)
			{
				throw new ValidationException(
					string.Format(
						ResourceUtilities.PribeLiaInvalidListingId,
						vehicle.PribeLiaListingId));
			}

			if (!vehicle.VehicleImagesLoaded)
			{
				this.CurrentBRVehicle.PopulateVehicleImages(vehicle, true, true);
			}

			DOBaseCollection vehicleAttachmentMetas = this.SelectVehicleAttachmentMetas(exportSpec, vehicle);

			// CreateListing does not fetch the old listing for a relist, so title, subtitle and
			// duration come from the vehicle and the spec defaults.
			RelistWithEditsRequest relistWithEdit = new RelistWithEditsRequest();
			relistWithEdit.ListingId = vehicle.PribeLiaListingId;
			this.CreateListing(pribeLiaApi, relistWithEdit, exportSpec, extenSpec, vehicle, vehicle.VehicleImages, vehicleAttachmentMetas);

			ListingResponse listingResponse = pribeLiaApi.RelistWithEdits(relistWithEdit);

			if (!listingResponse.Success)
			{
				throw new ValidationException(listingResponse.Description);
			}

			if (vehicle.ExportAttribute == null)
			{
				vehicle.ExportAttribute = this.CurrentBRVehicle.CreateVehicleAtribute(vehicle, VehicleAttributeType.ExportSetting, exportSpec.ExportSpecId);
			}

			// The relisted item gets a new id, which replaces the old one.
			vehicle.ExportAttribute.PribeLiaListingId = listingResponse.ListingId;

			this.CurrentBRVehicle.SaveVehicleAttribute(null, vehicle.ExportAttribute);
		}

		/// <summary>
		/// Runs the vehicle withdraw.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		private void RunVehicleWithdraw(PribeLiaApi pribeLiaApi, DOExportSpec exportSpec, DOExtenSpec extenSpec, DOVehicle vehicle)
		{
			if (vehicle.PribeLiaListingId <= 0)
			{
				throw new ValidationException(
					string.Format(
						ResourceUtilities.PribeLiaInvalidListingId,
						vehicle.PribeLiaListingId));
			}

			WithdrawRequest withdrawRequest = new WithdrawRequest();
			withdrawRequest.ListingId = vehicle.PribeLiaListingId;

			// Sold vehicles are withdrawn as sold and everything else as not sold. SalePrice stays
			// 0.
			if ((vehicle.VehicleStatus != null) && (vehicle.VehicleStatus.Member == (int)VehicleStatus.Sold))
			{
				withdrawRequest.Type = WithdrawRequestType.ListingWasSold;
				withdrawRequest.Reason = "Unit Sold";
			}
			else
			{
				withdrawRequest.Type = WithdrawRequestType.ListingWasNotSold;
				withdrawRequest.Reason = "Removal of unapplicable vehicle";
			}

			ListingResponse listingResponse = pribeLiaApi.WithdrawListing(withdrawRequest);
			if (!listingResponse.Success)
			{
				throw new ValidationException(listingResponse.Description);
			}
		}

		/// <summary>
		/// Overrides the pribelia export vehicle fields.
		/// </summary>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="exportVehicle">The export vehicle.</param>
		private void OverridePribeLiaExportVehicleFields(DOExportSpec exportSpec, DOExportVehicle exportVehicle)
		{
			// Results are reset on every call. This runs both while validating and again just
			// before sending, so earlier comments are dropped.
			exportVehicle.ResultSuccess = true;
			exportVehicle.ResultComment = string.Empty;

			if (exportVehicle.Vehicle == null)
			{
				exportVehicle.ResultSuccess = false;
				exportVehicle.AddComment(ResourceUtilities.PribeLiaExportItemNotAvailable);
				exportVehicle.ExportAction = ExportVehicleAction.None;
				return;
			}

			// Vehicles without a concrete class cannot be listed. The method returns here, so none
			// of the later checks add comments.
			if ((exportVehicle.Vehicle.VehicleClass == VehicleClass.All) ||
				(exportVehicle.Vehicle.VehicleClass == VehicleClass.OpCons) ||
				(exportVehicle.Vehicle.VehicleClass == VehicleClass.UNDEFINED))
			{
				exportVehicle.ResultSuccess = false;
				exportVehicle.AddComment(
					string.Format(
						ResourceUtilities.PribeLiaInvalidVehicleClass,
						exportVehicle.Vehicle.VehicleClass));

				exportVehicle.ExportAction = ExportVehicleAction.None;
				return;
			}

			// A Create on a vehicle that already carries a listing id is refused.
			if ((exportVehicle.ExportAction == ExportVehicleAction.Create) &&
				(exportVehicle.PribeLiaListingId > 0))
			{
				exportVehicle.ResultSuccess = false;
				exportVehicle.AddComment(ResourceUtilities.PribeLiaInvalidCreate);
				exportVehicle.ExportAction = ExportVehicleAction.None;
			}

			// All the checks below run even after one fails, so a vehicle can collect several
			// comments; the first failure sets the action to None.
			if ((exportVehicle.ExportAction == ExportVehicleAction.Create) ||
				(exportVehicle.ExportAction == ExportVehicleAction.CreateAsClassified) ||
				(exportVehicle.ExportAction == ExportVehicleAction.Relist) ||
				(exportVehicle.ExportAction == ExportVehicleAction.Change))
			{
				if (string.IsNullOrEmpty(exportVehicle.Vehicle.PribeLiaCategory))
				{
					exportVehicle.ResultSuccess = false;
					exportVehicle.AddComment(ResourceUtilities.PribeLiaInvalidExportCategory);
					exportVehicle.ExportAction = ExportVehicleAction.None;
				}

				bool auction = this.IsExportSpecAuction(exportSpec, exportVehicle.Vehicle);

				// Classifieds need a positive price with a tax status that supports an amount.
				// Auctions take their prices from the auction fields instead.
				if (!auction)
				{
					if (!DOTaxStatus.CanSupportNumericAmount(exportVehicle.Vehicle.RetailPriceTaxStatusEnum) ||
						(exportVehicle.Vehicle.RetailPriceAmount <= 0))
					{
						exportVehicle.ResultSuccess = false;
						exportVehicle.AddComment(ResourceUtilities.PribeLiaInvalidAdvertPrice);
						exportVehicle.ExportAction = ExportVehicleAction.None;
					}
				}

				if (exportVehicle.Vehicle.SupportsModel && (exportVehicle.Vehicle.ModelId == Guid.Empty))
				{
					exportVehicle.ResultSuccess = false;
					exportVehicle.AddComment(ResourceUtilities.PribeLiaInvalidModel);
					exportVehicle.ExportAction = ExportVehicleAction.None;
				}

				if (exportVehicle.Vehicle.SupportsManuYear && (exportVehicle.Vehicle.ManuYear <= 0))
				{
					exportVehicle.ResultSuccess = false;
					exportVehicle.AddComment(ResourceUtilities.PribeLiaInvalidManuYear);
					exportVehicle.ExportAction = ExportVehicleAction.None;
				}

				if (exportVehicle.Vehicle.SupportsOdometer && (exportVehicle.Vehicle.OdoReading <= 0))
				{
					exportVehicle.ResultSuccess = false;
					exportVehicle.AddComment(ResourceUtilities.PribeLiaInvalidOdometer);
					exportVehicle.ExportAction = ExportVehicleAction.None;
				}

				if (exportVehicle.Vehicle.SupportsFuelType)
				{
					if ((exportVehicle.Vehicle.FuelType1Id == Guid.Empty) || (exportVehicle.Vehicle.FuelType1.Name.Trim().Length == 0))
					{
						exportVehicle.ResultSuccess = false;
						exportVehicle.AddComment(ResourceUtilities.PribeLiaInvalidFuelType);
						exportVehicle.ExportAction = ExportVehicleAction.None;
					}
				}

				if (exportVehicle.Vehicle.SupportsTransmission)
				{
					if ((exportVehicle.Vehicle.TransmissionId == Guid.Empty) || (exportVehicle.Vehicle.Transmission.Name.Trim().Length == 0))
					{
						exportVehicle.ResultSuccess = false;
						exportVehicle.AddComment(ResourceUtilities.PribeLiaInvalidTransmission);
						exportVehicle.ExportAction = ExportVehicleAction.None;
					}
				}
			}

			// This is evaluated after the checks above, so a vehicle already set to None skips it.
			if ((exportVehicle.ExportAction == ExportVehicleAction.Relist) ||
				(exportVehicle.ExportAction == ExportVehicleAction.Withdraw) ||
				(exportVehicle.ExportAction == ExportVehicleAction.Change))
			{
				if (exportVehicle.Vehicle.PribeLiaListingId <= 0)
				{
					exportVehicle.ResultSuccess = false;
					exportVehicle.AddComment(ResourceUtilities.PribeLiaInvalidPribeLiaListingId);
					exportVehicle.ExportAction = ExportVehicleAction.None;
				}
			}
		}

		/// <summary>
		/// Compares the edit listings.
		/// </summary>
		/// <param name="vehicle">The vehicle.</param>
		/// <param name="editListingA">The edit listing A.</param>
		/// <param name="editListingB">The edit listing B.</param>
		/// <returns>The outcome.</returns>
		private bool CompareEditListings(DOVehicle vehicle, EditListingRequest editListingA, EditListingRequest editListingB)
		{
			// The result starts true and only ever turns false, and every check runs even after a
			// difference is found. A is the live listing; B is the request built locally.
			bool okAsIs = true;

			// compare category id - only by the last item in the path
			string[] aSplitCategory = editListingA.Category.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
			// Categories compare by the number after the last "/", so "a/b/123" and "123" are
			// equal. A last segment that is not a number parses as 0 on either side.
			string[] bSplitCategory = editListingB.Category.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);

			if ((aSplitCategory.Length > 0) &&
				(bSplitCategory.Length > 0))
			{
				int a = 0;
				int.TryParse(aSplitCategory[aSplitCategory.Length - 1], out a);

				int b = 0;
				int.TryParse(bSplitCategory[bSplitCategory.Length - 1], out b);

				if (a != b)
				{
					okAsIs = false;
				}
			}

			// Titles are compared only when the vehicle does not use automatic titles, since
			// CreateListing copies the live title in that case.
			if (!vehicle.SupportsAutomaticTitle)
			{
				if (editListingA.Title != editListingB.Title)
				{
					okAsIs = false;
				}
			}

			if (editListingA.IsBrandNew != editListingB.IsBrandNew)
			{
				okAsIs = false;
			}

			// Tags and "&nbsp;" are removed with nothing in their place, and paragraphs are joined
			// with no separator. The texts are then compared trimmed and case-insensitively, so
			// "<p>Low km</p>" and "low km" are equal.
			Regex htmlRegex = new Regex(@"<[^>]+>|&nbsp;");
			string descriptionA = string.Join(string.Empty, editListingA.Description);
			descriptionA = htmlRegex.Replace(descriptionA, string.Empty);

			string descriptionB = string.Join(string.Empty, editListingB.Description);
			descriptionB = htmlRegex.Replace(descriptionB, string.Empty);

			if (!descriptionA.Trim().Equals(descriptionB.Trim(), StringComparison.InvariantCultureIgnoreCase))
			{
				okAsIs = false;
			}

			decimal editListingAReserve = editListingA.ReservePrice;
			// A zero reserve with a positive start price counts as a reserve equal to the start
			// price. Start 5000 with reserve 0 therefore matches start 5000 with reserve 5000.
			if ((editListingA.ReservePrice == 0) && (editListingA.StartPrice > 0))
			{
				editListingAReserve = editListingA.StartPrice;
			}

			decimal editListingBReserve = editListingB.ReservePrice;
			if ((editListingB.ReservePrice == 0) && (editListingB.StartPrice > 0))
			{
				editListingBReserve = editListingB.StartPrice;
			}

			if ((editListingA.StartPrice != editListingB.StartPrice) ||
				(editListingAReserve != editListingBReserve) ||
				(editListingA.BuyNowPrice != editListingB.BuyNowPrice))

			{
				okAsIs = false;
			}

			// Only attributes present on both sides are compared. One that exists only in the
			// built request, or only on the live listing, does not mark a change. Names are
			// matched through NormalizeAttributeValue, and compared below as they stand.
			foreach (Attribute attribute in editListingB.Attributes)
			{
				Attribute matchingAttribute = GetAttribute(editListingA.Attributes, attribute.Name);

				if (matchingAttribute != null)
				{
					string attributeName = attribute.Name;

					if (attributeName.Equals("Reserved", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Financeable", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Approximate Value", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Odometer", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Bodies Sleep", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Boat Length", StringComparison.InvariantCultureIgnoreCase))
					{
						if ((matchingAttribute == null) || (this.NormalizeAttributeValue(matchingAttribute.Value) != this.NormalizeAttributeValue(attribute.Value)))
						{
							okAsIs = false;
						}
					}
					else if (attributeName.Equals("Engine Size", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null)
						{
							okAsIs = false;
						}
						else
						{
							string value1 = this.NormalizeAttributeValue(matchingAttribute.Value).Replace("cc", string.Empty);
							string value2 = this.NormalizeAttributeValue(attribute.Value).Replace("cc", string.Empty);

							if (value1 != value2)
							{
								okAsIs = false;
							}
						}
					}
					else if (attributeName.Equals("Kilometers", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null)
						{
							okAsIs = false;
						}
						else
						{
							string value1 = this.NormalizeAttributeValue(matchingAttribute.Value).Replace(", ", string.Empty);
							string value2 = this.NormalizeAttributeValue(attribute.Value).Replace(", ", string.Empty);

							if (value1 != value2)
							{
								okAsIs = false;
							}
						}
					}
					else if (attributeName.Equals("Cylinders", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null || (this.NormalizeAttributeValue(matchingAttribute.Value) != this.NormalizeAttributeValue(attribute.Value)))
						{
							okAsIs = false;
						}
					}
					else if (attributeName.Equals("Doors", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null)
						{
							okAsIs = false;
						}
						else
						{
							string value1 = this.NormalizeAttributeValue(matchingAttribute.Value).Replace("Doors", "Door").Replace("Cylinders", "Cyl").Replace("Cylinder", "Cyl");
							string value2 = this.NormalizeAttributeValue(attribute.Value).Replace("Doors", "Door").Replace("Cylinders", "Cyl").Replace("Cylinder", "Cyl");
							if (value1 != value2)
							{
								okAsIs = false;
							}
						}
					}
					else if (attributeName.Equals("constructType", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null)
						{
							okAsIs = false;
						}
						else
						{
							string value1 = this.NormalizeAttributeValue(matchingAttribute.Value).Replace("caravan", "Caravan").Replace("trailer", "Trailer").Replace("caravans", "Caravan").Replace("trailers", "Trailer");
							string value2 = this.NormalizeAttributeValue(attribute.Value).Replace("caravan", "Caravan").Replace("trailer", "Trailer").Replace("caravans", "Caravan").Replace("trailers", "Trailer");

							if (value1 != value2)
							{
								okAsIs = false;
							}
						}
					}
					else if (attributeName.Equals("Engine Hours", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null)
						{
							okAsIs = false;
						}
						else
						{
							string value1 = this.NormalizeAttributeValue(matchingAttribute.Value).Replace("Hours", string.Empty).Replace("Hrs", string.Empty).Replace("hours", string.Empty).Replace("hrs", string.Empty);
							string value2 = this.NormalizeAttributeValue(attribute.Value).Replace("Hours", string.Empty).Replace("Hrs", string.Empty).Replace("hours", string.Empty).Replace("hrs", string.Empty);

							if (value1 != value2)
							{
								okAsIs = false;
							}
						}
					}
					else if (attributeName.Equals("Boat Keel", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null)
						{
							okAsIs = false;
						}
						else
						{
							string value1 = this.NormalizeAttributeValue(matchingAttribute.Value).Replace("inboard", "Inboard").Replace("outboard", "Outboard");
							string value2 = this.NormalizeAttributeValue(attribute.Value).Replace("inboard", "Inboard").Replace("outboard", "Outboard");

							if (value1 != value2)
							{
								okAsIs = false;
							}
						}
					}
					else if (attributeName.Equals("BoatType", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null || (this.NormalizeAttributeValue(matchingAttribute.Value) != this.NormalizeAttributeValue(attribute.Value)))
						{
							okAsIs = false;
						}
					}
					else if (attributeName.Equals("Subtitle", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Tagline", StringComparison.InvariantCultureIgnoreCase))
					{
						// For cars and trucks the subtitle or tagline value must match. For other
						// classes the live title must contain the built title, ignoring case.
						if (vehicle.VehicleClass == VehicleClass.Car || vehicle.VehicleClass == VehicleClass.Trucks)
						{
							if (matchingAttribute == null || (this.NormalizeAttributeValue(matchingAttribute.Value) != this.NormalizeAttributeValue(attribute.Value)))
							{
								okAsIs = false;
							}
						}
						else
						{
							if (editListingA.Title.IndexOf(editListingB.Title, StringComparison.InvariantCultureIgnoreCase) < 0)
							{
								okAsIs = false;
							}
						}
					}
					else if (attributeName.Equals("Body", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Colour", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Exterior Colour", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Seats", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Fuel Type", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Engine Make", StringComparison.InvariantCultureIgnoreCase) ||
						attributeName.Equals("Construction Type", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null || (this.NormalizeAttributeValue(matchingAttribute.Value) != this.NormalizeAttributeValue(attribute.Value)))
						{
							okAsIs = false;
						}
					}
					else if (attributeName.Equals("Payload (kg)", StringComparison.InvariantCultureIgnoreCase))
					{
						if (matchingAttribute == null || (Convert.ToDecimal(this.NormalizeAttributeValue(matchingAttribute.Value)) != Convert.ToDecimal(this.NormalizeAttributeValue(attribute.Value))))
						{
							okAsIs = false;
						}
					}
				}
			}

			// Duration and end date are copied from the live listing in CreateListing, so they
			// differ here when the vehicle's own duration replaced them.
			if (editListingA.EndDateTime != editListingB.EndDateTime)
			{
				okAsIs = false;
			}

			if (editListingA.Duration != editListingB.Duration)
			{
				okAsIs = false;
			}

			return okAsIs;
		}

		/// <summary>
		/// Creates the listing.
		/// </summary>
		/// <param name="createListing">The create listing.</param>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		/// <param name="attachmentCount">The attachment count.</param>
		private void CreateListing(
			ListingRequest createListing,
			PribeLiaApi pribeLiaApi,
			DOExportSpec exportSpec,
			DOExtenSpec extenSpec,
			DOVehicle vehicle,
			int attachmentCount)
		{
			DOBaseCollection vehicleImages = new DOBaseCollection();
			DOBaseCollection vehicleImageMeta = new DOBaseCollection();

			this.CreateListing(pribeLiaApi, createListing, exportSpec, extenSpec, vehicle, vehicleImages, vehicleImageMeta);
		}

		/// <summary>
		/// Creates the listing.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="createListing">The create listing.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		/// <param name="vehicleImages">The vehicle images.</param>
		/// <param name="vehicleImageMetas">The vehicle images metas.</param>
		private void CreateListing(
			PribeLiaApi pribeLiaApi,
			ListingRequest createListing,
			DOExportSpec exportSpec,
			DOExtenSpec extenSpec,
			DOVehicle vehicle,
			DOBaseCollection vehicleImages,
			DOBaseCollection vehicleImageMetas)
		{
			string username = this.GetUsernameParam(extenSpec);

			EditListingRequest editListing = null;

			// relisting an old item?
			if ((vehicle.PribeLiaListingId > 0) && !(createListing is RelistWithEditsRequest))
			{
				editListing = pribeLiaApi.GetListing(vehicle.PribeLiaListingId);
			}

			List<int> photoIds = new List<int>();

			// Poster images are removed from the collection passed in. For changes, creates and
			// relists that is vehicle.VehicleImages itself, so they stay removed for the rest of
			// this run.
			if (exportSpec.ExportFlagsIgnorePosters && (vehicleImages != null))
			{
				DOBaseCollection posterImages = vehicleImages.GetItems<DOVehicleAttachment>(o => o.PosterId != Guid.Empty);
				if ((posterImages != null) && (posterImages.Count > 0))
				{
					vehicleImages.Remove(posterImages);
				}
			}

			// Apply any image overlays
			if (!exportSpec.ExportFlagsIgnoreOverlays && (vehicleImages != null))
			{
				// Overlays are applied before the image count is trimmed, so an overlay can be
				// rendered for a photo that is then dropped.
				foreach (DOVehicleAttachment vehicleAttachment in vehicleImages)
				{
					if (vehicleAttachment.FullAttachment != null)
					{
						byte[] applicableAttachment = this.CurrentBRVehicle.ApplyImageOverlay(vehicle, vehicleAttachment.AttachmentType, vehicleAttachment.FullAttachment.ApplicableAttachment, vehicleAttachment.PosterId);

						// When ApplyImageOverlay returns null, the attachment keeps its previous
						// DynamicAttachment.
						if (applicableAttachment != null)
						{
							vehicleAttachment.FullAttachment.DynamicAttachment = applicableAttachment;
						}
					}
				}
			}

			// At most 20 images are uploaded per listing, report images included.
			const int maxImages = 20;

			// ensure we don't exceed max images
			int overflowImages = ((vehicleImages != null) ? vehicleImages.Count : 0) + ((vehicleImageMetas != null) ? vehicleImageMetas.Count : 0) - maxImages;
			// The excess is taken off the end of the vehicle photos only, so report images
			// survive. 18 photos and 3 report images give an overflow of 1, leaving 17 photos and
			// 3 reports.
			if (overflowImages > 0)
			{
				for (int i = 0; i < overflowImages; i++)
				{
					if (vehicleImages.Count > 0)
					{
						vehicleImages.RemoveAt(vehicleImages.Count - 1);
					}
				}
			}

			// Photos come first and report images after them, which fixes the upload order.
			DOBaseCollection allImages = new DOBaseCollection();
			allImages.Add(vehicleImages);
			allImages.Add(vehicleImageMetas);

			// The maxImages bound still holds even when the report images alone number more than
			// 20.
			for (int i = 0; i < allImages.Count && i < maxImages; i++)
			{
				DOVehicleAttachment vehicleImage = (DOVehicleAttachment)allImages[i];

				// Attachments with no bytes are skipped without a photo id, so PhotoIds can be
				// shorter than the image list.
				if ((vehicleImage.FullAttachment != null) &&
					(vehicleImage.FullAttachment.ApplicableAttachment != null) &&
					(vehicleImage.FullAttachment.ApplicableAttachment.Length > 0))
				{
					PhotoUploadRequest request = new PhotoUploadRequest();
					request.LoadFile(vehicleImage.Name, vehicleImage.FullAttachment.ApplicableAttachment);
					// Each upload carries its own MD5 signature, built from the value
					// GetUsernameParam returned and the file details.
					request.Sign(username);

					// Photos are uploaded one request at a time, all before the listing itself is
					// sent.
					PhotoResponse photoResponse = pribeLiaApi.AddPhoto(request);
					photoIds.Add(photoResponse.PhotoId);
				}
			}

			// Ids are attached in upload order, so the listing shows the photos in the vehicle's
			// order with report images last.
			createListing.PhotoIds = photoIds.ToArray();

			if (!string.IsNullOrEmpty(vehicle.PribeLiaCategory))
			{
				// Only the last non-empty segment of the stored path is sent, so "a/b/c/" gives
				// "c".
				string[] splitCategory = vehicle.PribeLiaCategory.Split(new string[] { "/" }, StringSplitOptions.RemoveEmptyEntries);
				createListing.Category = splitCategory[splitCategory.Length - 1];
			}

			if (editListing != null)
			{
				// if we can't edit titles then use the existing one
				if (vehicle.SupportsAutomaticTitle)
				{
					// With automatic titles the live title is reused; otherwise the vehicle's name
					// replaces it.
					createListing.Title = editListing.Title;
				}
				else
				{
					createListing.Title = vehicle.Name.Trim();
				}

				// On an existing listing the subtitle always comes from the live listing.
				// ShortDesc and ExportFlagsHideTagline therefore only affect new listings.
				createListing.Subtitle = editListing.Subtitle;
			}
			else
			{
				createListing.Title = string.Empty;

				// A blank name leaves the title as an empty string rather than null.
				if (vehicle.Name.Trim().Length > 0)
				{
					createListing.Title = vehicle.Name.Trim();
				}

				if (!exportSpec.ExportFlagsHideTagline)
				{
					if (vehicle.ShortDesc.Trim().Length > 0)
					{
						createListing.Subtitle = vehicle.ShortDesc.Trim();
					}
				}
			}

			// The literal "None" stored in the settings is sent as an empty number.
			createListing.HomePhoneNumber = extenSpec.VehListParamListingHomePhoneNumber.Replace("None", string.Empty);
			createListing.MobilePhoneNumber = extenSpec.VehListParamListingMobilePhoneNumber.Replace("None", string.Empty);
			if (editListing != null)
			{
				// Duration and end date carry over from the live listing. They are then replaced
				// if the vehicle has a duration of its own.
				createListing.Duration = editListing.Duration;
				createListing.EndDateTime = editListing.EndDateTime;
			}

			if (vehicle.ExportAttribute.PribeLiaExportVehicleDuration != ExportVehicleDuration.UNDEFINED)
			{
				// This cast relies on ExportVehicleDuration having the same numeric values as
				// Duration.
				createListing.Duration = (Duration)(vehicle.ExportAttribute.PribeLiaExportVehicleDuration);
				if (vehicle.ExportAttribute.PribeLiaExportVehicleDuration == ExportVehicleDuration.Date)
				{
					// A fixed end date is sent only for the Date duration, converted to UTC.
					createListing.EndDateTime = vehicle.ExportAttribute.PribeLiaEndDate.ToUniversalTime();
				}
			}
			else if (editListing == null)
			{
				// The spec's default duration applies only to listings with no live copy; a live
				// listing keeps its own.
				DOLookupInternal durationLookup = this.CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamListingDurationId);

				if (durationLookup != null)
				{
					createListing.Duration = (Duration)durationLookup.Member;
				}
			}

			DOBaseCollection vehicleFeatureLookups = vehicle.CombinedFeatureLookups;

			createListing.Attributes = this.CreateAttributes(pribeLiaApi, exportSpec, extenSpec, vehicle, vehicleFeatureLookups, editListing);
			createListing.IsBrandNew = vehicle.PurchaseFlagsIsBrandNew;
			// The whole description is sent as a single paragraph.
			createListing.Description = new string[] { vehicle.Description };
			createListing.IsClassified = !this.IsExportSpecAuction(exportSpec, vehicle);

			if (createListing.IsClassified)
			{
				// A classified with no positive price is listed as price on application.
				if (vehicle.RetailPriceAmount <= 0)  // Price on Application
				{
					createListing.IsPriceOnApplication = true;
				}
				else  // Range - Minimum price
				{
					decimal minimumPriceAmount = 0;
					decimal minimumPriceTaxAmount = 0;
					// The price is converted to tax-inclusive before being sent as the
					// classified's price.
					this.CurrentBREnvironment.CalculateCurrencyTax(
							vehicle.RetailPriceTaxStatusEnum,
							vehicle.RetailPriceAmount,
							vehicle.RetailPriceTaxAmount,
							TaxStatusEnum.Inclusive,
							out minimumPriceAmount,
							out minimumPriceTaxAmount);

					createListing.IsPriceOnApplication = false;
					createListing.StartPrice = minimumPriceAmount;
				}
			}
			else
			{
				// Set the shipping options.
				DOBaseCollection shippingOptionsLookupTable = this.CurrentBREnvironment.SelectLookupInternalCollection(LookupInternalCollection.Tag, Guid.Empty, false);
				{
					List<ShippingOption> shippingOptions = new List<ShippingOption>();

					if ((vehicle.Company != null) && (vehicle.Company.ContactExtDealership != null))
					{
						foreach (DOLookupExternal deliveryRate in vehicle.Company.ContactExtDealership.DeliveryRates)
						{
							decimal shippingAmount = deliveryRate.GetSystemSettingDecimalValue();
							// Only delivery rates from 0 to 999 inclusive are offered; anything
							// outside that range is left out.
							if ((shippingAmount >= 0) && (shippingAmount <= 999))
							{
								// A rate is matched to the Tag lookup whose Member, as text,
								// equals the rate's Code. Unmatched rates are dropped.
								DOLookupInternal shippingOptionLookup = shippingOptionsLookupTable.GetFirstItem<DOLookupInternal>(o => o.Member.ToString().Equals(deliveryRate.Code));
								if (shippingOptionLookup != null)
								{
									ShippingOption shippingOption = new ShippingOption();
									shippingOption.Type = ShippingType.Custom;
									shippingOption.Method = shippingOptionLookup.Caption;
									shippingOption.Price = shippingAmount;

									shippingOptions.Add(shippingOption);
								}
							}
						}
					}

					if (shippingOptions.Count > 0)
					{
						// At most the first 10 options, in delivery-rate order, are sent.
						if (shippingOptions.Count > 10)
						{
							shippingOptions = shippingOptions.GetRange(0, 10);
						}

						createListing.ShippingOptions = shippingOptions.ToArray();
					}
					else
					{
						// With no usable rate, a single Undecided option is sent, so the list is
						// never empty.
						createListing.ShippingOptions = new ShippingOption[] { new ShippingOption { Type = ShippingType.Undecided } };
					}

					createListing.StartPrice = vehicle.StartPriceAmount;
					createListing.ReservePrice = vehicle.ReservePriceAmount;
					createListing.BuyNowPrice = vehicle.BuyNowPriceAmount;
					createListing.Pickup = Pickup.Allow;
					createListing.PaymentMethods = new PaymentMethod[]
                        {
                            PaymentMethod.BankDeposit,
                            PaymentMethod.Cash,
                        };
				}
			}
		}

		/// <summary>
		/// Determines whether the export spec is an auction.
		/// </summary>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		/// <returns>Judgement.</returns>
		private bool IsExportSpecAuction(DOExportSpec exportSpec, DOVehicle vehicle)
		{
			// A listing is an auction only when this export spec is the vehicle's auction export.
			// Every other spec lists the vehicle as a classified.
			return exportSpec.ExportSpecId == vehicle.AuctionExportId;
		}

		/// <summary>
		/// Creates the attributes.
		/// </summary>
		/// <param name="pribeLiaApi">The pribelia API.</param>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="extenSpec">The exten spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		/// <param name="vehicleFeatureLookups">The vehicle feature lookups.</param>
		/// <param name="editListing">The edit listing.</param>
		/// <returns>The result.</returns>
		private Attribute[] CreateAttributes(
			PribeLiaApi pribeLiaApi,
			DOExportSpec exportSpec,
			DOExtenSpec extenSpec,
			DOVehicle vehicle,
			DOBaseCollection vehicleFeatureLookups,
			EditListingRequest editListing)
		{
			List<Attribute> attributes = new List<Attribute>();

			foreach (DOLookupExternal featureLookup in vehicleFeatureLookups)
			{
				// The normalized caption is stored in each feature's TemporaryFieldString1, which
				// GetFeatureLookupValue searches. This must run before any feature check below,
				// and it changes the features in place.
				featureLookup.TemporaryFieldString1 = this.NormalizeAttributeValue(featureLookup.Caption);
			}

			// Body
			if (vehicle.SupportsBodyStyle)
			{
				// Styles are tried in order and the first hit wins, so "Convertible Coupe" gives
				// Convertible. A body style that matches nothing sends "Other".
				string body = "Other";

				if (vehicle.BodyStyle != null)
				{
					int memberId = 0;
					DOLookupInternal bodyInternal = null;

					if (int.TryParse(vehicle.BodyStyle.Code, out memberId))
					{
						bodyInternal = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleBodyStyle, memberId);
					}

					if ((bodyInternal != null && bodyInternal.Member == 4000) ||
						(vehicle.BodyStyle.Name.IndexOf("Convertible", StringComparison.InvariantCultureIgnoreCase) >= 0))
					{
						body = "Convertible";
					}
					else if ((bodyInternal != null && bodyInternal.Member == 3000) ||
						(vehicle.BodyStyle.Name.IndexOf("Hatchback", StringComparison.InvariantCultureIgnoreCase) >= 0))
					{
						body = "Hatchback";
					}
					else if ((bodyInternal != null && bodyInternal.Member == 5000) ||
						(vehicle.BodyStyle.Name.IndexOf("SUV", StringComparison.InvariantCultureIgnoreCase) >= 0))
					{
						body = "SUV";
					}
					else if ((bodyInternal != null && bodyInternal.Member == 6000) ||
						(vehicle.BodyStyle.Name.IndexOf("Sedan", StringComparison.InvariantCultureIgnoreCase) >= 0))
					{
						body = "Sedan";
					}
					else if ((bodyInternal != null && bodyInternal.Member == 1000) ||
						(vehicle.BodyStyle.Name.IndexOf("truck", StringComparison.InvariantCultureIgnoreCase) >= 0))
					{
						body = "truck";
					}
					else if ((bodyInternal != null && bodyInternal.Member == 2000) ||
						(vehicle.BodyStyle.Name.IndexOf("Coupe", StringComparison.InvariantCultureIgnoreCase) >= 0))
					{
						body = "Coupe";
					}
					else if ((bodyInternal != null && bodyInternal.Member == 7000) ||
						(vehicle.BodyStyle.Name.IndexOf("Wagon", StringComparison.InvariantCultureIgnoreCase) >= 0))
					{
						body = "Wagon";
					}
					else if ((bodyInternal != null && bodyInternal.Member == 8000) ||
						(vehicle.BodyStyle.Name.IndexOf("Van", StringComparison.InvariantCultureIgnoreCase) >= 0))
					{
						body = "Van";
					}
				}

				attributes.Add(new Attribute { Name = "Body", Value = body });
			}

			// Odometer
			if (vehicle.SupportsOdometer && (vehicle.OdoReading > 0))
			{
				int kilometerValue = vehicle.OdoReading;
				if (vehicle.OdometerUnit.Member == (int)VehicleOdometerUnit.Mile)
				{
					// Miles are converted and truncated, so 10000 miles gives 16093 km.
					kilometerValue = (int)(vehicle.OdoReading * 1.609347m);
				}

				attributes.Add(new Attribute { Name = "Kilometers", Value = kilometerValue.ToString() });
			}

			// Make and model
			if (vehicle.SupportsMake &&
				vehicle.VehicleClass == VehicleClass.Boats)
			{
				string make = string.Empty;
				if (vehicle.VehicleManufacturer != null)
				{
					make = vehicle.VehicleManufacturer.Caption;
				}

				// Ensure that the value is a match with the server
				if (!string.IsNullOrEmpty(vehicle.PribeLiaCategory))
				{
					// The category's allowed makes are fetched for each vehicle. If the make is
					// not an option but "Other" is, "Other" is sent; if the category has no Make
					// attribute, the make is sent as it is.
					Attributes attributesResult = pribeLiaApi.GetAttributes(vehicle.PribeLiaCategory);
					if (attributesResult != null)
					{
						Attribute makeDisplayNameFound = this.GetAttribute(attributesResult.AttributeList, "Make");
						if (makeDisplayNameFound != null)
						{
							AttributeOption makeChoiceFound = this.GetAttributeOption(makeDisplayNameFound.Options, make);
							if (makeChoiceFound == null)
							{
								// can no longer find it? reset to other
								AttributeOption makeOther = this.GetAttributeOption(makeDisplayNameFound.Options, "Other");
								if (makeOther != null)
								{
									make = "Other";
								}
							}
						}
					}
				}

				attributes.Add(new Attribute { Name = "Make", Value = make });

				string subtitle = string.Empty;
				if (vehicle.VehicleModel != null)
				{
					subtitle = vehicle.VehicleModel.Caption;
				}

				attributes.Add(new Attribute { Name = "Model No", Value = subtitle });
			}

			// Subtitle
			if (vehicle.SupportsModel)
			{
				if (vehicle.VehicleClass == VehicleClass.Caravan)
				{
					string caravanMake = string.Empty;
					if (vehicle.VehicleManufacturer != null)
					{
						caravanMake = vehicle.VehicleManufacturer.Caption;
					}

					// Caravans send Brand and Model Range without checking them against the
					// category.
					attributes.Add(new Attribute { Name = "Brand", Value = caravanMake });

					string subtitle = string.Empty;
					if (vehicle.VehicleModel != null)
					{
						subtitle = vehicle.VehicleModel.Caption;
					}

					attributes.Add(new Attribute { Name = "Model Range", Value = subtitle });
				}
				else
				{
					string subtitle = string.Empty;
					if (vehicle.VehicleModel != null)
					{
						subtitle = vehicle.VehicleModel.Caption;
					}

					// Ensure that the value is a match with the server
					if (!string.IsNullOrEmpty(vehicle.PribeLiaCategory))
					{
						// The same fallback as for boat makes is applied to "Model No".
						Attributes attributesResult = pribeLiaApi.GetAttributes(vehicle.PribeLiaCategory);
						if (attributesResult != null)
						{
							Attribute subtitleDisplayNameFound = this.GetAttribute(attributesResult.AttributeList, "Model No");
							if (subtitleDisplayNameFound != null)
							{
								AttributeOption subtitleChoiceFound = this.GetAttributeOption(subtitleDisplayNameFound.Options, subtitle);
								if (subtitleChoiceFound == null)
								{
									// can no longer find it? reset to other
									AttributeOption subtitleOther = this.GetAttributeOption(subtitleDisplayNameFound.Options, "Other");
									if (subtitleOther != null)
									{
										subtitle = "Other";
									}
								}
							}
						}
					}

					attributes.Add(new Attribute { Name = "Model No", Value = subtitle });

					// Tagline
					string tagline = string.Empty;
					// With ExportFlagsAltVariant set, the alternative variant takes precedence
					// over the variant lookup.
					if (exportSpec.ExportFlagsAltVariant && !string.IsNullOrEmpty(vehicle.VariantAlt))
					{
						if (tagline.Length > 0)
						{
							tagline += "\n";
						}

						tagline += vehicle.VariantAlt;
					}
					else if (vehicle.VehicleVariant != null && !string.IsNullOrEmpty(vehicle.VehicleVariant.Caption))
					{
						if (tagline.Length > 0)
						{
							tagline += "\n";
						}

						tagline += vehicle.VehicleVariant.Caption;
					}

					// The tagline is cut to 65 characters.
					if (tagline.Length > 65)
					{
						tagline = tagline.Substring(0, 65);
					}

					attributes.Add(new Attribute { Name = "Tagline", Value = tagline });
				}
			}

			// On Road Costs
			if (vehicle.SupportsOnRoadCosts)
			{
				attributes.Add(new Attribute { Name = "On Road Costs", Value = vehicle.Other2PriceAmount > 0 ? "Yes" : "No" });

				// "##,##0.00" uses the current culture's separators: 1234.5 gives "1,234.50" under
				// an English culture, and 0 gives "0.00".
				attributes.Add(new Attribute { Name = "ORC/LCT", Value = vehicle.Other2PriceAmount.ToString("##,##0.00") });
			}

			// Engine Hours
			if (vehicle.SupportsEngineHours)
			{
				attributes.Add(new Attribute { Name = "Engine Hours", Value = vehicle.EngineHours.ToString() });
			}

			// Approximate Value
			if (vehicle.SupportsApproximateValue)
			{
				decimal retailPriceAmount = 0;
				decimal retailPriceTaxAmount = 0;
				// The price is made tax-inclusive before it is matched to a band.
				this.CurrentBREnvironment.CalculateCurrencyTax(
					vehicle.RetailPriceTaxStatusEnum,
					vehicle.RetailPriceAmount,
					vehicle.RetailPriceTaxAmount,
					TaxStatusEnum.Inclusive,
					out retailPriceAmount,
					out retailPriceTaxAmount);

				if (vehicle.VehicleClass == VehicleClass.Caravan)
				{
					// The nearest band is sent, so 8700 gives 7500; a price above the list, such
					// as 45000, gives the top band of 30000.
					decimal approximateValueAmount = this.FindRange(retailPriceAmount, new decimal[]
                        {
                                500,
                                1000,
                                2000,
                                3000,
                                4000,
                                5000,
                                7500,
                                10000,
                                12500,
                                15000,
                                20000,
                                25000,
                                30000,
                        });

					attributes.Add(new Attribute { Name = "Approximate Value", Value = ((int)approximateValueAmount).ToString() });
				}
				else if (vehicle.VehicleClass == VehicleClass.Boats)
				{
					decimal approximateValueAmount = this.FindRange(retailPriceAmount, new decimal[]
                    {
                        1000,
                        2000,
                        3000,
                        4000,
                        5000,
                        7500,
                        10000,
                        12500,
                        15000,
                        20000,
                        25000,
                        30000,
                        35000,
                        40000,
                        50000,
                        60000,
                        70000,
                        80000,
                        90000,
                        100000,
                        200000,
                        300000,
                        400000,
                        500000,
                        750000,
                        1000000,
                    });

					attributes.Add(new Attribute { Name = "Approximate Value", Value = ((int)approximateValueAmount).ToString() });
				}
				else
				{
					decimal approximateValueAmount = this.FindRange(retailPriceAmount, new decimal[]
                    {
                        1000,
                        2000,
                        3000,
                        4000,
                        5000,
                        7500,
                        10000,
                        12500,
                        15000,
                        20000,
                        25000,
                        30000,
                        35000,
                        40000,
                        50000,
                        60000,
                        70000,
                        80000,
                        90000,
                        100000,
                        150000,
                        200000,
                    });

					attributes.Add(new Attribute { Name = "Approximate Value", Value = ((int)approximateValueAmount).ToString() });
				}
			}

			// Manufacturered Year
			if (vehicle.SupportsManuYear)
			{
				if (vehicle.VehicleClass == VehicleClass.Boats)
				{
					attributes.Add(new Attribute { Name = "Boat Year", Value = vehicle.ManuYear.ToString() });
				}
				else
				{
					attributes.Add(new Attribute { Name = "Year", Value = vehicle.ManuYear.ToString() });
				}
			}

			// Registration number.
			if (vehicle.SupportsRegNo)
			{
				if (vehicle.RegNo.Length > 0)
				{
					attributes.Add(new Attribute { Name = "Registration NO", Value = vehicle.RegNo });
				}
				else
				{
					// Unregistered vehicles from 2000 onwards are marked as new/unregistered.
					if (vehicle.ManuYear >= 2000)
					{
						attributes.Add(new Attribute { Name = "Registration NO", Value = "New/Unreg" });
					}
				}
			}

			// Colour
			if (vehicle.SupportsExtColor1 && (vehicle.ExtColor1 != null))
			{
				attributes.Add(new Attribute { Name = "Exterior Colour", Value = vehicle.ExtColor1.Name });
			}

			// No of doors
			if (vehicle.SupportsDoorNo && (vehicle.DoorNo > 0))
			{
				attributes.Add(new Attribute { Name = "Doors", Value = vehicle.DoorNo.ToString() });
			}

			// No of seats
			if (vehicle.SupportsSeatNo && (vehicle.SeatNo > 0))
			{
				attributes.Add(new Attribute { Name = "Seats", Value = vehicle.SeatNo.ToString() });
			}

			// FuelType
			if (vehicle.SupportsFuelType && (vehicle.FuelType1 != null))
			{
				int memberId = 0;
				DOLookupInternal fuelTypeLookup = null;

				// Engine type tests run before fuel type tests, so a matching engine type decides
				// the value. A fuel type that matches nothing is sent under its own name.
				if (int.TryParse(vehicle.FuelType1.Code, out memberId))
				{
					fuelTypeLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleFuelType, memberId);
				}

				int memberId2 = 0;
				DOLookupInternal engineTypeLookup = null;

				if (int.TryParse(vehicle.EngineType1.Code, out memberId2))
				{
					engineTypeLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleEngineType, memberId2);
				}

				if ((engineTypeLookup != null && engineTypeLookup.Member == (int)VehicleEngineType.Turbo) ||
					(vehicle.EngineType1.Name.IndexOf("Turbo", StringComparison.InvariantCultureIgnoreCase) >= 0 && vehicle.EngineType1.Name.IndexOf("Diesel", StringComparison.InvariantCultureIgnoreCase) < 0))
				{
					attributes.Add(new Attribute { Name = "Fuel Type", Value = "Petrol" });
				}
				else if ((engineTypeLookup != null && engineTypeLookup.Member == (int)VehicleEngineType.TurboDiesel) ||
					(vehicle.EngineType1.Name.IndexOf("Turbodiesel", StringComparison.InvariantCultureIgnoreCase) >= 0) &&
					(vehicle.EngineType1.Name.IndexOf("Common Rail", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Fuel Type", Value = "Diesel" });
				}
				else if ((engineTypeLookup != null && engineTypeLookup.Member == (int)VehicleEngineType.LPG) ||
					(vehicle.EngineType1.Name.IndexOf("LPG", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Fuel Type", Value = "LPG" });
				}
				else if ((engineTypeLookup != null && engineTypeLookup.Member == (int)VehicleFuelType.Electric) ||
					(vehicle.FuelType1.Name.IndexOf("EV", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Fuel Type", Value = "EV" });
				}
				else if ((fuelTypeLookup != null && fuelTypeLookup.Member == (int)VehicleFuelType.Petrol) ||
					(vehicle.FuelType1.Name.IndexOf("Petrol", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Fuel Type", Value = "Petrol" });
				}
				else if ((fuelTypeLookup != null && fuelTypeLookup.Member == (int)VehicleFuelType.Diesel) ||
					(vehicle.FuelType1.Name.IndexOf("Diesel", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Fuel Type", Value = "Diesel" });
				}
				else if ((fuelTypeLookup != null && fuelTypeLookup.Member == (int)VehicleFuelType.Electricity) ||
					(vehicle.FuelType1.Name.IndexOf("EV", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Fuel Type", Value = "EV" });
				}
				else if ((fuelTypeLookup != null && fuelTypeLookup.Member == (int)VehicleFuelType.Electric) ||
					(vehicle.FuelType1.Name.IndexOf("EV", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Fuel Type", Value = "EV" });
				}
				else
				{
					attributes.Add(new Attribute { Name = "Fuel Type", Value = vehicle.FuelType1.Name });
				}
			}

			// Engine Type
			if (vehicle.VehicleClass == VehicleClass.Boats)
			{
				attributes.Add(new Attribute { Name = "Engine Type", Value = vehicle.EngineType1.Caption });
			}

			// No of Cylinders
			bool hasAttributeCylinderNo = false;
			if (vehicle.SupportsCylinderNo && (vehicle.CylinderNo > 0))
			{
				attributes.Add(new Attribute { Name = "Cylinders", Value = vehicle.CylinderNo.ToString() });

				hasAttributeCylinderNo = true;
			}

			// When the vehicle has no cylinder count of its own, the value on the live listing is
			// carried over: "Others" stays as it is, and "4 Cyl" becomes "4".
			if (!hasAttributeCylinderNo && editListing != null)
			{
				Attribute cylinderNoAttribute = this.GetAttribute(editListing.Attributes, "Cylinders");

				if (cylinderNoAttribute != null)
				{
					if (cylinderNoAttribute.Value.IndexOf("Others", StringComparison.InvariantCultureIgnoreCase) >= 0)
					{
						attributes.Add(new Attribute { Name = "Cylinders", Value = "Others" });
					}
					else if (cylinderNoAttribute.Value.IndexOf("Rotary", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
						cylinderNoAttribute.Value.IndexOf("2 Cyl", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
						cylinderNoAttribute.Value.IndexOf("3 Cyl", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
						cylinderNoAttribute.Value.IndexOf("4 Cyl", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
						cylinderNoAttribute.Value.IndexOf("5 Cyl", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
						cylinderNoAttribute.Value.IndexOf("6 Cyl", StringComparison.InvariantCultureIgnoreCase) >= 0)
					{
						// The text before the first space is kept, or the whole text when it has none.
						string cylinder = cylinderNoAttribute.Value.Split(' ')[0];
						attributes.Add(new Attribute { Name = "Cylinders", Value = cylinder });
					}
				}
			}

			// Engine Size
			if (vehicle.SupportsEngineSize && vehicle.EngineSize > 0)
			{
				if (vehicle.VehicleClass == VehicleClass.Boats)
				{
					attributes.Add(new Attribute { Name = "Engine Size", Value = vehicle.EngineSize.ToString(), Unit = vehicle.EngineSizeUnit.Caption });
				}
				else
				{
					attributes.Add(new Attribute { Name = "Engine Size", Value = vehicle.EngineSize.ToString() });
				}
			}

			// Engine Make
			if (vehicle.SupportsEngineMake && vehicle.EngineManuId != Guid.Empty)
			{
				DOLookupExternal engineMake = this.CurrentBREnvironment.SelectLookupExternal(vehicle.EngineManuId);
				attributes.Add(new Attribute { Name = "Engine Make", Value = engineMake.Caption });
			}

			// Engine Year
			if (vehicle.SupportsEngineYear && vehicle.EngineYear > 0)
			{
				attributes.Add(new Attribute { Name = "Engine Year", Value = vehicle.EngineYear.ToString() });
			}

			// Construction Type
			if (vehicle.SupportsConstructType && (Guid.Empty != vehicle.ConstructTypeId))
			{
				DOLookupExternal constructType = this.CurrentBREnvironment.SelectLookupExternal(vehicle.ConstructTypeId);
				attributes.Add(new Attribute { Name = "Construction Type", Value = constructType.Caption });
			}

			// Deck Length
			if (vehicle.SupportsDeckLength && (vehicle.DeckLength > 0) && (vehicle.VehicleClass == VehicleClass.Boats))
			{
				attributes.Add(new Attribute { Name = "Bodies Sleep", Value = vehicle.DeckLength.ToString(), Unit = "feet" });
			}

			// Transmission
			if (vehicle.SupportsTransmission && (vehicle.Transmission != null))
			{
				int memberId = 0;
				DOLookupInternal transmissionLookup = null;

				if (int.TryParse(vehicle.Transmission.Code, out memberId))
				{
					transmissionLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleTransmissionType, memberId);
				}

				if ((transmissionLookup != null && transmissionLookup.Member == (int)VehicleTransmissionType.Automatic) ||
					(vehicle.Transmission.Name.IndexOf("Automatic", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Transmission", Value = "A" });
				}
				else if ((transmissionLookup != null && transmissionLookup.Member == (int)VehicleTransmissionType.Manual) ||
					(vehicle.Transmission.Name.IndexOf("Manual", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Transmission", Value = "M" });
				}
				else
				{
					attributes.Add(new Attribute { Name = "Transmission", Value = "Other" });
				}
			}

			// Drive System
			if (vehicle.SupportsDriveSystem && vehicle.DriveSystem != null)
			{
				int memberId = 0;
				DOLookupInternal driveSystemLookup = null;

				if (int.TryParse(vehicle.DriveSystem.Code, out memberId))
				{
					driveSystemLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleDriveSystem, memberId);
				}

				if ((driveSystemLookup != null && driveSystemLookup.Member == (int)VehicleDriveSystem.AllWheelDrive) ||
					(vehicle.DriveSystem.Name.IndexOf("All Wheel Drive", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					// Only all-wheel drive sends an attribute; other drive systems send nothing.
					attributes.Add(new Attribute { Name = "All Wheel Drive", Value = "CONST_yes" });
				}
			}

			// No of Owners
			if (vehicle.SupportsNumberOfOwners && (vehicle.PrevOwnerNo > 0))
			{
				// One to four owners are sent as the number; five or more as "CONST_greaterThan4".
				if (vehicle.PrevOwnerNo < 5)
				{
					attributes.Add(new Attribute { Name = "No. of Owners", Value = vehicle.PrevOwnerNo.ToString() });
				}
				else
				{
					attributes.Add(new Attribute { Name = "No. of Owners", Value = "CONST_greaterThan4" });
				}
			}

			// Import History
			if (vehicle.SupportsImportHistory && (vehicle.PrevOwnerType != null) && (vehicle.PrevOwnerType.Member != (int)VehiclePrevOwnerType.NotAvailable))
			{
				if (vehicle.PrevOwnerType.Member == (int)VehiclePrevOwnerType.ExOverseas)
				{
					attributes.Add(new Attribute { Name = "Imported", Value = "CONST_yes" });
				}
				else
				{
					attributes.Add(new Attribute { Name = "Imported", Value = "CONST_no" });
				}
			}

			// Registration Expiry Date
			if (vehicle.SupportsRegExpiryDate && vehicle.RegExpiryDate > GeneralConstants.MinimumDate)
			{
				// "d-MMM-yyyy" gives the day without a leading zero, the current culture's short
				// month name and a four-digit year. Only dates after MinimumDate are sent.
				attributes.Add(new Attribute { Name = "RegExpiry", Value = vehicle.RegExpiryDate.ToString("d-MMM-yyyy") });
			}

			// COF Expiry Date
			if (vehicle.SupportsCOFExpiryDate && vehicle.COFExpiryDate > GeneralConstants.MinimumDate)
			{
				attributes.Add(new Attribute { Name = "COFExpiry", Value = vehicle.COFExpiryDate.ToString("d-MMM-yyyy") });
			}

			// AA Approved
			if (vehicle.SupportsAAApproved)
			{
				// Matching is by substring of the normalized caption, so a feature "Has AA
				// Approved Logbook" also counts.
				Guid aaLogbook = this.GetFeatureLookupValue(this.NormalizeAttributeValue("Has AA Approved"), vehicleFeatureLookups);
				Guid aaFull = this.GetFeatureLookupValue(this.NormalizeAttributeValue("AA_Approved Full Inspection"), vehicleFeatureLookups);

				if (aaLogbook != Guid.Empty || aaFull != Guid.Empty)
				{
					attributes.Add(new Attribute { Name = "Has AA Approved", Value = "CONST_yes" });
				}
			}

			// AA Inspection Report
			if (vehicle.SupportsAAInspectionReport)
			{
				Guid report = this.GetFeatureLookupValue(this.NormalizeAttributeValue("Has AA Inspection Report"), vehicleFeatureLookups);

				if (report != Guid.Empty)
				{
					attributes.Add(new Attribute { Name = "Has AA Inspection Report", Value = "CONST_yes" });
				}
			}

			// Best contact time
			if (vehicle.SupportsBestContactTime && extenSpec.VehListParamBestContactTimeId != Guid.Empty)
			{
				DOLookupInternal bestContactTimeLookup = this.CurrentBREnvironment.SelectLookupInternal(extenSpec.VehListParamBestContactTimeId);
				if (bestContactTimeLookup != null && bestContactTimeLookup.Reference.Length > 0)
				{
					attributes.Add(new Attribute { Name = "Best Contact Time", Value = bestContactTimeLookup.Reference });
				}
			}

			// Properties that are all set to true if existing
			if (vehicle.SupportsAbsBrakes && vehicle.MechanicalFlagsABSBraking)
			{
				attributes.Add(new Attribute { Name = "ABS", Value = "CONST_yes" });
			}

			if (vehicle.SupportsAirConditioning)
			{
				Guid airCon = this.GetFeatureLookupValue(this.NormalizeAttributeValue("aircon"), vehicleFeatureLookups);
				if (airCon != Guid.Empty)
				{
					attributes.Add(new Attribute { Name = "Aircon", Value = "CONST_yes" });
				}
			}

			if (vehicle.SupportsAlarm)
			{
				Guid alarm = this.GetFeatureLookupValue(this.NormalizeAttributeValue("Alarm"), vehicleFeatureLookups);
				if (alarm != Guid.Empty)
				{
					attributes.Add(new Attribute { Name = "Alarm", Value = "CONST_yes" });
				}
			}

			if ((vehicle.WheelComp != null) && (vehicle.VehicleClass == VehicleClass.Car))
			{
				int memberId = 0;
				DOLookupInternal alloyWheelLookup = null;

				if (int.TryParse(vehicle.WheelComp.Code, out memberId))
				{
					alloyWheelLookup = this.CurrentBREnvironment.SelectLookupInternal(LookupInternalCollection.VehicleWheelComposition, memberId);
				}

				if ((alloyWheelLookup != null && alloyWheelLookup.Member == (int)VehicleWheelComposition.Alloy) ||
					(vehicle.WheelComp.Name.IndexOf("Aloy", StringComparison.InvariantCultureIgnoreCase) >= 0))
				{
					attributes.Add(new Attribute { Name = "Alloy Wheels", Value = "CONST_yes" });
				}
			}

			if (vehicle.SupportsCentralLocking)
			{
				Guid centralLocking = this.GetFeatureLookupValue(this.NormalizeAttributeValue("CentralLocking"), vehicleFeatureLookups);
				if (centralLocking != Guid.Empty)
				{
					attributes.Add(new Attribute { Name = "CentralLocking", Value = "CONST_yes" });
				}
			}

			if (vehicle.SupportsDriverAirbag)
			{
				Guid driverAirbag = this.GetFeatureLookupValue(this.NormalizeAttributeValue("DriverAirbag"), vehicleFeatureLookups);
				if (driverAirbag != Guid.Empty)
				{
					attributes.Add(new Attribute { Name = "Driver Airbag", Value = "CONST_yes" });
				}
			}

			if (vehicle.SupportsPassengerAirbag)
			{
				Guid passengerAirbag = this.GetFeatureLookupValue(this.NormalizeAttributeValue("PassengerAirbag"), vehicleFeatureLookups);
				if (passengerAirbag != Guid.Empty)
				{
					attributes.Add(new Attribute { Name = "Passenger Airbag", Value = "CONST_yes" });
				}
			}

			if (vehicle.SupportsPowerSteering)
			{
				Guid powerSteering = this.GetFeatureLookupValue(this.NormalizeAttributeValue("PowerSteering"), vehicleFeatureLookups);
				if (powerSteering != Guid.Empty)
				{
					attributes.Add(new Attribute { Name = "Power Steering", Value = "CONST_yes" });
				}
			}

			if (vehicle.SupportsSunroof && (vehicle.SunroofId != Guid.Empty))
			{
				attributes.Add(new Attribute { Name = "Sunroof", Value = "CONST_yes" });
			}

			if (vehicle.SupportsTowbar)
			{
				Guid towbar = this.GetFeatureLookupValue(this.NormalizeAttributeValue("Towbar"), vehicleFeatureLookups);
				if (towbar != Guid.Empty)
				{
					attributes.Add(new Attribute { Name = "Towbar", Value = "CONST_yes" });
				}
			}

			// The clean vehicle attributes are added for every vehicle class.
			attributes.Add(new Attribute { Name = "IsCleanVehicle", Value = vehicle.AdminFlagsIsCleanVehicleFeeInclusive && vehicle.HasCleanVehicleFee ? "Eaves_Yes" : "Eaves_No" });
			attributes.Add(new Attribute { Name = "CleanVehicle_PricePerUnit", Value = vehicle.CleanVehicleAmount.ToString() });
			attributes.Add(new Attribute { Name = "MaxCleanVehicleAmount", Value = vehicle.CleanVehicleAmountMax.ToString() });
			attributes.Add(new Attribute { Name = "CleanVehicleDisclaimer_Long", Value = vehicle.CleanVehicleDisclaimerLong });
			attributes.Add(new Attribute { Name = "CleanVehicleDisclaimer_Short", Value = vehicle.CleanVehicleInd });

			if (vehicle.VehicleClass == VehicleClass.Trucks)
			{
				// Keep only the attributes allowed for the category, plus the clean vehicle and on road cost attributes
				var attributesToRemove = new string[]
					{
						"IsCleanVehicle",
						"CleanVehicle_PricePerUnit",
						"MaxCleanVehicleAmount",
						"CleanVehicleDisclaimer_Long",
						"CleanVehicleDisclaimer_Short",
						"On Road Costs"
					};

				// Trucks keep only the attributes named for their category, plus those listed in
				// attributesToRemove. With no names on record nothing is filtered, and names must
				// match exactly, case included.
				var filteredAttribute = vehicle.ExportAttribute.PribeLiaAllowedAttributeNames;
				if (filteredAttribute.Any())
				{
					attributes = attributes.Where(o => filteredAttribute.Contains(o.Name) || attributesToRemove.Contains(o.Name)).ToList();
				}
			}

			return attributes.ToArray();
		}

		/// <summary>
		/// Finds the range.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="values">The values.</param>
		/// <returns>The amount.</returns>
		private decimal FindRange(decimal value, params decimal[] values)
		{
			// The nearest band is chosen by absolute difference. On a tie the earlier band stays
			// because the test is strict, so 8750, between 7500 and 10000, gives 7500. A value
			// above the last band gives the last band, and an empty list gives 0.
			if (values.Length > 0)
			{
				decimal amount = values[0];

				foreach (decimal t in values)
				{
					if (Math.Abs(value - t) < Math.Abs(value - amount))
					{
						amount = t;
					}
				}

				return amount;
			}

			return 0;
		}

		/// <summary>
		/// Gets the feature lookup value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <param name="vehicleFeatureLookups">The vehicle feature lookups.</param>
		/// <returns>The id.</returns>
		private Guid GetFeatureLookupValue(string value, DOBaseCollection vehicleFeatureLookups)
		{
			foreach (DOLookupExternal featureLookup in vehicleFeatureLookups)
			{
				// TemporaryFieldString1 must already hold the normalized caption. The first
				// feature whose caption contains the value wins.
				if (featureLookup.TemporaryFieldString1.Contains(value))
				{
					return featureLookup.Id;
				}
			}

			return Guid.Empty;
		}

		/// <summary>
		/// Normalizes the attribute value.
		/// </summary>
		/// <param name="value">The value.</param>
		/// <returns>The value.</returns>
		private string NormalizeAttributeValue(string value)
		{
			// "Wheel Drive" is removed case-sensitively and before spaces, so "All Wheel Drive"
			// gives "all" but "all wheel drive" gives "allwheeldrive". "Registration NO" gives
			// "registrationno". A null value throws.
			return value
				.Replace("Wheel Drive", string.Empty)
				.Replace("-", string.Empty)
				.Replace(" ", string.Empty)
				.Replace("_", string.Empty)
				.ToLower();
		}

		/// <summary>
		/// Creates the attribute.
		/// </summary>
		/// <param name="attributeName">Name of the attribute.</param>
		/// <param name="attributeValue">The attribute value.</param>
		/// <returns>The attribute.</returns>
		private DOVehicleAttachment CreateAttribute(string attributeName, byte[] attributeValue)
		{
			// Null report bytes produce a null attachment.
			if (attributeValue != null)
			{
				DOVehicleAttachment applicableImage = new DOVehicleAttachment();
				applicableImage.DynamicAttachment = attributeValue;

				DOVehicleAttachment vehicleImage = new DOVehicleAttachment();
				vehicleImage.Name = attributeName;
				vehicleImage.FullAttachment = applicableImage;

				return vehicleImage;
			}

			return null;
		}

		/// <summary>
		/// Selects the vehicle attachment metas.
		/// </summary>
		/// <param name="exportSpec">The export spec.</param>
		/// <param name="vehicle">The vehicle.</param>
		/// <returns>The images.</returns>
		private DOBaseCollection SelectVehicleAttachmentMetas(DOExportSpec exportSpec, DOVehicle vehicle)
		{
			// Report images come in a fixed order: certificate front, certificate back, summary
			// sheet. They are appended after the vehicle photos and are not removed by the
			// trimming in CreateListing.
			DOBaseCollection resultVehicleImages = new DOBaseCollection();

			// Certificate of inspection
			if (exportSpec.ExportFlagsCIN)
			{
				// Certificate of inspection
				var rawCertificateImage = this.CurrentBRReportContext.RunReportJpegCIN(vehicle, (int)PageFrontAndBack.FrontView);

				DOVehicleAttachment certificateImage = this.CreateAttribute(string.Format(ResourceUtilities.PribeLiaCertificate, vehicle.StockNo), rawCertificateImage);
				resultVehicleImages.Add(certificateImage);

				// Certificate of inspection - Back
				var rawCertificateBackImage = this.CurrentBRReportContext.RunReportJpegCIN(vehicle, (int)PageFrontAndBack.BackView);

				DOVehicleAttachment certificateBackImage = this.CreateAttribute(string.Format(ResourceUtilities.PribeLiaCertificateBack, vehicle.StockNo), rawCertificateBackImage);
				resultVehicleImages.Add(certificateBackImage);
			}

			// Summary sheet
			if (exportSpec.ExportFlagsSummarySheet)
			{
				byte[] rawSummarySheetImage = this.CurrentBRReportContext.RunReportJpegVSS(vehicle, (int)PageFrontAndBack.FrontView);

				DOVehicleAttachment summarySheetImage = this.CreateAttribute(string.Format(ResourceUtilities.PribeLiaSummarySheet, vehicle.StockNo), rawSummarySheetImage);
				resultVehicleImages.Add(summarySheetImage);
			}

			return resultVehicleImages;
		}

		#endregion

		/// <summary>
		/// PribeLia API.
		/// </summary>
		public class PribeLiaApi
		{
			#region private fields
			/// <summary>
			/// Whether or not we're in the sandbox environment.
			/// </summary>
			private bool isSandboxMode;

			/// <summary>
			/// The consumer key issued at the developers site.
			/// </summary>
			private string consumerKey;

			/// <summary>
			/// The consumer secret issued at the developers site.
			/// </summary>
			private string consumerSecret;

			/// <summary>
			/// The access token to the API calls against authenticated resources.
			/// </summary>
			private string accessToken;

			/// <summary>
			/// The access token secret.
			/// </summary>
			private string accessTokenSecret;

			/// <summary>
			/// The version of the API used for the calls.
			/// </summary>
			private int useVersion = 1;
			#endregion

			#region Constants
			/// <summary>
			/// Pribelia api v1 security: "https://api.tmsandbox.co.nz/v1/";.
			/// </summary>
			private const string PribeLiaSandboxApiV1UrlSecure = "https://api.tmsandbox.co.nz/";

			/// <summary>
			/// Pribelia c v1 security: "https://secure.tmsandbox.co.nz/v1/";.
			/// </summary>
			private const string PribeLiaSandboxUrlSecure = "https://secure.tmsandbox.co.nz/";

			/// <summary>
			/// sandbox.
			/// </summary>
			private const string PribeLiaSandboxWebsiteUrlSecure = "https://www.tmsandbox.co.nz/";

			/// <summary>
			/// api.pribelia.co.nz/v1.
			/// </summary>
			private const string PribeLiaLiveApiV1UrlSecure = "https://api.pribelia.co.nz/";

			/// <summary>
			/// secure.pribelia.co.nz/v1.
			/// </summary>
			private const string PribeLiaLiveUrlSecure = "https://secure.pribelia.co.nz/";

			/// <summary>
			/// www.pribelia.co.nz.
			/// </summary>
			private const string PribeLiaLiveWebsiteUrlSecure = "https://www.pribelia.co.nz/";
			#endregion

			#region Public properties
			/// <summary>
			/// Gets or sets the access token.
			/// </summary>
			/// <value>Value.</value>
			public string AccessToken
			{
				get
				{
					return this.accessToken;
				}

				set
				{
					this.accessToken = value;
				}
			}

			/// <summary>
			/// Gets or sets the access token secret.
			/// </summary>
			/// <value>Value.</value>
			public string AccessTokenSecret
			{
				get
				{
					return this.accessTokenSecret;
				}

				set
				{
					this.accessTokenSecret = value;
				}
			}
			#endregion

			/// <summary>
			/// Initializes a new instance of the <see cref="PribeLiaApi"/> class.
			/// </summary>
			/// <param name="consumerKey">The consumer key.</param>
			/// <param name="consumerSecret">The consumer secret.</param>
			/// <param name="isSandboxMode">Whether to use the sandbox.</param>
			/// <param name="accessToken">The access token.</param>
			/// <param name="accessTokenSecret">The access token secret.</param>
			public PribeLiaApi(string consumerKey, string consumerSecret, bool isSandboxMode, string accessToken, string accessTokenSecret)
			{
				this.isSandboxMode = isSandboxMode;
				this.consumerKey = consumerKey;
				this.consumerSecret = consumerSecret;
				this.AccessToken = accessToken;
				this.AccessTokenSecret = accessTokenSecret;
			}

			/// <summary>
			/// Get root part of PribeLia REST url.
			/// </summary>
			/// <param name="useSecured">Whether or not to use the secure version (https).</param>
			/// <param name="version">The version of the api to call.</param>
			/// <returns>Api call.</returns>
			private string GetApiRootUrl(bool useSecured, int version)
			{
				string url = string.Empty;
				if (useSecured)
				{
					// useSecured true selects the api host and false the secure host, each in its
					// sandbox or live form.
					url = this.isSandboxMode ? PribeLiaSandboxApiV1UrlSecure : PribeLiaLiveApiV1UrlSecure;
				}
				else
				{
					url = this.isSandboxMode ? PribeLiaSandboxUrlSecure : PribeLiaLiveUrlSecure;
				}

				// Any version above 0 adds "v1/", whatever its number. Version 0 is used for the
				// OAuth endpoints, which sit at the host root.
				url += version > 0 ? "v1/" : string.Empty;

				return url;
			}

			/// <summary>
			/// Get full action url.
			/// </summary>
			/// <param name="action">Relative action call.</param>
			/// <param name="useSecured">Use secured version or not	(http/https).</param>
			/// <param name="version">Api version number.</param>
			/// <returns>The URL.</returns>
			private string GetActionUrl(string action, bool useSecured, int version)
			{
				return this.GetApiRootUrl(useSecured, version) + action;
			}

			/// <summary>
			/// Get web site URL.
			/// </summary>
			/// <param name="relativeUrl">The relative URL.</param>
			/// <returns>The URL.</returns>
			private string GetWebsiteUrl(string relativeUrl)
			{
				return (this.isSandboxMode ? PribeLiaSandboxWebsiteUrlSecure : PribeLiaLiveWebsiteUrlSecure) + relativeUrl;
			}

			/// <summary>
			/// Gets the query string.
			/// </summary>
			/// <param name="parameters">The parameters.</param>
			/// <returns>The parameters.</returns>
			private string GetQueryString(SortedList<string, string> parameters)
			{
				var s = string.Empty;
				// Pairs are written in the list's key order, and OAuth 1.0 signing needs the
				// parameters sorted by name. Both the signature and the query string depend on
				// this order.
				for (var i = 0; i < parameters.Count; i++)
				{
					if (s.Length > 0)
					{
						s += "&";
					}

					s += string.Format("{0}={1}", this.UrlEncode(parameters.Keys[i]), this.UrlEncode(parameters.Values[i]));
				}

				return s;
			}

			/// <summary>
			/// Appends query string.
			/// </summary>
			/// <param name="url">The URL.</param>
			/// <param name="parameters">The parameters.</param>
			/// <returns>The merged url.</returns>
			private string AppendQueryString(string url, SortedList<string, string> parameters)
			{
				var mergedUrl = url;
				var parameterString = this.GetQueryString(parameters);

				if (parameterString.Length > 0)
				{
					// Parameters are appended with "&" when the URL already has a query, otherwise
					// with "?". An empty parameter list leaves the URL unchanged.
					if (url.Contains("?"))
					{
						mergedUrl = mergedUrl + "&" + parameterString;
					}
					else
					{
						mergedUrl = mergedUrl + "?" + parameterString;
					}
				}

				return mergedUrl;
			}

			/// <summary>
			/// Url encodes the value.
			/// </summary>
			/// <param name="str">The STR.</param>
			/// <returns>The URI.</returns>
			private string UrlEncode(string str)
			{
				// HttpUtility.UrlEncode writes hex escapes in lower case. The regex upper-cases
				// them, so "%2f" becomes "%2F", the form OAuth 1.0 uses for signing.
				str = HttpUtility.UrlEncode(str);
				return Regex.Replace(str, "%[a-f0-9]{2}", o => o.Value.ToUpper());
			}

			/// <summary>
			/// Gets the signature base string.
			/// </summary>
			/// <param name="method">The method.</param>
			/// <param name="url">The URL.</param>
			/// <param name="parameters">The parameters.</param>
			/// <returns>The parameters.</returns>
			private string GetSignatureBaseString(string method, string url, string parameters)
			{
				// The base string is METHOD&encoded-url&encoded-parameters. The parameter string
				// was already encoded pair by pair, so it is encoded a second time here:
				// "oauth_version=1.0&rows=500" becomes "oauth_version%3D1.0%26rows%3D500".
				string signatureBaseString = string.Format("{0}&{1}", method, this.UrlEncode(url));

				// With no parameters the base string ends right after the encoded URL, with no
				// trailing separator.
				if (parameters.Length > 0)
				{
					parameters = this.UrlEncode(parameters);
					signatureBaseString = signatureBaseString + "&" + parameters;
				}

				return signatureBaseString;
			}

			/// <summary>
			/// Gets the signature value.
			/// </summary>
			/// <param name="method">The method.</param>
			/// <param name="url">The url.</param>
			/// <param name="sortedParameters">The sorted parameters.</param>
			/// <param name="tokenSecret">The token secret.</param>
			/// <returns>The value.</returns>
			private string GetSignature(string method, string url, SortedList<string, string> sortedParameters, string tokenSecret)
			{
				string queryString = this.GetQueryString(sortedParameters);
				string signatureBaseString = this.GetSignatureBaseString(method, url, queryString);

				// HMAC.Create() with no name gives the framework's default algorithm, HMACSHA1 on
				// .NET Framework, which is what oauth_signature_method announces. Changing the
				// algorithm here without changing that field breaks every signed call.
				HMAC hmac = HMAC.Create();
				// The key is the consumer secret and the token secret joined by "&". In the
				// request-token step the token secret is empty, so the key is just the consumer
				// secret followed by "&".
				hmac.Key = Encoding.UTF8.GetBytes(this.consumerSecret + "&" + tokenSecret);
				byte[] sigBytes = hmac.ComputeHash(Encoding.UTF8.GetBytes(signatureBaseString));

				var signatureValue = Convert.ToBase64String(sigBytes);

				return signatureValue;
			}

			/// <summary>
			/// Gets the nonce.
			/// </summary>
			/// <returns>Nonce.</returns>
			private string GetNonce()
			{
				// The nonce is eight hex characters from a new GUID. Together with the timestamp
				// it is meant to differ for each request.
				return Guid.NewGuid().ToString().Substring(0, 8);
			}

			/// <summary>
			/// Gets the timestamp.
			/// </summary>
			/// <returns>The timestamp.</returns>
			private int GetTimestamp()
			{
				// The timestamp is whole seconds since the Unix epoch in UTC, the form
				// oauth_timestamp takes.
				return (int)(DateTime.Now.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
			}

			/// <summary>
			/// Converts to xml.
			/// </summary>
			/// <param name="memoryStream">The memory stream.</param>
			/// <param name="type">The type.</param>
			/// <returns>The object.</returns>
			private object ConvertToXml(MemoryStream memoryStream, Type type)
			{
				XmlDocument root = new XmlDocument();
				// With XmlResolver set to null, external entities or DTDs named in a response are
				// not fetched while loading.
				root.XmlResolver = null;
				root.Load(memoryStream);

				// The marketplace can answer a call with an Error document instead of the expected
				// type. That document is turned into an exception carrying the URL-decoded
				// description.
				if (root.DocumentElement.Name == "Error")
				{
					XmlSerializer deserFeedback = new XmlSerializer(typeof(ErrorResult));
					// Load read the stream to its end, so the stream is rewound before each
					// deserialization.
					memoryStream.Position = 0;
					ErrorResult feedback = deserFeedback.Deserialize(memoryStream) as ErrorResult;

					if (feedback != null)
					{
						throw new Exception(HttpUtility.UrlDecode(feedback.ErrorDescription));
					}
				}

				// If the Error document could not be read as an ErrorResult, control falls through
				// and it is deserialized as the requested type.
				var serializer = new XmlSerializer(type);
				memoryStream.Position = 0;
				return serializer.Deserialize(memoryStream);
			}

			/// <summary>
			/// Parses form encoded data.
			/// </summary>
			/// <param name="formData">The form data.</param>
			/// <returns>The values by name.</returns>
			private SortedList<string, string> GetParsedFormData(string formData)
			{
				SortedList<string, string> result = new SortedList<string, string>();
				// "oauth_token=abc&oauth_token_secret=def" becomes two entries. Values are not
				// URL-decoded. A pair that does not split into exactly two parts, such as "a=" or
				// "a=b=c", is dropped, and a repeated key throws from SortedList.Add.
				string[] pairs = formData.Split(new string[] { "&" }, StringSplitOptions.RemoveEmptyEntries);

				foreach (string pair in pairs)
				{
					string[] parts = pair.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
					if (parts.Length == 2)
					{
						result.Add(parts[0], parts[1]);
					}
				}

				return result;
			}

			/// <summary>
			/// Gets the listing URL on the web site.
			/// </summary>
			/// <param name="listingId">The listing id.</param>
			/// <returns>The URL.</returns>
			public string GetListingUrl(long listingId)
			{
				return this.GetWebsiteUrl(string.Format("Browse/Listing.aspx?id={0}", listingId));
			}

			/// <summary>
			/// Gets the categories raw dump.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetMotorCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/0.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the buses category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetBusesCategory()
			{
				// Category calls go straight to the four-argument FormWebRequest with no OAuth
				// parameters, so they send no Authorization header.
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/2.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the caravans category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetCaravansCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/18.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the motorhomes category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetMotorhomesCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/3.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the cars category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetCarsCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/4.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the motorbikes category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetMotorbikesCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/1.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the specialist cars category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetSpecialistCarsCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/0347.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the trailers category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetTrailersCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/5.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the trucks category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetTrucksCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/58.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the horse float category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetHorseFloatCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/6.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the outdoor garden conservatory category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetOutdoorGardenConservatoryCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/99.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the farming forestry category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetFarmingForestryCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/63.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the industrial category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetIndustrialCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/78.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Gets the boats marine category.
			/// </summary>
			/// <returns>The category.</returns>
			public Category GetBoatsMarineCategory()
			{
				MemoryStream stream = this.FormWebRequest(this.GetActionUrl("Categories/14.xml", false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Category)) as Category;
			}

			/// <summary>
			/// Get a list of the attributes available given a category.
			/// </summary>
			/// <param name="tmCategory">The tm category.</param>
			/// <returns>The attributes.</returns>
			public Attributes GetAttributes(string tmCategory)
			{
				// The category is inserted into the path as given. A trailing "/" would give a
				// double slash before "Attributes.xml", so RunDownloadCategoryAllowedAttributes
				// trims it first.
				var url = string.Format("Categories/{0}/Attributes.xml", tmCategory);

				MemoryStream stream = this.FormWebRequest(this.GetActionUrl(url, false, this.useVersion), "GET", null, null);
				return this.ConvertToXml(stream, typeof(Attributes)) as Attributes;
			}

			/// <summary>
			/// Begin OAuth dance; get OAuth_token and OAuth_token_Secret.
			/// </summary>
			/// <param name="authToken">The general.</param>
			/// <param name="authTokenSecret">The OAuth token.</param>
			public void GetAuthToken(out string authToken, out string authTokenSecret)
			{
				var parameters = new SortedList<string, string>();
				parameters.Add("scopes", "MyPribeLiaRead,MyPribeLiaWrite,BiddingAndBuying,SellingMyItems,Messages,MemberDetails");
				// "oob" asks for the out-of-band flow. Instead of a redirect, the user is shown a
				// verifier to copy back, which RunLogin later receives in Description.
				parameters.Add("oauth_callback", "oob");

				// Version 0 leaves out the "v1/" segment. The empty token secret leaves the
				// signing key as the consumer secret plus "&".
				MemoryStream stream = this.FormWebRequest("Oauth/RequestToken", true, 0, "GET", null, parameters, string.Empty);

				// If the consumer request is valid, the response includes an oauth_token and an oauth_token_secret.
				var responseString = new StreamReader(stream).ReadToEnd();
				var responseResult = this.GetParsedFormData(responseString);

				// Indexing throws KeyNotFoundException when the response lacks the field.
				authToken = responseResult["oauth_token"];
				authTokenSecret = responseResult["oauth_token_secret"];
			}

			/// <summary>
			/// Step 2: Direct user to a location upon which they authenticate; receive oauth_token.
			/// </summary>
			/// <param name="authToken">The authorized token.</param>
			/// <returns>The URL.</returns>
			public string GetAuthTokenUrl(string authToken)
			{
				var parameters = new SortedList<string, string>();
				parameters.Add("oauth_token", authToken);

				string resourceUrl = this.AppendQueryString("Oauth/Authorize.aspx", parameters);

				// The authorize URL is not signed; it only carries the request token for the user
				// to approve in a browser.
				return this.GetActionUrl(resourceUrl, true, 0);
			}

			/// <summary>
			/// Get Access Token.
			/// </summary>
			/// <param name="authToken">The auth token.</param>
			/// <param name="authTokenSecret">The auth token secret.</param>
			/// <param name="authVerifier">The auth verifier.</param>
			/// <param name="accessToken">The access token.</param>
			/// <param name="acessTokenSecret">The acess token secret.</param>
			public void GetAccessToken(string authToken, string authTokenSecret, string authVerifier, out string accessToken, out string acessTokenSecret)
			{
				var parameters = new SortedList<string, string>();
				parameters.Add("oauth_token", authToken);
				parameters.Add("oauth_verifier", authVerifier);

				// This call is signed with the request token secret from step one, not with an
				// access token secret.
				MemoryStream stream = this.FormWebRequest("Oauth/AccessToken", true, 0, "GET", null, parameters, authTokenSecret);

				var responseString = new StreamReader(stream).ReadToEnd();
				var responseResult = this.GetParsedFormData(responseString);

				accessToken = responseResult["oauth_token"];
				acessTokenSecret = responseResult["oauth_token_secret"];
			}

			/// <summary>
			/// Gets the selling items.
			/// </summary>
			/// <returns>The items.</returns>
			public Items GetSellingItems()
			{
				var parameters = new SortedList<string, string>();
				parameters.Add("detail_level", "0");
				// Only this one page is requested. TotalCount can exceed List.Length, and listings
				// beyond the first 500 rows are not seen by callers.
				parameters.Add("rows", "500"); // Maximum rows to return per page (500 is the maximum)

				MemoryStream stream = this.FormWebRequest("MyPribeLia/SellingItems/All.xml", false, this.useVersion, "GET", null, parameters, this.AccessToken, this.AccessTokenSecret);

				return this.ConvertToXml(stream, typeof(Items)) as Items;
			}

			/// <summary>
			/// Gets the unsold items can relist.
			/// </summary>
			/// <returns>The item.</returns>
			public UnsoldItems GetUnsoldItemsCanRelist()
			{
				var parameters = new SortedList<string, string>();
				parameters.Add("detail_level", "0");
				// Same single-page limit as GetSellingItems.
				parameters.Add("rows", "500"); // Maximum rows to return per page (500 is the maximum)

				MemoryStream stream = this.FormWebRequest("MyPribeLia/SoldItems/Unsold.xml", false, this.useVersion, "GET", null, parameters, this.AccessToken, this.AccessTokenSecret);
				return this.ConvertToXml(stream, typeof(UnsoldItems)) as UnsoldItems;
			}

			/// <summary>
			/// Gets the listing.
			/// </summary>
			/// <param name="listingId">The listing id.</param>
			/// <returns>The edit listing.</returns>
			public EditListingRequest GetListing(long listingId)
			{
				MemoryStream stream = this.FormWebRequest(string.Format("Listings/{0}.xml", listingId), false, this.useVersion, "GET", null, null, this.AccessToken, this.AccessTokenSecret);
				// The live listing is read into an EditListingRequest so it can be compared with,
				// and copied into, a request built locally.
				return this.ConvertToXml(stream, typeof(EditListingRequest)) as EditListingRequest;
			}

			/// <summary>
			/// Adds the photo.
			/// </summary>
			/// <param name="photoUploadRequest">The photo upload request.</param>
			/// <returns>The photo response.</returns>
			public PhotoResponse AddPhoto(PhotoUploadRequest photoUploadRequest)
			{
				MemoryStream stream = this.FormWebRequest("PhotoUpload.xml", false, this.useVersion, "POST", photoUploadRequest, null, this.AccessToken, this.AccessTokenSecret);

				return this.ConvertToXml(stream, typeof(PhotoResponse)) as PhotoResponse;
			}

			/// <summary>
			/// Gets the listing fees.
			/// </summary>
			/// <param name="listingRequest">The listing request.</param>
			/// <returns>The fee response.</returns>
			public FeeResponse GetListingFees(ListingRequest listingRequest)
			{
				MemoryStream stream = this.FormWebRequest("ListingCalculateFees.xml", false, this.useVersion, "POST", listingRequest, null, this.AccessToken, this.AccessTokenSecret);

				return this.ConvertToXml(stream, typeof(FeeResponse)) as FeeResponse;
			}

			/// <summary>
			/// Adds the listing.
			/// </summary>
			/// <param name="listingRequest">The create listing request.</param>
			/// <returns>The listing response.</returns>
			public ListingResponse AddListing(ListingRequest listingRequest)
			{
				MemoryStream stream = this.FormWebRequest("Listings/Add.xml", false, this.useVersion, "POST", listingRequest, null, this.AccessToken, this.AccessTokenSecret);

				return this.ConvertToXml(stream, typeof(ListingResponse)) as ListingResponse;
			}

			/// <summary>
			/// Edits the listing.
			/// </summary>
			/// <param name="listingRequest">The listing request.</param>
			/// <returns>The response.</returns>
			public ListingResponse EditListing(EditListingRequest listingRequest)
			{
				MemoryStream stream = this.FormWebRequest("Listings.xml", false, this.useVersion, "POST", listingRequest, null, this.AccessToken, this.AccessTokenSecret);

				return this.ConvertToXml(stream, typeof(ListingResponse)) as ListingResponse;
			}

			/// <summary>
			/// Relists the listing.
			/// </summary>
			/// <param name="listingRequest">The listing request.</param>
			/// <returns>The response.</returns>
			public ListingResponse RelistListing(RelistListingRequest listingRequest)
			{
				MemoryStream stream = this.FormWebRequest("Listings/AddFromTemplate.xml", false, this.useVersion, "POST", listingRequest, null, this.AccessToken, this.AccessTokenSecret);

				return this.ConvertToXml(stream, typeof(ListingResponse)) as ListingResponse;
			}

			/// <summary>
			/// Relists the with edits.
			/// </summary>
			/// <param name="listingRequest">The listing request.</param>
			/// <returns>The response.</returns>
			public ListingResponse RelistWithEdits(RelistWithEditsRequest listingRequest)
			{
				MemoryStream stream = this.FormWebRequest("Listings/AddFromTemplateWithEdits.xml", false, this.useVersion, "POST", listingRequest, null, this.AccessToken, this.AccessTokenSecret);

				return this.ConvertToXml(stream, typeof(ListingResponse)) as ListingResponse;
			}

			/// <summary>
			/// Withdraws the listing.
			/// </summary>
			/// <param name="withdrawRequest">The withdraw request.</param>
			/// <returns>The response.</returns>
			public ListingResponse WithdrawListing(WithdrawRequest withdrawRequest)
			{
				MemoryStream stream = this.FormWebRequest("Listings/Withdraw.xml", false, this.useVersion, "POST", withdrawRequest, null, this.AccessToken, this.AccessTokenSecret);

				return this.ConvertToXml(stream, typeof(ListingResponse)) as ListingResponse;
			}

			/// <summary>
			/// Sells the similar listing request.
			/// </summary>
			/// <param name="sellSimilarListingRequest">The sell similar request.</param>
			/// <returns>The response.</returns>
			public ListingResponse SellSimilarListing(SellSimilarListingRequest sellSimilarListingRequest)
			{
				MemoryStream stream = this.FormWebRequest("Listings/Sell.xml", false, this.useVersion, "POST", sellSimilarListingRequest, null, this.AccessToken, this.AccessTokenSecret);

				return this.ConvertToXml(stream, typeof(ListingResponse)) as ListingResponse;
			}

			/// <summary>
			/// Forms the web request.
			/// </summary>
			/// <param name="url">The url.</param>
			/// <param name="useSecure">Whether to use secure.</param>
			/// <param name="version">The version of the API (0/1).</param>
			/// <param name="method">The method (GET/POST/DELETE).</param>
			/// <param name="body">The body.</param>
			/// <param name="parameters">The parameters.</param>
			/// <param name="authToken">The auth token.</param>
			/// <param name="authTokenSecret">The auth token secret.</param>
			/// <returns>The memory stream.</returns>
			private MemoryStream FormWebRequest(string url, bool useSecure, int version, string method, object body, SortedList<string, string> parameters, string authToken, string authTokenSecret)
			{
				if (parameters == null)
				{
					parameters = new SortedList<string, string>();
				}

				// The caller's list is copied and then oauth_token is added. Add throws if the
				// caller already passed an oauth_token.
				var updatedParameters = new SortedList<string, string>(parameters);

				updatedParameters.Add("oauth_token", authToken);

				return this.FormWebRequest(url, useSecure, version, method, body, updatedParameters, authTokenSecret);
			}

			/// <summary>
			/// Forms the web request.
			/// </summary>
			/// <param name="url">The url.</param>
			/// <param name="useSecure">Whether to use secure.</param>
			/// <param name="version">The version of the API.</param>
			/// <param name="method">The method.</param>
			/// <param name="body">The body.</param>
			/// <param name="parameters">The parameters.</param>
			/// <param name="tokenSecret">The token secret.</param>
			/// <returns>The memory stream.</returns>
			private MemoryStream FormWebRequest(string url, bool useSecure, int version, string method, object body, SortedList<string, string> parameters, string tokenSecret)
			{
				if (parameters == null)
				{
					parameters = new SortedList<string, string>();
				}

				// The caller's list is copied so the fields added below never change it.
				var updatedParameters = new SortedList<string, string>(parameters);

				// These five fields are added to whatever the caller passed. SortedList.Add throws
				// ArgumentException if the caller already supplied one of these keys.
				updatedParameters.Add("oauth_consumer_key", this.consumerKey);
				updatedParameters.Add("oauth_nonce", this.GetNonce());
				updatedParameters.Add("oauth_timestamp", this.GetTimestamp().ToString());
				updatedParameters.Add("oauth_signature_method", "HMAC-SHA1");
				updatedParameters.Add("oauth_version", "1.0");
				string actionUrl = this.GetActionUrl(url, useSecure, version);
				// The signature covers the OAuth fields and the plain query parameters together,
				// but it is taken over actionUrl without any query string. The query parameters
				// are only appended to the URL later, in the four-argument overload. A parameter
				// added after this line is therefore left out of the signature.
				string signature = this.GetSignature(method, actionUrl, updatedParameters, tokenSecret);
				// The signature is added only after signing, because it cannot cover itself. It is
				// percent-encoded once here and then written into the Authorization header
				// unchanged, so a trailing "=" of the Base64 value goes out as "%3D".
				updatedParameters.Add("oauth_signature", this.UrlEncode(signature));

				return this.FormWebRequest(actionUrl, method, updatedParameters, body);
			}

			/// <summary>
			/// Forms the web request.
			/// </summary>
			/// <param name="url">The url.</param>
			/// <param name="method">The method.</param>
			/// <param name="parameters">The parameters.</param>
			/// <param name="body">The body.</param>
			/// <returns>The memory stream.</returns>
			private MemoryStream FormWebRequest(string url, string method, SortedList<string, string> parameters, object body)
			{
				try
				{
					var urlParameters = new SortedList<string, string>();
					var authParameters = new SortedList<string, string>();
					if (parameters != null)
					{
						foreach (var parameter in parameters)
						{
							// Keys starting with "oauth_", in any case, go to the Authorization
							// header; everything else goes to the query string. A non-OAuth
							// parameter named that way would never reach the URL.
							if (parameter.Key.StartsWith("oauth_", StringComparison.InvariantCultureIgnoreCase))
							{
								authParameters.Add(parameter.Key, parameter.Value);
							}
							else
							{
								urlParameters.Add(parameter.Key, parameter.Value);
							}
						}
					}

					var actionUrl = url;
					if (urlParameters != null && urlParameters.Count > 0)
					{
						actionUrl = this.AppendQueryString(url, urlParameters);
					}

					HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(actionUrl);

					webrequest.Method = method;

					if (authParameters != null)
					{
						if (authParameters.Count > 0)
						{
							var authHeaderBuilder = string.Empty;

							// The header is built as OAuth k="v",k="v" in key order. Values are
							// written as they are, so only the signature, encoded earlier, is
							// escaped.
							foreach (var parameter in authParameters)
							{
								if (authHeaderBuilder.Length == 0)
								{
									authHeaderBuilder += "OAuth ";
								}
								else
								{
									authHeaderBuilder += ",";
								}

								authHeaderBuilder += string.Format("{0}=\"{1}\"", parameter.Key, parameter.Value);
							}

							webrequest.Headers.Add("Authorization", authHeaderBuilder);
						}
					}

					if (method == "POST")
					{
						var xmlBody = string.Empty;
						// The body's runtime type decides the XML root, so an EditListingRequest
						// is serialized as its own type, not as ListingRequest.
						if (body != null)
						{
							// Put together the body
							System.IO.MemoryStream ms = new System.IO.MemoryStream();
							XmlSerializer s = new XmlSerializer(body.GetType());
							s.Serialize(ms, body);

							ms.Position = 0;
							StreamReader reader = new StreamReader(ms);

							xmlBody = reader.ReadToEnd().Trim();
						}

						webrequest.ContentType = "application/xml";
						// A POST without a body still sends Content-Length 0 and never opens the
						// request stream.
						if (string.IsNullOrEmpty(xmlBody))
						{
							webrequest.ContentLength = 0;
						}
						else
						{
							byte[] requestBytes = new UTF8Encoding().GetBytes(xmlBody);

							webrequest.ContentLength = requestBytes.Length;

							using (Stream requestStream = webrequest.GetRequestStream())
							{
								requestStream.Write(requestBytes, 0, requestBytes.Length);
								requestStream.Close();
							}
						}
					}

					// GetResponse throws WebException for any status outside 2xx, so the check
					// below only sees other 2xx codes. A 201 response, for example, is turned into
					// an exception here.
					HttpWebResponse httpWebResponse = (HttpWebResponse)webrequest.GetResponse();

					if (httpWebResponse != null)
					{
						if (httpWebResponse.StatusCode != HttpStatusCode.OK)
						{
							throw new Exception(string.Format("[{0}] {1}", httpWebResponse.StatusCode, httpWebResponse.StatusDescription));
						}

						Stream responseStream = httpWebResponse.GetResponseStream();
						return this.CopyToMemory(responseStream);
					}
					else
					{
						throw new Exception(string.Format("No response received from {0}", url));
					}
				}
				catch (WebException ex)
				{
					// Only WebExceptions that carry a response are rewritten. Timeouts and
					// name-resolution failures have no response and are rethrown unchanged by the
					// bare throw below.
					HttpWebResponse resp = ex.Response as HttpWebResponse;
					if (resp != null)
					{
						var errorString = string.Empty;

						if (resp.StatusCode == HttpStatusCode.Unauthorized)
						{
							// For 401 the raw body is appended as text. If reading it fails, the
							// message simply leaves it out.
							string response = string.Empty;
							try
							{
								StreamReader reader = new StreamReader(resp.GetResponseStream());
								response = reader.ReadToEnd();
							}
							catch
							{
							}

							errorString += "The consumer does not have authorization to perform the request.\n";
							errorString += string.Format("[{0}] {1}\n{2}", resp.StatusCode, resp.StatusDescription, response);
						}
						else
						{
							// Any other status is read as an ErrorResult. If the body does not
							// have that shape, the message carries only the status code and
							// description.
							var responseString = string.Empty;

							try
							{
								StreamReader reader = new StreamReader(resp.GetResponseStream());
								XmlSerializer deserializer = new XmlSerializer(typeof(ErrorResult));

								var errorResult = deserializer.Deserialize(reader) as ErrorResult;
								responseString = HttpUtility.UrlDecode(errorResult.ErrorDescription);
							}
							catch
							{
							}

							errorString += string.Format("[{0}] {1}\n{2}", resp.StatusCode, resp.StatusDescription, responseString);
						}

						throw new Exception(errorString);
					}
					else
					{
						throw;
					}
				}
				catch (Exception)
				{
					throw;
				}
			}

			/// <summary>
			/// Copies to memory.
			/// </summary>
			/// <param name="original">The original.</param>
			/// <returns>The copy.</returns>
			private MemoryStream CopyToMemory(Stream original)
			{
				var ms = new MemoryStream();

				byte[] buffer = new byte[1000];
				int read;

				// The stream is copied in 1000-byte chunks until Read returns 0, then rewound so
				// the caller reads from the start.
				while ((read = original.Read(buffer, 0, buffer.Length)) > 0)
				{
					ms.Write(buffer, 0, read);
				}

				ms.Position = 0;
				return ms;
			}
		}

		/// <summary>
		/// Container for Error data.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = false)]
		public class ErrorResult
		{
			/// <summary>
			/// Gets or sets the request URL and parameters.
			/// </summary>
			/// <value>Value.</value>
			public string Request { get; set; }

			/// <summary>
			/// Gets or sets the error description.
			/// </summary>
			/// <value>The error description.</value>
			public string ErrorDescription { get; set; }
		}

		/// <summary>
		/// Category.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Category
		{
			/// <summary>
			/// Gets or sets the name.
			/// </summary>
			/// <value>The value.</value>
			public string Name { get; set; }

			/// <summary>
			/// Gets or sets the number.
			/// </summary>
			/// <value>The value.</value>
			public string Number { get; set; }

			/// <summary>
			/// Gets or sets the path.
			/// </summary>
			/// <value>The value.</value>
			public string Path { get; set; }

			/// <summary>
			/// Gets or sets the subcategories.
			/// </summary>
			/// <value>The value.</value>
			public Category[] Subcategories { get; set; }
		}

		/// <summary>
		/// Member.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Member
		{
			/// <summary>
			/// Gets or sets the member id.
			/// </summary>
			/// <value>The value.</value>
			public int MemberId { get; set; }

			/// <summary>
			/// Gets or sets the nickname.
			/// </summary>
			/// <value>The value.</value>
			public string Nickname { get; set; }

			/// <summary>
			/// Gets or sets the date address verified.
			/// </summary>
			/// <value>The value.</value>
			public DateTime DateAddressVerified { get; set; }

			/// <summary>
			/// Gets or sets the date joined.
			/// </summary>
			/// <value>The value.</value>
			public DateTime DateJoined { get; set; }

			/// <summary>
			/// Gets or sets the email.
			/// </summary>
			/// <value>The value.</value>
			public string Email { get; set; }

			/// <summary>
			/// Gets or sets the unique negative.
			/// </summary>
			/// <value>The value.</value>
			public int UniqueNegative { get; set; }

			/// <summary>
			/// Gets or sets the unique positive.
			/// </summary>
			/// <value>The value.</value>
			public int UniquePositive { get; set; }

			/// <summary>
			/// Gets or sets the feedback count.
			/// </summary>
			/// <value>The value.</value>
			public int FeedbackCount { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is address verified.
			/// </summary>
			/// <value><c>true</c> if this instance is address verified; otherwise, <c>false</c>.</value>
			public bool IsAddressVerified { get; set; }

			/// <summary>
			/// Gets or sets the suburb.
			/// </summary>
			/// <value>The value.</value>
			public string Suburb { get; set; }

			/// <summary>
			/// Gets or sets the suburb id.
			/// </summary>
			/// <value>The value.</value>
			public int SuburbId { get; set; }

			/// <summary>
			/// Gets or sets the region.
			/// </summary>
			/// <value>The value.</value>
			public string Region { get; set; }

			/// <summary>
			/// Gets or sets the region id.
			/// </summary>
			/// <value>The value.</value>
			public int RegionId { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is dealer.
			/// </summary>
			/// <value><c>true</c> if this instance is dealer; otherwise, <c>false</c>.</value>
			public bool IsDealer { get; set; }
		}

		/// <summary>
		/// Attributes.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Attributes
		{
			/// <summary>
			/// Gets or sets the attribute list.
			/// </summary>
			/// <value>The value.</value>
			[XmlElement("Attribute")]
			public Attribute[] AttributeList { get; set; }
		}

		/// <summary>
		/// Attribute.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Attribute
		{
			/// <summary>
			/// Gets or sets the name.
			/// </summary>
			/// <value>The value.</value>
			public string Name { get; set; }

			/// <summary>
			/// Gets or sets the display name.
			/// </summary>
			/// <value>The value.</value>
			public string DisplayName { get; set; }

			/// <summary>
			/// Gets or sets the value.
			/// </summary>
			/// <value>The value.</value>
			public string Value { get; set; }

			/// <summary>
			/// Gets or sets the unit.
			/// </summary>
			/// <value>The value.</value>
			public string Unit { get; set; }

			/// <summary>
			/// Gets or sets the options.
			/// </summary>
			/// <value>The value.</value>
			public AttributeOption[] Options { get; set; }
		}

		/// <summary>
		/// Attribute option.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class AttributeOption
		{
			/// <summary>
			/// Gets or sets the value.
			/// </summary>
			/// <value>The value.</value>
			public string Value { get; set; }

			/// <summary>
			/// Gets or sets the display.
			/// </summary>
			/// <value>The value.</value>
			public string Display { get; set; }
		}

		/// <summary>
		/// Open home.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class OpenHome
		{
			/// <summary>
			/// Gets or sets the start.
			/// </summary>
			/// <value>The value.</value>
			public DateTime Start { get; set; }

			/// <summary>
			/// Gets or sets the end.
			/// </summary>
			/// <value>The value.</value>
			public DateTime End { get; set; }
		}

		/// <summary>
		/// Item.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Item
		{
			/// <summary>
			/// Gets or sets the listing id.
			/// </summary>
			/// <value>The value.</value>
			public long ListingId { get; set; }

			/// <summary>
			/// Gets or sets the title.
			/// </summary>
			/// <value>The value.</value>
			public string Title { get; set; }

			/// <summary>
			/// Gets or sets the category.
			/// </summary>
			/// <value>The value.</value>
			public string Category { get; set; }

			/// <summary>
			/// Gets or sets the start price.
			/// </summary>
			/// <value>The value.</value>
			public decimal StartPrice { get; set; }

			/// <summary>
			/// Gets or sets the buy now price.
			/// </summary>
			/// <value>The value.</value>
			public decimal BuyNowPrice { get; set; }

			/// <summary>
			/// Gets or sets the start date.
			/// </summary>
			/// <value>The value.</value>
			public DateTime StartDate { get; set; }

			/// <summary>
			/// Gets or sets the end date.
			/// </summary>
			/// <value>The value.</value>
			public DateTime EndDate { get; set; }

			/// <summary>
			/// Gets or sets the listing length.
			/// </summary>
			/// <value>The value.</value>
			public string ListingLength { get; set; }

			/// <summary>
			/// Gets or sets the restrictions.
			/// </summary>
			/// <value>The value.</value>
			public string Restrictions { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is featured.
			/// </summary>
			/// <value><c>true</c> if this instance is featured; otherwise, <c>false</c>.</value>
			public bool IsFeatured { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has gallery.
			/// </summary>
			/// <value><c>true</c> if this instance has gallery; otherwise, <c>false</c>.</value>
			public bool HasGallery { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is bold.
			/// </summary>
			/// <value><c>true</c> if this instance is bold; otherwise, <c>false</c>.</value>
			public bool IsBold { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is highlighted.
			/// </summary>
			/// <value><c>true</c> if this instance is highlighted; otherwise, <c>false</c>.</value>
			public bool IsHighlighted { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has home page feature.
			/// </summary>
			/// <value><c>true</c> if this instance has home page feature; otherwise, <c>false</c>.</value>
			public bool HasHomePageFeature { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has extra photos.
			/// </summary>
			/// <value><c>true</c> if this instance has extra photos; otherwise, <c>false</c>.</value>
			public bool HasExtraPhotos { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has scheduled end date.
			/// </summary>
			/// <value><c>true</c> if this instance has scheduled end date; otherwise, <c>false</c>.</value>
			public bool HasScheduledEndDate { get; set; }

			/// <summary>
			/// Gets or sets the bidder and watchers.
			/// </summary>
			/// <value>The value.</value>
			public int BidderAndWatchers { get; set; }

			/// <summary>
			/// Gets or sets the max bid amount.
			/// </summary>
			/// <value>The value.</value>
			public decimal MaxBidAmount { get; set; }

			/// <summary>
			/// Gets or sets as at.
			/// </summary>
			/// <value>The value.</value>
			public DateTime AsAt { get; set; }

			/// <summary>
			/// Gets or sets the category path.
			/// </summary>
			/// <value>The value.</value>
			public string CategoryPath { get; set; }

			/// <summary>
			/// Gets or sets the picture href.
			/// </summary>
			/// <value>The value.</value>
			public string PictureHref { get; set; }

			/// <summary>
			/// Gets or sets the photo id.
			/// </summary>
			/// <value>The value.</value>
			public int PhotoId { get; set; }

			/// <summary>
			/// Gets or sets the seller.
			/// </summary>
			/// <value>The value.</value>
			public Member Seller { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has pay now.
			/// </summary>
			/// <value><c>true</c> if this instance has pay now; otherwise, <c>false</c>.</value>
			public bool HasPayNow { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is new.
			/// </summary>
			/// <value><c>true</c> if this instance is new; otherwise, <c>false</c>.</value>
			public bool IsNew { get; set; }

			/// <summary>
			/// Gets or sets the region id.
			/// </summary>
			/// <value>The value.</value>
			public int RegionId { get; set; }

			/// <summary>
			/// Gets or sets the region.
			/// </summary>
			/// <value>The value.</value>
			public string Region { get; set; }

			/// <summary>
			/// Gets or sets the suburb id.
			/// </summary>
			/// <value>The value.</value>
			public int SuburbId { get; set; }

			/// <summary>
			/// Gets or sets the suburb.
			/// </summary>
			/// <value>The value.</value>
			public string Suburb { get; set; }

			/// <summary>
			/// Gets or sets the bid count.
			/// </summary>
			/// <value>The value.</value>
			public int BidCount { get; set; }

			/// <summary>
			/// Gets or sets the view count.
			/// </summary>
			/// <value>The value.</value>
			public int ViewCount { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is reserve met.
			/// </summary>
			/// <value><c>true</c> if this instance is reserve met; otherwise, <c>false</c>.</value>
			public bool IsReserveMet { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has reserve.
			/// </summary>
			/// <value><c>true</c> if this instance has reserve; otherwise, <c>false</c>.</value>
			public bool HasReserve { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has buy now.
			/// </summary>
			/// <value><c>true</c> if this instance has buy now; otherwise, <c>false</c>.</value>
			public bool HasBuyNow { get; set; }

			/// <summary>
			/// Gets or sets the note.
			/// </summary>
			/// <value>The value.</value>
			public string Note { get; set; }

			/// <summary>
			/// Gets or sets the note id.
			/// </summary>
			/// <value>The value.</value>
			public int NoteId { get; set; }

			/// <summary>
			/// Gets or sets the note date.
			/// </summary>
			/// <value>The value.</value>
			public DateTime NoteDate { get; set; }

			/// <summary>
			/// Gets or sets the name of the category.
			/// </summary>
			/// <value>The name of the category.</value>
			public string CategoryName { get; set; }

			/// <summary>
			/// Gets or sets the state of the reserve.
			/// </summary>
			/// <value>The state of the reserve.</value>
			public ReserveState ReserveState { get; set; }

			/// <summary>
			/// Gets or sets the attributes.
			/// </summary>
			/// <value>The attributes.</value>
			public Attribute[] Attributes { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is classified.
			/// </summary>
			/// <value><c>true</c> if this instance is classified; otherwise, <c>false</c>.</value>
			public bool IsClassified { get; set; }

			/// <summary>
			/// Gets or sets the open homes.
			/// </summary>
			/// <value>The open homes.</value>
			public OpenHome[] OpenHomes { get; set; }

			/// <summary>
			/// Gets or sets the relisted item id.
			/// </summary>
			/// <value>The relisted item id.</value>
			public int RelistedItemId { get; set; }

			/// <summary>
			/// Gets or sets the subtitle.
			/// </summary>
			/// <value>The subtitle.</value>
			public string Subtitle { get; set; }

			/// <summary>
			/// Gets or sets the reserve price.
			/// </summary>
			/// <value>The reserve price.</value>
			public decimal ReservePrice { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is buy now only.
			/// </summary>
			/// <value><c>true</c> if this instance is buy now only; otherwise, <c>false</c>.</value>
			public bool IsBuyNowOnly { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has multiple.
			/// </summary>
			/// <value><c>true</c> if this instance has multiple; otherwise, <c>false</c>.</value>
			public bool HasMultiple { get; set; }

			/// <summary>
			/// Gets or sets the quantity.
			/// </summary>
			/// <value>The quantity.</value>
			public int Quantity { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is flat shipping charge.
			/// </summary>
			/// <value><c>true</c> if this instance is flat shipping charge; otherwise, <c>false</c>.</value>
			public bool IsFlatShippingCharge { get; set; }
		}

		/// <summary>
		/// Unsold item.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class UnsoldItem : Item
		{
		}

		/// <summary>
		/// Items.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = false)]
		public class Items
		{
			/// <summary>
			/// Gets or sets the total count.
			/// </summary>
			/// <value>The total count.</value>
			public int TotalCount { get; set; }

			/// <summary>
			/// Gets or sets the page.
			/// </summary>
			/// <value>The page.</value>
			public int Page { get; set; }

			/// <summary>
			/// Gets or sets the size of the page.
			/// </summary>
			/// <value>The size of the page.</value>
			public int PageSize { get; set; }

			/// <summary>
			/// Gets or sets the list.
			/// </summary>
			/// <value>The list.</value>
			public Item[] List { get; set; }
		}

		/// <summary>
		/// Unsold items.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = false)]
		public class UnsoldItems
		{
			/// <summary>
			/// Gets or sets the total count.
			/// </summary>
			/// <value>The total count.</value>
			public int TotalCount { get; set; }

			/// <summary>
			/// Gets or sets the page.
			/// </summary>
			/// <value>The page.</value>
			public int Page { get; set; }

			/// <summary>
			/// Gets or sets the size of the page.
			/// </summary>
			/// <value>The size of the page.</value>
			public int PageSize { get; set; }

			/// <summary>
			/// Gets or sets the list.
			/// </summary>
			/// <value>The list.</value>
			public UnsoldItem[] List { get; set; }
		}

		/// <summary>
		/// Shipping option.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class ShippingOption
		{
			/// <summary>
			/// Gets or sets the type.
			/// </summary>
			/// <value>The type.</value>
			public ShippingType Type { get; set; }

			/// <summary>
			/// Gets or sets the price.
			/// </summary>
			/// <value>The price.</value>
			public decimal Price { get; set; }

			/// <summary>
			/// Gets or sets the method.
			/// </summary>
			/// <value>The method.</value>
			public string Method { get; set; }

			/// <summary>
			/// Gets or sets the shipping id.
			/// </summary>
			/// <value>The shipping id.</value>
			public int ShippingId { get; set; }
		}

		/// <summary>
		/// Listing request.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class ListingRequest
		{
			/// <summary>
			/// Gets or sets the category.
			/// </summary>
			/// <value>The category.</value>
			public string Category { get; set; }

			/// <summary>
			/// Gets or sets the title.
			/// </summary>
			/// <value>The title.</value>
			public string Title { get; set; }

			/// <summary>
			/// Gets or sets the subtitle.
			/// </summary>
			/// <value>The subtitle.</value>
			public string Subtitle { get; set; }

			/// <summary>
			/// Gets or sets the description.
			/// </summary>
			/// <value>The description.</value>
			[XmlArrayItem("Paragraph")]
			public string[] Description { get; set; }

			/// <summary>
			/// Gets or sets the start price.
			/// </summary>
			/// <value>The start price.</value>
			public decimal StartPrice { get; set; }

			/// <summary>
			/// Gets or sets the reserve price.
			/// </summary>
			/// <value>The reserve price.</value>
			public decimal ReservePrice { get; set; }

			/// <summary>
			/// Gets or sets the buy now price.
			/// </summary>
			/// <value>The buy now price.</value>
			public decimal BuyNowPrice { get; set; }

			/// <summary>
			/// Gets or sets the duration.
			/// </summary>
			/// <value>The duration.</value>
			public Duration Duration { get; set; }

			/// <summary>
			/// Gets or sets the end date time.
			/// </summary>
			/// <value>The end date time.</value>
			public DateTime EndDateTime { get; set; }

			/// <summary>
			/// Gets or sets the pickup.
			/// </summary>
			/// <value>The pickup.</value>
			public Pickup Pickup { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is brand new.
			/// </summary>
			/// <value><c>true</c> if this instance is brand new; otherwise, <c>false</c>.</value>
			public bool IsBrandNew { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether [authenticated members only].
			/// </summary>
			/// <value><c>true</c> if [authenticated members only]; otherwise, <c>false</c>.</value>
			public bool AuthenticatedMembersOnly { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is classified.
			/// </summary>
			/// <value><c>true</c> if this instance is classified; otherwise, <c>false</c>.</value>
			public bool IsClassified { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether [send payment instructions].
			/// </summary>
			/// <value><c>true</c> if [send payment instructions]; otherwise, <c>false</c>.</value>
			public bool SendPaymentInstructions { get; set; }

			/// <summary>
			/// Gets or sets the other payment method.
			/// </summary>
			/// <value>The other payment method.</value>
			public string OtherPaymentMethod { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is or near offer.
			/// </summary>
			/// <value><c>true</c> if this instance is or near offer; otherwise, <c>false</c>.</value>
			public bool IsOrNearOffer { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is price on application.
			/// </summary>
			/// <value><c>true</c> if this instance is price on application; otherwise, <c>false</c>.</value>
			public bool IsPriceOnApplication { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is bold.
			/// </summary>
			/// <value><c>true</c> if this instance is bold; otherwise, <c>false</c>.</value>
			public bool IsBold { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is featured.
			/// </summary>
			/// <value><c>true</c> if this instance is featured; otherwise, <c>false</c>.</value>
			public bool IsFeatured { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is homepage featured.
			/// </summary>
			/// <value><c>true</c> if this instance is homepage featured; otherwise, <c>false</c>.</value>
			public bool IsHomepageFeatured { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance has gallery.
			/// </summary>
			/// <value><c>true</c> if this instance has gallery; otherwise, <c>false</c>.</value>
			public bool HasGallery { get; set; }

			/// <summary>
			/// Gets or sets the quantity.
			/// </summary>
			/// <value>The quantity.</value>
			[DefaultValue(0)]
			public int Quantity { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is flat shipping charge.
			/// </summary>
			/// <value><c>true</c> if this instance is flat shipping charge; otherwise, <c>false</c>.</value>
			public bool IsFlatShippingCharge { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether [is agreed with legal notice].
			/// </summary>
			/// <value><c>true</c> if [is agreed with legal notice]; otherwise, <c>false</c>.</value>
			public bool HasAgreedWithLegalNotice { get; set; }

			/// <summary>
			/// Gets or sets the auto relist limit -1 for unlimited.
			/// </summary>
			/// <value>The auto relist limit.</value>
			public int AutoRelistLimit { get; set; }

			/// <summary>
			/// Gets or sets the home phone number.
			/// </summary>
			/// <value>The home phone number.</value>
			public string HomePhoneNumber { get; set; }

			/// <summary>
			/// Gets or sets the mobile phone number.
			/// </summary>
			/// <value>The mobile phone number.</value>
			public string MobilePhoneNumber { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is highlighted.
			/// </summary>
			/// <value><c>true</c> if this instance is highlighted; otherwise, <c>false</c>.</value>
			public bool IsHighlighted { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether [has super feature].
			/// </summary>
			/// <value><c>true</c> if [has super feature]; otherwise, <c>false</c>.</value>
			public bool HasSuperFeature { get; set; }

			/// <summary>
			/// Gets or sets the photo ids.
			/// </summary>
			/// <value>The photo ids.</value>
			[XmlArrayItem("PhotoId")]
			public int[] PhotoIds { get; set; }

			/// <summary>
			/// Gets or sets the shipping options.
			/// </summary>
			/// <value>The shipping options.</value>
			public ShippingOption[] ShippingOptions { get; set; }

			/// <summary>
			/// Gets or sets the payment methods.
			/// </summary>
			/// <value>The payment methods.</value>
			public PaymentMethod[] PaymentMethods { get; set; }

			/// <summary>
			/// Gets or sets the attributes.
			/// </summary>
			/// <value>The attributes.</value>
			public Attribute[] Attributes { get; set; }
		}

		/// <summary>
		/// Edit listing request.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class EditListingRequest : ListingRequest
		{
			/// <summary>
			/// Gets or sets the listing id.
			/// </summary>
			/// <value>The listing id.</value>
			public long ListingId { get; set; }
		}

		/// <summary>
		/// Relist listing request.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class RelistListingRequest
		{
			/// <summary>
			/// Gets or sets the listing id.
			/// </summary>
			/// <value>The listing id.</value>
			public long ListingId { get; set; }
		}

		/// <summary>
		/// Relist with edits request.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class RelistWithEditsRequest : ListingRequest
		{
			/// <summary>
			/// Gets or sets the listing id.
			/// </summary>
			/// <value>The listing id.</value>
			public long ListingId { get; set; }
		}

		/// <summary>
		/// Photo upload request.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class PhotoUploadRequest
		{
			/// <summary>
			/// Gets or sets the signature.
			/// </summary>
			/// <value>The signature.</value>
			public string Signature { get; set; }

			/// <summary>
			/// Gets or sets the photo data.
			/// </summary>
			/// <value>The photo data.</value>
			public string PhotoData { get; set; }

			/// <summary>
			/// Gets or sets the name of the file.
			/// </summary>
			/// <value>The name of the file.</value>
			public string FileName { get; set; }

			/// <summary>
			/// Gets or sets the type of the file.
			/// </summary>
			/// <value>The type of the file.</value>
			public string FileType { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is water marked.
			/// </summary>
			/// <value><c>true</c> if this instance is water marked; otherwise, <c>false</c>.</value>
			public bool IsWaterMarked { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is username added.
			/// </summary>
			/// <value><c>true</c> if this instance is username added; otherwise, <c>false</c>.</value>
			public bool IsUsernameAdded { get; set; }

			/// <summary>
			/// Loads the file.
			/// </summary>
			/// <param name="imageFileName">Name of the image file.</param>
			public void LoadFile(string imageFileName)
			{
				var imageBytes = System.IO.File.ReadAllBytes(imageFileName);
				this.LoadFile(imageFileName, imageBytes);
			}

			/// <summary>
			/// Loads the file.
			/// </summary>
			/// <param name="imageFileName">Name of the image file.</param>
			/// <param name="imageBytes">The image bytes.</param>
			public void LoadFile(string imageFileName, byte[] imageBytes)
			{
				// The image bytes travel Base64-encoded inside the XML body.
				this.PhotoData = Convert.ToBase64String(imageBytes);
				this.FileName = imageFileName;

				// FileType is the extension without its dot, so "front.jpg" gives "jpg". A name
				// without an extension leaves FileType empty.
				var extension = System.IO.Path.GetExtension(this.FileName);

				if (!string.IsNullOrEmpty(extension))
				{
					extension = extension.Substring(1); // remove the . character
				}

				this.FileType = extension;
			}

			/// <summary>
			/// Signs the specified consumer key.
			/// </summary>
			/// <param name="consumerKey">The consumer key.</param>
			/// <returns>The key.</returns>
			public string Sign(string consumerKey)
			{
				// http://developer.pribelia.co.nz/api-overview/listing-images/uploading-new-photos/

				var stringToHash = string.Format(
					"{0};{1};{2};{3};{4}",
					consumerKey,
					this.FileName,
					this.FileType,
					this.IsUsernameAdded,
					this.IsWaterMarked);

				// MD5 hash the string, as required by the photo upload signature
				var md5 = new MD5CryptoServiceProvider();
				// The hashed string is "key;file;type;flag;flag" with the booleans in .NET form,
				// for example "key;front.jpg;jpg;False;False". The fields and their order must
				// stay as they are for the signature to match.
				var bytes = Encoding.UTF8.GetBytes(stringToHash);
				var hash = md5.ComputeHash(bytes, 0, bytes.Length);

				// The 16 hash bytes become 32 lower-case hex digits, with BitConverter's dashes
				// removed.
				this.Signature = BitConverter.ToString(hash).Replace("-", string.Empty).ToLower(CultureInfo.InvariantCulture);
				return this.Signature;
			}
		}

		/// <summary>
		/// Listing response.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class ListingResponse
		{
			/// <summary>
			/// Gets or sets a value indicating whether this <see cref="ListingResponse"/> is success.
			/// </summary>
			/// <value><c>true</c> if success; otherwise, <c>false</c>.</value>
			public bool Success { get; set; }

			/// <summary>
			/// Gets or sets the description.
			/// </summary>
			/// <value>The description.</value>
			public string Description { get; set; }

			/// <summary>
			/// Gets or sets the listing id.
			/// </summary>
			/// <value>The listing id.</value>
			public long ListingId { get; set; }
		}

		/// <summary>
		/// Photo response.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class PhotoResponse
		{
			/// <summary>
			/// Gets or sets the status.
			/// </summary>
			/// <value>The status.</value>
			public Status Status { get; set; }

			/// <summary>
			/// Gets or sets the photo id.
			/// </summary>
			/// <value>The photo id.</value>
			public int PhotoId { get; set; }
		}

		/// <summary>
		/// Fee response.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class FeeResponse
		{
			/// <summary>
			/// Gets or sets a value indicating whether this <see cref="FeeResponse"/> is success.
			/// </summary>
			/// <value><c>true</c> if success; otherwise, <c>false</c>.</value>
			public bool Success { get; set; }

			/// <summary>
			/// Gets or sets the description.
			/// </summary>
			/// <value>The description.</value>
			public string Description { get; set; }

			/// <summary>
			/// Gets or sets the status.
			/// </summary>
			/// <value>The status.</value>
			public string Status { get; set; }

			/// <summary>
			/// Gets or sets the total cost.
			/// </summary>
			/// <value>The total cost.</value>
			public decimal TotalCost { get; set; }

			/// <summary>
			/// Gets or sets the fee items.
			/// </summary>
			/// <value>The fee items.</value>
			public FeeItems FeeItems { get; set; }
		}

		/// <summary>
		/// Fee items.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class FeeItems
		{
			/// <summary>
			/// Gets or sets the total count.
			/// </summary>
			/// <value>The total count.</value>
			public int TotalCount { get; set; }

			/// <summary>
			/// Gets or sets the page.
			/// </summary>
			/// <value>The page.</value>
			public int Page { get; set; }

			/// <summary>
			/// Gets or sets the size of the page.
			/// </summary>
			/// <value>The size of the page.</value>
			public int PageSize { get; set; }

			/// <summary>
			/// Gets or sets the list.
			/// </summary>
			/// <value>The list.</value>
			public MemberLedgerItem[] List { get; set; }
		}

		/// <summary>
		/// Member ledger item.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class MemberLedgerItem
		{
			/// <summary>
			/// Gets or sets the date.
			/// </summary>
			/// <value>The date.</value>
			public DateTime Date { get; set; }

			/// <summary>
			/// Gets or sets the description.
			/// </summary>
			/// <value>The description.</value>
			public string Description { get; set; }

			/// <summary>
			/// Gets or sets the credit.
			/// </summary>
			/// <value>The credit.</value>
			public decimal Credit { get; set; }

			/// <summary>
			/// Gets or sets the debit.
			/// </summary>
			/// <value>The debit.</value>
			public decimal Debit { get; set; }

			/// <summary>
			/// Gets or sets the balance.
			/// </summary>
			/// <value>The balance.</value>
			public decimal Balance { get; set; }

			/// <summary>
			/// Gets or sets the reference id.
			/// </summary>
			/// <value>The reference id.</value>
			public int ReferenceId { get; set; }

			/// <summary>
			/// Gets or sets the sku.
			/// </summary>
			/// <value>The sku.</value>
			public string Sku { get; set; }
		}

		/// <summary>
		/// Withdraw request.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class WithdrawRequest
		{
			/// <summary>
			/// Gets or sets the listing id.
			/// </summary>
			/// <value>The listing id.</value>
			public long ListingId { get; set; }

			/// <summary>
			/// Gets or sets the type.
			/// </summary>
			/// <value>The type.</value>
			public WithdrawRequestType Type { get; set; }

			/// <summary>
			/// Gets or sets the reason.
			/// </summary>
			/// <value>The reason.</value>
			public string Reason { get; set; }

			/// <summary>
			/// Gets or sets the sale price.
			/// </summary>
			/// <value>The sale price.</value>
			public decimal SalePrice { get; set; }
		}

		/// <summary>
		/// Sell similar request.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class SellSimilarListingRequest
		{
			/// <summary>
			/// Gets or sets the listing id.
			/// </summary>
			/// <value>The listing id.</value>
			public long ListingId { get; set; }
		}

		/// <summary>
		/// Listed item.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class ListedItemDetail : Item
		{
			/// <summary>
			/// Gets or sets the member.
			/// </summary>
			/// <value>The member.</value>
			public Member Member { get; set; }

			/// <summary>
			/// Gets or sets the body.
			/// </summary>
			/// <value>The body.</value>
			public string Body { get; set; }

			/// <summary>
			/// Gets or sets the bids.
			/// </summary>
			/// <value>The bids.</value>
			public BidCollection Bids { get; set; }

			/// <summary>
			/// Gets or sets the questions.
			/// </summary>
			/// <value>The questions.</value>
			public Questions Questions { get; set; }

			/// <summary>
			/// Gets or sets the photos.
			/// </summary>
			/// <value>The photos.</value>
			[XmlArrayItem("Photo", IsNullable = false)]
			public PhotosPhoto[] Photos { get; set; }

			/// <summary>
			/// Gets or sets the allows pickups.
			/// </summary>
			/// <value>The allows pickups.</value>
			public PickupOptions AllowsPickups { get; set; }

			/// <summary>
			/// Gets or sets the shipping options.
			/// </summary>
			/// <value>The shipping options.</value>
			public ShippingOption[] ShippingOptions { get; set; }

			/// <summary>
			/// Gets or sets the payment options.
			/// </summary>
			/// <value>The payment options.</value>
			public string PaymentOptions { get; set; }

			/// <summary>
			/// Gets or sets the geographic location.
			/// </summary>
			/// <value>The geographic location.</value>
			public GeographicLocation GeographicLocation { get; set; }

			/// <summary>
			/// Gets or sets the dealership.
			/// </summary>
			/// <value>The dealership.</value>
			public Dealership Dealership { get; set; }

			/// <summary>
			/// Gets or sets the agency.
			/// </summary>
			/// <value>The agency.</value>
			public Agency Agency { get; set; }

			/// <summary>
			/// Gets or sets the contact details.
			/// </summary>
			/// <value>The contact details.</value>
			public ContactDetails ContactDetails { get; set; }

			/// <summary>
			/// Gets or sets the price display.
			/// </summary>
			/// <value>The price display.</value>
			public string PriceDisplay { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is or near offer.
			/// </summary>
			/// <value><c>true</c> if this instance is or near offer; otherwise, <c>false</c>.</value>
			public bool IsOrNearOffer { get; set; }
		}

		/// <summary>
		/// Bid collection.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class BidCollection
		{
			/// <summary>
			/// Gets or sets the total count.
			/// </summary>
			/// <value>The total count.</value>
			public int TotalCount { get; set; }

			/// <summary>
			/// Gets or sets the page.
			/// </summary>
			/// <value>The page.</value>
			public int Page { get; set; }

			/// <summary>
			/// Gets or sets the size of the page.
			/// </summary>
			/// <value>The size of the page.</value>
			public int PageSize { get; set; }

			/// <summary>
			/// Gets or sets the list.
			/// </summary>
			/// <value>The list.</value>
			public Bid[] List { get; set; }
		}

		/// <summary>
		/// Bid.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Bid
		{
			/// <summary>
			/// Gets or sets the account.
			/// </summary>
			/// <value>The account.</value>
			public string Account { get; set; }

			/// <summary>
			/// Gets or sets the bid amount.
			/// </summary>
			/// <value>The bid amount.</value>
			public decimal BidAmount { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is by mobile.
			/// </summary>
			/// <value><c>true</c> if this instance is by mobile; otherwise, <c>false</c>.</value>
			public bool IsByMobile { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is by proxy.
			/// </summary>
			/// <value><c>true</c> if this instance is by proxy; otherwise, <c>false</c>.</value>
			public bool IsByProxy { get; set; }

			/// <summary>
			/// Gets or sets the bid date.
			/// </summary>
			/// <value>The bid date.</value>
			public DateTime BidDate { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is buy now.
			/// </summary>
			/// <value><c>true</c> if this instance is buy now; otherwise, <c>false</c>.</value>
			public bool IsBuyNow { get; set; }

			/// <summary>
			/// Gets or sets the bidder.
			/// </summary>
			/// <value>The bidder.</value>
			public Member Bidder { get; set; }
		}

		/// <summary>
		/// Questions.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Questions
		{
			/// <summary>
			/// Gets or sets the total count.
			/// </summary>
			/// <value>The total count.</value>
			public int TotalCount { get; set; }

			/// <summary>
			/// Gets or sets the page.
			/// </summary>
			/// <value>The page.</value>
			public int Page { get; set; }

			/// <summary>
			/// Gets or sets the size of the page.
			/// </summary>
			/// <value>The size of the page.</value>
			public int PageSize { get; set; }

			/// <summary>
			/// Gets or sets the list.
			/// </summary>
			/// <value>The list.</value>
			public Question[] List { get; set; }
		}

		/// <summary>
		/// Question.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Question
		{
			/// <summary>
			/// Gets or sets the listing id.
			/// </summary>
			/// <value>The listing id.</value>
			public long ListingId { get; set; }

			/// <summary>
			/// Gets or sets the listing question id.
			/// </summary>
			/// <value>The listing question id.</value>
			public int ListingQuestionId { get; set; }

			/// <summary>
			/// Gets or sets the comment.
			/// </summary>
			/// <value>The comment.</value>
			public string Comment { get; set; }

			/// <summary>
			/// Gets or sets the comment date.
			/// </summary>
			/// <value>The comment date.</value>
			public DateTime CommentDate { get; set; }

			/// <summary>
			/// Gets or sets the answer.
			/// </summary>
			/// <value>The answer.</value>
			public string Answer { get; set; }

			/// <summary>
			/// Gets or sets the answer date.
			/// </summary>
			/// <value>The answer date.</value>
			public DateTime AnswerDate { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is seller comment.
			/// </summary>
			/// <value><c>true</c> if this instance is seller comment; otherwise, <c>false</c>.</value>
			public bool IsSellerComment { get; set; }

			/// <summary>
			/// Gets or sets the asking member.
			/// </summary>
			/// <value>The asking member.</value>
			public Member AskingMember { get; set; }
		}

		/// <summary>
		/// Photos.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class PhotosPhoto
		{
			/// <summary>
			/// Gets or sets the photo id.
			/// </summary>
			/// <value>The photo id.</value>
			public int PhotoId { get; set; }

			/// <summary>
			/// Gets or sets the value.
			/// </summary>
			/// <value>The value.</value>
			public PhotoUrl Value { get; set; }
		}

		/// <summary>
		/// Photo URL.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class PhotoUrl
		{
			/// <summary>
			/// Gets or sets the thumbnail.
			/// </summary>
			/// <value>The thumbnail.</value>
			public string Thumbnail { get; set; }

			/// <summary>
			/// Gets or sets the list.
			/// </summary>
			/// <value>The list.</value>
			public string List { get; set; }

			/// <summary>
			/// Gets or sets the medium.
			/// </summary>
			/// <value>The medium.</value>
			public string Medium { get; set; }

			/// <summary>
			/// Gets or sets the gallery.
			/// </summary>
			/// <value>The gallery.</value>
			public string Gallery { get; set; }

			/// <summary>
			/// Gets or sets the large.
			/// </summary>
			/// <value>The large.</value>
			public string Large { get; set; }

			/// <summary>
			/// Gets or sets the size of the full.
			/// </summary>
			/// <value>The size of the full.</value>
			public string FullSize { get; set; }

			/// <summary>
			/// Gets or sets the photo id.
			/// </summary>
			/// <value>The photo id.</value>
			public int PhotoId { get; set; }
		}

		/// <summary>
		/// Geographic location.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class GeographicLocation
		{
			/// <summary>
			/// Gets or sets the latitude.
			/// </summary>
			/// <value>The latitude.</value>
			public double Latitude { get; set; }

			/// <summary>
			/// Gets or sets the longitude.
			/// </summary>
			/// <value>The longitude.</value>
			public double Longitude { get; set; }

			/// <summary>
			/// Gets or sets the northing.
			/// </summary>
			/// <value>The northing.</value>
			public int Northing { get; set; }

			/// <summary>
			/// Gets or sets the easting.
			/// </summary>
			/// <value>The easting.</value>
			public int Easting { get; set; }
		}

		/// <summary>
		/// Base for Company and Commercial Users.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Company
		{
			/// <summary>
			/// Gets or sets the id.
			/// </summary>
			/// <value>The id.</value>
			public int Id { get; set; }

			/// <summary>
			/// Gets or sets the name.
			/// </summary>
			/// <value>The name.</value>
			public string Name { get; set; }

			/// <summary>
			/// Gets or sets the address.
			/// </summary>
			/// <value>The address.</value>
			public string Address { get; set; }

			/// <summary>
			/// Gets or sets the suburb.
			/// </summary>
			/// <value>The suburb.</value>
			public string Suburb { get; set; }

			/// <summary>
			/// Gets or sets the city.
			/// </summary>
			/// <value>The city.</value>
			public string City { get; set; }

			/// <summary>
			/// Gets or sets the phone number.
			/// </summary>
			/// <value>The phone number.</value>
			public string PhoneNumber { get; set; }

			/// <summary>
			/// Gets or sets the fax number.
			/// </summary>
			/// <value>The fax number.</value>
			public string FaxNumber { get; set; }

			/// <summary>
			/// Gets or sets the email.
			/// </summary>
			/// <value>The email.</value>
			public string EMail { get; set; }

			/// <summary>
			/// Gets or sets the website.
			/// </summary>
			/// <value>The website.</value>
			public string Website { get; set; }

			/// <summary>
			/// Gets or sets the logo.
			/// </summary>
			/// <value>The logo.</value>
			public string Logo { get; set; }

			/// <summary>
			/// Gets or sets the type.
			/// </summary>
			/// <value>The type.</value>
			public int Type { get; set; }

			/// <summary>
			/// Gets or sets the type of the billing.
			/// </summary>
			/// <value>The type of the billing.</value>
			public int BillingType { get; set; }
		}

		/// <summary>
		/// A dealer.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Dealer
		{
			/// <summary>
			/// Gets or sets the full name.
			/// </summary>
			/// <value>The full name.</value>
			public string FullName { get; set; }

			/// <summary>
			/// Gets or sets the position.
			/// </summary>
			/// <value>The position.</value>
			public string Position { get; set; }

			/// <summary>
			/// Gets or sets the mobile phone number.
			/// </summary>
			/// <value>The mobile phone number.</value>
			public string MobilePhoneNumber { get; set; }

			/// <summary>
			/// Gets or sets the office phone number.
			/// </summary>
			/// <value>The office phone number.</value>
			public string OfficePhoneNumber { get; set; }

			/// <summary>
			/// Gets or sets the email.
			/// </summary>
			/// <value>The email.</value>
			public string EMail { get; set; }

			/// <summary>
			/// Gets or sets the fax number.
			/// </summary>
			/// <value>The fax number.</value>
			public string FaxNumber { get; set; }

			/// <summary>
			/// Gets or sets the home phone number.
			/// </summary>
			/// <value>The home phone number.</value>
			public string HomePhoneNumber { get; set; }
		}

		/// <summary>
		/// Dealership.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Dealership : Company
		{
			/// <summary>
			/// Gets or sets the dealers.
			/// </summary>
			/// <value>The dealers.</value>
			public Dealer[] Dealers { get; set; }
		}

		/// <summary>
		/// Agency.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Agency : Company
		{
			/// <summary>
			/// Gets or sets the agents.
			/// </summary>
			/// <value>The agents.</value>
			public Agent[] Agents { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is real estate agency.
			/// </summary>
			/// <value><c>true</c> if this instance is real estate agency; otherwise, <c>false</c>.</value>
			public bool IsRealEstateAgency { get; set; }

			/// <summary>
			/// Gets or sets a value indicating whether this instance is job agency.
			/// </summary>
			/// <value><c>true</c> if this instance is job agency; otherwise, <c>false</c>.</value>
			public bool IsJobAgency { get; set; }
		}

		/// <summary>
		/// Agent.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class Agent : Dealer
		{
			/// <summary>
			/// Gets or sets the first name.
			/// </summary>
			/// <value>The first name.</value>
			public string FirstName { get; set; }
		}

		/// <summary>
		/// Contact details.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public class ContactDetails
		{
			/// <summary>
			/// Gets or sets the phone number.
			/// </summary>
			/// <value>The phone number.</value>
			public string PhoneNumber { get; set; }

			/// <summary>
			/// Gets or sets the mobile phone number.
			/// </summary>
			/// <value>The mobile phone number.</value>
			public string MobilePhoneNumber { get; set; }

			/// <summary>
			/// Gets or sets the best contact time.
			/// </summary>
			/// <value>The best contact time.</value>
			public string BestContactTime { get; set; }
		}

		/// <summary>
		/// Durations.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public enum Duration
		{
			/// <summary>
			/// The end date.
			/// </summary>
			EndDate = 0,

			/// <summary>
			/// Two.
			/// </summary>
			Two = 2,

			/// <summary>
			/// Three.
			/// </summary>
			Three = 3,

			/// <summary>
			/// Four.
			/// </summary>
			Four = 4,

			/// <summary>
			/// Five.
			/// </summary>
			Five = 5,

			/// <summary>
			/// Six.
			/// </summary>
			Six = 6,

			/// <summary>
			/// Seven.
			/// </summary>
			Seven = 7,

			/// <summary>
			/// Ten.
			/// </summary>
			Ten = 10,

			/// <summary>
			/// Fourteen.
			/// </summary>
			Fourteen = 14,

			/// <summary>
			/// TwentyOne.
			/// </summary>
			TwentyOne = 21,

			/// <summary>
			/// TwentyEight.
			/// </summary>
			TwentyEight = 28,

			/// <summary>
			/// Thirty.
			/// </summary>
			Thirty = 30,

			/// <summary>
			/// FortyTwo.
			/// </summary>
			FortyTwo = 42,

			/// <summary>
			/// FiftySix.
			/// </summary>
			FiftySix = 56,

			/// <summary>
			/// Ninety.
			/// </summary>
			Ninety = 90,

			/// <summary>
			/// Until withdrawn.
			/// </summary>
			UntilWithdrawn = -1,
		}

		/// <summary>
		/// Payment methods.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public enum PaymentMethod
		{
			/// <summary>
			/// None.
			/// </summary>
			None = 0,

			/// <summary>
			/// Bank deposit.
			/// </summary>
			BankDeposit = 1,

			/// <summary>
			/// Credit card.
			/// </summary>
			CreditCard = 2,

			/// <summary>
			/// Cash.
			/// </summary>
			Cash = 4,

			/// <summary>
			/// Safe trader.
			/// </summary>
			SafeTrader = 8,

			/// <summary>
			/// Other.
			/// </summary>
			Other = 16,

			/// <summary>
			/// Ping.
			/// </summary>
			Ping = 32,

			/// <summary>
			/// Afterpay.
			/// </summary>
			Afterpay = 64
		}

		/// <summary>
		/// Pickup options.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public enum Pickup
		{
			/// <summary>
			/// Don't allow pickup.
			/// </summary>
			None = 0,

			/// <summary>
			/// allow pickup.
			/// </summary>
			Allow = 1,

			/// <summary>
			/// demand pickup.
			/// </summary>
			Demand = 2,

			/// <summary>
			/// forbid.
			/// </summary>
			Forbid = 3
		}

		/// <summary>
		/// PickupOptions.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public enum PickupOptions
		{
			/// <summary>
			/// None.
			/// </summary>
			None = Pickup.None,

			/// <summary>
			/// Allow.
			/// </summary>
			Allow = Pickup.Allow,

			/// <summary>
			/// Demand.
			/// </summary>
			Demand = Pickup.Demand,

			/// <summary>
			/// Forbid.
			/// </summary>
			Forbid = Pickup.Forbid
		}

		/// <summary>
		/// Reserve state.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public enum ReserveState
		{
			/// <summary>
			/// None.
			/// </summary>
			None,

			/// <summary>
			/// Is met.
			/// </summary>
			Met,

			/// <summary>
			/// Is not met.
			/// </summary>
			NotMet,

			/// <summary>
			/// Is not applicable.
			/// </summary>
			NotApplicable
		}

		/// <summary>
		/// Shipping types.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public enum ShippingType
		{
			/// <summary>
			/// None.
			/// </summary>
			None = 0,

			/// <summary>
			/// Unknown.
			/// </summary>
			Unknown = 0, // for legacy support

			/// <summary>
			/// Undecided.
			/// </summary>
			Undecided = 1,

			/// <summary>
			/// Pickup.
			/// </summary>
			Pickup = 2,

			/// <summary>
			/// Free.
			/// </summary>
			Free = 3,

			/// <summary>
			/// Custom.
			/// </summary>
			Custom = 4
		}

		/// <summary>
		/// Status values.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public enum Status
		{
			/// <summary>
			/// Failure.
			/// </summary>
			Failure = 0,

			/// <summary>
			/// Success.
			/// </summary>
			Success = 1,

			/// <summary>
			/// Not member photo.
			/// </summary>
			NotMemberPhoto = 2,

			/// <summary>
			/// Not member auction.
			/// </summary>
			NotMemberAuction = 3,

			/// <summary>
			/// Not found.
			/// </summary>
			NotFound = 4
		}

		/// <summary>
		/// Withdraw request types.
		/// </summary>
		[XmlRoot(Namespace = "http://api.pribelia.co.nz/v1", IsNullable = true)]
		public enum WithdrawRequestType
		{
			/// <summary>
			/// Sold item.
			/// </summary>
			ListingWasSold = 1,

			/// <summary>
			/// Hidden item.
			/// </summary>
			ListingWasNotSold = 2
		}
	}
}
