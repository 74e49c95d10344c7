/*
 * Edits one image overlay inside the wizard. On opening, it binds the context's CurrentEntity into
 * an ImageOverlayDetails control. Next copies the control's values back into that entity, saves it
 * through BFEnvironment and returns to the list step. The same step serves both adding and
 * editing, because the list step puts either a new or an existing entity into the context before
 * it navigates here.
 */
using System;

using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.RichClient.MC3Controls.View.Administration;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.ImageOverlay
{
  /// <summary>
  /// Summary description for WizardStepImageOverlayEdit.
  /// </summary>
  public class WizardStepImageOverlayEdit : AppWizardStepBase<DOLookupExtImage>
  {
    private ImageOverlayDetails imageOverlayDetails;
    private System.ComponentModel.IContainer components;

    #region Constructor Methods
    public WizardStepImageOverlayEdit()
    {
      this.InitializeComponent();
    }

    public WizardStepImageOverlayEdit( ApplicationUserContext userContext, WizardContextImageOverlay wizContextImageOverlay ) : base( userContext, wizContextImageOverlay )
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

    private void InitializeComponent()
    {
      this.imageOverlayDetails = new ImageOverlayDetails();
      this.SuspendLayout();
      // 
      // imageOverlayDetails
      // 
      this.imageOverlayDetails.Dock = System.Windows.Forms.DockStyle.Fill;
      this.imageOverlayDetails.Location = new System.Drawing.Point(0, 0);
      this.imageOverlayDetails.Name = "imageOverlayDetails";
      this.imageOverlayDetails.Size = new System.Drawing.Size(560, 221);
      this.imageOverlayDetails.TabIndex = 0;
      // 
      // WizardStepImageOverlayEdit
      // 
      this.Controls.Add(this.imageOverlayDetails);
      this.Name = "WizardStepImageOverlayEdit";
      this.Size = new System.Drawing.Size(560, 221);
      this.ResumeLayout(false);
    }

    #region #Overridden Methods
    public override string StepTitle
    {
      get { return "Edit Image Overlay"; }
    }

    public override void WizardOpened( AppWizardButton vizWizardButton )
    {
      // Back is disabled and Next is relabelled Save, because Next persists the entity rather than
      // moving on to another page.
      this.WizContext.OnWizardButtonSetEnabled(AppWizardButton.Back, false);
      this.WizContext.OnWizardButtonSetCaption(AppWizardButton.Next, "Save");
      this.imageOverlayDetails.Initialize(this.CurrentUserContext);
      this.imageOverlayDetails.Bind(this.WizContext.CurrentEntity);
    }

    public override int Next()
    {
      BFEnvironment bfEnv = this.GetBFEnvironment(this.CurrentUserContext);
      
      // Fill must run before the save; without it the entity would be stored without the user's
      // edits.
      this.imageOverlayDetails.Fill(this.WizContext.CurrentEntity);
      bfEnv.SaveLookupExtImage(null, this.WizContext.CurrentEntity);
      return (int)WizardContextImageOverlay.StepId.EntityList;
    }

    public override int Close( System.ComponentModel.CancelEventArgs e )
    {
      // Closing returns to the list without calling Fill or saving, so values still in the control
      // are not written to the entity.
      return (int)WizardContextImageOverlay.StepId.EntityList;
    } 
    #endregion
  }
}
