/*
 * Runs the progress data's ProcessMonitorDelegate on a BackgroundWorker and shows its progress in
 * a status label and a progress bar. The constructor only wires the worker; OnShown starts it, so
 * work begins once the window is on screen. The delegate reports through Worker_Progress on the
 * worker thread. ReportProgress carries the event args to ShowProgress, which updates the
 * controls. When the delegate returns or throws, the completion handler shows any error and closes
 * the form with OK or Abort.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.Dialog
{
    /// <summary>
    /// Runs a long process (the progress data's ProcessMonitorDelegate) off the UI thread and shows
    /// its progress; closes with OK when it ends, or shows the error it ended with.
    /// </summary>
    public class ProcessMonitorDialog : AppFormBase
    {
        private readonly DOProgressMetaData progressMetaData;
        private readonly BackgroundWorker worker = new BackgroundWorker { WorkerReportsProgress = true };
        private AppLabel labelStatus;
        private ProgressBar progressBar;

        public ProcessMonitorDialog(ApplicationUserContext userContext, DOProgressMetaData progressMetaData)
            : base(userContext, progressMetaData)
        {
            this.progressMetaData = progressMetaData;
            InitializeComponent();
            // DoWork runs off the UI thread, so the delegate must not touch controls; it receives
            // Worker_Progress as its progress callback instead.
            worker.DoWork += (sender, e) => progressMetaData.ProcessMonitorDelegate(progressMetaData, Worker_Progress);
            // The whole ProgressEventArgs travels as UserState, so the message and range reach
            // ShowProgress, not just the position.
            worker.ProgressChanged += (sender, e) => ShowProgress((ProgressEventArgs)e.UserState);
            worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
            InitializeComponentApp();
        }

        protected override string GetFormCaption(GarveRo.Core.DataObjects.DOBase dataObject)
        {
            return progressMetaData.Name;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            labelStatus.Caption = progressMetaData.Description;
            // RunWorkerAsync is called from the UI thread here, so ProgressChanged and
            // RunWorkerCompleted are raised back on it.
            worker.RunWorkerAsync();
        }

        private void Worker_Progress(object sender, ProgressEventArgs e)
        {
            worker.ReportProgress(e.Position, e);
        }

        private void ShowProgress(ProgressEventArgs e)
        {
            labelStatus.Caption = e.Message;
            // The range changes only when Maximum exceeds Minimum; an event with bounds 0 and 0
            // keeps the previous range.
            if (e.Maximum > e.Minimum)
            {
                progressBar.Minimum = e.Minimum;
                progressBar.Maximum = e.Maximum;
            }
            // The bar's Value throws outside its range, so the position is clamped: with range
            // 0..100, 150 becomes 100 and -5 becomes 0.
            progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, e.Position));
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                ShowMessage(Text, e.Error.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Abort, not Cancel, marks a failed run, so the caller can tell it from a normal end.
            DialogResult = e.Error == null ? DialogResult.OK : DialogResult.Abort;
            Close();
        }

        private void InitializeComponent()
        {
            this.labelStatus = new AppLabel();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();
            this.labelStatus.Location = new System.Drawing.Point(12, 12);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(400, 24);
            this.progressBar.Location = new System.Drawing.Point(12, 44);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(400, 20);
            this.ClientSize = new System.Drawing.Size(424, 80);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessMonitorDialog";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
