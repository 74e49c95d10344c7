/*
 * Shows an extension's header and settings for editing and saves them. Choosing an extension in
 * the list on the left re-reads its spec by id and binds a copy to the header and settings
 * controls on the right. Save writes the edited copy and the previously held spec through the
 * facade. It then makes the saved spec the reference copy, rebinds the list and raises the
 * object-changed event.
 */
using System;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Extensions;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Extensions
{
    /// <summary>
    /// The extension management window that Home's Manage Extensions command opens (no file held
    /// it): the extensions by panel on the left (ExtensionManage); an extension's settings button
    /// shows its header and settings (ExtensionHeader, ExtensionParams) on the right, and Save
    /// writes them through BFInterface.SaveExtensionSpec and tells the opener.
    /// </summary>
    public class ExtensionManagementForm : AppFormBase
    {
        private SplitContainer splMain;
        private ExtensionManage ctlExtensionManage;
        private ExtensionHeader ctlExtensionHeader;
        private ExtensionParams ctlExtensionParams;
        private Panel pnlButtons;
        private AppButton btnSave;
        private AppButton btnClose;
        /// <summary>
        /// The spec as last read or saved; it is passed to SaveExtensionSpec together with the
        /// edited copy.
        /// </summary>
        private DOExtenSpec originalExtenSpec;
        /// <summary>
        /// A Copy() of originalExtenSpec, which the header and settings controls are bound to so
        /// edits do not touch the original.
        /// </summary>
        private DOExtenSpec currentExtenSpec;

        public ExtensionManagementForm(ApplicationUserContext userContext)
            : base(userContext, null)
        {
            // Builds the controls before the base form's own setup runs.
            InitializeComponent();
            InitializeComponentApp();
        }

        /// <summary>The extension whose settings are shown; null until one is chosen.</summary>
        public DOExtenSpec CurrentExtenSpec
        {
            get { return currentExtenSpec; }
        }

        private void InitializeComponent()
        {
            this.splMain = new SplitContainer();
            this.ctlExtensionManage = new ExtensionManage();
            this.ctlExtensionHeader = new ExtensionHeader();
            this.ctlExtensionParams = new ExtensionParams();
            this.pnlButtons = new Panel();
            this.btnSave = new AppButton();
            this.btnClose = new AppButton();
            this.splMain.Panel1.SuspendLayout();
            this.splMain.Panel2.SuspendLayout();
            this.splMain.SuspendLayout();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // splMain
            // 
            this.splMain.Dock = DockStyle.Fill;
            this.splMain.Name = "splMain";
            this.splMain.Size = new System.Drawing.Size(900, 600);
            this.splMain.SplitterDistance = 330;
            this.splMain.Panel1.Controls.Add(this.ctlExtensionManage);
            this.splMain.Panel2.Controls.Add(this.ctlExtensionParams);
            this.splMain.Panel2.Controls.Add(this.ctlExtensionHeader);
            // 
            // ctlExtensionManage
            // 
            this.ctlExtensionManage.Dock = DockStyle.Fill;
            this.ctlExtensionManage.Name = "ctlExtensionManage";
            this.ctlExtensionManage.CommandInvoked += new CommandInvokedEventHandler(this.ctlExtensionManage_CommandInvoked);
            // 
            // ctlExtensionHeader
            // 
            this.ctlExtensionHeader.Dock = DockStyle.Top;
            this.ctlExtensionHeader.Name = "ctlExtensionHeader";
            this.ctlExtensionHeader.Visible = false;
            // 
            // ctlExtensionParams
            // 
            this.ctlExtensionParams.Dock = DockStyle.Fill;
            this.ctlExtensionParams.Name = "ctlExtensionParams";
            this.ctlExtensionParams.Visible = false;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnClose);
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(900, 34);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnSave.Caption = "Save";
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(722, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 26);
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnClose.Caption = "Close";
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(810, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 26);
            // 
            // ExtensionManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(900, 634);
            this.Controls.Add(this.splMain);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ExtensionManagementForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Extensions";
            this.splMain.Panel1.ResumeLayout(false);
            this.splMain.Panel2.ResumeLayout(false);
            this.splMain.ResumeLayout(false);
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
        }

        /// <summary>
        /// An extension's settings button: its spec is read again and shown for editing.
        /// </summary>
        private void ctlExtensionManage_CommandInvoked(object sender, CommandEventArgs e)
        {
            // An empty id has no spec to read, so the click is ignored.
            if (e.Id == Guid.Empty) return;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                // The spec is read fresh from the facade by id rather than taken from the list
                // row. Failures are reported by ShowMessage, and the finally block restores the
                // cursor either way.
                ShowExtension(new BFInterface(CurrentUserContext).SelectExtensionSpec(e.Id));
            }
            catch (Exception x)
            {
                ShowMessage(x);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>Shows the spec's header and settings for editing.</summary>
        public void ShowExtension(DOExtenSpec extenSpec)
        {
            // A null spec leaves whatever is already shown, and Save stays as it was.
            if (extenSpec == null) return;
            originalExtenSpec = extenSpec;
            // The controls edit this copy; the original is kept for the save call.
            currentExtenSpec = (DOExtenSpec)extenSpec.Copy();
            ctlExtensionHeader.Bind(currentExtenSpec);
            ctlExtensionParams.Bind(currentExtenSpec);
            ctlExtensionHeader.Visible = true;
            ctlExtensionParams.Visible = true;
            // Save is disabled in the designer and enabled only once a spec is shown.
            btnSave.Enabled = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                SaveExtension();
            }
            catch (Exception x)
            {
                ShowMessage(x);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills the shown spec from its settings, saves it, and shows the saved spec in the list.
        /// </summary>
        public void SaveExtension()
        {
            if (currentExtenSpec == null) return;
            // The settings control writes its values into the copy before saving; the header is
            // bound to the same object.
            ctlExtensionParams.Fill(currentExtenSpec);
            new BFInterface(CurrentUserContext).SaveExtensionSpec(originalExtenSpec, currentExtenSpec);
            // After saving, the saved object becomes the reference and a new copy is made for
            // further edits.
            originalExtenSpec = currentExtenSpec;
            currentExtenSpec = (DOExtenSpec)originalExtenSpec.Copy();
            ctlExtensionManage.Bind(originalExtenSpec);
            ObjectChangedFor(originalExtenSpec);
        }

        private void ObjectChangedFor(DOExtenSpec extenSpec)
        {
            // CurrentDataObject is set before the event, so handlers read the saved spec.
            CurrentDataObject = extenSpec;
            OnObjectChanged();
        }
    }
}
