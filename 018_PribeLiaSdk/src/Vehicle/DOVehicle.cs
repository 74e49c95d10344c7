/*
 * Describes a dealer vehicle as returned by the vehicles endpoint, together with the product and
 * action enums that callers pass when adding or removing listing products.
 */
namespace PribeLia.Sdk.Vehicle
{
	using System;
	using System.Collections.Generic;

	using Newtonsoft.Json;

	public class DOVehicle
	{
		/// <summary>
		/// Members take numbers in declaration order, so None is 0; UpdateVehicleProduct sends them
		/// by name, not by these numbers.
		/// </summary>
		public enum VehicleProductType
		{
			None,
			Featured,
			SuperFeatured,
			Showroom,
			AgedStock,
		}

		public enum VehicleProductActionType
		{
			None,
			Add,
			Remove
		}

		public int Id { get; set; }
		public string FirstImageUrl { get; set; }
		public string StockNumber { get; set; }
		public int Year { get; set; }
		public string Description { get; set; }
		public string VehicleSpecifications { get; set; }
		public decimal Price { get; set; }
		public DODateAdded DateAdded { get; set; }
		public int ImageCount { get; set; }
		public string Type { get; set; }
		public string Transmission { get; set; }
		public int Odometer { get; set; }
		public List<VehicleProductType> Products { get; set; }

		public class DODateAdded
		{
			public DateTime Timestamp { get; set; }
			public string Display { get; set; }
		}
	}
}
