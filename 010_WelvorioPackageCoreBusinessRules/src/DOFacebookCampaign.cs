/*
 * Facebook campaign type that adds no members beyond those of DOCampaignBase.
 */
namespace Welvorio.Package.Core.BusinessRules
{
    public class DOFacebookCampaign : DOCampaignBase
    {

    }


}
