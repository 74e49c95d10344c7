/*
 * Hosts an AccExportMonitor in a fixed-size window and ties closing the window to the export it
 * watches. Any attempt to close asks the monitor whether to cancel the export, and the window
 * stays open unless the answer is Yes. When the monitor reports EXECUTING_COMPLETE, the Cancel
 * button is relabelled OK and the completion is raised again from the form. IsAlive reports
 * whether the monitor's export thread is still running.
 */
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common;

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
    /// <summary>
    /// Hosts the monitor of a running account export.
    /// </summary>
    public class AccExportMonitorForm : AppFormBase
    {
        #region Attributes and Properties

        private System.ComponentModel.IContainer components;
        private Panel panMain;
        private AppButton btnCancel;
        private AccExportMonitor aemExportMonitor;

        #endregion


        #region Method - AccExportMonitorForm Constructor

        /// <summary>
        /// Creates a new instance of the form.
        /// </summary>
        public AccExportMonitorForm()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Used to create instance with specific current data object and userContext
        /// </summary>
        /// <param name="userContext"></param>
        /// <param name="extenSpec"></param>
        public AccExportMonitorForm(ApplicationUserContext userContext, DOExtenSpec extenSpec)
            : base(userContext, extenSpec)
        {
            InitializeComponent();
            InitializeComponentApp();
        }
        #endregion

        #region Method - Persist

        /// <summary>
        /// Nothing is saved; the form only watches an export.
        /// </summary>
        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }
        #endregion

        #region Method - Dispose
        /// <SUMMARY>
        /// Releases the components of the form.
        /// </SUMMARY>        
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #endregion

        #region Method - OnFormClosing
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Closing by the Cancel button, which is the form's CancelButton with DialogResult
            // Cancel, or by the window's close box comes through here; any answer but Yes sets
            // e.Cancel and keeps the form open.
            if (this.aemExportMonitor.CancelPerformExport() == DialogResult.Yes)
                base.OnFormClosing(e);
            else
                e.Cancel = true;
        }
        #endregion

        #region Method - Component Designer generated code
        private void InitializeComponent()
        {
            this.panMain = new System.Windows.Forms.Panel();
            this.btnCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.aemExportMonitor = new Welvorio.RichClient.MC3Controls.View.Accounting.AccExportMonitor();
            this.panMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // panMain
            // 
            this.panMain.Controls.Add(this.btnCancel);
            this.panMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panMain.Location = new System.Drawing.Point(3, 206);
            this.panMain.Name = "panMain";
            this.panMain.Size = new System.Drawing.Size(378, 33);
            this.panMain.TabIndex = 6;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Caption = "Cancel";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(286, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 26);
            this.btnCancel.TabIndex = 7;
            // 
            // aemExportMonitor
            // 
            this.aemExportMonitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.aemExportMonitor.ExportThread = null;
            this.aemExportMonitor.Location = new System.Drawing.Point(3, 3);
            this.aemExportMonitor.Name = "aemExportMonitor";
            this.aemExportMonitor.Size = new System.Drawing.Size(378, 203);
            this.aemExportMonitor.TabIndex = 7;
            this.aemExportMonitor.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.OnCommandInvoked);
            // 
            // AccExportMonitorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 242);
            this.Controls.Add(this.aemExportMonitor);
            this.Controls.Add(this.panMain);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(400, 280);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 280);
            this.Name = "AccExportMonitorForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Account Export Monitor";
            this.panMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Methods

        private void OnCommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked_Private(sender, e);
        }

        /// <summary>
        /// Takes a look at commands to see if they are executing complete.
        /// If it is we want to change the cancel button to OK.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnCommandInvoked_Private(object sender, CommandEventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Only EXECUTING_COMPLETE is acted on, and only when the form is bound to a
                // DOExtenSpec; other commands from the monitor stop here and are not passed on.
                if (CurrentDataObject is DOExtenSpec && e.Command == ResourcesMC3.EXECUTING_COMPLETE)
                {
                    btnCancel.Caption = ResourcesMC3.OK;
                    CommandEventArgs executeCompleteArgs = new CommandEventArgs(ResourcesMC3.EXECUTING_COMPLETE);
                    // New args are raised with the form as sender, so listeners receive the
                    // completion from the form, not from the monitor.
                    base.OnCommandInvoked(this, executeCompleteArgs);

                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        public override bool IsAlive
        {
            get
            {
                // ExportThread starts as null from the designer, so it must be assigned before
                // this property is read.
                return aemExportMonitor.ExportThread.IsAlive;
            }
        }
        #endregion
    }
}
