/*
 * Wizard window for maintaining countries. The full constructor builds a WizardContextCountry from
 * the user context and vehicle class and passes it to the base wizard; the steps read and write
 * that context during the session. The parameterless constructor only applies the form layout and
 * title.
 */
using System.ComponentModel;
using System.Drawing;

using Welvorio.Utilities.BusinessUtilities.Session;

using Welvorio.RichClient.MC3Controls.Wizard;

namespace Welvorio.RichClient.MC3Controls.Dialog.Country
{
  public class WizardCountry : AppWizardBase<Package.Core.DataObjects.DOCountry>
  {
    private IContainer components = null;

    public WizardCountry()
    {
      this.InitializeComponent();
    }

    public WizardCountry(ApplicationUserContext userContext, Package.Core.DataObjects.VehicleClass vehicleClass) : base(userContext, new WizardContextCountry(userContext, vehicleClass))
    {
      this.InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.AutoScaleBaseSize = new Size(5, 13);
      this.Text = "Countries";
      this.ClientSize = new Size(592, 366);
      this.Name = "WizardCountry";
    }
  }
}
