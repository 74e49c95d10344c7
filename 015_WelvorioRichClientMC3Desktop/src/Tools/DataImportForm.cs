/*
 * Lets the user pick an entity data set type and a spreadsheet or JSON file, then imports that
 * file on a background thread. The combo is filled in BindFormData with two lookup entries. The
 * import button passes the file name and selected type to StartImport, which starts
 * PerformLocalImport on a new thread held in importThread. The worker reads the file, calls
 * RunLocalImport, and reports progress through handlers that marshal back to the UI thread.
 * Closing the form asks whether to abort a running import first.
 */
namespace Welvorio.RichClient.MC3Desktop.Tools
{
	using System;
	using System.ComponentModel;
	using System.IO;
	using System.Threading;
	using System.Windows.Forms;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Utilities.Common;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common.Events;
    using GarveRo.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.Dialog;
    using Welvorio.RichClient.MC3Controls.View.Base;

    public class DataImportForm : AppFormBase
    {
        /// <summary>
        /// The one background import thread; StartImport replaces it on each run, and CancelExport
        /// checks it before closing.
        /// </summary>
        private System.Threading.Thread importThread;

        private IContainer components;
        private Panel panelBottom;
        private AppButton buttonSend;
        private Panel panelMaster;
        private AppGroupBox groupBoxStatus;
        private AppComboBox comboFields;
        private AppGroupBox groupBoxImport;
        private ProgressBar progressBarImport;
        private AppLabel labelImport;
        private AppButton buttonImport;

        /// <summary>
        /// Builds the controls only; InitializeComponentApp is not called here, unlike the
        /// context-taking constructor.
        /// </summary>
        public DataImportForm()
        {
            InitializeComponent();
        }

        public DataImportForm(ApplicationUserContext userContext, DOContactBase contact)
            : base(userContext, contact)
        {
            InitializeComponent();
            InitializeComponentApp();
        }

        /// <summary>
        /// Offers to cancel a running import before closing, then runs the base class closing handling.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // CancelExport returns Yes when no import thread is alive, so an idle form closes
            // without a prompt; answering No keeps the form open.
            if (CancelExport() != DialogResult.Yes)
                e.Cancel = true;
            base.OnFormClosing(e);
        }

		#region AppFormBase

        protected override string GetFormCaption(DOBase dataObject)
        {
            return "Data Import";
        }

        protected override void BindFormData(DOBase dataObject)
        {
            try
            {
                // IsBinding stays true while the combo is filled, and the finally block resets it
                // even if the lookup query throws.
                IsBinding = true;
                BFEnvironment bfe = this.GetBFEnvironment(CurrentUserContext);
                DOBaseCollection internalCollection = bfe.SelectLookupInternalCollection(
                    LookupInternalCollection.EntityType, Guid.Empty, false);
                // Only lookup items whose Member matches one of the two entity types are offered,
                // so SelectedMember can later be cast back to EntityType.
                comboFields.SetItems(internalCollection.GetItems<DOLookupInternal>(
                    l => l.Member == (int)EntityType.entElbeLioDataSet || l.Member == (int) EntityType.entMailCentral));
            }
            finally
            {
                IsBinding = false;
            }
        }

		#endregion

		#region master panel

        #region buttonImport

