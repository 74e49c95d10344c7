/*
 * A user control that edits one field of a dealership contact extension: the preferred
 * clean-vehicle warehouse, picked from a supplier list. Initialize loads the choices from the
 * company business facade. Bind then copies the stored supplier id into the combo box's selection,
 * and Fill writes the selection back. Both Bind and Fill act only on a DOContactExtDealership and
 * silently ignore any other data object.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using Welvorio.Utilities.BusinessUtilities;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common;
using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessRules;

    /// <summary>
    /// Summary description for ContactExtensionDealershipCleanVehicleConfig.
    /// </summary>
    public class ContactExtensionDealershipCleanVehicleConfig : AppViewBase
	{
		private System.Windows.Forms.Panel panel1;
		private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGroupBox4;
		private Welvorio.RichClient.MC3Controls.View.Base.AppComboBox appComboBoxCleanVehWrehouse;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        #region **** Constructors *****
        public ContactExtensionDealershipCleanVehicleConfig()
		{
			InitializeComponent();
		}
        #endregion
        
        #region **** Dispose *****
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
        #endregion

        #region **** Design Generated Methods *****
        private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.appGroupBox4 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.appComboBoxCleanVehWrehouse = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
			this.panel1.SuspendLayout();
			this.appGroupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.appGroupBox4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(438, 62);
			this.panel1.TabIndex = 0;
			// 
			// appGroupBox4
			// 
			this.appGroupBox4.Controls.Add(this.appComboBoxCleanVehWrehouse);
			this.appGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.appGroupBox4.Location = new System.Drawing.Point(0, 0);
			this.appGroupBox4.Name = "appGroupBox4";
			this.appGroupBox4.Size = new System.Drawing.Size(438, 54);
			this.appGroupBox4.TabIndex = 0;
			this.appGroupBox4.TabStop = false;
			this.appGroupBox4.Text = "Clean Vehicle Service";
			// 
			// appComboBoxCleanVehWrehouse
			// 
			this.appComboBoxCleanVehWrehouse.Caption = "Preferred Warehouse";
			this.appComboBoxCleanVehWrehouse.CaptionWidth = 130;
			this.appComboBoxCleanVehWrehouse.DropDownWidth = 215;
			this.appComboBoxCleanVehWrehouse.Location = new System.Drawing.Point(20, 20);
			this.appComboBoxCleanVehWrehouse.Name = "appComboBoxCleanVehWrehouse";
			this.appComboBoxCleanVehWrehouse.Size = new System.Drawing.Size(345, 24);
			this.appComboBoxCleanVehWrehouse.TabIndex = 0;
			// 
			// ContactExtensionDealershipCleanVehicleConfig
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.panel1);
			this.Name = "ContactExtensionDealershipCleanVehicleConfig";
			this.Size = new System.Drawing.Size(438, 62);
			this.panel1.ResumeLayout(false);
			this.appGroupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region **** General functions *****
        /// <summary>
        /// Runs the base initialization first, so that CurrentUserContext is set before it is used
        /// to get the company facade. It then fills the combo box with the suppliers that the
        /// facade returns for the CleanVehicleWarehouse status.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);

            appComboBoxCleanVehWrehouse.SetItems(bfCompany.SelectSuppliers(SalesStatus.CleanVehicleWarehouse, Guid.Empty,true));
		}
		#endregion

		#region **** DO Functions ****
		#region - Binding functions -
		/// <summary>
		/// Moves CleanCarPrefSupId into the combo box through SelectedGuid. A null or
		/// non-dealership object leaves the current selection unchanged.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			DOContactExtDealership doContactExtDealership = doBase as DOContactExtDealership;
			if (doContactExtDealership != null)
			{
				appComboBoxCleanVehWrehouse.SelectedGuid = doContactExtDealership.CleanCarPrefSupId;
			}
		}

		/// <summary>
		/// Mirrors Bind: the selected guid overwrites CleanCarPrefSupId on the data object. Nothing
		/// is written when the object is null or of another type.
		/// </summary>
		public override void Fill(DOBase doBase)
		{
			DOContactExtDealership doContactExtDealership = doBase as DOContactExtDealership;
			if (doContactExtDealership != null)
			{
				doContactExtDealership.CleanCarPrefSupId = appComboBoxCleanVehWrehouse.SelectedGuid;

			}
		}
		#endregion
        #endregion		
	}
}
