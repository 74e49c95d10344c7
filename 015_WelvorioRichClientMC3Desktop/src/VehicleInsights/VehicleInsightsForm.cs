using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.VehicleInsights;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.VehicleInsights
{
    /// <summary>
    /// A vehicle's advertising (the vehicle form's insights command): its Google and Facebook
    /// adverts, each panel with its settings and transaction history, for the advert container
    /// and listing statistics that the vehicle form loads.
    /// </summary>
    public class VehicleInsightsForm : AppFormBase
    {
        public VehicleInsightsForm(ApplicationUserContext userContext, DOVehicleAdvertContainer vehicleAdvertContainer)
            : base(userContext, vehicleAdvertContainer)
        {
            var googleAdvert = new GoogleAdvert { Dock = DockStyle.Top, Name = "viewGoogleAdvert" };
            var facebookAdvert = new FacebookAdvert { Dock = DockStyle.Top, Name = "viewFacebookAdvert" };
            // The panels' Configure dialogs edit the container; Close writes it (Persist).
            var closeButton = new AppButton { Caption = "Close", DialogResult = DialogResult.OK, Dock = DockStyle.Right, Width = 93 };
            var bottomPanel = new Panel { Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(3) };
            bottomPanel.Controls.Add(closeButton);
            AcceptButton = closeButton;
            Controls.Add(facebookAdvert);
            Controls.Add(googleAdvert);
            Controls.Add(bottomPanel);
            AutoScroll = true;
            ClientSize = new Size(900, 600);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Vehicle Insights";
            InitializeComponentApp();
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            GetBFVehicle(CurrentUserContext).SaveVehicleAdvertContainer((DOVehicleAdvertContainer)originalDataObject, (DOVehicleAdvertContainer)currentDataObject);
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return Text;
        }
    }
}
