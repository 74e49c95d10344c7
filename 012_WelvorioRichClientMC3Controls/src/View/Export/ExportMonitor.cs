/*
 * Shows the details of an export specification and runs the export on a background thread while
 * reporting its progress. Bind fills the labels and calls StartExport, which stops any export
 * still running, records the screen's SynchronizationContext and starts Thread_Proc with the
 * specification. The worker calls the business layer with a progress handler. ProgressChanged and
 * Thread_CommandInvoked move each callback onto the screen's thread before touching controls.
 * CancelPerformExport lets the host ask the user before abandoning a running export.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Events;

using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Export
{
  /// <summary>
  /// Specifies the Export Monitor.
  /// </summary>
  public class ExportMonitor : AppViewBase
  {
    private System.Windows.Forms.Panel updatePnlDetail;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblExportDt;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblExportName;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblFormatType;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblExportType;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblExp;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblFTy;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblEx;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblDFi;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblDatFil;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblPTyp;
    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox agbStatus;
    private Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox appGroupBox1;
    private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblProgress;
    private System.Windows.Forms.ProgressBar prgStatus;
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Specification that the next StartExport passes to the worker; set by Bind.
    /// </summary>
    private DOExportSpec _exportSpec;
    private Thread _exportThread;
    private SynchronizationContext _screenContext;

    public ExportMonitor()
    {
      InitializeComponent();
    }

    // Clean up any resources being used.
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.updatePnlDetail = new System.Windows.Forms.Panel();
      this.agbStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.prgStatus = new System.Windows.Forms.ProgressBar();
      this.lblProgress = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.appGroupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.lblFormatType = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblExp = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblExportName = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblEx = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblFTy = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblDFi = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblExportDt = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblExportType = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblDatFil = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.lblPTyp = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.updatePnlDetail.SuspendLayout();
      this.agbStatus.SuspendLayout();
      this.appGroupBox1.SuspendLayout();
      this.SuspendLayout();
      // 
      // updatePnlDetail
      // 
      this.updatePnlDetail.Controls.Add(this.agbStatus);
      this.updatePnlDetail.Controls.Add(this.appGroupBox1);
      this.updatePnlDetail.Dock = System.Windows.Forms.DockStyle.Left;
      this.updatePnlDetail.Location = new System.Drawing.Point(0, 0);
      this.updatePnlDetail.Name = "updatePnlDetail";
      this.updatePnlDetail.Size = new System.Drawing.Size(457, 450);
      this.updatePnlDetail.TabIndex = 0;
      // 
      // agbStatus
      // 
      this.agbStatus.Controls.Add(this.prgStatus);
      this.agbStatus.Controls.Add(this.lblProgress);
      this.agbStatus.Dock = System.Windows.Forms.DockStyle.Top;
      this.agbStatus.Location = new System.Drawing.Point(0, 180);
      this.agbStatus.Name = "agbStatus";
      this.agbStatus.Size = new System.Drawing.Size(457, 97);
      this.agbStatus.TabIndex = 32;
      this.agbStatus.TabStop = false;
      this.agbStatus.Text = "Status";
      // 
      // prgStatus
      // 
      this.prgStatus.Location = new System.Drawing.Point(20, 65);
      this.prgStatus.Name = "prgStatus";
      this.prgStatus.Size = new System.Drawing.Size(340, 25);
      this.prgStatus.TabIndex = 21;
      // 
      // lblProgress
      // 
      this.lblProgress.HelpTopic = null;
      this.lblProgress.Location = new System.Drawing.Point(20, 32);
      this.lblProgress.Name = "lblProgress";
      this.lblProgress.Size = new System.Drawing.Size(340, 26);
      this.lblProgress.TabIndex = 20;
      this.lblProgress.TabStop = false;
      // 
      // appGroupBox1
      // 
      this.appGroupBox1.Controls.Add(this.lblFormatType);
      this.appGroupBox1.Controls.Add(this.lblExp);
      this.appGroupBox1.Controls.Add(this.lblExportName);
      this.appGroupBox1.Controls.Add(this.lblEx);
      this.appGroupBox1.Controls.Add(this.lblFTy);
      this.appGroupBox1.Controls.Add(this.lblDFi);
      this.appGroupBox1.Controls.Add(this.lblExportDt);
      this.appGroupBox1.Controls.Add(this.lblExportType);
      this.appGroupBox1.Controls.Add(this.lblDatFil);
      this.appGroupBox1.Controls.Add(this.lblPTyp);
      this.appGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
      this.appGroupBox1.Location = new System.Drawing.Point(0, 0);
      this.appGroupBox1.Name = "appGroupBox1";
      this.appGroupBox1.Size = new System.Drawing.Size(457, 180);
      this.appGroupBox1.TabIndex = 31;
      this.appGroupBox1.TabStop = false;
      this.appGroupBox1.Text = "Export";
      // 
      // lblFormatType
      // 
      this.lblFormatType.Caption = "Format Type";
      this.lblFormatType.HelpTopic = null;
      this.lblFormatType.Location = new System.Drawing.Point(20, 90);
      this.lblFormatType.Name = "lblFormatType";
      this.lblFormatType.Size = new System.Drawing.Size(105, 24);
      this.lblFormatType.TabIndex = 19;
      this.lblFormatType.TabStop = false;
      // 
      // lblExp
      // 
      this.lblExp.HelpTopic = null;
      this.lblExp.Location = new System.Drawing.Point(160, 150);
      this.lblExp.Name = "lblExp";
      this.lblExp.Size = new System.Drawing.Size(200, 24);
      this.lblExp.TabIndex = 30;
      this.lblExp.TabStop = false;
      // 
      // lblExportName
      // 
      this.lblExportName.HelpTopic = null;
      this.lblExportName.Location = new System.Drawing.Point(160, 30);
      this.lblExportName.Name = "lblExportName";
      this.lblExportName.Size = new System.Drawing.Size(200, 24);
      this.lblExportName.TabIndex = 20;
      this.lblExportName.TabStop = false;
      // 
      // lblEx
      // 
      this.lblEx.Caption = "Persist Type";
      this.lblEx.HelpTopic = null;
      this.lblEx.Location = new System.Drawing.Point(20, 150);
      this.lblEx.Name = "lblEx";
      this.lblEx.Size = new System.Drawing.Size(105, 24);
      this.lblEx.TabIndex = 29;
      this.lblEx.TabStop = false;
      // 
      // lblFTy
      // 
      this.lblFTy.Caption = "Export Date";
      this.lblFTy.HelpTopic = null;
      this.lblFTy.Location = new System.Drawing.Point(20, 60);
      this.lblFTy.Name = "lblFTy";
      this.lblFTy.Size = new System.Drawing.Size(105, 24);
      this.lblFTy.TabIndex = 23;
      this.lblFTy.TabStop = false;
      // 
      // lblDFi
      // 
      this.lblDFi.HelpTopic = null;
      this.lblDFi.Location = new System.Drawing.Point(160, 120);
      this.lblDFi.Name = "lblDFi";
      this.lblDFi.Size = new System.Drawing.Size(200, 24);
      this.lblDFi.TabIndex = 27;
      this.lblDFi.TabStop = false;
      // 
      // lblExportDt
      // 
      this.lblExportDt.HelpTopic = null;
      this.lblExportDt.Location = new System.Drawing.Point(160, 60);
      this.lblExportDt.Name = "lblExportDt";
      this.lblExportDt.Size = new System.Drawing.Size(200, 24);
      this.lblExportDt.TabIndex = 24;
      this.lblExportDt.TabStop = false;
      // 
      // lblExportType
      // 
      this.lblExportType.Caption = "Data Filter";
      this.lblExportType.HelpTopic = null;
      this.lblExportType.Location = new System.Drawing.Point(20, 120);
      this.lblExportType.Name = "lblExportType";
      this.lblExportType.Size = new System.Drawing.Size(105, 24);
      this.lblExportType.TabIndex = 26;
      this.lblExportType.TabStop = false;
      // 
      // lblDatFil
      // 
      this.lblDatFil.Caption = "Name";
      this.lblDatFil.HelpTopic = null;
      this.lblDatFil.Location = new System.Drawing.Point(20, 30);
      this.lblDatFil.Name = "lblDatFil";
      this.lblDatFil.Size = new System.Drawing.Size(105, 24);
      this.lblDatFil.TabIndex = 21;
      this.lblDatFil.TabStop = false;
      // 
      // lblPTyp
      // 
      this.lblPTyp.HelpTopic = null;
      this.lblPTyp.Location = new System.Drawing.Point(160, 90);
      this.lblPTyp.Name = "lblPTyp";
      this.lblPTyp.Size = new System.Drawing.Size(200, 24);
      this.lblPTyp.TabIndex = 22;
      this.lblPTyp.TabStop = false;
      // 
      // ExportMonitor
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.Controls.Add(this.updatePnlDetail);
      this.Name = "ExportMonitor";
      this.Size = new System.Drawing.Size(850, 450);
      this.Controls.SetChildIndex(this.updatePnlDetail, 0);
      this.updatePnlDetail.ResumeLayout(false);
      this.agbStatus.ResumeLayout(false);
      this.appGroupBox1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

    private DOExportSpec ExportSpec
    {
      get { return _exportSpec; }
      set { _exportSpec = value; }
    }

    /// <summary>
    /// Only DOExportSpec objects are handled; anything else is ignored and no export starts. Each
    /// lookup label shows the Caption of the entry matching the spec's id in the named internal
    /// lookup collection. Binding starts the export at once, so binding a second spec aborts a run
    /// still in progress.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
      DOExportSpec exportSpec = doBase as DOExportSpec;

      if (exportSpec != null)
      {
        ExportSpec = exportSpec;
        BFEnvironment environmentBFLayer = GetBFEnvironment(CurrentUserContext);

        lblExportName.Caption = exportSpec.Name;
        lblExportDt.Caption = exportSpec.LastExportDateCaption;
        lblPTyp.Caption = environmentBFLayer.SelectLookupInternalCollectionAdmin(LookupInternalCollection.ExportFormatType).Get(exportSpec.FormatTypeId).Caption;
        lblDFi.Caption = environmentBFLayer.SelectLookupInternalCollectionAdmin(LookupInternalCollection.ExportDataFilter).Get(exportSpec.DataFilterId).Caption;
        lblExp.Caption = environmentBFLayer.SelectLookupInternalCollectionAdmin(LookupInternalCollection.ExportPersistType).Get(exportSpec.PersistTypeId).Caption;
       
        lblProgress.Caption = "Ready to Export new file";
        prgStatus.Value = 0;
        StartExport();
      }
    }

    public override void Fill(DOBase doBase)
    {
    }

    public Thread ExportThread
    {
      get { return _exportThread; }
      set { _exportThread = value; }
    }

    /// <summary>
    /// Must be called on the screen's thread, because the context captured here is where the worker
    /// later shows failures. The apartment state is set before Start, as SetApartmentState
    /// requires.
    /// </summary>
    private void StartExport()
    {
      if (ExportThread != null)
      {
        if (ExportThread.IsAlive)
        {
          try
          {
            ExportThread.Abort();
          } 
          catch (ThreadAbortException)
          {
            // Thread must be aborted by design.
          }
        }
      }

      // The screen's thread, on which the worker shows a failure.
      _screenContext = SynchronizationContext.Current;
      ExportThread = new Thread(new ParameterizedThreadStart(Thread_Proc));
      ExportThread.SetApartmentState(ApartmentState.STA);
      ExportThread.Start(ExportSpec);
    }

    /// <summary>
    /// Returns Yes when no export is running, so the caller may go on; otherwise it returns the
    /// user's answer. On No the worker keeps running.
    /// </summary>
    public DialogResult CancelPerformExport()
    {
      DialogResult dialogResult = DialogResult.Yes;
      
      if (ExportThread != null)
      {
        if (ExportThread.IsAlive)
        {
          dialogResult = ShowMessage(StringTable.UserInterfaceQuestionExitWhileExporting, StringTable.Application, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

          if (dialogResult == DialogResult.Yes)
          {
            try
            {
              ExportThread.Abort();
            }
            catch (ThreadAbortException)
            {
              // Thread must be aborted by design.
            }
          }
        }
      }

      return dialogResult;
    }
    
    private void ProgressChanged(object sender, ProgressEventArgs progress)
    {
      // The worker calls this from its own thread. BeginInvoke queues the call on the bar's thread
      // and returns at once, so the export does not wait for the screen to update.
      if (prgStatus.InvokeRequired)
      {
        ProgressEventHandler handler = new ProgressEventHandler(ProgressChanged);
        prgStatus.BeginInvoke(handler, new object[] { sender, progress });
      }
      else
      {
        lblProgress.Caption = progress.Message;

        // Positions below the bar's minimum update only the message and leave the bar where it is,
        // since ProgressBar.Value rejects values outside its range.
        if (progress.Position >= prgStatus.Minimum)
        {
          prgStatus.Value = progress.Position;
        }
      }
    }
    
    private void Thread_CommandInvoked(object sender, CommandEventArgs e)
    {
      // Raises the event on the screen's thread so handlers can touch controls; the worker uses
      // this to ask for the Close command after a successful export.
      if (InvokeRequired)
      {
        CommandInvokedEventHandler handler = new CommandInvokedEventHandler(Thread_CommandInvoked);
        BeginInvoke(handler, new object[] { sender, e });
      }
      else
      {
        OnCommandInvoked(this, e);
      }
    }

    /// <summary>
    /// Runs on the worker thread. An abort from StartExport or CancelPerformExport lands in the
    /// ThreadAbortException handler, and the runtime rethrows it at the end of that handler, so the
    /// thread still ends. Any other failure is shown through Send, which blocks the worker until
    /// the screen's thread has displayed the message.
    /// </summary>
    private void Thread_Proc(object argument)
    {
      try
      {
        BFInterface businessFacadeInterface = GetBFInterface(CurrentUserContext);
        DOExportSpec exportSpec = (DOExportSpec)argument;

        ProgressEventHandler progressHandler = new ProgressEventHandler(ProgressChanged);
        
        // Five kinds of spec go through the extension service, three of them only when the
        // provider is ReportTire; every other spec uses the standard RunExport. Both paths receive
        // the same progress handler.
        bool isBimPipelineProspectingReport = exportSpec.ExtenKey == ExtenSpecKey.BimViewPersistentStock;
        bool isBimCompliance = exportSpec.ExtenKey == ExtenSpecKey.BimViewPersistentCompliance;
        bool isStockDetail = exportSpec.ExtenKey == ExtenSpecKey.CommViewPersistentDetail
                             && (ExportSpecProvider)exportSpec.SpecProvider.Member == ExportSpecProvider.ReportTire;
        bool isKpi = exportSpec.ExtenKey == ExtenSpecKey.CommViewPersistentKpi
                     && (ExportSpecProvider)exportSpec.SpecProvider.Member == ExportSpecProvider.ReportTire;
        bool isAgedTiresReport = exportSpec.ExtenKey == ExtenSpecKey.TireCommViewPersistentAgedTires
                                 && (ExportSpecProvider)exportSpec.SpecProvider.Member == ExportSpecProvider.ReportTire;

        if (isBimPipelineProspectingReport
          || isBimCompliance
          || isStockDetail
          || isKpi
          || isAgedTiresReport)
        {
          businessFacadeInterface.RunExtensionSpec(exportSpec.ExtenKey, ExtenServiceType.ViewExport, new object[] { exportSpec, progressHandler });
        }
        else
        {
          businessFacadeInterface.RunExport(exportSpec, progressHandler);
        }

        // Reached only if the export returned without throwing: the bar is set to 100 and the
        // screen is asked to close.
        progressHandler(this, new ProgressEventArgs(100, StringTable.MessageReadyToExecute));
        Thread_CommandInvoked(this, new CommandEventArgs(CommandBar.Close));
      }
      catch (ThreadAbortException)
      {
        // Graceful exit; thread intended to be aborted.
      }
      catch (Exception exc)
      {
        // Shown from this thread, a failure raised before the monitor had its window made that
        // window here (Mono): the monitor stayed blank and its box took no click.
        _screenContext.Send(state => ShowMessage(exc), null);
      }
    }
  }
}
