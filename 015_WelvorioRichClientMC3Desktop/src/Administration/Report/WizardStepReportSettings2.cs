/*
 * Shows the second page of report settings, binding the context's CurrentEntity into the same
 * ReportSettings control type at index 1. Next fills the entity, saves it through BFEnvironment
 * and returns to the list; Back fills it and goes to the first settings step. The step is reached
 * only when HasReportSettings2 is true, which the context's property does not return for any spec.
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
  /// Summary description for WizardStepReportSettings2.
  /// </summary>
  public class WizardStepReportSettings2 : AppWizardStepBase<DOReportSpec>
  {
    private Welvorio.RichClient.MC3Controls.View.Administration.ReportSettings settings;
    private System.ComponentModel.IContainer components;

    #region Constructor Methods
    public WizardStepReportSettings2()
    {
      this.InitializeComponent();
    }

    public WizardStepReportSettings2(ApplicationUserContext userContext, WizardContextReport wizContextReport)
      : base(userContext, wizContextReport)
    {
      this.InitializeComponent();
      // Index 1 distinguishes this step from the first settings step, which uses 0.
      this.settings.CurrentStepIndex = 1;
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

    private void InitializeComponent()
    {
      this.settings = new Welvorio.RichClient.MC3Controls.View.Administration.ReportSettings();
      this.SuspendLayout();
      // 
      // settings
      // 
      this.settings.Dock = System.Windows.Forms.DockStyle.Fill;
      this.settings.Location = new System.Drawing.Point(0, 0);
      this.settings.Name = "settings";
      this.settings.Size = new System.Drawing.Size(560, 221);
      this.settings.TabIndex = 0;
      // 
      // WizardStepReportSettings2
      // 
      this.Controls.Add(this.settings);
      this.Name = "WizardStepReportSettings2";
      this.Size = new System.Drawing.Size(560, 221);
      this.ResumeLayout(false);
    }

    #region #Overridden Methods
    public override string StepTitle
    {
      get { return "Report Settings"; }
    }

    public override void WizardOpened(AppWizardButton vizWizardButton)
    {
      // This is the last page, so Next is always captioned Save.
      this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");
      this.settings.Initialize(this.CurrentUserContext);
      this.settings.Bind(this.WizContext.CurrentEntity);
    }

    public override int Next()
    {
      this.settings.Fill(this.WizContext.CurrentEntity);

      BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
      bfEnv.SaveReportSpec(null, this.WizContext.CurrentEntity);
      return (int)WizardContextReport.StepId.EntityList;
    }

    public override int Back()
    {
      // Filling before going back keeps this page's values in the entity when the first settings
      // step rebinds it.
      this.settings.Fill(this.WizContext.CurrentEntity);
      return (int)WizardContextReport.StepId.EntitySettings1;
    }

    public override int Close( System.ComponentModel.CancelEventArgs e )
    {
      return (int)WizardContextReport.StepId.EntityList;
    } 
    #endregion
  }
}
