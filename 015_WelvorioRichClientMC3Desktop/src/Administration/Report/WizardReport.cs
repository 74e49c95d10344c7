/*
 * Hosts the report wizard as a form. The full constructor builds a WizardContextReport from the
 * user context and vehicle class for the base wizard, while the parameterless constructor creates
 * no context. InitializeComponent only sets the caption and size.
 */
using System;
using System.Drawing;

using Welvorio.RichClient.MC3Controls.Wizard;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Desktop.Administration.Report
{
  /// <summary>
  /// Summary description for WizardReport.
  /// </summary>
  public class WizardReport : AppWizardBase<DOReportSpec>
  {
    private System.ComponentModel.IContainer components;

    public WizardReport()
    {
      this.InitializeComponent();
    }

    public WizardReport( ApplicationUserContext userContext, VehicleClass vehicleClass ) : base( userContext, new WizardContextReport( userContext, vehicleClass ) )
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

    private void InitializeComponent()
    {
      // 
      // WizardReport
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.Text = "Wizard Report";
      this.ClientSize = new System.Drawing.Size(592, 366);
      this.Name = "WizardReport";
    }
  }
}
