/*
 * Models one vehicle's advert on a paid channel as a database-mapped object, plus a tolerance
 * scale that scores numeric matches and a comparer that ranks match results. The persisted
 * properties of DOVehicleAdvert go through StopPersistence and SetPersistenceStatusDirty. Spend,
 * click and impression totals, the linked Vehicle and the daily minimum override are plain
 * in-memory values that the budget, caption and status properties read. Status text and the
 * suggested next action both combine CurrentStatus, the RequestedStatus flags and the linked
 * vehicle's sold state, and both fall back to Unknown or None while Vehicle is null. The filter
 * constants are String.Format templates for where clauses. DOVehicleMatchNumericScale gives 1
 * inside a tolerance band around a base value and a devalued factor outside it, and
 * VehicleMatchFactorComparer orders evaluations by MatchFactor, highest first.
 */
using System;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;

namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Maps a VehicleAdvert row: the channel, campaign, status, budget and targeting values are
    /// persisted fields, while the totals and the linked vehicle are filled in by callers before
    /// the derived budget and status properties are read.
    /// </summary>
    [Serializable]
    [DatabaseTable("VehicleAdvert")]
    public class DOVehicleAdvert : DOBaseCustom
    {
        /// <summary>
        /// Per-channel daily floors read by ApplicableDailyBudget, MinimumMonthlyBudget,
        /// FacebookEffectiveMonthlyBudget and IsTotalSpendWithinVehicleBudget. They are static and
        /// writable, so assigning one changes the result for every instance at once; the Facebook
        /// value is built from the double 1.63 through the decimal(double) constructor.
        /// </summary>
        public static decimal FacebookMinimumDailyBudget = new decimal(1.63);
        public static decimal GoogleMinimumDailyBudget = new decimal(3);

        /// <summary>
        /// Divisor that turns MonthlyBudget into DailyBudget, so the month is spread over 24 days
        /// rather than its calendar length; for example 96 a month gives exactly 4.00 a day.
        /// </summary>
        public const decimal EffectiveMonthDays = 24m;

        // The advert's captions and messages by their keys (the panels show the budget, spend,
        // results and costs captions after their own labels); any other key gives an empty string.
        private static string _Res(string key) => key switch
        {
            "DOVehicleAdvert.Caption.None" => "None",
            "DOVehicleAdvert.Caption.Google" => "Google",
            "DOVehicleAdvert.Caption.Facebook" => "Facebook",
            "DOVehicleAdvert.Caption.PribeLia" => "PribeLia",
            "DOVehicleAdvert.Caption.Needacar" => "Needacar",
            "DOVehicleAdvert.RequestedUserStatusCaption.Publish" => "Publish requested",
            "DOVehicleAdvert.RequestedUserStatusCaption.Pause" => "Pause requested",
            "DOVehicleAdvert.RequestedUserStatusCaption.Resume" => "Resume requested",
            "DOVehicleAdvert.CurrentStatusCaption.None" => "Not published",
            "DOVehicleAdvert.CurrentStatusCaption.Paused" => "Paused",
            "DOVehicleAdvert.CurrentStatusCaption.PausedByWelvorioAction" => "Paused automatically",
            "DOVehicleAdvert.CurrentStatusCaption.Published" => "Published",
            "DOVehicleAdvert.CurrentStatusCaption.Publishing" => "Publishing",
            "DOVehicleAdvert.CurrentStatusCaption.Removed" => "Removed",
            "DOVehicleAdvert.CurrentStatusCaption.Pausing" => "Pausing",
            "DOVehicleAdvert.CurrentStatusCaption.Resuming" => "Resuming",
            "DOVehicleAdvert.StatusCaption.Unknown" => "Unknown",
            "DOVehicleAdvert.StatusCaption.NotPublishable" => "Not publishable (vehicle sold)",
            "DOVehicleAdvert.StatusCaption.NotPublishing" => "Not publishing",
            "DOVehicleAdvert.StatusCaption.Separator" => " - {0}",
            "DOVehicleAdvert.BudgetCaption" => "${0:#,##0.00} a month, ${1:#,##0.00} a click",
            "DOVehicleAdvert.SpendCaption" => "${0:#,##0.00} this month",
            "DOVehicleAdvert.ResultsCaption" => "{0:#,##0} clicks, {1:#,##0} impressions",
            "DOVehicleAdvert.CostsCaption" => "${0:#,##0.00} a click",
            "DOVehicleAdvert.CostsCaption.Unknown" => "Unknown (no clicks yet)",
            "IsTotalSpendWithinVehicleBudget.NotOtherPaidMarketingChannels" => "Only the Google and Facebook channels have a budget and a campaign length.",
            _ => string.Empty
        };

        /// <summary>
        /// {0} is pasted as is inside in (...), so the caller passes a comma-separated list whose
        /// ids are already written as SQL literals.
        /// </summary>
        public const string FilterIds = "VehicleAdvertId in ({0})";
        /// <summary>
        /// Takes no arguments and returns rows newest first by CreatedDate.
        /// </summary>
        public const string FilterAll = "VehicleAdvertId != '00000000-0000-0000-0000-000000000000' order by CreatedDate desc";
        /// <summary>
        /// Placeholders are {0} company id, {1} channel type (used twice) and {2} a status list. An
        /// advert matches when its vehicle has an advert on that channel and is RecordType 0,
        /// active, not deleted, in the company and has at least one attachment with AttachmentType
        /// above 0. It must not appear on a sale with SaleVehicleType 0 whose sale is RecordType 0,
        /// and its CurrentStatus must be in {2} or any RequestedStatus value must be set.
        /// </summary>
        public const string FilterVehiclesCurrentStockByChannelTypeAndStatus = "VehicleAdvertId != '00000000-0000-0000-0000-000000000000' and AdvertChannelType={1} and VehicleId in (select v.vehicleId from VehicleAdvert va inner join Vehicle v on v.vehicleid = va.vehicleid  where v.RecordType = 0 and v.Active = 1 and v.Deleted = 0 and v.CompanyId = {0} and va.AdvertChannelType={1} and (select count(*) from VehicleAttachment [vat] where [vat].VehicleId = v.VehicleId and [vat].AttachmentType > 0) > 0) and VehicleId not in (select sv.VehicleId from SaleVehicle sv inner join Sale s on s.SaleId = sv.SaleId where sv.SaleVehicleType = 0 and s.RecordType = 0) and (CurrentStatus in ({2}) or RequestedStatus > 0)";
        /// <summary>
        /// Same conditions as the company-scoped filter above without the CompanyId test, so the
        /// numbering shifts: {0} is the channel type and {1} the status list.
        /// </summary>
        public const string FilterVehiclesCurrentStockByChannelTypeAndStatusForEntireAccount = "VehicleAdvertId != '00000000-0000-0000-0000-000000000000' and AdvertChannelType={0} and VehicleId in (select v.vehicleId from VehicleAdvert va inner join Vehicle v on v.vehicleid = va.vehicleid  where v.RecordType = 0 and v.Active = 1 and v.Deleted = 0 and va.AdvertChannelType={0} and (select count(*) from VehicleAttachment [va] where [va].VehicleId = v.VehicleId and [va].AttachmentType > 0) > 0) and VehicleId not in (select sv.VehicleId from SaleVehicle sv inner join Sale s on s.SaleId = sv.SaleId where sv.SaleVehicleType = 0 and s.RecordType = 0) and (CurrentStatus in ({1}) or RequestedStatus > 0)";

        /// <summary>
        /// {0} channel type, {1} a single status to exclude, {2} a comma-separated list of campaign
        /// ids as SQL literals.
        /// </summary>
        public const string FilterCampaignIdsStatusChannel = "AdvertChannelType = {0} and CurrentStatus != {1} and CampaignId in ({2})";
        /// <summary>
        /// Same as the filter above without the status test, so the campaign list moves to {1}.
        /// </summary>
        public const string FilterCampaignIdsChannel = "AdvertChannelType = {0} and CampaignId in ({1})";
        /// <summary>
        /// {0} channel type and {1} a list of statuses; rows in any listed status are left out.
        /// </summary>
        public const string FilterByNotCurrentStatus = "AdvertChannelType = {0} and CurrentStatus not in ({1})";

        /// <summary>
        /// {0} channel type, {1} a status, {2} a modified-date cutoff and {3} company id. Rows not
        /// in status {1} always match; rows in status {1} match only when ModifiedDate is after
        /// {2}. A row with an empty CampaignId never matches.
        /// </summary>
        public const string FilterAdvertsNotRemovedInLastMonth = @"vehicleadvertid in (
select vehicleadvertid from vehicleadvert va
inner join vehicle v on v.vehicleid = va.VehicleId
where va.AdvertChannelType = {0} and va.CampaignId!='' and (va.CurrentStatus!= {1} or (va.CurrentStatus = {1} and va.ModifiedDate > {2})) and v.CompanyId = {3}
)";

        /// <summary>
        /// Identical to the filter above except that rows without a CampaignId are kept as well.
        /// </summary>
        public const string FilterAdvertsNotRemovedInLastMonthAccount = @"vehicleadvertid in (
