/*
 * Shows and edits a vehicle's single interior colour and its interior features, following the same
 * flow as the exterior view. Bind loads the lookups and current selections, remembers the vehicle,
 * and applies the interior edit right and the read-only state. Fill copies the controls back into
 * the vehicle. The add-new and update handlers fill the remembered vehicle and then raise a
 * command, and the two-argument Bind rebinds the colour combo box only for the command the add-new
 * handler raises.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>
    /// Interior node of the Machinepad.
    /// </summary>
public class MachineInterior : AppViewBase
{
    private AppGroupBox gbxInteriorColor;
    private AppGroupBox gbxInteriorFeature;
    private Panel pnlInteriorView;
    private Panel pnlRightView;
    private AppComboBox cbxInteriorColor;
    private AppCheckedListBox clbxInteriorFeature;
    private AppButton btnUpdate;

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Set by Bind when it receives a DOVehicle. The handlers act only once this is non-null.
    /// </summary>
    private DOVehicle _vehicle;

    public MachineInterior()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    // Generated with the Forms Designer
    private void InitializeComponent()
    {
        this.gbxInteriorColor = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
        this.cbxInteriorColor = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.gbxInteriorFeature = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
        this.btnUpdate = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
        this.clbxInteriorFeature = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
        this.pnlInteriorView = new System.Windows.Forms.Panel();
        this.pnlRightView = new System.Windows.Forms.Panel();
        this.gbxInteriorColor.SuspendLayout();
        this.gbxInteriorFeature.SuspendLayout();
        this.pnlInteriorView.SuspendLayout();
        this.pnlRightView.SuspendLayout();
        this.SuspendLayout();
        //
        // gbxInteriorColor
        //
        this.gbxInteriorColor.Controls.Add(this.cbxInteriorColor);
        this.gbxInteriorColor.Dock = System.Windows.Forms.DockStyle.Top;
        this.gbxInteriorColor.Location = new System.Drawing.Point(0, 0);
        this.gbxInteriorColor.Name = MethodInterception_Module.O1();
        this.gbxInteriorColor.Size = new System.Drawing.Size(435, 56);
        this.gbxInteriorColor.TabIndex = 0;
        this.gbxInteriorColor.TabStop = false;
        this.gbxInteriorColor.Text = MethodInterception_Module.A5();
        //
        // cbxInteriorColor
        //
        this.cbxInteriorColor.Caption = MethodInterception_Module.A6();
        this.cbxInteriorColor.IncludeAddNew = true;
        this.cbxInteriorColor.Location = new System.Drawing.Point(20, 28);
        this.cbxInteriorColor.Name = MethodInterception_Module.A7();
        this.cbxInteriorColor.Size = new System.Drawing.Size(340, 22);
        this.cbxInteriorColor.TabIndex = 0;
        this.cbxInteriorColor.AddNewSelected += new System.EventHandler(this.cbxInteriorColor_AddNewSelected);
        //
        // gbxInteriorFeature
        //
        this.gbxInteriorFeature.Controls.Add(this.btnUpdate);
        this.gbxInteriorFeature.Controls.Add(this.clbxInteriorFeature);
        this.gbxInteriorFeature.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbxInteriorFeature.Location = new System.Drawing.Point(10, 0);
        this.gbxInteriorFeature.Name = MethodInterception_Module.O7();
        this.gbxInteriorFeature.Padding = new System.Windows.Forms.Padding(20, 10, 10, 10);
        this.gbxInteriorFeature.Size = new System.Drawing.Size(460, 511);
        this.gbxInteriorFeature.TabIndex = 0;
        this.gbxInteriorFeature.TabStop = false;
        this.gbxInteriorFeature.Text = MethodInterception_Module.O8();
        //
        // btnUpdate
        //
        this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnUpdate.Caption = MethodInterception_Module.O9();
        this.btnUpdate.Location = new System.Drawing.Point(295, 479);
        this.btnUpdate.Name = MethodInterception_Module.O10();
        this.btnUpdate.Size = new System.Drawing.Size(100, 22);
        this.btnUpdate.TabIndex = 1;
        this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
        //
        // clbxInteriorFeature
        //
        this.clbxInteriorFeature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)));
        this.clbxInteriorFeature.Location = new System.Drawing.Point(20, 28);
        this.clbxInteriorFeature.Name = MethodInterception_Module.O11();
        this.clbxInteriorFeature.Size = new System.Drawing.Size(375, 446);
        this.clbxInteriorFeature.SuppressExceptions = true;
        this.clbxInteriorFeature.TabIndex = 0;
        //
        // pnlInteriorView
        //
        this.pnlInteriorView.Controls.Add(this.gbxInteriorColor);
        this.pnlInteriorView.Dock = System.Windows.Forms.DockStyle.Left;
        this.pnlInteriorView.Location = new System.Drawing.Point(0, 0);
        this.pnlInteriorView.Name = MethodInterception_Module.O12();
        this.pnlInteriorView.Size = new System.Drawing.Size(435, 511);
        this.pnlInteriorView.TabIndex = 0;
        //
        // pnlRightView
        //
        this.pnlRightView.Controls.Add(this.gbxInteriorFeature);
        this.pnlRightView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlRightView.Location = new System.Drawing.Point(435, 0);
        this.pnlRightView.Name = MethodInterception_Module.A();
        this.pnlRightView.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
        this.pnlRightView.Size = new System.Drawing.Size(470, 511);
        this.pnlRightView.TabIndex = 0;
        //
        // MachineInterior
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.pnlRightView);
        this.Controls.Add(this.pnlInteriorView);
        this.Name = MethodInterception_Module.A8();
        this.Size = new System.Drawing.Size(905, 511);
        this.gbxInteriorColor.ResumeLayout(false);
        this.gbxInteriorFeature.ResumeLayout(false);
        this.pnlInteriorView.ResumeLayout(false);
        this.pnlRightView.ResumeLayout(false);
        this.ResumeLayout(false);
    }

    private DOVehicle Vehicle
    {
        get { return _vehicle; }
        set { _vehicle = value; }
    }

    public override void Bind(DOBase doBase)
    {
        DOVehicle vehicle = doBase as DOVehicle;

        if (vehicle != null)
        {
            Vehicle = vehicle;

            var bfEnvironment = GetBFEnvironment(CurrentUserContext);
            var bfVehicle = GetBFVehicle(CurrentUserContext);

            // Without the interior edit right, add-new and the update button are turned off, and
            // no later bind restores them. The colour combo box and feature list remain usable.
            if (!HasSecurityRight(SecurityRight.VehiclesTabsInteriorEdit))
            {
                cbxInteriorColor.IncludeAddNew = false;
                btnUpdate.Enabled = false;
            }

            //Colors
            cbxInteriorColor.SetItems(bfEnvironment.SelectLookupExternalCollection(
                        vehicle.VehicleClass,
                        LookupExternalCollection.VehicleColorInterior,
                        vehicle.IntColor1Id,
                        true));

            //Interiors
            this.clbxInteriorFeature.SetItems(bfEnvironment.SelectLookupExternalCollection(
                    vehicle.VehicleClass,
                    LookupExternalCollection.VehicleInteriorFeatures,
                    vehicle.InteriorFeatureIds,
                    false));

            //Set the selected.
            cbxInteriorColor.SelectedGuid = vehicle.IntColor1Id;
            clbxInteriorFeature.SelectedGuids = vehicle.InteriorFeatureIds;

            // Enabled is set both ways on every bind, so a read-only vehicle disables the whole
            // view and a later editable vehicle enables it again.
            if (bfVehicle.IsVehicleReadOnly(vehicle))
            {
                Enabled = false;
            }
            else
            {
                Enabled = true;
            }
        }
    }

    public override void Bind(DOBase doBase, string command)
    {
        DOVehicle vehicle = doBase as DOVehicle;

        // Because the null check comes first, Equals is not reached when doBase is not a
        // DOVehicle. Every other command is ignored, including the one from the update button.
        if ((vehicle != null) && command.Equals(MethodInterception_Module.A9()))
            this.cbxInteriorColor.BindItem(vehicle.IntColor1);
    }

    /// <summary>
    /// Refills the Vehicle.
    /// </summary>
    /// <param name="doBase">The instance of <see cref="DOVehicle"/>.</param>
    public override void Fill(DOBase doBase)
    {
        // Overwrites IntColor1Id and InteriorFeatureIds with the current control selections. An
        // argument that is not a DOVehicle is ignored.
        DOVehicle vehicle = doBase as DOVehicle;

        if (vehicle != null)
        {
            vehicle.IntColor1Id = cbxInteriorColor.SelectedGuid;
            vehicle.InteriorFeatureIds = clbxInteriorFeature.SelectedGuids;
        }
    }

    #region Event Handling

    /// <summary>
    /// Handles the AddNewSelected event of the cbxInteriorColor.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void cbxInteriorColor_AddNewSelected(object sender, EventArgs e)
    {
        // Ignored while IsBinding is true or before a vehicle has been bound. The vehicle is
        // filled before the command is raised so the host sees the current choices.
        if (!IsBinding && (Vehicle != null))
        {
            Fill(Vehicle);

            CommandEventArgs args = new CommandEventArgs(MethodInterception_Module.A9());
            OnCommandInvoked(sender, args);

        }
    }

    /// <summary>
    /// Handles the Click event of the btnUpdate control.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void btnUpdate_Click(object sender, System.EventArgs e)
    {
        // Same fill-then-raise sequence as the add-new handler, with its own command string.
        if (!IsBinding && (Vehicle != null))
        {
            Fill(Vehicle);

            CommandEventArgs args = new CommandEventArgs(MethodInterception_Module.B());
            OnCommandInvoked(sender, args);

        }
    }
    #endregion

    /// <summary>
    /// Disables the three inputs individually rather than the view. Nothing in this class
    /// re-enables them.
    /// </summary>
    public void SetDisabled()
    {
        this.cbxInteriorColor.Enabled = false;
        this.clbxInteriorFeature.SetDisabled();
        this.btnUpdate.Enabled = false;
    }
}
}
