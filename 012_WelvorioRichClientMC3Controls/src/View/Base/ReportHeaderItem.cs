/*
 * Turns a report spec into a clickable header entry: the spec's name and short description feed
 * the base item, and the spec is kept so the click override can pass it on.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Report;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>One report of the reports tab; a click raises ReportSelected with its spec.</summary>
    public class ReportHeaderItem : HeaderItemBase
    {
        public event ReportSelectedEventHandler ReportSelected;

        /// <summary>
        /// The spec must be non-null, because its Name is read in the base call before the
        /// constructor body runs.
        /// </summary>
        public ReportHeaderItem(ApplicationUserContext userContext, DOReportSpec reportSpec)
            : base(reportSpec.Name, reportSpec.ShortDesc)
        {
            CurrentUserContext = userContext;
            ReportSpec = reportSpec;
        }

        public ApplicationUserContext CurrentUserContext { get; private set; }

        public DOReportSpec ReportSpec { get; private set; }

        protected override void OnItemClicked()
        {
            ReportSelected?.Invoke(this, new DataObjectEventArgs(ReportSpec));
        }
    }
}
