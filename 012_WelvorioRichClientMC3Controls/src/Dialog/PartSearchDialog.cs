using System;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more active parts; SelectedPartIds holds their ids.
    /// </summary>
    public class PartSearchDialog : GeneralSearchDialog
    {
        public PartSearchDialog(ApplicationUserContext userContext)
            : base(userContext, null, "Parts", new BFPart(userContext).SearchParts(Guid.Empty, Guid.Empty, string.Empty, false))
        {
        }

        public Guid[] SelectedPartIds
        {
            get { return SelectedIds; }
        }
    }
}
