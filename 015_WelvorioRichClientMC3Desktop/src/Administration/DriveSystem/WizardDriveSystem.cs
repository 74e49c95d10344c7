using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Control.Resources;

namespace Welvorio.RichClient.MC3Desktop.Administration.DriveSystem
{
    #region WizardDriveSystem Class

    /// <summary>
    /// This wizard provides user with manage (add/edit/delete/activate)
    /// the Drive System information.
    /// </summary>
    public class WizardDriveSystem : AppWizardBase<DOLookupExternal>
    {

        #region Private Members

        /// <summary>
        /// Stays null unless the designer adds a component; checked in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Class Construction and Destruction

        /// <summary>
        /// Initializes a new instance of WizardDriveSystem.
        /// </summary>
        public WizardDriveSystem()
            : base()
        {

            // Designer-only constructor with no wizard context, so no steps can be created.
            this.InitializeComponent();

        }// WizardDriveSystem

        /// <summary>
        /// Initializes a new instance of WizardDriveSystem for the given vehicle class.
        /// </summary>
        public WizardDriveSystem(ApplicationUserContext userContext, VehicleClass vehicleClass)
            : base(userContext, new WizardContextDriveSystem(userContext, vehicleClass))
        {

            // The context is built here per wizard, binding every step to this vehicle class for
            // the wizard's lifetime.
            this.InitializeComponent();

        }// WizardDriveSystem

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // The container is disposed only on an explicit dispose, and only when it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Base disposal always runs.
            base.Dispose(disposing);

        }// Dispose

        #endregion

        #region Windows Forms Designer Generated Code

        /// <summary>
        /// Sets only window text and size; the steps supply all content through the context.
        /// </summary>
        private void InitializeComponent()
        {

            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = ResourceUtilities.GetText23();
            this.ClientSize = new System.Drawing.Size(592, 366);
            this.Name = ResourceUtilities.GetText402();

        }// InitializeComponent

        #endregion

    }// WizardDriveSystem

    #endregion

}
