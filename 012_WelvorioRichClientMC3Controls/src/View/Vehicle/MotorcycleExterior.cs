/*
 * Edits a vehicle's exterior details: two exterior colours, tyre condition, wheel size, chassis,
 * wheel and tyre text, and a checklist of exterior features. Bind loads the lookup lists through
 * the environment facade, copies the vehicle's values into the controls and keeps the vehicle.
 * Fill writes the controls back into a given vehicle. The add-new and Add handlers first Fill the
 * kept vehicle, then raise a named command. The host later calls Bind with the entity and that
 * command to put the new item into the matching combo box. Edit rights and the vehicle's read-only
 * state decide what stays enabled.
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

public class MotorcycleExterior : AppViewBase
{
    private AppGroupBox groupBox1;

    private AppGroupBox groupBox2;

    private Panel panel1;

    private Panel panel2;

    private AppComboBox cmbColor1;

    private AppComboBox cmbColor2;

    private AppGroupBox groupBox3;

    private AppComboBox cmbTyreCondition;

    private AppCheckedListBox lstFeatures;

    private AppButton btnAddFeature;

    private AppTextBox txtChassisExtras;

    private AppTextBox txtWheelConfig;

    private AppTextBox txtTyreConfig;

    private AppDecimalBox txtWheelSize;

    private IContainer components;

    /// <summary>
    /// Holds the vehicle from the last Bind; the event handlers Fill it before raising commands and
    /// do nothing while it is null.
    /// </summary>
    private DOVehicle doVehicle;

    public MotorcycleExterior()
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

    private void InitializeComponent()
    {
        groupBox1 = new AppGroupBox();
        cmbColor2 = new AppComboBox();
        cmbColor1 = new AppComboBox();
        groupBox2 = new AppGroupBox();
        btnAddFeature = new AppButton();
        lstFeatures = new AppCheckedListBox();
        panel1 = new Panel();
        groupBox3 = new AppGroupBox();
        txtTyreConfig = new AppTextBox();
        txtWheelConfig = new AppTextBox();
        txtChassisExtras = new AppTextBox();
        cmbTyreCondition = new AppComboBox();
        panel2 = new Panel();
        txtWheelSize = new AppDecimalBox();
        groupBox1.SuspendLayout();
        groupBox2.SuspendLayout();
        panel1.SuspendLayout();
        groupBox3.SuspendLayout();
        panel2.SuspendLayout();
        SuspendLayout();
        groupBox1.Controls.Add(cmbColor2);
        groupBox1.Controls.Add(cmbColor1);
        groupBox1.Dock = DockStyle.Top;
        groupBox1.Location = new Point(0, 0);
        groupBox1.Name = "grpMain";
        groupBox1.Size = new Size(435, 84);
        groupBox1.TabIndex = 0;
        groupBox1.TabStop = false;
        groupBox1.Text = "Exterior";
        cmbColor2.Caption = "Secondary Color";
        cmbColor2.IncludeAddNew = true;
        cmbColor2.Location = new Point(20, 56);
        cmbColor2.Name = "cmbColor2";
        cmbColor2.Size = new Size(340, 22);
        cmbColor2.TabIndex = 1;
        cmbColor2.AddNewSelected +=new System.EventHandler(this.OnColor2AddNew);
        cmbColor1.Caption = "Primary Color";
        cmbColor1.IncludeAddNew = true;
        cmbColor1.Location = new Point(20, 28);
        cmbColor1.Name = "cmbColor1";
        cmbColor1.Size = new Size(340, 22);
        cmbColor1.TabIndex = 0;
        cmbColor1.AddNewSelected += new System.EventHandler(this.OnColor1AddNew);
        groupBox2.Controls.Add(btnAddFeature);
        groupBox2.Controls.Add(lstFeatures);
        groupBox2.Dock = DockStyle.Fill;
        groupBox2.Location = new Point(10, 0);
        groupBox2.Name = "grpFeatures";
        groupBox2.Padding = new Padding(20, 10, 10, 10);
        groupBox2.Size = new Size(460, 511);
        groupBox2.TabIndex = 0;
        groupBox2.TabStop = false;
        groupBox2.Text = "Features";
        btnAddFeature.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        btnAddFeature.Caption = "Add";
        btnAddFeature.Location = new Point(295, 479);
        btnAddFeature.Name = "btnAddFeature";
        btnAddFeature.Size = new Size(100, 22);
        btnAddFeature.TabIndex = 1;
        btnAddFeature.Click +=new System.EventHandler(this.OnBtnAddFeatureClick);
        lstFeatures.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
        lstFeatures.Location = new Point(20, 28);
        lstFeatures.Name = "lstFeatures";
        lstFeatures.Size = new Size(375, 446);
        lstFeatures.SuppressExceptions = true;
        lstFeatures.TabIndex = 0;
        panel1.Controls.Add(groupBox3);
        panel1.Controls.Add(groupBox1);
        panel1.Dock = DockStyle.Left;
        panel1.Location = new Point(0, 0);
        panel1.Name = "pnlLeft";
        panel1.Size = new Size(435, 511);
        panel1.TabIndex = 0;
        groupBox3.Controls.Add(txtWheelSize);
        groupBox3.Controls.Add(txtTyreConfig);
        groupBox3.Controls.Add(txtWheelConfig);
        groupBox3.Controls.Add(txtChassisExtras);
        groupBox3.Controls.Add(cmbTyreCondition);
        groupBox3.Dock = DockStyle.Fill;
        groupBox3.Location = new Point(0, 84);
        groupBox3.Name = "grpTyres";
        groupBox3.Size = new Size(435, 427);
        groupBox3.TabIndex = 1;
        groupBox3.TabStop = false;
        groupBox3.Text = "Tyres";
        txtTyreConfig.Caption = "Tyre Configuration";
        txtTyreConfig.Location = new Point(20, 167);
        txtTyreConfig.Multiline = true;
        txtTyreConfig.Name = "txtTyreConfig";
        txtTyreConfig.Size = new Size(340, 50);
        txtTyreConfig.TabIndex = 3;
        txtTyreConfig.TextBoxHeight = 50;
        txtWheelConfig.Caption = "Wheel Configuration";
        txtWheelConfig.Location = new Point(20, 112);
        txtWheelConfig.Multiline = true;
        txtWheelConfig.Name = "txtWheelConfig";
        txtWheelConfig.Size = new Size(340, 50);
        txtWheelConfig.TabIndex = 2;
        txtWheelConfig.TextBoxHeight = 50;
        txtChassisExtras.Caption = "Chassis Extras";
        txtChassisExtras.Location = new Point(20, 56);
        txtChassisExtras.Multiline = true;
        txtChassisExtras.Name = "txtChassisExtras";
        txtChassisExtras.Size = new Size(340, 50);
        txtChassisExtras.TabIndex = 1;
        txtChassisExtras.TextBoxHeight = 50;
        cmbTyreCondition.Caption = "Tyre Condition";
        cmbTyreCondition.IncludeAddNew = true;
        cmbTyreCondition.Location = new Point(20, 223);
        cmbTyreCondition.Name = "cmbTyreCondition";
        cmbTyreCondition.Size = new Size(340, 22);
        cmbTyreCondition.TabIndex = 4;
        cmbTyreCondition.AddNewSelected += new System.EventHandler(this.OnTyreConditionAddNew);
        panel2.Controls.Add(groupBox2);
        panel2.Dock = DockStyle.Fill;
        panel2.Location = new Point(435, 0);
        panel2.Name = "pnlRight";
        panel2.Padding = new Padding(10, 0, 0, 0);
        panel2.Size = new Size(470, 511);
        panel2.TabIndex = 1;
        txtWheelSize.BlankValue = -1;
        txtWheelSize.Caption = "Wheel Size";
        txtWheelSize.Location = new Point(20, 28);
        txtWheelSize.Name = "txtWheelSize";
        txtWheelSize.Precision = 0;
        txtWheelSize.Size = new Size(340, 22);
        txtWheelSize.TabIndex = 0;
        AutoScaleDimensions = new SizeF(6f, 13f);
        Controls.Add(panel2);
        Controls.Add(panel1);
        Name = "MotorcycleExterior";
        Size = new Size(905, 511);
        groupBox1.ResumeLayout(false);
        groupBox2.ResumeLayout(false);
        panel1.ResumeLayout(false);
        groupBox3.ResumeLayout(false);
        panel2.ResumeLayout(false);
        ResumeLayout(false);
    }

    private DOVehicle Vehicle
    {
        get
        {
            return this.doVehicle;
        }
        set
        {
            this.doVehicle = value;
        }
    }

    public override void Bind(DOBase entity)
    {
        if (entity is DOVehicle doVehicle)
        {
            Vehicle = doVehicle;
            BFEnvironment bFEnvironment = GetBFEnvironment(CurrentUserContext);
            BFVehicle bFVehicle = GetBFVehicle(CurrentUserContext);
            // Without the exterior-edit right, only the add-new entries and the Add button are
            // switched off; the fields stay as the read-only check below leaves them.
            if (!HasSecurityRight(SecurityRight.VehiclesTabsExteriorEdit))
            {
                cmbColor1.IncludeAddNew = false;
                cmbColor2.IncludeAddNew = false;
                cmbTyreCondition.IncludeAddNew = false;
                btnAddFeature.Enabled = false;
            }
            // Each lookup is fetched for the vehicle's class and is given the vehicle's current id
            // or ids. The single-choice boxes get a None entry and the feature checklist does not.
            cmbColor1.SetItems(bFEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, doVehicle.ExtColor1Id, includeNone: true));
            cmbColor2.SetItems(bFEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleColorExterior, doVehicle.ExtColor2Id, includeNone: true));
            cmbTyreCondition.SetItems(bFEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleTyreCondition, doVehicle.TyreConditionId, includeNone: true));
            lstFeatures.SetItems(bFEnvironment.SelectLookupExternalCollection(doVehicle.VehicleClass, LookupExternalCollection.VehicleExteriorFeatures, doVehicle.ExteriorFeatureIds, includeNone: false));
            // Selections are applied only after every item list above has been loaded.
            cmbColor1.SelectedGuid = doVehicle.ExtColor1Id;
            cmbColor2.SelectedGuid = doVehicle.ExtColor2Id;
            txtWheelSize.Value = doVehicle.WheelSize;
            txtChassisExtras.Value = doVehicle.ChassisExtras;
            txtWheelConfig.Value = doVehicle.WheelConfig;
            txtTyreConfig.Value = doVehicle.TyreConfig;
            cmbTyreCondition.SelectedGuid = doVehicle.TyreConditionId;
            lstFeatures.SelectedGuids = doVehicle.ExteriorFeatureIds;
            // Enabled is set both ways because Bind can run again for another vehicle; disabling
            // the view also disables all of its child controls.
            if (bFVehicle.IsVehicleReadOnly(doVehicle))
            {
                Enabled = false;
            }
            else
            {
                Enabled = true;
            }
        }
    }

    /// <summary>
    /// Second stage of an add-new request: the command chooses which combo box receives the new
    /// item, taken from the vehicle's ExtColor1, ExtColor2 or TyreCondition. Any other command does
    /// nothing.
    /// </summary>
    public override void Bind(DOBase entity, string command)
    {
        if (entity is DOVehicle doVehicle)
        {
            if (command.Equals(UIMenuItems.ExteriorColourNew))
            {
                cmbColor1.BindItem(doVehicle.ExtColor1);
            }
            else if (command.Equals(UIMenuItems.ExteriorColour2New))
            {
                cmbColor2.BindItem(doVehicle.ExtColor2);
            }
            else if (command.Equals(UIMenuItems.TyreConditionNew))
            {
                cmbTyreCondition.BindItem(doVehicle.TyreCondition);
            }
        }
    }

    public override void Fill(DOBase entity)
    {
        if (entity is DOVehicle doVehicle)
        {
            doVehicle.ExtColor1Id = cmbColor1.SelectedGuid;
            doVehicle.ExtColor2Id = cmbColor2.SelectedGuid;
            // The explicit cast to int drops any fractional part, so 17.9 is stored as 17.
            doVehicle.WheelSize = (int)txtWheelSize.Value;
            doVehicle.ChassisExtras = txtChassisExtras.Value;
            doVehicle.WheelConfig = txtWheelConfig.Value;
            doVehicle.TyreConfig = txtTyreConfig.Value;
            doVehicle.TyreConditionId = cmbTyreCondition.SelectedGuid;
            doVehicle.ExteriorFeatureIds = lstFeatures.SelectedGuids;
        }
    }

    /// <summary>
    /// Skipped while IsBinding is true or no vehicle is bound. Fill runs first so that edits
    /// already made in the view are in the vehicle before the host handles the command.
    /// </summary>
    private void OnColor1AddNew(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            Fill(Vehicle);
            CommandEventArgs e2 = new CommandEventArgs(UIMenuItems.ExteriorColourNew);
            OnCommandInvoked(sender, e2);
        }
    }

    private void OnColor2AddNew(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            Fill(Vehicle);
            CommandEventArgs e2 = new CommandEventArgs(UIMenuItems.ExteriorColour2New);
            OnCommandInvoked(sender, e2);
        }
    }

    private void OnTyreConditionAddNew(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            Fill(Vehicle);
            CommandEventArgs e2 = new CommandEventArgs(UIMenuItems.TyreConditionNew);
            OnCommandInvoked(sender, e2);
        }
    }

    /// <summary>
    /// Uses the same Fill-then-raise pattern, but the command is named by a string literal rather
    /// than a UIMenuItems value.
    /// </summary>
    private void OnTyreConditionChanged(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            Fill(Vehicle);
            CommandEventArgs e2 = new CommandEventArgs("OnTyreConditionChange");
            OnCommandInvoked(sender, e2);
        }
    }

    private void OnTyreConditionAddNewStarted(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            Fill(Vehicle);
            CommandEventArgs e2 = new CommandEventArgs("OnTyreConditionAddNewStarted");
            OnCommandInvoked(sender, e2);
        }
    }

    /// <summary>
    /// Raises the Add-feature command for the host, after copying the current edits into the
    /// vehicle.
    /// </summary>
    private void OnBtnAddFeatureClick(object sender, EventArgs e)
    {
        if (!IsBinding && Vehicle != null)
        {
            Fill(Vehicle);
            CommandEventArgs e2 = new CommandEventArgs("OnAddFeature");
            OnCommandInvoked(sender, e2);
        }
    }

    /// <summary>
    /// Turns off each input separately rather than the whole view, so the group boxes stay enabled;
    /// the feature list is disabled through its own SetDisabled.
    /// </summary>
    public void SetDisabled()
    {
        cmbColor1.Enabled = false;
        cmbColor2.Enabled = false;
        txtWheelSize.Enabled = false;
        txtChassisExtras.Enabled = false;
        txtWheelConfig.Enabled = false;
        txtTyreConfig.Enabled = false;
        cmbTyreCondition.Enabled = false;
        lstFeatures.SetDisabled();
        btnAddFeature.Enabled = false;
    }
}
