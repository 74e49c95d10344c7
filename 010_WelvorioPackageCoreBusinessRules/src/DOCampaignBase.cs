/*
 * Base fields shared by the Facebook and Google campaign types: identity, channel, daily budget,
 * end date, serving status and actual status.
 */
using System;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.Package.Core.BusinessRules
{
    public class DOCampaignBase
    {
        public AdvertChannelType ChannelType { get; set; }
        /// <summary>
        /// The campaign id is a string here, while the report base stores it as a long.
        /// </summary>
        public string CampaignId { get; set; }
        public string Name { get; set; }
        public decimal DailyBudget { get; set; }
        public DateTime EndDate { get; set; }
        public ServingStatus ServingStatus { get; set; }
        public CampaignStatus ActualStatus { get; set; }

    }


}
