/*
 * Shows a vehicle's statuses inside a view container nested in a captioned group box, a parent
 * panel and a padded child panel. Initialize sets up the container from the class-code
 * vehicle-statuses view definition, and Bind later fills it. Bind fetches the statuses through the
 * vehicle business facade using CurrentUserContext, so Initialize is expected to run first.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
	/// <summary>
	/// Summary description for PassengerVehicleStatuses.
	/// </summary>
	public class PassengerVehicleStatuses : AppViewBase
	{
		#region UI Components

		private AppGroupBox _vehicleStatuses;
		private Panel _parentPanel;
	    /// <summary>
	    /// Shows the status rows and is set up in Initialize and filled in Bind.
	    /// </summary>
	    private Administration.ViewContainer _viewContainer;
	    private Panel _childPanel;
	    private System.ComponentModel.IContainer components;

	    #endregion

		#region Constructors

		public PassengerVehicleStatuses()
		{
			InitializeComponent();
		}

		#endregion

		#region Exposed Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            
            base.Dispose(disposing);
        }

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            // The null last argument is passed as given; the container takes its layout from the
            // class-code definition rather than stored data.
            _viewContainer.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.VehicleStatuses, null);
        }

        /// <summary>
		/// Binds a single data object to this custom user control.
		/// </summary>
		public override void Bind(DOBase doBase)
		{
			var vehicle = doBase as DOVehicle;
			// A null or non-vehicle object is ignored, and the container keeps whatever it last
			// showed.
			if (vehicle != null)
			{
                DOBaseCollection status = GetBFVehicle(CurrentUserContext).SelectVehicleStatuses(vehicle);
				_viewContainer.RefreshView(status);
			}
		}

		#endregion

		#region Private Methods
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._vehicleStatuses = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this._parentPanel = new System.Windows.Forms.Panel();
			this._viewContainer = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
            this._childPanel = new System.Windows.Forms.Panel();
			this._vehicleStatuses.SuspendLayout();
            this._childPanel.SuspendLayout();
			this._parentPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _vehicleStatuses
			// 
            this._vehicleStatuses.Controls.Add(this._childPanel);
			this._vehicleStatuses.Dock = System.Windows.Forms.DockStyle.Fill;
			this._vehicleStatuses.Location = new System.Drawing.Point(0, 0);
			this._vehicleStatuses.Name = "_vehicleStatuses";
			this._vehicleStatuses.Size = new System.Drawing.Size(850, 418);
			this._vehicleStatuses.TabIndex = 0;
			this._vehicleStatuses.TabStop = false;
			this._vehicleStatuses.Text = "Vehicle Statuses";
			// 
			// _parentPanel
			// 
            this._parentPanel.Controls.Add(this._vehicleStatuses);
			this._parentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._parentPanel.Location = new System.Drawing.Point(0, 0);
			this._parentPanel.Name = "_parentPanel";
			this._parentPanel.Size = new System.Drawing.Size(850, 418);
			this._parentPanel.TabIndex = 0;
			// 
			// _viewContainer
			// 
            this._viewContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._viewContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			this._viewContainer.Location = new System.Drawing.Point(3, 3);
			this._viewContainer.Name = "_viewContainer";
			this._viewContainer.Size = new System.Drawing.Size(838, 393);
			this._viewContainer.TabIndex = 0;
			//
			// _childPanel
			//
            this._childPanel.Controls.Add(this._viewContainer);
            this._childPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._childPanel.Location = new System.Drawing.Point(3, 16);
            this._childPanel.Name = "_childPanel";
            this._childPanel.Padding = new System.Windows.Forms.Padding(3);
            this._childPanel.Size = new System.Drawing.Size(844, 399);
            this._childPanel.TabIndex = 0;
            // 
			// PassengerVehicleStatuses
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
            this.Controls.Add(this._parentPanel);
			this.Name = "PassengerVehicleStatuses";
			this.Size = new System.Drawing.Size(850, 418);
            this._parentPanel.ResumeLayout(false);
            this._childPanel.ResumeLayout(false);
			this._vehicleStatuses.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion
	}
}
