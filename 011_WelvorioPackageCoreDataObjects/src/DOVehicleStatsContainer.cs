/*
 * Holds per-vehicle advertising and statistics data and sums it over date ranges.
 * DOVehicleStatsContainer keeps lazily created collections that callers fill: referral stats,
 * transactions for four advert channels, view stats and website enquiries. Its GetReferralEndDate
 * and then GetReferralStartDate turn an analysis period into an exclusive-end range, and the Get
 * methods total each collection over that range into a DOLookupExternal or a count.
 * DOVehicleAdvertContainer links a vehicle, its adverts by channel and a stats container, and
 * decides whether advertising is enabled. The remaining classes are result rows, a status-history
 * row and IComparer sorters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using GarveRo.Core.Common.Constants;


namespace Welvorio.Package.Core.DataObjects
{
	/// <summary>
	/// Sorts DOLookupExternal items by TemporaryFieldDecimal1, largest first, which GetTopReferrers
	/// uses to rank referrer totals.
	/// </summary>
	public class VehicleStatTemporaryFieldDecimal1DescComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			DOLookupExternal do1 = object1 as DOLookupExternal;
			DOLookupExternal do2 = object2 as DOLookupExternal;
			
			if (do1 != null && do2 != null)
			{
				// Negating the ascending result reverses the order: totals of 5 and 3 compare as
				// positive, and negating that puts 5 before 3.
				return -do1.TemporaryFieldDecimal1.CompareTo(do2.TemporaryFieldDecimal1);
			}
			
			// Any pair in which either item is not a DOLookupExternal is reported as equal.
			return 0;
		}
	}

	/// <summary>
	/// A report holder with an empty table name; the Get methods only read its collections and
	/// never change them.
	/// </summary>
	[Serializable]
	[DatabaseTable("")]
	public class DOVehicleStatsContainer : DOBaseCustom
	{
		#region Constructor

		public DOVehicleStatsContainer() : this(true) { }
		public DOVehicleStatsContainer(bool init) : base(init) { Initialize(init); }

		#endregion //Constructor

		#region Properties

		/// <summary>
		/// Every instance reports the empty Guid, and assigning an Id has no effect, so instances
		/// cannot be told apart by Id.
		/// </summary>
		public override Guid Id
		{
			get
			{
				return new Guid();
			}
			set { }
		}

		public override string Caption
		{
			get
			{
				// With a vehicle this gives STATS, then COLON, then the vehicle caption; without
				// one it gives only STATS.
				return Translation.STATS + ((this.Vehicle != null) ? Translation.COLON + Vehicle.Caption : String.Empty);
			}
		}

		public DOVehicle Vehicle
		{
			get { return vehicle; }
			set { vehicle = value; }
		}

		#endregion //Properties

		#region ReportingPeriod

		/// <summary>
		/// Caps how far back the AllTime period reaches in GetReferralStartDate.
		/// </summary>
		private int ReferralStatDays
		{
			get { return 90; }
		}

		public DateTime GetReferralEndDate(DateTime currentDateTime, AdvertAnalysisPeriod analysisPeriod)
		{			
			// Rolling periods end at midnight after today, because callers filter with "EndDate <
			// endDate" and today's figures must pass that test. For a current time of 15 Mar
			// 10:30: ThisMonth gives 1 Apr, LastMonth gives 1 Mar, and the rolling periods
			// and AllTime give 16 Mar 00:00.
			DateTime dt = currentDateTime.Date;
			
			if (analysisPeriod == AdvertAnalysisPeriod.ThisMonth) 
			{
				// This is the first day of the next month, so the exclusive end filter still
				// counts figures ending on the last day of the current month.
				dt = new DateTime(dt.Year, dt.Month, 1).AddMonths(1);
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.LastMonth)
			{
				// The first of this month is the exclusive end of the previous month.
				// For example, 15 Mar becomes 1 Mar.
				dt = (new DateTime(dt.Year, dt.Month, 1));
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.Last7Days)
			{
				dt = dt.AddDays(1);
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.Last14Days)
			{
				dt = dt.AddDays(1);
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.Last30Days)
			{
				dt = dt.AddDays(1);
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.AllTime)
			{
				dt = dt.AddDays(1);
			}

			// Any period not matched above keeps today's midnight, so the exclusive end filter
			// leaves out today's figures.
			return dt;
		}
		/// <summary>
		/// Expects an end date from GetReferralEndDate. For ThisMonth and LastMonth the end date is
		/// the day after the period, so stepping back one day and taking the first of that month
		/// gives the start. For example, an end of 1 Mar gives a start of 1 Feb.
		/// </summary>
		public DateTime GetReferralStartDate(DateTime endDate, AdvertAnalysisPeriod analysisPeriod)
		{
			// A period not matched below keeps the end date as the start, which gives an empty
			// range.
			DateTime dt = endDate;

			if (analysisPeriod == AdvertAnalysisPeriod.ThisMonth)
			{
				dt = new DateTime(endDate.AddDays(-1).Year, endDate.AddDays(-1).Month, 1);
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.LastMonth)
			{
				dt = new DateTime(endDate.AddDays(-1).Year, endDate.AddDays(-1).Month, 1);
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.Last7Days)
			{
				// An end of 16 Mar gives 9 Mar, so the range covers the seven days 9 Mar to 15
				// Mar.
				dt = endDate.AddDays(-7);
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.Last14Days)
			{
				dt = endDate.AddDays(-14);
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.Last30Days)
			{
				dt = endDate.AddDays(-30);
			}
			else if (analysisPeriod == AdvertAnalysisPeriod.AllTime)
			{
				// AllTime starts at MinimumDate but never more than ReferralStatDays before the
				// end. In a non-leap year, an end of 16 Mar gives 16 Dec of the previous year.
				dt = GeneralConstants.MinimumDate;

				if ((endDate - dt).Days > ReferralStatDays)
				{
					dt = endDate.AddDays(-ReferralStatDays);
				}
			}

			// Every period's start is moved forward to the earliest referral stat, so a 30-day
			// range starts later if the stats begin later. The clamp depends only on
			// VehicleReferralStats, even when the range is applied to other collections.
			DateTime minStartDate = GetMinimumStartDate();
			if (minStartDate < GeneralConstants.MaximumDate && dt < minStartDate)
			{
				dt = minStartDate;
			}

			return dt;
		}

		/// <summary>
		/// Scans the referral stats for the smallest StartDate. It returns MaximumDate when there
		/// are none, and the caller's guard then skips the clamp.
		/// </summary>
		private DateTime GetMinimumStartDate()
		{
			DateTime minDateTime = GeneralConstants.MaximumDate;

			foreach (DOSystemStat systemStat in this.VehicleReferralStats)
			{
				if (systemStat.StartDate < minDateTime)
				{
					minDateTime = systemStat.StartDate;
				}
			}

			return minDateTime;
		}

		#endregion //ReportingPeriod

		#region VehicleReferralStats

		/// <summary>
		/// There is no setter, so callers fill this by adding to the collection the getter returns.
		/// The other stats collections in this class follow the same pattern.
		/// </summary>
		public DOBaseCollection VehicleReferralStats
		{
			get
			{
				if (vehicleReferralStats == null)
				{
					vehicleReferralStats = new DOBaseCollection();
				}

				return vehicleReferralStats;
			}
		}

		public DOBaseCollection GetTopReferrers()
		{
			// Passes the widest bounds so that almost every stat passes the date filter; only a
			// stat whose EndDate equals DateTime.MaxValue fails the exclusive end test.
			return GetTopReferrers(DateTime.MinValue, DateTime.MaxValue);
		}

		/// <summary>
		/// Groups in-range stats by ReferrerGroupName, ignoring case, and keeps one
		/// DOLookupExternal per group that holds the summed StatDec2. The groups are then sorted
		/// largest first. Stats for "Search" with 3 and "search" with 2 give one entry, named with
		/// the first spelling seen, that totals 5.
		/// </summary>
		public DOBaseCollection GetTopReferrers(DateTime startDate, DateTime endDate)
		{
			DOBaseCollection doColl = new DOBaseCollection();

			foreach (DOSystemStat systemStat in VehicleReferralStats)
			{
				if (systemStat.StartDate >= startDate && systemStat.EndDate < endDate)
				{
					// A linear search of the entries built so far, so the work grows with the
					// number of stats times the number of groups.
					DOLookupExternal doLookup = doColl.GetFirstItem<DOLookupExternal>(delegate(DOLookupExternal referrer)
					{
						return referrer.Name.Equals(systemStat.ReferrerGroupName, StringComparison.InvariantCultureIgnoreCase);
					});

					if (doLookup == null)
					{
						doLookup = new DOLookupExternal();
						doLookup.Name = systemStat.ReferrerGroupName;

						doColl.Add(doLookup);
					}

					doLookup.TemporaryFieldDecimal1 += systemStat.StatDec2;
				}
			}

			doColl.Sort(new VehicleStatTemporaryFieldDecimal1DescComparer());

			return doColl;
		}

		/// <summary>
		/// Totals one referrer group, matched without regard to case, over the range. It returns a
		/// lookup carrying the given name even when no stat matches.
		/// </summary>
		public DOLookupExternal GetReferrer(string name, DateTime startDate, DateTime endDate)
		{
			DOLookupExternal lookup = new DOLookupExternal();
			lookup.Name = name;

			foreach (DOSystemStat systemStat in VehicleReferralStats)
			{
				if (systemStat.ReferrerGroupName.Equals(name, StringComparison.InvariantCultureIgnoreCase) && systemStat.StartDate >= startDate && systemStat.EndDate < endDate)
				{
					lookup.TemporaryFieldDecimal1 += systemStat.StatDec2;
				}
			}

			return lookup;
		}

		#endregion //VehicleReferralStats

		#region VehiclePribeLiaTrans

		public DOBaseCollection VehiclePribeLiaTrans
		{
			get
			{
				if (vehiclePribeLiaTrans == null)
				{
					vehiclePribeLiaTrans = new DOBaseCollection();
				}

				return vehiclePribeLiaTrans;
			}
		}

		public DOLookupExternal GetPribeLiaTrans()
		{
			return GetPribeLiaTrans(DateTime.MinValue, DateTime.MaxValue);
		}

		/// <summary>
		/// Transactions are filtered on EndDate at both bounds, unlike referral and view stats,
		/// which test StartDate against the start. Clicks, emails, impressions and favourites are
		/// summed into decimal fields 1 to 4.
		/// </summary>
		public DOLookupExternal GetPribeLiaTrans(DateTime startDate, DateTime endDate)
		{
			DOLookupExternal lookup = new DOLookupExternal();

			foreach (DOVehicleAdvertTran advTran in VehiclePribeLiaTrans)
			{
				if (advTran.EndDate >= startDate && advTran.EndDate < endDate)
				{
					lookup.TemporaryFieldDecimal1 += advTran.ClickCount;
					lookup.TemporaryFieldDecimal2 += advTran.EmailCount;
					lookup.TemporaryFieldDecimal3 += advTran.ImpressionCount;
					lookup.TemporaryFieldDecimal4 += advTran.FavoriteCount;
					// FeatureStatus is overwritten, not summed, so the last matching transaction
					// in collection order decides the value.
					lookup.TemporaryFieldDecimal10 = (int)advTran.FeatureStatus;
				}
			}

			return lookup;
		}

		#endregion //VehiclePribeLiaTrans

		#region VehicleGoogleTrans

		public DOBaseCollection VehicleGoogleTrans
		{
			get
			{
				if (vehicleGoogleTrans == null)
				{
					vehicleGoogleTrans = new DOBaseCollection();
				}

				return vehicleGoogleTrans;
			}
		}

		public DOLookupExternal GetGoogleTrans()
		{
			return GetGoogleTrans(DateTime.MinValue, DateTime.MaxValue);
		}

		/// <summary>
		/// Same filter as the other channel totals, but this channel sums AmountSpent into field 5
		/// and records no favourites or feature status.
		/// </summary>
		public DOLookupExternal GetGoogleTrans(DateTime startDate, DateTime endDate)
		{
			DOLookupExternal lookup = new DOLookupExternal();

			foreach (DOVehicleAdvertTran advTran in this.VehicleGoogleTrans)
			{
				if (advTran.EndDate >= startDate && advTran.EndDate < endDate)
				{
					lookup.TemporaryFieldDecimal1 += advTran.ClickCount;
					lookup.TemporaryFieldDecimal2 += advTran.EmailCount;
					lookup.TemporaryFieldDecimal3 += advTran.ImpressionCount;
					lookup.TemporaryFieldDecimal5 += advTran.AmountSpent;
				}
			}

			return lookup;
		}

		#endregion //VehicleGoogleTrans

		#region VehicleFacebookTrans

		public DOBaseCollection VehicleFacebookTrans
		{
			get
			{
				if (vehicleFacebookTrans == null)
				{
					vehicleFacebookTrans = new DOBaseCollection();
				}

				return vehicleFacebookTrans;
			}
		}

		public DOLookupExternal GetFacebookTrans()
		{
			return GetFacebookTrans(DateTime.MinValue, DateTime.MaxValue);
		}

		/// <summary>
		/// Same shape as GetGoogleTrans: fields 1 to 3 hold the summed counts and field 5 holds the
		/// summed spend.
		/// </summary>
		public DOLookupExternal GetFacebookTrans(DateTime startDate, DateTime endDate)
		{
			DOLookupExternal lookup = new DOLookupExternal();

			foreach (DOVehicleAdvertTran advTran in this.VehicleFacebookTrans)
			{
				if (advTran.EndDate >= startDate && advTran.EndDate < endDate)
				{
					lookup.TemporaryFieldDecimal1 += advTran.ClickCount;
					lookup.TemporaryFieldDecimal2 += advTran.EmailCount;
					lookup.TemporaryFieldDecimal3 += advTran.ImpressionCount;
					lookup.TemporaryFieldDecimal5 += advTran.AmountSpent;
				}
			}

			return lookup;
		}

		#endregion //VehicleFacebookTrans

		#region VehicleNeedACarTrans

		public DOBaseCollection VehicleNeedACarTrans
		{
			get
			{
				if (vehicleNeedACarTrans == null)
				{
					vehicleNeedACarTrans = new DOBaseCollection();
				}

				return vehicleNeedACarTrans;
			}
		}

		public DOLookupExternal GetNeedACarTrans()
		{
			return GetNeedACarTrans(DateTime.MinValue, DateTime.MaxValue);
		}

		public DOLookupExternal GetNeedACarTrans(DateTime startDate, DateTime endDate)
		{
			DOLookupExternal lookup = new DOLookupExternal();

			foreach (DOVehicleAdvertTran advTran in VehicleNeedACarTrans)
			{
				if (advTran.EndDate >= startDate && advTran.EndDate < endDate)
				{
					lookup.TemporaryFieldDecimal1 += advTran.ClickCount;
					lookup.TemporaryFieldDecimal2 += advTran.EmailCount;
					lookup.TemporaryFieldDecimal3 += advTran.ImpressionCount;
					lookup.TemporaryFieldDecimal4 += advTran.FavoriteCount;
					// Uses the same overwrite rule as the PribeLia totals, so the last matching
					// transaction's FeatureStatus wins.
					lookup.TemporaryFieldDecimal10 = (int)advTran.FeatureStatus;
				}
			}

			return lookup;
		}

		#endregion //VehicleNeedACarTrans

		#region VehicleViewStats

		public DOBaseCollection VehicleViewStats
		{
			get
			{
				if (vehicleViewStats == null)
				{
					vehicleViewStats = new DOBaseCollection();
				}

				return vehicleViewStats;
			}
		}

		/// <summary>
		/// Unlike the other overloads with no arguments, this one applies no date filter at all.
		/// </summary>
		public int GetViewCount()
		{
			int count = 0;

			foreach (DOSystemStat systemStat in VehicleViewStats)
			{
				// Each StatDec2 is cut to an int before it is added, so values of 2.7 and 1.6 give
				// 3, not 4. A value outside the int range throws OverflowException.
				count += (int)systemStat.StatDec2;
			}

			return count;
		}
		public int GetViewCount(DateTime startDate, DateTime endDate)
		{
			int count = 0;

			foreach (DOSystemStat systemStat in VehicleViewStats)
			{
				if (systemStat.StartDate >= startDate && systemStat.EndDate < endDate)
				{
					count += (int)systemStat.StatDec2;
				}
			}

			return count;
		}

		#endregion //VehicleViewStats

		#region VehicleWebsiteEnquiries

		public DOBaseCollection VehicleWebsiteEnquiries
		{
			get
			{
				if (vehicleWebsiteEnquiries == null)
				{
					vehicleWebsiteEnquiries = new DOBaseCollection();
				}

				return vehicleWebsiteEnquiries;
			}
		}
		/// <summary>
		/// Counts each enquiry activity that lies inside the range once, using the same
		/// StartDate/EndDate test as the referral stats.
		/// </summary>
		public int GetWebsiteEnquiryCount(DateTime startDate, DateTime endDate)
		{
			int count = 0;

			foreach (DOOpportunityActivity oppAct in VehicleWebsiteEnquiries)
			{
				if (oppAct.StartDate >= startDate && oppAct.EndDate < endDate)
				{
					count++;
				}
			}

			return count;
		}

		#endregion //VehicleWebsiteEnquiries

		#region Private Fields

		private DOVehicle vehicle;
		private DOBaseCollection vehicleReferralStats;
		private DOBaseCollection vehiclePribeLiaTrans;
		private DOBaseCollection vehicleGoogleTrans;
		private DOBaseCollection vehicleFacebookTrans;
		private DOBaseCollection vehicleNeedACarTrans;
		private DOBaseCollection vehicleViewStats;
		private DOBaseCollection vehicleWebsiteEnquiries;

		#endregion //Private Fields
	}

	/// <summary>
	/// Groups one vehicle with its adverts and its stats container for display. Like the stats
	/// container, it has an empty table name and an Id that is always the empty Guid.
	/// </summary>
	[Serializable]
	[DatabaseTable("")]
	public class DOVehicleAdvertContainer : DOBaseCustom
	{
		#region Constructor

		public DOVehicleAdvertContainer() : this(true) { }
		public DOVehicleAdvertContainer(bool init) : base(init) { Initialize(init); }

		#endregion //Constructor

		#region Properties

		public override Guid Id
		{
			get
			{
				return new Guid();
			}
			set { }
		}

		public override string Caption
		{
			get 
			{
				return Translation.ADVERT + ((this.Vehicle != null) ? Translation.COLON + Vehicle.Caption : String.Empty);
			}
		}

		/// <summary>
		/// Builds a new array of eight colours on every read, so a caller that changes its copy
		/// does not affect other callers.
		/// </summary>
		public Color[] StandardColours
		{
			get
			{
				return new Color[] {
					Color.FromArgb(65, 140, 240),
					Color.FromArgb(252, 180, 65),
					Color.FromArgb(224, 64, 10),
					Color.FromArgb(5, 100, 146),
					Color.FromArgb(191, 191, 191),
					Color.FromArgb(26, 59, 105),
					Color.FromArgb(255, 227, 130),
					Color.FromArgb(18, 156, 221)
				};
			}
		}

		#endregion //Properties

		#region Children - Vehicles

		public DOVehicle Vehicle
		{
			get { return vehicle; }
			set { vehicle = value; }
		}

		/// <summary>
		/// True when the vehicle is already saved but the advert with channel None is still new.
		/// Vehicle must be set and that advert must be present before this is read, because neither
		/// is checked for null.
		/// </summary>
		public bool RequiresUserActivation
		{
			get
			{
				return (this.Vehicle.PersistenceStatus != ObjectPersistenceStatus.New && this.VehicleAdvertBestProspect.PersistenceStatus == ObjectPersistenceStatus.New);
			}
		}

		#endregion //Children - Vehicles

		#region VehicleAdverts

		/// <summary>
		/// Unlike the stats collections, this one can be replaced through the setter; the getter
		/// still creates an empty collection when none is set.
		/// </summary>
		[ReflectionHint(Copy = true)]
		public DOBaseCollection VehicleAdverts
		{
			get
			{
				if (vehicleAdverts == null)
				{
					vehicleAdverts = new DOBaseCollection();
				}

				return vehicleAdverts;
			}
			set
			{
				vehicleAdverts = value;
			}
		}

		/// <summary>
		/// Returns the first advert whose channel matches. Any later advert with the same channel
		/// is ignored by every property below.
		/// </summary>
		private DOVehicleAdvert GetVehicleAdvert(AdvertChannelType channelType)
		{
			return VehicleAdverts.GetFirstItem<DOVehicleAdvert>(delegate(DOVehicleAdvert vehicleAdv)
			{
				return (vehicleAdv.AdvertChannelType == channelType);
			});
		}

		public DOVehicleAdvert VehicleAdvertBestProspect
		{
			get
			{
				// The best-prospect advert is the one whose channel is None.
				return GetVehicleAdvert(AdvertChannelType.None);
			}
		}
		public DOVehicleAdvert VehicleAdvertGoogle
		{
			get
			{
				return GetVehicleAdvert(AdvertChannelType.Google);
			}
		}
		public DOVehicleAdvert VehicleAdvertFacebook
		{
			get
			{
				return GetVehicleAdvert(AdvertChannelType.Facebook);
			}
		}
		public DOVehicleAdvert VehicleAdvertPribeLia
		{
			get
			{
				return GetVehicleAdvert(AdvertChannelType.PribeLia);
			}
		}
		public DOVehicleAdvert VehicleAdvertNeedacar
		{
			get
			{
				return GetVehicleAdvert(AdvertChannelType.Needacar);
			}
		}

		#endregion //VehicleAdverts

		#region IsAdvertEnabled
		public bool IsAdvertEnabled
		{
			get
			{
				// Every branch requires a vehicle that is set and applicable. The first branch
				// passes when the linked sale is in progress.
				if (Vehicle != null && Vehicle.IsApplicable && Vehicle.SaleVehicleSale != null && Vehicle.SaleVehicleSale.Sale != null &&
					Vehicle.SaleVehicleSale.Sale.SaleStatusEnum == SaleStatus.InProgress)
				{
					return true;
				}
				else if (Vehicle != null && Vehicle.IsApplicable && Vehicle.SaleStatus != null &&
					Vehicle.SaleStatus.Member == 2)
				{
					return true;
				}
				else if (Vehicle != null && Vehicle.IsApplicable && Vehicle.VehicleStatus != null &&
					Vehicle.VehicleStatus.Member != 50)
				{
					return true;
				}

				return false;
			}
		}
		#endregion //IsAdvertEnabled

		#region VehicleStatsContainer

		public DOVehicleStatsContainer VehicleStatsContainer
		{
			get { return vehicleStatsContainer; }
			set { vehicleStatsContainer = value; }
		}

		#endregion // VehicleStatsContainer

		#region Static Methods

		public static string FormatImpressionCount(int count)
		{
			return FormatImpressionCount(count, Translation.NONE);
		}
		/// <summary>
		/// A count of zero or less gives defaultVal, and 1 to 99 gives a fixed text. A count of 100
		/// to 99,999 is divided by 1000 as a decimal, formatted with ONE_DEC_PLACE_STRING_FORMAT
		/// and given LETTER_K, so 1,250 is formatted from 1.25.
		/// </summary>
		public static string FormatImpressionCount(int count, string defaultVal)
		{
			string countStr = String.Empty;
			if (count <= 0)
			{
				countStr = defaultVal;
			}
			else if (count < 100)
			{
				countStr = Translation.LESS_THAN_100_IMP;
			}
			else if (count < 100000)
			{
				countStr = (Convert.ToDecimal(count) / 1000).ToString(Translation.ONE_DEC_PLACE_STRING_FORMAT) + Translation.LETTER_K;
			}
			else
			{
				// From 100,000 upwards, integer division drops the remainder, so 123,456 gives
				// "123" followed by LETTER_K.
				countStr = (count / 1000).ToString() + Translation.LETTER_K;
			}

			return countStr;
		}

		#endregion //Static Methods

		#region Constants
		public const string ViewType_Favourites = "Watchlists/Favourites";
		public const string ViewType_Views = "Views";
		public const string ViewType_Enquiries = "Enquiries";
		public const string ViewType_Impressions = "Impressions";
		public const string ViewType_Referrals = "Referrals";		
		#endregion //Constants

		#region Private Fields

		private DOVehicle vehicle;
		private DOBaseCollection vehicleAdverts;
		private DOVehicleStatsContainer vehicleStatsContainer;

		#endregion //Private Fields
	}

	/// <summary>
	/// A row of totals per advert channel and company, with columns mapped through DatabaseField
	/// but an empty table name. Its setters do not mark the object dirty, unlike those in
	/// DOVehicleStatusHis.
	/// </summary>
	[Serializable]
	[DatabaseTable("")]
	public class DOVehicleAdvertDealershipSpend : DOBaseCustom
	{
		#region Constructor

		public DOVehicleAdvertDealershipSpend() : this(true) { }
		public DOVehicleAdvertDealershipSpend(bool init) : base(init) { Initialize(init); }

		#endregion //Constructor

		#region Properties

		public override Guid Id
		{
			get { return id; }
			set { id = value; }
		}

		[DatabaseField("AdvertChannelType")]
		public AdvertChannelType AdvertChannelType
		{
			get { return advertChannelType; }
			set { advertChannelType = value; }
		}

		[DatabaseField("TotalSpend")]
		public decimal TotalSpend
		{
			get { return totalSpend; }
			set { totalSpend = value; }
		}

		[DatabaseField("TotalClicks")]
		public int TotalClicks
		{
			get { return totalClicks; }
			set { totalClicks = value; }
		}

		[DatabaseField("TotalImpressions")]
		public int TotalImpressions
		{
			get { return totalImpressions; }
			set { totalImpressions = value; }
		}

		[DatabaseField("CompanyId")]
		public Guid CompanyId
		{
			get { return companyId; }
			set { companyId = value; }
		}

		#endregion //Properties

		#region Public Methods

		/// <summary>
		/// Returns only the spend, so any display that relies on ToString shows the total amount.
		/// </summary>
		public override string ToString()
		{
			return TotalSpend.ToString();
		}

		#endregion //Public Methods

		#region Private Fields

		private Guid id;
		private AdvertChannelType advertChannelType;
		private decimal totalSpend;
		private int totalClicks;
		private int totalImpressions;
		private Guid companyId;

		#endregion //Private Fields
	}

	/// <summary>
	/// A persisted row in VehicleStatusHis. Id is kept in VehiclePriceHisId, which maps to the
	/// VehicleStatusHisId column.
	/// </summary>
	[Serializable]
	[DatabaseTable("VehicleStatusHis")]
	public sealed class DOVehicleStatusHis : DOBaseCustom
	{
		#region Constructor

		public DOVehicleStatusHis() : this(true) { }
		public DOVehicleStatusHis(bool init) : base(init) { Initialize(init); }

		#endregion //Constructor

		#region Declares

		/// <summary>
		/// Filter templates whose {0} placeholder takes one vehicle id, or a comma-separated list
		/// for the "in" form.
		/// </summary>
		public const string FilterVehicle = "VehicleId = {0}";
		public const string FilterVehicles = "VehicleId in ({0})";

		#endregion //Declares

		#region Properties

		public override Guid Id
		{
			get { return VehiclePriceHisId; }
			set { VehiclePriceHisId = value; }
		}

		[DatabaseField("VehicleStatusHisId", IsGuid = true)]
		public Guid VehiclePriceHisId
		{
			get { return vehiclePriceHisId; }
			set
			{
				// When StopPersistence returns true, the value is neither stored nor marked dirty.
				// Otherwise the change is stored and flags the row for saving. Every persisted
				// property below follows the same pattern.
				if (StopPersistence(vehiclePriceHisId, value)) return;
				vehiclePriceHisId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleId")]
		public Guid VehicleId
		{
			get { return vehicleId; }
			set
			{
				if (StopPersistence(vehicleId, value)) return;
				vehicleId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleStatusId")]
		public Guid VehicleStatusId
		{
			get { return vehicleStatusId; }
			set
			{
				if (StopPersistence(vehicleStatusId, value)) return;
				vehicleStatusId = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleStatusDesc")]
		public string VehicleStatusDesc
		{
			get { return vehicleStatusDesc; }
			set
			{
				if (StopPersistence(vehicleStatusDesc, value)) return;
				vehicleStatusDesc = value;
				SetPersistenceStatusDirty();
			}
		}

		[DatabaseField("VehicleStatusSupId")]
		public Guid VehicleStatusSupId
		{
			get { return vehicleStatusSupId; }
			set
			{
				if (StopPersistence(vehicleStatusSupId, value)) return;
				vehicleStatusSupId = value;
				SetPersistenceStatusDirty();
			}
		}

		#endregion //Properties

		#region Children

		/// <summary>
		/// Linked objects are not mapped to columns and are set without marking the row dirty; the
		/// caption properties below return an empty string when the link is null.
		/// </summary>
		public DOLookupInternal VehicleStatus
		{
			get { return vehicleStatus; }
			set { vehicleStatus = value; }
		}

		public string VehicleStatusCaption
		{
			get
			{
				return (this.VehicleStatus == null) ? String.Empty : this.VehicleStatus.Caption;
			}
		}

		public DOContactBase VehicleStatusSup
		{
			get { return vehicleStatusSup; }
			set { vehicleStatusSup = value; }
		}

		public string VehicleStatusSupCaption
		{
			get
			{
				return (VehicleStatusSup == null) ? String.Empty : VehicleStatusSup.Caption;
			}
		}

		public DOContact CreatedByContact
		{
			get { return createdByContact; }
			set { createdByContact = value; }
		}

		public string CreatedByCaption
		{
			get
			{
				return (CreatedByContact == null) ? String.Empty : CreatedByContact.Caption;
			}
		}

		#endregion //Children

		#region Private Fields

		private Guid vehiclePriceHisId;
		private Guid vehicleId;
		private Guid vehicleStatusId;
		private string vehicleStatusDesc;
		private Guid vehicleStatusSupId;
		private DOLookupInternal vehicleStatus;
		private DOContactBase vehicleStatusSup;
		private DOContact createdByContact;

		#endregion //Private Fields
	}

	/// <summary>
	/// A per-advert spend total whose Id is VehicleAdvertId itself, so setting either one sets
	/// both.
	/// </summary>
	[Serializable]
	[DatabaseTable("")]
	public class DOVehicleAdvertSpendResult : DOBaseCustom
	{
		#region Constructor

		public DOVehicleAdvertSpendResult() : this(true) { }
		public DOVehicleAdvertSpendResult(bool init) : base(init) { Initialize(init); }

		#endregion //Constructor

		#region Properties

		public override Guid Id
		{
			get
			{
				return this.VehicleAdvertId;
			}
			set { this.VehicleAdvertId = value; }
		}

		[DatabaseField("VehicleAdvertId")]
		public Guid VehicleAdvertId
		{
			get { return vehicleAdvertId; }
			set { vehicleAdvertId = value; }
		}

		[DatabaseField("TotalSpend")]
		public decimal TotalSpend
		{
			get { return totalSpend; }
			set { totalSpend = value; }
		}

		[DatabaseField("TotalClicks")]
		public int TotalClicks
		{
			get { return totalClicks; }
			set { totalClicks = value; }
		}

		[DatabaseField("TotalImpressions")]
		public int TotalImpressions
		{
			get { return totalImpressions; }
			set { totalImpressions = value; }
		}

		#endregion //Properties

		#region Private Fields

		private Guid vehicleAdvertId;
		private decimal totalSpend;
		private int totalClicks;
		private int totalImpressions;

		#endregion //Private Fields
	}

	/// <summary>
	/// Sorts advert transactions by the StockNo of the advert's vehicle. If either side lacks an
	/// advert or a vehicle, the pair counts as equal.
	/// </summary>
	public class VehicleAdvertTranVehicleComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			DOVehicleAdvertTran do1 = object1 as DOVehicleAdvertTran;
			DOVehicleAdvertTran do2 = object2 as DOVehicleAdvertTran;
			
			if (do1 != null && do1.VehicleAdvert != null && do1.VehicleAdvert.Vehicle != null &&
				do2 != null && do2.VehicleAdvert != null && do2.VehicleAdvert.Vehicle != null)
			{
				return do1.VehicleAdvert.Vehicle.StockNo.CompareTo(do2.VehicleAdvert.Vehicle.StockNo);
			}
			
			return 0;
		}
	}

	/// <summary>
	/// Sorts by channel in enum order. Pairs that are missing an advert count as equal.
	/// </summary>
	public class VehicleAdvertTranChannelComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			DOVehicleAdvertTran do1 = object1 as DOVehicleAdvertTran;
			DOVehicleAdvertTran do2 = object2 as DOVehicleAdvertTran;

			if (do1 != null && do1.VehicleAdvert != null &&
				do2 != null && do2.VehicleAdvert != null)
			{
				return do1.VehicleAdvert.AdvertChannelType.CompareTo(do2.VehicleAdvert.AdvertChannelType);
			}

			return 0;
		}
	}

	/// <summary>
	/// Sorts ascending by StartDate, treating any pair with an item that is not a
	/// DOVehicleAdvertTran as equal. The three comparers that follow work the same way on other
	/// fields.
	/// </summary>
	public class VehicleAdvertTranStartDateComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			DOVehicleAdvertTran do1 = object1 as DOVehicleAdvertTran;
			DOVehicleAdvertTran do2 = object2 as DOVehicleAdvertTran;
			
			if (do1 != null && do2 != null)
			{
				return do1.StartDate.CompareTo(do2.StartDate);
			}
			
			return 0;
		}
	}

	/// <summary>
	/// Ascending by ImpressionCount, so the fewest impressions come first.
	/// </summary>
	public class VehicleAdvertTranImpressionCountComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			DOVehicleAdvertTran do1 = object1 as DOVehicleAdvertTran;
			DOVehicleAdvertTran do2 = object2 as DOVehicleAdvertTran;
			
			if (do1 != null && do2 != null)
			{
				return do1.ImpressionCount.CompareTo(do2.ImpressionCount);
			}
			
			return 0;
		}
	}

	/// <summary>
	/// Ascending by ClickCount.
	/// </summary>
	public class VehicleAdvertTranClickCountComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			DOVehicleAdvertTran do1 = object1 as DOVehicleAdvertTran;
			DOVehicleAdvertTran do2 = object2 as DOVehicleAdvertTran;
			
			if (do1 != null && do2 != null)
			{
				return do1.ClickCount.CompareTo(do2.ClickCount);
			}
			
			return 0;
		}
	}

	/// <summary>
	/// Ascending by AmountSpent, so the lowest spend comes first.
	/// </summary>
	public class VehicleAdvertTranAmountSpentComparer : IComparer
	{
		public int Compare(object object1, object object2)
		{
			DOVehicleAdvertTran do1 = object1 as DOVehicleAdvertTran;
			DOVehicleAdvertTran do2 = object2 as DOVehicleAdvertTran;
			
			if (do1 != null && do2 != null)
			{
				return do1.AmountSpent.CompareTo(do2.AmountSpent);
			}
			
			return 0;
		}
	}
}
