/*
 * Hosts one editing control for a single custom field, chosen by the field type, and converts its
 * value to and from a string. InitializeCustomField must run first: it builds the control through
 * SetCustomFieldControl, which also sizes the item so the containing group can stack items by
 * Height. SetCustomFieldValue and GetCustomFieldValue then dispatch on whichever kind of control
 * was stored.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Welvorio.Utilities.BusinessUtilities.Session;

using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.CustomField
{
  /// <summary>
  /// Specifies the custom field item.
  /// </summary>
  public class CustomFieldItem : AppViewBase
  {
    private System.ComponentModel.IContainer components;
    private AppEditibleControlBase _customFieldControl;

    public CustomFieldItem()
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
      this.SuspendLayout();
      // 
      // CustomFieldItem
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.Name = "CustomFieldItem";
      this.Size = new System.Drawing.Size(340, 100);
      this.ResumeLayout(false);
    }

    private AppEditibleControlBase CustomFieldControl
    {
      get { return _customFieldControl; }
      set { _customFieldControl = value; }
    }

    /// <summary>
    /// Instantiates using the <paramref name="customFieldCaption" />.
    /// </summary>
    /// <param name="customFieldCaption">Custom field caption.</param>
    public void InitializeCustomField(ApplicationUserContext userContext, FieldType customFieldType, string customFieldCaption, string customField1, string customField2)
    {
      base.Initialize(userContext);
      // Handles four field types. Any other type adds no control, so the item keeps its designer
      // height of 100, setting a value does nothing, and reading it returns null.
      if (customFieldType == FieldType.TextBoxMultiLineType)
      {
        AppTextBox newTextBox = new AppTextBox();
        newTextBox.Multiline = true;
        newTextBox.Caption = customFieldCaption;
        newTextBox.TextBoxHeight = 52;

        SetCustomFieldControl(newTextBox, 54);
      }
      else if (customFieldType == FieldType.TextBoxType)
      {
        AppTextBox newTextBox = new AppTextBox();
        newTextBox.Caption = customFieldCaption;

        SetCustomFieldControl(newTextBox, 24);
      }
      else if (customFieldType == FieldType.DecimalType)
      {
        AppDecimalBox newDecimalBox = new AppDecimalBox();
        newDecimalBox.Caption = customFieldCaption;
        newDecimalBox.BlankValue = 0;
        // customField1 holds the decimal precision; text that does not parse gives 0 because
        // TryParse writes zero on failure.
        int precision = 0;
        Int32.TryParse(customField1, out precision);
        newDecimalBox.Precision = precision;

        SetCustomFieldControl(newDecimalBox, 24);
      }
      else if (customFieldType == FieldType.ComboType)
      {
        AppComboBox newComboBox = new AppComboBox();
        newComboBox.Caption = customFieldCaption;

        // customField1 holds the choices, one per line, with blank lines dropped, so two names
        // separated by a newline give two combo items named by those lines.
        foreach (string item in customField1.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries))
        {
          newComboBox.AddItem(new DOLookupExternal() { Name = item });
        }

        SetCustomFieldControl(newComboBox, 24);
      }
    }

    private void SetCustomFieldControl(AppEditibleControlBase appEditibleControl, int controlHeight)
    {

      // The control spans the item's current width, and the item is 6 pixels taller than the
      // control: 60 for a multi-line box and 30 for the others.
      appEditibleControl.Size = new System.Drawing.Size(this.Width, controlHeight);
      this.Height = controlHeight + 6;

      this.Controls.Add(appEditibleControl);
      CustomFieldControl = appEditibleControl;
    }

    /// <summary>
    /// Sets the custom field value; expects the <paramref name="customFieldValue" />.
    /// </summary>
    /// <param name="customFieldValue">Custom field value.</param>
    public void SetCustomFieldValue(string customFieldValue)
    {
      AppTextBox textBox = CustomFieldControl as AppTextBox;
      AppDecimalBox decimalBox = CustomFieldControl as AppDecimalBox;      
      AppComboBox comboBox = CustomFieldControl as AppComboBox;

      if (textBox != null)
      {
        textBox.Value = customFieldValue;
      }
      else if (decimalBox != null)
      {
        decimal customFieldDecimalValue;
        customFieldDecimalValue = new decimal();
        // A null or unparsable string leaves the value at 0, since TryParse writes zero on
        // failure.
        decimal.TryParse(customFieldValue, out customFieldDecimalValue);
        decimalBox.Value = customFieldDecimalValue;
      }
      else if (comboBox != null)
      {
        // Selects the item whose Name equals the value. The loop does not stop at a match, so the
        // last equal name wins, and no match leaves the selection unchanged.
        for (int i = 0; i < comboBox.CountItems(); i++)
        {
          if (comboBox.GetItem(i).Name == customFieldValue)
          {
            comboBox.SelectedIndex = i;
          }
        }
      }
    }

    /// <summary>
    /// Returns the custom field value. Returns null, if there's no control set or no item is selected.
    /// </summary>
    public string GetCustomFieldValue()
    {
      AppTextBox textBox = CustomFieldControl as AppTextBox;
      AppDecimalBox decimalBox = CustomFieldControl as AppDecimalBox;      
      AppComboBox comboBox = CustomFieldControl as AppComboBox;

      if (textBox != null)
      {
        return textBox.Value;
      }
      else if (decimalBox != null)
      {
        // Formats with the current culture, the same culture decimal.TryParse uses in
        // SetCustomFieldValue, so a value read here parses back under the same settings.
        return decimalBox.Value.ToString();
      }
      else if (comboBox != null)
      {
        DOBase domainObj = comboBox.SelectedValue;
        return domainObj == null ? null : domainObj.Name;
      }
      else
      {
        return null;
      }
    }
  }
}
