using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Transmission
{
    /// <summary>
    /// A vehicle class's transmissions, which the vehicle lookups form opens: the lookup list wizard on that collection.
    /// </summary>
    public class WizardTransmission : WizardLookupExternalBasic
    {
        public WizardTransmission(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass, LookupExternalCollection.VehicleTransmission)
        {
        }
    }
}
