/*
 * Supplies LookupEditDialog with a LookupColor administration view; layout, OK and Cancel all come
 * from the base dialog.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.LookupColor
{
    /// <summary>A new colour (exterior or interior), quick-added from the vehicle form.</summary>
    public class EditLookupColorDialog : LookupEditDialog
    {
        /// <summary>
        /// The caption "Colour" becomes the dialog title.
        /// </summary>
        public EditLookupColorDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            : base(userContext, lookupExternal, new Welvorio.RichClient.MC3Controls.View.Administration.LookupColor(), "Colour")
        {
        }
    }
}
