using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.OfferText
{
    /// <summary>
    /// The vehicle offer texts, which the vehicle lookups form opens: the lookup list wizard on that collection.
    /// </summary>
    public class WizardOfferText : WizardLookupExternalBasic
    {
        public WizardOfferText(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass, LookupExternalCollection.VehicleOfferText)
        {
        }
    }
}