select vehicleadvertid from vehicleadvert va
inner join vehicle v on v.vehicleid = va.VehicleId
where va.AdvertChannelType = {0} and (va.CurrentStatus!= {1} or (va.CurrentStatus = {1} and va.ModifiedDate > {2})) and v.CompanyId = {3}
)";

        /// <summary>
        /// Single-vehicle, vehicle-list and channel-plus-vehicle-list selectors; the list
        /// placeholders take comma-separated SQL literals.
        /// </summary>
        public const string FilterVehicle = "VehicleId = {0}";
        public const string FilterVehicles = "VehicleId in ({0})";
        public const string FilterChannelVehicles = "AdvertChannelType = {0} and VehicleId in ({1})";

        private Guid _vehicleAdvertId;
        private Guid _vehicleId;
        private AdvertChannelType _advertChannelType;
        private string _campaignId;
        private AdvertStatus _currentStatus;
        private AdvertActionType _requestedStatus;
        private AdvertSystemActionType _requestedSystemStatus;
        private decimal _monthlyBudget;
        private decimal _costPerClickAmount;
        private string _demographicCsvLocation;
        private AdvertSettingMode _demographicLocationMode;
        private AdvertGoogleAgeGroup _demographicAgeGroup;
        private AdvertSettingMode _demographicAgeGroupMode;
        private AdvertGoogleGender _demographicGender;
        private AdvertSettingMode _demographicGenderMode;
        private string _demographicCsvInterests;
        private AdvertSettingMode _demographicInterestsMode;

        /// <summary>
        /// Not a database field; StatusCaption and SuggestedNextUserStatus read it for the sold
        /// check, and setting it does not mark the object dirty.
        /// </summary>
        private DOVehicle vehicle;

        /// <summary>
        /// Created lazily by VehicleAdvertTrans, so it stays null until that property is first
        /// read.
        /// </summary>
        private DOBaseCollection _vehicleAdvertTrans;

        /// <summary>
        /// In-memory totals filled in by callers; nothing in this class loads or persists them, and
        /// they drive the spend, results, cost and budget checks.
        /// </summary>
        private decimal _totalSpend;
        private int _totalClicks;
        private int _totalImpressions;

        /// <summary>
        /// Only the Facebook branch of ApplicableDailyBudget reads this; it stays 0 unless a caller
        /// sets it.
        /// </summary>
        private decimal _dailyBudgetMinimumOverride;

        /// <summary>
        /// Same as constructing with init set to true.
        /// </summary>
        public DOVehicleAdvert()
            : this(true)
        {
        }

        /// <summary>
        /// The base constructor runs first, then Initialize receives the same flag.
        /// </summary>
        public DOVehicleAdvert(bool init)
            : base(init)
        {
            Initialize(init);
        }

        #region Properties

        /// <summary>
        /// Routes the base-class identity onto VehicleAdvertId, so writes through Id get the same
        /// persistence check and dirty marking as the database key.
        /// </summary>
        public override Guid Id
        {
            get { return VehicleAdvertId; }
            set { VehicleAdvertId = value; }
        }

        /// <summary>
        /// Display name of the channel; a channel value without a branch here gives an empty
        /// string.
        /// </summary>
        public override string Caption
        {
            get
            {
                if (this.AdvertChannelType == AdvertChannelType.None)
                {
                    return _Res("DOVehicleAdvert.Caption.None");
                }
                else if (this.AdvertChannelType == AdvertChannelType.Google)
                {
                    return _Res("DOVehicleAdvert.Caption.Google");
                }
                else if (this.AdvertChannelType == AdvertChannelType.Facebook)
                {
                    return _Res("DOVehicleAdvert.Caption.Facebook");
                }
                else if (this.AdvertChannelType == AdvertChannelType.PribeLia)
                {
                    return _Res("DOVehicleAdvert.Caption.PribeLia");
                }
                else if (this.AdvertChannelType == AdvertChannelType.Needacar)
                {
                    return _Res("DOVehicleAdvert.Caption.Needacar");
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Each DatabaseField setter in this class follows the same pattern: when
        /// StopPersistence(old, new) returns true the setter returns without storing or marking
        /// anything; otherwise it stores the value and calls SetPersistenceStatusDirty so the
        /// change is saved.
        /// </summary>
        [DatabaseField("VehicleAdvertId", IsGuid = true)]
        public Guid VehicleAdvertId
        {
            get { return _vehicleAdvertId; }
            set
            {
                if (StopPersistence(_vehicleAdvertId, value))
                {
                    return;
                }
                _vehicleAdvertId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("VehicleId")]
        public Guid VehicleId
        {
            get { return _vehicleId; }
            set
            {
                if (StopPersistence(_vehicleId, value))
                {
                    return;
                }
                _vehicleId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("AdvertChannelType")]
        public AdvertChannelType AdvertChannelType
        {
            get { return _advertChannelType; }
            set
            {
                if (StopPersistence(_advertChannelType, value))
                {
                    return;
                }
                _advertChannelType = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("CampaignId")]
        public string CampaignId
        {
            get { return _campaignId; }
            set
            {
                if (StopPersistence(_campaignId, value))
                {
                    return;
                }
                _campaignId = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("CurrentStatus")]
        public AdvertStatus CurrentStatus
        {
            get { return _currentStatus; }
            set
            {
                if (StopPersistence(_currentStatus, value))
                {
                    return;
                }
                _currentStatus = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("RequestedStatus")]
        public AdvertActionType RequestedStatus
        {
            get { return _requestedStatus; }
            set
            {
                if (StopPersistence(_requestedStatus, value))
                {
                    return;
                }
                _requestedStatus = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("RequestedSystemStatus")]
        public AdvertSystemActionType RequestedSystemStatus
        {
            get { return _requestedSystemStatus; }
            set
            {
                if (StopPersistence(_requestedSystemStatus, value))
                {
                    return;
                }
                _requestedSystemStatus = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("MonthlyBudget")]
        public decimal MonthlyBudget
        {
            get { return _monthlyBudget; }
            set
            {
                if (StopPersistence(_monthlyBudget, value))
                {
                    return;
                }
                _monthlyBudget = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("CostPerClickAmount")]
        public decimal CostPerClickAmount
        {
            get { return _costPerClickAmount; }
            set
            {
                if (StopPersistence(_costPerClickAmount, value))
                {
                    return;
                }
                _costPerClickAmount = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DemographicCsvLocation")]
        public string DemographicCsvLocation
        {
            get { return _demographicCsvLocation; }
            set
            {
                if (StopPersistence(_demographicCsvLocation, value))
                {
                    return;
                }
                _demographicCsvLocation = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DemographicLocationMode")]
        public AdvertSettingMode DemographicLocationMode
        {
            get { return _demographicLocationMode; }
            set
            {
                if (StopPersistence(_demographicLocationMode, value))
                {
                    return;
                }
                _demographicLocationMode = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DemographicAgeGroup")]
        public AdvertGoogleAgeGroup DemographicAgeGroup
        {
            get { return _demographicAgeGroup; }
            set
            {
                if (StopPersistence(_demographicAgeGroup, value))
                {
                    return;
                }
                _demographicAgeGroup = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DemographicAgeGroupMode")]
        public AdvertSettingMode DemographicAgeGroupMode
        {
            get { return _demographicAgeGroupMode; }
            set
            {
                if (StopPersistence(_demographicAgeGroupMode, value))
                {
                    return;
                }
                _demographicAgeGroupMode = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DemographicGender")]
        public AdvertGoogleGender DemographicGender
        {
            get { return _demographicGender; }
            set
            {
                if (StopPersistence(_demographicGender, value))
                {
                    return;
                }
                _demographicGender = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DemographicGenderMode")]
        public AdvertSettingMode DemographicGenderMode
        {
            get { return _demographicGenderMode; }
            set
            {
                if (StopPersistence(_demographicGenderMode, value))
                {
                    return;
                }
                _demographicGenderMode = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DemographicCsvInterests")]
        public string DemographicCsvInterests
        {
            get { return _demographicCsvInterests; }
            set
            {
                if (StopPersistence(_demographicCsvInterests, value))
                {
                    return;
                }
                _demographicCsvInterests = value;
                SetPersistenceStatusDirty();
            }
        }

        [DatabaseField("DemographicInterestsMode")]
        public AdvertSettingMode DemographicInterestsMode
        {
            get { return _demographicInterestsMode; }
            set
            {
                if (StopPersistence(_demographicInterestsMode, value))
                {
                    return;
                }
                _demographicInterestsMode = value;
                SetPersistenceStatusDirty();
            }
        }

        /// <summary>
        /// Plain holder with no dirty marking; the status logic treats a null value as unknown.
        /// </summary>
        public DOVehicle Vehicle
        {
            get { return vehicle; }
            set { vehicle = value; }
        }

        /// <summary>
        /// Never returns null: the first read creates an empty collection and later reads return
        /// that same instance.
        /// </summary>
        public DOBaseCollection VehicleAdvertTrans
        {
            get
            {
                if (_vehicleAdvertTrans == null)
                {
                    _vehicleAdvertTrans = new DOBaseCollection();
                }
                return _vehicleAdvertTrans;
            }
        }

        /// <summary>
        /// Plain value with no persistence check; SpendCaption, CostsCaption, TotalSpentPercentage
        /// and the budget check all read it.
        /// </summary>
        public decimal TotalSpend
        {
            get { return _totalSpend; }
            set { _totalSpend = value; }
        }

        public int TotalClicks
        {
            get { return _totalClicks; }
            set { _totalClicks = value; }
        }

        public int TotalImpressions
        {
            get { return _totalImpressions; }
            set { _totalImpressions = value; }
        }

        /// <summary>
        /// Splits MonthlyBudget over EffectiveMonthDays and rounds up to the next 0.10. For example
        /// 100 / 24 = 4.1666…, / 0.10 = 41.67, ceiling 42, × 0.10 = 4.20; a budget of 0 gives 0.
        /// </summary>
        public decimal DailyBudget
        {
            get
            {
                var rawValue = MonthlyBudget / EffectiveMonthDays;
                var trimValue = 0.10m;
                return Math.Ceiling(rawValue / trimValue) * trimValue;
            }
        }

        /// <summary>
        /// Raises the Facebook floor in ApplicableDailyBudget unless it is large enough to be
        /// ignored there.
        /// </summary>
        public decimal DailyBudgetMinimumOverride
        {
            get { return _dailyBudgetMinimumOverride; }
            set { _dailyBudgetMinimumOverride = value; }
        }

        /// <summary>
        /// The daily amount to apply, taken as the largest of three values: DailyBudget, the cost
        /// per click, and either five clicks' worth or the channel floor, whichever is higher.
        /// </summary>
        public decimal ApplicableDailyBudget
        {
            get
            {
                Decimal minimumBudget = Math.Max(DailyBudget, this.CostPerClickAmount);

                // Channels without a case keep a floor of 0. Five times a non-negative cost per
                // click is never below that floor, so for them the five-click amount is always the
                // one compared.
                decimal advertChannelMinBudget = 0.0m;
                switch (this.AdvertChannelType)
                {
                    case AdvertChannelType.Google:
                        advertChannelMinBudget = GoogleMinimumDailyBudget;
                        break;
                    case AdvertChannelType.Facebook:
                        // An override of at least 10 that is also at least twice the Facebook
                        // minimum (3.26) is dropped and the plain minimum 1.63 is used. A smaller
                        // override raises the floor to itself, so 5 gives 5, while 0 or any value
                        // under 1.63 leaves 1.63.
                        if ((DailyBudgetMinimumOverride >= FacebookMinimumDailyBudget * 2) && (DailyBudgetMinimumOverride >= 10))
                            advertChannelMinBudget = FacebookMinimumDailyBudget;
                        else
                            advertChannelMinBudget = Math.Max(FacebookMinimumDailyBudget, DailyBudgetMinimumOverride);
                        break;
                    default:
                        break;
                }

                // Five clicks at the current bid. For example, Google with MonthlyBudget 100 and
                // cost per click 0.50 gives 2.50, which is under the 3 floor, so the result is
                // max(4.20, 3) = 4.20. At a 1.00 bid, 5.00 clears the floor and the result is
                // max(4.20, 5.00) = 5.00.
                var advertChannelBudget = this.CostPerClickAmount * 5;
                if (advertChannelBudget < advertChannelMinBudget)
                {
                    minimumBudget = Math.Max(minimumBudget, advertChannelMinBudget);
                }
                else
                {
                    minimumBudget = Math.Max(minimumBudget, advertChannelBudget);
                }

                return minimumBudget;
            }
        }

        /// <summary>
        /// MonthlyBudget plus 0.4 of the Facebook daily minimum, so 100 becomes 100 + 0.652 =
        /// 100.652. IsTotalSpendWithinVehicleBudget compares Facebook spend against this value.
        /// </summary>
        public decimal FacebookEffectiveMonthlyBudget
        {
            get
            {
                return MonthlyBudget + (FacebookMinimumDailyBudget * 0.4M);
            }
        }

        /// <summary>
        /// Getter parses the stored CSV, which must not be null because Split is called on it
        /// directly. Splitting is on commas only, and empty entries are dropped. TryParse leaves 0
        /// for any entry that is not an integer, so "12,,abc,7" gives [12, 0, 7].
        /// </summary>
        public Int32[] DemographicCsvLocationArray
        {
            get
            {
                String[] locationIdsStrings = DemographicCsvLocation.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                Int32[] locationIds = new Int32[locationIdsStrings.Length];

                for (int idIndex = 0; idIndex < locationIdsStrings.Length; ++idIndex)
                {
                    Int32 outValue = default(Int32);
                    Int32.TryParse(locationIdsStrings[idIndex], out outValue);
                    locationIds[idIndex] = outValue;
                }

                return locationIds;
            }
            // Joins with _Utility.FieldSeparator(), while the getter splits only on commas, so
            // reading the ids back as separate values depends on that separator being a comma.
            set
            {
                DemographicCsvLocation = String.Join(_Utility.FieldSeparator(), value);
            }
        }

        /// <summary>
        /// Same parsing and joining rules as DemographicCsvLocationArray, applied to the interests
        /// CSV, which must also be non-null when read.
        /// </summary>
        public Int32[] DemographicCsvInterestsArray
        {
            get
            {
                String[] idsStrings = DemographicCsvInterests.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                Int32[] ids = new Int32[idsStrings.Length];

                for (int idIndex = 0; idIndex < idsStrings.Length; ++idIndex)
                {
                    Int32 outValue = default(Int32);
                    Int32.TryParse(idsStrings[idIndex], out outValue);
                    ids[idIndex] = outValue;
                }

                return ids;
            }
            set
            {
                DemographicCsvInterests = String.Join(_Utility.FieldSeparator(), value);
            }
        }

        /// <summary>
        /// Returns the same per-channel constants that ApplicableDailyBudget uses as daily floors,
        /// and 0 for channels other than Facebook and Google.
        /// </summary>
        public decimal MinimumMonthlyBudget
        {
            get
            {
                if (this.AdvertChannelType == AdvertChannelType.Facebook)
                {
                    return FacebookMinimumDailyBudget;
                }
                else if (this.AdvertChannelType == AdvertChannelType.Google)
                {
                    return GoogleMinimumDailyBudget;
                }
                return 0;
            }
        }

        /// <summary>
        /// When several flags are set, Publish wins over Pause and Pause over Resume. With no flags
        /// set the result is an empty string, which StatusCaption uses to decide whether to append
        /// a suffix.
        /// </summary>
        public string RequestedUserStatusCaption
        {
            get
            {
                if (RequestedStatus.HasFlag(AdvertActionType.Publish))
                {
                    return _Res("DOVehicleAdvert.RequestedUserStatusCaption.Publish");
                }
                else if (RequestedStatus.HasFlag(AdvertActionType.Pause))
                {
                    return _Res("DOVehicleAdvert.RequestedUserStatusCaption.Pause");
                }
                else if (RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return _Res("DOVehicleAdvert.RequestedUserStatusCaption.Resume");
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Caption for the stored status alone; values without a case, such as any pausing or
        /// resuming state, fall to Unknown. StatusCaption uses it only as its last fallback.
        /// </summary>
        private string CurrentStatusCaption
        {
            get
            {
                switch (CurrentStatus)
                {
                    case AdvertStatus.None:
                        return _Res("DOVehicleAdvert.CurrentStatusCaption.None");
                    case AdvertStatus.Paused:
                        return _Res("DOVehicleAdvert.CurrentStatusCaption.Paused");
                    case AdvertStatus.PausedAuto:
                        return _Res("DOVehicleAdvert.CurrentStatusCaption.PausedByWelvorioAction");
                    case AdvertStatus.Published:
                        return _Res("DOVehicleAdvert.CurrentStatusCaption.Published");
                    case AdvertStatus.Publishing:
                        return _Res("DOVehicleAdvert.CurrentStatusCaption.Publishing");
                    case AdvertStatus.Removed:
                        return _Res("DOVehicleAdvert.CurrentStatusCaption.Removed");
                    default:
                        return _Res("DOVehicleAdvert.StatusCaption.Unknown");
                }
            }
        }

        /// <summary>
        /// Rules are checked in order and the first match wins, so an earlier, broader test hides
        /// later ones. When no rule matches, the result is the stored status caption plus " - " and
        /// the requested-action caption.
        /// </summary>
        public string StatusCaption
        {
            get
            {
                if (Vehicle == null)
                {
                    return _Res("DOVehicleAdvert.StatusCaption.Unknown");
                }

                // A sold vehicle blocks every other status; a null VehicleStatus skips this check
                // through the null-conditional read.
                if (Vehicle.VehicleStatus?.Member == (int)VehicleStatus.Sold)
                {
                    return _Res("DOVehicleAdvert.StatusCaption.NotPublishable");
                }

                // An advert that was never published or has been removed, with no pending request,
                // reads as not publishing. A pending Publish request on the same statuses reads as
                // Publishing.
                if ((CurrentStatus == AdvertStatus.None || CurrentStatus == AdvertStatus.Removed) && !RequestedStatus.HasFlag(AdvertActionType.Pause) && !RequestedStatus.HasFlag(AdvertActionType.Publish) && !RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return _Res("DOVehicleAdvert.StatusCaption.NotPublishing");
                }

                if ((CurrentStatus == AdvertStatus.None || CurrentStatus == AdvertStatus.Removed) && RequestedStatus.HasFlag(AdvertActionType.Publish))
                {
                    return _Res("DOVehicleAdvert.CurrentStatusCaption.Publishing");
                }

                if ((CurrentStatus == AdvertStatus.Published || CurrentStatus == AdvertStatus.Publishing) && !RequestedStatus.HasFlag(AdvertActionType.Pause) && !RequestedStatus.HasFlag(AdvertActionType.Publish) && !RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return _Res("DOVehicleAdvert.CurrentStatusCaption.Published");
                }

                // A Pause request on a live or automatically paused advert shows as Pausing. A
                // Paused or PausedAuto advert with a Publish request shows as Resuming.
                if ((CurrentStatus == AdvertStatus.Published || CurrentStatus == AdvertStatus.Publishing || CurrentStatus == AdvertStatus.PausedAuto) && RequestedStatus.HasFlag(AdvertActionType.Pause))
                {
                    return _Res("DOVehicleAdvert.CurrentStatusCaption.Pausing");
                }

                if ((CurrentStatus == AdvertStatus.Paused) && !RequestedStatus.HasFlag(AdvertActionType.Pause) && !RequestedStatus.HasFlag(AdvertActionType.Publish) && !RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return _Res("DOVehicleAdvert.CurrentStatusCaption.Paused");
                }

                if ((CurrentStatus == AdvertStatus.PausedAuto) && !RequestedStatus.HasFlag(AdvertActionType.Pause) && !RequestedStatus.HasFlag(AdvertActionType.Publish) && !RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return _Res("DOVehicleAdvert.CurrentStatusCaption.PausedByWelvorioAction");
                }

                if ((CurrentStatus == AdvertStatus.Paused || CurrentStatus == AdvertStatus.PausedAuto) && RequestedStatus.HasFlag(AdvertActionType.Publish))
                {
                    return _Res("DOVehicleAdvert.CurrentStatusCaption.Resuming");
                }

                // Reached by combinations the rules above do not cover. For example, Paused with
                // only Resume requested gives "Paused - Resume requested", and Published with
                // Publish requested gives "Published - Publish requested".
                String currentStatusCaption = CurrentStatusCaption;
                if (RequestedUserStatusCaption.Length > 0)
                {
                    currentStatusCaption += String.Format(_Res("DOVehicleAdvert.StatusCaption.Separator"), RequestedUserStatusCaption);
                }

                return currentStatusCaption;
            }
        }

        /// <summary>
        /// Mirrors the rule order of StatusCaption and maps each state to the action a user could
        /// take next: Publish when not publishing, Pause when live, Resume when paused by the user,
        /// and None while a request is pending, when the vehicle is sold or missing, or for any
        /// unmatched case.
        /// </summary>
        public AdvertActionType SuggestedNextUserStatus
        {
            get
            {
                if (Vehicle == null)
                {
                    return AdvertActionType.None;
                }

                if (Vehicle.VehicleStatus?.Member == (int)VehicleStatus.Sold)
                {
                    return AdvertActionType.None;
                }

                if ((CurrentStatus == AdvertStatus.None || CurrentStatus == AdvertStatus.Removed) && !RequestedStatus.HasFlag(AdvertActionType.Pause) && !RequestedStatus.HasFlag(AdvertActionType.Publish) && !RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return AdvertActionType.Publish;
                }

                if ((CurrentStatus == AdvertStatus.None || CurrentStatus == AdvertStatus.Removed) && RequestedStatus.HasFlag(AdvertActionType.Publish))
                {
                    return AdvertActionType.None;
                }

                if ((CurrentStatus == AdvertStatus.Published || CurrentStatus == AdvertStatus.Publishing) && !RequestedStatus.HasFlag(AdvertActionType.Pause) && !RequestedStatus.HasFlag(AdvertActionType.Publish) && !RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return AdvertActionType.Pause;
                }

                if ((CurrentStatus == AdvertStatus.Published || CurrentStatus == AdvertStatus.Publishing || CurrentStatus == AdvertStatus.PausedAuto) && RequestedStatus.HasFlag(AdvertActionType.Pause))
                {
                    return AdvertActionType.None;
                }

                if ((CurrentStatus == AdvertStatus.Paused) && !RequestedStatus.HasFlag(AdvertActionType.Pause) && !RequestedStatus.HasFlag(AdvertActionType.Publish) && !RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return AdvertActionType.Resume;
                }

                if ((CurrentStatus == AdvertStatus.PausedAuto) && !RequestedStatus.HasFlag(AdvertActionType.Pause) && !RequestedStatus.HasFlag(AdvertActionType.Publish) && !RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return AdvertActionType.Pause;
                }

                if ((CurrentStatus == AdvertStatus.Paused || CurrentStatus == AdvertStatus.PausedAuto))
                {
                    return AdvertActionType.None;
                }

                return AdvertActionType.None;
            }
        }

        /// <summary>
        /// True when Publish or Resume is requested, whatever the current status. Otherwise it is
        /// true only for Published or Publishing with no Pause request, so Published with a Pause
        /// request gives false, and Paused with nothing requested also gives false.
        /// </summary>
        public bool IsPublishingRequired
        {
            get
            {
                if (RequestedStatus.HasFlag(AdvertActionType.Publish) || RequestedStatus.HasFlag(AdvertActionType.Resume))
                {
                    return true;
                }

                if ((CurrentStatus == AdvertStatus.Published || CurrentStatus == AdvertStatus.Publishing) && !RequestedStatus.HasFlag(AdvertActionType.Pause))
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// String.Format uses the current culture for the group and decimal separators, so 100 and
        /// 0.5 give "$100.00 a month, $0.50 a click" under a culture that uses commas and points.
        /// </summary>
        public string BudgetCaption
        {
            get
            {
                return String.Format(_Res("DOVehicleAdvert.BudgetCaption"), MonthlyBudget, CostPerClickAmount);
            }
        }

        public string SpendCaption
        {
            get
            {
                return String.Format(_Res("DOVehicleAdvert.SpendCaption"), TotalSpend);
            }
        }

        public string ResultsCaption
        {
            get
            {
                // Counts are formatted with group separators and no decimals, for example 1234 and
                // 56789 give "1,234 clicks, 56,789 impressions".
                return String.Format(_Res("DOVehicleAdvert.ResultsCaption"), TotalClicks, TotalImpressions);
            }
        }

        public string CostsCaption
        {
            get
            {
                // The click-count test keeps the division away from zero; a spend of 50 over 20
                // clicks gives "$2.50 a click", and with no clicks the fixed unknown text is
                // returned.
                if (TotalClicks > 0)
                {
                    return String.Format(_Res("DOVehicleAdvert.CostsCaption"), TotalSpend / TotalClicks);
                }
                else
                {
                    return _Res("DOVehicleAdvert.CostsCaption.Unknown");
                }
            }
        }

        /// <summary>
        /// Spend as a percentage of MonthlyBudget, so 25 out of 100 gives 25. A budget of 0 or
        /// below reports 100 instead of dividing.
        /// </summary>
        public decimal TotalSpentPercentage
        {
            get
            {
                var totalSpentPercentage = 100.0m;
                if (this.MonthlyBudget > 0)
                {
                    totalSpentPercentage = (this.TotalSpend / this.MonthlyBudget) * 100.0m;
                }
                return totalSpentPercentage;
            }
        }

        public bool DisableDailyZeroRecordCreation { get; set; }

        /// <summary>
        /// Google and Facebook campaigns end 30 days after the given time. None and every other
        /// channel throw NotImplementedException, so callers must check the channel before calling.
        /// </summary>
        public DateTime CalculateCampaignEndDate(DateTime currentDateTime)
        {
            DateTime endDateTime = currentDateTime;
            switch (this.AdvertChannelType)
            {
                case AdvertChannelType.Google:
                    endDateTime = currentDateTime.AddDays(30);
                    break;
                case AdvertChannelType.Facebook:
                    endDateTime = currentDateTime.AddDays(30);
                    break;
                case AdvertChannelType.None:
                default:
                    throw new NotImplementedException(_Res("IsTotalSpendWithinVehicleBudget.NotOtherPaidMarketingChannels"));
            }

            return endDateTime;
        }

        /// <summary>
        /// Google is within budget only while TotalSpend is strictly below MonthlyBudget. None
        /// throws NotImplementedException, and every other channel reports false.
        /// </summary>
        public bool IsTotalSpendWithinVehicleBudget()
        {
            bool isWithinBudget = false;
            switch (this.AdvertChannelType)
            {
                case AdvertChannelType.Google:
                    if (this.TotalSpend < this.MonthlyBudget)
                    {
                        isWithinBudget = true;
                    }
                    break;
                case AdvertChannelType.Facebook:
                    // Leaves room for one more day at the Facebook minimum against the effective
                    // budget. With MonthlyBudget 100, a spend of 99 gives 100.63 < 100.652, which
                    // is true, while a spend of 99.10 gives 100.73, which is false.
                    if (this.TotalSpend + DOVehicleAdvert.FacebookMinimumDailyBudget < this.FacebookEffectiveMonthlyBudget)
                    {
                        isWithinBudget = true;
                    }
                    break;
                case AdvertChannelType.None:
                    throw new NotImplementedException(_Res("IsTotalSpendWithinVehicleBudget.NotOtherPaidMarketingChannels"));
                default:
                    break;
            }

            return isWithinBudget;
        }

        #endregion
    }

    /// <summary>
    /// Scores how far a value lies from a base value: inside the lower and upper tolerances it
    /// scores 1, and outside them it scores the matching devaluation factor raised to a power that
    /// grows with the distance. Nothing here marks it dirty or maps its properties to fields.
    /// </summary>
    [Serializable]
    [DatabaseTable("")]
    public class DOVehicleMatchNumericScale : DOBaseCustom
    {
        private Guid _vehicleMatchNumericScaleId;
        private Decimal _upperTolerance;
        private Decimal _upperDevaluationDelta;
        private Decimal _upperDevaluationFactor;
        private Decimal _lowerTolerance;
        private Decimal _lowerDevaluationDelta;
        private Decimal _lowerDevaluationFactor;
        private RateMethod _toleranceRateMethod;

        /// <summary>
        /// Chains to the init constructor first, so base initialization runs before the seven
        /// settings are assigned. Lower values come first in the argument list.
        /// </summary>
        public DOVehicleMatchNumericScale(
            Decimal lowerTolerance,
            Decimal lowerDevaluationDelta,
            Decimal lowerDevaluationFactor,
            Decimal upperTolerance,
            Decimal upperDevaluationDelta,
            Decimal upperDevaluationFactor,
            RateMethod toleranceRateMethod
            )
            : this(true)
        {
            this.UpperTolerance = upperTolerance;
            this.UpperDevaluationDelta = upperDevaluationDelta;
            this.UpperDevaluationFactor = upperDevaluationFactor;

            this.LowerTolerance = lowerTolerance;
            this.LowerDevaluationDelta = lowerDevaluationDelta;
            this.LowerDevaluationFactor = lowerDevaluationFactor;

            this.ToleranceRateMethod = toleranceRateMethod;
        }

        /// <summary>
        /// Calls the base Initialize directly with the same flag after the base constructor.
        /// </summary>
        public DOVehicleMatchNumericScale(Boolean init)
            : base(init)
        {
            base.Initialize(init);
        }

        /// <summary>
        /// Backed by a plain field with no persistence check or dirty marking.
        /// </summary>
        public override Guid Id
        {
            get { return _vehicleMatchNumericScaleId; }
            set { _vehicleMatchNumericScaleId = value; }
        }

        public Decimal UpperTolerance
        {
            get
            {
                return _upperTolerance;
            }
            set
            {
                _upperTolerance = value;
            }
        }

        public Decimal UpperDevaluationDelta
        {
            get
            {
                return _upperDevaluationDelta;
            }
            set
            {
                _upperDevaluationDelta = value;
            }
        }

        public Decimal UpperDevaluationFactor
        {
            get
            {
                return _upperDevaluationFactor;
            }
            set
            {
                _upperDevaluationFactor = value;
            }
        }

        public Decimal LowerTolerance
        {
            get
            {
                return _lowerTolerance;
            }
            set
            {
                _lowerTolerance = value;
            }
        }

        public Decimal LowerDevaluationDelta
        {
            get
            {
                return _lowerDevaluationDelta;
            }
            set
            {
                _lowerDevaluationDelta = value;
            }
        }

        public Decimal LowerDevaluationFactor
        {
            get
            {
                return _lowerDevaluationFactor;
            }
            set
            {
                _lowerDevaluationFactor = value;
            }
        }

        public RateMethod ToleranceRateMethod
        {
            get
            {
                return _toleranceRateMethod;
            }
            set
            {
                _toleranceRateMethod = value;
            }
        }

        /// <summary>
        /// Returns 1 inside the band, the flat factor when the matching delta is 0, and otherwise
        /// factor ^ (distance past the band edge / delta). The power is computed in double and
        /// converted back to decimal.
        /// </summary>
        public decimal Evaluate(Decimal baseValue, Decimal evaluateValue)
        {
            Decimal lowerTolerance = this.LowerTolerance;
            Decimal lowerDevaluationDelta = this.LowerDevaluationDelta;
            // In Percent mode, tolerances and deltas are percentages of baseValue. For example, a
            // base of 20000 with a lower tolerance of 10 gives a band starting at 18000; in any
            // other mode they are used as absolute amounts.
            if (this.ToleranceRateMethod == RateMethod.Percent)
            {
                lowerTolerance = (baseValue * this.LowerTolerance) / 100;
                lowerDevaluationDelta = (baseValue * this.LowerDevaluationDelta) / 100;
            }

            Decimal upperTolerance = this.UpperTolerance;
            Decimal upperDevaluationDelta = this.UpperDevaluationDelta;
            if (this.ToleranceRateMethod == RateMethod.Percent)
            {
                upperTolerance = (baseValue * this.UpperTolerance) / 100;
                upperDevaluationDelta = (baseValue * this.UpperDevaluationDelta) / 100;
            }

            // Both ends of the band are inclusive, so a value exactly at baseValue minus the lower
            // tolerance still scores 1.
            Decimal minBaseValueTolerance = baseValue - lowerTolerance;
            Decimal maxBaseValueTolerance = baseValue + upperTolerance;
            if (evaluateValue >= minBaseValueTolerance && evaluateValue <= maxBaseValueTolerance)
            {
                return 1;
            }
            else if (evaluateValue < minBaseValueTolerance)
            {
                // A zero delta makes any shortfall score the flat factor, however far below the
                // band the value is. This also guards the division that follows.
                if (lowerDevaluationDelta == 0)
                {
                    return this.LowerDevaluationFactor;
                }
                else
                {
                    // With an absolute base of 100, lower tolerance 5, lower delta 2 and factor
                    // 0.9, a value of 90 is 5 below the band edge at 95, giving 0.9 ^ 2.5 ≈ 0.768.
                    var calcValue = Math.Abs((minBaseValueTolerance - evaluateValue) / lowerDevaluationDelta);
                    return Convert.ToDecimal(Math.Pow(Convert.ToDouble(this.LowerDevaluationFactor), Convert.ToDouble(calcValue)));
                }
            }
            else if (evaluateValue > maxBaseValueTolerance)
            {
                // The difference is negative here, and Math.Abs below removes the sign. For
                // example, with base 100, upper tolerance 10, upper delta 5 and factor 0.8, a
                // value of 120 gives |110 − 120| / 5 = 2 and a score of 0.64.
                Decimal delta = maxBaseValueTolerance - evaluateValue;
                if (upperDevaluationDelta == 0)
                {
                    return this.UpperDevaluationFactor;
                }
                else
                {
                    var calcValue = Math.Abs(delta / upperDevaluationDelta);
                    return Convert.ToDecimal(Math.Pow(Convert.ToDouble(this.UpperDevaluationFactor), Convert.ToDouble(calcValue)));
                }
            }
            return 0;
        }

    }

    /// <summary>
    /// An IComparer for non-generic sorts such as ArrayList.Sort that puts higher MatchFactor
    /// values first.
    /// </summary>
    public class VehicleMatchFactorComparer : System.Collections.IComparer
    {
        public int Compare(object object1, object object2)
        {
            var vehicleMatchEvaluation1 = object1 as DOVehicleMatchEvaluation;
            var vehicleMatchEvaluation2 = object2 as DOVehicleMatchEvaluation;

            if (vehicleMatchEvaluation1 != null && vehicleMatchEvaluation2 != null)
            {
                // Negating CompareTo reverses the usual ascending order, so factors 0.9 and 0.5
                // sort with 0.9 ahead.
                return -(vehicleMatchEvaluation1.MatchFactor.CompareTo(vehicleMatchEvaluation2.MatchFactor));
            }
            // If either argument is null or not a DOVehicleMatchEvaluation, the pair is reported
            // as equal, so such items keep no defined place in the sorted order.
            return 0;
        }
    }
}
