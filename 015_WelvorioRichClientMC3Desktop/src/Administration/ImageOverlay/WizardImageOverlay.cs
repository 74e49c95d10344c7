/*
 * Hosts the image overlay wizard as a form. The full constructor creates a WizardImageOverlay
 * context from the user context and vehicle class and hands it to the base wizard, which runs the
 * steps that this context creates. InitializeComponent only sets the caption and size.
 */
using System;
using System.Drawing;

using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.ImageOverlay
{
  /// <summary>
  /// Summary description for WizardImageOverlay.
  /// </summary>
  public class WizardImageOverlay : AppWizardBase<DOLookupExtImage>
  {
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Builds the form layout without creating any wizard context.
    /// </summary>
    public WizardImageOverlay()
    {
      this.InitializeComponent();
    }

    public WizardImageOverlay( ApplicationUserContext userContext, VehicleClass vehicleClass ) : base( userContext, new WizardContextImageOverlay( userContext, vehicleClass ) )
    {
      this.InitializeComponent();
    }

    #region IDisposable implementation
    protected override void Dispose( bool disposing )
    {
      // The container is released only on an explicit dispose, and only if it exists.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }
    #endregion

    #region InitializeComponent
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      // 
      // WizardImageOverlay
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.Text = "Image Overlay Wizard";
      this.ClientSize = new System.Drawing.Size(592, 366);
      this.Name = "WizardImageOverlay";
    }
    #endregion
  }
}
