/*
 * Google campaign type that adds a numeric budget id to the base campaign fields.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    public class DOGoogleCampaign : DOCampaignBase
    {
        public long BudgetId { get; set; }
    }


}
