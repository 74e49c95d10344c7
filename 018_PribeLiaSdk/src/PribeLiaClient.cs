/*
 * Exposes the dealer-facing API calls as sync and async pairs that build a relative endpoint from
 * DealerCode and route it through the inherited Get, Post and Put helpers, which refresh the
 * token, send the request and deserialize the reply. Only the inherited login sets DealerCode, so
 * Login or LoginAsync must run before these calls, or the endpoints are built with an empty dealer
 * segment such as "dealers/". Vehicle statistics have their dates relabelled as local after
 * download. The single-dealer aggregate is found by filtering the all-dealer aggregate list on the
 * client.
 */
namespace PribeLia.Sdk
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;

	using Common;
	using Dealer;
	using Newtonsoft.Json;
	using Newtonsoft.Json.Serialization;
	using Purchase;
	using Statistics;
	using Vehicle;

	public class PribeLiaClient : PribeLiaClientInternal
	{
		#region Constants

		/// <summary>
		/// Standard .NET universal sortable pattern, yyyy-MM-dd HH:mm:ssZ, used for both ends of
		/// every statistics range.
		/// </summary>
		private readonly string _dateFormat = "u";

		#endregion Constants

		#region Constructors

		public PribeLiaClient(string clientId, string clientSecret, string refreshToken)
			: base(clientId, clientSecret, refreshToken)
		{
			// Replaces the default system proxy that the base constructor assigned; a null proxy
			// on HttpWebRequest means requests go direct unless Proxy is set again.
			Proxy = null;
		}

		#endregion Constructors

		#region Dealer

		public DODealerDetails GetDealerDetails()
		{
			string endpoint = $"dealers/{DealerCode}";

			return Get<DODealerDetails>(endpoint);
		}

		public async Task<DODealerDetails> GetDealerDetailsAsync()
		{
			string endpoint = $"dealers/{DealerCode}";

			return await GetAsync<DODealerDetails>(endpoint);
		}

		#endregion Dealer

		#region Dealer Statistics

		public DOStatDealer GetDealerStatistics(DateTime dateFrom, DateTime dateTo)
		{
			// Both bounds are converted to UTC before formatting, so a caller's local time is sent
			// shifted by the local offset.
			string endpoint = $"statistics/{DealerCode}?dateFrom={FormatDate(dateFrom, _dateFormat)}&dateTo={FormatDate(dateTo, _dateFormat)}";

			return Get<DOStatDealer>(endpoint);
		}

		/// <summary>
		/// ToUniversalTime treats Unspecified-kind values as local, so only Utc-kind values pass
		/// through with their clock value unchanged.
		/// </summary>
		private string FormatDate(DateTime dt, string dateFormat)
		{
			return dt.ToUniversalTime().ToString(dateFormat);
		}

		public DOStatVehicle GetVehicleStatistics(DateTime dateFrom, DateTime dateTo, string stockNo)
		{
			string endpoint = $"statistics/{DealerCode}/{stockNo}?dateFrom={FormatDate(dateFrom, _dateFormat)}&dateTo={FormatDate(dateTo, _dateFormat)}";

			DOStatVehicle stats = Get<DOStatVehicle>(endpoint);

			// Post-processing runs on the deserialized result before it is returned, so callers do
			// not see the UTC kind that the deserializer assigns.
			ProcessVehicleStats(stats);

			return stats;
		}

		public async Task<DOStatVehicle> GetVehicleStatisticsAsync(DateTime dateFrom, DateTime dateTo, string stockNo)
		{
			string endpoint = $"statistics/{DealerCode}/{stockNo}?dateFrom={FormatDate(dateFrom, _dateFormat)}&dateTo={FormatDate(dateTo, _dateFormat)}";

			DOStatVehicle stats = await GetAsync<DOStatVehicle>(endpoint);

			ProcessVehicleStats(stats);

			return stats;
		}

		/// <summary>
		/// Deserialization marks dates as UTC; SpecifyKind only relabels them as Local without
		/// moving the clock value, so a point read as 09:00 UTC stays 09:00 but now counts as local
		/// time. A null stat is passed through, but a non-null one must carry both lists.
		/// </summary>
		private void ProcessVehicleStats(DOStatVehicle stat)
		{
			if (stat != null)
			{
				foreach (var item in stat.ViewStats)
				{
					item.Date = DateTime.SpecifyKind(item.Date, DateTimeKind.Local);
				}

				foreach (var item in stat.WatchlistStats)
				{
					item.Date = DateTime.SpecifyKind(item.Date, DateTimeKind.Local);
				}
			}
		}

		/// <summary>
		/// Unlike the synchronous GetDealerStatistics, this adds a stockNumber query parameter
		/// taken from stockNo.
		/// </summary>
		public async Task<DOStatDealer> GetDealerStatisticsAsync(DateTime dateFrom, DateTime dateTo, string stockNo)
		{
			string endpoint = $"statistics/{DealerCode}?dateFrom={FormatDate(dateFrom, _dateFormat)}&dateTo={FormatDate(dateTo, _dateFormat)}&stockNumber={stockNo}";

			return await GetAsync<DOStatDealer>(endpoint);
		}

		#endregion Dealer Statistics

		#region Dealer Vehicles

		public List<DOVehicle> GetDealerVehicles()
		{
			string endpoint = $"dealers/{DealerCode}/vehicles";

			return Get<List<DOVehicle>>(endpoint);
		}

		public async Task<List<DOVehicle>> GetDealerVehiclesAsync()
		{
			string endpoint = $"dealers/{DealerCode}/vehicles";

			return await GetAsync<List<DOVehicle>>(endpoint);
		}

		#endregion Dealer Vehicles

		#region Dealer Purchase

		/// <summary>
		/// Posts a form-encoded purchase for the logged-in dealer; the reply is deserialized as
		/// object and discarded, so a failure surfaces only as an exception from the inherited
		/// error handling.
		/// </summary>
		public void PurchaseDealerProduct(DOProductPurchaseRequest.PackageType productCode,
										  PackageLengthType packageLength,
										  int quantity)
		{
			string endpoint = $"purchase";

			string purchaseProductCode = DOProductPurchaseRequest.GetProductCode(productCode);

			// PackageLength is sent as the enum member name from ToString, because the request
			// field is a string; an enum-typed field would instead be sent as a number by the base
			// class.
			DOProductPurchaseRequest data = new DOProductPurchaseRequest()
			{
				ClientCode = DealerCode,
				ProductCode = purchaseProductCode,
				PackageLength = packageLength.ToString(),
				Quantity = quantity
			};

			Post<object>(endpoint, data);
		}

		public async Task PurchaseDealerProductAsync(DOProductPurchaseRequest.PackageType productCode,
													 PackageLengthType packageLength,
													 int quantity)
		{
			string endpoint = $"purchase";

			string productPuchaseCode = DOProductPurchaseRequest.GetProductCode(productCode);

			DOProductPurchaseRequest data = new DOProductPurchaseRequest()
			{
				ClientCode = DealerCode,
				ProductCode = productPuchaseCode,
				PackageLength = packageLength.ToString(),
				Quantity = quantity
			};

			await PostAsync<object>(endpoint, data);
		}

		#endregion Dealer Purchase

		#region Vehicle Products

		/// <summary>
		/// Sends a PUT to the vehicle's endpoint to add or remove one product. Both enums are sent
		/// by name, so Featured with Add becomes VehicleProduct=Featured&amp;ActionType=Add in the
		/// body.
		/// </summary>
		public void UpdateVehicleProduct(string stockNo,
									DOVehicle.VehicleProductType vehicleProduct,
									DOVehicle.VehicleProductActionType actionType)
		{
			string endpoint = $"dealers/{DealerCode}/vehicles/{stockNo}";

			DOVehicleProductRequest data = new DOVehicleProductRequest()
			{
				VehicleProduct = vehicleProduct.ToString(),
				ActionType = actionType.ToString()
			};

			Put<object>(endpoint, data);
		}

		public async Task UpdateVehicleProductAsync(string stockNo,
							 DOVehicle.VehicleProductType vehicleProduct,
							 DOVehicle.VehicleProductActionType actionType)
		{
			string endpoint = $"dealers/{DealerCode}/vehicles/{stockNo}";

			DOVehicleProductRequest data = new DOVehicleProductRequest()
			{
				VehicleProduct = vehicleProduct.ToString(),
				ActionType = actionType.ToString()
			};

			await PutAsync<object>(endpoint, data);
		}

		#endregion Vehicle Products

		#region Dealer Vehicle Aggregates

		/// <summary>
		/// SingleOrDefault returns null when the dealer has no aggregate row and throws when more
		/// than one row matches DealerCode.
		/// </summary>
		public Dealer.DODealerVehicleAggregates.DODealerVehicleAggregate GetDealerVehicleAggregate()
		{
			var allaggregates = GetDealerVehicleAggregates(limitToCurrentDealer: true);

			return allaggregates.DealerAggregates.SingleOrDefault();
		}

		public async Task<Dealer.DODealerVehicleAggregates.DODealerVehicleAggregate> GetDealerVehicleAggregateAsync()
		{
			var allaggregates = await GetDealerVehicleAggregatesAsync(limitToCurrentDealer: true);

			return allaggregates.DealerAggregates.SingleOrDefault();
		}

		/// <summary>
		/// Downloads the aggregates for every dealer the endpoint returns, then optionally narrows
		/// the list in place.
		/// </summary>
		private DODealerVehicleAggregates GetDealerVehicleAggregates(bool limitToCurrentDealer)
		{
			string endpoint = $"dealers/vehicles/aggregate";

			DODealerVehicleAggregates result = Get<DODealerVehicleAggregates>(endpoint);

			if (limitToCurrentDealer)
			{
				FilterDealerAggregates(result);
			}

			return result;
		}

		private async Task<DODealerVehicleAggregates> GetDealerVehicleAggregatesAsync(bool limitToCurrentDealer)
		{
			string endpoint = $"dealers/vehicles/aggregate";

			DODealerVehicleAggregates result = await GetAsync<DODealerVehicleAggregates>(endpoint);

			if (limitToCurrentDealer)
			{
				FilterDealerAggregates(result);
			}

			return result;
		}

		/// <summary>
		/// Replaces DealerAggregates with a new list that holds only the rows whose CustomerNumber
		/// equals DealerCode.
		/// </summary>
		private void FilterDealerAggregates(DODealerVehicleAggregates result)
		{
			result.DealerAggregates = result.DealerAggregates.Where(x => x.CustomerNumber == DealerCode).ToList();
		}

		#endregion Dealer Vehicle Aggregates
	}
}
