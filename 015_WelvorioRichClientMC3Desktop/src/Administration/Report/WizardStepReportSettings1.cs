/*
 * Shows the first page of report settings for specs that need them. It binds the context's
 * CurrentEntity into a ReportSettings control set to index 0. On Next it fills the entity, then
 * either saves it and returns to the list or passes on to the second settings step. Back also
 * fills the entity, so values entered here survive the return to the edit step, which rebinds from
 * CurrentEntity.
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
  /// Summary description for WizardStepReportSettings1.
  /// </summary>
  public class WizardStepReportSettings1 : AppWizardStepBase<DOReportSpec>
  {
    private Welvorio.RichClient.MC3Controls.View.Administration.ReportSettings settings;
    private System.ComponentModel.IContainer components;

    #region Constructor Methods
    public WizardStepReportSettings1()
    {
      this.InitializeComponent();
    }

    public WizardStepReportSettings1(ApplicationUserContext userContext, WizardContextReport wizContextReport)
      : base(userContext, wizContextReport)
    {
      this.InitializeComponent();
      // The two settings steps use the same ReportSettings control type and differ by this index:
      // 0 here and 1 in the second step.
      this.settings.CurrentStepIndex = 0;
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
      // WizardStepReportSettings1
      // 
      this.Controls.Add(this.settings);
      this.Name = "WizardStepReportSettings1";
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
      // HasReportSettings2 is false for every spec, so Next is always captioned Save here.
      if ((this.WizContext as WizardContextReport).HasReportSettings2 == false)
        this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");
      this.settings.Initialize(this.CurrentUserContext);
      this.settings.Bind(this.WizContext.CurrentEntity);
    }

    public override int Next()
    {
      this.settings.Fill(this.WizContext.CurrentEntity);

      if ((this.WizContext as WizardContextReport).HasReportSettings2)
      {
        return (int)WizardContextReport.StepId.EntitySettings2;
      }
      else
      {
        BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
        // The save includes the edits from both the edit step and this page, because both filled
        // the same entity.
        bfEnv.SaveReportSpec(null, this.WizContext.CurrentEntity);
        return (int)WizardContextReport.StepId.EntityList;
      }
    }

    public override int Back()
    {
      this.settings.Fill(this.WizContext.CurrentEntity);
      return (int)WizardContextReport.StepId.EntityEdit;
    }

    public override int Close( System.ComponentModel.CancelEventArgs e )
    {
      return (int)WizardContextReport.StepId.EntityList;
    } 
    #endregion
  }
}
