/*
 * Edits the exterior details of a vehicle data object: colours, door count, sunroof, wheel and
 * tyre data, and a checked list of exterior features. Bind(doBase) stores the vehicle, loads each
 * lookup list through the environment business object, shows the current values and enables or
 * disables the view from a read-only check. Fill copies the controls back onto a vehicle. The
 * add-new entries and the copy-chassis button first Fill the stored vehicle, then raise a command.
 * After the add-new commands, Bind(doBase, command) adds the resulting item to the matching combo.
 */
namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    using System;

    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities;
    using Welvorio.Utilities.BusinessUtilities.Events;

    /// <summary>
    /// View - Goods vehicle exterior.
    /// </summary>
    public class GoodsVehicleExterior : AppViewBase
    {
        #region Private Classes

        /// <summary>
        /// Docked at the top of pVehicle, 150 pixels high; holds the two colour combos, the door
        /// count and the sunroof combo.
        /// </summary>
        private AppGroupBox cbVehicleBasic;
        /// <summary>
        /// Fills pSplitter and holds the exterior feature list plus the copy-chassis button
        /// anchored to its bottom edge.
        /// </summary>
        private AppGroupBox cbSplitter;
        /// <summary>
        /// Docked left at 435 pixels wide; the basic group sits on top and the tyre group fills the
        /// remaining 400 pixels below it.
        /// </summary>
        private System.Windows.Forms.Panel pVehicle;
        /// <summary>
        /// Fills whatever width pVehicle leaves; its 10-pixel left padding keeps cbSplitter off the
        /// left panel. The designer sets both panels to child index 0, so pVehicle ends at index 1
        /// and is docked before pSplitter takes the rest.
        /// </summary>
        private System.Windows.Forms.Panel pSplitter;
        private AppComboBox cbColor;
        private AppComboBox cbColor2;
        /// <summary>
        /// Configured with Precision 0 and BlankValue -1, and Fill casts its value to int.
        /// </summary>
        private AppDecimalBox cbDoors;
        private AppComboBox cbSunroof;
        private AppGroupBox cbTyre;
        /// <summary>
        /// Configured with Precision 1, unlike the whole-number door box, and its value is written
        /// back unconverted.
        /// </summary>
        private AppDecimalBox cbWheelSize;
        private AppComboBox cbWheel;
        private AppComboBox cbTyreCondition;
        private AppCheckedListBox cbLightFeatures;
        private AppButton cbCopyChassis;
        /// <summary>
        /// Plain text boxes; the wheel and tyre configuration values pass between control and
        /// vehicle without any lookup.
        /// </summary>
        private AppTextBox cbWheelConf;
        private AppTextBox cbTyreConf;
        private System.ComponentModel.IContainer components;

        #endregion

        #region Public - Constructors + Dispose

        /// <summary>
        /// Initializes a new instance of the GoodsVehicleExterior class.
        /// </summary>
        public GoodsVehicleExterior()
        {
            // Builds the control tree and subscribes the five AddNewSelected handlers and the
            // button Click handler. Those handlers do nothing until Bind has stored a vehicle.
            this.InitializeComponent();
        }

        /// <summary>
        /// Clean resources.
        /// </summary>
        /// <param name="disposing"> Disposable. </param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed on the explicit disposing path; on the
            // finalizer path (disposing false) managed objects are left alone, as the standard
            // pattern requires.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private - Component Designer

        /// <summary>
        /// Initialize component.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbVehicleBasic = new AppGroupBox();
            this.cbDoors = new AppDecimalBox();
            this.cbSunroof = new AppComboBox();
            this.cbColor2 = new AppComboBox();
            this.cbColor = new AppComboBox();
            this.cbSplitter = new AppGroupBox();
            this.cbCopyChassis = new AppButton();
            this.cbLightFeatures = new AppCheckedListBox();
            this.pVehicle = new System.Windows.Forms.Panel();
            this.cbTyre = new AppGroupBox();
            this.cbWheelConf = new AppTextBox();
            this.cbTyreConf = new AppTextBox();
            this.cbWheelSize = new AppDecimalBox();
            this.cbWheel = new AppComboBox();
            this.cbTyreCondition = new AppComboBox();
            this.pSplitter = new System.Windows.Forms.Panel();
            this.cbVehicleBasic.SuspendLayout();
            this.cbSplitter.SuspendLayout();
            this.pVehicle.SuspendLayout();
            this.cbTyre.SuspendLayout();
            this.pSplitter.SuspendLayout();
            this.SuspendLayout();

            // cbVehicleBasic
            this.cbVehicleBasic.Controls.Add(this.cbDoors);
            this.cbVehicleBasic.Controls.Add(this.cbSunroof);
            this.cbVehicleBasic.Controls.Add(this.cbColor2);
            this.cbVehicleBasic.Controls.Add(this.cbColor);
            this.cbVehicleBasic.Dock = System.Windows.Forms.DockStyle.Top;
            this.cbVehicleBasic.Location = new System.Drawing.Point(0, 0);
            this.cbVehicleBasic.Name = "cbVehicleBasic";
            this.cbVehicleBasic.Size = new System.Drawing.Size(435, 150);
            this.cbVehicleBasic.TabIndex = 0;
            this.cbVehicleBasic.TabStop = false;
            this.cbVehicleBasic.Text = "cbVehicleBasic";

            // cbDoors
            this.cbDoors.BlankValue = -1;
            this.cbDoors.Caption = "cbDoors";
            this.cbDoors.Location = new System.Drawing.Point(20, 90);
            this.cbDoors.Name = "cbDoors";
            this.cbDoors.Precision = 0;
            this.cbDoors.Size = new System.Drawing.Size(340, 24);
            this.cbDoors.TabIndex = 2;
            this.cbDoors.TextBoxHeight = 24;

            // cbSunroof
            this.cbSunroof.Caption = "cbSunroof";
            this.cbSunroof.IncludeAddNew = true;
            this.cbSunroof.Location = new System.Drawing.Point(20, 120);
            this.cbSunroof.Name = "cbSunroof";
            this.cbSunroof.Size = new System.Drawing.Size(340, 24);
            this.cbSunroof.TabIndex = 3;
            this.cbSunroof.AddNewSelected += new System.EventHandler(this.cbSunroof_AddNewSelected);

            // cbColor2
            this.cbColor2.Caption = "cbColor2";
            this.cbColor2.IncludeAddNew = true;
            this.cbColor2.Location = new System.Drawing.Point(20, 60);
            this.cbColor2.Name = "cbColor2";
            this.cbColor2.Size = new System.Drawing.Size(340, 24);
            this.cbColor2.TabIndex = 1;
            this.cbColor2.AddNewSelected += new System.EventHandler(this.cbColor2_AddNewSelected);

            // cbColor
            this.cbColor.Caption = "cbColor";
            this.cbColor.IncludeAddNew = true;
            this.cbColor.Location = new System.Drawing.Point(20, 30);
            this.cbColor.Name = "cbColor";
            this.cbColor.Size = new System.Drawing.Size(340, 24);
            this.cbColor.TabIndex = 0;
            this.cbColor.AddNewSelected += new System.EventHandler(this.cbColor_AddNewSelected);

            // cbSplitter
            this.cbSplitter.Controls.Add(this.cbCopyChassis);
            this.cbSplitter.Controls.Add(this.cbLightFeatures);
            this.cbSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSplitter.Location = new System.Drawing.Point(10, 0);
            this.cbSplitter.Name = "cbSplitter";
            this.cbSplitter.Padding = new System.Windows.Forms.Padding(20, 11, 10, 11);
            this.cbSplitter.Size = new System.Drawing.Size(460, 550);
            this.cbSplitter.TabIndex = 0;
            this.cbSplitter.TabStop = false;
            this.cbSplitter.Text = "cbSplitter";

            // cbCopyChassis
            this.cbCopyChassis.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cbCopyChassis.Caption = "cbCopyChassis";
            this.cbCopyChassis.Location = new System.Drawing.Point(295, 516);
            this.cbCopyChassis.Name = "cbCopyChassis";
            this.cbCopyChassis.Size = new System.Drawing.Size(100, 24);
            this.cbCopyChassis.TabIndex = 1;
            this.cbCopyChassis.Click += new System.EventHandler(this.cbCopyChassis_Click);

            // cbLightFeatures
            this.cbLightFeatures.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left);
            this.cbLightFeatures.Location = new System.Drawing.Point(20, 30);
            this.cbLightFeatures.Name = "cbLightFeatures";
            this.cbLightFeatures.Size = new System.Drawing.Size(375, 480);
            this.cbLightFeatures.SuppressExceptions = true;
            this.cbLightFeatures.TabIndex = 0;

            // pVehicle
            this.pVehicle.Controls.Add(this.cbTyre);
            this.pVehicle.Controls.Add(this.cbVehicleBasic);
            this.pVehicle.Dock = System.Windows.Forms.DockStyle.Left;
            this.pVehicle.Location = new System.Drawing.Point(0, 0);
            this.pVehicle.Name = "pVehicle";
            this.pVehicle.Size = new System.Drawing.Size(435, 550);
            this.pVehicle.TabIndex = 0;

            // cbTyre
            this.cbTyre.Controls.Add(this.cbWheelConf);
            this.cbTyre.Controls.Add(this.cbTyreConf);
            this.cbTyre.Controls.Add(this.cbWheelSize);
            this.cbTyre.Controls.Add(this.cbWheel);
            this.cbTyre.Controls.Add(this.cbTyreCondition);
            this.cbTyre.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbTyre.Location = new System.Drawing.Point(0, 150);
            this.cbTyre.Name = "cbTyre";
            this.cbTyre.Size = new System.Drawing.Size(435, 400);
            this.cbTyre.TabIndex = 1;
            this.cbTyre.TabStop = false;
            this.cbTyre.Text = "cbTyre";

            // cbWheelConf
            this.cbWheelConf.Caption = "cbWheelConf";
            this.cbWheelConf.Location = new System.Drawing.Point(20, 120);
            this.cbWheelConf.Name = "cbWheelConf";
            this.cbWheelConf.Size = new System.Drawing.Size(340, 24);
            this.cbWheelConf.TabIndex = 3;
            this.cbWheelConf.TextBoxHeight = 24;

            // cbTyreConf
            this.cbTyreConf.Caption = "cbTyreConf";
            this.cbTyreConf.Location = new System.Drawing.Point(20, 90);
            this.cbTyreConf.Name = "cbTyreConf";
            this.cbTyreConf.Size = new System.Drawing.Size(340, 24);
            this.cbTyreConf.TabIndex = 2;
            this.cbTyreConf.TextBoxHeight = 24;

            // cbWheelSize
            this.cbWheelSize.BlankValue = -1;
            this.cbWheelSize.Caption = "cbWheelSize";
            this.cbWheelSize.Location = new System.Drawing.Point(20, 30);
            this.cbWheelSize.Name = "cbWheelSize";
            this.cbWheelSize.Precision = 1;
            this.cbWheelSize.Size = new System.Drawing.Size(340, 24);
            this.cbWheelSize.TabIndex = 0;
            this.cbWheelSize.TextBoxHeight = 24;

            // cbWheel
            this.cbWheel.Caption = "cbWheel";
            this.cbWheel.IncludeAddNew = true;
            this.cbWheel.Location = new System.Drawing.Point(20, 60);
            this.cbWheel.Name = "cbWheel";
            this.cbWheel.Size = new System.Drawing.Size(340, 24);
            this.cbWheel.TabIndex = 1;
            this.cbWheel.AddNewSelected += new System.EventHandler(this.cbWheel_AddNewSelected);

            // cbTyreCondition
            this.cbTyreCondition.Caption = "cbTyreCondition";
            this.cbTyreCondition.IncludeAddNew = true;
            this.cbTyreCondition.Location = new System.Drawing.Point(20, 150);
            this.cbTyreCondition.Name = "cbTyreCondition";
            this.cbTyreCondition.Size = new System.Drawing.Size(340, 24);
            this.cbTyreCondition.TabIndex = 4;
            this.cbTyreCondition.AddNewSelected += new System.EventHandler(this.cbTyreCondition_AddNewSelected);

            // pSplitter
            this.pSplitter.Controls.Add(this.cbSplitter);
            this.pSplitter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSplitter.Location = new System.Drawing.Point(435, 0);
            this.pSplitter.Name = "pSplitter";
            this.pSplitter.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pSplitter.Size = new System.Drawing.Size(470, 550);
            this.pSplitter.TabIndex = 1;

            // GoodsVehicleExterior
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.pSplitter);
            this.Controls.Add(this.pVehicle);
            this.Name = "GoodsVehicleExterior";
            this.Size = new System.Drawing.Size(905, 550);
            this.Controls.SetChildIndex(this.pVehicle, 0);
            this.Controls.SetChildIndex(this.pSplitter, 0);
            this.cbVehicleBasic.ResumeLayout(false);
            this.cbSplitter.ResumeLayout(false);
            this.pVehicle.ResumeLayout(false);
            this.cbTyre.ResumeLayout(false);
            this.pSplitter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// DataObject - Vehicle.
        /// </summary>
        private DOVehicle DoVehicle { get; set; }

        #endregion

        #region Public - Overrides

        #region IMvcView

        /// <summary>
        /// Bind screen values.
        /// </summary>
        /// <param name="doBase">
        /// Vehicle data-object.
        /// </param>
        public override void Bind(DOBase doBase)
        {
            // Any data object that is not a DOVehicle is ignored, leaving the screen unchanged.
            if (doBase is DOVehicle vehicle)
            {
                // Kept so the event handlers can later Fill this same object before raising their
                // commands.
                this.DoVehicle = vehicle;

                var bfEnvt = this.GetBFEnvironment(this.CurrentUserContext);
                var bfVehicle = this.GetBFVehicle(this.CurrentUserContext);

                // Only switches the add-new entries and the button off. When the right is held,
                // the IncludeAddNew values of true set in InitializeComponent are not changed
                // here.
                if (!this.HasSecurityRight(SecurityRight.VehiclesFunctionsAddOtherLookups))
                {
                    // Disallow user operations on these lookups.
                    this.cbColor.IncludeAddNew = false;
                    this.cbColor2.IncludeAddNew = false;
                    this.cbSunroof.IncludeAddNew = false;
                    this.cbWheel.IncludeAddNew = false;
                    this.cbTyreCondition.IncludeAddNew = false;

                    // Disallow user operations on buttons.
                    this.cbCopyChassis.Enabled = false;
                }

                // Each single-choice combo asks for its own collection kind for the vehicle's
                // class, passing the vehicle's current id and includeNone true.
                this.cbColor.SetItems(bfEnvt.SelectLookupExternalCollection(
                                          this.DoVehicle.VehicleClass,
                                          LookupExternalCollection.VehicleColorExterior,
                                          this.DoVehicle.ExtColor1Id,
                                          includeNone: true));

                this.cbColor2.SetItems(bfEnvt.SelectLookupExternalCollection(
                                           this.DoVehicle.VehicleClass,
                                           LookupExternalCollection.VehicleColorExterior,
                                           this.DoVehicle.ExtColor2Id,
                                           includeNone: true));

                this.cbSunroof.SetItems(bfEnvt.SelectLookupExternalCollection(
                                            this.DoVehicle.VehicleClass,
                                            LookupExternalCollection.VehicleSunroof,
                                            this.DoVehicle.SunroofId,
                                            includeNone: true));

                this.cbWheel.SetItems(bfEnvt.SelectLookupExternalCollection(
                                          this.DoVehicle.VehicleClass,
                                          LookupExternalCollection.VehicleWheelComposition,
                                          this.DoVehicle.WheelCompId,
                                          includeNone: true));

                this.cbTyreCondition.SetItems(bfEnvt.SelectLookupExternalCollection(
                                                  this.DoVehicle.VehicleClass,
                                                  LookupExternalCollection.VehicleTyreCondition,
                                                  this.DoVehicle.TyreConditionId,
                                                  includeNone: true));

                // The feature list passes the whole ExteriorFeatureIds collection and includeNone
                // false, because it is a multi-select list rather than a single choice.
                this.cbLightFeatures.SetItems(bfEnvt.SelectLookupExternalCollection(
                                                  this.DoVehicle.VehicleClass,
                                                  LookupExternalCollection.VehicleExteriorFeatures,
                                                  this.DoVehicle.ExteriorFeatureIds,
                                                  includeNone: false));

                // Selections are assigned only after every list above has been loaded.
                this.cbColor.SelectedGuid = this.DoVehicle.ExtColor1Id;
                this.cbColor2.SelectedGuid = this.DoVehicle.ExtColor2Id;
                this.cbDoors.Value = this.DoVehicle.DoorNo;
                this.cbSunroof.SelectedGuid = this.DoVehicle.SunroofId;
                this.cbWheelSize.Value = this.DoVehicle.WheelSize;
                this.cbWheel.SelectedGuid = this.DoVehicle.WheelCompId;
                this.cbTyreConf.Value = this.DoVehicle.TyreConfig;
                this.cbWheelConf.Value = this.DoVehicle.WheelConfig;
                this.cbTyreCondition.SelectedGuid = this.DoVehicle.TyreConditionId;
                // The same feature id collection used to load the list is applied as its checked
                // set.
                this.cbLightFeatures.SelectedGuids = this.DoVehicle.ExteriorFeatureIds;

                // The else branch matters when one view is bound to several vehicles in turn:
                // without it, a view disabled for a read-only vehicle would stay disabled for an
                // editable one.
                if (bfVehicle.IsVehicleReadOnly(this.DoVehicle))
                {
                    this.Enabled = false;
                }
                else
                {
                    this.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Bind screen value for a specific command
        /// </summary>
        /// <param name="doBase">
        /// Vehicle data-object.
        /// </param>
        /// <param name="command">
        /// Name of the command to update.
        /// </param>
        public override void Bind(DOBase doBase, string command)
        {
            // Refreshes only the combo that matches a single add-new command. Any other command,
            // including the copy-exterior command, has no effect. The command must not be null
            // because Equals is called on it.
            if (doBase is DOVehicle vehicle)
            {
                if (command.Equals(SysCommand.VehicleColorNew))
                {
                    // Binds the object from the vehicle's ExtColor1 property rather than its id,
                    // adding it to the existing list without reloading the others.
                    this.cbColor.BindItem(vehicle.ExtColor1);
                }
                else if (command.Equals(SysCommand.VehicleColor2New))
                {
                    // Same pattern for the second colour; each branch pairs with the command
                    // raised by the handler of the same combo.
                    this.cbColor2.BindItem(vehicle.ExtColor2);
                }
                else if (command.Equals(SysCommand.VehicleSunroofNew))
                {
                    this.cbSunroof.BindItem(vehicle.Sunroof);
                }
                else if (command.Equals(SysCommand.VehicleWheelNew))
                {
                    this.cbWheel.BindItem(vehicle.WheelComp);
                }
                else if (command.Equals(SysCommand.VehicleTyreConditionNew))
                {
                    this.cbTyreCondition.BindItem(vehicle.TyreCondition);
                }
            }
        }

        /// <summary>
        /// Populate screen value to data-object.
        /// </summary>
        /// <param name="doBase">
        /// Vehicle data-object.
        /// </param>.
        public override void Fill(DOBase doBase)
        {
            // Each of the ten values that Bind displays is written back here; non-vehicle objects
            // are ignored.
            if (doBase is DOVehicle vehicle)
            {
                vehicle.ExtColor1Id = this.cbColor.SelectedGuid;
                vehicle.ExtColor2Id = this.cbColor2.SelectedGuid;
                // The door box value is explicitly cast to int for DoorNo.
                vehicle.DoorNo = (int)this.cbDoors.Value;
                vehicle.SunroofId = this.cbSunroof.SelectedGuid;
                vehicle.WheelSize = this.cbWheelSize.Value;
                vehicle.WheelCompId = this.cbWheel.SelectedGuid;
                vehicle.WheelConfig = this.cbWheelConf.Value;
                vehicle.TyreConfig = this.cbTyreConf.Value;
                vehicle.TyreConditionId = this.cbTyreCondition.SelectedGuid;
                // Replaces the vehicle's feature ids with the ids checked in the list.
                vehicle.ExteriorFeatureIds = this.cbLightFeatures.SelectedGuids;
            }
        }

        #endregion Overrides

        #endregion

        #region Private Events

        /// <summary>
        /// Control event - User add new Vehicle color.
        /// </summary>
        /// <param name="sender">
        /// The sender is a GUI widget control.
        /// </param>
        /// <param name="e">
        /// Event information to send to registered event handlers.
        /// </param>
        private void cbColor_AddNewSelected(object sender, EventArgs e)
        {
            // IsBinding stops the handler from raising a command while values are being set
            // programmatically. The null check covers clicks before the first Bind. Filling first
            // means the command receiver sees the user's unsaved edits on the vehicle.
            if (!this.IsBinding && (this.DoVehicle != null))
            {
                // Populate screen data to data object before launch command.
                this.Fill(this.DoVehicle);

                // Launch command to create new object.
                var cmdargs = new CommandEventArgs(SysCommand.VehicleColorNew);
                // Raises VehicleColorNew, which Bind(doBase, command) handles by binding
                // vehicle.ExtColor1 into cbColor.
                this.OnCommandInvoked(sender, cmdargs);
            }
        }

        /// <summary>
        /// Control event - User add new Vehicle color2.
        /// </summary>
        /// <param name="sender">
        /// The sender is a GUI widget control.
        /// </param>
        /// <param name="e">
        /// Event information to send to registered event handlers.
        /// </param>
        private void cbColor2_AddNewSelected(object sender, EventArgs e)
        {
            if (!this.IsBinding && (this.DoVehicle != null))
            {
                // Populate screen data to data object before launch command.
                this.Fill(this.DoVehicle);

                // Launch command to create new object.
                var cmdargs = new CommandEventArgs(SysCommand.VehicleColor2New);
                // Raises VehicleColor2New, which refreshes cbColor2 from vehicle.ExtColor2.
                this.OnCommandInvoked(sender, cmdargs);
            }
        }

        /// <summary>
        /// Control event - User add new Vehicle sunroof.
        /// </summary>
        /// <param name="sender">
        /// The sender is a GUI widget control.
        /// </param>
        /// <param name="e">
        /// Event information to send to registered event handlers.
        /// </param>
        private void cbSunroof_AddNewSelected(object sender, EventArgs e)
        {
            if (!this.IsBinding && (this.DoVehicle != null))
            {
                // Populate screen data to data object before launch command.
                this.Fill(this.DoVehicle);

                // Launch command to create new object.
                var cmdargs = new CommandEventArgs(SysCommand.VehicleSunroofNew);
                // Raises VehicleSunroofNew, which refreshes cbSunroof from vehicle.Sunroof.
                this.OnCommandInvoked(sender, cmdargs);
            }
        }

        /// <summary>
        /// Control event - User add new Vehicle Wheel.
        /// </summary>
        /// <param name="sender">
        /// The sender is a GUI widget control.
        /// </param>
        /// <param name="e">
        /// Event information to send to registered event handlers.
        /// </param>
        private void cbWheel_AddNewSelected(object sender, EventArgs e)
        {
            if (!this.IsBinding && (this.DoVehicle != null))
            {
                // Populate screen data to data object before launch command.
                this.Fill(this.DoVehicle);

                // Launch command to create new object.
                var cmdargs = new CommandEventArgs(SysCommand.VehicleWheelNew);
                // Raises VehicleWheelNew, which refreshes cbWheel from vehicle.WheelComp.
                this.OnCommandInvoked(sender, cmdargs);
            }
        }

        /// <summary>
        /// Control event - User add new Vehicle Tyre condition.
        /// </summary>
        /// <param name="sender">
        /// The sender is a GUI widget control.
        /// </param>
        /// <param name="e">
        /// Event information to send to registered event handlers.
        /// </param>
        private void cbTyreCondition_AddNewSelected(object sender, EventArgs e)
        {
            if (!this.IsBinding && (this.DoVehicle != null))
            {
                // Populate screen data to data object before launch command.
                this.Fill(this.DoVehicle);

                // Launch command to create new object.
                var cmdargs = new CommandEventArgs(SysCommand.VehicleTyreConditionNew);
                // Raises VehicleTyreConditionNew, which refreshes cbTyreCondition from
                // vehicle.TyreCondition.
                this.OnCommandInvoked(sender, cmdargs);
            }
        }

        /// <summary>
        /// Control event - User copy chassis vehicle.
        /// </summary>
        /// <param name="sender">
        /// The sender is a GUI widget control.
        /// </param>
        /// <param name="e">
        /// Event information to send to registered event handlers.
        /// </param>
        private void cbCopyChassis_Click(object sender, EventArgs e)
        {
            // Uses the same guard and Fill-first order as the add-new handlers, but Bind(doBase,
            // command) has no branch for VehicleCopyExterior.
            if (!this.IsBinding && (this.DoVehicle != null))
            {
                // Populate screen data to data object before launch command.
                this.Fill(this.DoVehicle);

                // Launch command to copy the chassis exterior.
                var cmdargs = new CommandEventArgs(SysCommand.VehicleCopyExterior);
                // The receiver gets the filled vehicle through the stored reference, not through
                // the event arguments.
                this.OnCommandInvoked(sender, cmdargs);
            }
        }

        #endregion

        /// <summary>
        /// Controls - Set disabled
        /// </summary>
        public void SetDisabled()
        {
            // Disables the inputs one by one instead of setting the view's Enabled, so the group
            // boxes and panels themselves stay enabled. A later Bind does not turn these controls
            // back on, because it only sets the view's own Enabled.
            this.cbColor.Enabled = false;
            this.cbColor2.Enabled = false;
            this.cbDoors.Enabled = false;
            this.cbSunroof.Enabled = false;
            this.cbWheelSize.Enabled = false;
            this.cbWheel.Enabled = false;
            this.cbWheelConf.Enabled = false;
            this.cbTyreConf.Enabled = false;
            this.cbWheelSize.Enabled = false;
            this.cbTyreCondition.Enabled = false;
            // The feature list is disabled through its own SetDisabled method rather than its
            // Enabled property.
            this.cbLightFeatures.SetDisabled();
            // This also covers the case where the security check in Bind left the button enabled.
            this.cbCopyChassis.Enabled = false;
        }
    }
}
