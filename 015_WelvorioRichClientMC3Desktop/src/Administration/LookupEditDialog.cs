using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration
{
    /// <summary>
    /// The vehicle form's quick-add dialogs of one lookup entry (colour, transmission, interior trim,
    /// seat material, wheel composition, offer text): the entry in its administration view with OK
    /// and Cancel; on OK the entries are in the lookup, which the vehicle form saves.
    /// </summary>
    public class LookupEditDialog : AppFormBase
    {
        public LookupEditDialog()
        {
        }

        protected LookupEditDialog(ApplicationUserContext userContext, DOLookupExternal lookupExternal, AppViewBase view, string caption)
            : base(userContext, lookupExternal)
        {
            var bottomPanel = new Panel { Dock = DockStyle.Bottom, Size = new Size(624, 35), Name = "bottomPanel" };
            var okButton = new AppButton { Caption = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(418, 3), Size = new Size(93, 28), Name = "okButton" };
            var cancelButton = new AppButton { Caption = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(518, 3), Size = new Size(93, 28), Name = "cancelButton" };
            bottomPanel.Controls.Add(okButton);
            bottomPanel.Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            Controls.Add(bottomPanel);
            ClientSize = new Size(624, 360);
            FormBorderStyle = FormBorderStyle.FixedDialog;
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
