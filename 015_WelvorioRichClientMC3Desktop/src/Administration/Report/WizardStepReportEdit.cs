/*
 * Edits a report specification's main details. On opening, it binds the context's CurrentEntity
 * into a ReportDetails control. Next fills the entity back from the control, then either saves it
 * and returns to the list, or, for specs with extra settings, moves to the first settings step
 * without saving. WizardContextReport.HasReportSettings1 makes both decisions, so the Next caption
 * and the path stay consistent.
 */
using System;
using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Report
{
  /// <summary>
  /// Summary description for WizardStepReportEdit.
  /// </summary>
  public class WizardStepReportEdit : AppWizardStepBase<DOReportSpec>
  {
    private ReportDetails reportDetails;
    private System.ComponentModel.IContainer components;

    #region Constructor Methods
    public WizardStepReportEdit()
    {
      this.InitializeComponent();
    }

    public WizardStepReportEdit( ApplicationUserContext userContext, WizardContextReport wizContextReport ) : base( userContext, wizContextReport )
    {
      this.InitializeComponent();
    }
    #endregion

    #region IDisposable implementation
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if (this.components != null) 
        {
          this.components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion

    #region InitializeComponent
    private void InitializeComponent()
    {
      this.reportDetails = new ReportDetails();
      this.SuspendLayout();
      // 
      // reportDetails
      // 
      this.reportDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.reportDetails.Location = new System.Drawing.Point(0, 0);
      this.reportDetails.Name = "reportDetails";
      this.reportDetails.Size = new System.Drawing.Size(560, 221);
      this.reportDetails.TabIndex = 0;
      // 
      // WizardStepReportEdit
      // 
      this.Controls.Add(this.reportDetails);
      this.Name = "WizardStepReportEdit";
      this.Size = new System.Drawing.Size(560, 221);
      this.ResumeLayout(false);
    }
    #endregion

    #region #Properties
    public override string StepTitle
    {
      get { return "Edit Report"; }
    }
    #endregion

    #region #Overridden Methods
    /// <summary>
    /// WizardOpened method initializes the screen to default status
    /// </summary>
    /// <param name="vizWizardButton">Current operating button</param>
    public override void WizardOpened(AppWizardButton vizWizardButton)
    {
      // Back stays disabled on this first editing page.
      this.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
      // Next is captioned Save only when Next will actually save; otherwise it keeps its default
      // caption because it leads to the settings step.
      if ((this.WizContext as WizardContextReport).HasReportSettings1 == false)
        this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");
      this.reportDetails.Initialize(this.CurrentUserContext);
      this.reportDetails.Bind(this.WizContext.CurrentEntity);
    }

    public override int Next()
    {
      // Filling first puts the values into the entity on both paths, because the settings step
      // works on the same instance and saves it later.
      this.reportDetails.Fill(this.WizContext.CurrentEntity);

      if ((this.WizContext as WizardContextReport).HasReportSettings1)
      {
        return (int)WizardContextReport.StepId.EntitySettings1;
      }
      else
      {
        BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
        bfEnv.SaveReportSpec(null, this.WizContext.CurrentEntity);
        return (int)WizardContextReport.StepId.EntityList;
      }
    }

    public override int Close( System.ComponentModel.CancelEventArgs e )
    {
      // Closing returns to the list without calling Fill or saving.
      return (int)WizardContextReport.StepId.EntityList;
    } 
    #endregion
  }
}
