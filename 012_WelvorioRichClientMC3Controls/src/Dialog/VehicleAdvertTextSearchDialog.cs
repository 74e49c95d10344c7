using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more active advert texts (SelectedObjects) in the advert text search view
    /// (VehicleAdvertTextSearch). Its Add button raises CommandInvoked with ActionCodes.ListAdd,
    /// so the caller can create a new text; the list is read again afterwards.
    /// </summary>
    public class VehicleAdvertTextSearchDialog : TextSearchDialog
    {
        public VehicleAdvertTextSearchDialog(ApplicationUserContext userContext, DOBase parent)
            : this(userContext, parent, new VehicleAdvertTextSearch())
        {
        }

        private VehicleAdvertTextSearchDialog(ApplicationUserContext userContext, DOBase parent, VehicleAdvertTextSearch searchView)
            : base(userContext, parent, "Advert Texts", searchView, () => searchView.SelectedObjects, ActionCodes.ListAdd)
        {
        }
    }

    /// <summary>Commands that the search dialogs raise to their callers.</summary>
    public static class ActionCodes
    {
        public const string ListAdd = "ListAdd";
    }
}
