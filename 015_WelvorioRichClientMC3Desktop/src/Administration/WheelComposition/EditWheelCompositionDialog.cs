/*
 * Edits a wheel composition lookup through the shared LookupEditDialog. It supplies a new
 * VehicleWheelComposition view and the caption "Wheel Composition".
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.WheelComposition
{
    /// <summary>A new wheel composition, quick-added from the vehicle form.</summary>
    public class EditWheelCompositionDialog : LookupEditDialog
    {
        /// <summary>
        /// The class adds no behaviour of its own; everything beyond the choice of view and caption
        /// happens in the base dialog.
        /// </summary>
        public EditWheelCompositionDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            : base(userContext, lookupExternal, new Welvorio.RichClient.MC3Controls.View.Administration.VehicleWheelComposition(), "Wheel Composition")
        {
        }
    }
}
