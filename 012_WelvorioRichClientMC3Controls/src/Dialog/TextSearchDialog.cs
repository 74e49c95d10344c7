using System;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// The text search dialogs (the vehicle form's export and offer texts, the advert spec's advert
    /// texts, the sale form's special conditions; the contact and part searches): a search view, loaded when
    /// the dialog opens, with OK and Cancel, and Add where the caller gives a new-text command. OK, or
    /// opening a row, returns the highlighted texts in SelectedObjects. Add raises CommandInvoked with
    /// the caller's new-text command and then loads the list again; the view's other commands go to
    /// the caller through CommandInvoked.
    /// </summary>
    public class TextSearchDialog : AppFormBase
    {
        private readonly AppViewBase searchView;
        private readonly Func<DOBaseCollection> highlightedObjects;
        private readonly AppButton okButton;

        public TextSearchDialog()
        {
        }

        protected TextSearchDialog(ApplicationUserContext userContext, DOBase parent, string caption, AppViewBase searchView, Func<DOBaseCollection> highlightedObjects, string addCommand)
            : base(userContext, parent)
        {
            this.searchView = searchView;
            this.highlightedObjects = highlightedObjects;
            SelectedObjects = new DOBaseCollection();

            Panel buttonPanel = new Panel { Dock = DockStyle.Bottom, Size = new Size(790, 42), Name = "buttonPanel" };
            okButton = new AppButton { Text = "OK", Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(610, 8), Size = new Size(80, 26), Name = "okButton" };
            AppButton cancelButton = new AppButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Top | AnchorStyles.Right, Location = new Point(700, 8), Size = new Size(80, 26), Name = "cancelButton" };
            if (addCommand != null)
            {
                AppButton addButton = new AppButton { Text = "Add", Location = new Point(10, 8), Size = new Size(80, 26), Name = "addButton" };
                addButton.Click += (s, e) =>
                {
                    OnCommandInvoked(this, new CommandEventArgs(addCommand));
                    this.searchView.StartLoading();
                };
                buttonPanel.Controls.Add(addButton);
            }
            buttonPanel.Controls.AddRange(new Control[] { okButton, cancelButton });
            searchView.Dock = DockStyle.Fill;
            searchView.Name = "searchView";
            searchView.CommandInvoked += SearchView_CommandInvoked;

            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(790, 473);
            Controls.Add(searchView);
            Controls.Add(buttonPanel);
            MinimizeBox = false;
            ShowInTaskbar = false;
            Name = GetType().Name;
            Text = caption;
            InitializeComponentApp();
        }

        public DOBaseCollection SelectedObjects { get; private set; }

        /// <summary>
        /// A view that takes Enter for its own search button (ProductSearch sets the form's
        /// AcceptButton when initialized, as do the contact and part searches) keeps it; OK then accepts by its click.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            IButtonControl viewButton = AcceptButton;
            AcceptButton = okButton;
            base.OnLoad(e);
            AcceptButton = viewButton;
            this.searchView.StartLoading();
        }

        /// <summary>Takes the highlighted texts.</summary>
        protected override void FillFormData(DOBase dataObject)
        {
            SelectedObjects = this.highlightedObjects() ?? new DOBaseCollection();
        }

        private void SearchView_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Opening a row picks the highlighted texts, as OK does.
            if (e.Command != null && e.Command.StartsWith(ViewCommandHelper.RowSelectCommandPrefix, StringComparison.Ordinal))
            {
                OnFormAccept();
                return;
            }
            OnCommandInvoked(sender, e);
        }
    }
}
