using System;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog;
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
    public class PassengerVehiclePurchaseCostsImportForm : PurchaseCostsDialog
    {
        public PassengerVehiclePurchaseCostsImportForm(ApplicationUserContext userContext, DOVehicle vehicle)
            : this(userContext, vehicle, new PassengerVehiclePurchaseCostsImport())
        {
        }

        private PassengerVehiclePurchaseCostsImportForm(ApplicationUserContext userContext, DOVehicle vehicle, AppViewBase view)
            : base(userContext, vehicle, view)
        {
            ClientSize = new System.Drawing.Size(900, 640);
            view.CommandInvoked += (sender, e) => PurchaseCostsCommand.OpenExpense(this, userContext, vehicle, e, "VehicleExpense");
        }
    }

    /// <summary>
    /// The purchase costs of a locally bought vehicle (the vehicle form's purchase costs command):
    /// on OK the entries are in the vehicle. A cost's detail button opens that expense's detail form,
    /// its supplier list's Add New and Search a new supplier's form and the supplier search.
    /// </summary>
    public class PassengerVehiclePurchaseCostsLocalForm : PurchaseCostsDialog
    {
        public PassengerVehiclePurchaseCostsLocalForm(ApplicationUserContext userContext, DOVehicle vehicle)
            : this(userContext, vehicle, new PassengerVehiclePurchaseCostsLocal())
        {
        }

        private PassengerVehiclePurchaseCostsLocalForm(ApplicationUserContext userContext, DOVehicle vehicle, AppViewBase view)
            : base(userContext, vehicle, view)
        {
            ClientSize = new System.Drawing.Size(800, 360);
            view.CommandInvoked += (sender, e) => PurchaseCostsCommand.OpenExpense(this, userContext, vehicle, e, "AopdAccounting_ApprovalExpand");
            view.CommandInvoked += (sender, e) => PurchaseCostsCommand.SetSupplier(this, userContext, vehicle, e);
        }
    }

    /// <summary>
    /// A purchase costs dialog: its view writes each entry into the vehicle as it is made, so Cancel
    /// puts back the expenses (and the import tax flag) the vehicle came in with.
    /// </summary>
    public abstract class PurchaseCostsDialog : VehicleViewDialog
    {
        protected PurchaseCostsDialog(ApplicationUserContext userContext, DOVehicle vehicle, AppViewBase view)
            : base(userContext, vehicle, view, "Purchase Costs", true)
        {
        }

        protected override void OnFormCancel()
        {
            var vehicle = (DOVehicle)CurrentDataObject;
            var original = (DOVehicle)OriginalDataObject;
            foreach (DOVehicleExp expense in original.VehicleExpenses)
                vehicle.VehicleExpenses.Replace(expense);
            vehicle.PurchaseFlagsAutoCalcImportTax = original.PurchaseFlagsAutoCalcImportTax;
        }
    }

    internal static class PurchaseCostsCommand
    {
        /// <summary>
        /// The cost's detail command (each view names its own) carries the expense's id: its detail
        /// form opens on that expense of the vehicle; its OK shows what it set (the supplier) in the
        /// costs, whose own OK writes them into the vehicle again.
        /// </summary>
        internal static void OpenExpense(AppFormBase owner, ApplicationUserContext userContext, DOVehicle vehicle, CommandEventArgs e, string command)
        {
            if (e.Command != command) return;
            var expense = vehicle.VehicleExpenses.Get(e.Id) as DOVehicleExp;
            if (expense == null) return;
            using (var form = new PassengerVehicleExpenseDetailForm(userContext, expense))
            {
                if (form.ShowDialog(owner) == DialogResult.OK) owner.Rebind();
            }
        }

        /// <summary>
        /// A local cost's supplier list's Add New (the purchase price's VehicleSupplierAddNew, the
        /// other rows' AOPassengerVehicleVendor2-4AddNew) opens a new purchase supplier's company form
        /// (Home's, as the purchase order's Add New), the price's Search (VehicleSupplierSearch) the
        /// supplier search; the one saved or picked becomes that cost's supplier, which the view selects.
        /// </summary>
        internal static void SetSupplier(AppFormBase owner, ApplicationUserContext userContext, DOVehicle vehicle, CommandEventArgs e)
        {
            int row = Array.FindIndex(new[] { "VehicleSupplier", "AOPassengerVehicleVendor2", "AOPassengerVehicleVendor3", "AOPassengerVehicleVendor4" }, cost => e.Command == cost + "AddNew" || e.Command == cost + "Search");
            if (row < 0) return;
            DOContactBase supplier = null;
            if (e.Command.EndsWith("Search"))
                using (var search = new ContactSearchDialog(userContext, ContactType.Supplier, ContactType.Supplier))
                {
                    if (search.ShowDialog(owner) == DialogResult.OK && search.SelectedCustomerIds.Length > 0) supplier = new BFCompany(userContext).SelectContactBase(search.SelectedCustomerIds[0], true);
                }
            else
                using (var form = Home.CreateFormPurchaseSupplier(userContext, e.Command))
                {
                    if (form.ShowDialog(owner) == DialogResult.OK) supplier = (DOContactBase)form.CurrentDataObject;
                }
            if (supplier == null) return;
            var expense = vehicle.GetVehicleExpense(new[] { VehicleExpenseType.LocalVehicleCost, VehicleExpenseType.Title_Guarantee, VehicleExpenseType.HandlingFee_Local, VehicleExpenseType.SecurityFee_Local }[row]);
            expense.SupplierId = supplier.Id;
            expense.Supplier = supplier;
        }
    }
}
