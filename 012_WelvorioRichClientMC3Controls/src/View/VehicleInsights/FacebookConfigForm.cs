/*
 * Shows a FacebookConfig control above a docked OK button, and checks the Facebook advert settings
 * of a DOVehicleAdvertContainer when the user confirms. On an OK close the current data object is
 * filled from the controls, and then Persist validates it. When publishing is required, the
 * monthly budget must reach its minimum and the cost per click must be above zero. A failed check
 * resets DialogResult to None and rethrows the exception. The previous cursor is restored whether
 * or not a check fails.
 */
namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
  using System.ComponentModel;
  using System.Windows.Forms;
  using Welvorio.RichClient.MC3Controls.View.Base;
  using Welvorio.Package.Core.DataObjects;
  using Welvorio.Utilities.BusinessUtilities.Session;
  using GarveRo.Core.DataObjects;
  using GarveRo.Core.Common.Exceptions;

  /// <summary />
  public class FacebookConfigForm : AppFormBase
  {
    /// <summary />
    private System.ComponentModel.IContainer components;
    private Panel panel1;
    private FacebookConfig FBconfig;
    private AppButton appButton1;
    private Panel panel2;

    /// <summary />
    public FacebookConfigForm()
    {
      InitializeComponent();
    }

    /// <summary />
    public FacebookConfigForm(ApplicationUserContext userContext, DOVehicleAdvertContainer contactExtDealership) : base(userContext, contactExtDealership)
    {
      InitializeComponent();
      InitializeComponentApp();
    }

    protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
    {
      var contactExtDealershipOriginal = (DOVehicleAdvertContainer)OriginalDataObject;
      var contactExtDealershipCurrent = (DOVehicleAdvertContainer)CurrentDataObject;

      // Saved so the finally block can put back whichever cursor was showing, even after a
      // validation exception.
      var oldCursor = Cursor.Current;

      try
      {
        Cursor.Current = Cursors.WaitCursor;

        var VehicleAdvertFacebook = contactExtDealershipCurrent.VehicleAdvertFacebook;

        // When there is no Facebook part, or publishing is not required, nothing is checked and
        // the method only switches the cursor.
        if (VehicleAdvertFacebook != null && VehicleAdvertFacebook.IsPublishingRequired)
        {
          // The formatted message includes the minimum. For example, with MinimumMonthlyBudget
          // 100, a MonthlyBudget of 99 throws and 100 passes.
          if (VehicleAdvertFacebook.MonthlyBudget < VehicleAdvertFacebook.MinimumMonthlyBudget)
          {
            throw new ValidationException(string.Format(Resources.FacebookMinimumMonthlyBudgetValidationMessage, VehicleAdvertFacebook.MinimumMonthlyBudget));
          }

          // A zero amount fails here as well as a negative one.
          if (VehicleAdvertFacebook.CostPerClickAmount <= 0)
          {
            throw new ValidationException(Resources.FacebookCostPerClickRequiredMessage);
          }
        }
      }
      catch
      {
        // Clears the OK result before rethrowing, so the form no longer reports the failed
        // confirmation as OK.
        this.DialogResult = DialogResult.None;
        throw;
      }
      finally
      {
        Cursor.Current = oldCursor;
      }
    }

    /// <summary />
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
      // A close with OK first fills the data object from the controls and then runs the same
      // checks. A failed check throws from here.
      if (this.DialogResult == DialogResult.OK)
      {
        FillFormData(CurrentDataObject);
        Persist(OriginalDataObject, CurrentDataObject);
      }
    }

    /// <summary />
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.panel1 = new System.Windows.Forms.Panel();
      this.appButton1 = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      this.FBconfig = new Welvorio.RichClient.MC3Controls.View.VehicleInsights.FacebookConfig();
      this.panel2 = new System.Windows.Forms.Panel();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.appButton1);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(3, 223);
      this.panel1.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.FacebookConfigForm_panel1;
      this.panel1.Size = new System.Drawing.Size(598, 35);
      this.panel1.TabIndex = 1;
      // 
      // appButton1
      // 
      this.appButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.appButton1.Caption = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.FacebookConfigForm_AppButton_btnOk;
      this.appButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.appButton1.Location = new System.Drawing.Point(490, 3);
      this.appButton1.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.FacebookConfigForm_appButton1;
      this.appButton1.Size = new System.Drawing.Size(93, 28);
      this.appButton1.TabIndex = 0;
      // 
      // FBconfig
      // 
      this.FBconfig.Dock = System.Windows.Forms.DockStyle.Fill;
      this.FBconfig.Location = new System.Drawing.Point(3, 3);
      this.FBconfig.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.FBConfigControlName;
      this.FBconfig.Size = new System.Drawing.Size(592, 214);
      this.FBconfig.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.FBconfig);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel2.Location = new System.Drawing.Point(3, 3);
      this.panel2.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.FacebookConfigForm_panel2;
      this.panel2.Padding = new System.Windows.Forms.Padding(3);
      this.panel2.Size = new System.Drawing.Size(598, 220);
      this.panel2.TabIndex = 0;
      // 
      // FacebookConfigForm
      // 
      this.AcceptButton = this.appButton1;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(604, 261);
      this.Controls.Add(this.panel2);
      this.Controls.Add(this.panel1);
      this.MaximumSize = new System.Drawing.Size(620, 300);
      this.MinimumSize = new System.Drawing.Size(620, 300);
      this.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.FacebookConfigForm_FacebookConfigForm;
      this.Padding = new System.Windows.Forms.Padding(3);
      this.Text = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.FacebookConfigForm_Text;
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
