using System;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Desktop.Administration.SpecialCondition;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Options
{
    /// <summary>
    /// The sale lookup lists that Home's sale lookups button opens, like the opportunity and contact
    /// lookups forms beside it: each button opens the editor of one sale list (delivery items,
    /// special conditions, external system statuses). Nothing is saved here; closing raises the
    /// change notification.
    /// </summary>
    public class LookupsSaleForm : AppFormBase
    {
        private Panel panelButtons;
        private AppButton buttonClose;

        public LookupsSaleForm()
        {
            InitializeComponent();
        }

        public LookupsSaleForm(ApplicationUserContext userContext)
            : base(userContext, null)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            OnObjectChanged();
            base.OnFormClosing(e);
        }

        private void AddLookup(string caption, EventHandler open)
        {
            GroupBox group = new GroupBox { Dock = DockStyle.Top, Height = 60, Text = caption };
            AppButton button = new AppButton { Caption = "&Open", Location = new System.Drawing.Point(306, 22), Size = new System.Drawing.Size(117, 28) };
            button.Click += open;
            group.Controls.Add(button);
            Controls.Add(group);
            group.BringToFront();
        }

        private void OpenDeliveryItems(object sender, EventArgs e)
        {
            new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.None, LookupExternalCollection.SaleDeliveryItems).ShowDialog(this);
        }

        private void OpenSpecialConditions(object sender, EventArgs e)
        {
            new WizardSpecialCondition(CurrentUserContext, VehicleClass.None).ShowDialog(this);
        }

        private void OpenExternalSystemStatuses(object sender, EventArgs e)
        {
            new WizardLookupExternalBasic(CurrentUserContext, VehicleClass.None, LookupExternalCollection.SaleExternalSystemStatus).ShowDialog(this);
        }

        private void InitializeComponent()
        {
            this.panelButtons = new Panel();
            this.buttonClose = new AppButton();
            this.SuspendLayout();
            this.buttonClose.Caption = "&Close";
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.Location = new System.Drawing.Point(358, 3);
            this.buttonClose.Size = new System.Drawing.Size(104, 28);
            // The panel is given its size before the right-anchored button goes in, or the button keeps
            // its distance from the panel's default right edge and ends up out of view.
            this.panelButtons.Size = new System.Drawing.Size(465, 35);
            this.panelButtons.Controls.Add(this.buttonClose);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(471, 240);
            this.Controls.Add(this.panelButtons);
            this.AddLookup("Delivery Items", this.OpenDeliveryItems);
            this.AddLookup("Special Conditions", this.OpenSpecialConditions);
            this.AddLookup("External System Statuses", this.OpenExternalSystemStatuses);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LookupsSaleForm";
            this.Padding = new Padding(3);
            this.Text = "Sale Options";
            this.ResumeLayout(false);
        }
    }
}
