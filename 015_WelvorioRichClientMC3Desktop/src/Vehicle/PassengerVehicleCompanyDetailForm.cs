using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>A transfer of the vehicle to another dealership; on OK the entries are in the transfer, which the vehicle form applies.</summary>
    public class PassengerVehicleCompanyDetailForm : VehicleViewDialog
    {
        public PassengerVehicleCompanyDetailForm(ApplicationUserContext userContext, DOVehicleComHis record)
            : base(userContext, record, new PassengerVehicleCompanyDetail(), "Dealership Transfer", true)
        {
        }
    }
}
