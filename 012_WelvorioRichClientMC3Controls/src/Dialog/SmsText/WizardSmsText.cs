/*
 * Wizard window for SMS texts. The full constructor builds a WizardContextSmsText from the user
 * context and vehicle class and hands it to the base wizard; that context supplies the list and
 * edit steps. The parameterless constructor only applies the form layout and title.
 */
#region Using Directives
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataObjects;

using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

using Welvorio.RichClient.MC3Controls.Wizard;
#endregion

namespace Welvorio.RichClient.MC3Controls.Dialog.SmsText
{
  public class WizardSmsText : AppWizardBase<Package.Core.DataObjects.DOLookupExternal>
  {
    private IContainer components = null;

    public WizardSmsText()
    {
      this.InitializeComponent();
    }

    public WizardSmsText(ApplicationUserContext userContext, Package.Core.DataObjects.VehicleClass vehicleClass) : base(userContext, new WizardContextSmsText(userContext, vehicleClass))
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
      this.Text = "Sms Texts";
      this.ClientSize = new Size(592, 366);
      this.Name = "WizardSmsText";
    }
  }
}
