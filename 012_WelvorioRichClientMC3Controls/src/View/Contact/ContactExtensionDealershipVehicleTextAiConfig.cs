/*
 * Edits the AI service provider and the provider username of a dealership contact extension
 * record. Initialize loads the provider choices from the internal lookup into the combo box. Bind
 * selects the stored provider by its integer enum value and shows the stored username. Fill writes
 * both back, casting the selected member to VehicleAiProvider. Bind and Fill ignore any data
 * object that is not a DOContactExtDealership.
 */
using Framework = GarveRo;
using System;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	/// <summary>
	/// Summary description for ContactExtensionDealershipVehicleTextAiConfig.
	/// </summary>
	public class ContactExtensionDealershipVehicleTextAiConfig : AppViewBase
    {
        private System.Windows.Forms.Panel panel1;
        private AppGroupBox appGroupBox1;
        /// <summary>
        /// Its SelectedMember is the integer value of VehicleAiProvider, round-tripped by Bind and
        /// Fill.
        /// </summary>
        private AppComboBox providerComboBox;
        /// <summary>
        /// Sits directly on panel1, outside the group box, at y 60, just below the 54-pixel group
        /// box docked at the top.
        /// </summary>
        private AppTextBox usernameTextBox;
        private System.ComponentModel.IContainer components;

		#region Constructor

		public ContactExtensionDealershipVehicleTextAiConfig()
		{
			InitializeComponent();
		}

		#endregion

		#region Methods

		/// <summary>
		/// Disposes the component container only when called from Dispose(true), then always hands
		/// over to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panel1 = new System.Windows.Forms.Panel();
            this.appGroupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.providerComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.usernameTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.panel1.SuspendLayout();
            this.appGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.usernameTextBox);
            this.panel1.Controls.Add(this.appGroupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(438, 100);
            this.panel1.TabIndex = 1;
            // 
            // appGroupBox1
            // 
            this.appGroupBox1.Controls.Add(this.providerComboBox);
            this.appGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.appGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.appGroupBox1.Name = "appGroupBox1";
            this.appGroupBox1.Size = new System.Drawing.Size(438, 54);
            this.appGroupBox1.TabIndex = 1;
            this.appGroupBox1.TabStop = false;
            this.appGroupBox1.Text = " Configuration ";
            // 
            // providerComboBox
            // 
            this.providerComboBox.Caption = "AI Service";
            this.providerComboBox.DropDownWidth = 259;
            this.providerComboBox.Location = new System.Drawing.Point(20, 24);
            this.providerComboBox.Name = "providerComboBox";
            this.providerComboBox.Size = new System.Drawing.Size(399, 32);
            this.providerComboBox.TabIndex = 0;
            // 
            // usernameTextBox
            // 
            this.usernameTextBox.Caption = "Username";
            this.usernameTextBox.Location = new System.Drawing.Point(20, 60);
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.Size = new System.Drawing.Size(399, 32);
            this.usernameTextBox.TabIndex = 2;
            // 
            // ContactExtensionDealershipVehicleTextAiConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "ContactExtensionDealershipVehicleTextAiConfig";
            this.Size = new System.Drawing.Size(438, 100);
            this.panel1.ResumeLayout(false);
            this.appGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Base Class Overrides
        public override void Initialize(Utilities.BusinessUtilities.Session.ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
			Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(this.CurrentUserContext);

            providerComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(Package.Core.DataObjects.LookupInternalCollection.VehicleAiProvider, Guid.Empty, true));
		}

		public override void Bind(Framework.Core.DataObjects.DOBase doBase)
		{
			Package.Core.DataObjects.DOContactExtDealership dealerExtDO = doBase as Package.Core.DataObjects.DOContactExtDealership;
			if (dealerExtDO != null)
			{
				providerComboBox.SelectedMember = (int)dealerExtDO.VehicleAiProvider;
                // The username is copied as is, with no link to which provider is selected.
                usernameTextBox.Value = dealerExtDO.VehicleAiProviderUsername;
			}
		}

		public override void Fill(Framework.Core.DataObjects.DOBase doBase)
		{
			Package.Core.DataObjects.DOContactExtDealership dealerExtDO = doBase as Package.Core.DataObjects.DOContactExtDealership;
			if (dealerExtDO != null)
			{
                // Casts the selected member back to the enum without a range check, then stores
                // the username alongside it.
                dealerExtDO.VehicleAiProvider = (Package.Core.DataObjects.VehicleAiProvider)providerComboBox.SelectedMember;
                dealerExtDO.VehicleAiProviderUsername = usernameTextBox.Value;
			}
		}
		#endregion
	}
}
