/*
 * Edits a vehicle's engine, fuel, transmission and drive lookups and its engine numbers, and shows
 * the odometer reading read-only. Bind fills each of the eight lists from the lookups of the
 * vehicle's own class before selecting the vehicle's ids, and Fill writes the ids and numbers
 * back. Add-new picks in the lists and both odometer buttons go through RaiseCommand to the host.
 * After a turbo add-new, the host's Bind(entity, command) adds the new turbo to its list. The
 * motorcycle and motorhome pages inherit this unchanged, so their lists come from the class read
 * in Bind.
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
/// Mechanical page of the vehicle form (engine, fuel, transmission, drive and odometer). Bind
/// loads a DOVehicle, Fill writes the edits back, and add-new requests go to the host as the
/// form's own commands (UIMenuItems), which rebinds this page afterwards.
/// </summary>
public class PassengerVehicleMechanical : AppViewBase
{
    private AppGroupBox grpEngine;

    private AppGroupBox grpOdometer;

    private AppComboBox cmbEngineType;

    private AppComboBox cmbEngineManu;

    private AppComboBox cmbFuelType1;

    private AppComboBox cmbFuelType2;

    private AppComboBox cmbTurbo;

    private AppComboBox cmbTransmission;

    private AppComboBox cmbTransManu;

    private AppComboBox cmbDriveSystem;

    private AppDecimalBox txtEngineSize;

    private AppDecimalBox txtCylinderNo;

    private AppDecimalBox txtEngineHP;

    private AppDecimalBox txtOdoReading;

    private AppButton btnAddOdometer;

    private IContainer components;

    /// <summary>
    /// Vehicle from the last Bind; RaiseCommand fills it and raises nothing while it is null.
    /// </summary>
    private DOVehicle doVehicle;

    public PassengerVehicleMechanical()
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
    /// The add-new entry appears only when a command is given, and picking it raises that command.
    /// TabIndex is the parent's control count before the add, so the controls in grpEngine tab in
    /// creation order, from Engine Type at 0 to Drive System at 10.
    /// </summary>
    private AppComboBox AddCombo(Control parent, string caption, int top, string addNewCommand)
    {
        var combo = new AppComboBox();
        combo.Caption = caption;
        combo.IncludeAddNew = addNewCommand != null;
        combo.Location = new Point(20, top);
        combo.Size = new Size(340, 22);
        combo.TabIndex = parent.Controls.Count;
        if (addNewCommand != null)
        {
            combo.AddNewSelected += (sender, e) => RaiseCommand(sender, addNewCommand);
        }
        parent.Controls.Add(combo);
        return combo;
    }

    /// <summary>
    /// Whole-number box with a blank value of -1, used for the engine numbers and the odometer. Its
    /// TabIndex uses the same count as AddCombo's.
    /// </summary>
    private AppDecimalBox AddNumber(Control parent, string caption, int top)
    {
        var box = new AppDecimalBox();
        box.BlankValue = -1;
        box.Caption = caption;
        box.Precision = 0;
        box.Location = new Point(20, top);
        box.Size = new Size(340, 22);
        box.TabIndex = parent.Controls.Count;
        parent.Controls.Add(box);
        return box;
    }

    /// <summary>
    /// grpOdometer (Fill) is added before grpEngine (Left), so the engine group takes its width
    /// first and the odometer group fills the rest. The odometer box is read-only, and Fill doesn't
    /// write it back.
    /// </summary>
    private void InitializeComponent()
    {
        grpEngine = new AppGroupBox();
        grpOdometer = new AppGroupBox();
        SuspendLayout();
        grpEngine.Dock = DockStyle.Left;
        grpEngine.Name = "grpEngine";
        grpEngine.Size = new Size(435, 511);
        grpEngine.Text = "Engine and Transmission";
        cmbEngineType = AddCombo(grpEngine, "Engine Type", 28, UIMenuItems.EngineTypeNew);
        cmbEngineManu = AddCombo(grpEngine, "Engine Make", 56, UIMenuItems.EngineManuNew);
        txtEngineSize = AddNumber(grpEngine, "Engine Size", 84);
        txtCylinderNo = AddNumber(grpEngine, "Cylinders", 112);
        txtEngineHP = AddNumber(grpEngine, "Power (HP)", 140);
        cmbTurbo = AddCombo(grpEngine, "Turbo", 168, UIMenuItems.TurboNew);
        cmbFuelType1 = AddCombo(grpEngine, "Fuel Type", 196, UIMenuItems.FuelType1New);
        cmbFuelType2 = AddCombo(grpEngine, "Secondary Fuel Type", 224, UIMenuItems.FuelType2New);
        cmbTransmission = AddCombo(grpEngine, "Transmission", 252, UIMenuItems.TransmissionNew);
        cmbTransManu = AddCombo(grpEngine, "Transmission Make", 280, UIMenuItems.TransManuNew);
        cmbDriveSystem = AddCombo(grpEngine, "Drive System", 308, UIMenuItems.DriveSystemNew);
        grpOdometer.Dock = DockStyle.Fill;
        grpOdometer.Name = "grpOdometer";
        grpOdometer.Text = "Odometer";
        txtOdoReading = AddNumber(grpOdometer, "Odometer", 28);
        txtOdoReading.ReadOnly = true;
        btnAddOdometer = new AppButton();
        btnAddOdometer.Caption = "New Reading";
        btnAddOdometer.Location = new Point(260, 56);
        btnAddOdometer.Name = "btnAddOdometer";
        btnAddOdometer.Size = new Size(100, 22);
        btnAddOdometer.Click += (sender, e) => RaiseCommand(sender, UIMenuItems.VehicleExpenseAddNewOdo);
        grpOdometer.Controls.Add(btnAddOdometer);
        var btnOdometers = new AppButton { Caption = "History", Location = new Point(154, 56), Name = "btnOdometers", Size = new Size(100, 22) };
        btnOdometers.Click += (sender, e) => RaiseCommand(sender, UIMenuItems.VehicleOdometers);
        grpOdometer.Controls.Add(btnOdometers);
        AutoScaleDimensions = new SizeF(6f, 13f);
        Controls.Add(grpOdometer);
        Controls.Add(grpEngine);
        Name = "PassengerVehicleMechanical";
        Size = new Size(905, 511);
        ResumeLayout(false);
    }

    public override void Bind(DOBase entity)
    {
        if (entity is DOVehicle vehicle)
        {
            doVehicle = vehicle;
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // Each lookup is read for the vehicle's class and its current id, with a None entry
            // included. Both fuel lists read the same fuel type collection.
            cmbEngineType.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleEngineType, vehicle.EngineType1Id, includeNone: true));
            cmbEngineManu.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleEngineManufacturer, vehicle.EngineManuId, includeNone: true));
            cmbTurbo.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleTurbo, vehicle.TurboId, includeNone: true));
            cmbFuelType1.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleFuelType, vehicle.FuelType1Id, includeNone: true));
            cmbFuelType2.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleFuelType, vehicle.FuelType2Id, includeNone: true));
            cmbTransmission.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleTransmission, vehicle.TransmissionId, includeNone: true));
            cmbTransManu.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleTransmissionManufacturer, vehicle.TransManuId, includeNone: true));
            cmbDriveSystem.SetItems(bfEnvironment.SelectLookupExternalCollection(vehicle.VehicleClass, LookupExternalCollection.VehicleDriveSystem, vehicle.DriveSystemId, includeNone: true));
            cmbEngineType.SelectedGuid = vehicle.EngineType1Id;
            cmbEngineManu.SelectedGuid = vehicle.EngineManuId;
            cmbTurbo.SelectedGuid = vehicle.TurboId;
            cmbFuelType1.SelectedGuid = vehicle.FuelType1Id;
            cmbFuelType2.SelectedGuid = vehicle.FuelType2Id;
            cmbTransmission.SelectedGuid = vehicle.TransmissionId;
            cmbTransManu.SelectedGuid = vehicle.TransManuId;
            cmbDriveSystem.SelectedGuid = vehicle.DriveSystemId;
            txtEngineSize.Value = vehicle.EngineSize;
            txtCylinderNo.Value = vehicle.CylinderNo;
            txtEngineHP.Value = vehicle.EngineHP;
            txtOdoReading.Value = vehicle.OdoReading;
            // Bind only disables the page; unlike the admin and export pages, it never sets
            // Enabled back to true.
            if (GetBFVehicle(CurrentUserContext).IsVehicleReadOnly(vehicle))
            {
                Enabled = false;
            }
        }
    }

    /// <summary>
    /// Called back by the host after an add-new command that set a lookup the list may not hold
    /// yet (the turbo): the new item is added to its list and selected.
    /// </summary>
    public override void Bind(DOBase entity, string command)
    {
        // Only the turbo add-new is handled here; any other command is ignored.
        if (entity is DOVehicle vehicle && command == UIMenuItems.TurboNew)
        {
            cmbTurbo.BindItem(vehicle.Turbo);
        }
    }

    public override void Fill(DOBase entity)
    {
        if (entity is DOVehicle vehicle)
        {
            vehicle.EngineType1Id = cmbEngineType.SelectedGuid;
            vehicle.EngineManuId = cmbEngineManu.SelectedGuid;
            vehicle.TurboId = cmbTurbo.SelectedGuid;
            vehicle.FuelType1Id = cmbFuelType1.SelectedGuid;
            vehicle.FuelType2Id = cmbFuelType2.SelectedGuid;
            vehicle.TransmissionId = cmbTransmission.SelectedGuid;
            vehicle.TransManuId = cmbTransManu.SelectedGuid;
            vehicle.DriveSystemId = cmbDriveSystem.SelectedGuid;
            // The decimal boxes are cast to int, which throws OverflowException for a value
            // outside the int range. The odometer is not written back.
            vehicle.EngineSize = (int)txtEngineSize.Value;
            vehicle.CylinderNo = (int)txtCylinderNo.Value;
            vehicle.EngineHP = (int)txtEngineHP.Value;
        }
    }

    /// <summary>
    /// The form locks the page when the user may view but not save it.
    /// </summary>
    public void SetDisabled()
    {
        Enabled = false;
    }

    /// <summary>
    /// Nothing is raised before the first Bind, since doVehicle is still null.
    /// </summary>
    private void RaiseCommand(object sender, string command)
    {
        // Skipped while binding; the edits are filled first so the host's rebind keeps them.
        if (!IsBinding && doVehicle != null)
        {
            Fill(doVehicle);
            OnCommandInvoked(sender, new CommandEventArgs(command));
        }
    }
}
