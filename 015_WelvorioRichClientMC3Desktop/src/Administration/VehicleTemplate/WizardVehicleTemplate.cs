/*
 * Window that runs the vehicle template wizard. It builds a WizardContextVehicleTemplate for the
 * user and vehicle class and hands it to the base wizard, which drives the steps. It also handles
 * the "LAUNCH_VEHICLE" command, which opens a vehicle form for the current template's vehicle. If
 * the template has a vehicle, that vehicle is edited and read again from the facade unless the
 * form returns OK. If it has none, a new template-type vehicle is created and attached only when
 * the form returns OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.VehicleTemplate
{
    public class WizardVehicleTemplate : AppWizardBase<DOVehicleTemplate>
    {
        #region Fields (1) 

        private IContainer components;
        #endregion Fields 

        #region Constructors (2) 

        public WizardVehicleTemplate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The context is created here, so every step of this wizard shares the same user context
        /// and vehicle class.
        /// </summary>
        public WizardVehicleTemplate(ApplicationUserContext userContext, VehicleClass vehicleClass)
            :
            base(userContext, new WizardContextVehicleTemplate(userContext, vehicleClass))
        {
            InitializeComponent();
        }

        #endregion Constructors 


        #region Methods (3) 

        // Protected Methods (1) 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Private Methods (2) 

        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new Size(5, 13);
            this.Text = "Vehicle Templates Management";
            this.ClientSize = new Size(592, 366);
            this.Name = "WizardVehicleTemplate";

            this.CommandInvoked += new CommandInvokedEventHandler(WizardCommandInvoked);
        }

        /// <summary>
        /// Only "LAUNCH_VEHICLE" is handled, and every other command is ignored here.
        /// </summary>
        private void WizardCommandInvoked(object sender, CommandEventArgs e)
        {
            if (e.Command == "LAUNCH_VEHICLE")
            {
                BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
                if (this.WizContext.CurrentEntity.Vehicle != null)
                {
                    // The using block disposes the form once its dialog has closed.
                    using (var vehicleForm = Vehicle.VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, this.WizContext.CurrentEntity.Vehicle))
                    {
                        // On any result other than OK, the template's vehicle is replaced by the
                        // one read again by its VehicleId.
                        if (vehicleForm.ShowDialog(this) != DialogResult.OK)
                            this.WizContext.CurrentEntity.Vehicle = bfVehicle.SelectVehicle(this.WizContext.CurrentEntity.Vehicle.VehicleId, true);
                    }
                }
                else
                {
                    // Enum.Parse expects CustomField1 and CustomField2 to hold a member name or a
                    // numeric value of each enum. It throws on null or on a name that is not in
                    // the enum.
                    VehicleClass vehicleClass = (VehicleClass)System.Enum.Parse(typeof(VehicleClass), e.CustomField1);
                    VehiclePurchaseType vehiclePurchaseType = (VehiclePurchaseType)System.Enum.Parse(typeof(VehiclePurchaseType), e.CustomField2);
                    // The new vehicle has record type Template and belongs to the user's owner
                    // company.
                    DOVehicle data = bfVehicle.CreateVehicle(VehicleRecordType.Template, vehicleClass, vehiclePurchaseType, CurrentUserContext.OwnerCompanyId);

                    using (var vehicleForm = Vehicle.VehicleFormBase.CreateVehicleForm(this.CurrentUserContext, data))
                    {
                        // Only OK attaches the new vehicle. Otherwise it is dropped and the
                        // template's Vehicle stays null.
                        if (vehicleForm.ShowDialog(this) == DialogResult.OK)
                            this.WizContext.CurrentEntity.Vehicle = data;
                    }
                }

            }
        }
        #endregion Methods 
    }
}
