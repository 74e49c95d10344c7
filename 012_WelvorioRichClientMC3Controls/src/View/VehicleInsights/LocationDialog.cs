/*
 * Lets the user choose vehicle advert locations, starting from an array of location ids given to
 * the constructor. Binding fills the checked list with every selectable location. An empty array
 * turns on the "all" radio, and otherwise the custom radio is turned on and the matching locations
 * are checked. Changing either radio enables the list only for the custom choice.
 * SelectedLocations and SelectedLocationArray return the result, with an empty result meaning all
 * locations.
 */
namespace Welvorio.RichClient.MC3Controls.View.VehicleInsights
{
  using System;
  using System.ComponentModel;
  using System.Windows.Forms;
  using Welvorio.RichClient.MC3Controls.View.Base;
  using GarveRo.Core.DataObjects;
  using Welvorio.Utilities.BusinessUtilities.Session;
  using Welvorio.Package.Core.DataObjects;

  /// <summary />
  public class LocationDialog : AppFormBase
  {
    private AppButton btnOK;
    private AppButton btnCancel;
    private Panel panel1;
    private AppCheckedListBox lbLocations;
    private Panel panel2;
    private AppRadioButton rbAll;
    private AppRadioButton rbCustom;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Location ids from the caller; an empty array stands for all locations.
    /// </summary>
    private int[] locationArray;

    /// <summary />
    public ApplicationUserContext DialogUserContext
    {
      get
      {
        return CurrentUserContext;
      }
    }

    /// <summary />
    public LocationDialog()
    {
      InitializeComponent();
    }

    /// <summary />
    public LocationDialog(int[] locationArray)
    {
      InitializeComponent();

      // Stored for BindFormData, which derives the starting radio choice and the checked locations
      // from it.
      this.locationArray = locationArray;
      InitializeComponentApp();
    }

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
      this.btnOK = new AppButton();
      this.btnCancel = new AppButton();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.rbAll = new AppRadioButton();
      this.rbCustom = new AppRadioButton();
      this.lbLocations = new AppCheckedListBox();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.SuspendLayout();
      // 
      // btnOK
      // 
      this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnOK.Caption = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.FacebookConfigForm_AppButton_btnOk;
      this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.btnOK.Location = new System.Drawing.Point(100, 380);
      this.btnOK.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.ButtonOk;
      this.btnOK.Size = new System.Drawing.Size(96, 28);
      this.btnOK.TabIndex = 0;
      // 
      // btnCancel
      // 
      this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btnCancel.Caption = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.ButtonCancel;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(203, 380);
      this.btnCancel.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.ButtonCancelName;
      this.btnCancel.Size = new System.Drawing.Size(96, 28);
      this.btnCancel.TabIndex = 1;
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.panel2);
      this.panel1.Controls.Add(this.lbLocations);
      this.panel1.Controls.Add(this.btnCancel);
      this.panel1.Controls.Add(this.btnOK);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.ButtonPanel;
      this.panel1.Size = new System.Drawing.Size(314, 421);
      this.panel1.TabIndex = 0;
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.rbAll);
      this.panel2.Controls.Add(this.rbCustom);
      this.panel2.Location = new System.Drawing.Point(12, 12);
      this.panel2.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.RadioButtonPanel;
      this.panel2.Size = new System.Drawing.Size(290, 50);
      this.panel2.TabIndex = 2;
      // 
      // rbAll
      // 
      this.rbAll.Caption = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.RB_All_Location;
      this.rbAll.Location = new System.Drawing.Point(3, 3);
      this.rbAll.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.RadioButtonAllLocations;
      this.rbAll.Size = new System.Drawing.Size(284, 18);
      this.rbAll.TabIndex = 0;
      this.rbAll.ValueChanged += new System.EventHandler(this.rbAll_ValueChanged);
      // 
      // rbCustom
      // 
      this.rbCustom.Caption = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.RB_ShowSelectedLocations;
      this.rbCustom.Location = new System.Drawing.Point(3, 27);
      this.rbCustom.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.RadioButtonCustomLocations;
      this.rbCustom.Size = new System.Drawing.Size(284, 18);
      this.rbCustom.TabIndex = 1;
      this.rbCustom.ValueChanged += new System.EventHandler(this.rbCustom_ValueChanged);
      // 
      // lbLocations
      // 
      this.lbLocations.Location = new System.Drawing.Point(12, 68);
      this.lbLocations.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.ListBoxLocationConfigForm;
      this.lbLocations.Size = new System.Drawing.Size(290, 294);
      this.lbLocations.SuppressExceptions = true;
      this.lbLocations.TabIndex = 3;
      // 
      // LocationDialog
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.BackColor = System.Drawing.Color.White;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(314, 421);
      this.Controls.Add(this.panel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(330, 460);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(330, 460);
      this.Name = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.LocationDialogName;
      this.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = Welvorio.RichClient.MC3Controls.View.VehicleInsights.Resources.LocationDialogTitle;
      this.panel1.ResumeLayout(false);
      this.panel2.ResumeLayout(false);
      this.ResumeLayout(false);

    }


    /// <summary />
    public DOBaseCollection SelectedLocations
    {
      get
      {
        // Choosing all returns an empty collection whatever is still checked in the list.
        if (this.rbAll.Value)
        {
          return new DOBaseCollection();
        }
        else
        {
          return this.lbLocations.SelectedValues;
        }
      }
    }

    public int[] SelectedLocationArray
    {
      get
      {
        // Maps each selected DOLookupInternal to its Member. For example, checked locations with
        // Member 2 and 6 yield an array holding 2 and 6.
        return this.SelectedLocations.GetElements<DOLookupInternal, int>(i => i.Member);
      }
    }

    /// <summary />
    protected override void BindFormData(DOBase dataObject)
    {
      // Every location is loaded before the saved ids are matched against it.
      var locations = this.GetBFVehicle(CurrentUserContext).SelectVehicleAdvertLocations();
      this.lbLocations.SetItems(locations);

      if (this.locationArray.Length == 0)
      {
        this.rbAll.Value = true;
        this.rbCustom.Value = false;
      }
      else
      {
        this.rbAll.Value = false;
        this.rbCustom.Value = true;

        // Only loaded items whose Member is in locationArray get checked. For example, ids 5 and 8
        // against Members 1 to 6 check item 5 alone.
        var selectedLocations = locations.GetItems<DOLookupInternal>(i => Array.Exists<int>(this.locationArray, j => j == i.Member));
        this.lbLocations.SelectedValues = selectedLocations;
      }
    }

    /// <summary />
    protected override void OnFormClosing(FormClosingEventArgs e)
    {
    }

    /// <summary />
    protected override string GetFormCaption(DOBase dataObject)
    {
      return this.Text;
    }

    private void rbAll_ValueChanged(object sender, EventArgs e)
    {
      this.ConfigureControlAccess();
    }

    private void rbCustom_ValueChanged(object sender, EventArgs e)
    {
      this.ConfigureControlAccess();
    }

    private void ConfigureControlAccess()
    {
      // Keeps the list enabled only while the custom option is on, whichever radio changed.
      this.lbLocations.Enabled = this.rbCustom.Value;
    }
  }
}
