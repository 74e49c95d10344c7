using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>A new odometer reading of the vehicle; on OK the entries are in the reading, which the vehicle form adds.</summary>
    public class PassengerVehicleOdometerDetailForm : VehicleViewDialog
    {
        public PassengerVehicleOdometerDetailForm(ApplicationUserContext userContext, DOVehicleOdoHis record)
            : base(userContext, record, new PassengerVehicleOdometerDetail(), "Odometer Reading", true)
        {
        }
    }
}
