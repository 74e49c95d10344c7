/*
 * Shows the vehicle's odometer history in a VehicleViewDialog. Passing false leaves only a Close
 * button, which returns Cancel, and sizes the dialog 724 by 420.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>The vehicle's odometer readings (the vehicle form's odometer history command).</summary>
    public class PassengerVehicleOdometersForm : VehicleViewDialog
    {
        public PassengerVehicleOdometersForm(ApplicationUserContext userContext, DOVehicle record)
            : base(userContext, record, new PassengerVehicleOdometers(), "Odometer History", false)
        {
        }
    }
}
