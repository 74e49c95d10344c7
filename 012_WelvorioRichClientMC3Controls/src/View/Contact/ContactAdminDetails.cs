/*
 * Shows and edits the administrative details of a contact data object: active state, reference,
 * account owner, sales status, correspondence settings, marketing, comment and contact groups.
 * Bind copies a DOContactBase into the child controls, loading the owner,
 * correspondence-preference and contact-group lists through the company and environment facades.
 * Fill copies the control values back into the same object. Bind also resizes the sales-status box
 * to show the department or employee panel for that contact type. Two handlers link controls to
 * each other, and the add subordinate button raises a command instead of doing the work here.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
  using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using UtilitiesBusinessUtilities = Welvorio.Utilities.BusinessUtilities;
    using CommonBusinessUtilities = Welvorio.Utilities.BusinessUtilities;
    using PackageBusinessFacade = Welvorio.Package.Core.BusinessFacade;
    using FrameworkCoreDataObjects = GarveRo.Core.DataObjects;
    using FrameworkDataObjects = GarveRo.Core.DataObjects;
    using PackageCoreDataObjects = Welvorio.Package.Core.DataObjects;
    using ViewBase = Welvorio.RichClient.MC3Controls.View.Base;

    /// <summary>
  /// Code-behind for the ContactAdminDetails user control.
  /// </summary>
  public class ContactAdminDetails : Welvorio.RichClient.MC3Controls.View.Base.AppViewBase
  {
    /// <summary>
    /// Bind resets its Height to fit whichever of the department and employee panels is shown, so
    /// the designer height of 192 is overwritten on every bind.
    /// </summary>
    private ViewBase.AppGroupBox groupBoxSalesStatus;
    private ViewBase.AppGroupBox groupBoxComment;
    private Panel panelLeft;
    private Panel panelRight;
    private ViewBase.AppComboBox comboBoxAccountOwner;
    private ViewBase.AppGroupBox groupBoxCorrespondence;
    private ViewBase.AppCheckBox checkBoxEmail;
    private ViewBase.AppComboBox comboBoxCorrespondPref;
    private ViewBase.AppCheckBox checkBoxPhone;
    private ViewBase.AppCheckBox checkBoxNoCorrespondence;
    private ViewBase.AppCheckBox checkBoxPostal;
    private ViewBase.AppCheckBox checkBoxSms;
    private ViewBase.AppGroupBox groupBoxMarketing;
    private ViewBase.AppDateTimeBox dateTimeBoxMarketingLastDate;
    private ViewBase.AppCheckBox checkBoxMarketingAllowed;
    private Panel panelProspect;
    private ViewBase.AppRadioButton radioButtonProspect;
    private ViewBase.AppRadioButton radioButtonNotProspect;
    private ViewBase.AppLabel labelProspect;
    private ViewBase.AppGroupBox groupBoxGeneral;
    private Panel panelActive;
    private ViewBase.AppRadioButton radioButtonActive;
    private ViewBase.AppRadioButton radioButtonInactive;
    private ViewBase.AppLabel labelActive;
    private ViewBase.AppTextBox textBoxComment;
    /// <summary>
    /// Shown only for contacts of type Department; it holds the prospect radio pair.
    /// </summary>
    private Panel panelDepartment;
    /// <summary>
    /// Shown only for contacts of type Employee; it holds the sales-status check boxes and the add
    /// subordinate button.
    /// </summary>
    private Panel panelEmployee;
    private ViewBase.AppLabel labelEmployeeSalesStatus;
    private ViewBase.AppCheckBox checkBoxVehiclePurchase;
    private ViewBase.AppCheckBox checkBoxInsurance;
    private ViewBase.AppCheckBox checkBoxReconditioning;
    private ViewBase.AppCheckBox checkBoxSaleExtras;
    private ViewBase.AppCheckBox checkBoxFinance;
    private Panel panelAccountOwner;
    private ViewBase.AppButton buttonAddSubordinate;
    private ViewBase.AppGroupBox groupBoxContactGroups;
    /// <summary>
    /// Disabled while checkBoxIncludeGroups is checked, which keeps the group list fixed at all
    /// items.
    /// </summary>
    private Panel panelContactGroups;
    private ViewBase.AppLabel labelContactGroups;
    private ViewBase.AppCheckedListBox checkedListBoxContactGroups;
    private ViewBase.AppCheckBox checkBoxIncludeGroups;
    private ViewBase.AppTextBox textBoxReference;
    private ViewBase.AppLabel labelCorrespondenceNote;
    private ViewBase.AppCheckBox checkBoxCleanVehicleFee;
    /// <summary>
    /// InitializeComponent never assigns this, so Dispose finds it null unless something else sets
    /// it.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// Initializes a new instance of the <see cref="ContactAdminDetails" /> class.
    /// </summary>
    public ContactAdminDetails()
    {
      // Builds and docks every child control; Bind and Fill use these fields, so they work only
      // after this returns.
      this.InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">True if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        // Disposing a control also disposes the child controls in its Controls collection, so the
        // individual fields need no separate disposal.
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates and lays out the child controls.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBoxSalesStatus = new ViewBase.AppGroupBox();
      this.panelEmployee = new Panel();
      this.buttonAddSubordinate = new ViewBase.AppButton();
      this.checkBoxInsurance = new ViewBase.AppCheckBox();
      this.checkBoxReconditioning = new ViewBase.AppCheckBox();
      this.checkBoxSaleExtras = new ViewBase.AppCheckBox();
      this.checkBoxFinance = new ViewBase.AppCheckBox();
      this.checkBoxVehiclePurchase = new ViewBase.AppCheckBox();
      this.labelEmployeeSalesStatus = new ViewBase.AppLabel();
      this.panelDepartment = new Panel();
      this.panelProspect = new Panel();
      this.radioButtonProspect = new ViewBase.AppRadioButton();
      this.radioButtonNotProspect = new ViewBase.AppRadioButton();
      this.labelProspect = new ViewBase.AppLabel();
      this.panelAccountOwner = new Panel();
      this.comboBoxAccountOwner = new ViewBase.AppComboBox();
      this.groupBoxComment = new ViewBase.AppGroupBox();
      this.textBoxComment = new ViewBase.AppTextBox();
      this.panelLeft = new Panel();
      this.groupBoxCorrespondence = new ViewBase.AppGroupBox();
      this.labelCorrespondenceNote = new ViewBase.AppLabel();
      this.checkBoxNoCorrespondence = new ViewBase.AppCheckBox();
      this.checkBoxPostal = new ViewBase.AppCheckBox();
      this.checkBoxPhone = new ViewBase.AppCheckBox();
      this.checkBoxSms = new ViewBase.AppCheckBox();
      this.checkBoxEmail = new ViewBase.AppCheckBox();
      this.comboBoxCorrespondPref = new ViewBase.AppComboBox();
      this.groupBoxGeneral = new ViewBase.AppGroupBox();
      this.textBoxReference = new ViewBase.AppTextBox();
      this.panelActive = new Panel();
      this.radioButtonActive = new ViewBase.AppRadioButton();
      this.radioButtonInactive = new ViewBase.AppRadioButton();
      this.labelActive = new ViewBase.AppLabel();
      this.panelRight = new Panel();
      this.groupBoxContactGroups = new ViewBase.AppGroupBox();
      this.panelContactGroups = new Panel();
      this.labelContactGroups = new ViewBase.AppLabel();
      this.checkedListBoxContactGroups = new ViewBase.AppCheckedListBox();
      this.checkBoxIncludeGroups = new ViewBase.AppCheckBox();
      this.groupBoxMarketing = new ViewBase.AppGroupBox();
      this.dateTimeBoxMarketingLastDate = new ViewBase.AppDateTimeBox();
      this.checkBoxMarketingAllowed = new ViewBase.AppCheckBox();
      this.checkBoxCleanVehicleFee = new ViewBase.AppCheckBox();
      this.groupBoxSalesStatus.SuspendLayout();
      this.panelEmployee.SuspendLayout();
      this.panelDepartment.SuspendLayout();
      this.panelProspect.SuspendLayout();
      this.panelAccountOwner.SuspendLayout();
      this.groupBoxComment.SuspendLayout();
      this.panelLeft.SuspendLayout();
      this.groupBoxCorrespondence.SuspendLayout();
      this.groupBoxGeneral.SuspendLayout();
      this.panelActive.SuspendLayout();
      this.panelRight.SuspendLayout();
      this.groupBoxContactGroups.SuspendLayout();
      this.panelContactGroups.SuspendLayout();
      this.groupBoxMarketing.SuspendLayout();
      this.SuspendLayout();

      // groupBoxSalesStatus
      this.groupBoxSalesStatus.Controls.Add(this.panelEmployee);
      this.groupBoxSalesStatus.Controls.Add(this.panelDepartment);
      this.groupBoxSalesStatus.Controls.Add(this.panelAccountOwner);
      this.groupBoxSalesStatus.Dock = DockStyle.Top;
      this.groupBoxSalesStatus.Location = new System.Drawing.Point(0, 84);
      this.groupBoxSalesStatus.Name = "groupBoxSalesStatus";
      this.groupBoxSalesStatus.Size = new System.Drawing.Size(365, 192);
      this.groupBoxSalesStatus.TabIndex = 1;
      this.groupBoxSalesStatus.TabStop = false;

      // panelEmployee
      this.panelEmployee.Controls.Add(this.checkBoxCleanVehicleFee);
      this.panelEmployee.Controls.Add(this.buttonAddSubordinate);
      this.panelEmployee.Controls.Add(this.checkBoxInsurance);
      this.panelEmployee.Controls.Add(this.checkBoxReconditioning);
      this.panelEmployee.Controls.Add(this.checkBoxSaleExtras);
      this.panelEmployee.Controls.Add(this.checkBoxFinance);
      this.panelEmployee.Controls.Add(this.checkBoxVehiclePurchase);
      this.panelEmployee.Controls.Add(this.labelEmployeeSalesStatus);
      this.panelEmployee.Dock = DockStyle.Top;
      this.panelEmployee.Location = new System.Drawing.Point(3, 85);
      this.panelEmployee.Name = "panelEmployee";
      this.panelEmployee.Size = new System.Drawing.Size(359, 107);
      this.panelEmployee.TabIndex = 2;

      // buttonAddSubordinate
      this.buttonAddSubordinate.Location = new System.Drawing.Point(235, 26);
      this.buttonAddSubordinate.Name = "buttonAddSubordinate";
      this.buttonAddSubordinate.Size = new System.Drawing.Size(26, 20);
      this.buttonAddSubordinate.TabIndex = 4;
      this.buttonAddSubordinate.Click += new EventHandler(this.buttonAddSubordinate_Click);

      // checkBoxInsurance
      this.checkBoxInsurance.Location = new System.Drawing.Point(17, 54);
      this.checkBoxInsurance.Name = "checkBoxInsurance";
      this.checkBoxInsurance.Size = new System.Drawing.Size(112, 17);
      this.checkBoxInsurance.TabIndex = 5;

      // checkBoxReconditioning
      this.checkBoxReconditioning.Location = new System.Drawing.Point(17, 29);
      this.checkBoxReconditioning.Name = "checkBoxReconditioning";
      this.checkBoxReconditioning.Size = new System.Drawing.Size(112, 17);
      this.checkBoxReconditioning.TabIndex = 2;

      // checkBoxSaleExtras
      this.checkBoxSaleExtras.Location = new System.Drawing.Point(157, 54);
      this.checkBoxSaleExtras.Name = "checkBoxSaleExtras";
      this.checkBoxSaleExtras.Size = new System.Drawing.Size(112, 17);
      this.checkBoxSaleExtras.TabIndex = 6;

      // checkBoxFinance
      this.checkBoxFinance.Location = new System.Drawing.Point(157, 29);
      this.checkBoxFinance.Name = "checkBoxFinance";
      this.checkBoxFinance.Size = new System.Drawing.Size(72, 17);
      this.checkBoxFinance.TabIndex = 3;
      this.checkBoxFinance.ValueChanged += new EventHandler(this.checkBoxFinance_ValueChanged);

      // checkBoxVehiclePurchase
      this.checkBoxVehiclePurchase.Location = new System.Drawing.Point(157, 6);
      this.checkBoxVehiclePurchase.Name = "checkBoxVehiclePurchase";
      this.checkBoxVehiclePurchase.Size = new System.Drawing.Size(112, 17);
      this.checkBoxVehiclePurchase.TabIndex = 1;

      // labelEmployeeSalesStatus
      this.labelEmployeeSalesStatus.Location = new System.Drawing.Point(17, 3);
      this.labelEmployeeSalesStatus.Name = "labelEmployeeSalesStatus";
      this.labelEmployeeSalesStatus.Padding = new Padding(0, 2, 0, 0);
      this.labelEmployeeSalesStatus.Size = new System.Drawing.Size(105, 20);
      this.labelEmployeeSalesStatus.TabIndex = 0;
      this.labelEmployeeSalesStatus.TabStop = false;

      // panelDepartment
      this.panelDepartment.Controls.Add(this.panelProspect);
      this.panelDepartment.Controls.Add(this.labelProspect);
      this.panelDepartment.Dock = DockStyle.Top;
      this.panelDepartment.Location = new System.Drawing.Point(3, 55);
      this.panelDepartment.Name = "panelDepartment";
      this.panelDepartment.Size = new System.Drawing.Size(359, 30);
      this.panelDepartment.TabIndex = 1;

      // panelProspect
      this.panelProspect.Controls.Add(this.radioButtonProspect);
      this.panelProspect.Controls.Add(this.radioButtonNotProspect);
      this.panelProspect.Location = new System.Drawing.Point(157, 3);
      this.panelProspect.Name = "panelProspect";
      this.panelProspect.Size = new System.Drawing.Size(200, 24);
      this.panelProspect.TabIndex = 1;

      // radioButtonProspect
      this.radioButtonProspect.Location = new System.Drawing.Point(3, 2);
      this.radioButtonProspect.Name = "radioButtonProspect";
      this.radioButtonProspect.Size = new System.Drawing.Size(80, 17);
      this.radioButtonProspect.TabIndex = 0;

      // radioButtonNotProspect
      this.radioButtonNotProspect.Location = new System.Drawing.Point(89, 2);
      this.radioButtonNotProspect.Name = "radioButtonNotProspect";
      this.radioButtonNotProspect.Size = new System.Drawing.Size(80, 17);
      this.radioButtonNotProspect.TabIndex = 1;

      // labelProspect
      this.labelProspect.Location = new System.Drawing.Point(17, 3);
      this.labelProspect.Name = "labelProspect";
      this.labelProspect.Padding = new Padding(0, 2, 0, 0);
      this.labelProspect.Size = new System.Drawing.Size(105, 20);
      this.labelProspect.TabIndex = 0;
      this.labelProspect.TabStop = false;

      // panelAccountOwner
      this.panelAccountOwner.Controls.Add(this.comboBoxAccountOwner);
      this.panelAccountOwner.Dock = DockStyle.Top;
      this.panelAccountOwner.Location = new System.Drawing.Point(3, 16);
      this.panelAccountOwner.Name = "panelAccountOwner";
      this.panelAccountOwner.Size = new System.Drawing.Size(359, 39);
      this.panelAccountOwner.TabIndex = 0;

      // comboBoxAccountOwner
      this.comboBoxAccountOwner.DropDownWidth = 200;
      this.comboBoxAccountOwner.Location = new System.Drawing.Point(17, 12);
      this.comboBoxAccountOwner.Name = "comboBoxAccountOwner";
      this.comboBoxAccountOwner.Size = new System.Drawing.Size(340, 24);
      this.comboBoxAccountOwner.TabIndex = 0;

      // groupBoxComment
      this.groupBoxComment.Controls.Add(this.textBoxComment);
      this.groupBoxComment.Dock = DockStyle.Top;
      this.groupBoxComment.Location = new System.Drawing.Point(10, 84);
      this.groupBoxComment.Name = "groupBoxComment";
      this.groupBoxComment.Size = new System.Drawing.Size(475, 139);
      this.groupBoxComment.TabIndex = 1;
      this.groupBoxComment.TabStop = false;

      // textBoxComment
      this.textBoxComment.Location = new System.Drawing.Point(20, 28);
      this.textBoxComment.Multiline = true;
      this.textBoxComment.Name = "textBoxComment";
      this.textBoxComment.Size = new System.Drawing.Size(340, 106);
      this.textBoxComment.TabIndex = 0;
      this.textBoxComment.TextBoxHeight = 104;

      // panelLeft
      this.panelLeft.Controls.Add(this.groupBoxCorrespondence);
      this.panelLeft.Controls.Add(this.groupBoxSalesStatus);
      this.panelLeft.Controls.Add(this.groupBoxGeneral);
      this.panelLeft.Dock = DockStyle.Left;
      this.panelLeft.Location = new System.Drawing.Point(0, 0);
      this.panelLeft.Name = "panelLeft";
      this.panelLeft.Size = new System.Drawing.Size(365, 531);
      this.panelLeft.TabIndex = 0;

      // groupBoxCorrespondence
      this.groupBoxCorrespondence.Controls.Add(this.labelCorrespondenceNote);
      this.groupBoxCorrespondence.Controls.Add(this.checkBoxNoCorrespondence);
      this.groupBoxCorrespondence.Controls.Add(this.checkBoxPostal);
      this.groupBoxCorrespondence.Controls.Add(this.checkBoxPhone);
      this.groupBoxCorrespondence.Controls.Add(this.checkBoxSms);
      this.groupBoxCorrespondence.Controls.Add(this.checkBoxEmail);
      this.groupBoxCorrespondence.Controls.Add(this.comboBoxCorrespondPref);
      this.groupBoxCorrespondence.Dock = DockStyle.Top;
      this.groupBoxCorrespondence.Location = new System.Drawing.Point(0, 276);
      this.groupBoxCorrespondence.Name = "groupBoxCorrespondence";
      this.groupBoxCorrespondence.Size = new System.Drawing.Size(365, 214);
      this.groupBoxCorrespondence.TabIndex = 2;
      this.groupBoxCorrespondence.TabStop = false;

      // labelCorrespondenceNote
      this.labelCorrespondenceNote.Location = new System.Drawing.Point(20, 134);
      this.labelCorrespondenceNote.Name = "labelCorrespondenceNote";
      this.labelCorrespondenceNote.Padding = new Padding(0, 2, 0, 0);
      this.labelCorrespondenceNote.Size = new System.Drawing.Size(340, 60);
      this.labelCorrespondenceNote.TabIndex = 6;
      this.labelCorrespondenceNote.TabStop = false;

      // checkBoxNoCorrespondence
      this.checkBoxNoCorrespondence.Location = new System.Drawing.Point(20, 108);
      this.checkBoxNoCorrespondence.Name = "checkBoxNoCorrespondence";
      this.checkBoxNoCorrespondence.Size = new System.Drawing.Size(110, 20);
      this.checkBoxNoCorrespondence.TabIndex = 5;

      // checkBoxPostal
      this.checkBoxPostal.Location = new System.Drawing.Point(160, 82);
      this.checkBoxPostal.Name = "checkBoxPostal";
      this.checkBoxPostal.Size = new System.Drawing.Size(110, 20);
      this.checkBoxPostal.TabIndex = 4;

      // checkBoxPhone
      this.checkBoxPhone.Location = new System.Drawing.Point(20, 82);
      this.checkBoxPhone.Name = "checkBoxPhone";
      this.checkBoxPhone.Size = new System.Drawing.Size(110, 20);
      this.checkBoxPhone.TabIndex = 3;

      // checkBoxSms
      this.checkBoxSms.Location = new System.Drawing.Point(160, 56);
      this.checkBoxSms.Name = "checkBoxSms";
      this.checkBoxSms.Size = new System.Drawing.Size(110, 20);
      this.checkBoxSms.TabIndex = 2;

      // checkBoxEmail
      this.checkBoxEmail.Location = new System.Drawing.Point(20, 56);
      this.checkBoxEmail.Name = "checkBoxEmail";
      this.checkBoxEmail.Size = new System.Drawing.Size(110, 20);
      this.checkBoxEmail.TabIndex = 1;

      // comboBoxCorrespondPref
      this.comboBoxCorrespondPref.DropDownWidth = 200;
      this.comboBoxCorrespondPref.Location = new System.Drawing.Point(20, 28);
      this.comboBoxCorrespondPref.Name = "comboBoxCorrespondPref";
      this.comboBoxCorrespondPref.Size = new System.Drawing.Size(340, 24);
      this.comboBoxCorrespondPref.TabIndex = 0;

      // groupBoxGeneral
      this.groupBoxGeneral.Controls.Add(this.textBoxReference);
      this.groupBoxGeneral.Controls.Add(this.panelActive);
      this.groupBoxGeneral.Controls.Add(this.labelActive);
      this.groupBoxGeneral.Dock = DockStyle.Top;
      this.groupBoxGeneral.Location = new System.Drawing.Point(0, 0);
      this.groupBoxGeneral.Name = "groupBoxGeneral";
      this.groupBoxGeneral.Size = new System.Drawing.Size(365, 84);
      this.groupBoxGeneral.TabIndex = 0;
      this.groupBoxGeneral.TabStop = false;

      // textBoxReference
      this.textBoxReference.Location = new System.Drawing.Point(20, 56);
      this.textBoxReference.Name = "textBoxReference";
      this.textBoxReference.Size = new System.Drawing.Size(340, 22);
      this.textBoxReference.TabIndex = 2;

      // panelActive
      this.panelActive.Controls.Add(this.radioButtonActive);
      this.panelActive.Controls.Add(this.radioButtonInactive);
      this.panelActive.Location = new System.Drawing.Point(160, 28);
      this.panelActive.Name = "panelActive";
      this.panelActive.Size = new System.Drawing.Size(200, 24);
      this.panelActive.TabIndex = 1;

      // radioButtonActive
      this.radioButtonActive.Location = new System.Drawing.Point(3, 2);
      this.radioButtonActive.Name = "radioButtonActive";
      this.radioButtonActive.Caption = "Active";
      this.radioButtonActive.Size = new System.Drawing.Size(80, 17);
      this.radioButtonActive.TabIndex = 0;

      // radioButtonInactive
      this.radioButtonInactive.Location = new System.Drawing.Point(89, 2);
      this.radioButtonInactive.Name = "radioButtonInactive";
      this.radioButtonInactive.Caption = "Inactive";
      this.radioButtonInactive.Size = new System.Drawing.Size(80, 17);
      this.radioButtonInactive.TabIndex = 1;

      // labelActive
      this.labelActive.Location = new System.Drawing.Point(20, 28);
      this.labelActive.Name = "labelActive";
      this.labelActive.Text = "Active";
      this.labelActive.Padding = new Padding(0, 2, 0, 0);
      this.labelActive.Size = new System.Drawing.Size(105, 20);
      this.labelActive.TabIndex = 0;
      this.labelActive.TabStop = false;

      // panelRight
      this.panelRight.Controls.Add(this.groupBoxContactGroups);
      this.panelRight.Controls.Add(this.groupBoxComment);
      this.panelRight.Controls.Add(this.groupBoxMarketing);
      this.panelRight.Dock = DockStyle.Fill;
      this.panelRight.Location = new System.Drawing.Point(365, 0);
      this.panelRight.Name = "panelRight";
      this.panelRight.Padding = new Padding(10, 0, 0, 0);
      this.panelRight.Size = new System.Drawing.Size(485, 531);
      this.panelRight.TabIndex = 0;

      // groupBoxContactGroups
      this.groupBoxContactGroups.Controls.Add(this.panelContactGroups);
      this.groupBoxContactGroups.Controls.Add(this.checkBoxIncludeGroups);
      this.groupBoxContactGroups.Dock = DockStyle.Top;
      this.groupBoxContactGroups.Location = new System.Drawing.Point(10, 223);
      this.groupBoxContactGroups.Name = "groupBoxContactGroups";
      this.groupBoxContactGroups.Size = new System.Drawing.Size(475, 195);
      this.groupBoxContactGroups.TabIndex = 4;
      this.groupBoxContactGroups.TabStop = false;

      // panelContactGroups
      this.panelContactGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
      this.panelContactGroups.Controls.Add(this.labelContactGroups);
      this.panelContactGroups.Controls.Add(this.checkedListBoxContactGroups);
      this.panelContactGroups.Location = new System.Drawing.Point(20, 50);
      this.panelContactGroups.Name = "panelContactGroups";
      this.panelContactGroups.Size = new System.Drawing.Size(340, 134);
      this.panelContactGroups.TabIndex = 3;

      // labelContactGroups
      this.labelContactGroups.Location = new System.Drawing.Point(0, 0);
      this.labelContactGroups.Name = "labelContactGroups";
      this.labelContactGroups.Padding = new Padding(0, 2, 0, 0);
      this.labelContactGroups.Size = new System.Drawing.Size(340, 22);
      this.labelContactGroups.TabIndex = 2;
      this.labelContactGroups.TabStop = false;

      // checkedListBoxContactGroups
      this.checkedListBoxContactGroups.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.checkedListBoxContactGroups.Location = new System.Drawing.Point(0, 22);
      this.checkedListBoxContactGroups.Name = "checkedListBoxContactGroups";
      this.checkedListBoxContactGroups.Size = new System.Drawing.Size(340, 111);
      this.checkedListBoxContactGroups.SuppressExceptions = true;
      this.checkedListBoxContactGroups.TabIndex = 1;

      // checkBoxIncludeGroups
      this.checkBoxIncludeGroups.Location = new System.Drawing.Point(20, 28);
      this.checkBoxIncludeGroups.Name = "checkBoxIncludeGroups";
      this.checkBoxIncludeGroups.Size = new System.Drawing.Size(340, 17);
      this.checkBoxIncludeGroups.TabIndex = 1;
      this.checkBoxIncludeGroups.ValueChanged += new EventHandler(this.checkBoxIncludeGroups_ValueChanged);

      // groupBoxMarketing
      this.groupBoxMarketing.Controls.Add(this.dateTimeBoxMarketingLastDate);
      this.groupBoxMarketing.Controls.Add(this.checkBoxMarketingAllowed);
      this.groupBoxMarketing.Dock = DockStyle.Top;
      this.groupBoxMarketing.Location = new System.Drawing.Point(10, 0);
      this.groupBoxMarketing.Name = "groupBoxMarketing";
      this.groupBoxMarketing.Size = new System.Drawing.Size(475, 84);
      this.groupBoxMarketing.TabIndex = 0;
      this.groupBoxMarketing.TabStop = false;

      // dateTimeBoxMarketingLastDate
      this.dateTimeBoxMarketingLastDate.Location = new System.Drawing.Point(20, 56);
      this.dateTimeBoxMarketingLastDate.Name = "dateTimeBoxMarketingLastDate";
      this.dateTimeBoxMarketingLastDate.OriginalValue = new DateTime(0L);
      this.dateTimeBoxMarketingLastDate.ShowCheckBox = true;
      this.dateTimeBoxMarketingLastDate.Size = new System.Drawing.Size(340, 24);
      this.dateTimeBoxMarketingLastDate.TabIndex = 1;

      // checkBoxMarketingAllowed
      this.checkBoxMarketingAllowed.Location = new System.Drawing.Point(20, 28);
      this.checkBoxMarketingAllowed.Name = "checkBoxMarketingAllowed";
      this.checkBoxMarketingAllowed.Size = new System.Drawing.Size(340, 17);
      this.checkBoxMarketingAllowed.TabIndex = 0;

      // checkBoxCleanVehicleFee
      this.checkBoxCleanVehicleFee.Location = new System.Drawing.Point(17, 79);
      this.checkBoxCleanVehicleFee.Name = "checkBoxCleanVehicleFee";
      this.checkBoxCleanVehicleFee.Size = new System.Drawing.Size(112, 17);
      this.checkBoxCleanVehicleFee.TabIndex = 7;

      // ContactAdminDetails
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      this.Controls.Add(this.panelRight);
      this.Controls.Add(this.panelLeft);
      this.Name = "ContactAdminDetails";
      this.Size = new System.Drawing.Size(850, 531);
      this.groupBoxSalesStatus.ResumeLayout(false);
      this.panelEmployee.ResumeLayout(false);
      this.panelDepartment.ResumeLayout(false);
      this.panelProspect.ResumeLayout(false);
      this.panelAccountOwner.ResumeLayout(false);
      this.groupBoxComment.ResumeLayout(false);
      this.panelLeft.ResumeLayout(false);
      this.groupBoxCorrespondence.ResumeLayout(false);
      this.groupBoxGeneral.ResumeLayout(false);
      this.panelActive.ResumeLayout(false);
      this.panelRight.ResumeLayout(false);
      this.groupBoxContactGroups.ResumeLayout(false);
      this.panelContactGroups.ResumeLayout(false);
      this.groupBoxMarketing.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Binds the UI to the DO.
    /// </summary>
    /// <param name="doBase">The DO.</param>
    public override void Bind(FrameworkDataObjects.DOBase doBase)
    {
      // Any other data object type is ignored and the controls keep their values; Fill uses the
      // same guard.
      if (doBase as PackageCoreDataObjects.DOContactBase != null)
      {
        var doc = doBase as PackageCoreDataObjects.DOContactBase;
        var bfCompany = this.GetBFCompany (this.CurrentUserContext);
        var bfEnvironment = this.GetBFEnvironment (this.CurrentUserContext);

        // Height starts at 90, which fits the account owner panel alone; Department adds 30 (120)
        // and Employee adds 90 (180). Both panels are hidden first so that rebinding a different
        // contact type does not leave the old panel showing.
        this.groupBoxSalesStatus.Height = 90;
        this.panelDepartment.Visible = false;
        this.panelEmployee.Visible = false;

        if (doc.ContactType == PackageCoreDataObjects.ContactType.Department)
        {
          this.panelDepartment.Visible = true;
          this.groupBoxSalesStatus.Height += 30;
        }

        // ContactType holds one value, so at most one of these two branches runs.
        if (doc.ContactType == PackageCoreDataObjects.ContactType.Employee)
        {
          this.panelEmployee.Visible = true;
          this.groupBoxSalesStatus.Height += 90;
        }

        // Both radios are set from the same flag so that only one is on; Fill reads back only
        // radioButtonActive.
        this.radioButtonActive.Value = doc.Active;
        this.radioButtonInactive.Value = !doc.Active;
        this.textBoxReference.Value = doc.Reference;

        // The owner list is reloaded on each bind with the current owner id passed in, and
        // SelectedGuid is set only after the list holds the new items.
        this.comboBoxAccountOwner.SetItems(bfCompany.SelectUsers(doc.AccountOwnerId, true));
        this.comboBoxAccountOwner.SelectedGuid = doc.AccountOwnerId;

        this.radioButtonProspect.Value = doc.SalesStatusProspect;
        this.radioButtonNotProspect.Value = !doc.SalesStatusProspect;
        this.checkBoxVehiclePurchase.Value = doc.SalesStatusVehiclePurchase;
        this.checkBoxReconditioning.Value = doc.SalesStatusReconditioning;
        this.checkBoxFinance.Value = doc.SalesStatusFinance;
        this.checkBoxInsurance.Value = doc.SalesStatusInsurance;
        this.checkBoxSaleExtras.Value = doc.SalesStatusSaleExtras;
        this.checkBoxCleanVehicleFee.Value = doc.SalesStatusCleanVehicleFee;

        FrameworkDataObjects.DOBaseCollection doCorrespondPref = bfEnvironment.SelectLookupInternalCollection(PackageCoreDataObjects.LookupInternalCollection.CorrespondPref, Guid.Empty, true);
        this.comboBoxCorrespondPref.SetItems(doCorrespondPref);

        // Items are matched by their Member number against the enum value, so a CorrespondPref
        // whose integer is 2 selects the item with Member 2. With no match the selection is not
        // set here, and when several items match, the last one wins.
        foreach(PackageCoreDataObjects.DOLookupInternal doLookup in doCorrespondPref)
        {
            if (doLookup.Member == (int)doc.CorrespondPref)
            {
                this.comboBoxCorrespondPref.SelectedGuid = doLookup.Id;
            }
        }

        // Each box reflects one bit of the flags; for example, flags of Email|Phone check only
        // those two boxes.
        this.checkBoxEmail.Value = (doc.CorrespondFlags & PackageCoreDataObjects.CorrespondFlag.Email) > 0;
        this.checkBoxSms.Value = (doc.CorrespondFlags & PackageCoreDataObjects.CorrespondFlag.SMS) > 0;
        this.checkBoxPhone.Value = (doc.CorrespondFlags & PackageCoreDataObjects.CorrespondFlag.Phone) > 0;
        this.checkBoxPostal.Value = (doc.CorrespondFlags & PackageCoreDataObjects.CorrespondFlag.Postal) > 0;
        this.checkBoxNoCorrespondence.Value = (doc.CorrespondFlags & PackageCoreDataObjects.CorrespondFlag.None) > 0;

        // The button state is set directly instead of relying on checkBoxFinance_ValueChanged, so
        // it matches the bound value in either case.
        this.buttonAddSubordinate.Enabled = this.checkBoxFinance.Value;

        this.checkBoxMarketingAllowed.Value = doc.MarketingAllowed;
        this.dateTimeBoxMarketingLastDate.Value = doc.MarketingLastDate;
        this.textBoxComment.Value = doc.Comment;

        // Contact groups come from the external lookup with an undefined vehicle class, and the
        // contact's group ids then decide which items are checked.
        this.checkedListBoxContactGroups.SetItems(bfEnvironment.SelectLookupExternalCollection(PackageCoreDataObjects.VehicleClass.Undefined, PackageCoreDataObjects.LookupExternalCollection.ContactGroup, Guid.Empty, false));
        this.checkedListBoxContactGroups.SelectedGuids = doc.ContactGroupIds;
        // This is set after the group selection. When the include-groups handler runs with this
        // box checked, it selects every group and replaces the contact's own selection.
        this.checkBoxIncludeGroups.Value = doc.SalesStatusIncludeGroups;
      }
    }

    /// <summary>
    /// Fills the DO with values from the UI.
    /// </summary>
    /// <param name="doBase">The DO.</param>
    public override void Fill(FrameworkDataObjects.DOBase doBase)
    {
      if (doBase as PackageCoreDataObjects.DOContactBase != null)
      {
        var doc = doBase as PackageCoreDataObjects.DOContactBase;

        // Only the Active radio is read, so radioButtonInactive has no direct effect on the saved
        // value.
        doc.Active = this.radioButtonActive.Value;
        doc.Reference = this.textBoxReference.Value;
        doc.AccountOwnerId = this.comboBoxAccountOwner.SelectedGuid;

        doc.SalesStatusProspect = this.radioButtonProspect.Value;
        doc.SalesStatusVehiclePurchase = this.checkBoxVehiclePurchase.Value;
        doc.SalesStatusReconditioning = this.checkBoxReconditioning.Value;
        doc.SalesStatusFinance = this.checkBoxFinance.Value;
        doc.SalesStatusInsurance = this.checkBoxInsurance.Value;
        doc.SalesStatusSaleExtras = this.checkBoxSaleExtras.Value;
        doc.SalesStatusCleanVehicleFee = this.checkBoxCleanVehicleFee.Value;

        // When no lookup item is selected, CorrespondPref keeps its previous value instead of
        // being cleared.
        PackageCoreDataObjects.DOLookupInternal doLookup = this.comboBoxCorrespondPref.SelectedValue as PackageCoreDataObjects.DOLookupInternal;
        if (doLookup != null)
        {
          doc.CorrespondPref = (PackageCoreDataObjects.CorrespondFlag)doLookup.Member;
        }

        // The flags are rebuilt from zero, so a box unchecked since Bind drops its bit; without
        // this reset, old bits would survive the OR steps below.
        doc.CorrespondFlags = 0;
        if (this.checkBoxEmail.Value == true)
        {
          doc.CorrespondFlags |= PackageCoreDataObjects.CorrespondFlag.Email;
        }

        if (this.checkBoxSms.Value == true)
        {
          doc.CorrespondFlags |= PackageCoreDataObjects.CorrespondFlag.SMS;
        }

        if (this.checkBoxPhone.Value == true)
        {
          doc.CorrespondFlags |= PackageCoreDataObjects.CorrespondFlag.Phone;
        }

        if (this.checkBoxPostal.Value == true)
        {
          doc.CorrespondFlags |= PackageCoreDataObjects.CorrespondFlag.Postal;
        }

        if (this.checkBoxNoCorrespondence.Value == true)
        {
          doc.CorrespondFlags |= PackageCoreDataObjects.CorrespondFlag.None;
        }

        doc.MarketingAllowed = this.checkBoxMarketingAllowed.Value;
        doc.MarketingLastDate = this.dateTimeBoxMarketingLastDate.Value;
        doc.Comment = this.textBoxComment.Value;

        // While include groups is checked, the handler has selected every item, so every listed
        // group id is written.
        doc.ContactGroupIds = this.checkedListBoxContactGroups.SelectedGuids;
        doc.SalesStatusIncludeGroups = this.checkBoxIncludeGroups.Value;
      }
    }

    /// <summary>
    /// Enables the add subordinate button only when the finance sales status is set.
    /// </summary>
    /// <param name="sender">    sender
    /// </param>
    /// <param name="e">    Event args
    /// </param>
    private void checkBoxFinance_ValueChanged(object sender, EventArgs e)
    {
        // Runs on each change so the button follows the finance check box; Bind also sets the
        // button once directly.
        this.buttonAddSubordinate.Enabled = this.checkBoxFinance.Value;
    }

    /// <summary>
    /// Handles the Click event of the add subordinate button.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void buttonAddSubordinate_Click(object sender, EventArgs e)
    {
      // The click only raises an AddSubordinate command through OnCommandInvoked; this control
      // does no further work on it.
      UtilitiesBusinessUtilities.Events.CommandEventArgs args = new UtilitiesBusinessUtilities.Events.CommandEventArgs(ViewBase.AppCommand.AddSubordinate);
      this.OnCommandInvoked(sender, args);
    }

    /// <summary>
    /// Handles the ValueChanged event of the include groups check box.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
    private void checkBoxIncludeGroups_ValueChanged(object sender, EventArgs e)
    {
      // Checking selects all groups and disables the panel so that the selection cannot be edited.
      // Unchecking enables the panel again but leaves all groups selected until the user clears
      // them.
      if (this.checkBoxIncludeGroups.Value == true)
      {
        this.checkedListBoxContactGroups.SelectAll();
        this.panelContactGroups.Enabled = false;
        return;
      }

      this.panelContactGroups.Enabled = true;
    }
  }
}
