using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.OfferText
{
    /// <summary>A new offer text, quick-added from the vehicle form's export tab.</summary>
    public class EditOfferTextDialog : LookupEditDialog
    {
        public EditOfferTextDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal)
            : base(userContext, lookupExternal, new VehicleOfferText(), "Offer Text")
        {
        }
    }
}
