using System;
using System.Linq;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.BusinessRules;

using DeviceId;
using DeviceId.Encoders;
using DeviceId.Formatters;
using System.Xml.Serialization;
using System.Net.Http;
using GarveRo.Core.Common.Constants;
using LAA = Welvorio.Package.Core.BusinessRules.Extensions.ListingAgent;

namespace Welvorio.Package.Core.BusinessRules
{
	/// <summary>
	/// Summary description for Vehicle.
	/// </summary>
	public partial class BRVehicle : BRBase
	{
		#region Methods

		#region Manu / Model / Variant - Parsing / Caption

		public void ParseManuModelVariant(string manuModelVariantString, out string manu, out string model, out string variant)
		{
			// Parsing is handed to a listing agent built for the current user session. The other
			// two constructor arguments are passed as null.
			LAA.ListingAgentAutoBase laa = new LAA.ListingAgentAutoBase(this.CurrentUserSession, null, null);
			laa.ParseManuModelVariant(manuModelVariantString, out manu, out model, out variant);

			return;
		}

		public void ParseModelVariant(string manu, string modelVariantString, out string model, out string variant)
		{
			// The manufacturer is already known here, so only the rest of the string is split into
			// model and variant.
			LAA.ListingAgentAutoBase laa = new LAA.ListingAgentAutoBase(this.CurrentUserSession, null, null);
			laa.ParseModelVariant(manu, modelVariantString, out model, out variant);

			return;
		}

		/// <summary>
		/// Get the manu model variant caption for a vehicle object.
		/// </summary>
		/// <param name="vehicle">The vehicle object.</param>
		/// <param name="manuResult">The manufacturer text result.</param>
		/// <param name="modelResult">The model text result.</param>
		/// <param name="variantResult">The variant text result.</param>
		public void GetManuModelVariantCaption(Package.Core.DataObjects.DOVehicle vehicle, out string manuResult, out string modelResult, out string variantResult)
		{
			string manu = string.Empty;
			string model = string.Empty;
			string variant = string.Empty;

			// Check if we need to poulate the manu model variant text.
			if ((vehicle.ManuId != Guid.Empty && vehicle.VehicleManufacturer == null)
				|| (vehicle.ModelId != Guid.Empty && vehicle.VehicleModel == null)
				|| (vehicle.VariantId != Guid.Empty && vehicle.VehicleVariant == null))
			{
				this.PopulateVehicle(vehicle);
			}

			// Get the manu model variant caption.
			this.GetManuModelVariantCaption(vehicle.VehicleManufacturer, vehicle.VehicleModel, vehicle.VehicleVariant, out manu, out model, out variant);

			manuResult = manu;
			modelResult = model;
			variantResult = variant;

			return;
		}

		/// <summary>
		/// Get the manu model variant caption for the 3 data objects.
		/// </summary>
		/// <param name="manu">The manufacturer lookup external.</param>
		/// <param name="model">The model lookup external.</param>
		/// <param name="variant">The variant lookup external.</param>
		/// <param name="manuResult">The manufacturer text result.</param>
		/// <param name="modelResult">The model text result.</param>
		/// <param name="variantResult">The variant text result.</param>
		public void GetManuModelVariantCaption(Package.Core.DataObjects.DOLookupExternal manu, Package.Core.DataObjects.DOLookupExternal model, Package.Core.DataObjects.DOLookupExternal variant, out string manuResult, out string modelResult, out string variantResult)
		{
			// Any lookup that is null comes back as an empty string rather than null, so callers
			// can join the three texts without null checks.
			string manuText = string.Empty;
			string modelText = string.Empty;
			string variantText = string.Empty;

			// Check we have a manu.
			if (manu != null)
			{
				// Set default values from external lookup.
				manuText = manu.Caption;

				// Try to get the manufacturer from the internal lookup.
				int memberId = 0;
				// An external code that parses as an integer is treated as an internal
				// manufacturer member id. A matching internal lookup then replaces the external
				// caption. A non-numeric code, or a number with no internal match, keeps the
				// external caption.
				if (int.TryParse(manu.Code, out memberId))
				{
					var manuInt = this.BREnvironment.SelectLookupInternal(Package.Core.DataObjects.LookupInternalCollection.Manufacturer, memberId);
					if (manuInt != null)
					{
						manuText = manuInt.Caption;
					}
				}
			}

			// Check we have a model.
			if (model != null)
			{
				modelText = model.Caption;
			}

			if (variant != null)
			{
				variantText = variant.Caption;
			}

			manuResult = manuText;
			modelResult = modelText;
			variantResult = variantText;

			return;
		}

