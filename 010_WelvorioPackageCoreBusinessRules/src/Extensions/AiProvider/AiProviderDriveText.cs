using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Extensions;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.DataObjects;
using Newtonsoft.Json;

namespace Welvorio.Package.Core.BusinessRules.Extensions.AiProvider;

/// <summary>
/// Wraps calls to the AiProvider DriveText API for vehicle description generation.
/// </summary>
public class AiProviderDriveText
{
	// Instance fields
	private readonly BREnvironment environment;
	private readonly Uri apiUri;
	private readonly System.Net.ICredentials credentials;

	// Instance constructors
	public AiProviderDriveText(BREnvironment bREnvironment, DOExtenSpec extenSpec)
	{
		this.environment = bREnvironment;
		// The Uri constructor throws if the configured API address is null or not an absolute URI,
		// so a bad configuration fails at construction time.
		this.credentials = new System.Net.NetworkCredential(extenSpec.AiProviderParamUsername, extenSpec.AiProviderParamPassword);
		this.apiUri = new Uri(extenSpec.AiProviderApiUri);
	}

	/// <summary>
	///     API for generating a vehicle description from a vehicle DO object
	/// </summary>
	public string GenerateVehicleDescription(DOVehicle vehicle, string vendorIdentifier)
	{
		// Build the mapped object for the request
		var dtoVehicle = BuildExportVehicle(vehicle, vendorIdentifier);

		// Call the API and get back the generated description
		return this.POST(dtoVehicle);
	}

	/// <summary>
	///     Returns the text name for a lookup ID
	/// </summary>
	public string? MapLookupExternal(Guid lookupId)
	{
		// Load the lookup data
		DOLookupExternal? lookup = null;
		// Guid.Empty means no lookup is set, so the data store is not queried and null is
		// returned.
		if (lookupId != Guid.Empty)
			lookup = environment.SelectLookupExternal(lookupId);

		if (lookup == null)
			return null;

		return lookup.Caption;
	}

	private DTODriveTextVehicle BuildExportVehicle(DOVehicle vehicle, string vendorIdentifier)
	{
		var dtoVehicle = new DTODriveTextVehicle();

		dtoVehicle.VendorIdentifier = vendorIdentifier;
		dtoVehicle.VendorVehicleIdentifier = vehicle.StockNo;

		// Both the company and its physical city must be present. Otherwise "Unknown" is sent.
		if (vehicle.Company != null && vehicle.Company.PhysicalCity != null)
		{
			dtoVehicle.Location = vehicle.Company.PhysicalCity.Name;
		}
		else
		{
			dtoVehicle.Location = "Unknown";
		}

		// Negative source values are clamped to 0 here and for the other numeric fields below.
		dtoVehicle.Year = Math.Max(vehicle.ManuYear, 0);
		dtoVehicle.ManufacturerName = MapLookupExternal(vehicle.ManuId);
		dtoVehicle.Model = MapLookupExternal(vehicle.ModelId);
		dtoVehicle.ModelVariant = MapLookupExternal(vehicle.VariantId);

        // Blank or whitespace-only VIN and registration are sent as null rather than as empty
        // strings.
        dtoVehicle.VIN = !string.IsNullOrWhiteSpace(vehicle.VIN) ? vehicle.VIN : null;
        dtoVehicle.Plate = !string.IsNullOrWhiteSpace(vehicle.RegNo) ? vehicle.RegNo : null;

		dtoVehicle.BodyType = MapBodyType(vehicle);

		dtoVehicle.CcRating = Math.Max(vehicle.EngineSize, 0);
		dtoVehicle.Doors = Math.Max(vehicle.DoorNo, 0);
		dtoVehicle.Drive = MapDriveSystem(vehicle);
		dtoVehicle.Colour = MapLookupExternal(vehicle.ExtColor1Id);
		dtoVehicle.FuelType = MapFuelType(vehicle);

		// An auction grade that does not parse leaves grade at 0. A parsed negative value is
		// clamped to 0.
		decimal.TryParse(vehicle.AuctionGrade, out decimal grade);
		dtoVehicle.Grade = Math.Max(grade, 0);

		dtoVehicle.Odometer = Math.Max(vehicle.OdoReading, 0);
		dtoVehicle.Seats = Math.Max(vehicle.SeatNo, 0);
		dtoVehicle.Steering = string.Empty;
		dtoVehicle.Transmission = MapTransmissionType(vehicle);
		dtoVehicle.CurrentPrice = vehicle.EffectiveRetailPriceAmount;
		dtoVehicle.Features = MapFeatures(vehicle);

		dtoVehicle.InteriorTrim = MapLookupExternal(vehicle.IntTrimId);

		return dtoVehicle;
	}

