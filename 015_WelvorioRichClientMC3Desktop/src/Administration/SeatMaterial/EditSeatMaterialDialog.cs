/*
 * Opens the shared lookup edit dialog for one external lookup, using a seat material view as its
 * editor and passing the label "Seat Material".
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.SeatMaterial
{
    /// <summary>A new seat material, quick-added from the vehicle form.</summary>
    public class EditSeatMaterialDialog : LookupEditDialog
    {
        /// <summary>
        /// The lookup is passed to the base dialog as given, and each dialog gets its own new
        /// VehicleSeatMaterial view.
        /// </summary>
        public EditSeatMaterialDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            : base(userContext, lookupExternal, new Welvorio.RichClient.MC3Controls.View.Administration.VehicleSeatMaterial(), "Seat Material")
        {
        }
    }
}