		#endregion Manu / Model / Variant - Parsing / Caption

		#region Vehicle Parameter Member Parsing

		/// <summary>
		/// Get the VehicleBodyStyle member from a vehicle data object.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <returns>The VehicleBodyStyle member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleBodyStyle GetVehicleBodyStyleEnum(Package.Core.DataObjects.DOVehicle vehicle)
		{
			Package.Core.DataObjects.VehicleBodyStyle result = Package.Core.DataObjects.VehicleBodyStyle.None;

			if (vehicle != null)
			{
				// Only the body style lookup is checked here. If it is already loaded, no populate
				// happens, even when other lookups on the vehicle are missing.
				if (vehicle.BodyStyle == null)
				{
					// Load the vehicle data as it's missing.
					this.PopulateVehicle(vehicle);
				}

				result = this.GetVehicleBodyStyleEnum(vehicle.BodyStyle);
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleBodyStyle member from an external lookup data object.
		/// </summary>
		/// <param name="bodyStyle">The external lookup data object.</param>
		/// <returns>The VehicleBodyStyle member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleBodyStyle GetVehicleBodyStyleEnum(Package.Core.DataObjects.DOLookupExternal bodyStyle)
		{
			Package.Core.DataObjects.VehicleBodyStyle result = Package.Core.DataObjects.VehicleBodyStyle.None;

			if (bodyStyle != null)
			{
				// A numeric code is cast directly to the enum. The cast is not checked against the
				// defined members, so any integer goes through as it is.
				if (bodyStyle.Code.Length > 0)
				{
					int memberId = 0;
					if (int.TryParse(bodyStyle.Code, out memberId))
					{
						result = (Package.Core.DataObjects.VehicleBodyStyle)memberId;
					}
				}

				// The name is used as a fallback only when the code is empty, non-numeric, or
				// parses to the value of None. For example, a code of "0" falls back to matching
				// on the name, assuming None has the value zero.
				if (result == Package.Core.DataObjects.VehicleBodyStyle.None && bodyStyle.Name.Length > 0)
				{
					result = this.GetVehicleBodyStyleEnum(bodyStyle.Name);
				}
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleBodyStyle member from the name of an internal
		/// lookup data object.
		/// </summary>
		/// <param name="bodyStyleName">The name of the internal lookup data object.</param>
		/// <returns>The VehicleBodyStyle member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleBodyStyle GetVehicleBodyStyleEnum(string bodyStyleName)
		{
			Package.Core.DataObjects.VehicleBodyStyle result = Package.Core.DataObjects.VehicleBodyStyle.None;

			// The name is first matched exactly, ignoring case, against the internal body style
			// lookups. Only when nothing matches do the substring tests below apply.
			GarveRo.Core.DataObjects.DOBaseCollection col = this.BREnvironment.SelectLookupInternalCollection(Package.Core.DataObjects.LookupInternalCollection.VehicleBodyStyle, Guid.Empty, false);
			// GetFirstItem returns the first lookup whose name matches, ignoring case. With
			// duplicate names, the earlier entry in the collection wins.
			Package.Core.DataObjects.DOLookupInternal write = col.GetFirstItem<Package.Core.DataObjects.DOLookupInternal>(delegate (Package.Core.DataObjects.DOLookupInternal lookup) { return lookup.Name.Equals(bodyStyleName, StringComparison.InvariantCultureIgnoreCase); });
			if (write != null)
			{
				result = (Package.Core.DataObjects.VehicleBodyStyle)write.Member;
			}
			else if (bodyStyleName.IndexOf("Estate", StringComparison.InvariantCultureIgnoreCase) >= 0
				|| bodyStyleName.IndexOf("Wagon", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				result = Package.Core.DataObjects.VehicleBodyStyle.Station_Wagon;
			}
			else if (bodyStyleName.IndexOf("Hatchback", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				result = Package.Core.DataObjects.VehicleBodyStyle.Hatchback;
			}
			else if (bodyStyleName.IndexOf("Coupe", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				result = Package.Core.DataObjects.VehicleBodyStyle.Coupe;
			}
			else if (bodyStyleName.IndexOf("4x4", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				result = Package.Core.DataObjects.VehicleBodyStyle.Four_Wheel_Drive;
			}
			else if (bodyStyleName.IndexOf("Suv", StringComparison.InvariantCultureIgnoreCase) >= 0
				|| bodyStyleName.IndexOf("Sport Utility", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				result = Package.Core.DataObjects.VehicleBodyStyle.Sports_Utility;
			}

			// A name that matches no lookup and no keyword stays None.
			return result;
		}

		/// <summary>
		/// Get the VehicleEngineType member from a vehicle data object.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <returns>The VehicleEngineType member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleEngineType GetVehicleEngineTypeEnum(Package.Core.DataObjects.DOVehicle vehicle)
		{
			Package.Core.DataObjects.VehicleEngineType result = Package.Core.DataObjects.VehicleEngineType.None;

			if (vehicle != null)
			{
				// Engine type is read from EngineType1. The populate runs only when that field is
				// null.
				if (vehicle.EngineType1 == null)
				{
					// Load the vehicle data as it's missing.
					this.PopulateVehicle(vehicle);
				}

				result = this.GetVehicleEngineTypeEnum(vehicle.EngineType1);
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleEngineType member from an external lookup data object.
		/// </summary>
		/// <param name="engineType">The external lookup data object.</param>
		/// <returns>The VehicleEngineType member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleEngineType GetVehicleEngineTypeEnum(Package.Core.DataObjects.DOLookupExternal engineType)
		{
			Package.Core.DataObjects.VehicleEngineType result = Package.Core.DataObjects.VehicleEngineType.None;

			if (engineType != null)
			{
				if (engineType.Code.Length > 0)
				{
					int memberId = 0;
					if (int.TryParse(engineType.Code, out memberId))
					{
						result = (Package.Core.DataObjects.VehicleEngineType)memberId;
					}
				}

				if (result == Package.Core.DataObjects.VehicleEngineType.None && engineType.Name.Length > 0)
				{
					result = this.GetVehicleEngineTypeEnum(engineType.Name);
				}
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleEngineType member from the name of an internal
		/// lookup data object.
		/// </summary>
		/// <param name="engineTypeName">The name of the internal lookup data object.</param>
		/// <returns>The VehicleEngineType member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleEngineType GetVehicleEngineTypeEnum(string engineTypeName)
		{
			Package.Core.DataObjects.VehicleEngineType result = Package.Core.DataObjects.VehicleEngineType.None;

			// Engine types have no keyword fallback. Only an exact, case-insensitive name match
			// against the internal lookups gives a value other than None.
			GarveRo.Core.DataObjects.DOBaseCollection col = this.BREnvironment.SelectLookupInternalCollection(Package.Core.DataObjects.LookupInternalCollection.VehicleEngineType, Guid.Empty, false);
			Package.Core.DataObjects.DOLookupInternal write = col.GetFirstItem<Package.Core.DataObjects.DOLookupInternal>(delegate (Package.Core.DataObjects.DOLookupInternal lookup) { return lookup.Name.Equals(engineTypeName, StringComparison.InvariantCultureIgnoreCase); });
			if (write != null)
			{
				result = (Package.Core.DataObjects.VehicleEngineType)write.Member;
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleFuelType member from a vehicle data object.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <returns>The VehicleFuelType member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleFuelType GetVehicleFuelTypeEnum(Package.Core.DataObjects.DOVehicle vehicle)
		{
			Package.Core.DataObjects.VehicleFuelType result = Package.Core.DataObjects.VehicleFuelType.None;

			if (vehicle != null)
			{
				// Fuel type is read from FuelType1. The populate runs only when that field is
				// null.
				if (vehicle.FuelType1 == null)
				{
					// Load the vehicle data as it's missing.
					this.PopulateVehicle(vehicle);
				}

				result = this.GetVehicleFuelTypeEnum(vehicle.FuelType1);
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleFuelType member from an external lookup data object.
		/// </summary>
		/// <param name="fuelType">The external lookup data object.</param>
		/// <returns>The VehicleFuelType member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleFuelType GetVehicleFuelTypeEnum(Package.Core.DataObjects.DOLookupExternal fuelType)
		{
			Package.Core.DataObjects.VehicleFuelType result = Package.Core.DataObjects.VehicleFuelType.None;

			if (fuelType != null)
			{
				if (fuelType.Code.Length > 0)
				{
					int memberId = 0;
					if (int.TryParse(fuelType.Code, out memberId))
					{
						result = (Package.Core.DataObjects.VehicleFuelType)memberId;
					}
				}

				if (result == Package.Core.DataObjects.VehicleFuelType.None && fuelType.Name.Length > 0)
				{
					result = this.GetVehicleFuelTypeEnum(fuelType.Name);
				}
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleFuelType member from the name of an internal
		/// lookup data object.
		/// </summary>
		/// <param name="fuelTypeName">The name of the internal lookup data object.</param>
		/// <returns>The VehicleFuelType member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleFuelType GetVehicleFuelTypeEnum(string fuelTypeName)
		{
			Package.Core.DataObjects.VehicleFuelType result = Package.Core.DataObjects.VehicleFuelType.None;

			GarveRo.Core.DataObjects.DOBaseCollection col = this.BREnvironment.SelectLookupInternalCollection(Package.Core.DataObjects.LookupInternalCollection.VehicleFuelType, Guid.Empty, false);
			Package.Core.DataObjects.DOLookupInternal write = col.GetFirstItem<Package.Core.DataObjects.DOLookupInternal>(delegate (Package.Core.DataObjects.DOLookupInternal lookup) { return lookup.Name.Equals(fuelTypeName, StringComparison.InvariantCultureIgnoreCase); });
			if (write != null)
			{
				result = (Package.Core.DataObjects.VehicleFuelType)write.Member;
			}
			else if (fuelTypeName.IndexOf("Diesel", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				result = Package.Core.DataObjects.VehicleFuelType.Diesel;
			}
			else if (fuelTypeName.IndexOf("Unleaded", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				result = Package.Core.DataObjects.VehicleFuelType.Unleaded;
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleTransmissionType member from a vehicle data object.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <returns>The VehicleTransmissionType member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleTransmissionType GetVehicleTransmissionTypeEnum(Package.Core.DataObjects.DOVehicle vehicle)
		{
			Package.Core.DataObjects.VehicleTransmissionType result = Package.Core.DataObjects.VehicleTransmissionType.None;

			if (vehicle != null)
			{
				if (vehicle.Transmission == null)
				{
					// Load the vehicle data as it's missing.
					this.PopulateVehicle(vehicle);
				}

				result = this.GetVehicleTransmissionTypeEnum(vehicle.Transmission);
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleTransmissionType member from an external lookup data object.
		/// </summary>
		/// <param name="transmissionType">The external lookup data object.</param>
		/// <returns>The VehicleTransmissionType member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleTransmissionType GetVehicleTransmissionTypeEnum(Package.Core.DataObjects.DOLookupExternal transmissionType)
		{
			Package.Core.DataObjects.VehicleTransmissionType result = Package.Core.DataObjects.VehicleTransmissionType.None;

			if (transmissionType != null)
			{
				if (transmissionType.Code.Length > 0)
				{
					int memberId = 0;
					if (int.TryParse(transmissionType.Code, out memberId))
					{
						result = (Package.Core.DataObjects.VehicleTransmissionType)memberId;
					}
				}

				if (result == Package.Core.DataObjects.VehicleTransmissionType.None && transmissionType.Name.Length > 0)
				{
					result = this.GetVehicleTransmissionTypeEnum(transmissionType.Name);
				}
			}

			return result;
		}

		/// <summary>
		/// Get the VehicleTransmissionType member from the name of an internal
		/// lookup data object.
		/// </summary>
		/// <param name="transmissionTypeName">The name of the internal lookup data object.</param>
		/// <returns>The VehicleTransmissionType member for the vehicle data object.</returns>
		public Package.Core.DataObjects.VehicleTransmissionType GetVehicleTransmissionTypeEnum(string transmissionTypeName)
		{
			Package.Core.DataObjects.VehicleTransmissionType result = Package.Core.DataObjects.VehicleTransmissionType.None;

			GarveRo.Core.DataObjects.DOBaseCollection col = this.BREnvironment.SelectLookupInternalCollection(Package.Core.DataObjects.LookupInternalCollection.VehicleTransmission, Guid.Empty, false);
			Package.Core.DataObjects.DOLookupInternal write = col.GetFirstItem<Package.Core.DataObjects.DOLookupInternal>(delegate (Package.Core.DataObjects.DOLookupInternal lookup) { return lookup.Name.Equals(transmissionTypeName, StringComparison.InvariantCultureIgnoreCase); });
			if (write != null)
			{
				result = (Package.Core.DataObjects.VehicleTransmissionType)write.Member;
			}
			else if (transmissionTypeName.StartsWith("Auto", StringComparison.InvariantCultureIgnoreCase))
			{
				result = Package.Core.DataObjects.VehicleTransmissionType.Automatic;
			}
			else if (transmissionTypeName.StartsWith("Man", StringComparison.InvariantCultureIgnoreCase))
			{
				result = Package.Core.DataObjects.VehicleTransmissionType.Manual;
			}
			else if (transmissionTypeName.StartsWith("Spo", StringComparison.InvariantCultureIgnoreCase))
			{
				result = Package.Core.DataObjects.VehicleTransmissionType.Sports_Automatic;
			}

			return result;
		}

		#endregion Vehicle Parameter Member Parsing

		#region Vehicle Advert

		/// <summary>
		/// Select the vehicle advert container for the vehicle.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <param name="create">Should the vehicle advert's for the current user's company be created?</param>
		/// <returns>The vehicle advert container data object.</returns>
		public DataObjects.DOVehicleAdvertContainer SelectVehicleAdvertContainer(DataObjects.DOVehicle vehicle, bool create)
		{
			// Create the return DataObject.
			DataObjects.DOVehicleAdvertContainer vehicleAdvertContainer = new DataObjects.DOVehicleAdvertContainer();

			// Load the vehicle into the container.
			vehicleAdvertContainer.Vehicle = vehicle;

			// Load all the exiting Adverts for the vehicle.
			vehicleAdvertContainer.VehicleAdverts = this.DAVehicle.SelectWhere(typeof(DataObjects.DOVehicleAdvert), DataObjects.DOVehicleAdvert.FilterVehicle, vehicle.Id);

			// Check we need to create any vehicle adverts?
			if (create == true)
			{
				// Runs before the advert loop below, so any adverts it adds also get the vehicle
				// reference and this month's stats.
				this.AddMissingVehicleAdverts(vehicleAdvertContainer);
			}

			// Check we have any vehicle adverts.
			if (vehicleAdvertContainer.VehicleAdverts.Count > 0)
			{
				// Set the vehicle on each vehicle advert.
				foreach (DataObjects.DOVehicleAdvert vehicleAdvert in vehicleAdvertContainer.VehicleAdverts)
				{
					// Each advert is linked to the same vehicle instance the caller passed in,
					// instead of one loaded separately.
					vehicleAdvert.Vehicle = vehicle;
				}

				// Populate the current performance stats for the vehicle adverts.
				DateTime currentDateTime = this.DAVehicle.CurrentDateTime;
				// The stats window covers the whole current calendar month, from the 1st to the
				// last day. DaysInMonth handles short months and leap years: in February 2024 the
				// window ends on the 29th, and in April it ends on the 30th. Both ends fall at
				// midnight, so the last day counts from its start only.
				DateTime fromDateTime = new DateTime(currentDateTime.Year, currentDateTime.Month, 1);
				DateTime toDateTime = new DateTime(currentDateTime.Year, currentDateTime.Month, DateTime.DaysInMonth(currentDateTime.Year, currentDateTime.Month));
				this.BRAdvertising.PopulateVehicleAdverts(vehicleAdvertContainer.VehicleAdverts, DataObjects.VehicleAdvertData.CurrentStats, fromDateTime, toDateTime);
			}

			return vehicleAdvertContainer;
		}

		/// <summary>
		/// Create the vehicle adverts for the vehicle.
		/// </summary>
		/// <param name="vehicle">The vehicle to create the adverts for.</param>
		/// <param name="channelType">The channel type of the advert to create?</param>
		/// <returns>The created vehicle advert data object.</returns>
		private DataObjects.DOVehicleAdvert CreateVehicleAdvert(DataObjects.DOVehicle vehicle, DataObjects.AdvertChannelType channelType)
		{
			// The dealership is found through the vehicle's company. Every channel depends on it,
			// so a vehicle without one fails before any advert is built.
			DataObjects.DOContactExtDealership dealerShip = (DataObjects.DOContactExtDealership)this.DAVehicle.SelectWhereSingleObject(typeof(DataObjects.DOContactExtDealership), DataObjects.DOContactExtDealership.FilterId, vehicle.CompanyId);
			if (dealerShip == null)
			{
				// The vehicle caption is included in the message to identify which vehicle failed.
				throw new ValidationException(string.Format("The vehicle '{0}' is not attached to a valid dealership!", vehicle.Caption));
			}

			// Each supported channel gets its own builder. Any other channel type ends with a
			// ValidationException, so adding a channel means adding a branch here.
			if (channelType == DataObjects.AdvertChannelType.Autotrader)
			{
				return this.CreateAutotraderVehicleAdvert(vehicle, dealerShip);
			}
			else if (channelType == DataObjects.AdvertChannelType.Google)
			{
				return this.CreateGoogleVehicleAdvert(vehicle, dealerShip);
			}
			else if (channelType == DataObjects.AdvertChannelType.Facebook)
			{
				return this.CreateFacebookVehicleAdvert(vehicle, dealerShip);
			}
			else if (channelType == DataObjects.AdvertChannelType.Motortrader)
			{
				return this.CreateMotortraderAdvert(vehicle, dealerShip);
			}
			else if (channelType == DataObjects.AdvertChannelType.Pribelia)
			{
				return this.CreatePribeLiaAdvert(vehicle, dealerShip);
			}

			throw new ValidationException(string.Format("Not managed for advert channel type '{0}'!", vehicle.Caption));
		}

		/// <summary>
		/// Create the autotrader vehicle advert for the vehicle and dealership.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <param name="dealership">The dealership data object.</param>
		/// <returns>The autotrader vehicle advert data object.</returns>
		private DataObjects.DOVehicleAdvert CreateAutotraderVehicleAdvert(DataObjects.DOVehicle vehicle, DataObjects.DOContactExtDealership dealership)
		{
			// Autotrader adverts copy the dealership's demographic targeting: location, age group,
			// gender and interests, each with its mode. Requested status, budget and cost per
			// click are not set here.
			DataObjects.DOVehicleAdvert vehicleAdvert = new DataObjects.DOVehicleAdvert();
			vehicleAdvert.VehicleId = vehicle.VehicleId;
			vehicleAdvert.AdvertChannelType = DataObjects.AdvertChannelType.Autotrader;
			vehicleAdvert.DemographicCsvLocation = dealership.AdDemoCsvLocation;
			vehicleAdvert.DemographicLocationMode = dealership.AdDemoLocationMode;
			vehicleAdvert.DemographicAgeGroup = dealership.AdDemoAgeGroup;
			vehicleAdvert.DemographicAgeGroupMode = dealership.AdDemoAgeGroupMode;
			vehicleAdvert.DemographicGender = dealership.AdDemoGender;
			vehicleAdvert.DemographicGenderMode = dealership.AdDemoGenderMode;
			vehicleAdvert.DemographicCsvInterests = dealership.AdDemoCsvInterests;
			vehicleAdvert.DemographicInterestsMode = dealership.AdDemoInterestsMode;

			return vehicleAdvert;
		}

		/// <summary>
		/// Create the google vehicle advert for the vehicle and dealership.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <param name="dealership">The dealership data object.</param>
		/// <returns>The google vehicle advert data object.</returns>
		private DataObjects.DOVehicleAdvert CreateGoogleVehicleAdvert(DataObjects.DOVehicle vehicle, DataObjects.DOContactExtDealership dealership)
		{
			DataObjects.DOVehicleAdvert vehicleAdvert = new DataObjects.DOVehicleAdvert();
			vehicleAdvert.VehicleId = vehicle.VehicleId;
			vehicleAdvert.AdvertChannelType = DataObjects.AdvertChannelType.Google;
			// The dealership's Google settings set the requested status. The advert is new, so its
			// CurrentStatus is whatever a new DOVehicleAdvert starts with.
			vehicleAdvert.RequestedStatus = CalculateAdvertRequestedStatus(vehicle, dealership.GoogAdvertPublishVehicleMode, dealership.GoogAdvertAgedStockType, dealership.GoogUserRequestStatus, vehicleAdvert, this.BREnvironment.GetCurrentDateTime(), true);
			vehicleAdvert.MonthlyBudget = dealership.GoogMonthBudget;
			vehicleAdvert.CostPerClickAmount = dealership.GoogCPCAmount;

			return vehicleAdvert;
		}

		/// <summary>
		/// Works out the requested action for a new or existing advert. It starts from the
		/// dealership's stored request status and changes it only when the channel is set to
		/// publish through the Welvorio system. A vehicle with no ageing date, or one younger than
		/// the aged stock threshold, gets None; older stock keeps the existing status. When
		/// calculateForMissing is true and the advert is Published, Undeliverable or
		/// DeliveryFailed, the result is Deliver instead.
		/// </summary>
		private static DataObjects.AdvertActionType CalculateAdvertRequestedStatus(DataObjects.DOVehicle vehicle, DataObjects.AdvertPublishVehicleMode advertPublishVehicleMode, DataObjects.AdvertAgedStockType agedStockType, DataObjects.AdvertActionType existingRequestedStatus, DataObjects.DOVehicleAdvert vehicleAdvert, DateTime currentDateTime, bool calculateForMissing)
		{
			// Default to the existing value.
			DataObjects.AdvertActionType requestedStatus = existingRequestedStatus;

			// Check if the advert is configured to be published on welvorio.
			if (advertPublishVehicleMode == DataObjects.AdvertPublishVehicleMode.WelvorioSystem)
			{
				// Check if the vehicle has no 'ageing date' or is younger than the aged stock type parameter.
				if (vehicle.VehicleAgeingDate <= GeneralConstants.MinimumDate || currentDateTime.Subtract(vehicle.VehicleAgeingDate).Days < (int)agedStockType)
				{
					// Check the current status of the advert when calculating for a missing advert.
					if (calculateForMissing)
					{
						// These three statuses return Deliver straight away, so the None
						// assignment below is skipped for them. This check only runs for vehicles
						// that passed the age test above.
						if (vehicleAdvert.CurrentStatus == DataObjects.AdvertStatus.Published
							|| vehicleAdvert.CurrentStatus == DataObjects.AdvertStatus.Undeliverable
							|| vehicleAdvert.CurrentStatus == DataObjects.AdvertStatus.DeliveryFailed)
						{
							requestedStatus = DataObjects.AdvertActionType.Deliver;
							return requestedStatus;
						}
					}

					requestedStatus = DataObjects.AdvertActionType.None;
				}
			}

			return requestedStatus;
		}

		/// <summary>
		/// Create the facebook vehicle advert for the vehicle and dealership.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <param name="dealership">The dealership data object.</param>
		/// <returns>The facebook vehicle advert data object.</returns>
		private DataObjects.DOVehicleAdvert CreateFacebookVehicleAdvert(DataObjects.DOVehicle vehicle, DataObjects.DOContactExtDealership dealership)
		{
			DataObjects.DOVehicleAdvert vehicleAdvert = new DataObjects.DOVehicleAdvert();
			vehicleAdvert.VehicleId = vehicle.VehicleId;
			vehicleAdvert.AdvertChannelType = DataObjects.AdvertChannelType.Facebook;
			// Same calculation as the Google advert, using the dealership's Facebook publish mode,
			// aged stock threshold and request status.
			vehicleAdvert.RequestedStatus = CalculateAdvertRequestedStatus(vehicle, dealership.FBAdvertPublishVehicleMode, dealership.FBAdvertAgedStockType, dealership.FBUserRequestStatus, vehicleAdvert, this.BREnvironment.GetCurrentDateTime(), true);
			vehicleAdvert.MonthlyBudget = dealership.FBMonthBudget;
			vehicleAdvert.CostPerClickAmount = dealership.FBCPCAmount;

			return vehicleAdvert;
		}

		/// <summary>
		/// Create the motortrader vehicle advert for the vehicle and dealership.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <param name="dealership">The dealership data object.</param>
		/// <returns>The motortrader vehicle advert data object.</returns>
		private DataObjects.DOVehicleAdvert CreateMotortraderAdvert(DataObjects.DOVehicle vehicle, DataObjects.DOContactExtDealership dealership)
		{
			DataObjects.DOVehicleAdvert vehicleAdvert = new DataObjects.DOVehicleAdvert();
			vehicleAdvert.VehicleId = vehicle.VehicleId;
			vehicleAdvert.AdvertChannelType = DataObjects.AdvertChannelType.Motortrader;
			// Motortrader adverts start as Published with no requested action. They do not use the
			// dealership's channel settings.
			vehicleAdvert.RequestedStatus = DataObjects.AdvertActionType.None;
			vehicleAdvert.CurrentStatus = DataObjects.AdvertStatus.Published;
			// A budget and cost per click of -1 are set the same way for Pribelia adverts below,
			// separate from the dealership-driven amounts used for Google and Facebook.
			vehicleAdvert.MonthlyBudget = -1;
			vehicleAdvert.CostPerClickAmount = -1;

			return vehicleAdvert;
		}

		/// <summary>
		/// Create the pribelia vehicle advert for the vehicle and dealership.
		/// </summary>
		/// <param name="vehicle">The vehicle data object.</param>
		/// <param name="dealership">The dealership data object.</param>
		/// <returns>The pribelia vehicle advert data object.</returns>
		private DataObjects.DOVehicleAdvert CreatePribeLiaAdvert(DataObjects.DOVehicle vehicle, DataObjects.DOContactExtDealership dealership)
		{
			DataObjects.DOVehicleAdvert vehicleAdvert = new DataObjects.DOVehicleAdvert();
			vehicleAdvert.VehicleId = vehicle.VehicleId;
			vehicleAdvert.AdvertChannelType = DataObjects.AdvertChannelType.Pribelia;
			// Built exactly like the Motortrader advert, differing only in channel type.
			vehicleAdvert.RequestedStatus = DataObjects.AdvertActionType.None;
			vehicleAdvert.CurrentStatus = DataObjects.AdvertStatus.Published;
			vehicleAdvert.MonthlyBudget = -1;
			vehicleAdvert.CostPerClickAmount = -1;

			return vehicleAdvert;
		}

		/// <summary>
		/// Selects all the advert locations.
		/// </summary>
		/// <returns>The collection of locations.</returns>
		public GarveRo.Core.DataObjects.DOBaseCollection SelectVehicleAdvertLocations()
		{
			// A fixed list in alphabetical order by name. A new instance is built on each call, so
			// callers can change it without affecting later calls. The Member values are stored
			// with each name and are not worked out here.
			GarveRo.Core.DataObjects.DOBaseCollection locations = new GarveRo.Core.DataObjects.DOBaseCollection();

			locations.Add(new DataObjects.DOLookupInternal() { Name = "Aberdeenshire", Member = 21308, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Armagh", Member = 20791, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Auckland", Member = 21313, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Belfast", Member = 20792, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Canterbury", Member = 21303, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Cheshire", Member = 21311, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Devon", Member = 21304, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Doncaster", Member = 21305, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Down", Member = 21314, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Edinburgh", Member = 21307, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Fermanagh", Member = 21312, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Glasgow", Member = 21306, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Lancashire", Member = 21302, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "London", Member = 21315, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Nottinghamshire", Member = 21309, });
			locations.Add(new DataObjects.DOLookupInternal() { Name = "Tyrone", Member = 21310, });

			return locations;
		}

		#endregion Vehicle Advert

		#endregion Methods
	}
}
