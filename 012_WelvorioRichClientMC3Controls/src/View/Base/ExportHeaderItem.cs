/*
 * Wraps one export spec as a clickable list entry: the base shows the spec's Name over its
 * ShortDesc. A click on the entry or either label reaches OnItemClicked, which raises
 * ExportSelected carrying the spec.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Export;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Base
{
    /// <summary>One export of the exports tab; a click raises ExportSelected with its spec.</summary>
    public class ExportHeaderItem : HeaderItemBase
    {
        public event ReportSelectedEventHandler ExportSelected;

        /// <summary>
        /// exportSpec must not be null, because its Name and ShortDesc are read for the base call
        /// before the body runs.
        /// </summary>
        public ExportHeaderItem(ApplicationUserContext userContext, DOExportSpec exportSpec)
            : base(exportSpec.Name, exportSpec.ShortDesc)
        {
            CurrentUserContext = userContext;
            ExportSpec = exportSpec;
        }

        public ApplicationUserContext CurrentUserContext { get; private set; }

        public DOExportSpec ExportSpec { get; private set; }

        protected override void OnItemClicked()
        {
            ExportSelected?.Invoke(this, new DataObjectEventArgs(ExportSpec));
        }
    }
}
