/*
 * Shows the vehicle's status history in a VehicleViewDialog. With editable false there is no OK
 * button, Close returns Cancel, and the dialog opens at 724 by 420.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>The vehicle's status changes (the vehicle form's status history command).</summary>
    public class PassengerVehicleStatusesForm : VehicleViewDialog
    {
        public PassengerVehicleStatusesForm(ApplicationUserContext userContext, DOVehicle record)
            : base(userContext, record, new PassengerVehicleStatuses(), "Status History", false)
        {
        }
    }
}
