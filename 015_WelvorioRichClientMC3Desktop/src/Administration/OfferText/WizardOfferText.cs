using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Desktop.Administration.OfferText
{
    /// <summary>
    /// The vehicle offer texts, which the vehicle lookups form opens: listed in the
    /// ViewDefinitions.AdminOfferText layout, added and edited in EditOfferTextDialog.
    /// </summary>
    public class WizardOfferText : LookupListDialog
    {
        public WizardOfferText(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass, LookupExternalCollection.VehicleOfferText, ViewDefinitions.AdminOfferText, "Offer Texts", lookup => new EditOfferTextDialog(userContext, lookup))
        {
        }
    }
}
