/*
 * Per-vehicle statistics reply; the client relabels the date of each DOStat in both lists as local
 * after download.
 */
namespace PribeLia.Sdk.Statistics
{
	using System;
	using System.Collections.Generic;

	public class DOStatVehicle
	{
		public List<DOStat> WatchlistStats { get; set; }
		public List<DOStat> ViewStats { get; set; }
		public int EnquiriesTotal { get; set; }
	}

	public class DOStat
	{
		public DateTime Date { get; set; }
		public int Total { get; set; }
		public string Type { get; set; }
	}
}
