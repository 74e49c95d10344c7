using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Desktop.Administration.Transmission
{
    /// <summary>
    /// A vehicle class's transmissions, which the vehicle lookups form opens: listed in the
    /// ViewDefinitions.AdminTransmission layout, added and edited in EditTransmissionDialog.
    /// </summary>
    public class WizardTransmission : LookupListDialog
    {
        public WizardTransmission(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, vehicleClass, LookupExternalCollection.VehicleTransmission, ViewDefinitions.AdminTransmission, "Transmissions", lookup => new EditTransmissionDialog(userContext, lookup))
        {
        }
    }
}
