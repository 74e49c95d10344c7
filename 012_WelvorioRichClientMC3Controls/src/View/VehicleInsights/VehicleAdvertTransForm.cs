using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
    /// <summary>
    /// The transactions (spend, clicks, impressions per period) of one vehicle advert, which the
    /// advert panels' history button opens, in the advert transaction list.
    /// </summary>
    public class VehicleAdvertTransForm : AppFormBase
    {
        public VehicleAdvertTransForm(ApplicationUserContext userContext, DOVehicleAdvert vehicleAdvert)
            : base(userContext, vehicleAdvert)
        {
            var view = new VehicleAdvertTrans { Dock = DockStyle.Fill, Name = "viewAdvertTrans" };
            var closeButton = new AppButton { Caption = "Close", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right, Width = 93 };
            var bottomPanel = new Panel { Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(3) };
            bottomPanel.Controls.Add(closeButton);
            CancelButton = closeButton;
            Controls.Add(view);
            Controls.Add(bottomPanel);
            ClientSize = new Size(850, 450);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Advert History";
            InitializeComponentApp();
        }

        protected override string GetFormCaption(GarveRo.Core.DataObjects.DOBase dataObject)
        {
            return Text;
        }
    }

    /// <summary>The view definitions that the advert views name.</summary>
    internal static class PackageDefinition
    {
        internal const string VehicleAdvertTrans = Welvorio.Utilities.Common.Constants.ViewDefinitions.VehicleAdvertHistory;
    }
}
