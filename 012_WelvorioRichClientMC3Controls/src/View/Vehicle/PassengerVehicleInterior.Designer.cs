namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    partial class PassengerVehicleInterior
    {
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGBFeatures;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGBFeatureSeat;
        private global::System.Windows.Forms.Panel appPanel1;
        private global::System.Windows.Forms.Panel appPanelRight;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appCBInterior;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appCBInteriorFeatures;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appDBNoSeats;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appCBSeatMaterial;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGBNavigationSystem;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox appCKAudioExpander;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appAirbags;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox appDBAirbagNo;
        private global::Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox appCkInteriorFeatures;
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
            this.appDBNoSeats = new global::Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appCBSeatMaterial = new global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appCBInteriorFeatures = new global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appCBInterior = new global::Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appGBFeatureSeat = new global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appBAdd = new global::Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appCkInteriorFeatures = new global::Welvorio.RichClient.MC3Controls.View.Base.AppCheckedListBox();
            this.appPanel1 = new global::System.Windows.Forms.Panel();
            this.appAirbags = new global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appDBAirbagNo = new global::Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.appGBNavigationSystem = new global::Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appCKAudioExpander = new global::Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.appPanelRight = new global::System.Windows.Forms.Panel();
            this.appGBFeatures.SuspendLayout();
            this.appGBFeatureSeat.SuspendLayout();
            this.appPanel1.SuspendLayout();
            this.appAirbags.SuspendLayout();
            this.appGBNavigationSystem.SuspendLayout();
            this.appPanelRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // appGBFeatures
            // 
            this.appGBFeatures.Controls.Add(this.appDBNoSeats);
            this.appGBFeatures.Controls.Add(this.appCBSeatMaterial);
            this.appGBFeatures.Controls.Add(this.appCBInteriorFeatures);
            this.appGBFeatures.Controls.Add(this.appCBInterior);
            this.appGBFeatures.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.appGBFeatures.Location = new global::System.Drawing.Point(0, 0);
            this.appGBFeatures.Name = "appGBFeatures";
            this.appGBFeatures.Size = new global::System.Drawing.Size(435, 139);
            this.appGBFeatures.TabIndex = 0;
            this.appGBFeatures.TabStop = false;
            this.appGBFeatures.Text = "Features";
            // 
            // appDBNoSeats
            // 
            this.appDBNoSeats.BlankValue = -1;
            this.appDBNoSeats.Caption = "Number of Seats";
            this.appDBNoSeats.Location = new global::System.Drawing.Point(20, 84);
            this.appDBNoSeats.Name = "appDBNoSeats";
            this.appDBNoSeats.Precision = 0;
            this.appDBNoSeats.Size = new global::System.Drawing.Size(340, 22);
            this.appDBNoSeats.TabIndex = 2;
            // 
            // appCBSeatMaterial
            // 
            this.appCBSeatMaterial.Caption = "Seat Material";
            this.appCBSeatMaterial.DropDownWidth = 200;
            this.appCBSeatMaterial.IncludeAddNew = true;
            this.appCBSeatMaterial.Location = new global::System.Drawing.Point(20, 111);
            this.appCBSeatMaterial.Name = "appCBSeatMaterial";
            this.appCBSeatMaterial.Size = new global::System.Drawing.Size(340, 22);
            this.appCBSeatMaterial.TabIndex = 3;
            this.appCBSeatMaterial.AddNewSelected += new global::System.EventHandler(this.appCBSeatMaterial_AddNewSelected);
            // 
            // appCBInteriorFeatures
            // 
            this.appCBInteriorFeatures.Caption = "Interior Features";
            this.appCBInteriorFeatures.DropDownWidth = 200;
            this.appCBInteriorFeatures.IncludeAddNew = true;
            this.appCBInteriorFeatures.Location = new global::System.Drawing.Point(20, 56);
            this.appCBInteriorFeatures.Name = "appCBInteriorFeatures";
            this.appCBInteriorFeatures.Size = new global::System.Drawing.Size(340, 22);
            this.appCBInteriorFeatures.TabIndex = 1;
            this.appCBInteriorFeatures.AddNewSelected += new global::System.EventHandler(this.appCBInteriorTrim_AddNewSelected);
            // 
            // appCBInterior
            // 
            this.appCBInterior.Caption = "Interior Colour";
            this.appCBInterior.DropDownWidth = 200;
            this.appCBInterior.IncludeAddNew = true;
            this.appCBInterior.Location = new global::System.Drawing.Point(20, 28);
            this.appCBInterior.Name = "appCBInterior";
            this.appCBInterior.Size = new global::System.Drawing.Size(340, 22);
            this.appCBInterior.TabIndex = 0;
            this.appCBInterior.AddNewSelected += new global::System.EventHandler(this.appCBInterior_AddNewSelected);
            // 
            // appGBFeatureSeat
            // 
            this.appGBFeatureSeat.Controls.Add(this.appBAdd);
            this.appGBFeatureSeat.Controls.Add(this.appCkInteriorFeatures);
            this.appGBFeatureSeat.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.appGBFeatureSeat.Location = new global::System.Drawing.Point(10, 0);
            this.appGBFeatureSeat.Name = "appGBFeatureSeat";
            this.appGBFeatureSeat.Padding = new global::System.Windows.Forms.Padding(20, 10, 10, 10);
            this.appGBFeatureSeat.Size = new global::System.Drawing.Size(460, 511);
            this.appGBFeatureSeat.TabIndex = 0;
            this.appGBFeatureSeat.TabStop = false;
            this.appGBFeatureSeat.Text = "Seats";
            // 
            // appBAdd
            // 
            this.appBAdd.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left)));
            this.appBAdd.Caption = "Add";
            this.appBAdd.Location = new global::System.Drawing.Point(295, 479);
            this.appBAdd.Name = "appBAdd";
            this.appBAdd.Size = new global::System.Drawing.Size(100, 22);
            this.appBAdd.TabIndex = 1;
            this.appBAdd.Click += new global::System.EventHandler(this.AddAssemblyButton_Click);
            // 
            // appCkInteriorFeatures
            // 
            this.appCkInteriorFeatures.Anchor = ((global::System.Windows.Forms.AnchorStyles)(((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left)));
            this.appCkInteriorFeatures.Location = new global::System.Drawing.Point(20, 28);
            this.appCkInteriorFeatures.Name = "appCkInteriorFeatures";
            this.appCkInteriorFeatures.Size = new global::System.Drawing.Size(375, 446);
            this.appCkInteriorFeatures.SuppressExceptions = true;
            this.appCkInteriorFeatures.TabIndex = 0;
            // 
            // appPanel1
            // 
            this.appPanel1.Controls.Add(this.appAirbags);
            this.appPanel1.Controls.Add(this.appGBNavigationSystem);
            this.appPanel1.Controls.Add(this.appGBFeatures);
            this.appPanel1.Dock = global::System.Windows.Forms.DockStyle.Left;
            this.appPanel1.Location = new global::System.Drawing.Point(0, 0);
            this.appPanel1.Name = "appPanel1";
            this.appPanel1.Size = new global::System.Drawing.Size(435, 511);
            this.appPanel1.TabIndex = 0;
            // 
            // appAirbags
            // 
            this.appAirbags.Controls.Add(this.appDBAirbagNo);
            this.appAirbags.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.appAirbags.Location = new global::System.Drawing.Point(0, 200);
            this.appAirbags.Name = "appAirbags";
            this.appAirbags.Size = new global::System.Drawing.Size(435, 56);
            this.appAirbags.TabIndex = 2;
            this.appAirbags.TabStop = false;
            this.appAirbags.Text = "Airbags";
            // 
            // appDBAirbagNo
            // 
            this.appDBAirbagNo.BlankValue = -1;
            this.appDBAirbagNo.Caption = "Number of Airbags";
            this.appDBAirbagNo.Location = new global::System.Drawing.Point(20, 28);
            this.appDBAirbagNo.Name = "appDBAirbagNo";
            this.appDBAirbagNo.Precision = 0;
            this.appDBAirbagNo.Size = new global::System.Drawing.Size(340, 22);
            this.appDBAirbagNo.TabIndex = 0;
            // 
            // appGBNavigationSystem
            // 
            this.appGBNavigationSystem.Controls.Add(this.appCKAudioExpander);
            this.appGBNavigationSystem.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.appGBNavigationSystem.Location = new global::System.Drawing.Point(0, 139);
            this.appGBNavigationSystem.Name = "appGBNavigationSystem";
            this.appGBNavigationSystem.Size = new global::System.Drawing.Size(435, 61);
            this.appGBNavigationSystem.TabIndex = 1;
            this.appGBNavigationSystem.TabStop = false;
            this.appGBNavigationSystem.Text = "Entertainment";
            // 
            // appCKAudioExpander
            // 
            this.appCKAudioExpander.Caption = "Audio Band Expander";
            this.appCKAudioExpander.Location = new global::System.Drawing.Point(20, 28);
            this.appCKAudioExpander.Name = "appCKAudioExpander";
            this.appCKAudioExpander.Size = new global::System.Drawing.Size(340, 17);
            this.appCKAudioExpander.TabIndex = 2;
            // 
            // appPanelRight
            // 
            this.appPanelRight.Controls.Add(this.appGBFeatureSeat);
            this.appPanelRight.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.appPanelRight.Location = new global::System.Drawing.Point(435, 0);
            this.appPanelRight.Name = "appPanelRight";
            this.appPanelRight.Padding = new global::System.Windows.Forms.Padding(10, 0, 0, 0);
            this.appPanelRight.Size = new global::System.Drawing.Size(470, 511);
            this.appPanelRight.TabIndex = 1;
            // 
            // PassengerVehicleInterior
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);            
            this.Controls.Add(this.appPanelRight);
            this.Controls.Add(this.appPanel1);
            this.Name = "PassengerVehicleInterior";
            this.Size = new global::System.Drawing.Size(905, 511);
            this.appGBFeatures.ResumeLayout(false);
            this.appGBFeatureSeat.ResumeLayout(false);
            this.appPanel1.ResumeLayout(false);
            this.appAirbags.ResumeLayout(false);
            this.appGBNavigationSystem.ResumeLayout(false);
            this.appPanelRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
