/*
 * Contract for one kind of marketing template. PerformTemplateMerge combines a task and campaign
 * with an XML document into a DOMarketingOutput. PerformCorrespondence takes that output, so the
 * merge comes first. The contract also lists a campaign's template fields and builds a callback
 * link.
 */
using Welvorio.Package.Core.BusinessRules.DealerzoneService;
using Welvorio.Package.Core.BusinessRules.Marketing.DataObjects;
using Welvorio.Package.Core.DataObjects;
using System.Collections.Generic;
using System.Threading;
using System.Xml;
using DOLookupInternal = Welvorio.Package.Core.DataObjects.DOLookupInternal;

namespace Welvorio.Package.Core.BusinessRules.Marketing
{
    public interface IMarketingTemplateType
    {
        DOMarketingOutput PerformTemplateMerge(
          DOTask task,
          DOCampaign campaign,
          XmlDocument doc
        );

        List<DOLookupInternal> GetContainedTemplateFields(
          DOCampaign campaign
        );

        /// <summary>
        /// The token lets the caller cancel the work.
        /// </summary>
        DOMarketingCorrespondenceResult PerformCorrespondence(
          DOTask task,
          DOCampaign campaign,
          DOMarketingOutput data,
          CancellationToken cancellationToken
        );

        string BuildCallbackLink(
            DOTask task,
            DOCampaign campaign
        );
    }
}