        private void buttonImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog
                {
                    Filter = "Import files (spreadsheet, json)|*.xlsx;*.json",
                };
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                // The button is disabled before the worker starts; the file dialog only offers
                // .xlsx and .json files.
                buttonImport.Enabled = false;
                StartImport(ofd.FileName);
            }
        }

        #endregion
		#endregion

		#region AppFormBase

        private void AppFormBase_CommandInvoked(object sender, CommandEventArgs e)
        {
            PerformCommandInvoked(sender, e);
        }

        private void StartImport(string fileName)
        {
            labelImport.Caption = "Data import in progress";
            progressBarImport.Value = 0;
            // The combo's selected member is taken as the entity type sent to the import service.
            EntityType entityType = (EntityType)comboFields.SelectedMember;
            StartImport(fileName, entityType);
        }

        private void PerformCommandInvoked(object sender, CommandEventArgs e)
        {
            try
            {
                // The wait cursor is restored in the finally block even if command handling
                // throws.
                Cursor.Current = Cursors.WaitCursor;
                PerformCommandInvokedInternal(sender, e);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        private void PerformCommandInvokedInternal(object sender, CommandEventArgs e)
        {
            // Only a Refresh command on a DOExportSpec data object changes the button caption; all
            // other commands are ignored here.
            if (CurrentDataObject is DOExportSpec && e.Command == "Refresh")
            {
                buttonSend.Caption = "Cancel";
            }
        }
		#endregion

        public Thread ImportThread
        {
            get
            {
                return importThread;
            }
            set
            {
                importThread = value;
            }
        }

        private void StartImport(string fileName, EntityType type)
        {
            // A still-running earlier import is aborted before a new one starts, so at most one
            // worker is tracked at a time.
            if (ImportThread != null)
            {
                if (ImportThread.IsAlive)
                {
                    try
                    {
                        ImportThread.Abort();
                    }
                    catch (ThreadAbortException) { }
                }
            }

            ImportThread = new Thread(new ParameterizedThreadStart(PerformLocalImport));
            // ParameterizedThreadStart takes a single object, so the file name and type travel
            // together in ThreadStartParameters.
            ImportThread.Start(new ThreadStartParameters(fileName, type));
        }

        public DialogResult CancelExport()
        {
            // Defaults to Yes so callers go ahead when there is no thread or it has already
            // finished; No leaves the running thread untouched.
            DialogResult userResult = DialogResult.Yes;
            if (ImportThread != null)
            {
                if (ImportThread.IsAlive)
                {
                    userResult = ShowMessage("Cancel Data Import",
                        "Do you want to cancel the data import?", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (userResult == DialogResult.Yes)
                    {
                        try
                        {
                            ImportThread.Abort();
                        }
                        catch (ThreadAbortException) { }
                    }
                }
            }
            return userResult;
        }

        void importProgressUpdate_StatusChanged(object sender, ProgressEventArgs e)
        {
            // Called from the worker thread, so the handler posts itself to the progress bar's
            // thread and returns; the second pass updates the controls.
            if (progressBarImport.InvokeRequired)
            {
                ProgressEventHandler handler =
                    new ProgressEventHandler(importProgressUpdate_StatusChanged);
                progressBarImport.BeginInvoke(handler, new object[] { sender, e });
            }
            else
            {
                labelImport.Caption = e.Message;
                // Positions below the bar's Minimum are skipped; the range is never set in
                // InitializeComponent, so the final position of 100 fills the bar.
                if (e.Position >= progressBarImport.Minimum)
                    progressBarImport.Value = e.Position;
            }
        }

        void bf_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Command events raised by the worker are posted to the form's thread before
            // OnCommandInvoked runs.
            if (this.InvokeRequired)
            {
                CommandInvokedEventHandler handler =
                    new CommandInvokedEventHandler(bf_CommandInvoked);
                this.BeginInvoke(handler, new object[] { sender, e });
            }
            else
            {
                OnCommandInvoked(this, e);
            }
        }

        private void PerformLocalImport(object parameters)
        {
            try
            {
                ThreadStartParameters startParameters = (ThreadStartParameters)parameters;
                ProgressEventHandler progressUpdate = new ProgressEventHandler(importProgressUpdate_StatusChanged);

                BFInterface bfi = this.GetBFInterface(CurrentUserContext);

                // The whole file is read into memory and sent as bytes; a read failure ends up in
                // the general catch below.
                byte[] fileBytes = File.ReadAllBytes(startParameters.FileName);
                string messages = bfi.RunLocalImport(startParameters.Type, fileBytes, progressUpdate);
                // A non-empty message string is shown in a dialog built around a new
                // DOLookupExternal; an empty one shows nothing.
                if (messages.Length > 0)
                {
                    DOLookupExternal le = new DOLookupExternal();
                    le.Name = "Data Import";
                    le.Description = "Internal value mapping. <Primary Value is Internal ID>";
                    CustomMessageDialog dialog = new CustomMessageDialog(this.CurrentUserContext, le);
                    dialog.AddMessage(messages);
                    this.LaunchForm(dialog, le);
                }
                // Completion goes through the same marshalling handler and is followed by a
                // Refresh command; both are skipped if RunLocalImport throws.
                progressUpdate.Invoke(this, new ProgressEventArgs(100, "Data Import Complete"));
                bf_CommandInvoked(this, new CommandEventArgs("Refresh"));
            }
            catch (ThreadAbortException)
            {
                // An abort from StartImport or CancelExport ends the thread quietly, without an
                // error message.
                return;
            }
            catch (Exception ex)
            {
                // Any other failure, including a bad file path, is shown to the user and ends the
                // worker.
                ShowMessage(ex);
            }
        }

        /// <summary>
        /// Carries the file name and entity type into the worker thread as the single start
        /// argument.
        /// </summary>
        private class ThreadStartParameters
        {
            private string fileName;

            public string FileName
            {
                get { return fileName; }
                set { fileName = value; }
            }

            private EntityType type;

            public EntityType Type
            {
                get { return type; }
                set { type = value; }
            }

            public ThreadStartParameters(string fileName, EntityType type)
            {
                this.FileName = fileName;
                this.Type = type;
            }
        }

		#region IDisposable Support

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

		#endregion

		#region InitializeComponent

        /// <summary>
        /// The form is kept at a fixed size because MinimumSize equals MaximumSize. buttonSend is
        /// both the CancelButton and returns DialogResult.Cancel, so Escape closes the form through
        /// the same OnFormClosing prompt.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonSend = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.buttonImport = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.panelMaster = new System.Windows.Forms.Panel();
            this.groupBoxStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.comboFields = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.groupBoxImport = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.progressBarImport = new System.Windows.Forms.ProgressBar();
            this.labelImport = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panelBottom.SuspendLayout();
            this.panelMaster.SuspendLayout();
            this.groupBoxStatus.SuspendLayout();
            this.groupBoxImport.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonImport);
            this.panelBottom.Controls.Add(this.buttonSend);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(3, 243);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(378, 33);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonSend
            // 
            this.buttonSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSend.Caption = "Cancel";
            this.buttonSend.Location = new System.Drawing.Point(295, 6);
            this.buttonSend.Name = "buttonSend";
            this.buttonSend.Size = new System.Drawing.Size(80, 24);
            this.buttonSend.TabIndex = 1;
            this.buttonSend.DialogResult = DialogResult.Cancel;
            // 
            // buttonImport
            // 
            this.buttonImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonImport.Caption = "Import Data";
            this.buttonImport.Location = new System.Drawing.Point(3, 6);
            this.buttonImport.Name = "buttonImport";
            this.buttonImport.Size = new System.Drawing.Size(96, 24);
            this.buttonImport.TabIndex = 0;
            this.buttonImport.Click += new System.EventHandler(this.buttonImport_Click);
            // 
            // panelMaster
            // 
            this.panelMaster.Controls.Add(this.groupBoxStatus);
            this.panelMaster.Controls.Add(this.groupBoxImport);
            this.panelMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMaster.Location = new System.Drawing.Point(3, 3);
            this.panelMaster.Name = "panelMaster";
            this.panelMaster.Size = new System.Drawing.Size(378, 240);
            this.panelMaster.TabIndex = 0;
            // 
            // groupBoxStatus
            // 
            this.groupBoxStatus.Controls.Add(this.comboFields);
            this.groupBoxStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxStatus.Location = new System.Drawing.Point(0, 0);
            this.groupBoxStatus.Name = "groupBoxStatus";
            this.groupBoxStatus.Size = new System.Drawing.Size(378, 120);
            this.groupBoxStatus.TabIndex = 0;
            this.groupBoxStatus.TabStop = false;
            this.groupBoxStatus.Text = "Select Import Entity Data Set Type";
            // 
            // comboFields
            // 
            this.comboFields.Caption = "Data Set:";
            this.comboFields.Location = new System.Drawing.Point(20, 30);
            this.comboFields.Name = "comboFields";
            this.comboFields.Size = new System.Drawing.Size(340, 24);
            this.comboFields.TabIndex = 0;
            // 
            // groupBoxImport
            // 
            this.groupBoxImport.Controls.Add(this.progressBarImport);
            this.groupBoxImport.Controls.Add(this.labelImport);
            this.groupBoxImport.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBoxImport.Location = new System.Drawing.Point(0, 120);
            this.groupBoxImport.Name = "groupBoxImport";
            this.groupBoxImport.Size = new System.Drawing.Size(378, 120);
            this.groupBoxImport.TabIndex = 1;
            this.groupBoxImport.TabStop = false;
            this.groupBoxImport.Text = "Import Status Information";
            // 
            // progressBarImport
            // 
            this.progressBarImport.Location = new System.Drawing.Point(20, 60);
            this.progressBarImport.Name = "progressBarTransmit";
            this.progressBarImport.Size = new System.Drawing.Size(340, 24);
            this.progressBarImport.TabIndex = 1;
            // 
            // labelImport
            // 
            this.labelImport.Location = new System.Drawing.Point(20, 30);
            this.labelImport.Name = "labelImport";
            this.labelImport.Size = new System.Drawing.Size(340, 24);
            this.labelImport.TabIndex = 0;
            this.labelImport.TabStop = false;
            // 
            // DataImportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonSend;
            this.ClientSize = new System.Drawing.Size(384, 279);
            this.Controls.Add(this.panelMaster);
            this.Controls.Add(this.panelBottom);
            this.MaximumSize = new System.Drawing.Size(400, 317);
            this.MinimumSize = new System.Drawing.Size(400, 317);
            this.Name = "DataImportForm";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Data Import";
            this.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.AppFormBase_CommandInvoked);
            this.panelBottom.ResumeLayout(false);
            this.panelMaster.ResumeLayout(false);
            this.groupBoxStatus.ResumeLayout(false);
            this.groupBoxImport.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		#endregion

    }
}
