/*
 * Supplies LookupEditDialog with a VehicleInteriorTrim administration view; layout, OK and Cancel
 * all come from the base dialog.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.InteriorTrim
{
    /// <summary>A new interior trim, quick-added from the vehicle form.</summary>
    public class EditInteriorTrimDialog : LookupEditDialog
    {
        /// <summary>
        /// The caption "Interior Trim" becomes the dialog title.
        /// </summary>
        public EditInteriorTrimDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            : base(userContext, lookupExternal, new Welvorio.RichClient.MC3Controls.View.Administration.VehicleInteriorTrim(), "Interior Trim")
        {
        }
    }
}
