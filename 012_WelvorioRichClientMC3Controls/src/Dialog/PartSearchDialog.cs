using System;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Parts;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more active parts in the part search view (PartSearch, searched by a typed part
    /// number); SelectedPartIds holds their ids on OK.
    /// </summary>
    public class PartSearchDialog : TextSearchDialog
    {
        private readonly PartSearch searchView;

        public PartSearchDialog(ApplicationUserContext userContext)
            : this(userContext, new PartSearch())
        {
        }

        private PartSearchDialog(ApplicationUserContext userContext, PartSearch searchView)
            : base(userContext, null, "Parts", searchView, () => null, null)
        {
            this.searchView = searchView;
            SelectedPartIds = new Guid[0];
        }

        public Guid[] SelectedPartIds { get; private set; }

        /// <summary>Takes the highlighted parts' ids.</summary>
        protected override void FillFormData(DOBase dataObject)
        {
            base.FillFormData(dataObject);
            SelectedPartIds = this.searchView.SelectedPartIds;
        }
    }
}
