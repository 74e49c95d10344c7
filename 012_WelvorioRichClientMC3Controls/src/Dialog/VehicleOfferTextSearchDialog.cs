using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more offer texts (the vehicle form's export tab: inserted into the offer text)
    /// in the offer text search view (VehicleOfferTextSearch). Its Add button raises CommandInvoked
    /// with the vehicle form's UIMenuItems.VehicleExportOfferNew, so the form can create a new text.
    /// </summary>
    public class VehicleOfferTextSearchDialog : TextSearchDialog
    {
        public VehicleOfferTextSearchDialog(ApplicationUserContext userContext, DOBase parent)
            : this(userContext, parent, new VehicleOfferTextSearch())
        {
        }

        private VehicleOfferTextSearchDialog(ApplicationUserContext userContext, DOBase parent, VehicleOfferTextSearch searchView)
            : base(userContext, parent, "Offer Texts", searchView, () => searchView.SelectedObjects, UIMenuItems.VehicleExportOfferNew)
        {
        }
    }
}
