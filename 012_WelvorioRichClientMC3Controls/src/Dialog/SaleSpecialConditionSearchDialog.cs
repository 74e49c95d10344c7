using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Sale;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Picks special conditions to paste into a sale's notes, written from its caller (the sale
    /// form's special-condition command): the special conditions search view
    /// (PassengerSaleSpecialConditionSearch, loaded when the dialog opens) with OK and Cancel; OK, or
    /// opening a row, returns the highlighted conditions in SelectedObjects. The view's other
    /// commands go to the sale form through CommandInvoked.
    /// </summary>
    public class SaleSpecialConditionSearchDialog : AppFormBase
    {
        private PassengerSaleSpecialConditionSearch searchView;

        public SaleSpecialConditionSearchDialog(ApplicationUserContext userContext, DOBase parent)
            : base(userContext, parent)
        {
            SelectedObjects = new DOBaseCollection();
            InitializeComponent();
            InitializeComponentApp();
        }

        public DOBaseCollection SelectedObjects { get; private set; }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return Text;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.searchView.StartLoading();
        }

        /// <summary>Takes the highlighted conditions.</summary>
        protected override void FillFormData(DOBase dataObject)
        {
            SelectedObjects = this.searchView.SelectedObjects ?? new DOBaseCollection();
        }

        private void searchView_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Opening a row picks the highlighted conditions, as OK does.
            if (e.Command.StartsWith(View.Administration.ViewCommandHelper.RowSelectCommandPrefix, StringComparison.Ordinal))
            {
                OnFormAccept();
                return;
            }
            OnCommandInvoked(sender, e);
        }

        private void InitializeComponent()
        {
            Panel buttonPanel = new Panel();
            AppButton okButton = new AppButton();
            AppButton cancelButton = new AppButton();
            this.searchView = new PassengerSaleSpecialConditionSearch();
            buttonPanel.SuspendLayout();
            SuspendLayout();

            this.searchView.Dock = DockStyle.Fill;
            this.searchView.Name = "searchView";
            this.searchView.CommandInvoked += new CommandInvokedEventHandler(this.searchView_CommandInvoked);

            okButton.DialogResult = DialogResult.OK;
            okButton.Location = new Point(610, 8);
            okButton.Name = "okButton";
            okButton.Size = new Size(80, 26);
            okButton.Text = "OK";

            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(700, 8);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(80, 26);
            cancelButton.Text = "Cancel";

            buttonPanel.Controls.Add(okButton);
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Name = "buttonPanel";
            buttonPanel.Size = new Size(800, 42);

            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(800, 473);
            Controls.Add(this.searchView);
            Controls.Add(buttonPanel);
            Name = GetType().Name;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Special Conditions";
            buttonPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
