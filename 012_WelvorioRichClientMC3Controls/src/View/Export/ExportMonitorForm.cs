using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Export
{
    /// <summary>
    /// The run window of a listing export that the export tab opens (no file held it): it hosts the
    /// ExportMonitor view, which starts the export as soon as the spec is bound. When the run has
    /// ended the form tells its opener (the export tab refreshes the spec's last export date) and
    /// closes; closing while the export runs asks the monitor first.
    /// </summary>
    public class ExportMonitorForm : AppFormBase
    {
        private Panel panMain;
        private AppButton btnCancel;
        private ExportMonitor exportMonitor;

        public ExportMonitorForm()
        {
            InitializeComponent();
        }

        public ExportMonitorForm(ApplicationUserContext userContext, DOExportSpec exportSpec)
            : base(userContext, exportSpec)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (exportMonitor.CancelPerformExport() == DialogResult.Yes)
                base.OnFormClosing(e);
            else
                e.Cancel = true;
        }

        public override bool IsAlive
        {
            get { return exportMonitor.ExportThread != null && exportMonitor.ExportThread.IsAlive; }
        }

        private void InitializeComponent()
        {
            this.panMain = new Panel();
            this.btnCancel = new AppButton();
            this.exportMonitor = new ExportMonitor();
            this.panMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.btnCancel);
            this.panMain.Dock = DockStyle.Bottom;
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(457, 33);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Caption = "Close";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(365, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // exportMonitor
            // 
            this.exportMonitor.Dock = DockStyle.Fill;
            this.exportMonitor.Name = "exportMonitor";
            this.exportMonitor.CommandInvoked += new CommandInvokedEventHandler(this.exportMonitor_CommandInvoked);
            // 
            // ExportMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(457, 320);
            this.Controls.Add(this.exportMonitor);
            this.Controls.Add(this.panMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportMonitorForm";
            this.Text = "Export Monitor";
            this.panMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The form is shown modeless (LaunchForm), so its button closes it itself.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The monitor raises Close (on the UI thread) once its run has returned.
        /// </summary>
        private void exportMonitor_CommandInvoked(object sender, CommandEventArgs e)
        {
            if (e.Command == CommandBar.Close)
            {
                // Close is the worker's last call: let it end so closing asks nothing.
                exportMonitor.ExportThread?.Join(2000);
                OnCommandInvoked(this, new CommandEventArgs(ApplicationIni.InventoryViewAllCaption()));
                Close();
            }
        }
    }

    /// <summary>
    /// The run window that the export tab opens for the Autobase, RDR customer and DMS providers
    /// when PribeLia's API integration is set up; it runs the export the same way.
    /// </summary>
    public class ExportMonitorAutobaseForm : ExportMonitorForm
    {
        public ExportMonitorAutobaseForm(ApplicationUserContext userContext, DOExportSpec exportSpec)
            : base(userContext, exportSpec)
        {
        }
    }

    /// <summary>
    /// The run window that the export tab opens for specs in the PribeLia CSV format.
    /// </summary>
    public class ExportMonitorPribeLiaForm : ExportMonitorForm
    {
        public ExportMonitorPribeLiaForm(ApplicationUserContext userContext, DOExportSpec exportSpec)
            : base(userContext, exportSpec)
        {
        }
    }
}
