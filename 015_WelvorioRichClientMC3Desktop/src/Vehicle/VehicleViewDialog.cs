using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Vehicle
{
    /// <summary>
    /// The vehicle form's history and detail dialogs (odometers, prices, statuses, owners and their
    /// details): each shows one record in one vehicle view. A history list closes with Close; a
    /// detail dialog writes the view's entries into its record on OK.
    /// </summary>
    public class VehicleViewDialog : AppFormBase
    {
        public VehicleViewDialog()
        {
        }

        protected VehicleViewDialog(ApplicationUserContext userContext, DOBase record, AppViewBase view, string caption, bool editable)
            : base(userContext, record)
        {
            var bottomPanel = new Panel { Dock = DockStyle.Bottom, Size = new Size(724, 35), Name = "bottomPanel" };
            var closeButton = new AppButton { Caption = editable ? "Cancel" : "Close", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(618, 3), Size = new Size(93, 28), Name = "closeButton" };
            bottomPanel.Controls.Add(closeButton);
            CancelButton = closeButton;
            if (editable)
            {
                var okButton = new AppButton { Caption = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(518, 3), Size = new Size(93, 28), Name = "okButton" };
                bottomPanel.Controls.Add(okButton);
                AcceptButton = okButton;
            }
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            Controls.Add(bottomPanel);
            ClientSize = new Size(724, editable ? 300 : 420);
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = caption;
            InitializeComponentApp();
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return Text;
        }
    }
}
