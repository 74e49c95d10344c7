using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more e-mail texts (the e-mail report specs, SelectedObjects) in the e-mail text search view
    /// (VehicleEmailTextSearch), as the other text searches pick theirs.
    /// </summary>
    public class EmailTextSearchDialog : TextSearchDialog
    {
        public EmailTextSearchDialog(ApplicationUserContext userContext, DOBase parent)
            : this(userContext, parent, new VehicleEmailTextSearch())
        {
        }

        private EmailTextSearchDialog(ApplicationUserContext userContext, DOBase parent, VehicleEmailTextSearch searchView)
            : base(userContext, parent, "E-mail Texts", searchView, () => searchView.SelectedObjects, null)
        {
        }
    }
}
