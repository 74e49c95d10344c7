/*
 * Form that hosts the task plan wizard. The user constructor creates a WizardContextTaskPlan for
 * the given user and vehicle class and hands it to the base, which drives the steps. The
 * parameterless constructor only sets the form layout.
 */
namespace Welvorio.RichClient.MC3Desktop.Administration.TaskPlan
{
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.Wizard;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using System.ComponentModel;
    using System.Drawing;

    public class WizardTaskPlan : AppWizardBase<DOTaskPlan>
    {
        private IContainer components = null;

        public WizardTaskPlan()
        {
            this.InitializeComponent();
        }

        public WizardTaskPlan(ApplicationUserContext userContext, VehicleClass vehicleClass) : base(userContext, new WizardContextTaskPlan(userContext, vehicleClass))
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The window title is read with the same argument as the list step's StepTitle.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.Text = dc45.a(0xfc59);
            base.ClientSize = new System.Drawing.Size(0x250, 0x16e);
            base.Name = "WizardTaskPlan";
        }
    }
}
