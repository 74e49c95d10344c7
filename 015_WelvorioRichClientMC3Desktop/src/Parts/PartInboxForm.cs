/*
 * Hosts a parts inbox search view that fills a form with a fixed caption. The contact constructor
 * builds the controls, runs InitializeComponentApp and then turns on the view's cancel option.
 * Binding repopulates the search view under a wait cursor. When the view asks for a new form, the
 * request is answered by Home.CreateForm using this form's user context.
 */
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Parts;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using System.Windows.Forms;

namespace Welvorio.RichClient.MC3Desktop.Parts
{
    public class PartInboxForm : Welvorio.RichClient.MC3Controls.View.Base.AppFormBase
    {
        private System.ComponentModel.IContainer components = null;
        private PartInboxSearch vwPartInboxSearch;

        #region Constructors

        public PartInboxForm()
        {
            InitializeComponent();
        }

        public PartInboxForm(ApplicationUserContext userContext, Package.Core.DataObjects.DOContactBase contact) : base(userContext, contact)
        {
            InitializeComponent();
            InitializeComponentApp();

            this.vwPartInboxSearch.ShowCancel = true;
        }
        #endregion

        #region Form Methods

        /// <summary>
        /// Because base.OnFormClosing is not called, the FormClosing event is not raised for this
        /// form and no handler can cancel the close.
        /// </summary>
        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// dataObject is ignored, so the caption is the same whatever is bound.
        /// </summary>
        protected override string GetFormCaption(GarveRo.Core.DataObjects.DOBase dataObject)
        {
            return ("Parts Inbox");
        }

        #region Bind Methods

        /// <summary>
        /// The previous cursor is put back in the finally block even if PopulateForm throws. The
        /// data object is not passed to the view, and base.BindFormData is not called.
        /// </summary>
        protected override void BindFormData(GarveRo.Core.DataObjects.DOBase dataObject)
        {
            Cursor oldCursor = Cursor.Current;

            try
            {
                Cursor.Current = Cursors.WaitCursor;
                this.vwPartInboxSearch.PopulateForm();
            }
            finally
            {
                Cursor.Current = oldCursor;
            }
        }
        #endregion


        /// <summary>
        /// The form returned here goes back to the search view that raised the command.
        /// </summary>
        private AppFormBase AppPartInboxSearch_CreateFormCommandInvoked(object sender, CommandEventArgs command)
        {
            return Home.CreateForm(this.CurrentUserContext, command);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.vwPartInboxSearch = new Welvorio.RichClient.MC3Controls.View.Parts.PartInboxSearch();
            this.SuspendLayout();
            // 
            // vwPartInboxSearch
            // 
            this.vwPartInboxSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vwPartInboxSearch.Location = new System.Drawing.Point(3, 3);
            this.vwPartInboxSearch.Name = "vwPartInboxSearch";
            this.vwPartInboxSearch.Size = new System.Drawing.Size(778, 516);
            this.vwPartInboxSearch.TabIndex = 0;
            this.vwPartInboxSearch.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(this.AppPartInboxSearch_CreateFormCommandInvoked);
            // 
            // PartInboxForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 522);
            this.Controls.Add(this.vwPartInboxSearch);
            this.MinimumSize = new System.Drawing.Size(800, 560);
            this.Name = "PartInboxForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Parts Inbox";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
