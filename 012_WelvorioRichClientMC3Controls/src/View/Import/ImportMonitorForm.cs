/*
 * Dialog that hosts an ImportMonitor for one import spec and decides when it may close. Each close
 * attempt asks the monitor through CancelPerformExport and is cancelled unless the answer is Yes.
 * When the monitor raises BROWSE at the end of a normal run, the button caption becomes Close and
 * REFRESH_LIST is raised to the form's own listeners.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Import
{
  public class ImportMonitorForm : AppFormBase
  {
    #region Private fields
    private System.ComponentModel.IContainer components = null;
    private Panel Panel1;
    private AppButton btnCancel;
    private ImportMonitor ImportMonitor1;
    #endregion

    #region Construction

    public ImportMonitorForm() : base()
    {

      //This call is required by the Windows Form Designer.
      InitializeComponent();

      //Add any initialization after the InitializeComponent() call
    }

    public ImportMonitorForm(ApplicationUserContext userContext, DOImportSpec importSpec) : base(userContext, importSpec)
    {
      //This call is required by the Windows Form Designer.
      InitializeComponent();

      this.InitializeComponentApp();
      //Add any initialization after the InitializeComponent() call
    }

    #endregion

    #region Persistence methods

    protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
    {
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Yes also comes back when no import is running, so an idle form closes normally; No sets
    /// e.Cancel and the import keeps running.
    /// </summary>
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      if (this.ImportMonitor1.CancelPerformExport() == DialogResult.Yes)
      {
        base.OnFormClosing(e);
      }
      else
      {
        e.Cancel = true;
      }
    }

    private void Actions_CommandInvoked(object sender, CommandEventArgs e)
    {
      this.WrapSyncActions(sender, e);
    }

    // Changes the cursor and wraps the sync call for errors
    private void WrapSyncActions(object sender, CommandEventArgs e)
    {
      try
      {
        // The wait cursor lasts only while SyncActions runs, and finally restores it even if that
        // call throws.
        Cursor.Current = Cursors.WaitCursor;
        this.SyncActions(sender, e);
      }
      finally
      {
        Cursor.Current = Cursors.Default;
      }
    }

    // Handle performing actions.
    private void SyncActions(object sender, CommandEventArgs e)
    {
      // The monitor raises BROWSE after the import returns normally; every other command, or any
      // other bound object, is ignored here.
      if (this.CurrentDataObject is DOImportSpec && e.Command == Command.BROWSE)
      {
        this.btnCancel.Caption = "Close";
        var eventArgs = new CommandEventArgs(Command.REFRESH_LIST);
        this.OnCommandInvoked(this, eventArgs);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }
    //Required by the Windows Form Designer
    //Do not modify the following code!!!
    //The following procedure is required by the Windows Form Designer. It 
    //can be modified using the Windows Form Designer.  Do not attempt to 
    //modify it using the code editor.
    private void InitializeComponent()
        {
            Panel1 = new Panel();
            btnCancel = new AppButton();
            ImportMonitor1 = new ImportMonitor();
            Panel1.SuspendLayout();
            SuspendLayout();
            // 
            // Panel1
            // 
            Panel1.Controls.Add(btnCancel);
            Panel1.Dock = DockStyle.Bottom;
            Panel1.Location = new Point(3, 332);
            Panel1.Name = "Panel1";
            Panel1.Size = new Size(378, 33);
            Panel1.TabIndex = 6;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.Caption = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(286, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(80, 26);
            btnCancel.TabIndex = 7;
            // 
            // ImportMonitor1
            // 
            ImportMonitor1.Dock = DockStyle.Fill;
            ImportMonitor1.Location = new Point(3, 3);
            ImportMonitor1.Name = "ImportMonitor1";
            ImportMonitor1.Size = new Size(378, 329);
            ImportMonitor1.TabIndex = 7;
            ImportMonitor1.CommandInvoked += new CommandInvokedEventHandler(Actions_CommandInvoked);
            // 
            // ImportMonitorForm
            // 
            AutoScaleDimensions = new SizeF(6f, 14f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(384, 368);
            Controls.Add(ImportMonitor1);
            Controls.Add(Panel1);
            MaximizeBox = false;
            MaximumSize = new Size(400, 406);
            MinimizeBox = false;
            MinimumSize = new Size(400, 406);
            Name = "ImportMonitorForm";
            Padding = new Padding(3);
            Text = "Import Monitor";
            Panel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    #endregion //Windows Form Designer generated code

  }
}
