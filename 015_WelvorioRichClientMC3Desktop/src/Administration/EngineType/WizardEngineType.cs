/*
 * Hosts the engine-type administration wizard. The constructor that takes a user context and a
 * vehicle class creates a WizardContextEngineType from them and hands it to AppWizardBase. That
 * context supplies the list step as the first step id and creates each step by id. The
 * parameterless constructor only lays out the form.
 */
using System.ComponentModel;

using Welvorio.RichClient.MC3Controls.Wizard;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.RichClient.MC3Desktop.Administration;
using Welvorio.Package.Core.DataObjects;

namespace Welvorio.RichClient.MC3Desktop.Administration.EngineType
{
	public class WizardEngineType :
		AppWizardBase<DOLookupExternal>
	{

        #region Fields
        private IContainer components;
        #endregion


		#region Constructors

		/// <summary>
		/// Default Constructor
		/// </summary>
		public WizardEngineType()
		{
			InitializeComponent();
		}

        /// <summary>
        /// General constructor -- to be used when the business entity must be determined, presumably from 
        /// the first step.
        /// </summary>
        /// <param name="userContext">Global user context</param>
        public WizardEngineType(
            ApplicationUserContext userContext, 
            VehicleClass vehicleClass) :
            base(userContext, new WizardContextEngineType(userContext, vehicleClass))
		{
            InitializeComponent();
		}

		#endregion

		#region Public/protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#endregion

		#region Private methods

        /// <summary>
        /// The window title uses the same caption id as the list step's StepTitle and
        /// EditEngineTypeDialog's form caption, and the client area is 592 by 366.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = GetCaption(4136);
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = base.GetUiText( 860);
        }


        #endregion
    }
}
