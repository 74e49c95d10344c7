using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>The dealerships that held the vehicle (the vehicle form's transfer history command).</summary>
    public class PassengerVehicleCompaniesForm : VehicleViewDialog
    {
        public PassengerVehicleCompaniesForm(ApplicationUserContext userContext, DOVehicle record)
            : base(userContext, record, new PassengerVehicleCompanies(), "Dealership History", false)
        {
        }
    }
}
