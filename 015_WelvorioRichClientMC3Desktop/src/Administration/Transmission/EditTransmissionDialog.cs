/*
 * Opens the shared lookup edit dialog for one transmission lookup, using a VehicleTransmission
 * view as its editor and passing the label "Transmission".
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Transmission
{
    /// <summary>A new transmission, quick-added from the vehicle form.</summary>
    public class EditTransmissionDialog : LookupEditDialog
    {
        /// <summary>
        /// Each dialog gets its own new VehicleTransmission view.
        /// </summary>
        public EditTransmissionDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            : base(userContext, lookupExternal, new VehicleTransmission(), "Transmission")
        {
        }
    }
}
