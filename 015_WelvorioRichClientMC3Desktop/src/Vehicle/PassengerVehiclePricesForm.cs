/*
 * Shows the vehicle's price history in a VehicleViewDialog. With editable false only a Close
 * button appears, which cancels, and the dialog is 724 by 420.
 */
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>The vehicle's price changes (the vehicle form's price history command).</summary>
    public class PassengerVehiclePricesForm : VehicleViewDialog
    {
        public PassengerVehiclePricesForm(ApplicationUserContext userContext, DOVehicle record)
            : base(userContext, record, new PassengerVehiclePrices(), "Price History", false)
        {
        }
    }
}