	private string? MapBodyStyle(VehicleBodyStyle value)
	{
		string? model = null;

		switch (value)
		{
			case VehicleBodyStyle.Bus:
				model = "Van";
				break;
			case VehicleBodyStyle.Hatchback:
			case VehicleBodyStyle.Sedan:
			case VehicleBodyStyle.SUV:
			case VehicleBodyStyle.Ute:
			case VehicleBodyStyle.Van:
			case VehicleBodyStyle.Wagon:
			case VehicleBodyStyle.Convertible:
				model = value.ToString();
				break;
			case VehicleBodyStyle.Coupe:
				model = "Hatchback";
				break;
			case VehicleBodyStyle.Motorbike:
				model = "Motorcycle";
				break;
			case VehicleBodyStyle.Truck:
				model = "Ute";
				break;
		}

		return model;
	}

	private string? MapBodyStyle(string name)
	{
		string? model = null;

		// The first matching test wins, so order decides the result. For example, "Camper Van"
		// becomes "Van" through the Camper test before the Van/Wagon test, and "Crew Cab Truck"
		// becomes "Ute". The return is null when nothing matches.
		if (name.IndexOf("Bus", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = "Bus";
		}
		else if (name.IndexOf("Cab", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
				 name.IndexOf("Truck", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = "Ute";
		}
		else if (name.IndexOf("Camper", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = "Van";
		}
		else if (name.IndexOf("Coupe", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = "Hatchback";
		}
		else if (name.IndexOf("Van", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
				 name.IndexOf("Wagon", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleBodyStyle.Wagon.ToString();
		}
		else if (name.IndexOf("Double Cab", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleBodyStyle.Ute.ToString();
		}
		else if (name.IndexOf("Motor Cycle", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = "Motorcycle";
		}
		else if (name.IndexOf("Hatchback", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
				 name.IndexOf("Hatch", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleBodyStyle.Hatchback.ToString();
		}
		else if (name.IndexOf("Moke", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleBodyStyle.Sedan.ToString();
		}
		else if (name.IndexOf("Four Wheel Drive", StringComparison.InvariantCultureIgnoreCase) >= 0 &&
				 name.IndexOf("Camper", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = "Ute";
		}
		else if (name.IndexOf("Sedan", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleBodyStyle.Sedan.ToString();
		}
		else if (name.IndexOf("Panel Van", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleBodyStyle.Van.ToString();
		}
		else if (name.IndexOf("Sports Utility", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleBodyStyle.SUV.ToString();
		}
		else if (name.IndexOf("Saloon", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleBodyStyle.Sedan.ToString();
		}
		else if (name.IndexOf("Saloon", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
				 name.IndexOf("Limousine", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleBodyStyle.Sedan.ToString();
		}
		else
		{
			// Reached only when no named style matched. A name containing "ute" becomes Ute,
			// unless it also contains "four" or "extendedtray", in which case it becomes Truck.
			if (name.IndexOf("ute", StringComparison.InvariantCultureIgnoreCase) >= 0 &&
				!(name.IndexOf("four", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
				  name.IndexOf("extendedtray", StringComparison.InvariantCultureIgnoreCase) >= 0))
			{
				model = VehicleBodyStyle.Ute.ToString();
			}
			else if (name.IndexOf("ute", StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				model = VehicleBodyStyle.Truck.ToString();
			}
		}

		return model;
	}

	/// <summary>
	/// The body type is resolved in this order: the internal lookup's enum member, then the
	/// internal lookup's name, then the external lookup's name through the keyword rules, and
	/// finally the raw external name. The result is null when the vehicle has no body style or the
	/// lookup is missing.
	/// </summary>
	private string MapBodyType(DOVehicle vehicle)
	{
		string? model = null;
		// Load the lookup data
		DOLookupExternal? bodyStyle = null;
		if (vehicle.BodyStyleId != Guid.Empty)
			bodyStyle = environment.SelectLookupExternal(vehicle.BodyStyleId);

		if (bodyStyle != null)
		{
			if (bodyStyle.ParentId != Guid.Empty)
			{
				DOLookupInternal lookup = environment.SelectLookupInternal(bodyStyle.ParentId);

				// A Member with no matching enum value falls through the switch to null, and the
				// name-based mapping is used instead.
				var lookupEnum = (VehicleBodyStyle)lookup.Member;
				model = MapBodyStyle(lookupEnum);
				if (string.IsNullOrEmpty(model))
					model = MapBodyStyle(lookup.Name);
			}

			if (string.IsNullOrEmpty(model))
				model = MapBodyStyle(bodyStyle.Name);

			if (string.IsNullOrEmpty(model))
				model = bodyStyle.Name;
		}

		return model;
	}

	private string MapFuelType(VehicleFuelType value)
	{
		string style = string.Empty;

		switch (value)
		{
			case VehicleFuelType.Petrol:
			case VehicleFuelType.DieselOil:
			case VehicleFuelType.Hydrogen:
				style = value.ToString();
				break;
			case VehicleFuelType.Electric:
				style = "Battery";
				break;
		}

		return style;
	}

	private string MapFuelType(string name)
	{
		string style = string.Empty;

		if (name.IndexOf(VehicleFuelType.Petrol.ToString(), StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			style = VehicleFuelType.Petrol.ToString();
		}
		else if (name.IndexOf(VehicleFuelType.Electric.ToString(), StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			style = "Battery";
		}
		else if (name.IndexOf(VehicleFuelType.Hydrogen.ToString(), StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			style = VehicleFuelType.Hydrogen.ToString();
		}
		else if (name.IndexOf(VehicleFuelType.DieselOil.ToString(), StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			style = VehicleFuelType.DieselOil.ToString();
		}

		return style;
	}

	/// <summary>
	/// A fuel cell engine takes precedence over the fuel type lookup. The fuel type is only
	/// consulted while the style is still blank. The result is an empty string, not null, when
	/// neither lookup gives anything.
	/// </summary>
	private string? MapFuelType(DOVehicle vehicle)
	{
		string style = string.Empty;

		// Load the lookup data
		DOLookupExternal? engineType = null;
		if (vehicle.EngineType1Id != Guid.Empty)
			engineType = environment.SelectLookupExternal(vehicle.EngineType1Id);

		if (engineType != null)
		{
			if (engineType.ParentId != Guid.Empty)
			{
				DOLookupInternal lookup = environment.SelectLookupInternal(engineType.ParentId);
				// Fuel cell is detected either by the internal member value or by the name
				// containing "FuelCell" in any case.
				if (lookup.Member == (int)VehicleEngineType.FuelCell ||
					lookup.Name.IndexOf(VehicleEngineType.FuelCell.ToString(), StringComparison.InvariantCultureIgnoreCase) >=
					0)
					style = VehicleEngineType.FuelCell.ToString();
			}

			if (string.IsNullOrWhiteSpace(style) && engineType.Name.IndexOf(VehicleEngineType.FuelCell.ToString(),
					StringComparison.InvariantCultureIgnoreCase) >= 0)
			{
				style = VehicleEngineType.FuelCell.ToString();
			}
		}

		// Load the lookup data
		DOLookupExternal? fuelType = null;
		if (vehicle.FuelType1Id != Guid.Empty)
			fuelType = environment.SelectLookupExternal(vehicle.FuelType1Id);

		if (string.IsNullOrWhiteSpace(style) && fuelType != null)
		{
			if (fuelType.ParentId != Guid.Empty)
			{
				DOLookupInternal lookup = environment.SelectLookupInternal(fuelType.ParentId);

				style = MapFuelType((VehicleFuelType)lookup.Member);
				if (string.IsNullOrEmpty(style))
					style = MapFuelType(lookup.Name);
			}

			if (string.IsNullOrWhiteSpace(style))
				style = MapFuelType(fuelType.Name);

			// The raw external name is the last resort, so unmapped fuels are still sent as they
			// are captioned.
			if (string.IsNullOrWhiteSpace(style))
				style = fuelType.Name;
		}

		return style;
	}

	private string? MapDriveSystem(VehicleDriveSystem value)
	{
		string? style = null;

		switch (value)
		{
			case VehicleDriveSystem.FrontWheel:
				style = "Front";
				break;
			case VehicleDriveSystem.RearWheel:
				style = "Rear";
				break;
			case VehicleDriveSystem.AllWheel:
				style = "All";
				break;
			case VehicleDriveSystem.FourWheel:
				style = "All";
				break;
		}

		return style;
	}

	private string? MapDriveSystem(string name)
	{
		string? style = null;

		if (name.IndexOf("Front Wheel", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
			name.IndexOf("FWD", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			style = "Front";
		}
		else if (name.IndexOf("Rear Wheel", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
				 name.IndexOf("RWD", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			style = "Rear";
		}
		else if (name.IndexOf("All Wheel", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			// "All Wheel" is tested before the broader "All", which matches any name containing
			// those letters.
			style = "All";
		}
		else if (name.IndexOf("All", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
				 name.IndexOf("AWD", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			style = "All";
		}
		else if (name.IndexOf("Front", StringComparison.InvariantCultureIgnoreCase) >= 0 ||
				 name.IndexOf("2WD", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			style = "Front";
		}

		return style;
	}

	/// <summary>
	/// The drive system is resolved in this order: the internal enum, then the internal name, then
	/// the external name. If all of these fail, the first three characters of the external name are
	/// sent, for example "Quattro" becomes "Qua" and "4X4" stays "4X4".
	/// </summary>
	private string MapDriveSystem(DOVehicle vehicle)
	{
		string? style = null;

		// Load the lookup data
		DOLookupExternal? driveSystem = null;
		if (vehicle.DriveSystemId != Guid.Empty)
			driveSystem = environment.SelectLookupExternal(vehicle.DriveSystemId);

		if (driveSystem != null)
		{
			if (driveSystem.ParentId != Guid.Empty)
			{
				DOLookupInternal lookup = environment.SelectLookupInternal(driveSystem.ParentId);

				style = MapDriveSystem((VehicleDriveSystem)lookup.Member);
				if (string.IsNullOrEmpty(style))
					style = MapDriveSystem(lookup.Name);
			}

			if (string.IsNullOrEmpty(style))
				style = MapDriveSystem(driveSystem.Name);

			if (string.IsNullOrEmpty(style))
				style = driveSystem.Name.Substring(0, Math.Min(3, driveSystem.Name.Length));
		}

		return style;
	}

	private string? MapTransmissionType(string name)
	{
		string? model = null;

		// "Auto" is tested first, so a name such as "Semi-Automatic" maps to Automatic. The Semi
		// test is only reached for names without "Auto" or "Manual".
		if (name.IndexOf("Auto", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleTransmissionType.Automatic.ToString();
		}
		else if (name.IndexOf("Manual", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleTransmissionType.Manual.ToString();
		}
		else if (name.IndexOf("Semi", StringComparison.InvariantCultureIgnoreCase) >= 0)
		{
			model = VehicleTransmissionType.SemiAutomatic.ToString();
		}

		return model;
	}

	private string MapTransmissionType(DOVehicle vehicle)
	{
		string? style = null;
		// Load the lookup data
		DOLookupExternal? transmissionType = null;
		if (vehicle.TransmissionId != Guid.Empty)
			transmissionType = environment.SelectLookupExternal(vehicle.TransmissionId);

		if (transmissionType != null)
		{
			if (transmissionType.ParentId != Guid.Empty)
			{
				DOLookupInternal lookup = environment.SelectLookupInternal(transmissionType.ParentId);

				// Only the three known members are sent by enum name. Any other member value is
				// mapped from the internal lookup's name.
				switch ((VehicleTransmissionType)lookup.Member)
				{
					case VehicleTransmissionType.Automatic:
					case VehicleTransmissionType.Manual:
					case VehicleTransmissionType.SemiAutomatic:
						style = ((VehicleTransmissionType)lookup.Member).ToString();
						break;
					default:
						style = MapTransmissionType(lookup.Name);
						break;
				}
			}

			if (string.IsNullOrEmpty(style))
				style = MapTransmissionType(transmissionType.Name);

			if (string.IsNullOrEmpty(style))
				style = transmissionType.Name;
		}

		return style;
	}

	/// <summary>
	/// Takes a comma-separated list of lookup IDs and returns their captions joined with "; ".
	/// Tokens that are not GUIDs and IDs with no lookup are skipped. For example, "id1,bad,id2"
	/// becomes "Cap1; Cap2", and null or blank input gives an empty string.
	/// </summary>
	private string MapActualFeatures(string moniker)
	{
		string features = string.Empty;

		if (!string.IsNullOrWhiteSpace(moniker))
		{
			// Split it into a list to make it easy to loop
			var result = new List<string>();
			string[] monikers = moniker.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string id in monikers)
			{
				if (Guid.TryParse(id, out Guid lookupId))
				{
					DOLookupExternal? lookup = environment.SelectLookupExternal(lookupId);
					if (lookup != null)
						result.Add(lookup.Caption);
				}
			}

			if (result.Any())
				features = string.Join("; ", result);
		}

		return features;
	}

	/// <summary>
	/// Concatenates mechanical, interior and exterior features. The "; " separator is added only
	/// when both the text so far and the next part are non-blank, so an empty group leaves no
	/// doubled separator. For example, "" + "Leather" + "Alloys" gives "Leather; Alloys".
	/// </summary>
	private string? MapFeatures(DOVehicle vehicle)
	{
		var features = string.Empty;
		features += MapActualFeatures(vehicle.MechanicalFeatures);
		string interior = MapActualFeatures(vehicle.InteriorFeatures);
		if (!string.IsNullOrWhiteSpace(features) && !string.IsNullOrWhiteSpace(interior))
			features += "; ";
		features += interior;
		string exterior = MapActualFeatures(vehicle.ExteriorFeatures);
		if (!string.IsNullOrWhiteSpace(features) && !string.IsNullOrWhiteSpace(exterior))
			features += "; ";
		features += exterior;

		if (string.IsNullOrWhiteSpace(features))
			return string.Empty;

		return features;
	}


	/// <summary>
	/// Sends the vehicle as JSON and returns the generated blurb. The endpoint is resolved relative
	/// to the configured base URI under the usual URI rules, so a base path without a trailing
	/// slash loses its last segment. A reply with a non-OK status becomes a ValidationException. A
	/// failure with no HTTP reply at all is rethrown unchanged.
	/// </summary>
	private string POST(DTODriveTextVehicle postData)
	{
		// Create a web request
		System.Net.WebRequest webRequest = System.Net.WebRequest.Create(new Uri(this.apiUri, "api/vehicle/description"));
		webRequest.Credentials = this.credentials;
		webRequest.Method = "POST";
		webRequest.ContentType = "application/json";

		// Now serialize the request
		byte[] serializedRequestBytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(postData));
		// The length must be the UTF-8 byte count, not the string length, because non-ASCII
		// captions take more than one byte. It must also be set before the request stream is
		// opened.
		webRequest.ContentLength = serializedRequestBytes.Length;

		// Write the request bytes to the serialized object
		System.IO.Stream requestStream = webRequest.GetRequestStream();
		requestStream.Write(serializedRequestBytes, 0, serializedRequestBytes.Length);

		// Close the stream
		requestStream.Close();

		System.Net.HttpWebResponse httpWebResponse;
		try
		{
			// GetResponse throws WebException for non-success status codes. The body of those
			// replies is still needed to report validation errors.
			httpWebResponse = (System.Net.HttpWebResponse)webRequest.GetResponse();
		}
		catch (System.Net.WebException e)
		{
			// A WebException without an HTTP response (DNS, timeout, refused connection) has
			// nothing to read, so it is rethrown as is.
			httpWebResponse = e.Response as System.Net.HttpWebResponse;
			if (httpWebResponse == null)
				throw;
		}

		// The finally block closes the response on every path, including the validation exceptions
		// thrown below.
		try
		{
			// Now get the response stream so you can serialize the response
			var responseStream = new System.IO.StreamReader(httpWebResponse.GetResponseStream());
			var data = responseStream.ReadToEnd();

			if (httpWebResponse.StatusCode == System.Net.HttpStatusCode.OK)
			{
				var response = JsonConvert.DeserializeObject<DTODriveTextVehicleDescriptionResponse>(data);
				// An OK reply with an empty blurb is logged with both the request and reply JSON,
				// but the empty value is still returned to the caller.
				if (string.IsNullOrWhiteSpace(response.Blurb))
				{
					environment.SaveSystemEvent(SystemEventType.Error, SystemEventCategory.Integration, string.Empty,
						"Unexpected response", "JSON in: " + JsonConvert.SerializeObject(postData) +
											   Environment.NewLine + Environment.NewLine + "JSON out: " + data);
				}

				return response.Blurb;
			}
			else
			{
				// Try to handle the inbuilt middleware validation error format first
				DTODriveTextError? middlewareError = null;
				try
				{
					middlewareError = JsonConvert.DeserializeObject<DTODriveTextError>(data);
				}
				catch
				{
					// ignored
				}

				// A body without an "errors" key keeps the initialised empty dictionary, so Any()
				// is false and control falls through to the message format. Each entry's messages
				// are joined with "; " and entries are separated by new lines.
				if ((middlewareError != null) && middlewareError.Errors.Any())
				{
					throw new ValidationException("The AI Engine could not parse the data provided: " +
												  string.Join(Environment.NewLine,
													  middlewareError.Errors.Select(c => string.Join("; ", c.Value))));
				}

				// If not, try the DriveText format
				DTODriveTextMessage? driveTextError = null;
				try
				{
					driveTextError = JsonConvert.DeserializeObject<DTODriveTextMessage>(data);
				}
				catch
				{
					// ignored
				}

				if (!string.IsNullOrWhiteSpace(driveTextError?.Message))
				{
					throw new ValidationException("The AI Engine could not parse the data provided: " +
												  driveTextError.Message);
				}

				throw new ValidationException("AI Engine returned an unexpected response");
			}
		}
		finally
		{
			httpWebResponse.Close();
		}
	}

	/// <summary>
	///     DriveText vehicle model to provide description for
	/// </summary>
	public class DTODriveTextVehicle
	{
		// Instance properties
		/// <summary>
		///     A uniquely generated identifier assigned to the third-party platform using this API
		/// </summary>
		[JsonProperty("vendorIdentifier")]
		public string VendorIdentifier { get; set; }

		/// <summary>
		///     A uniquely generated identifier assigned to the yard this vehicle is sitting at
		/// </summary>
		[JsonProperty("yardId")]
		public string? YardId { get; set; }

		/// <summary>
		///     A VIN/Stock code/Inventory ID or similar identifier used by the third-party platform
		/// </summary>
		[JsonProperty("vendorVehicleIdentifier")]
		public int VendorVehicleIdentifier { get; set; }

		/// <summary>
		///     Year of release for that specific vehicle
		/// </summary>
		[JsonProperty("year")]
		public int Year { get; set; }

		/// <summary>
		///     Brand/Manufacturer named assigned to the vehicle
		/// </summary>
		[JsonProperty("manufacturerName")]
		public string? ManufacturerName { get; set; }

		/// <summary>
		///     Model name assigned to the vehicle
		/// </summary>
		[JsonProperty("model")]
		public string? Model { get; set; }

		/// <summary>
		///     Variant name assigned to the vehicle
		/// </summary>
		[JsonProperty("modelVariant")]
		public string? ModelVariant { get; set; }

		/// <summary>
		///     Specific model variant details
		/// </summary>
		[JsonProperty("modelDetail")]
		public string? ModelDetail { get; set; }

		/// <summary>
		///     Style of the vehicle body
		/// </summary>
		[JsonProperty("bodyType")]
		public string? BodyType { get; set; }

		/// <summary>
		///     Numeric value representing the internal combustion engine capacity e.g. 3200
		/// </summary>
		[JsonProperty("ccRating")]
		public int CcRating { get; set; }

		/// <summary>
		///     Physical location of the vehicle (if known)
		/// </summary>
		[JsonProperty("location")]
		public string? Location { get; set; }

		/// <summary>
		///     Number of doors that the vehicle has
		/// </summary>
		[JsonProperty("doors")]
		public int Doors { get; set; }

		/// <summary>
		///     Drive system / layout used by the vehicle
		/// </summary>
		[JsonProperty("drive")]
		public string? Drive { get; set; }

		/// <summary>
		///     Colour of the vehicle's exterior paint
		/// </summary>
		[JsonProperty("colour")]
		public string? Colour { get; set; }

		/// <summary>
		///     Type of fuel the vehicle requires to run
		/// </summary>
		[JsonProperty("fuelType")]
		public string? FuelType { get; set; }

		/// <summary>
		///     Numeric value representing the claimed condition of the vehicle e.g. 3.5
		/// </summary>
		[JsonProperty("grade")]
		public decimal Grade { get; set; }

		/// <summary>
		///     Numeric value representing the vehicles odometer reading e.g. 150000
		/// </summary>
		[JsonProperty("odometer")]
		public int Odometer { get; set; }

		/// <summary>
		///     Numeric value representing how many seats the vehicle has e.g. 4
		/// </summary>
		[JsonProperty("seats")]
		public int Seats { get; set; }

		/// <summary>
		///     Description of the steering type e.g. "Power"
		/// </summary>
		[JsonProperty("steering")]
		public string? Steering { get; set; }

		/// <summary>
		///     Description of the transmission type e.g. "Manual w/ Overdrive"
		/// </summary>
		[JsonProperty("transmission")]
		public string? Transmission { get; set; }

		/// <summary>
		///     Numeric value representing the current price of the vehicle e.g. 5999
		/// </summary>
		[JsonProperty("currentPrice")]
		public decimal CurrentPrice { get; set; }

		/// <summary>
		///     Free-form text describing additional vehicle features e.g.
		///     "A/C; Power Steering; Power Windows; Power Doors;  Cruise Control"
		/// </summary>
		[JsonProperty("features")]
		public string? Features { get; set; }

		/// <summary>
		///     Colour/materials description of the interior trim
		/// </summary>
		[JsonProperty("interiorTrim")]
		public string? InteriorTrim { get; set; }

		/// <summary>
		///     For success stories, the date the car was sold
		/// </summary>
		[JsonProperty("soldDate")]
		public DateTime? SoldDate { get; set; }

		/// <summary>
		///     Standard 17 digit Vehicle Identification Number
		/// </summary>
		[JsonProperty("vin")]
		public string? VIN { get; set; }

		/// <summary>
		///     Vehicle registration / licence plate
		/// </summary>
		[JsonProperty("plate")]
		public string? Plate { get; set; }
	}

	/// <summary>
	///     Describes a successful, expected response from the DriveText platform when generating an opportunity description
	/// </summary>
	public class DTODriveTextVehicleDescriptionResponse
	{
		// Instance properties
		/// <summary>
		///     A uniquely generated identifier assigned to the third-party platform using this API
		/// </summary>
		[JsonProperty("vendorIdentifier")]
		public string VendorIdentifier { get; set; }

		/// <summary>
		///     The generated HTML of the vehicle description blurb
		/// </summary>
		[JsonProperty("blurb")]
		public string? Blurb { get; set; }
	}

	/// <summary>
	///     Describes a failed response from DriveText
	/// </summary>
	public class DTODriveTextError
	{
		// Instance variables
		private Dictionary<string, string[]> errors = new();

		// Instance properties
		/// <summary>
		///     Short title or code of the error (e.g. CANNOT_ACCESS)
		/// </summary>
		[JsonProperty("title")]
		public string Title { get; set; }

		/// <summary>
		///     HTTP response status code (e.g. 401, 500)
		/// </summary>
		[JsonProperty("status")]
		public int Status { get; set; }

		/// <summary>
		///     Unique reference which can be supplied to DriveText if raising a bug report
		/// </summary>
		[JsonProperty("traceId")]
		public string TraceId { get; set; }

		/// <summary>
		///     Collection of errors describing any parameters validation issues with the supplied input
		/// </summary>
		[JsonProperty("errors")]
		public Dictionary<string, string[]> Errors
		{
			// Starts as an empty dictionary so callers can test Any() when the JSON omits
			// "errors".
			get => errors;
			set => errors = value;
		}
	}

	/// <summary>
	///     Describes a named message
	/// </summary>
	public class DTODriveTextMessage
	{
		/// <summary>
		///     The message contents
		/// </summary>
		[JsonProperty("message")]
		public string? Message { get; set; }
	}
}
