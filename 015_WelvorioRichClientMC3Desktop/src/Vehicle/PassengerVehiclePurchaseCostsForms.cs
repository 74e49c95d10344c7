using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Vehicle;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>
    /// The purchase costs of an imported vehicle (the vehicle form's purchase costs command): on OK
    /// the entries are in the vehicle. A cost's detail button opens that expense's detail form.
    /// </summary>
    public class PassengerVehiclePurchaseCostsImportForm : VehicleViewDialog
    {
        public PassengerVehiclePurchaseCostsImportForm(ApplicationUserContext userContext, DOVehicle vehicle)
            : this(userContext, vehicle, new PassengerVehiclePurchaseCostsImport())
        {
        }

        private PassengerVehiclePurchaseCostsImportForm(ApplicationUserContext userContext, DOVehicle vehicle, AppViewBase view)
            : base(userContext, vehicle, view, "Purchase Costs", true)
        {
            ClientSize = new System.Drawing.Size(900, 640);
            view.CommandInvoked += (sender, e) => PurchaseCostsCommand.OpenExpense(this, userContext, vehicle, e, "VehicleExpense");
        }
    }

    /// <summary>
    /// The purchase costs of a locally bought vehicle (the vehicle form's purchase costs command):
    /// on OK the entries are in the vehicle. A cost's detail button opens that expense's detail form.
    /// </summary>
    public class PassengerVehiclePurchaseCostsLocalForm : VehicleViewDialog
    {
        public PassengerVehiclePurchaseCostsLocalForm(ApplicationUserContext userContext, DOVehicle vehicle)
            : this(userContext, vehicle, new PassengerVehiclePurchaseCostsLocal())
        {
        }

        private PassengerVehiclePurchaseCostsLocalForm(ApplicationUserContext userContext, DOVehicle vehicle, AppViewBase view)
            : base(userContext, vehicle, view, "Purchase Costs", true)
        {
            ClientSize = new System.Drawing.Size(800, 360);
            view.CommandInvoked += (sender, e) => PurchaseCostsCommand.OpenExpense(this, userContext, vehicle, e, "AopdAccounting_ApprovalExpand");
        }
    }

    internal static class PurchaseCostsCommand
    {
        /// <summary>
        /// The cost's detail command (each view names its own) carries the expense's id: its detail
        /// form opens on that expense of the vehicle.
        /// </summary>
        internal static void OpenExpense(Form owner, ApplicationUserContext userContext, DOVehicle vehicle, CommandEventArgs e, string command)
        {
            if (e.Command != command) return;
            var expense = vehicle.VehicleExpenses.Get(e.Id) as DOVehicleExp;
            if (expense == null) return;
            using (var form = new PassengerVehicleExpenseDetailForm(userContext, expense))
            {
                form.ShowDialog(owner);
            }
        }
    }
}
