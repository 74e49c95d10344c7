/*
 * Shows a sale invoice header as three side-by-side group boxes of fields and copies values
 * between those controls and a DOAccSaleInvoice. Bind loads the dropdown lists through the company
 * and environment business facades and then puts the invoice values into the controls. Fill writes
 * the edited values back through the same control pairs. Both ignore any object that is not a
 * DOAccSaleInvoice. The city and country dropdowns can add a new entry through a dialog, then save
 * and select it at once.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Dialog.Country;
using Welvorio.RichClient.MC3Controls.Dialog.LookupExternalBasic;
using Welvorio.RichClient.MC3Controls.View.Base;

#endregion

namespace Welvorio.RichClient.MC3Controls.View.Accounting
{
  public class SaleInvoiceHeader : AppViewBase
  {
    #region Constructors

    public SaleInvoiceHeader()
    {
      InitializeComponent();
    }

    #endregion

    #region Protected Methods

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Builds the control tree: three group boxes docked Left inside panelMain, which fills the
    /// view. Layout is suspended for the whole build and resumed with false, so no layout pass runs
    /// after each property is set. Left-docked controls are placed starting from the last one
    /// added, so groupBoxProperties lands at x 0, groupBoxPhysical at 260 and groupBoxPostal at
    /// 520, matching the Locations given.
    /// </summary>
    private void InitializeComponent()
    {
      String resources = "$this.Location";
      this.panelMain = new System.Windows.Forms.Panel();
      this.groupBoxPostal = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.comboBoxPostalCity = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.comboBoxPostalCountry = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.textBoxPostalAddress1 = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.textBoxPostalAddress2 = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.textBoxPostalSuburb = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.textBoxPostalPostCode = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.groupBoxPhysical = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.comboBoxPhysicalCity = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.comboBoxPhysicalCountry = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.textBoxPhysicalAddress1 = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.textBoxPhysicalAddress2 = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.textBoxPhysicalSuburb = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.textBoxPhysicalPostCode = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.groupBoxProperties = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
      this.comboBoxDealer = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.comboBoxSalesPerson = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
      this.appDateTimeBoxDueDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
      this.appTextBoxReference = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
      this.appLabelCreationDate = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.appLabelStatus = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.appDateTimeBoxInvoiceDate = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
      this.labelTypeCaption = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.labelTypeValue = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
      this.panelMain.SuspendLayout();
      this.groupBoxPostal.SuspendLayout();
      this.groupBoxPhysical.SuspendLayout();
      this.groupBoxProperties.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelMain
      // 
      this.panelMain.Controls.Add(this.groupBoxPostal);
      this.panelMain.Controls.Add(this.groupBoxPhysical);
      this.panelMain.Controls.Add(this.groupBoxProperties);
      this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelMain.Location = new System.Drawing.Point(0, 0);
      this.panelMain.Name = "panelMain";
      this.panelMain.Size = new System.Drawing.Size(778, 304);
      this.panelMain.TabIndex = 0;
      // 
      // groupBoxPostal
      // 
      this.groupBoxPostal.Controls.Add(this.comboBoxPostalCity);
      this.groupBoxPostal.Controls.Add(this.comboBoxPostalCountry);
      this.groupBoxPostal.Controls.Add(this.textBoxPostalAddress1);
      this.groupBoxPostal.Controls.Add(this.textBoxPostalAddress2);
      this.groupBoxPostal.Controls.Add(this.textBoxPostalSuburb);
      this.groupBoxPostal.Controls.Add(this.textBoxPostalPostCode);
      this.groupBoxPostal.Dock = System.Windows.Forms.DockStyle.Left;
      this.groupBoxPostal.Location = new System.Drawing.Point(520, 0);
      this.groupBoxPostal.Name = "groupBoxPostal";
      this.groupBoxPostal.Size = new System.Drawing.Size(260, 304);
      this.groupBoxPostal.TabIndex = 2;
      this.groupBoxPostal.TabStop = false;
      this.groupBoxPostal.Text = "Physical";
      // 
      // comboBoxPostalCity
      // 
      this.comboBoxPostalCity.Caption = "Location";
      this.comboBoxPostalCity.CaptionWidth = 86;
      this.comboBoxPostalCity.IncludeAddNew = true;
      this.comboBoxPostalCity.Location = new System.Drawing.Point(20, 120);
      this.comboBoxPostalCity.Name = "comboBoxPostalCity";
      this.comboBoxPostalCity.Size = new System.Drawing.Size(226, 24);
      this.comboBoxPostalCity.TabIndex = 3;
      this.comboBoxPostalCity.AddNewSelected += new System.EventHandler(this.ComboBoxPostalCity_AddNewSelected);
      // 
      // comboBoxPostalCountry
      // 
      this.comboBoxPostalCountry.Caption = "Country";
      this.comboBoxPostalCountry.CaptionWidth = 86;
      this.comboBoxPostalCountry.IncludeAddNew = true;
      this.comboBoxPostalCountry.Location = new System.Drawing.Point(20, 180);
      this.comboBoxPostalCountry.Name = "comboBoxPostalCountry";
      this.comboBoxPostalCountry.Size = new System.Drawing.Size(226, 26);
      this.comboBoxPostalCountry.TabIndex = 5;
      this.comboBoxPostalCountry.AddNewSelected += new System.EventHandler(this.ComboBoxPostalCountry_AddNewSelected);
      // 
      // textBoxPostalAddress1
      // 
      this.textBoxPostalAddress1.Caption = "Post Code";
      this.textBoxPostalAddress1.CaptionWidth = 86;
      this.textBoxPostalAddress1.Description = "53-1<->31-5";
      this.textBoxPostalAddress1.DescriptionLinkTarget = "Accounting:BankStatement:CURDetail";
      this.textBoxPostalAddress1.DescriptionWidth = 80;
      this.textBoxPostalAddress1.DockDescription = System.Windows.Forms.DockStyle.Right;
      this.textBoxPostalAddress1.Location = new System.Drawing.Point(20, 150);
      this.textBoxPostalAddress1.Name = "textBoxPostalAddress1";
      this.textBoxPostalAddress1.ShowDescription = true;
      this.textBoxPostalAddress1.Size = new System.Drawing.Size(226, 24);
      this.textBoxPostalAddress1.TabIndex = 4;
      this.textBoxPostalAddress1.TextBoxHeight = 24;
      // 
      // textBoxPostalAddress2
      // 
      this.textBoxPostalAddress2.Caption = "Address 1";
      this.textBoxPostalAddress2.CaptionWidth = 86;
      this.textBoxPostalAddress2.Location = new System.Drawing.Point(20, 30);
      this.textBoxPostalAddress2.Name = "textBoxPostalAddress2";
      this.textBoxPostalAddress2.Size = new System.Drawing.Size(226, 24);
      this.textBoxPostalAddress2.TabIndex = 0;
      this.textBoxPostalAddress2.TextBoxHeight = 24;
      // 
      // textBoxPostalSuburb
      // 
      this.textBoxPostalSuburb.Caption = "Address 2";
      this.textBoxPostalSuburb.CaptionWidth = 86;
      this.textBoxPostalSuburb.Location = new System.Drawing.Point(20, 60);
      this.textBoxPostalSuburb.Name = "textBoxPostalSuburb";
      this.textBoxPostalSuburb.Size = new System.Drawing.Size(226, 24);
      this.textBoxPostalSuburb.TabIndex = 1;
      this.textBoxPostalSuburb.TextBoxHeight = 24;
      // 
      // textBoxPostalPostCode
      // 
      this.textBoxPostalPostCode.Caption = "Suburb";
      this.textBoxPostalPostCode.CaptionWidth = 86;
      this.textBoxPostalPostCode.Location = new System.Drawing.Point(20, 90);
      this.textBoxPostalPostCode.Name = "textBoxPostalPostCode";
      this.textBoxPostalPostCode.Size = new System.Drawing.Size(226, 24);
      this.textBoxPostalPostCode.TabIndex = 2;
      this.textBoxPostalPostCode.TextBoxHeight = 24;
      // 
      // groupBoxPhysical
      // 
      this.groupBoxPhysical.Controls.Add(this.comboBoxPhysicalCity);
      this.groupBoxPhysical.Controls.Add(this.comboBoxPhysicalCountry);
      this.groupBoxPhysical.Controls.Add(this.textBoxPhysicalAddress1);
      this.groupBoxPhysical.Controls.Add(this.textBoxPhysicalAddress2);
      this.groupBoxPhysical.Controls.Add(this.textBoxPhysicalSuburb);
      this.groupBoxPhysical.Controls.Add(this.textBoxPhysicalPostCode);
      this.groupBoxPhysical.Dock = System.Windows.Forms.DockStyle.Left;
      this.groupBoxPhysical.Location = new System.Drawing.Point(260, 0);
      this.groupBoxPhysical.Name = "groupBoxPhysical";
      this.groupBoxPhysical.Size = new System.Drawing.Size(260, 304);
      this.groupBoxPhysical.TabIndex = 1;
      this.groupBoxPhysical.TabStop = false;
      this.groupBoxPhysical.Text = "Postal";
      // 
      // comboBoxPhysicalCity
      // 
      this.comboBoxPhysicalCity.Caption = "Location";
      this.comboBoxPhysicalCity.CaptionWidth = 86;
      this.comboBoxPhysicalCity.IncludeAddNew = true;
      this.comboBoxPhysicalCity.Location = new System.Drawing.Point(20, 120);
      this.comboBoxPhysicalCity.Name = "comboBoxPhysicalCity";
      this.comboBoxPhysicalCity.Size = new System.Drawing.Size(226, 24);
      this.comboBoxPhysicalCity.TabIndex = 3;
      this.comboBoxPhysicalCity.AddNewSelected += new System.EventHandler(this.ComboBoxPhysicalCity_AddNewSelected);
      // 
      // comboBoxPhysicalCountry
      // 
      this.comboBoxPhysicalCountry.Caption = "Country";
      this.comboBoxPhysicalCountry.CaptionWidth = 86;
      this.comboBoxPhysicalCountry.IncludeAddNew = true;
      this.comboBoxPhysicalCountry.Location = new System.Drawing.Point(20, 180);
      this.comboBoxPhysicalCountry.Name = "comboBoxPhysicalCountry";
      this.comboBoxPhysicalCountry.Size = new System.Drawing.Size(226, 26);
      this.comboBoxPhysicalCountry.TabIndex = 5;
      this.comboBoxPhysicalCountry.AddNewSelected += new System.EventHandler(this.ComboBoxPhysicalCountry_AddNewSelected);
      // 
      // textBoxPhysicalAddress1
      // 
      this.textBoxPhysicalAddress1.Caption = "Post Code";
      this.textBoxPhysicalAddress1.CaptionWidth = 86;
      this.textBoxPhysicalAddress1.Description = "53-1<->31-5";
      this.textBoxPhysicalAddress1.DescriptionLinkTarget = "Accounting:BankStatement:CURDetail";
      this.textBoxPhysicalAddress1.DescriptionWidth = 80;
      this.textBoxPhysicalAddress1.DockDescription = System.Windows.Forms.DockStyle.Right;
      this.textBoxPhysicalAddress1.Location = new System.Drawing.Point(20, 150);
      this.textBoxPhysicalAddress1.Name = "textBoxPhysicalAddress1";
      this.textBoxPhysicalAddress1.ShowDescription = true;
      this.textBoxPhysicalAddress1.Size = new System.Drawing.Size(226, 24);
      this.textBoxPhysicalAddress1.TabIndex = 4;
      this.textBoxPhysicalAddress1.TextBoxHeight = 24;
      // 
      // textBoxPhysicalAddress2
      // 
      this.textBoxPhysicalAddress2.Caption = "Address 1";
      this.textBoxPhysicalAddress2.CaptionWidth = 86;
      this.textBoxPhysicalAddress2.Location = new System.Drawing.Point(20, 30);
      this.textBoxPhysicalAddress2.Name = "textBoxPhysicalAddress2";
      this.textBoxPhysicalAddress2.Size = new System.Drawing.Size(226, 24);
      this.textBoxPhysicalAddress2.TabIndex = 0;
      this.textBoxPhysicalAddress2.TextBoxHeight = 24;
      // 
      // textBoxPhysicalSuburb
      // 
      this.textBoxPhysicalSuburb.Caption = "Address 2";
      this.textBoxPhysicalSuburb.CaptionWidth = 86;
      this.textBoxPhysicalSuburb.Location = new System.Drawing.Point(20, 60);
      this.textBoxPhysicalSuburb.Name = "textBoxPhysicalSuburb";
      this.textBoxPhysicalSuburb.Size = new System.Drawing.Size(226, 24);
      this.textBoxPhysicalSuburb.TabIndex = 1;
      this.textBoxPhysicalSuburb.TextBoxHeight = 24;
      // 
      // textBoxPhysicalPostCode
      // 
      this.textBoxPhysicalPostCode.Caption = "Suburb";
      this.textBoxPhysicalPostCode.CaptionWidth = 86;
      this.textBoxPhysicalPostCode.Location = new System.Drawing.Point(20, 90);
      this.textBoxPhysicalPostCode.Name = "textBoxPhysicalPostCode";
      this.textBoxPhysicalPostCode.Size = new System.Drawing.Size(226, 24);
      this.textBoxPhysicalPostCode.TabIndex = 2;
      this.textBoxPhysicalPostCode.TextBoxHeight = 24;
      // 
      // groupBoxProperties
      // 
      this.groupBoxProperties.Controls.Add(this.comboBoxDealer);
      this.groupBoxProperties.Controls.Add(this.comboBoxSalesPerson);
      this.groupBoxProperties.Controls.Add(this.appDateTimeBoxDueDate);
      this.groupBoxProperties.Controls.Add(this.appTextBoxReference);
      this.groupBoxProperties.Controls.Add(this.appLabelCreationDate);
      this.groupBoxProperties.Controls.Add(this.appLabelStatus);
      this.groupBoxProperties.Controls.Add(this.appDateTimeBoxInvoiceDate);
      this.groupBoxProperties.Controls.Add(this.labelTypeCaption);
      this.groupBoxProperties.Controls.Add(this.labelTypeValue);
      this.groupBoxProperties.Dock = System.Windows.Forms.DockStyle.Left;
      this.groupBoxProperties.Location = new System.Drawing.Point(0, 0);
      this.groupBoxProperties.Name = "groupBoxProperties";
      this.groupBoxProperties.Size = new System.Drawing.Size(260, 304);
      this.groupBoxProperties.TabIndex = 0;
      this.groupBoxProperties.TabStop = false;
      this.groupBoxProperties.Text = "Properties";
      // 
      // comboBoxDealer
      // 
      this.comboBoxDealer.Caption = "Dealer";
      this.comboBoxDealer.CaptionWidth = 86;
      this.comboBoxDealer.Location = new System.Drawing.Point(20, 180);
      this.comboBoxDealer.Name = "comboBoxDealer";
      this.comboBoxDealer.Size = new System.Drawing.Size(226, 24);
      this.comboBoxDealer.TabIndex = 7;
      // 
      // comboBoxSalesPerson
      // 
      this.comboBoxSalesPerson.Caption = "Sales Person";
      this.comboBoxSalesPerson.CaptionWidth = 86;
      this.comboBoxSalesPerson.Location = new System.Drawing.Point(20, 210);
      this.comboBoxSalesPerson.Name = "comboBoxSalesPerson";
      this.comboBoxSalesPerson.Size = new System.Drawing.Size(226, 24);
      this.comboBoxSalesPerson.TabIndex = 8;
      // 
      // appDateTimeBoxDueDate
      // 
      this.appDateTimeBoxDueDate.Caption = "Due Date";
      this.appDateTimeBoxDueDate.CaptionWidth = 86;
      this.appDateTimeBoxDueDate.CustomFormat = null;
      this.appDateTimeBoxDueDate.Location = new System.Drawing.Point(20, 150);
      this.appDateTimeBoxDueDate.Name = "appDateTimeBoxDueDate";
      this.appDateTimeBoxDueDate.Size = new System.Drawing.Size(226, 24);
      this.appDateTimeBoxDueDate.TabIndex = 6;
      // 
      // appTextBoxReference
      // 
      this.appTextBoxReference.Caption = "Reference";
      this.appTextBoxReference.CaptionWidth = 86;
      this.appTextBoxReference.Location = new System.Drawing.Point(20, 120);
      this.appTextBoxReference.Name = "appTextBoxReference";
      this.appTextBoxReference.Size = new System.Drawing.Size(226, 24);
      this.appTextBoxReference.TabIndex = 5;
      this.appTextBoxReference.TextBoxHeight = 24;
      // 
      // appLabelCreationDate
      // 
      this.appLabelCreationDate.Caption = "Invoice Date";
      this.appLabelCreationDate.HelpTopic = null;
      this.appLabelCreationDate.Location = new System.Drawing.Point(20, 60);
      this.appLabelCreationDate.Name = "appLabelCreationDate";
      this.appLabelCreationDate.Size = new System.Drawing.Size(80, 24);
      this.appLabelCreationDate.TabIndex = 2;
      this.appLabelCreationDate.TabStop = false;
      // 
      // appLabelStatus
      // 
      this.appLabelStatus.HelpTopic = null;
      this.appLabelStatus.Location = new System.Drawing.Point(106, 60);
      this.appLabelStatus.Name = "appLabelStatus";
      this.appLabelStatus.Size = new System.Drawing.Size(140, 24);
      this.appLabelStatus.TabIndex = 3;
      this.appLabelStatus.TabStop = false;
      // 
      // appDateTimeBoxInvoiceDate
      // 
      this.appDateTimeBoxInvoiceDate.Caption = "Sale Date";
      this.appDateTimeBoxInvoiceDate.CaptionWidth = 86;
      this.appDateTimeBoxInvoiceDate.CustomFormat = null;
      this.appDateTimeBoxInvoiceDate.Location = new System.Drawing.Point(20, 90);
      this.appDateTimeBoxInvoiceDate.Name = "appDateTimeBoxInvoiceDate";
      this.appDateTimeBoxInvoiceDate.Size = new System.Drawing.Size(226, 24);
      this.appDateTimeBoxInvoiceDate.TabIndex = 4;
      // 
      // labelTypeCaption
      // 
      this.labelTypeCaption.Caption = "Invoice No";
      this.labelTypeCaption.HelpTopic = null;
      this.labelTypeCaption.Location = new System.Drawing.Point(20, 30);
      this.labelTypeCaption.Name = "labelTypeCaption";
      this.labelTypeCaption.Size = new System.Drawing.Size(80, 24);
      this.labelTypeCaption.TabIndex = 0;
      this.labelTypeCaption.TabStop = false;
      // 
      // labelTypeValue
      // 
      this.labelTypeValue.HelpTopic = null;
      this.labelTypeValue.Location = new System.Drawing.Point(106, 30);
      this.labelTypeValue.Name = "labelTypeValue";
      this.labelTypeValue.Size = new System.Drawing.Size(140, 24);
      this.labelTypeValue.TabIndex = 1;
      this.labelTypeValue.TabStop = false;
      // 
      // SaleInvoiceHeader
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
      this.Controls.Add(this.panelMain);
      this.Name = resources;
      this.Size = new System.Drawing.Size(778, 304);
      this.Controls.SetChildIndex(this.panelMain, 0);
      this.panelMain.ResumeLayout(false);
      this.groupBoxPostal.ResumeLayout(false);
      this.groupBoxPhysical.ResumeLayout(false);
      this.groupBoxProperties.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion

    #region Fields

    private System.Windows.Forms.Panel panelMain;
    private AppGroupBox groupBoxProperties;
    private AppLabel labelTypeCaption;
    /// <summary>
    /// Display only: Bind puts the customer name here and Fill never reads it back.
    /// </summary>
    private AppLabel labelTypeValue;
    private AppDateTimeBox appDateTimeBoxInvoiceDate;
    private AppLabel appLabelCreationDate;
    /// <summary>
    /// Display only: Bind shows the invoice number here as text and Fill does not write it back.
    /// </summary>
    private AppLabel appLabelStatus;
    private AppTextBox appTextBoxReference;
    private AppDateTimeBox appDateTimeBoxDueDate;
    private AppGroupBox groupBoxPostal;
    private AppComboBox comboBoxPostalCity;
    private AppComboBox comboBoxPostalCountry;
    /// <summary>
    /// Captioned Post Code, with a description docked to its right. In both address groups the
    /// captions, not the names, tell which value each box holds.
    /// </summary>
    private AppTextBox textBoxPostalAddress1;
    private AppTextBox textBoxPostalAddress2;
    private AppTextBox textBoxPostalSuburb;
    private AppTextBox textBoxPostalPostCode;
    private AppGroupBox groupBoxPhysical;
    private AppComboBox comboBoxPhysicalCity;
    private AppComboBox comboBoxPhysicalCountry;
    /// <summary>
    /// Captioned Post Code, like its counterpart in groupBoxPostal.
    /// </summary>
    private AppTextBox textBoxPhysicalAddress1;
    private AppTextBox textBoxPhysicalAddress2;
    private AppTextBox textBoxPhysicalSuburb;
    private AppTextBox textBoxPhysicalPostCode;
    private AppComboBox comboBoxSalesPerson;
    private AppComboBox comboBoxDealer;
    private IContainer components;

    /// <summary>
    /// Set to the invoice on each Bind that gets a DOAccSaleInvoice. Fill writes to the object
    /// passed to it, not to this one.
    /// </summary>
    private Welvorio.Package.Core.DataObjects.DOAccSaleInvoice DataObject { get; set; }
    #endregion

    #region Public Methods

    public override void Bind(DOBase doBase)
    {
      var doAccSaleInvoice = doBase as Welvorio.Package.Core.DataObjects.DOAccSaleInvoice;
      // Any other object is ignored, and the controls keep whatever they showed before.
      if (doAccSaleInvoice != null)
      {
        try
        {
          // Cleared in the finally block, so the flag is reset even if a facade call below throws.
          IsBinding = true;
          DataObject = doAccSaleInvoice;

          var bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    var bfCompany = GetBFCompany(CurrentUserContext);

          // The customer name goes into the label beside the Invoice No caption, and the invoice
          // number into the label beside the Invoice Date caption.
          this.labelTypeValue.Caption = doAccSaleInvoice.CustomerName;
          this.appLabelStatus.Caption = doAccSaleInvoice.InvoiceNo.ToString();

          this.appDateTimeBoxInvoiceDate.Value = doAccSaleInvoice.InvoiceDate;

          this.appTextBoxReference.Value = doAccSaleInvoice.Reference;
          this.appDateTimeBoxDueDate.Value = doAccSaleInvoice.DueDate;

          // Every list is loaded before the matching SelectedGuid assignment, so the selection is
          // made against a filled list.
          this.comboBoxDealer.SetItems(
                        bfCompany.SelectDealerships(doAccSaleInvoice.CompanyId, false)
                    );

                    this.comboBoxSalesPerson.SetItems(bfCompany.SelectUsers(doAccSaleInvoice.SalesPersonId, true));

          this.comboBoxDealer.SelectedGuid = doAccSaleInvoice.CompanyId;
          this.comboBoxSalesPerson.SelectedGuid = doAccSaleInvoice.SalesPersonId;

          // Each lookup is passed the invoice's current id, the same id that is selected a few
          // lines below.
          this.comboBoxPostalCity.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.All, LookupExternalCollection.LocationCity, doAccSaleInvoice.PhysicalCityId, true)); ;
          this.comboBoxPostalCountry.SetItems(bfEnvironment.SelectCountries(doAccSaleInvoice.PhysicalCountryId, true));

          // The Physical properties go to the controls of groupBoxPostal, captioned Physical, and the
          // Postal properties to groupBoxPhysical, captioned Postal. Fill reads them back through the same pairs,
          // so changing a pairing here needs the same change there.
          this.textBoxPostalAddress2.Value = doAccSaleInvoice.PhysicalAddress1;
          this.textBoxPostalSuburb.Value = doAccSaleInvoice.PhysicalAddress2;
          this.textBoxPostalPostCode.Value = doAccSaleInvoice.PhysicalSuburb;
          this.comboBoxPostalCity.SelectedGuid = doAccSaleInvoice.PhysicalCityId;
          this.textBoxPostalAddress1.Value = doAccSaleInvoice.PhysicalPostCode;
          this.comboBoxPostalCountry.SelectedGuid = doAccSaleInvoice.PhysicalCountryId;

          // The group captioned Postal gets the same treatment, fed from the Postal properties.
          this.comboBoxPhysicalCity.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.All, LookupExternalCollection.LocationCity, doAccSaleInvoice.PostalCityId, true)); ;
          this.comboBoxPhysicalCountry.SetItems(bfEnvironment.SelectCountries(doAccSaleInvoice.PostalCountryId, true));

          this.textBoxPhysicalAddress2.Value = doAccSaleInvoice.PostalAddress1;
          this.textBoxPhysicalSuburb.Value = doAccSaleInvoice.PostalAddress2;
          this.textBoxPhysicalPostCode.Value = doAccSaleInvoice.PostalSuburb;
          this.comboBoxPhysicalCity.SelectedGuid = doAccSaleInvoice.PostalCityId;
          this.textBoxPhysicalAddress1.Value = doAccSaleInvoice.PostalPostCode;
          this.comboBoxPhysicalCountry.SelectedGuid = doAccSaleInvoice.PostalCountryId;
        }
        finally
        {
          // Runs whether or not binding completed.
          IsBinding = false;
        }
      }
    }

    public override void Fill(DOBase doBase)
    {
      var doAccSaleInvoice = doBase as Welvorio.Package.Core.DataObjects.DOAccSaleInvoice;
      // CustomerName and InvoiceNo are not written here, because they are only shown in labels.
      if (doAccSaleInvoice != null)
      {
        doAccSaleInvoice.InvoiceDate = this.appDateTimeBoxInvoiceDate.Value;
        doAccSaleInvoice.Reference = this.appTextBoxReference.Value;
        doAccSaleInvoice.DueDate = this.appDateTimeBoxDueDate.Value;
        doAccSaleInvoice.CompanyId = this.comboBoxDealer.SelectedGuid;
        doAccSaleInvoice.SalesPersonId = this.comboBoxSalesPerson.SelectedGuid;
        // Example: the box captioned Address 1 in the group captioned Physical feeds
        // PhysicalAddress1.
        doAccSaleInvoice.PhysicalAddress1 = this.textBoxPostalAddress2.Value;
        doAccSaleInvoice.PhysicalAddress2 = this.textBoxPostalSuburb.Value;
        doAccSaleInvoice.PhysicalSuburb = this.textBoxPostalPostCode.Value;
        doAccSaleInvoice.PhysicalCityId = this.comboBoxPostalCity.SelectedGuid;
        // textBoxPostalAddress1 is the box captioned Post Code, so it feeds PhysicalPostCode.
        doAccSaleInvoice.PhysicalPostCode = this.textBoxPostalAddress1.Value;
        doAccSaleInvoice.PhysicalCountryId = this.comboBoxPostalCountry.SelectedGuid;

        doAccSaleInvoice.PostalAddress1 = this.textBoxPhysicalAddress2.Value;
        doAccSaleInvoice.PostalAddress2 = this.textBoxPhysicalSuburb.Value;
        doAccSaleInvoice.PostalSuburb = this.textBoxPhysicalPostCode.Value;
        doAccSaleInvoice.PostalCityId = this.comboBoxPhysicalCity.SelectedGuid;
        // textBoxPhysicalAddress1 is captioned Post Code as well.
        doAccSaleInvoice.PostalPostCode = this.textBoxPhysicalAddress1.Value;
        doAccSaleInvoice.PostalCountryId = this.comboBoxPhysicalCountry.SelectedGuid;
      }
    }

        /// <summary>
        /// Adds a city from the Location dropdown of the group captioned Physical. A new
        /// LocationCity lookup is edited in a dialog and saved only on OK. On cancel nothing is
        /// saved, and the dropdown keeps its items and selection.
        /// </summary>
        private void ComboBoxPostalCity_AddNewSelected(object sender, EventArgs e)
        {
            var bfEnvironment = GetBFEnvironment(CurrentUserContext);
            var doLookupExternal = bfEnvironment.CreateLookupExternal(VehicleClass.All, LookupExternalCollection.LocationCity);
            var dialog = new EditLookupExternalDialog(CurrentUserContext, doLookupExternal);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                bfEnvironment.SaveLookupExternal(null, doLookupExternal);
                // The list is reloaded first so that the new city is one of its items, which lets
                // the next line select it.
                this.comboBoxPostalCity.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.All, LookupExternalCollection.LocationCity, doLookupExternal.Id, true));
                this.comboBoxPostalCity.SelectedGuid = doLookupExternal.Id;
            }
        }

        /// <summary>
        /// Same flow as the handler above, for the Location dropdown of the group captioned Postal.
        /// </summary>
        private void ComboBoxPhysicalCity_AddNewSelected(object sender, EventArgs e)
        {
            var bfEnvironment = GetBFEnvironment(CurrentUserContext);
            var doLookupExternal = bfEnvironment.CreateLookupExternal(VehicleClass.All, LookupExternalCollection.LocationCity);
            var dialog = new EditLookupExternalDialog(CurrentUserContext, doLookupExternal);
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                bfEnvironment.SaveLookupExternal(null, doLookupExternal);
                this.comboBoxPhysicalCity.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.All, LookupExternalCollection.LocationCity, doLookupExternal.Id, true));
                this.comboBoxPhysicalCity.SelectedGuid = doLookupExternal.Id;
            }
        }

    /// <summary>
    /// Adds a country for the group captioned Postal. A new country is edited in a dialog, saved
    /// only on OK, and the list is reloaded with its id before that id is selected. On cancel
    /// nothing changes.
    /// </summary>
    private void ComboBoxPhysicalCountry_AddNewSelected(object sender, EventArgs e)
    {
      var bfEnvironment = GetBFEnvironment(CurrentUserContext);
      var doCountry = bfEnvironment.CreateCountry();
      var dialog = new EditCountryDialog(CurrentUserContext, doCountry);
      if (dialog.ShowDialog(this) == DialogResult.OK)
      {
        bfEnvironment.SaveCountry(null, doCountry);
        this.comboBoxPhysicalCountry.SetItems(bfEnvironment.SelectCountries(doCountry.Id, true));
        this.comboBoxPhysicalCountry.SelectedGuid = doCountry.Id;
      }
    }

    /// <summary>
    /// Same flow as the handler above, for the Country dropdown of the group captioned Physical.
    /// </summary>
    private void ComboBoxPostalCountry_AddNewSelected(object sender, EventArgs e)
    {
      var bfEnvironment = GetBFEnvironment(CurrentUserContext);
      var doCountry = bfEnvironment.CreateCountry();
      var dialog = new EditCountryDialog(CurrentUserContext, doCountry);
      if (dialog.ShowDialog(this) == DialogResult.OK)
      {
        bfEnvironment.SaveCountry(null, doCountry);
        this.comboBoxPostalCountry.SetItems(bfEnvironment.SelectCountries(doCountry.Id, true));
        this.comboBoxPostalCountry.SelectedGuid = doCountry.Id;
      }
    }

    #endregion
  }
}
