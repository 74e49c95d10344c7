using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle;

/// <summary>
/// The 360° photo panel beside the vehicle form's attachment list. The form populates the
/// vehicle's Total360 images (BFDealerzone.PopulateVehicleTotal360) and then asks the panel to
/// show them again.
/// </summary>
public class PassengerVehicleImages : AppViewBase
{
    private AppGroupBox grpTotal360;

    private ListBox lstTotal360;

    private IContainer components;

    private DOVehicle doVehicle;

    public PassengerVehicleImages()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        grpTotal360 = new AppGroupBox();
        lstTotal360 = new ListBox();
        SuspendLayout();
        lstTotal360.Dock = DockStyle.Fill;
        lstTotal360.Name = "lstTotal360";
        grpTotal360.Controls.Add(lstTotal360);
        grpTotal360.Dock = DockStyle.Fill;
        grpTotal360.Name = "grpTotal360";
        grpTotal360.Text = "360° Photos";
        AutoScaleDimensions = new SizeF(6f, 13f);
        Controls.Add(grpTotal360);
        Name = "PassengerVehicleImages";
        Size = new Size(250, 511);
        ResumeLayout(false);
    }

    public override void Bind(DOBase entity)
    {
        doVehicle = entity as DOVehicle;
        RefreshTotal360();
    }

    /// <summary>
    /// Lists the vehicle's Total360 images as they are now on the vehicle.
    /// </summary>
    public void RefreshTotal360()
    {
        lstTotal360.Items.Clear();
        if (doVehicle == null)
        {
            doVehicle = FindForm() is AppEditibleFormBase form ? form.CurrentDataObject as DOVehicle : null;
        }
        if (doVehicle == null || !doVehicle.Total360Loaded)
        {
            return;
        }
        foreach (DOVehicleAttrib attrib in doVehicle.GetTotal360Images())
        {
            lstTotal360.Items.Add(attrib);
        }
    }
}
