/*
 * Shows and edits a vehicle's two exterior colours and its set of exterior features, with two
 * colour combo boxes in a left panel and a checked feature list with an update button in a right
 * panel. Bind loads the lookup lists and the vehicle's current selections and remembers the
 * vehicle. It also turns off add-new and the update button when the user lacks the exterior edit
 * right, and disables the whole view when the vehicle is read-only. The add-new choices and the
 * update button first copy the controls back into the remembered vehicle through Fill, then raise
 * a command for the host. The two-argument Bind accepts the same command strings the add-new
 * handlers raise and rebinds the matching colour combo box from the vehicle.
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
    /// Exterior node of the Machinepad.
    /// </summary>
public class MachineExterior : AppViewBase
{
    private AppGroupBox gbxExteriorColor;
    private AppGroupBox gbxExteriorFeature;
    private Panel pnlExteriorView;
    private Panel pnlRightView;
    private AppComboBox cbxExtiorColor1;
    private AppComboBox cbxExtiorColor2;
    private AppCheckedListBox clbxExteriorFeature;
    private AppButton btnUpdate;

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Vehicle from the last Bind that received a DOVehicle. The event handlers fill and report on
    /// this instance, and they do nothing while it is still null.
    /// </summary>
    private DOVehicle _vehicle;

    public MachineExterior()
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
        this.gbxExteriorColor = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
        this.cbxExtiorColor2 = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.cbxExtiorColor1 = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
        this.gbxExteriorFeature = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
        this.btnUpdate = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
        this.clbxExteriorFeature = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
        this.pnlExteriorView = new System.Windows.Forms.Panel();
        this.pnlRightView = new System.Windows.Forms.Panel();
        this.gbxExteriorColor.SuspendLayout();
        this.gbxExteriorFeature.SuspendLayout();
        this.pnlExteriorView.SuspendLayout();
        this.pnlRightView.SuspendLayout();
        this.SuspendLayout();
        //
        // gbxExteriorColor
        //
        this.gbxExteriorColor.Controls.Add(this.cbxExtiorColor2);
        this.gbxExteriorColor.Controls.Add(this.cbxExtiorColor1);
        this.gbxExteriorColor.Dock = System.Windows.Forms.DockStyle.Top;
        this.gbxExteriorColor.Location = new System.Drawing.Point(0, 0);
        this.gbxExteriorColor.Name = MethodInterception_Module.O1();
        this.gbxExteriorColor.Size = new System.Drawing.Size(435, 90);
        this.gbxExteriorColor.TabIndex = 0;
        this.gbxExteriorColor.TabStop = false;
        this.gbxExteriorColor.Text = MethodInterception_Module.O2();
        //
        // cbxExtiorColor2
        //
        this.cbxExtiorColor2.Caption = MethodInterception_Module.O3();
        this.cbxExtiorColor2.IncludeAddNew = true;
        this.cbxExtiorColor2.Location = new System.Drawing.Point(20, 60);
        this.cbxExtiorColor2.Name = MethodInterception_Module.O4();
        this.cbxExtiorColor2.Size = new System.Drawing.Size(340, 24);
        this.cbxExtiorColor2.TabIndex = 1;
        this.cbxExtiorColor2.AddNewSelected += new System.EventHandler(cbxExtiorColor2_AddNewSelected);
        //
        // cbxExtiorColor1
        //
        this.cbxExtiorColor1.Caption = MethodInterception_Module.O5();
        this.cbxExtiorColor1.IncludeAddNew = true;
        this.cbxExtiorColor1.Location = new System.Drawing.Point(20, 30);
        this.cbxExtiorColor1.Name = MethodInterception_Module.O6();
        this.cbxExtiorColor1.Size = new System.Drawing.Size(340, 24);
        this.cbxExtiorColor1.TabIndex = 0;
        this.cbxExtiorColor1.AddNewSelected += new System.EventHandler(this.cbxExtiorColor1_AddNewSelected);
        //
        // gbxExteriorFeature
        //
        this.gbxExteriorFeature.Controls.Add(this.btnUpdate);
        this.gbxExteriorFeature.Controls.Add(this.clbxExteriorFeature);
        this.gbxExteriorFeature.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gbxExteriorFeature.Location = new System.Drawing.Point(10, 0);
        this.gbxExteriorFeature.Name = MethodInterception_Module.O7();
        this.gbxExteriorFeature.Padding = new System.Windows.Forms.Padding(20, 11, 10, 11);
        this.gbxExteriorFeature.Size = new System.Drawing.Size(460, 550);
        this.gbxExteriorFeature.TabIndex = 0;
        this.gbxExteriorFeature.TabStop = false;
        this.gbxExteriorFeature.Text = MethodInterception_Module.O8();
        //
        // btnUpdate
        //
        this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.btnUpdate.Caption = MethodInterception_Module.O9();
        this.btnUpdate.Location = new System.Drawing.Point(295, 516);
        this.btnUpdate.Name = MethodInterception_Module.O10();
        this.btnUpdate.Size = new System.Drawing.Size(100, 24);
        this.btnUpdate.TabIndex = 1;
        this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
        //
        // clbxExteriorFeature
        //
        this.clbxExteriorFeature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)));
        this.clbxExteriorFeature.Location = new System.Drawing.Point(20, 30);
        this.clbxExteriorFeature.Name = MethodInterception_Module.O11();
        this.clbxExteriorFeature.Size = new System.Drawing.Size(375, 480);
        this.clbxExteriorFeature.SuppressExceptions = true;
        this.clbxExteriorFeature.TabIndex = 0;
        //
        // pnlExteriorView
        //
        this.pnlExteriorView.Controls.Add(this.gbxExteriorColor);
        this.pnlExteriorView.Dock = System.Windows.Forms.DockStyle.Left;
        this.pnlExteriorView.Location = new System.Drawing.Point(0, 0);
        this.pnlExteriorView.Name = MethodInterception_Module.O12();
        this.pnlExteriorView.Size = new System.Drawing.Size(435, 550);
        this.pnlExteriorView.TabIndex = 0;
        //
        // pnlRightView
        //
        this.pnlRightView.Controls.Add(this.gbxExteriorFeature);
        this.pnlRightView.Dock = System.Windows.Forms.DockStyle.Fill;
        this.pnlRightView.Location = new System.Drawing.Point(435, 0);
        this.pnlRightView.Name = MethodInterception_Module.A();
        this.pnlRightView.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
        this.pnlRightView.Size = new System.Drawing.Size(470, 550);
        this.pnlRightView.TabIndex = 1;
        //
        // MachineExterior
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
        this.Controls.Add(this.pnlRightView);
        this.Controls.Add(this.pnlExteriorView);
        this.Name = MethodInterception_Module.A1();
        this.Size = new System.Drawing.Size(905, 550);
        this.Controls.SetChildIndex(this.pnlExteriorView, 0);
        this.Controls.SetChildIndex(this.pnlRightView, 0);
        this.gbxExteriorColor.ResumeLayout(false);
        this.gbxExteriorFeature.ResumeLayout(false);
        this.pnlExteriorView.ResumeLayout(false);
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

            var bfVehicle = GetBFVehicle(CurrentUserContext);
            var bfEnvironment = GetBFEnvironment(CurrentUserContext);

            // Only add-new and the update button are switched off here, and no later bind sets
            // them back to true. The combo boxes and feature list stay editable unless the
            // read-only check below or SetDisabled turns them off.
            if (!HasSecurityRight(SecurityRight.VehiclesTabsExteriorEdit))
            {
                cbxExtiorColor1.IncludeAddNew = false;
                cbxExtiorColor2.IncludeAddNew = false;
                btnUpdate.Enabled = false;
            }

            //Bind Exterior Color
            cbxExtiorColor1.SetItems(bfEnvironment.SelectLookupExternalCollection(
                    vehicle.VehicleClass,
                    LookupExternalCollection.VehicleColorExterior,
                    vehicle.ExtColor1Id,
                    true)
                                    );
            // Each colour combo box gets its own lookup call, because the current id passed in
            // differs (ExtColor1Id versus ExtColor2Id). The feature list below passes false where
            // the colours pass true.
            cbxExtiorColor2.SetItems(bfEnvironment.SelectLookupExternalCollection(
                    vehicle.VehicleClass,
                    LookupExternalCollection.VehicleColorExterior,
                    vehicle.ExtColor2Id,
                    true)
                                    );

            //Exteriors
            this.clbxExteriorFeature.SetItems(bfEnvironment.SelectLookupExternalCollection(
                    vehicle.VehicleClass,
                    LookupExternalCollection.VehicleExteriorFeatures,
                    vehicle.ExteriorFeatureIds,
                    false));

            //Set the selected.
            cbxExtiorColor1.SelectedGuid = vehicle.ExtColor1Id;
            cbxExtiorColor2.SelectedGuid = vehicle.ExtColor2Id;
            clbxExteriorFeature.SelectedGuids = vehicle.ExteriorFeatureIds;

            // Enabled is assigned on every bind, so an editable vehicle re-enables a view that an
            // earlier read-only vehicle had disabled.
            Enabled = !bfVehicle.IsVehicleReadOnly(vehicle);
        }
    }

    /// <summary>
    /// Binds the Externals to the supplied instance of <see cref="DOVehicle"/>.
    /// </summary>
    /// <param name="doBase">The instance of <see cref="DOVehicle"/> to bind the controls to.</param>
    /// <param name="command">The Command to Execute</param>
    public override void Bind(DOBase doBase, string command)
    {
        DOVehicle vehicle = doBase as DOVehicle;

        if (vehicle != null)
        {
            // Matches the command strings raised by the two add-new handlers. Any other command,
            // including the one raised by the update button, leaves the controls unchanged. The
            // command must not be null when doBase is a DOVehicle, since Equals is called on it.
            if (command.Equals(MethodInterception_Module.A2()))
            {
                this.cbxExtiorColor1.BindItem(vehicle.ExtColor1);
            }
            else if (command.Equals(MethodInterception_Module.A3()))
            {
                this.cbxExtiorColor2.BindItem(vehicle.ExtColor2);
            }
        }
    }

    /// <summary>
    /// Refills the Machine Exteriors for the corresponding <see cref="DOVehicle"/>.
    /// </summary>
    /// <param name="doBase">The instance of <see cref="DOVehicle"/>.</param>
    public override void Fill(DOBase doBase)
    {
        // Overwrites both colour ids and the feature id collection with whatever the controls
        // currently hold. An argument that is not a DOVehicle is ignored.
        DOVehicle vehicle = doBase as DOVehicle;

        if (vehicle != null)
        {
            vehicle.ExtColor1Id = cbxExtiorColor1.SelectedGuid;
            vehicle.ExtColor2Id = cbxExtiorColor2.SelectedGuid;
            vehicle.ExteriorFeatureIds = clbxExteriorFeature.SelectedGuids;
        }
    }

    #region Event Handling

    /// <summary>
    /// Handles the AddNewSelected event of the cbxExtiorColor1.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void cbxExtiorColor1_AddNewSelected(object sender, EventArgs e)
    {
        // Skipped while IsBinding is true or before any Bind has stored a vehicle. Fill runs first
        // so the vehicle already carries the on-screen choices when the command reaches the host.
        if (!IsBinding && (Vehicle != null))
        {
            Fill(Vehicle);

            CommandEventArgs args = new CommandEventArgs(MethodInterception_Module.A2());
            OnCommandInvoked(sender, args);

        }
    }

    /// <summary>
    /// Handles the AddNewSelected event of the cbxExtiorColor2.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void cbxExtiorColor2_AddNewSelected(object sender, EventArgs e)
    {
        if (!IsBinding && (Vehicle != null))
        {
            Fill(Vehicle);

            CommandEventArgs args = new CommandEventArgs(MethodInterception_Module.A3());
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
        // Same fill-then-raise sequence as the add-new handlers, but with a separate command that
        // the two-argument Bind does not act on.
        if (!IsBinding && (Vehicle != null))
        {
            Fill(Vehicle);

            CommandEventArgs args = new CommandEventArgs(MethodInterception_Module.A4());
            OnCommandInvoked(sender, args);

        }
    }
    #endregion

    /// <summary>
    /// Disables each input control individually and leaves the view's own Enabled state untouched.
    /// Nothing in this class enables these controls again.
    /// </summary>
    public void SetDisabled()
    {
        this.cbxExtiorColor1.Enabled = false;
        this.cbxExtiorColor2.Enabled = false;
        this.clbxExteriorFeature.SetDisabled();
        this.btnUpdate.Enabled = false;
    }

}
}
