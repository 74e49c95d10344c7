/*
 * Plain data shapes for the dealer statistics reply, filled by Newtonsoft deserialization in the
 * client's GET helpers with dates marked as UTC; they carry no logic of their own.
 */
namespace PribeLia.Sdk.Statistics
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Dealer-wide totals for the requested range, followed by one DODailyStatsList entry for each
	/// day the server returns.
	/// </summary>
	public class DOStatDealer
	{
		public string TradingName { get; set; }
		public int EmailTotal { get; set; }
		public int VehicleLimit { get; set; }
		public int VehicleTolerance { get; set; }
		public int VehiclesListed { get; set; }
		public int VehiclesLoaded { get; set; }
		public int TotalViews { get; set; }
		public int StandardViews { get; set; }
		public int FeaturedViews { get; set; }
		public int SuperFeaturedViews { get; set; }
		public int SitelinkClicks { get; set; }
		public int ShowroomVisits { get; set; }
		public int TotalWatchlistAdds { get; set; }
		public int StandardWatchlistAdds { get; set; }
		public int FeaturedWatchlistAdds { get; set; }
		public int SuperFeaturedWatchlistAdds { get; set; }

		public List<DODailyStatsList> DailyStatsList { get; set; }
	}

	public class DODailyStatsList
	{
		/// <summary>
		/// The client does not post-process this class, so Date keeps the UTC kind from
		/// deserialization, unlike the dates in vehicle statistics, which are relabelled as local.
		/// </summary>
		public DateTime Date { get; set; }
		public string DateFormat { get; set; }
		public int TotalVehicles { get; set; }
		public int TotalViews { get; set; }
		public int SitelinkClicks { get; set; }
		public int ShowroomVisits { get; set; }
		public int WatchlistAdds { get; set; }
		public int EmailEnquiries { get; set; }
		public int StandardVehicles { get; set; }
		public int StandardViews { get; set; }
		public int StandardWatchlist { get; set; }
		public double StandardAverage { get; set; }
		public double StandardWatchlistAverage { get; set; }
		public int FeaturedVehicles { get; set; }
		public int FeaturedViews { get; set; }
		public int FeaturedWatchlist { get; set; }
		public double FeaturedAverage { get; set; }
		public double FeaturedWatchlistAverage { get; set; }
		public int SuperFeaturedVehicles { get; set; }
		public int SuperFeaturedViews { get; set; }
		public int SuperFeaturedWatchlist { get; set; }
		public double SuperFeaturedAverage { get; set; }
		public double SuperFeaturedWatchlistAverage { get; set; }
	}
}
