/*
 * Plain data holders for a Facebook campaign, its ad sets, their ad creatives and an uploaded
 * image, with no validation or behaviour of their own. The manager's targeting update walks a
 * campaign's FbAdSet list one ad set at a time, whether the list is passed in or fetched by
 * campaign id. Unset members keep their defaults: zero for numbers, null for strings, lists and
 * Uri, and DateTime.MinValue for times.
 */
using System;
using System.Collections.Generic;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules.Advertising.Implementation
{
    /// <summary>
    /// StartTime, StopTime and UpdatedTime are non-nullable, so a campaign read without them cannot
    /// be told apart from one dated DateTime.MinValue.
    /// </summary>
    public class FbCampaign
    {
        public long CampaignId { get; set; }
        public string Name { get; set; }
        public string Status { get; set; }
        public FbObjectives Objective { get; set; }
        public decimal SpendCap { get; set; }
        public bool CanUseSpendCap { get; set; }
        public FbConfiguredStatus ConfiguredStatus { get; set; }
        public FbEffectiveStatus EffectiveStatus { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }
        public DateTime UpdatedTime { get; set; }
        public decimal DailyBudget { get; set; }
    }

    public class FbAdSet
    {
        private long _AdSetId;
        public long AdSetId
        {
            get { return _AdSetId; }
            set { _AdSetId = value; }
        }

        /// <summary>
        /// No list is created here, so code reading AdCreatives must allow for null.
        /// </summary>
        private List<FbAdCreative> _AdCreatives;
        public List<FbAdCreative> AdCreatives
        {
            get { return _AdCreatives; }
            set { _AdCreatives = value; }
        }

        private decimal _BidAmount;
        public decimal BidAmount
        {
            get { return _BidAmount; }
            set { _BidAmount = value; }
        }

        private decimal _DailyBudget;
        public decimal DailyBudget
        {
            get { return _DailyBudget; }
            set { _DailyBudget = value; }
        }
    }

    public class FbAdCreative
    {
        private long _AdCreativeId;
        public long AdCreativeId
        {
            get { return _AdCreativeId; }
            set { _AdCreativeId = value; }
        }

        private string _EffectiveObjectStoryId;
        public string EffectiveObjectStoryId
        {
            get { return _EffectiveObjectStoryId; }
            set { _EffectiveObjectStoryId = value; }
        }
    }

    public class FbImage
    {
        private string _Hash;
        public string Hash
        {
            get { return _Hash; }
            set { _Hash = value; }
        }

        private Uri _Uri;
        public Uri Uri
        {
            get { return _Uri; }
            set { _Uri = value; }
        }
    }
}
