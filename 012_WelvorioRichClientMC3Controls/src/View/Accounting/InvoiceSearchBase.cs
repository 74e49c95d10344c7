/*
 * Lists invoices for one contact or for everyone, and opens them in a modal form to create or edit
 * them. Initialize must run before any search, since it sets up the result list from the derived
 * class's view definition; PopulateForm runs it on demand when it has not run yet. Bind sets the
 * single Contact property that the search, New and row-open paths all read. Commands from the
 * result list, other than the row-open command, pass on to the view's own command handling.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Constants;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// The invoices of a contact, or of every contact when the bound contact is a user (the inbox),
    /// found through the derived class's search. New creates an invoice for the contact; opening a
    /// row edits its invoice; both refresh the list when their form closes with OK. The sale and
    /// purchase invoice searches supply the view, the BFAccounting calls and the form.
    /// </summary>
    public abstract class InvoiceSearchBase : AppViewBase
    {
        private Panel pnlFilter;
        private AppTextBox txtQuery;
        private AppButton btnSearch;
        private ViewContainer vcrSearchResults;
        private Panel pnlBottom;
        private AppButton btnNew;
        private Panel pnlFooter;
        private AppButton btnCancel;
        /// <summary>
        /// Set only by Initialize; it lets PopulateForm initialize the result list once before a
        /// first search when no host has done so.
        /// </summary>
        private bool viewInitialized;

        protected InvoiceSearchBase()
        {
            InitializeComponent();
        }

        /// <summary>The footer's Cancel, which closes the hosting form, shows only when a host sets this.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool ShowCancel
        {
            // Control.Visible reads false while the control or any parent is hidden, so this
            // getter can report false even after true was set.
            get { return pnlFooter.Visible; }
            set { pnlFooter.Visible = value; }
        }

        /// <summary>The bound customer or supplier; null in the inbox.</summary>
        protected DOContactBase Contact { get; private set; }

        /// <summary>The view definition of the result list.</summary>
        protected abstract string ViewDefinition { get; }

        /// <summary>The target object whose row select command opens a row.</summary>
        protected abstract NavigationContainerTargetObject TargetObject { get; }

        /// <summary>The invoices matching the text, of the contact, or of all when it is Guid.Empty.</summary>
        protected abstract DOBaseCollection SearchInvoices(string query, Guid contactId);

        protected abstract DOBase CreateInvoice(DOContactBase contact);

        protected abstract DOBase SelectInvoice(Guid id);

        protected abstract AppFormBase CreateInvoiceForm(DOBase invoice);

        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
            vcrSearchResults.InitializeView(userContext, ViewDefinitionSource.ClassCode, ViewDefinition, null);
            viewInitialized = true;
        }

        public override void Bind(DOBase doBase)
        {
            DOContactBase contact = doBase as DOContactBase;
            // A user contact, or any object that is not a contact, leaves Contact as it was.
            // Contact is not reset, so an earlier contact stays bound.
            if (contact != null && contact.ContactType != ContactType.User)
            {
                Contact = contact;
            }
        }

        /// <summary>
        /// Searches with the current text. A view not yet initialized takes the user context of
        /// the form that hosts it.
        /// </summary>
        public void PopulateForm()
        {
            if (!viewInitialized)
            {
                AppFormBase form = FindForm() as AppFormBase;
                // FindForm returns null when the view sits on no form, and a host form of another
                // type fails the cast; both cases fall back to the view's own context.
                Initialize(form != null ? form.CurrentUserContext : CurrentUserContext);
            }
            DOBaseCollection invoices = SearchInvoices(txtQuery.Value, Contact != null ? Contact.Id : Guid.Empty);
            vcrSearchResults.RefreshView(invoices);
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            PopulateForm();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Contact stays null until Bind receives a non-user contact, so in the inbox
            // CreateInvoice is given null.
            OpenInvoice(CreateInvoice(Contact));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            FindForm().Close();
        }

        private void vcrSearchResults_CommandInvoked(object sender, CommandEventArgs e)
        {
            // The row-open command is built for this view's TargetObject with no context. It is
            // handled here, and the return keeps it from also reaching OnCommandInvoked.
            if (e.Command == ViewCommandHelper.TargetObjectRowSelectCommand(TargetObject, NavigationContainerTargetObjectContext.None))
            {
                DOBase row = vcrSearchResults.GetHighlightedObject();
                if (row != null)
                {
                    OpenInvoice(SelectInvoice(row.Id));
                }
                return;
            }
            OnCommandInvoked(sender, e);
        }

        private void OpenInvoice(DOBase invoice)
        {
            AppFormBase form = CreateInvoiceForm(invoice);
            form.CreateFormCommandInvoked += (sender, e) => OnCreateFormCommandInvoked(sender, e);
            // Shown modally with this view as owner. Only an OK result re-runs the search, so a
            // cancelled form leaves the list untouched.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                PopulateForm();
            }
        }

        /// <summary>
        /// The fill-docked results list is added before the top and bottom panels, so WinForms
        /// docks those panels first and the list takes the space left between them. The Cancel
        /// footer docks right inside the bottom panel and starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlFilter = new Panel();
            this.txtQuery = new AppTextBox();
            this.btnSearch = new AppButton();
            this.vcrSearchResults = new ViewContainer();
            this.pnlBottom = new Panel();
            this.btnNew = new AppButton();
            this.pnlFooter = new Panel();
            this.btnCancel = new AppButton();
            this.pnlFilter.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFilter
            // 
            this.pnlFilter.Controls.Add(this.txtQuery);
            this.pnlFilter.Controls.Add(this.btnSearch);
            this.pnlFilter.Dock = DockStyle.Top;
            this.pnlFilter.Name = "pnlFilter";
            this.pnlFilter.Size = new System.Drawing.Size(778, 32);
            // 
            // txtQuery
            // 
            this.txtQuery.Caption = "Search";
            this.txtQuery.CaptionWidth = 50;
            this.txtQuery.Location = new System.Drawing.Point(3, 4);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(300, 24);
            this.txtQuery.TabIndex = 0;
            // 
            // btnSearch
            // 
            this.btnSearch.Caption = "Search";
            this.btnSearch.Location = new System.Drawing.Point(310, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 24);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // vcrSearchResults
            // 
            this.vcrSearchResults.BorderStyle = BorderStyle.FixedSingle;
            this.vcrSearchResults.Dock = DockStyle.Fill;
            this.vcrSearchResults.Name = "vcrSearchResults";
            this.vcrSearchResults.TabIndex = 2;
            this.vcrSearchResults.CommandInvoked += new CommandInvokedEventHandler(this.vcrSearchResults_CommandInvoked);
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnNew);
            this.pnlBottom.Controls.Add(this.pnlFooter);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(778, 30);
            // 
            // btnNew
            // 
            this.btnNew.Caption = "&New";
            this.btnNew.Location = new System.Drawing.Point(3, 3);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(100, 24);
            this.btnNew.TabIndex = 3;
            this.btnNew.Click += new EventHandler(this.btnNew_Click);
            // 
            // pnlFooter
            // 
            this.pnlFooter.Controls.Add(this.btnCancel);
            this.pnlFooter.Dock = DockStyle.Right;
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new System.Drawing.Size(90, 30);
            this.pnlFooter.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.Caption = "&Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(4, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // InvoiceSearchBase
            // 
            this.Controls.Add(this.vcrSearchResults);
            this.Controls.Add(this.pnlFilter);
            this.Controls.Add(this.pnlBottom);
            this.Name = GetType().Name;
            this.Size = new System.Drawing.Size(778, 516);
            this.pnlFilter.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
