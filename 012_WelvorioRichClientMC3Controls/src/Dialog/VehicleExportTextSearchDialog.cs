using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks one or more export texts (the vehicle form's export tab: inserted into the description)
    /// in the export text search view (VehicleExportTextSearch). Its Add button raises CommandInvoked
    /// with the vehicle form's UIMenuItems.VehicleExportNew, so the form can create a new text.
    /// </summary>
    public class VehicleExportTextSearchDialog : TextSearchDialog
    {
        public VehicleExportTextSearchDialog(ApplicationUserContext userContext, DOBase parent)
            : this(userContext, parent, new VehicleExportTextSearch())
        {
        }

        private VehicleExportTextSearchDialog(ApplicationUserContext userContext, DOBase parent, VehicleExportTextSearch searchView)
            : base(userContext, parent, "Export Texts", searchView, () => searchView.SelectedObjects, UIMenuItems.VehicleExportNew)
        {
        }
    }
}
