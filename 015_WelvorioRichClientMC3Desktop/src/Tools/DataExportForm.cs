/*
 * Exports records to a file. BindFormData fills the data set combo with two entity types from the
 * EntityType lookup, and the filter combo with the ActiveStatus lookup. The Export button asks for
 * a path. Export then calls BFInterface.RunLocalExport with the chosen type and filter and writes
 * the returned bytes to that path. Progress comes back through ExportProgress, which updates the
 * label and bar and pumps messages so the form repaints during the call. Any exception from the
 * export or the write is shown in a message box, and the cursor is restored either way.
 */
namespace Welvorio.RichClient.MC3Desktop.Tools
{
    using System;
    using System.IO;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.Common.Events;

    /// <summary>
    /// The data export that Home's data export command opens (the counterpart of DataImportForm):
    /// the data set or mail list, all or only active or inactive records, written to a JSON file that
    /// the data import reads back (BFInterface.RunLocalExport).
    /// </summary>
    public class DataExportForm : AppFormBase
    {
        private AppComboBox comboFields;
        private AppComboBox comboFilter;
        private ProgressBar progressBarExport;
        private AppLabel labelExport;
        private AppButton buttonExport;
        private AppButton buttonClose;

        public DataExportForm()
        {
            InitializeComponent();
        }

        public DataExportForm(ApplicationUserContext userContext, DOContactBase contact)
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
            return "Data Export";
        }

        protected override void BindFormData(DOBase dataObject)
        {
            BFEnvironment bfe = GetBFEnvironment(CurrentUserContext);
            // The same two entity types as the import offers.
            DOBaseCollection entityTypes = bfe.SelectLookupInternalCollection(LookupInternalCollection.EntityType, Guid.Empty, false);
            comboFields.SetItems(entityTypes.GetItems<DOLookupInternal>(
                l => l.Member == (int)EntityType.entElbeLioDataSet || l.Member == (int)EntityType.entMailCentral));
            comboFilter.SetItems(bfe.SelectLookupInternalCollection(LookupInternalCollection.ActiveStatus, Guid.Empty, false));
        }

        /// <summary>Writes the export of the chosen entity type and filter to fileName.</summary>
        private void Export(string fileName, EntityType entityType, ActiveStatus filter)
        {
            labelExport.Caption = "Data export in progress";
            // Reset so that a second export starts the bar from zero, not from where the last one
            // ended.
            progressBarExport.Value = 0;
            byte[] data = GetBFInterface(CurrentUserContext).RunLocalExport(entityType, (int)filter, ExportProgress);
            // WriteAllBytes creates or overwrites the file. If RunLocalExport throws, nothing is
            // written and the completion text is never set.
            File.WriteAllBytes(fileName, data);
            labelExport.Caption = "Data Export Complete";
            // Forced to Maximum because the callback's last position may stop short of it.
            progressBarExport.Value = progressBarExport.Maximum;
        }

        private void ExportProgress(object sender, ProgressEventArgs e)
        {
            labelExport.Caption = e.Message;
            // Positions outside the bar's range are skipped, since setting Value out of range
            // throws ArgumentOutOfRangeException. With the default range of 0 to 100, a position
            // of 150 leaves the bar as it was while the message still shows.
            if (e.Position >= progressBarExport.Minimum && e.Position <= progressBarExport.Maximum)
            {
                progressBarExport.Value = e.Position;
            }
            // Processes pending window messages, so the label and bar redraw while the export runs
            // on the UI thread.
            Application.DoEvents();
        }

        private void buttonExport_Click(object sender, EventArgs e)
        {
            // Only .json files are offered, and the chosen file name is used as it stands.
            SaveFileDialog sfd = new SaveFileDialog { Filter = "Export files (json)|*.json" };
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                // If nothing is selected, or the selection is not a lookup item, the filter falls
                // back to ActiveStatus.All.
                DOLookupInternal filter = comboFilter.SelectedValue as DOLookupInternal;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The data set combo's SelectedMember is cast straight to EntityType.
                    Export(sfd.FileName, (EntityType)comboFields.SelectedMember, filter != null ? (ActiveStatus)filter.Member : ActiveStatus.All);
                }
                catch (Exception ex)
                {
                    // Shows the exception's message under the form's caption. After a failure the
                    // label keeps "Data export in progress".
                    ShowMessage(Text, ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Runs whether Export succeeds or throws.
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void InitializeComponent()
        {
            this.comboFields = new AppComboBox();
            this.comboFilter = new AppComboBox();
            this.progressBarExport = new ProgressBar();
            this.labelExport = new AppLabel();
            this.buttonExport = new AppButton();
            this.buttonClose = new AppButton();
            this.SuspendLayout();
            this.comboFields.Caption = "Data Set:";
            this.comboFields.CaptionWidth = 100;
            this.comboFields.Location = new System.Drawing.Point(12, 12);
            this.comboFields.Size = new System.Drawing.Size(360, 24);
            this.comboFields.TabIndex = 0;
            this.comboFilter.Caption = "Records:";
            this.comboFilter.CaptionWidth = 100;
            this.comboFilter.Location = new System.Drawing.Point(12, 42);
            this.comboFilter.Size = new System.Drawing.Size(360, 24);
            this.comboFilter.TabIndex = 1;
            this.labelExport.Location = new System.Drawing.Point(12, 78);
            this.labelExport.Size = new System.Drawing.Size(360, 20);
            this.progressBarExport.Location = new System.Drawing.Point(12, 102);
            this.progressBarExport.Size = new System.Drawing.Size(360, 20);
            this.buttonExport.Caption = "Export Data";
            this.buttonExport.Location = new System.Drawing.Point(186, 136);
            this.buttonExport.Size = new System.Drawing.Size(90, 24);
            this.buttonExport.TabIndex = 2;
            this.buttonExport.Click += new EventHandler(this.buttonExport_Click);
            this.buttonClose.Caption = "Close";
            this.buttonClose.DialogResult = DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(282, 136);
            this.buttonClose.Size = new System.Drawing.Size(90, 24);
            this.buttonClose.TabIndex = 3;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(384, 172);
            this.Controls.Add(this.comboFields);
            this.Controls.Add(this.comboFilter);
            this.Controls.Add(this.labelExport);
            this.Controls.Add(this.progressBarExport);
            this.Controls.Add(this.buttonExport);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DataExportForm";
            this.Text = "Data Export";
            this.ResumeLayout(false);
        }
    }
}
