/*
 * Hosts a single ReportDocument that fills the window. Binding the form's data object passes the
 * user context and the report spec to that document and starts loading.
 */
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Report
{
    /// <summary>
    /// The window of a report: runs the report spec with the arguments it holds (or shows the
    /// document it already holds) in a ReportDocument view, titled with the report's caption.
    /// </summary>
    public class ReportForm : AppFormBase
    {
        private ReportDocument reportDocument;

        /// <summary>
        /// Builds only the controls: no user context or spec is attached, and
        /// InitializeComponentApp is not called.
        /// </summary>
        public ReportForm()
        {
            InitializeComponent();
        }

        public ReportForm(ApplicationUserContext userContext, DOReportSpec reportSpec)
            : base(userContext, reportSpec)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            // With no data object bound, the caption falls back to the current window text, which
            // InitializeComponent sets to "Report".
            return dataObject != null ? dataObject.Caption : Text;
        }

        protected override void BindFormData(DOBase dataObject)
        {
            // The order matters: the document gets the user context before it is bound, and
            // loading starts only once the spec is bound.
            reportDocument.Initialize(CurrentUserContext);
            reportDocument.Bind(dataObject);
            reportDocument.StartLoading();
        }

        private void InitializeComponent()
        {
            this.reportDocument = new ReportDocument();
            this.SuspendLayout();
            // 
            // reportDocument
            // 
            this.reportDocument.Dock = DockStyle.Fill;
            this.reportDocument.Name = "reportDocument";
            this.reportDocument.TabIndex = 0;
            // 
            // ReportForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.reportDocument);
            this.Name = "ReportForm";
            this.Text = "Report";
            this.ResumeLayout(false);
        }
    }
}
