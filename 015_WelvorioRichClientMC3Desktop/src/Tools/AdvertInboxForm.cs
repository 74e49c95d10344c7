/*
 * Shows a searchable list of adverts. Binding fills the publication combo from the advert specs,
 * selects Guid.Empty and runs a first search. Each Search click reruns BFInterface.SearchAdverts
 * with the text box value and the selected publication guid, then refreshes the view with the
 * result. Commands raised in the list are passed on unchanged through OnCommandInvoked.
 */
namespace Welvorio.RichClient.MC3Desktop.Tools
{
    using System;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common.Constants;

    /// <summary>
    /// The advert inbox that Home's advert inbox command opens: the adverts whose name holds the
    /// search text, of one publication (advert spec) or all, newest first (BFInterface.SearchAdverts).
    /// Commands of the list (a row opened) go on to the form's host.
    /// </summary>
    public class AdvertInboxForm : AppFormBase
    {
        private Panel panelSearch;
        private AppTextBox textSearch;
        private AppComboBox comboPublication;
        private AppButton buttonSearch;
        private ViewContainer viewAdverts;
        private AppButton buttonClose;

        /// <summary>
        /// Builds the controls only. The user-context constructor also runs InitializeComponentApp.
        /// </summary>
        public AdvertInboxForm()
        {
            InitializeComponent();
        }

        public AdvertInboxForm(ApplicationUserContext userContext, DOContactBase contact)
            : base(userContext, contact)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return "Advert Inbox";
        }

        protected override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            viewAdverts.InitializeView(userContext, ViewDefinitionSource.ClassCode, ViewDefinitions.MainAdvert, null);
        }

        protected override void BindFormData(DOBase dataObject)
        {
            comboPublication.SetItems(GetBFInterface(CurrentUserContext).SelectAdvertSpecs(Guid.Empty, false));
            // Selecting Guid.Empty before the first search makes that search run with the empty
            // guid as its publication filter.
            comboPublication.SelectedGuid = Guid.Empty;
            Search();
        }

        private void Search()
        {
            // Reads the text box and combo at call time, so a new publication choice takes effect
            // only on the next Search click.
            DOBaseCollection adverts = GetBFInterface(CurrentUserContext).SearchAdverts(textSearch.Value, comboPublication.SelectedGuid);
            viewAdverts.RefreshView(adverts);
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        private void viewAdverts_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Re-raises with the original sender and arguments, so the host sees the list view as
            // the source.
            OnCommandInvoked(sender, e);
        }

        /// <summary>
        /// Close has DialogResult.Cancel and is the form's CancelButton, so either a click or Esc
        /// ends the dialog with Cancel. viewAdverts is added before panelSearch, so the top-docked
        /// panel claims its strip first and the filling view gets the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelSearch = new Panel();
            this.textSearch = new AppTextBox();
            this.comboPublication = new AppComboBox();
            this.buttonSearch = new AppButton();
            this.viewAdverts = new ViewContainer();
            this.buttonClose = new AppButton();
            this.panelSearch.SuspendLayout();
            this.SuspendLayout();
            this.textSearch.Caption = "Search";
            this.textSearch.CaptionWidth = 50;
            this.textSearch.Location = new System.Drawing.Point(3, 4);
            this.textSearch.Size = new System.Drawing.Size(260, 24);
            this.textSearch.TabIndex = 0;
            this.comboPublication.Caption = "Publication";
            this.comboPublication.CaptionWidth = 70;
            this.comboPublication.Location = new System.Drawing.Point(270, 4);
            this.comboPublication.Size = new System.Drawing.Size(280, 24);
            this.comboPublication.TabIndex = 1;
            this.buttonSearch.Caption = "Search";
            this.buttonSearch.Location = new System.Drawing.Point(556, 3);
            this.buttonSearch.Size = new System.Drawing.Size(80, 24);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Click += new EventHandler(this.buttonSearch_Click);
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonClose.Caption = "Close";
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(690, 3);
            this.buttonClose.Size = new System.Drawing.Size(80, 24);
            this.buttonClose.TabIndex = 3;
            this.panelSearch.Controls.Add(this.textSearch);
            this.panelSearch.Controls.Add(this.comboPublication);
            this.panelSearch.Controls.Add(this.buttonSearch);
            this.panelSearch.Controls.Add(this.buttonClose);
            this.panelSearch.Dock = DockStyle.Top;
            this.panelSearch.Size = new System.Drawing.Size(778, 32);
            this.viewAdverts.BorderStyle = BorderStyle.FixedSingle;
            this.viewAdverts.Dock = DockStyle.Fill;
            this.viewAdverts.Name = "viewAdverts";
            this.viewAdverts.TabIndex = 4;
            this.viewAdverts.CommandInvoked += new CommandInvokedEventHandler(this.viewAdverts_CommandInvoked);
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(784, 482);
            this.Controls.Add(this.viewAdverts);
            this.Controls.Add(this.panelSearch);
            this.Name = "AdvertInboxForm";
            this.Padding = new Padding(3);
            this.Text = "Advert Inbox";
            this.panelSearch.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
