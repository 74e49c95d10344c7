namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    partial class PassengerVehicleExterior
    {
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGBFeatures;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGBFeatureSeat;
        private global::System.Windows.Forms.Panel appPanel1;
        private global::System.Windows.Forms.Panel appPanelRight;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appCBColour;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appCBColourVariant;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appNUDoors;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appCBSunroof;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGBTyres;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appNUWheelSize;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appCBWheelComposition;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appCBTyreCondition;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox appCkExteriorFeatures;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppButton appBAdd;
        private global::System.ComponentModel.IContainer designerComponentContainer = null;

        /// <summary>
        /// Releases the resources that are used by the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.designerComponentContainer != null))
            {
                this.designerComponentContainer.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.appGBFeatures = new global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appNUDoors = new global::Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appCBSunroof = new global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appCBColourVariant = new global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appCBColour = new global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appGBFeatureSeat = new global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appBAdd = new global::Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appCkExteriorFeatures = new global::Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
            this.appPanel1 = new global::System.Windows.Forms.Panel();
            this.appGBTyres = new global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appNUWheelSize = new global::Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appCBWheelComposition = new global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appCBTyreCondition = new global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appPanelRight = new global::System.Windows.Forms.Panel();
            this.appGBFeatures.SuspendLayout();
            this.appGBFeatureSeat.SuspendLayout();
            this.appPanel1.SuspendLayout();
            this.appGBTyres.SuspendLayout();
            this.appPanelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // appGBFeatures
            // 
            this.appGBFeatures.Controls.Add(this.appNUDoors);
            this.appGBFeatures.Controls.Add(this.appCBSunroof);
            this.appGBFeatures.Controls.Add(this.appCBColourVariant);
            this.appGBFeatures.Controls.Add(this.appCBColour);
            this.appGBFeatures.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.appGBFeatures.Location = new global::System.Drawing.Point(0, 0);
            this.appGBFeatures.Name = "appGBFeatures";
            this.appGBFeatures.Size = new global::System.Drawing.Size(435, 150);
            this.appGBFeatures.TabIndex = 0;
            this.appGBFeatures.TabStop = false;
            this.appGBFeatures.Text = "Features";
            // 
            // appNUDoors
            // 
            this.appNUDoors.BlankValue = -1;
            this.appNUDoors.Caption = "Number of Doors";
            this.appNUDoors.Location = new global::System.Drawing.Point(20, 90);
            this.appNUDoors.Name = "appNUDoors";
            this.appNUDoors.Precision = 0;
            this.appNUDoors.Size = new global::System.Drawing.Size(340, 24);
            this.appNUDoors.TabIndex = 2;
            this.appNUDoors.TextBoxHeight = 24;
            // 
            // appCBSunroof
            // 
            this.appCBSunroof.Caption = "Sunroof";
            this.appCBSunroof.IncludeAddNew = true;
            this.appCBSunroof.Location = new global::System.Drawing.Point(20, 120);
            this.appCBSunroof.Name = "appCBSunroof";
            this.appCBSunroof.Size = new global::System.Drawing.Size(340, 24);
            this.appCBSunroof.TabIndex = 3;
            this.appCBSunroof.AddNewSelected += new global::System.EventHandler(this.appCBSunroof_AddNewSelected);
            // 
            // appCBColourVariant
            // 
            this.appCBColourVariant.Caption = "Colour Variant";
            this.appCBColourVariant.IncludeAddNew = true;
            this.appCBColourVariant.Location = new global::System.Drawing.Point(20, 60);
            this.appCBColourVariant.Name = "appCBColourVariant";
            this.appCBColourVariant.Size = new global::System.Drawing.Size(340, 24);
            this.appCBColourVariant.TabIndex = 1;
            this.appCBColourVariant.AddNewSelected += new global::System.EventHandler(this.appCBColourVariant_AddNewSelected);
            // 
            // appCBColour
            // 
            this.appCBColour.Caption = "Colour";
            this.appCBColour.IncludeAddNew = true;
            this.appCBColour.Location = new global::System.Drawing.Point(20, 30);
            this.appCBColour.Name = "appCBColour";
            this.appCBColour.Size = new global::System.Drawing.Size(340, 24);
            this.appCBColour.TabIndex = 0;
            this.appCBColour.ValidationStatus = global::Welvorio.RichClient.MC3Controls.View.Base.ControlValidationStatus.Highlighted;
            this.appCBColour.AddNewSelected += new global::System.EventHandler(this.appCBColour_AddNewSelected);
            // 
            // appGBFeatureSeat
            // 
            this.appGBFeatureSeat.Controls.Add(this.appBAdd);
            this.appGBFeatureSeat.Controls.Add(this.appCkExteriorFeatures);
            this.appGBFeatureSeat.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.appGBFeatureSeat.Location = new global::System.Drawing.Point(10, 0);
            this.appGBFeatureSeat.Name = "appGBFeatureSeat";
            this.appGBFeatureSeat.Padding = new global::System.Windows.Forms.Padding(20, 11, 10, 11);
            this.appGBFeatureSeat.Size = new global::System.Drawing.Size(460, 550);
            this.appGBFeatureSeat.TabIndex = 0;
            this.appGBFeatureSeat.TabStop = false;
            this.appGBFeatureSeat.Text = "Feature/Seat Composition";
            // 
            // appBAdd
            // 
            this.appBAdd.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.appBAdd.Caption = "Add";
            this.appBAdd.Location = new global::System.Drawing.Point(295, 516);
            this.appBAdd.Name = "appBAdd";
            this.appBAdd.Size = new global::System.Drawing.Size(100, 24);
            this.appBAdd.TabIndex = 1;
            this.appBAdd.Click += new global::System.EventHandler(this.appBAdd_Click);
            // 
            // appCkExteriorFeatures
            // 
            this.appCkExteriorFeatures.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left)));
            this.appCkExteriorFeatures.Location = new global::System.Drawing.Point(20, 30);
            this.appCkExteriorFeatures.Name = "appCkExteriorFeatures";
            this.appCkExteriorFeatures.Size = new global::System.Drawing.Size(375, 480);
            this.appCkExteriorFeatures.SuppressExceptions = true;
            this.appCkExteriorFeatures.TabIndex = 0;
            // 
            // appPanel1
            // 
            this.appPanel1.Controls.Add(this.appGBTyres);
            this.appPanel1.Controls.Add(this.appGBFeatures);
            this.appPanel1.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.appPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.appPanel1.Name = "appPanel1";
            this.appPanel1.Size = new global::System.Drawing.Size(435, 550);
            this.appPanel1.TabIndex = 0;
            // 
            // appGBTyres
            // 
            this.appGBTyres.Controls.Add(this.appNUWheelSize);
            this.appGBTyres.Controls.Add(this.appCBWheelComposition);
            this.appGBTyres.Controls.Add(this.appCBTyreCondition);
            this.appGBTyres.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.appGBTyres.Location = new global::System.Drawing.Point(0, 150);
            this.appGBTyres.Name = "appGBTyres";
            this.appGBTyres.Size = new global::System.Drawing.Size(435, 400);
            this.appGBTyres.TabIndex = 1;
            this.appGBTyres.TabStop = false;
            this.appGBTyres.Text = "Tyres";
            // 
            // appNUWheelSize
            // 
            this.appNUWheelSize.BlankValue = -1;
            this.appNUWheelSize.Caption = "Wheel Size";
            this.appNUWheelSize.Location = new global::System.Drawing.Point(20, 30);
            this.appNUWheelSize.Name = "appNUWheelSize";
            this.appNUWheelSize.Precision = 0;
            this.appNUWheelSize.Size = new global::System.Drawing.Size(340, 24);
            this.appNUWheelSize.TabIndex = 0;
            this.appNUWheelSize.TextBoxHeight = 24;
            // 
            // appCBWheelComposition
            // 
            this.appCBWheelComposition.Caption = "Wheel Composition";
            this.appCBWheelComposition.IncludeAddNew = true;
            this.appCBWheelComposition.Location = new global::System.Drawing.Point(20, 60);
            this.appCBWheelComposition.Name = "appCBWheelComposition";
            this.appCBWheelComposition.Size = new global::System.Drawing.Size(340, 24);
            this.appCBWheelComposition.TabIndex = 1;
            this.appCBWheelComposition.AddNewSelected += new global::System.EventHandler(this.appCBWheelComposition_AddNewSelected);
            // 
            // appCBTyreCondition
            // 
            this.appCBTyreCondition.Caption = "Tyre Condition";
            this.appCBTyreCondition.IncludeAddNew = true;
            this.appCBTyreCondition.Location = new global::System.Drawing.Point(20, 90);
            this.appCBTyreCondition.Name = "appCBTyreCondition";
            this.appCBTyreCondition.Size = new global::System.Drawing.Size(340, 24);
            this.appCBTyreCondition.TabIndex = 2;
            this.appCBTyreCondition.AddNewSelected += new global::System.EventHandler(this.appCBTyreCondition_AddNewSelected);
            // 
            // appPanelRight
            // 
            this.appPanelRight.Controls.Add(this.appGBFeatureSeat);
            this.appPanelRight.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.appPanelRight.Location = new global::System.Drawing.Point(435, 0);
            this.appPanelRight.Name = "appPanelRight";
            this.appPanelRight.Padding = new global::System.Windows.Forms.Padding(10, 0, 0, 0);
            this.appPanelRight.Size = new global::System.Drawing.Size(470, 550);
            this.appPanelRight.TabIndex = 1;
            // 
            // PassengerVehicleExterior
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 14F);            
            this.Controls.Add(this.appPanelRight);
            this.Controls.Add(this.appPanel1);
            this.Name = "PassengerVehicleExterior";
            this.Size = new global::System.Drawing.Size(905, 550);
            this.appGBFeatures.ResumeLayout(false);
            this.appGBFeatureSeat.ResumeLayout(false);
            this.appPanel1.ResumeLayout(false);
            this.appGBTyres.ResumeLayout(false);
            this.appPanelRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
