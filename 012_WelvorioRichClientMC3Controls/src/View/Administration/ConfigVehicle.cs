/*
 * Shows vehicle configuration settings on an administration view and copies them between the
 * controls and a DOConfigContainer. Bind fills each combo box with its internal lookup list from
 * BFEnvironment, then selects the entry that matches the stored enum value. Fill turns each
 * selected entry back into its enum member and writes it to the container. The next stock number
 * and the export, import-tax and ORC flags pass directly between the number box or checkboxes and
 * the container. The Check Now button only raises a command for the host view to handle.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using GarveRo.Core.Common;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
  public class ConfigVehicle : AppViewBase
  {
    #region Fields

    /// <summary>
    /// Stock number counter; Precision 0 keeps it to whole numbers, which Fill casts to int.
    /// </summary>
    private AppDecimalBox numCounter;
    private AppCheckBox chkVatcode;
    private AppLabel lblVatcode;
    private AppComboBox cboExpenseDuplicateMethod;
    private AppComboBox cboVehicleAgeingMethod;
    private AppComboBox cboTradeDefaultAppraiser;
    private AppComboBox cboDefaultVehicleClass;
    private AppButton cbSilvanus;
    private AppLabel lblSilvanus;
    private AppComboBox cboInspection;
    private AppLabel lblORC;
    private AppCheckBox chkORC;
    private AppLabel lblTariff;
    private AppCheckBox chkAutoTariff;
    private AppComboBox cboDuplicateDetectionMethod;

    private IContainer components;

    #endregion Fields


    #region Instance constructors

    public ConfigVehicle()
    {
      InitializeComponent();
    }
    #endregion


    #region Methods

    protected override void Dispose(bool disposing)
    {
      // components is disposed only on a managed dispose, while base.Dispose runs in both cases.
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      numCounter = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
      chkVatcode = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
      lblVatcode = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      cboExpenseDuplicateMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      cboVehicleAgeingMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      cboTradeDefaultAppraiser = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      cboDefaultVehicleClass = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      cbSilvanus = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
      lblSilvanus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      cboInspection = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      lblORC = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      chkORC = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
      lblTariff = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      chkAutoTariff = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
      cboDuplicateDetectionMethod = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      SuspendLayout();
      // 
      // numCounter
      // 
      numCounter.Caption = "Next Stock Number";
      numCounter.CaptionWidth = 150;
      numCounter.Location = new System.Drawing.Point(3, 3);
      numCounter.Name = "numCounter";
      numCounter.Precision = 0;
      numCounter.Size = new System.Drawing.Size(370, 22);
      numCounter.TabIndex = 0;
      // 
      // chkVatcode
      // 
      chkVatcode.Caption = "On Sale";
      chkVatcode.Location = new System.Drawing.Point(153, 60);
      chkVatcode.Name = "chkVatcode";
      chkVatcode.Size = new System.Drawing.Size(220, 17);
      chkVatcode.TabIndex = 3;
      // 
      // lblVatcode
      // 
      lblVatcode.Caption = "Default Vatable";
      lblVatcode.Location = new System.Drawing.Point(3, 58);
      lblVatcode.Name = "lblVatcode";
      lblVatcode.Padding = new Padding(0, 3, 0, 0);
      lblVatcode.Size = new System.Drawing.Size(134, 22);
      lblVatcode.TabIndex = 2;
      lblVatcode.TabStop = false;
      // 
      // cboExpenseDuplicateMethod
      // 
      cboExpenseDuplicateMethod.Caption = "Extra Dup Detect Method";
      cboExpenseDuplicateMethod.CaptionWidth = 150;
      cboExpenseDuplicateMethod.DropDownWidth = 220;
      cboExpenseDuplicateMethod.Location = new System.Drawing.Point(3, 114);
      cboExpenseDuplicateMethod.Name = "cboExpenseDuplicateMethod";
      cboExpenseDuplicateMethod.Size = new System.Drawing.Size(370, 22);
      cboExpenseDuplicateMethod.TabIndex = 4;
      // 
      // cboVehicleAgeingMethod
      // 
      cboVehicleAgeingMethod.Caption = "Ageing Method";
      cboVehicleAgeingMethod.CaptionWidth = 150;
      cboVehicleAgeingMethod.DropDownWidth = 220;
      cboVehicleAgeingMethod.Location = new System.Drawing.Point(3, 142);
      cboVehicleAgeingMethod.Name = "cboVehicleAgeingMethod";
      cboVehicleAgeingMethod.Size = new System.Drawing.Size(370, 22);
      cboVehicleAgeingMethod.TabIndex = 5;
      // 
      // cboTradeDefaultAppraiser
      // 
      cboTradeDefaultAppraiser.Caption = "Trade Default Appraiser";
      cboTradeDefaultAppraiser.CaptionWidth = 150;
      cboTradeDefaultAppraiser.DropDownWidth = 220;
      cboTradeDefaultAppraiser.Location = new System.Drawing.Point(3, 170);
      cboTradeDefaultAppraiser.Name = "cboTradeDefaultAppraiser";
      cboTradeDefaultAppraiser.Size = new System.Drawing.Size(370, 22);
      cboTradeDefaultAppraiser.TabIndex = 6;
      // 
      // cboDefaultVehicleClass
      // 
      cboDefaultVehicleClass.Caption = "Default Class";
      cboDefaultVehicleClass.CaptionWidth = 150;
      cboDefaultVehicleClass.DropDownWidth = 220;
      cboDefaultVehicleClass.Location = new System.Drawing.Point(3, 31);
      cboDefaultVehicleClass.Name = "cboDefaultVehicleClass";
      cboDefaultVehicleClass.Size = new System.Drawing.Size(370, 22);
      cboDefaultVehicleClass.TabIndex = 1;
      // 
      // cbSilvanus
      // 
      cbSilvanus.Caption = "Check Now";
      cbSilvanus.Location = new System.Drawing.Point(153, 226);
      cbSilvanus.Name = "cbSilvanus";
      cbSilvanus.Size = new System.Drawing.Size(220, 22);
      cbSilvanus.TabIndex = 9;
      cbSilvanus.Click += new System.EventHandler(BtnSilvanusClick);
      // 
      // lblSilvanus
      // 
      lblSilvanus.Caption = "Silvanus";
      lblSilvanus.Location = new System.Drawing.Point(3, 226);
      lblSilvanus.Name = "lblSilvanus";
      lblSilvanus.Size = new System.Drawing.Size(134, 22);
      lblSilvanus.TabIndex = 8;
      lblSilvanus.TabStop = false;
      // 
      // cboInspection
      // 
      cboInspection.Caption = "Inspection Benchmark";
      cboInspection.CaptionWidth = 150;
      cboInspection.DropDownWidth = 220;
      cboInspection.Location = new System.Drawing.Point(3, 198);
      cboInspection.Name = "cboInspection";
      cboInspection.Size = new System.Drawing.Size(370, 22);
      cboInspection.TabIndex = 7;
      // 
      // lblORC
      // 
      lblORC.Caption = "ORC";
      lblORC.Location = new System.Drawing.Point(3, 253);
      lblORC.Name = "lblORC";
      lblORC.Padding = new Padding(0, 3, 0, 0);
      lblORC.Size = new System.Drawing.Size(134, 22);
      lblORC.TabIndex = 10;
      lblORC.TabStop = false;
      // 
      // chkORC
      // 
      chkORC.Caption = "Include in profit calculation";
      chkORC.Location = new System.Drawing.Point(153, 255);
      chkORC.Name = "chkORC";
      chkORC.Size = new System.Drawing.Size(220, 17);
      chkORC.TabIndex = 11;
      // 
      // lblTariff
      // 
      lblTariff.Caption = "Tariff";
      lblTariff.Location = new System.Drawing.Point(3, 86);
      lblTariff.Name = "lblTariff";
      lblTariff.Padding = new Padding(0, 3, 0, 0);
      lblTariff.Size = new System.Drawing.Size(134, 22);
      lblTariff.TabIndex = 12;
      lblTariff.TabStop = false;
      // 
      // chkAutoTariff
      // 
      chkAutoTariff.Caption = "Default Autocalc import tax";
      chkAutoTariff.Location = new System.Drawing.Point(153, 88);
      chkAutoTariff.Name = "chkAutoTariff";
      chkAutoTariff.Size = new System.Drawing.Size(220, 17);
      chkAutoTariff.TabIndex = 13;
      // 
      // cboDuplicateDetectionMethod
      // 
      cboDuplicateDetectionMethod.Caption = "Duplicate Detection Method";
      cboDuplicateDetectionMethod.CaptionWidth = 150;
      cboDuplicateDetectionMethod.DropDownWidth = 220;
      cboDuplicateDetectionMethod.Location = new System.Drawing.Point(3, 278);
      cboDuplicateDetectionMethod.Name = "cboDuplicateDetectionMethod";
      cboDuplicateDetectionMethod.Size = new System.Drawing.Size(370, 22);
      cboDuplicateDetectionMethod.TabIndex = 14;
      // 
      // ConfigVehicle
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      Controls.Add(cboDuplicateDetectionMethod);
      Controls.Add(lblTariff);
      Controls.Add(chkAutoTariff);
      Controls.Add(lblORC);
      Controls.Add(chkORC);
      Controls.Add(cboInspection);
      Controls.Add(lblSilvanus);
      Controls.Add(cbSilvanus);
      Controls.Add(cboDefaultVehicleClass);
      Controls.Add(cboTradeDefaultAppraiser);
      Controls.Add(cboVehicleAgeingMethod);
      Controls.Add(cboExpenseDuplicateMethod);
      Controls.Add(lblVatcode);
      Controls.Add(chkVatcode);
      Controls.Add(numCounter);
      Name = "ConfigVehicle";
      Size = new System.Drawing.Size(577, 339);
      ResumeLayout(false);
    }

    public override void Bind(DOBase doBase)
    {
      // Any DOBase that is not a DOConfigContainer is ignored, and the controls keep their current
      // values.
      var doCC = doBase as DOConfigContainer;

      if (doCC != null)
      {
        BFEnvironment bfE = GetBFEnvironment(CurrentUserContext);
        numCounter.Value = doCC.CounterVehicleStockNo.NextValue;
        // Every lookup combo below follows the same pattern: SetItems loads the list, then
        // SelectLookupInternal looks up the entry for the stored enum value cast to int. If no
        // entry matches, the combo keeps whatever selection SetItems left.
        cboDefaultVehicleClass.SetItems(bfE.SelectLookupInternalCollection(LookupInternalCollection.VehicleClass, Guid.Empty, false));
        var item = bfE.SelectLookupInternal(LookupInternalCollection.VehicleClass, (int)doCC.ConfigGeneral.DefaultVehicleClass);

        if (item != null)
        {
          cboDefaultVehicleClass.SelectedGuid = (item.LookupInternalId);
        }

        // The checkbox captioned On Sale, beside the Default Vatable label, holds
        // VehicleDefaultIncludeExport.
        chkVatcode.Value = doCC.VehicleDefaultIncludeExport;
        chkAutoTariff.Value = doCC.VehicleDefaultAutoCalcImportTax;
        cboExpenseDuplicateMethod.SetItems(bfE.SelectLookupInternalCollection(LookupInternalCollection.VehicleExpenseDuplicateDetectionMethod, Guid.Empty, false));
        var item1 = bfE.SelectLookupInternal(LookupInternalCollection.VehicleExpenseDuplicateDetectionMethod, (int)doCC.VehicleExpenseDuplicateDetectionMethod);

        if (item1 != null)
        {
          cboExpenseDuplicateMethod.SelectedGuid = (item1.LookupInternalId);
        }

        cboVehicleAgeingMethod.SetItems(bfE.SelectLookupInternalCollection(LookupInternalCollection.VehicleAgeingMethod, Guid.Empty, false));
        var item2 = bfE.SelectLookupInternal(LookupInternalCollection.VehicleAgeingMethod, (int)doCC.VehicleAgeingMethod);

        if (item2 != null)
        {
          cboVehicleAgeingMethod.SelectedGuid = (item2.LookupInternalId);
        }

        cboTradeDefaultAppraiser.SetItems(bfE.SelectLookupInternalCollection(LookupInternalCollection.VehicleTradeDefaultAppraiser, Guid.Empty, false));
        var item3 = bfE.SelectLookupInternal(LookupInternalCollection.VehicleTradeDefaultAppraiser, (int)doCC.VehicleTradeDefaultAppraiser);

        if (item3 != null)
        {
          cboTradeDefaultAppraiser.SelectedGuid = (item3.LookupInternalId);
        }

        cboInspection.SetItems(bfE.SelectLookupInternalCollection(LookupInternalCollection.VehicleLockdownCondition, Guid.Empty, false));
        var item4 = bfE.SelectLookupInternal(LookupInternalCollection.VehicleLockdownCondition, (int)doCC.VehicleLockdownCondition);

        if (item4 != null)
        {
          cboInspection.SelectedGuid = (item4.LookupInternalId);
        }
        chkORC.Value = doCC.VehicleProfitIncludeORC;

        // In the MotorDealer edition these two combos are still loaded and selected but cannot be
        // changed, so Fill writes back the values that were bound.
        if (CachedLicense.ElbelioEdition == ElbelioEdition.MotorDealer)
        {
          cboExpenseDuplicateMethod.Enabled = false;
          cboVehicleAgeingMethod.Enabled = false;
        }

        cboDuplicateDetectionMethod.SetItems(bfE.SelectLookupInternalCollection(LookupInternalCollection.VehicleDuplicateDetectionMethod, Guid.Empty, false));
        var item5 = bfE.SelectLookupInternal(LookupInternalCollection.VehicleDuplicateDetectionMethod, (int)doCC.VehicleDuplicateDetectionMethod);

        if (item5 != null)
        {
          cboDuplicateDetectionMethod.SelectedGuid = (item5.LookupInternalId);
        }
      }
    }

    public override void Fill(DOBase doBase)
    {
      var doCC = doBase as DOConfigContainer;

      if (doCC != null)
      {
        BFEnvironment bfE = GetBFEnvironment(CurrentUserContext);
        // Precision 0 keeps the value whole; the int cast throws OverflowException for values
        // outside the int range.
        doCC.CounterVehicleStockNo.NextValue = (int)numCounter.Value;
        // Each combo maps back through SelectLookupInternal by its selected Guid, and the entry's
        // Member is cast to the target enum; when no entry is found, the container keeps its
        // previous value for that setting.
        var item1 = bfE.SelectLookupInternal(cboDefaultVehicleClass.SelectedGuid);

        if (item1 != null)
        {
          doCC.ConfigGeneral.DefaultVehicleClass = (VehicleClass)item1.Member;
        }

        doCC.VehicleDefaultIncludeExport = chkVatcode.Value;
        doCC.VehicleDefaultAutoCalcImportTax = chkAutoTariff.Value;
        var item2 = bfE.SelectLookupInternal(cboExpenseDuplicateMethod.SelectedGuid);

        if (item2 != null)
        {
          doCC.VehicleExpenseDuplicateDetectionMethod = (VehicleExpenseDuplicateDetectionMethod)item2.Member;
        }

        var item3 = bfE.SelectLookupInternal(cboVehicleAgeingMethod.SelectedGuid);

        if (item3 != null)
        {
          doCC.VehicleAgeingMethod = (VehicleAgeingMethod)item3.Member;
        }

        var item4 = bfE.SelectLookupInternal(cboTradeDefaultAppraiser.SelectedGuid);

        if (item4 != null)
        {
          doCC.VehicleTradeDefaultAppraiser = (VehicleTradeDefaultAppraiser)item4.Member;
        }

        var item5 = bfE.SelectLookupInternal(cboInspection.SelectedGuid);

        if (item5 != null)
        {
          doCC.VehicleLockdownCondition = (VehicleLockdownCondition)item5.Member;
        }
        doCC.VehicleProfitIncludeORC = chkORC.Value;
        var item6 = bfE.SelectLookupInternal(cboDuplicateDetectionMethod.SelectedGuid);

        if (item6 != null)
        {
          doCC.VehicleDuplicateDetectionMethod = (VehicleDuplicateDetectionMethod)item6.Member;
        }
      }
    }

    private void BtnSilvanusClick(object sender, EventArgs e)
    {
      // Raises an Edit2 command for the host to act on; the view itself does no checking here.
      var cea = new CommandEventArgs(EditMode.Edit2);
      OnCommandInvoked(sender, cea);
    }

    #endregion
  }
}
