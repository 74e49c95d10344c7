/*
 * Edits a vehicle's stock status, road user charges and retail price, and shows its status
 * supplier and dealership read-only. Bind keeps the DOVehicle, fills the status list under
 * IsBinding and loads the boxes, and Fill copies the edited values back. Each button and a status
 * change go through RaiseCommand, which fills the kept vehicle before raising the command, so the
 * host works on the current edits.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

/// <summary>
/// Admin page of the vehicle form: stock status with its supplier (seller or reconditioner), the
/// dealership that holds the vehicle and the road user charges. A status change and the supplier
/// add-new buttons go to the host as the form's own commands (UIMenuItems).
/// </summary>
public class PassengerVehicleAdmin : AppViewBase
{
    private AppGroupBox grpAdmin;

    private AppComboBox cmbVehicleStatus;

    private AppTextBox txtStatusSupplier;

    private AppButton btnSeller;

    private AppButton btnReconditioner;

    private AppTextBox txtDealership;

    private AppCheckBox chkRoadUserCharges;

    private AppDecimalBox txtRoadUserEnd;

    private AppCurrencyTaxBox txtRetailPrice;

    private IContainer components;

    /// <summary>
    /// Vehicle from the last Bind; RaiseCommand fills it and raises nothing while it is null.
    /// </summary>
    private DOVehicle doVehicle;

    public PassengerVehicleAdmin()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The two loop buttons get TabIndex left / 100 + 9: Dealerships at 154 gives 1 + 9 = 10 and
    /// Transfer at 260 gives 2 + 9 = 11, so they follow the history buttons' 8 and 9.
    /// </summary>
    private void InitializeComponent()
    {
        grpAdmin = new AppGroupBox();
        cmbVehicleStatus = new AppComboBox();
        txtStatusSupplier = new AppTextBox();
        btnSeller = new AppButton();
        btnReconditioner = new AppButton();
        txtDealership = new AppTextBox();
        chkRoadUserCharges = new AppCheckBox();
        txtRoadUserEnd = new AppDecimalBox();
        grpAdmin.SuspendLayout();
        SuspendLayout();
        grpAdmin.Controls.Add(cmbVehicleStatus);
        grpAdmin.Controls.Add(txtStatusSupplier);
        grpAdmin.Controls.Add(btnSeller);
        grpAdmin.Controls.Add(btnReconditioner);
        grpAdmin.Controls.Add(txtDealership);
        grpAdmin.Controls.Add(chkRoadUserCharges);
        grpAdmin.Controls.Add(txtRoadUserEnd);
        grpAdmin.Dock = DockStyle.Left;
        grpAdmin.Name = "grpAdmin";
        grpAdmin.Size = new Size(435, 511);
        grpAdmin.Text = "Admin";
        cmbVehicleStatus.Caption = "Status";
        cmbVehicleStatus.Location = new Point(20, 28);
        cmbVehicleStatus.Name = "cmbVehicleStatus";
        cmbVehicleStatus.Size = new Size(340, 22);
        cmbVehicleStatus.TabIndex = 0;
        cmbVehicleStatus.ValueChanged += (sender, e) => RaiseCommand(sender, UIMenuItems.VehicleExpenseStatusChanged);
        txtStatusSupplier.Caption = "Status Supplier";
        txtStatusSupplier.Location = new Point(20, 56);
        txtStatusSupplier.Name = "txtStatusSupplier";
        txtStatusSupplier.ReadOnly = true;
        txtStatusSupplier.Size = new Size(340, 22);
        txtStatusSupplier.TabIndex = 1;
        btnSeller.Caption = "Seller";
        btnSeller.Location = new Point(154, 84);
        btnSeller.Name = "btnSeller";
        btnSeller.Size = new Size(100, 22);
        btnSeller.TabIndex = 2;
        btnSeller.Click += (sender, e) => RaiseCommand(sender, UIMenuItems.SellerNew);
        btnReconditioner.Caption = "Reconditioner";
        btnReconditioner.Location = new Point(260, 84);
        btnReconditioner.Name = "btnReconditioner";
        btnReconditioner.Size = new Size(100, 22);
        btnReconditioner.TabIndex = 3;
        btnReconditioner.Click += (sender, e) => RaiseCommand(sender, UIMenuItems.ReconditionerNew);
        txtDealership.Caption = "Dealership";
        txtDealership.Location = new Point(20, 124);
        txtDealership.Name = "txtDealership";
        txtDealership.ReadOnly = true;
        txtDealership.Size = new Size(340, 22);
        txtDealership.TabIndex = 4;
        chkRoadUserCharges.Caption = "Road User Charges Apply";
        chkRoadUserCharges.Location = new Point(20, 164);
        chkRoadUserCharges.Name = "chkRoadUserCharges";
        chkRoadUserCharges.Size = new Size(340, 22);
        chkRoadUserCharges.TabIndex = 5;
        txtRoadUserEnd.BlankValue = -1;
        txtRoadUserEnd.Caption = "Road User Charges End";
        txtRoadUserEnd.Location = new Point(20, 192);
        txtRoadUserEnd.Name = "txtRoadUserEnd";
        txtRoadUserEnd.Precision = 0;
        txtRoadUserEnd.Size = new Size(340, 22);
        txtRoadUserEnd.TabIndex = 6;
        // The retail price, and the price and status histories (the form's VehiclePricingsHistory
        // and VehicleStatusesHistory commands).
        txtRetailPrice = new AppCurrencyTaxBox { Caption = "Retail Price", Location = new Point(20, 232), Name = "txtRetailPrice", Size = new Size(340, 22), TabIndex = 7 };
        grpAdmin.Controls.Add(txtRetailPrice);
        var btnPrices = new AppButton { Caption = "Price History", Location = new Point(154, 260), Name = "btnPrices", Size = new Size(100, 22), TabIndex = 8 };
        btnPrices.Click += (sender, e) => RaiseCommand(sender, UIMenuItems.VehiclePricingsHistory);
        grpAdmin.Controls.Add(btnPrices);
        var btnStatuses = new AppButton { Caption = "Status History", Location = new Point(260, 260), Name = "btnStatuses", Size = new Size(100, 22), TabIndex = 9 };
        btnStatuses.Click += (sender, e) => RaiseCommand(sender, UIMenuItems.VehicleStatusesHistory);
        grpAdmin.Controls.Add(btnStatuses);
        // The dealership history and a transfer to another dealership (the form's VehicleCompanies
        // and VehicleCompanyNew commands).
        foreach (var (caption, command, left) in new[] { ("Dealerships", UIMenuItems.VehicleCompanies, 154), ("Transfer", UIMenuItems.VehicleCompanyNew, 260) })
        {
            var button = new AppButton { Caption = caption, Location = new Point(left, 288), Name = "btn" + caption, Size = new Size(100, 22), TabIndex = left / 100 + 9 };
            button.Click += (sender, e) => RaiseCommand(sender, command);
            grpAdmin.Controls.Add(button);
        }
        AutoScaleDimensions = new SizeF(6f, 13f);
        Controls.Add(grpAdmin);
        Name = "PassengerVehicleAdmin";
        Size = new Size(905, 511);
        grpAdmin.ResumeLayout(false);
        ResumeLayout(false);
    }

    public override void Bind(DOBase entity)
    {
        if (entity is DOVehicle vehicle)
        {
            doVehicle = vehicle;
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // The list selects its first status as it is filled; while binding, that is no change
            // of the vehicle's status (RaiseCommand would fill it in).
            IsBinding = true;
            // The finally clears IsBinding even if the lookup read throws, so later status changes
            // still raise commands.
            try
            {
                cmbVehicleStatus.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleStatus, vehicle.VehicleStatusId, false));
                cmbVehicleStatus.SelectedGuid = vehicle.VehicleStatusId;
            }
            finally
            {
                IsBinding = false;
            }
            // A vehicle with no status supplier shows an empty box.
            txtStatusSupplier.Value = vehicle.VehicleStatusSup == null ? string.Empty : vehicle.VehicleStatusSup.ToString();
            chkRoadUserCharges.Value = vehicle.AdminFlagsRoadUserChargesApply;
            txtRoadUserEnd.Value = vehicle.RoadUserEnd;
            txtRetailPrice.Initialize(CurrentUserContext);
            // The currency is the general configuration's base currency, not a value read from the
            // vehicle.
            txtRetailPrice.CurrencyId = bfEnvironment.SelectConfigGeneral().BaseCurrencyId;
            txtRetailPrice.TaxStatusEnum = vehicle.RetailPriceTaxStatusEnum;
            txtRetailPrice.TaxRate = vehicle.PriceTaxRate;
            txtRetailPrice.Value = vehicle.RetailPriceAmount;
            txtRetailPrice.TaxAmount = vehicle.RetailPriceTaxAmount;
            RefreshForm(vehicle);
            // Enabled is set both ways, so binding an editable vehicle after a read-only one
            // unlocks the page again.
            if (GetBFVehicle(CurrentUserContext).IsVehicleReadOnly(vehicle))
            {
                Enabled = false;
            }
            else
            {
                Enabled = true;
            }
        }
    }

    public override void Fill(DOBase entity)
    {
        if (entity is DOVehicle vehicle)
        {
            // Only the editable values go back; the status supplier and dealership are for display
            // only. The road user end is cast to int, which throws OverflowException for a value
            // outside the int range.
            vehicle.VehicleStatusId = cmbVehicleStatus.SelectedGuid;
            vehicle.AdminFlagsRoadUserChargesApply = chkRoadUserCharges.Value;
            vehicle.RoadUserEnd = (int)txtRoadUserEnd.Value;
            vehicle.RetailPriceTaxStatusEnum = txtRetailPrice.TaxStatusEnum;
            vehicle.RetailPriceAmount = txtRetailPrice.Value;
            vehicle.RetailPriceTaxAmount = txtRetailPrice.TaxAmount;
        }
    }

    /// <summary>
    /// Shows the dealership the vehicle now belongs to (after an ownership transfer).
    /// </summary>
    public void RefreshForm(DOVehicle vehicle)
    {
        // An empty CompanyId skips the lookup, and both it and a null result leave the box empty.
        var company = vehicle.CompanyId == Guid.Empty ? null : GetBFCompany(CurrentUserContext).SelectContactBase(vehicle.CompanyId, false);
        txtDealership.Value = company == null ? string.Empty : company.ToString();
    }

    private void RaiseCommand(object sender, string command)
    {
        if (!IsBinding && doVehicle != null)
        {
            Fill(doVehicle);
            OnCommandInvoked(sender, new CommandEventArgs(command));
        }
    }
}
