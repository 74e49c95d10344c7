/*
 * Shows the progress of an accounting export that runs on a background thread. Bind stores the
 * export spec, resets the name, message and progress bar, and calls PerformExport. PerformExport
 * aborts any export still alive and starts ExportData on a new thread, passing the spec as the
 * thread argument. ExportData runs the export through the accounting facade, which reports back
 * through OnProgress. OnProgress and OnCommandInvoked both re-post themselves to the UI thread
 * with BeginInvoke before touching controls or raising commands. CancelPerformExport lets the user
 * confirm and abort a running export.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.View.Accounting {
    public class AccExportMonitor : AppViewBase {
        # region Attributes

        private Panel pnlMain;
        private AppLabel lblValue1;
        private AppLabel lblLabel1;
        private AppGroupBox gbFlow2;
        private AppGroupBox gbFlow3;
        private AppLabel lblMessage2;
        private ProgressBar prsStatus;
        private IContainer components;
        private DOExtenSpec m_oDOExtenSpec;
        /// <summary>
        /// Worker thread of the current export, read and replaced through ExportThread, so only one
        /// export is tracked at a time.
        /// </summary>
        private Thread m_oImportThread;

        # endregion Attributes

        #region Constructor/Destructor

        public AccExportMonitor() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        # endregion

        # region Methods

        private void InitializeComponent() {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.gbFlow3 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.prsStatus = new System.Windows.Forms.ProgressBar();
            this.lblMessage2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.gbFlow2 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.lblValue1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblLabel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.pnlMain.SuspendLayout();
            this.gbFlow3.SuspendLayout();
            this.gbFlow2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.Controls.Add(this.gbFlow3);
            this.pnlMain.Controls.Add(this.gbFlow2);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(457, 450);
            this.pnlMain.TabIndex = 0;
            // 
            // gbFlow3
            // 
            this.gbFlow3.Controls.Add(this.prsStatus);
            this.gbFlow3.Controls.Add(this.lblMessage2);
            this.gbFlow3.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFlow3.Location = new System.Drawing.Point(0, 60);
            this.gbFlow3.Name = "gbFlow3";
            this.gbFlow3.Size = new System.Drawing.Size(457, 97);
            this.gbFlow3.TabIndex = 32;
            this.gbFlow3.TabStop = false;
            this.gbFlow3.Text = "Status";
            // 
            // prsStatus
            // 
            this.prsStatus.Location = new System.Drawing.Point(20, 65);
            this.prsStatus.Name = "prsStatus";
            this.prsStatus.Size = new System.Drawing.Size(340, 25);
            this.prsStatus.TabIndex = 21;
            // 
            // lblMessage2
            // 
            this.lblMessage2.HelpTopic = null;
            this.lblMessage2.Location = new System.Drawing.Point(20, 32);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(340, 26);
            this.lblMessage2.TabIndex = 20;
            this.lblMessage2.TabStop = false;
            // 
            // gbFlow2
            // 
            this.gbFlow2.Controls.Add(this.lblValue1);
            this.gbFlow2.Controls.Add(this.lblLabel1);
            this.gbFlow2.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbFlow2.Location = new System.Drawing.Point(0, 0);
            this.gbFlow2.Name = "gbFlow2";
            this.gbFlow2.Size = new System.Drawing.Size(457, 60);
            this.gbFlow2.TabIndex = 31;
            this.gbFlow2.TabStop = false;
            this.gbFlow2.Text = "Accounting Export";
            // 
            // lblValue1
            // 
            this.lblValue1.Caption = "Export";
            this.lblValue1.HelpTopic = null;
            this.lblValue1.Location = new System.Drawing.Point(20, 30);
            this.lblValue1.Name = "lblValue1";
            this.lblValue1.Size = new System.Drawing.Size(105, 24);
            this.lblValue1.TabIndex = 19;
            this.lblValue1.TabStop = false;
            // 
            // lblLabel1
            // 
            this.lblLabel1.HelpTopic = null;
            this.lblLabel1.Location = new System.Drawing.Point(160, 30);
            this.lblLabel1.Name = "lblLabel1";
            this.lblLabel1.Size = new System.Drawing.Size(200, 24);
            this.lblLabel1.TabIndex = 20;
            this.lblLabel1.TabStop = false;
            // 
            // AccExportMonitor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.Controls.Add(this.pnlMain);
            this.Name = "AccExportMonitor";
            this.Size = new System.Drawing.Size(850, 450);
            this.Controls.SetChildIndex(this.pnlMain, 0);
            this.pnlMain.ResumeLayout(false);
            this.gbFlow3.ResumeLayout(false);
            this.gbFlow2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        # endregion Methods

        # region Properties

        private DOExtenSpec DOExenSpec {
            get { return m_oDOExtenSpec; }
            set { m_oDOExtenSpec = value; }
        }

        # endregion

        # region Overriden Methods

        /// <summary>
        /// Only a DOExtenSpec starts an export; any other data object, or null, leaves the view and
        /// any running export as they are.
        /// </summary>
        public override void Bind(DOBase doBase) {
            DOExtenSpec oDOExenSpec = doBase as DOExtenSpec;
            if (oDOExenSpec != null) {
                DOExenSpec = oDOExenSpec;
                GetBFEnvironment(CurrentUserContext);
                lblLabel1.Caption = oDOExenSpec.Name;
                lblMessage2.Caption = StringTokenConstants.PERFORMING_EXTRACT;
                // Resets the bar so a rebind does not start from the previous run's position.
                prsStatus.Value = 0;
                PerformExport();
            }
        }

        public override void Fill(DOBase doBase) {
        }

        # endregion

        public Thread ExportThread
        {
            get
            {
                return this.m_oImportThread;
            }
            set
            {
                this.m_oImportThread = value;
            }
        }

        private void PerformExport()
        {
            // A second Bind while an export is alive aborts the earlier thread before the new
            // thread replaces the reference.
            if (ExportThread != null && ExportThread.IsAlive)
            {
                try
                {
                    ExportThread.Abort();
                }
                catch (ThreadAbortException) { }
            }

            ExportThread = new Thread(ExportData);
            // ExportData works on the object passed here, so a later Bind that reassigns
            // DOExenSpec does not change the spec of a thread already started.
            ExportThread.Start(DOExenSpec);
        }

        /// <summary>
        /// Returns Yes without asking when no export is alive; otherwise it returns the user's
        /// answer and aborts the thread only on Yes.
        /// </summary>
        public DialogResult CancelPerformExport()
        {
            DialogResult oResult = DialogResult.Yes;
            if (ExportThread != null && ExportThread.IsAlive)
            {
                oResult = ShowMessage(StringTokenConstants.Q_ARE_YOU_SURE, StringTokenConstants.PERFORM_EXTRACT,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (oResult == DialogResult.Yes)
                {
                    try
                    {
                        ExportThread.Abort();
                    }
                    catch (ThreadAbortException)
                    {}
                }
            }
            return oResult;
        }

        #region Thread Methods

        private void OnProgress(object sender, ProgressEventArgs e)
        {
            // Progress arrives on the export thread; the same sender and arguments are re-posted
            // to the UI thread, where the else branch then runs.
            if (prsStatus.InvokeRequired)
            {
                ProgressEventHandler delg = OnProgress;
                prsStatus.BeginInvoke(delg, new[] { sender, e });
            }
            else
            {
                lblMessage2.Caption = e.Message;
                // A position below the bar's Minimum is dropped, but its message is still shown.
                if (e.Position >= prsStatus.Minimum)
                {
                    prsStatus.Value = e.Position;
                }
            }
        }

        private void OnCommandInvoked(object sender, CommandEventArgs commandArgs) {
            if (InvokeRequired) {
                CommandInvokedEventHandler oCommandInvoked = OnCommandInvoked;
                BeginInvoke(oCommandInvoked, sender, commandArgs);
            } else {
                // Raised with this view as sender, not the original sender.
                base.OnCommandInvoked(this, commandArgs);
            }
        }

        private void ExportData(object target) {
            try {
                BFAccounting oBFAccounting = GetBFAccounting(CurrentUserContext);
                // The cast assumes target is the DOExtenSpec that PerformExport passed to Start.
                DOExtenSpec oDOExtenSpec = (DOExtenSpec)target;
                ProgressEventHandler oProgress = OnProgress;
                oBFAccounting.RunExport(oDOExtenSpec, oProgress);
            } catch (ThreadAbortException) {
                return;
            } catch (Exception exception) {
                ShowMessage(exception);
            } finally {
                // Raised after success, failure or abort alike, and routed through
                // OnCommandInvoked so it reaches the base handler on the UI thread.
                CommandEventArgs oArgs = new CommandEventArgs("CommandLog");
                OnCommandInvoked(this, oArgs);
            }
        }

        #endregion 
    }
}
