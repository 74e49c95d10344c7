using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>
    /// Panel of the clean-car detail form (VehicleCleanCarDetailForm): shows the vehicle's clean-car
    /// scheme details (caption, fee or rebate text, disclaimer) read-only. Without a vehicle set
    /// through CurrentVehicle it shows the record of the form it is placed on.
    /// </summary>
    public class VehicleCleanCarDetail : AppViewBase
    {
        private readonly AppTextBox txtDetail;

        public VehicleCleanCarDetail()
        {
            this.txtDetail = new AppTextBox();
            this.txtDetail.Dock = DockStyle.Fill;
            this.txtDetail.Multiline = true;
            this.txtDetail.ReadOnly = true;
            this.txtDetail.Name = "txtDetail";
            // The box fills the panel: no caption beside it, its text area as tall as the panel.
            this.txtDetail.ShowCaption = false;
            this.txtDetail.SizeChanged += (sender, e) => this.txtDetail.TextBoxHeight = this.txtDetail.Height;
            this.Controls.Add(this.txtDetail);
        }

        public DOVehicle CurrentVehicle { get; set; }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            if (this.CurrentVehicle == null)
            {
                this.CurrentVehicle = (this.FindForm() as AppFormBase)?.CurrentDataObject as DOVehicle;
            }
            this.Bind(this.CurrentVehicle);
        }

        public override void Bind(DOBase doBase)
        {
            DOVehicle vehicle = doBase as DOVehicle;
            if (vehicle != null)
            {
                this.CurrentVehicle = vehicle;
                this.txtDetail.Value = string.Join(System.Environment.NewLine + System.Environment.NewLine,
                    vehicle.CleanVehicleCaption, vehicle.CleanVehicleTextDisplay, vehicle.CleanVehicleDisclaimerLong);
            }
        }
    }
}
