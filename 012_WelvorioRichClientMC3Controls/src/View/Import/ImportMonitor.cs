/*
 * Shows the live progress of one import and runs that import on a background thread. Bind takes a
 * DOImportSpec, resets the display and calls RunImport, which starts a worker at ThreadStart with
 * the spec as its argument. The worker passes two ProgressEventHandler callbacks to
 * BFInterface.RunImport: ProgressChanged drives the status caption and progress bar, and
 * MessageReported appends to the log box. Each callback, and the closing BROWSE command sent
 * through CommandOccured, posts itself to the UI thread before touching controls. The Thread
 * property is how RunImport and CancelPerformExport find a running import and abort it.
 */
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using System.ComponentModel;
using System.Windows.Forms;
using Welvorio.Package.Core.BusinessFacade;
using System;
using System.Threading;
using Welvorio.Utilities.Common.Events;
using System.Drawing;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Import
{
  public class ImportMonitor : AppViewBase
  {
    #region Private fields
    /// <summary>
    /// The designer stacks three top-docked group boxes in a left-docked panel: the header with the
    /// import name (y 0 to 60), the progress caption and bar (60 to 157) and the message log (157
    /// to 356).
    /// </summary>
    private Panel Panel1;
    private AppLabel lblImportNameCaption;
    private AppLabel lblImportNameText;
    private AppGroupBox AppGroupBox1;
    private AppGroupBox AppGroupBox2;
    private AppLabel lblCurrentActionText;
    private ProgressBar progImportProgress;
    private AppGroupBox AppGroupBox3;
    private TextBox txtLog;
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Constructor

    public ImportMonitor() : base()
    {

      //This call is required by the Windows Form Designer.
      InitializeComponent();


      //Add any initialization after the InitializeComponent() call

    }

    #endregion

    #region Windows Form Designer generated code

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
    void InitializeComponent()
    {
      this.Panel1 = new System.Windows.Forms.Panel();
      this.AppGroupBox2 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.progImportProgress = new System.Windows.Forms.ProgressBar();
      this.lblCurrentActionText = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.AppGroupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.lblImportNameCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblImportNameText = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.AppGroupBox3 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.txtLog = new System.Windows.Forms.TextBox();
      this.Panel1.SuspendLayout();
      this.AppGroupBox2.SuspendLayout();
      this.AppGroupBox1.SuspendLayout();
      this.AppGroupBox3.SuspendLayout();
      this.SuspendLayout();
      // 
      // Panel1
      // 
      this.Panel1.Controls.Add(this.AppGroupBox3);
      this.Panel1.Controls.Add(this.AppGroupBox2);
      this.Panel1.Controls.Add(this.AppGroupBox1);
      this.Panel1.Dock = System.Windows.Forms.DockStyle.Left;
      this.Panel1.Location = new System.Drawing.Point(0, 0);
      this.Panel1.Name = "Panel1";
      this.Panel1.Size = new System.Drawing.Size(457, 450);
      this.Panel1.TabIndex = 0;
      // 
      // AppGroupBox2
      // 
      this.AppGroupBox2.Controls.Add(this.progImportProgress);
      this.AppGroupBox2.Controls.Add(this.lblCurrentActionText);
      this.AppGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
      this.AppGroupBox2.Location = new System.Drawing.Point(0, 60);
      this.AppGroupBox2.Name = "AppGroupBox2";
      this.AppGroupBox2.Size = new System.Drawing.Size(457, 97);
      this.AppGroupBox2.TabIndex = 32;
      this.AppGroupBox2.TabStop = false;
      this.AppGroupBox2.Text = "Progress";
      // 
      // progImportProgress
      // 
      this.progImportProgress.Location = new System.Drawing.Point(20, 60);
      this.progImportProgress.Name = "progImportProgress";
      this.progImportProgress.Size = new System.Drawing.Size(340, 25);
      this.progImportProgress.TabIndex = 21;
      // 
      // lblCurrentActionText
      // 
      this.lblCurrentActionText.Location = new System.Drawing.Point(20, 30);
      this.lblCurrentActionText.Name = "lblCurrentActionText";
      this.lblCurrentActionText.Size = new System.Drawing.Size(340, 26);
      this.lblCurrentActionText.TabIndex = 20;
      this.lblCurrentActionText.TabStop = false;
      // 
      // AppGroupBox1
      // 
      this.AppGroupBox1.Controls.Add(this.lblImportNameCaption);
      this.AppGroupBox1.Controls.Add(this.lblImportNameText);
      this.AppGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.AppGroupBox1.Location = new System.Drawing.Point(0, 0);
      this.AppGroupBox1.Name = "AppGroupBox1";
      this.AppGroupBox1.Size = new System.Drawing.Size(457, 60);
      this.AppGroupBox1.TabIndex = 31;
      this.AppGroupBox1.TabStop = false;
      this.AppGroupBox1.Text = "Header";
      // 
      // lblImportNameCaption
      // 
      this.lblImportNameCaption.Caption = "Name:";
      this.lblImportNameCaption.Location = new System.Drawing.Point(20, 30);
      this.lblImportNameCaption.Name = "lblImportNameCaption";
      this.lblImportNameCaption.Size = new System.Drawing.Size(105, 26);
      this.lblImportNameCaption.TabIndex = 19;
      this.lblImportNameCaption.TabStop = false;
      // 
      // lblImportNameText
      // 
      this.lblImportNameText.Location = new System.Drawing.Point(160, 30);
      this.lblImportNameText.Name = "lblImportNameText";
      this.lblImportNameText.Size = new System.Drawing.Size(200, 26);
      this.lblImportNameText.TabIndex = 20;
      this.lblImportNameText.TabStop = false;
      // 
      // AppGroupBox3
      // 
      this.AppGroupBox3.Controls.Add(this.txtLog);
      this.AppGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
      this.AppGroupBox3.Location = new System.Drawing.Point(0, 157);
      this.AppGroupBox3.Name = "AppGroupBox3";
      this.AppGroupBox3.Size = new System.Drawing.Size(457, 199);
      this.AppGroupBox3.TabIndex = 33;
      this.AppGroupBox3.TabStop = false;
      this.AppGroupBox3.Text = "Messages";
      // 
      // txtLog
      // 
      this.txtLog.Location = new System.Drawing.Point(20, 30);
      this.txtLog.Multiline = true;
      this.txtLog.Name = "txtLog";
      this.txtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.txtLog.Size = new System.Drawing.Size(340, 120);
      this.txtLog.TabIndex = 20;

      // ImportMonitor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6, 14);
      
      //Controls
      this.Controls.Add(this.Panel1);
      this.Name = "ImportMonitor";
      this.Size = new System.Drawing.Size(850, 450);
      this.Controls.SetChildIndex(this.Panel1, 0);
      this.Panel1.ResumeLayout(false);
      this.AppGroupBox2.ResumeLayout(false);
      this.AppGroupBox1.ResumeLayout(false);
      this.AppGroupBox3.ResumeLayout(false);
      this.AppGroupBox3.PerformLayout();
      this.ResumeLayout(false);
    }
    #endregion //Windows Form Designer generated code

    #region Properties

    /// <summary>
    /// Gets or sets the import spec.
    /// </summary>
    /// <value>The import spec.</value>
    private DOImportSpec ImportSpec { get; set; }

    /// <summary>
    /// Gets or sets the thread.
    /// </summary>
    /// <value>The thread.</value>
    private Thread Thread { get; set; }

    #endregion

    #region Protected methods

    /// <summary>
    /// Only a DOImportSpec is accepted; any other object, or null, leaves the view and any running
    /// worker untouched. Binding starts the import at once, so binding again while one runs aborts
    /// it and starts over.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
      DOImportSpec importSpec = doBase as DOImportSpec;
      if (importSpec != null)
      {
        this.ImportSpec = importSpec;
        BFEnvironment businessFacadeSecurity = this.GetBFEnvironment(CurrentUserContext);

        this.lblImportNameText.Caption = importSpec.Name;
        this.lblCurrentActionText.Caption = "Waiting...";
        this.progImportProgress.Value = 0;
        this.RunImport();
      }
    }

    public override void Fill(DOBase doBase)
    {
    }

    #endregion

    #region Run methods

    /// <summary>
    /// A live worker is aborted first, and the Thread property is then replaced, so later alive
    /// checks see only the newest run. SetApartmentState comes before Start because the apartment
    /// cannot be changed once the thread has started.
    /// </summary>
    private void RunImport()
    {
      if (this.Thread != null && this.Thread.IsAlive)
      {
        try
        {
          this.Thread.Abort();
        }
        catch (ThreadAbortException)
        {
        } // do nothing - it is the desired result  
      }

      this.Thread = new Thread(new System.Threading.ParameterizedThreadStart(this.ThreadStart));
      this.Thread.SetApartmentState(System.Threading.ApartmentState.STA);
      this.Thread.Start(this.ImportSpec);
    }

    /// <summary>
    /// Returns Yes without a prompt when no worker is alive, so a caller may close at once. While
    /// an import runs, Yes aborts the worker and No is returned unchanged so the caller can keep it
    /// running.
    /// </summary>
    public System.Windows.Forms.DialogResult CancelPerformExport()
    {
      System.Windows.Forms.DialogResult result = System.Windows.Forms.DialogResult.Yes;

      if (this.Thread != null && this.Thread.IsAlive)
      {
        result = this.ShowMessage("Import in Progress", "Are you sure you want to cancel the import?  Progress thusfar will not be undone, this action can not be undone.", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (result == DialogResult.Yes)
        {
          try
          {
            this.Thread.Abort();
          }
          catch (ThreadAbortException)
          {
          } // do nothing - it is the desired result    
        }
      }
      return result;
    }

    #endregion

    #region Read & Write methods

    /// <summary>
    /// Off the UI thread it re-queues itself with BeginInvoke and returns without waiting, so the
    /// import goes on. Positions below Minimum are skipped; no range is set, so the bar keeps 0 to
    /// 100: Position 40 fills 40 percent and -1 leaves the bar as it was.
    /// </summary>
    private void ProgressChanged(object sender, ProgressEventArgs e)
    {
      // This code is required because this is running in a thread
      // You cannot update the UI in a different thread than the one that created it.
      if (this.progImportProgress.InvokeRequired)
      {
        ProgressEventHandler objEvent = new ProgressEventHandler(this.ProgressChanged);
        this.progImportProgress.BeginInvoke(objEvent, new object[] { sender, e });
      }
      else
      {
        this.lblCurrentActionText.Caption = e.Message;
        if (e.Position >= this.progImportProgress.Minimum)
        {
          this.progImportProgress.Value = e.Position;
        }
      }
    }

    private void MessageReported(object sender, ProgressEventArgs e)
    {
      // This code is required because this is running in a thread
      // You cannot update the UI in a different thread than the one that created it.
      if (this.progImportProgress.InvokeRequired)
      {
        ProgressEventHandler objEvent = new ProgressEventHandler(this.MessageReported); //delegate 
        this.progImportProgress.BeginInvoke(objEvent, new object[] { sender, e });//execute the event in the thread you created it in
      }
      else
      {
        // Each message becomes one log line, and moving the caret to the end then scrolling keeps
        // the newest line in view.
        this.txtLog.Text += e.Message + Environment.NewLine;
        this.txtLog.SelectionStart = this.txtLog.Text.Length;
        this.txtLog.ScrollToCaret();
      }
    }

    /// <summary>
    /// CommandInvoked is always raised on the UI thread, where the hosting form handles it.
    /// </summary>
    private void CommandOccured(object sender, CommandEventArgs e)
    {
      // This code is required because this is running in a thread
      // You cannot update the UI in a different thread than the one that created it.
      if (this.InvokeRequired)
      {
        Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler objEvent = new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.CommandOccured);
        this.BeginInvoke(objEvent, new object[] { sender, e });
      }
      else
      {
        OnCommandInvoked(this, e);
      }
    }

    /// <summary>
    /// rData is the spec passed to Thread.Start. BROWSE is raised only after BFInterface.RunImport
    /// returns normally, so an aborted or failed run never signals completion; other exceptions go
    /// to ShowMessage instead.
    /// </summary>
    private void ThreadStart(object rData)
    {

      try
      {
        BFInterface objInterface = this.GetBFInterface(CurrentUserContext);

        var importSpec = (DOImportSpec)rData;

        ProgressEventHandler objProgressEvent = new ProgressEventHandler(this.ProgressChanged);
        ProgressEventHandler objMessageEvent = new ProgressEventHandler(this.MessageReported);

        objInterface.RunImport(importSpec, objProgressEvent, objMessageEvent);

        CommandEventArgs objeventArgs = new CommandEventArgs(Command.BROWSE);
        this.CommandOccured(this, objeventArgs);
      }
      catch (ThreadAbortException)
      {
        // Do Nothing - we know why it happened!
      }
      catch (Exception ex)
      {
        this.ShowMessage(ex);
      }
    }
    #endregion
  }
}
