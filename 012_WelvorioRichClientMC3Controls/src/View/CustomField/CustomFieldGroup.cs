/*
 * Shows one editable item for each applicable custom field of a vehicle, sale, opportunity or
 * configuration container, and writes the edited values back. Bind picks the field definitions and
 * stored values for the object's type and hands them to BindCore. BindCore rebuilds the scrolling
 * panel's children as CustomFieldItem controls stacked top to bottom. Each item's TabIndex holds
 * its field's position in the definition list, and GetItemValues uses it to put every edited value
 * back at that position when Fill runs. Fill reads whatever items the last Bind created, so Bind
 * should have run on the same kind of object.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;

using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.CustomField
{
  /// <summary>
  /// Specifies a group of custom fields.
  /// </summary>
  public class CustomFieldGroup : AppViewBase
  {
    private AppGroupBox _customFieldGroup;
    private System.Windows.Forms.Panel _orgPanel;
    private System.ComponentModel.IContainer components;

    private CustomFieldItem[] _customFieldItems;
    /// <summary>
    /// Horizontal position of every item, exposed as OffsetX.
    /// </summary>
    private int topOffSet = 20;
    /// <summary>
    /// Vertical position of the first item, exposed as OffsetY; later items go below it.
    /// </summary>
    private int leftOffSet = 14;

    public CustomFieldGroup()
    {
      InitializeComponent();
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
      _customFieldGroup = new AppGroupBox();
      _orgPanel = new System.Windows.Forms.Panel();
      _customFieldGroup.SuspendLayout();
      SuspendLayout();
      // 
      // _customFieldGroup
      // 
      _customFieldGroup.Controls.Add(_orgPanel);
      _customFieldGroup.Dock = System.Windows.Forms.DockStyle.Fill;
      _customFieldGroup.Location = new System.Drawing.Point(0, 0);
      _customFieldGroup.Name = "_customFieldGroup";
      _customFieldGroup.Size = new System.Drawing.Size(850, 450);
      _customFieldGroup.TabIndex = 0;
      _customFieldGroup.TabStop = false;
      _customFieldGroup.Text = "Custom Fields";
      // 
      // _orgPanel
      // 
      _orgPanel.AutoScroll = true;
      _orgPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      _orgPanel.Location = new System.Drawing.Point(3, 18);
      _orgPanel.Name = "_orgPanel";
      _orgPanel.Size = new System.Drawing.Size(844, 429);
      _orgPanel.TabIndex = 0;
      // 
      // CustomFieldGroup
      // 
      AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      Controls.Add(_customFieldGroup);
      Name = "CustomFieldGroup";
      Size = new System.Drawing.Size(850, 450);
      _customFieldGroup.ResumeLayout(false);
      ResumeLayout(false);
    }

    /// <summary>
    /// Gets or sets horizontal offset.
    /// </summary>
    [DefaultValue(20)]
    [Category("Application")]
    [Description("Gets or sets horizontal offset.")]
    [Browsable(true)]    
    public int OffsetX
    {
      get { return topOffSet; }
      set { topOffSet = value; }
    }

    /// <summary>
    /// Gets or sets vertical offset.
    /// </summary>
    [DefaultValue(14)]
    [Category("Application")]
    [Description("Gets or sets vertical offset.")]
    [Browsable(true)]
    public int OffsetY
    {
        get { return leftOffSet; }
        set { leftOffSet = value; }
    }

    private CustomFieldItem[] CustomFieldItems
    {
      get { return _customFieldItems; }
      set { _customFieldItems = value; }
    }

    /// <summary>
    /// Checks the object's type in the order vehicle, sale, opportunity, configuration container,
    /// and binds only the first match; any other type leaves the panel unchanged. Vehicles and
    /// sales that the business layer reports as read-only are bound first, so their values still
    /// show, and are then disabled. BindCore re-enables the control on every bind, so a later
    /// editable object is not left disabled.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
      DOVehicle vehicle = doBase as DOVehicle;
      DOSale sale = doBase as DOSale;
      DOOpportunity opp = doBase as DOOpportunity;
      DOConfigContainer config = doBase as DOConfigContainer;

      if (vehicle != null)
      {
        BFEnvironment bizEnvironment = GetBFEnvironment(CurrentUserContext);
        BFVehicle bizVehicle = GetBFVehicle(CurrentUserContext);

        DOBaseCollection customFields = bizEnvironment.SelectConfigContainer().GetCustomFields(EntityType.Vehicle);
        string[] customFieldValues = vehicle.CustomFieldValues;

        BindCore(customFields, customFieldValues);

        if (bizVehicle.IsVehicleReadOnly(vehicle))
        {
          Enabled = false;
          return;
        }
      }
      else if (sale != null)
      {
        BFEnvironment bizEnvironment = GetBFEnvironment(CurrentUserContext);
        BFTrade bizTrade = GetBFTrade(CurrentUserContext);

        DOBaseCollection customFields = bizEnvironment.SelectConfigContainer().GetCustomFields(EntityType.Sale);
        string[] customFieldValues = sale.CustomFieldValues;

        BindCore(customFields, customFieldValues);

        if (bizTrade.IsSaleReadOnly(sale))
        {
            Enabled = false;
          return;
        }
      }
      else if (opp != null)
      {
        BFEnvironment bizEnvironment = GetBFEnvironment(CurrentUserContext);

        DOBaseCollection customFields = bizEnvironment.SelectConfigContainer().GetCustomFields(EntityType.Opportunity);
        string[] customFieldValues = opp.CustomFieldValues;

        BindCore(customFields, customFieldValues);
      }
      else if (config != null)
      {
        // Configuration containers bind the trade fields, with each definition's own
        // CustomFieldValue as the value at its position.
        DOBaseCollection customFields = config.GetCustomFields(EntityType.Trade);
        string[] customFieldValues = customFields.GetElements<DOLookupExternal, string>(field => field.CustomFieldValue);
        BindCore(customFields, customFieldValues);                
      }
    }

    private void BindCore(DOBaseCollection customFields, string[] customFieldValues)
    {
      // With the defaults the first item sits at (20, 14), and the next goes at 14 plus the first
      // item's height, e.g. 44 after a 30-pixel text box.
      int customFieldTopOffset = OffsetX;
      int customFieldLeftOffset = OffsetY;
      Enabled = true;
      // Disposing a child removes it from the panel's collection, so the loop walks backward to
      // keep the remaining indices valid; the old items are released rather than only detached.
      for (int c = _orgPanel.Controls.Count - 1; c >= 0; c--)
      {
        _orgPanel.Controls[c].Dispose();
      }
      _orgPanel.Controls.Clear();

      for (int i = 0; i < customFields.Count; i++)
      {
        DOLookupExternal customField = (DOLookupExternal)customFields[i];

        // Non-applicable fields get no item, but i still advances. With fields A, B (not
        // applicable) and C, the items get TabIndex 0 and 2 and stack with no gap between them.
        if (customField.IsApplicable)
        {
          // A value array shorter than the definition list gives null for the extra fields.
          string customFieldValue = (i < customFieldValues.Length) ? customFieldValues[i] : null;
          CustomFieldItem customFieldItem = new CustomFieldItem();
          customFieldItem.TabIndex = i;
          customFieldItem.Location = new System.Drawing.Point(customFieldTopOffset, customFieldLeftOffset);
          customFieldItem.InitializeCustomField(CurrentUserContext, customField.CustomFieldType, customField.Name, customField.CustomField1, customField.CustomField2);
          customFieldItem.SetCustomFieldValue(customFieldValue);

          _orgPanel.Controls.Add(customFieldItem);
          customFieldLeftOffset += customFieldItem.Height;
        }
      }
    }

    /// <summary>
    /// Writes the items' values into the first matching object type, checked in the same order as
    /// Bind. For vehicles, sales and opportunities the stored array is replaced by GetItemValues'
    /// result, which can be shorter than the old array.
    /// </summary>
    public override void Fill(DOBase doBase)
    {
      DOVehicle vehicle = doBase as DOVehicle;
      DOSale sale = doBase as DOSale;
      DOOpportunity opp = doBase as DOOpportunity;
      DOConfigContainer config = doBase as DOConfigContainer;

      if (vehicle != null)
      {
          vehicle.CustomFieldValues = GetItemValues(vehicle.CustomFieldValues);
        return;
      }
      
      if (sale != null)
      {
          sale.CustomFieldValues = GetItemValues(sale.CustomFieldValues);
        return;
      }

      if (opp != null)
      {
          opp.CustomFieldValues = GetItemValues(opp.CustomFieldValues);
        return;
      }

      if (config != null)
      {
        DOBaseCollection customFields = config.GetCustomFields(EntityType.Trade);
        string[] customFieldValues = GetItemValues(customFields.GetElements<DOLookupExternal, string>(field => field.CustomFieldValue));
        // The loop runs over the returned length, not the definition count, so trailing
        // definitions without an item keep their CustomFieldValue.
        for (int i = 0; i < customFieldValues.Length; i++)
        {
          ((DOLookupExternal)customFields[i]).CustomFieldValue = customFieldValues[i];
        }
      }
    }

    /// <summary>
    /// Returns one entry per position up to the highest TabIndex + 1. Positions of fields that were
    /// not applicable keep their stored value, and null values become empty strings. For example,
    /// with items at 0 and 2 the result is [v0, stored[1], v2].
    /// </summary>
    private string[] GetItemValues(string[] stored)
    {
      SortedList customFieldValues = new SortedList();
      int tabIndex = 0;

      foreach (Control control in _orgPanel.Controls)
      {
        CustomFieldItem orgItem = control as CustomFieldItem;

        if (orgItem != null)
        {
            // Add throws on a repeated key; BindCore assigns each TabIndex only once.
            customFieldValues.Add(orgItem.TabIndex, orgItem.GetCustomFieldValue());
          tabIndex = Math.Max(tabIndex, orgItem.TabIndex + 1);
        }
      }

      string[] returnValue = new string[tabIndex];

      for (int i = 0; i < tabIndex; i++)
      {
        // The non-generic SortedList indexer yields null for a missing key, so this read does not
        // fail before the ContainsKey test.
        string value = customFieldValues[i] as string;

        if (!customFieldValues.ContainsKey(i))
        {
          returnValue[i] = (i < stored.Length) ? stored[i] : null;
        }
        else if (string.IsNullOrEmpty(value))
        {
          returnValue[i] = string.Empty;
        }
        else
        {
          returnValue[i] = value;
        }
      }

      return returnValue;
    }
  }
}
