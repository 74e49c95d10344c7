/*
 * A WinForms view that shows one contact's name, personal, employment, contact-detail and referral
 * fields. Bind copies a DOContact into the controls and keeps it as Current, and Fill copies the
 * controls back into a DOContact. Most user actions, such as spouse and employer menu choices,
 * adding a referral method or picking a company, are not carried out here but raised through
 * OnCommandInvoked for the host to handle. Leaving a phone or email field with a new value
 * searches for other contacts holding it and lists any matches. Typing in the company field starts
 * a debounced autocomplete lookup.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarveRo.Core.Common;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Events;
using Welvorio.Utilities.Common.Resources;
using Welvorio.Package.Core.DataObjects.DTI;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Thread;


namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    public class ContactBasics : AppViewBase
    {
        private AppComboBox cboSalutation;
        private AppTextBox txtLastName;
        private AppTextBox txtFirstName;
        private AppTextBox txtMiddleName;
        private AppTextBox txtPreferredName;
        private AppGroupBox grpName;
        private AppGroupBox grpPersonal;
        private AppDateTimeBox dtpBirthDate;
        private AppTextBox txtLicenseVersion;
        private AppTextBox txtLicenseNumber;
        private AppLabel lblGender;
        private AppComboBox cboMaritalStatus;
        private AppGroupBox grpEmployment;
        private AppTextBox txtJobTitle;
        private Panel pnlLeft;
        private Panel pnlRight;
        private Panel pnlGender;
        private AppGroupBox grpContactDetails;
        private AppTextBox txtEmail;
        private AppTextBox txtPhone;
        private AppTextBox txtMobile;
        private AppTextBox txtDirectDial;
        private AppTextBox txtFax;
        private AppRadioButton rbMale;
        private AppRadioButton rbFemale;
        private AppGroupBox grpReferral;
        private AppComboBox cboReferralMethod;
        private AppLabel lblSpouseName;
        private AppLabel lblSpouse;
        private AppSplitButton btnSpouse;
        private ContextMenuStrip cmsSpouse;
        private ToolStripMenuItem miEditSpouse;
        private ToolStripMenuItem miAddSpouse;
        private ToolStripMenuItem miFindSpouse;
        private ToolStripMenuItem miRemoveSpouse;
        private AppSplitButton btnEmployer;
        private AppLabel lblEmployerName;
        private AppLabel lblEmployer;
        private ContextMenuStrip cmsEmployer;
        private ToolStripMenuItem miEditEmployer;
        private ToolStripMenuItem miAddEmployer;
        private ToolStripMenuItem miFindEmployer;
        private ToolStripMenuItem miRemoveEmployer;
        private AppRadioButton rbUnknownGender;
        private AppTextBox txtInitials;
        private AppButton btnSendEmail;
        private AppButton btnSendSms;
        private AppTextBox txtLegalReference;
        private IContainer components;

        /// <summary>
        /// One dispatcher is shared by every value change of the company field, so successive
        /// keystrokes all go through the same instance with the same 300 delay.
        /// </summary>
        DebounceDispatcher searchAndSuggestDispatcher = new DebounceDispatcher();

        /// <summary>
        /// The button images are set after InitializeComponent because the buttons do not exist
        /// before it runs.
        /// </summary>
        public ContactBasics()
        {
            InitializeComponent();

            btnSendSms.SetImage(ClientImages.IconMobilePhone);
            btnSendEmail.SetImage(ClientImages.IconEmail);
        }

        /// <summary>
        /// components owns both context menus, which are created with it as their container, so
        /// they are disposed with this control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. pnlLeft docks left and pnlRight fills the rest. Inside each panel the
        /// group boxes dock to the top, and the control added last sits highest: grpName is above
        /// grpPersonal, and grpEmployment is above contact details and referral. Reordering the
        /// Controls.Add calls therefore moves groups up or down. Tab order does not follow screen
        /// position: first name has TabIndex 1 at y=56, while last name has 3 at y=112. The field
        /// named txtLegalReference is captioned as Company.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.cboSalutation = new AppComboBox();
            this.txtLastName = new AppTextBox();
            this.txtFirstName = new AppTextBox();
            this.txtMiddleName = new AppTextBox();
            this.txtPreferredName = new AppTextBox();
            this.grpName = new AppGroupBox();
            this.txtInitials = new AppTextBox();
            this.grpPersonal = new AppGroupBox();
            this.btnSpouse = new AppSplitButton();
            this.cmsSpouse = new ContextMenuStrip(this.components);
            this.miEditSpouse = new ToolStripMenuItem();
            this.miAddSpouse = new ToolStripMenuItem();
            this.miFindSpouse = new ToolStripMenuItem();
            this.miRemoveSpouse = new ToolStripMenuItem();
            this.lblSpouseName = new AppLabel();
            this.lblSpouse = new AppLabel();
            this.pnlGender = new Panel();
            this.rbUnknownGender = new AppRadioButton();
            this.rbFemale = new AppRadioButton();
            this.rbMale = new AppRadioButton();
            this.cboMaritalStatus = new AppComboBox();
            this.lblGender = new AppLabel();
            this.dtpBirthDate = new AppDateTimeBox();
            this.txtLicenseVersion = new AppTextBox();
            this.txtLicenseNumber = new AppTextBox();
            this.grpEmployment = new AppGroupBox();
            this.btnEmployer = new AppSplitButton();
            this.cmsEmployer = new ContextMenuStrip(this.components);
            this.miEditEmployer = new ToolStripMenuItem();
            this.miAddEmployer = new ToolStripMenuItem();
            this.miFindEmployer = new ToolStripMenuItem();
            this.miRemoveEmployer = new ToolStripMenuItem();
            this.lblEmployerName = new AppLabel();
            this.lblEmployer = new AppLabel();
            this.txtJobTitle = new AppTextBox();
            this.pnlLeft = new Panel();
            this.pnlRight = new Panel();
            this.grpReferral = new AppGroupBox();
            this.cboReferralMethod = new AppComboBox();
            this.grpContactDetails = new AppGroupBox();
            this.btnSendSms = new AppButton();
            this.btnSendEmail = new AppButton();
            this.txtFax = new AppTextBox();
            this.txtDirectDial = new AppTextBox();
            this.txtEmail = new AppTextBox();
            this.txtPhone = new AppTextBox();
            this.txtMobile = new AppTextBox();
            this.txtLegalReference = new AppTextBox();
            this.grpName.SuspendLayout();
            this.grpPersonal.SuspendLayout();
            this.cmsSpouse.SuspendLayout();
            this.pnlGender.SuspendLayout();
            this.grpEmployment.SuspendLayout();
            this.cmsEmployer.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlRight.SuspendLayout();
            this.grpReferral.SuspendLayout();
            this.grpContactDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboSalutation
            // 
            this.cboSalutation.Caption = Strings.Salutation;
            this.cboSalutation.DropDownWidth = 200;
            this.cboSalutation.Location = new Point(20, 28);
            this.cboSalutation.Name = "cboSalutation";
            this.cboSalutation.Size = new Size(340, 24);
            this.cboSalutation.TabIndex = 0;
            this.cboSalutation.ValueChanged += new EventHandler(this.cboSalutation_ValueChanged);
            // 
            // txtLastName
            // 
            this.txtLastName.Caption = Strings.Last_Name;
            this.txtLastName.Location = new Point(20, 112);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new Size(340, 24);
            this.txtLastName.TabIndex = 3;
            this.txtLastName.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // txtFirstName
            // 
            this.txtFirstName.Caption = Strings.First_Name;
            this.txtFirstName.Location = new Point(20, 56);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new Size(340, 24);
            this.txtFirstName.TabIndex = 1;
            this.txtFirstName.ValidationStatus = ControlValidationStatus.Highlighted;
            this.txtFirstName.ValueChanged += new EventHandler(this.txtFirstName_ValueChanged);
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.Caption = Strings.Middle_Name;
            this.txtMiddleName.Location = new Point(20, 84);
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new Size(340, 24);
            this.txtMiddleName.TabIndex = 2;
            // 
            // txtPreferredName
            // 
            this.txtPreferredName.Caption = Strings.Preferred_Name;
            this.txtPreferredName.Location = new Point(20, 140);
            this.txtPreferredName.Name = "txtPreferredName";
            this.txtPreferredName.Size = new Size(340, 24);
            this.txtPreferredName.TabIndex = 4;
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.txtLegalReference);
            this.grpName.Controls.Add(this.txtInitials);
            this.grpName.Controls.Add(this.cboSalutation);
            this.grpName.Controls.Add(this.txtMiddleName);
            this.grpName.Controls.Add(this.txtPreferredName);
            this.grpName.Controls.Add(this.txtFirstName);
            this.grpName.Controls.Add(this.txtLastName);
            this.grpName.Dock = DockStyle.Top;
            this.grpName.Location = new Point(0, 0);
            this.grpName.Name = "grpName";
            this.grpName.Size = new Size(365, 220);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = Strings.Name;
            // 
            // txtInitials
            // 
            this.txtInitials.Caption = Strings.Initials;
            this.txtInitials.Location = new Point(20, 168);
            this.txtInitials.Name = "txtInitials";
            this.txtInitials.Size = new Size(340, 24);
            this.txtInitials.TabIndex = 5;
            // 
            // grpPersonal
            // 
            this.grpPersonal.Controls.Add(this.btnSpouse);
            this.grpPersonal.Controls.Add(this.lblSpouseName);
            this.grpPersonal.Controls.Add(this.lblSpouse);
            this.grpPersonal.Controls.Add(this.pnlGender);
            this.grpPersonal.Controls.Add(this.cboMaritalStatus);
            this.grpPersonal.Controls.Add(this.lblGender);
            this.grpPersonal.Controls.Add(this.dtpBirthDate);
            this.grpPersonal.Controls.Add(this.txtLicenseVersion);
            this.grpPersonal.Controls.Add(this.txtLicenseNumber);
            this.grpPersonal.Dock = DockStyle.Top;
            this.grpPersonal.Location = new Point(0, 220);
            this.grpPersonal.Name = "grpPersonal";
            this.grpPersonal.Size = new Size(365, 211);
            this.grpPersonal.TabIndex = 1;
            this.grpPersonal.TabStop = false;
            this.grpPersonal.Text = Strings.Personal;
            // 
            // btnSpouse
            // 
            this.btnSpouse.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrowClicked;
            this.btnSpouse.ContextMenuStrip = this.cmsSpouse;
            this.btnSpouse.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrowDisabled;
            this.btnSpouse.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrowFocused;
            this.btnSpouse.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrowHover;
            this.btnSpouse.ImageAlign = ContentAlignment.MiddleRight;
            this.btnSpouse.ImageKey = "DropDownArrow";
            this.btnSpouse.Location = new Point(308, 168);
            this.btnSpouse.Name = "btnSpouse";
            this.btnSpouse.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrow;
            this.btnSpouse.Size = new Size(54, 24);
            this.btnSpouse.TabIndex = 8;
            this.btnSpouse.Text = Strings.Edit_1;
            this.btnSpouse.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnSpouse.UseVisualStyleBackColor = true;
            this.btnSpouse.ButtonClick += new EventHandler(this.btnSpouse_ButtonClick);
            // 
            // cmsSpouse
            // 
            this.cmsSpouse.Items.AddRange(new ToolStripItem[] {
                this.miEditSpouse,
                this.miAddSpouse,
                this.miFindSpouse,
                this.miRemoveSpouse});
            this.cmsSpouse.Name = "cmsSplitButton";
            this.cmsSpouse.Size = new Size(170, 92);
            // 
            // miEditSpouse
            // 
            this.miEditSpouse.Name = "miEditSpouse";
            this.miEditSpouse.Size = new Size(169, 22);
            this.miEditSpouse.Text = Strings.Edit;
            this.miEditSpouse.Click += new EventHandler(this.miEditSpouse_Click);
            // 
            // miAddSpouse
            // 
            this.miAddSpouse.Name = "miAddSpouse";
            this.miAddSpouse.Size = new Size(169, 22);
            this.miAddSpouse.Text = Strings.Add_New;
            this.miAddSpouse.Click += new EventHandler(this.miAddSpouse_Click);
            // 
            // miFindSpouse
            // 
            this.miFindSpouse.Name = "miFindSpouse";
            this.miFindSpouse.Size = new Size(169, 22);
            this.miFindSpouse.Text = Strings.Find_Existing;
            this.miFindSpouse.Click += new EventHandler(this.miFindSpouse_Click);
            // 
            // miRemoveSpouse
            // 
            this.miRemoveSpouse.Name = "miRemoveSpouse";
            this.miRemoveSpouse.Size = new Size(169, 22);
            this.miRemoveSpouse.Text = Strings.Remove;
            this.miRemoveSpouse.Click += new EventHandler(this.miRemoveSpouse_Click);
            // 
            // lblSpouseName
            // 
            this.lblSpouseName.Location = new Point(160, 167);
            this.lblSpouseName.Name = "lblSpouseName";
            this.lblSpouseName.Size = new Size(138, 24);
            this.lblSpouseName.TabIndex = 7;
            this.lblSpouseName.TabStop = false;
            // 
            // lblSpouse
            // 
            this.lblSpouse.Caption = Strings.Spouse;
            this.lblSpouse.Location = new Point(20, 168);
            this.lblSpouse.Name = "lblSpouse";
            this.lblSpouse.Size = new Size(105, 24);
            this.lblSpouse.TabIndex = 6;
            this.lblSpouse.TabStop = false;
            // 
            // pnlGender
            // 
            this.pnlGender.Controls.Add(this.rbUnknownGender);
            this.pnlGender.Controls.Add(this.rbFemale);
            this.pnlGender.Controls.Add(this.rbMale);
            this.pnlGender.Location = new Point(160, 112);
            this.pnlGender.Name = "pnlGender";
            this.pnlGender.Size = new Size(202, 24);
            this.pnlGender.TabIndex = 4;
            // 
            // rbUnknownGender
            // 
            this.rbUnknownGender.Caption = Strings.Unknown;
            this.rbUnknownGender.Location = new Point(3, 2);
            this.rbUnknownGender.Name = "rbUnknownGender";
            this.rbUnknownGender.Size = new Size(82, 20);
            this.rbUnknownGender.TabIndex = 0;
            // 
            // rbFemale
            // 
            this.rbFemale.Caption = Strings.Female;
            this.rbFemale.Location = new Point(86, 2);
            this.rbFemale.Name = "rbFemale";
            this.rbFemale.Size = new Size(50, 20);
            this.rbFemale.TabIndex = 1;
            // 
            // rbMale
            // 
            this.rbMale.Caption = Strings.Male;
            this.rbMale.Location = new Point(137, 2);
            this.rbMale.Name = "rbMale";
            this.rbMale.Size = new Size(62, 20);
            this.rbMale.TabIndex = 2;
            // 
            // cboMaritalStatus
            // 
            this.cboMaritalStatus.Caption = Strings.Marital_Status;
            this.cboMaritalStatus.DropDownWidth = 200;
            this.cboMaritalStatus.Location = new Point(20, 140);
            this.cboMaritalStatus.Name = "cboMaritalStatus";
            this.cboMaritalStatus.Size = new Size(340, 24);
            this.cboMaritalStatus.TabIndex = 5;
            // 
            // lblGender
            // 
            this.lblGender.Caption = Strings.Gender;
            this.lblGender.Location = new Point(20, 112);
            this.lblGender.Name = "lblGender";
            this.lblGender.Size = new Size(105, 20);
            this.lblGender.TabIndex = 3;
            this.lblGender.TabStop = false;
            // 
            // dtpBirthDate
            // 
            this.dtpBirthDate.Caption = Strings.Birth_Date;
            this.dtpBirthDate.Location = new Point(20, 28);
            this.dtpBirthDate.Name = "dtpBirthDate";
            this.dtpBirthDate.OriginalValue = new DateTime(0L);
            this.dtpBirthDate.Size = new Size(340, 24);
            this.dtpBirthDate.TabIndex = 0;
            this.dtpBirthDate.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // txtLicenseVersion
            // 
            this.txtLicenseVersion.Caption = Strings.License_Version;
            this.txtLicenseVersion.Location = new Point(20, 84);
            this.txtLicenseVersion.Name = "txtLicenseVersion";
            this.txtLicenseVersion.Size = new Size(340, 24);
            this.txtLicenseVersion.TabIndex = 2;
            this.txtLicenseVersion.Transform = InputTransform.Uppercase;
            this.txtLicenseVersion.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // txtLicenseNumber
            // 
            this.txtLicenseNumber.Caption = Strings.License_Number;
            this.txtLicenseNumber.Location = new Point(20, 56);
            this.txtLicenseNumber.Name = "txtLicenseNumber";
            this.txtLicenseNumber.Size = new Size(340, 24);
            this.txtLicenseNumber.TabIndex = 1;
            this.txtLicenseNumber.Transform = InputTransform.Uppercase;
            this.txtLicenseNumber.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // grpEmployment
            // 
            this.grpEmployment.Controls.Add(this.btnEmployer);
            this.grpEmployment.Controls.Add(this.lblEmployerName);
            this.grpEmployment.Controls.Add(this.lblEmployer);
            this.grpEmployment.Controls.Add(this.txtJobTitle);
            this.grpEmployment.Dock = DockStyle.Top;
            this.grpEmployment.Location = new Point(10, 0);
            this.grpEmployment.Name = "grpEmployment";
            this.grpEmployment.Size = new Size(381, 84);
            this.grpEmployment.TabIndex = 0;
            this.grpEmployment.TabStop = false;
            this.grpEmployment.Text = Strings.Employment;
            // 
            // btnEmployer
            // 
            this.btnEmployer.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrowClicked;
            this.btnEmployer.ContextMenuStrip = this.cmsEmployer;
            this.btnEmployer.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrowDisabled;
            this.btnEmployer.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrowFocused;
            this.btnEmployer.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrowHover;
            this.btnEmployer.ImageAlign = ContentAlignment.MiddleRight;
            this.btnEmployer.ImageKey = "DropDownArrow";
            this.btnEmployer.Location = new Point(306, 28);
            this.btnEmployer.Name = "btnEmployer";
            this.btnEmployer.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.DropDownArrow;
            this.btnEmployer.Size = new Size(54, 24);
            this.btnEmployer.TabIndex = 2;
            this.btnEmployer.Text = Strings.Edit_1;
            this.btnEmployer.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnEmployer.UseVisualStyleBackColor = true;
            this.btnEmployer.ButtonClick += new EventHandler(this.btnEmployer_ButtonClick);
            // 
            // cmsEmployer
            // 
            this.cmsEmployer.Items.AddRange(new ToolStripItem[] {
                this.miEditEmployer,
                this.miAddEmployer,
                this.miFindEmployer,
                this.miRemoveEmployer});
            this.cmsEmployer.Name = "cmsSplitButton";
            this.cmsEmployer.Size = new Size(170, 92);
            // 
            // miEditEmployer
            // 
            this.miEditEmployer.Name = "miEditEmployer";
            this.miEditEmployer.Size = new Size(169, 22);
            this.miEditEmployer.Text = Strings.Edit;
            this.miEditEmployer.Click += new EventHandler(this.miEditEmployer_Click);
            // 
            // miAddEmployer
            // 
            this.miAddEmployer.Name = "miAddEmployer";
            this.miAddEmployer.Size = new Size(169, 22);
            this.miAddEmployer.Text = Strings.Add_New;
            this.miAddEmployer.Click += new EventHandler(this.miAddEmployer_Click);
            // 
            // miFindEmployer
            // 
            this.miFindEmployer.Name = "miFindEmployer";
            this.miFindEmployer.Size = new Size(169, 22);
            this.miFindEmployer.Text = Strings.Find_Existing;
            this.miFindEmployer.Click += new EventHandler(this.miFindEmployer_Click);
            // 
            // miRemoveEmployer
            // 
            this.miRemoveEmployer.Name = "miRemoveEmployer";
            this.miRemoveEmployer.Size = new Size(169, 22);
            this.miRemoveEmployer.Text = Strings.Remove;
            this.miRemoveEmployer.Click += new EventHandler(this.miRemoveEmployer_Click);
            // 
            // lblEmployerName
            // 
            this.lblEmployerName.Location = new Point(160, 28);
            this.lblEmployerName.Name = "lblEmployerName";
            this.lblEmployerName.Size = new Size(138, 24);
            this.lblEmployerName.TabIndex = 1;
            this.lblEmployerName.TabStop = false;
            // 
            // lblEmployer
            // 
            this.lblEmployer.Caption = Strings.Employer;
            this.lblEmployer.Location = new Point(20, 28);
            this.lblEmployer.Name = "lblEmployer";
            this.lblEmployer.Size = new Size(105, 24);
            this.lblEmployer.TabIndex = 0;
            this.lblEmployer.TabStop = false;
            // 
            // txtJobTitle
            // 
            this.txtJobTitle.Caption = Strings.Job_Title;
            this.txtJobTitle.Location = new Point(20, 56);
            this.txtJobTitle.Name = "txtJobTitle";
            this.txtJobTitle.Size = new Size(340, 24);
            this.txtJobTitle.TabIndex = 3;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.grpPersonal);
            this.pnlLeft.Controls.Add(this.grpName);
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Location = new Point(0, 0);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new Size(365, 429);
            this.pnlLeft.TabIndex = 0;
            // 
            // pnlRight
            // 
            this.pnlRight.Controls.Add(this.grpReferral);
            this.pnlRight.Controls.Add(this.grpContactDetails);
            this.pnlRight.Controls.Add(this.grpEmployment);
            this.pnlRight.Dock = DockStyle.Fill;
            this.pnlRight.Location = new Point(365, 0);
            this.pnlRight.Name = "pnlRight";
            this.pnlRight.Padding = new Padding(10, 0, 0, 0);
            this.pnlRight.Size = new Size(391, 429);
            this.pnlRight.TabIndex = 1;
            // 
            // grpReferral
            // 
            this.grpReferral.Controls.Add(this.cboReferralMethod);
            this.grpReferral.Dock = DockStyle.Top;
            this.grpReferral.Location = new Point(10, 252);
            this.grpReferral.Name = "grpReferral";
            this.grpReferral.Size = new Size(381, 63);
            this.grpReferral.TabIndex = 2;
            this.grpReferral.TabStop = false;
            this.grpReferral.Text = Strings.Referral;
            // 
            // cboReferralMethod
            // 
            this.cboReferralMethod.Caption = Strings.Referral_Method;
            this.cboReferralMethod.DropDownWidth = 200;
            this.cboReferralMethod.IncludeAddNew = true;
            this.cboReferralMethod.Location = new Point(20, 28);
            this.cboReferralMethod.Name = "cboReferralMethod";
            this.cboReferralMethod.Size = new Size(340, 24);
            this.cboReferralMethod.TabIndex = 0;
            this.cboReferralMethod.AddNewSelected += new EventHandler(this.cboReferralMethod_AddNewSelected);
            // 
            // grpContactDetails
            // 
            this.grpContactDetails.Controls.Add(this.btnSendSms);
            this.grpContactDetails.Controls.Add(this.btnSendEmail);
            this.grpContactDetails.Controls.Add(this.txtFax);
            this.grpContactDetails.Controls.Add(this.txtDirectDial);
            this.grpContactDetails.Controls.Add(this.txtEmail);
            this.grpContactDetails.Controls.Add(this.txtPhone);
            this.grpContactDetails.Controls.Add(this.txtMobile);
            this.grpContactDetails.Dock = DockStyle.Top;
            this.grpContactDetails.Location = new Point(10, 84);
            this.grpContactDetails.Name = "grpContactDetails";
            this.grpContactDetails.Size = new Size(381, 168);
            this.grpContactDetails.TabIndex = 1;
            this.grpContactDetails.TabStop = false;
            this.grpContactDetails.Text = Strings.Contact_Details;
            // 
            // btnSendSms
            // 
            this.btnSendSms.Location = new Point(336, 83);
            this.btnSendSms.Name = "btnSendSms";
            this.btnSendSms.Size = new Size(22, 22);
            this.btnSendSms.TabIndex = 3;
            this.btnSendSms.Click += new EventHandler(this.btnSendSms_Click);
            // 
            // btnSendEmail
            // 
            this.btnSendEmail.Location = new Point(336, 139);
            this.btnSendEmail.Name = "btnSendEmail";
            this.btnSendEmail.Size = new Size(22, 22);
            this.btnSendEmail.TabIndex = 6;
            this.btnSendEmail.Click += new EventHandler(this.btnSendEmail_Click);
            // 
            // txtFax
            // 
            this.txtFax.Caption = Strings.Fax;
            this.txtFax.Location = new Point(20, 112);
            this.txtFax.Name = "txtFax";
            this.txtFax.Size = new Size(340, 24);
            this.txtFax.TabIndex = 4;
            // 
            // txtDirectDial
            // 
            this.txtDirectDial.Caption = Strings.Direct_Dial;
            this.txtDirectDial.Location = new Point(20, 56);
            this.txtDirectDial.Name = "txtDirectDial";
            this.txtDirectDial.Size = new Size(340, 24);
            this.txtDirectDial.TabIndex = 1;
            this.txtDirectDial.Leave += new EventHandler(this.txtDirectDial_Leave);
            // 
            // txtEmail
            // 
            this.txtEmail.Caption = Strings.Email;
            this.txtEmail.Location = new Point(20, 140);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(310, 24);
            this.txtEmail.TabIndex = 5;
            this.txtEmail.ValidationStatus = ControlValidationStatus.Highlighted;
            this.txtEmail.DisplayUpdated += new BooleanEventHandler(this.txtEmail_DisplayUpdated);
            this.txtEmail.Leave += new EventHandler(this.txtEmail_Leave);
            // 
            // txtPhone
            // 
            this.txtPhone.Caption = Strings.Telephone;
            this.txtPhone.Location = new Point(20, 28);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(340, 24);
            this.txtPhone.TabIndex = 0;
            this.txtPhone.Leave += new EventHandler(this.txtPhone_Leave);
            // 
            // txtMobile
            // 
            this.txtMobile.Caption = Strings.Mobile;
            this.txtMobile.Location = new Point(20, 84);
            this.txtMobile.Name = "txtMobile";
            this.txtMobile.Size = new Size(310, 24);
            this.txtMobile.TabIndex = 2;
            this.txtMobile.ValidationStatus = ControlValidationStatus.Highlighted;
            this.txtMobile.Leave += new EventHandler(this.txtMobile_Leave);
            // 
            // txtLegalReference
            // 
            this.txtLegalReference.Caption = Strings.Company;
            this.txtLegalReference.Location = new Point(19, 196);
            this.txtLegalReference.Name = "txtLegalReference";
            this.txtLegalReference.Size = new Size(340, 24);
            this.txtLegalReference.TabIndex = 6;
            this.txtLegalReference.AutocompleteRowsSelected += new CommandInvokedEventHandler(this.txtLegalReference_AutocompleteRowsSelected);
            this.txtLegalReference.ValueChanged += new EventHandler(this.txtLegalReference_ValueChanged);
            // 
            // ContactBasics
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Name = "ContactBasics";
            this.Size = new Size(756, 429);
            this.grpName.ResumeLayout(false);
            this.grpPersonal.ResumeLayout(false);
            this.cmsSpouse.ResumeLayout(false);
            this.pnlGender.ResumeLayout(false);
            this.grpEmployment.ResumeLayout(false);
            this.cmsEmployer.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlRight.ResumeLayout(false);
            this.grpReferral.ResumeLayout(false);
            this.grpContactDetails.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The contact last bound as a DOContact. The button handlers, the add-new handler and the
        /// match searches read or fill it.
        /// </summary>
        private DOContact current;
        /// <summary>
        /// Set from outside. The Leave handlers compare field values to it without a null check, so
        /// it must be assigned before focus can leave a phone or email field.
        /// </summary>
        private DOContactBase originalDataObject;

        private DOContact Current
        {
            get => current;
            set => current = value;
        }

        public DOContactBase OriginalDataObject
        {
            get => originalDataObject;
            set => originalDataObject = value;
        }

        /// <summary>
        /// The menu rights and the phone regular expressions are applied before the type check, so
        /// they take effect even when doBase is not a DOContact. In that case nothing else changes,
        /// and Current keeps its previous contact.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            SetMenuItemEnabled(miAddSpouse, SecurityRight.MC3_CONTACTBASICSVIEW_NEW);
            SetMenuItemEnabled(miAddEmployer, SecurityRight.MC3_CONTACTBASICSVIEW_NEW);

            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            txtPhone.RegularExpression = bfEnvironment.GetPhoneRegularExpression();
            txtDirectDial.RegularExpression = bfEnvironment.GetPhoneRegularExpression();
            txtMobile.RegularExpression = bfEnvironment.GetPhoneRegularExpression();
            txtFax.RegularExpression = bfEnvironment.GetPhoneRegularExpression();

            DOContact dataObject = doBase as DOContact;
            if (dataObject != null)
            {
                Current = dataObject;
                // Items are loaded before SelectedMember is set, so the selection can be found in
                // the list. The same order is used for marital status and referral method.
                this.cboSalutation.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.Salutation, Guid.Empty, true));
                this.cboSalutation.SelectedMember = (int)dataObject.Salutation;
                this.txtFirstName.Value = dataObject.FirstName;
                this.txtMiddleName.Value = dataObject.MiddleName;
                this.txtInitials.Value = dataObject.Initials;
                this.txtLastName.Value = dataObject.Name;
                this.txtPreferredName.Value = dataObject.PreferredName;
                this.txtLegalReference.Value = dataObject.LegalReference;
                // The company autocomplete navigation view and user context are rebuilt on every
                // bind.
                DONavigationView navigationView = bfEnvironment.BuildNavigationDefinition(ViewDefinitionSource.DatabaseInput, "FindrCompanySearchView", null);
                this.txtLegalReference.AutocompleteNavigationView = navigationView;
                this.txtLegalReference.CurrentUserContext = this.CurrentUserContext;
                this.dtpBirthDate.Value = dataObject.BirthDate;
                this.txtLicenseNumber.Value = dataObject.LicenseNo;
                this.txtLicenseVersion.Value = dataObject.LicenseVer;
                // Any Gender other than Male or Female selects the Unknown radio button.
                if (dataObject.Gender == Gender.Male)
                {
                    this.rbMale.Value = true;
                }
                else if (dataObject.Gender == Gender.Female)
                {
                    this.rbFemale.Value = true;
                }
                else
                {
                    this.rbUnknownGender.Value = true;
                }
                this.cboMaritalStatus.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.MaritalStatus, Guid.Empty, true));
                this.cboMaritalStatus.SelectedMember = (int)dataObject.MaritalStatus;
                this.txtJobTitle.Value = dataObject.JobTitle;
                this.txtPhone.Value = dataObject.Phone;
                this.txtDirectDial.Value = dataObject.DirectDial;
                this.txtMobile.Value = dataObject.Mobile;
                this.txtFax.Value = dataObject.Fax;
                this.txtEmail.Value = dataObject.PrimaryEmail;
                // The contact's current referral method id is passed to the lookup query and then
                // selected.
                this.cboReferralMethod.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.All, LookupExternalCollection.ReferralMethod, dataObject.ReferralMethodId, true));
                this.cboReferralMethod.SelectedGuid = dataObject.ReferralMethodId;

                // Child contacts cannot use the spouse or employer buttons. The button text shows
                // Edit when a related contact exists and Add otherwise, which matches what the
                // click handlers below will do.
                this.btnSpouse.Enabled = !dataObject.IsChildContact;
                this.btnSpouse.Text = dataObject.Spouse != null ? Strings.Edit_1 : Strings.Add_1;
                this.lblSpouseName.Caption = dataObject.Spouse != null ? dataObject.Spouse.Caption : string.Empty;

                this.btnEmployer.Enabled = !dataObject.IsChildContact;
                this.btnEmployer.Text = dataObject.Employer != null ? Strings.Edit_1 : Strings.Add_1;
                this.lblEmployerName.Caption = dataObject.Employer != null ? dataObject.Employer.Caption : string.Empty;
            }
        }

        /// <summary>
        /// Writes every editable control back into doBase, and does nothing if doBase is not a
        /// DOContact. Spouse and employer are not written here; they change only through the
        /// commands raised below.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOContact dataObject = doBase as DOContact;
            if (dataObject != null)
            {
                // If no lookup item is selected, Salutation keeps its previous value. Marital
                // status below follows the same rule.
                DOLookupInternal lookupInternal = this.cboSalutation.SelectedValue as DOLookupInternal;
                if (lookupInternal != null)
                {
                    dataObject.Salutation = (Salutation)lookupInternal.Member;
                }
                dataObject.FirstName = this.txtFirstName.Value;
                dataObject.MiddleName = this.txtMiddleName.Value;
                dataObject.Initials = this.txtInitials.Value;
                dataObject.Name = this.txtLastName.Value;
                dataObject.PreferredName = this.txtPreferredName.Value;
                dataObject.LegalReference = this.txtLegalReference.Value;
                dataObject.BirthDate = this.dtpBirthDate.Value;
                dataObject.LicenseNo = this.txtLicenseNumber.Value;
                dataObject.LicenseVer = this.txtLicenseVersion.Value;
                // Male is checked first, then Female. Any other state, including no radio button
                // checked, is stored as Unknown.
                if (this.rbMale.Value)
                {
                    dataObject.Gender = Gender.Male;
                }
                else if (this.rbFemale.Value)
                {
                    dataObject.Gender = Gender.Female;
                }
                else
                {
                    dataObject.Gender = Gender.Unknown;
                }
                DOLookupInternal lookupInternal2 = this.cboMaritalStatus.SelectedValue as DOLookupInternal;
                if (lookupInternal2 != null)
                {
                    dataObject.MaritalStatus = (MaritalStatus)lookupInternal2.Member;
                }
                dataObject.JobTitle = this.txtJobTitle.Value;
                dataObject.Phone = this.txtPhone.Value;
                dataObject.DirectDial = this.txtDirectDial.Value;
                dataObject.Mobile = this.txtMobile.Value;
                dataObject.Fax = this.txtFax.Value;
                dataObject.PrimaryEmail = this.txtEmail.Value;
                dataObject.ReferralMethodId = this.cboReferralMethod.SelectedGuid;
            }
        }

        #region Event Handlers

        #region 'Tool strip' drop down menu items

        /// <summary>
        /// Each menu item raises its command and nothing else. Acting on the command is left to the
        /// host.
        /// </summary>
        private void miEditSpouse_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Command.EditSpouse);
            this.OnCommandInvoked(this, commandEventArgs);
        }

        private void miAddSpouse_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Command.AddSpouse);
            this.OnCommandInvoked(this, commandEventArgs);
        }

        private void miFindSpouse_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Command.FindSpouse);
            this.OnCommandInvoked(this, commandEventArgs);
        }

        private void miRemoveSpouse_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Command.RemoveSpouse);
            this.OnCommandInvoked(this, commandEventArgs);
        }

        #endregion

        /// <summary>
        /// Chooses a command from the current contact's spouse. With a spouse, it raises
        /// EditSpouse. Without one, it raises AddSpouse if the user has the NEW right, or
        /// FindSpouse otherwise. With no bound contact it does nothing.
        /// </summary>
        private void btnSpouse_ButtonClick(object sender, EventArgs e)
        {
            if (Current != null)
            {
                if (Current.Spouse == null)
                {
                    if (HasSecurityRight(SecurityRight.MC3_CONTACTBASICSVIEW_NEW))
                    {
                        var commandEventArgs = new CommandEventArgs(Command.AddSpouse);
                        this.OnCommandInvoked(this, commandEventArgs);
                    }
                    else
                    {
                        var commandEventArgs = new CommandEventArgs(Command.FindSpouse);
                        this.OnCommandInvoked(this, commandEventArgs);
                    }
                }
                else
                {
                    var commandEventArgs = new CommandEventArgs(Command.EditSpouse);
                    this.OnCommandInvoked(this, commandEventArgs);
                }
            }
        }

        private void miEditEmployer_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Command.EditEmployer);
            this.OnCommandInvoked(this, commandEventArgs);
        }

        private void miAddEmployer_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Command.AddEmployer);
            this.OnCommandInvoked(this, commandEventArgs);
        }

        private void miFindEmployer_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Command.FindEmployer);
            this.OnCommandInvoked(this, commandEventArgs);
        }

        private void miRemoveEmployer_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Command.RemoveEmployer);
            this.OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Uses the same rules as the spouse button, but for Employer: Edit if one exists,
        /// otherwise Add with the NEW right or Find without it.
        /// </summary>
        private void btnEmployer_ButtonClick(object sender, EventArgs e)
        {
            if (Current != null)
            {
                if (Current.Employer == null)
                {
                    if (HasSecurityRight(SecurityRight.MC3_CONTACTBASICSVIEW_NEW))
                    {
                        var commandEventArgs = new CommandEventArgs(Command.AddEmployer);
                        this.OnCommandInvoked(this, commandEventArgs);
                    }
                    else
                    {
                        var commandEventArgs = new CommandEventArgs(Command.FindEmployer);
                        this.OnCommandInvoked(this, commandEventArgs);
                    }
                }
                else
                {
                    var commandEventArgs = new CommandEventArgs(Command.EditEmployer);
                    this.OnCommandInvoked(this, commandEventArgs);
                }
            }
        }


        /// <summary>
        /// The view is filled into Current before the command is raised, so the host sees unsaved
        /// edits. The combo box, not this view, is passed as the sender.
        /// </summary>
        private void cboReferralMethod_AddNewSelected(object sender, EventArgs e)
        {
            if (!this.IsBinding && Current != null)
            {
                this.Fill(Current);
                CommandEventArgs commandEventArgs = new CommandEventArgs(Command.Add20);
                this.OnCommandInvoked(sender, commandEventArgs);
            }
        }

        /// <summary>
        /// Each edit overwrites Initials with the first character of the first name; for example,
        /// "Anna" gives "A". Clearing the first name leaves Initials unchanged.
        /// </summary>
        private void txtFirstName_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding && Current != null)
            {
                if (this.txtFirstName.Value.Length > 0)
                {
                    this.txtInitials.Value = this.txtFirstName.Value.Substring(0, 1);
                }
            }
        }

        /// <summary>
        /// Ms, Mrs and Miss select Female, and Mr and Dr select Male. Any other salutation leaves
        /// the gender radio buttons as they were.
        /// </summary>
        private void cboSalutation_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding && Current != null)
            {
                DOLookupInternal lookupInternal = this.cboSalutation.SelectedValue as DOLookupInternal;
                if (lookupInternal != null)
                {
                    if (lookupInternal.Member == (int)Salutation.Ms ||
                        lookupInternal.Member == (int)Salutation.Mrs ||
                        lookupInternal.Member == (int)Salutation.Miss)
                    {
                        this.rbFemale.Value = true;
                    }
                    else if (lookupInternal.Member == (int)Salutation.Mr ||
                             lookupInternal.Member == (int)Salutation.Dr)
                    {
                        this.rbMale.Value = true;
                    }
                }
            }
        }

        /// <summary>
        /// Sets BooleanValue to true when ValidateEmail returns any non-empty text. With no user
        /// context, the event arguments are left untouched.
        /// </summary>
        private void txtEmail_DisplayUpdated(object sender, BooleanEventArgs e)
        {
            if (this.CurrentUserContext != null)
            {
                string errorText = this.GetBFEnvironment(this.CurrentUserContext).ValidateEmail(this.txtEmail.Value);
                e.BooleanValue = !string.IsNullOrEmpty(errorText);
            }
        }

        /// <summary>
        /// The dialog is prefilled with the mobile number and the bound contact. Current is
        /// dereferenced for the searches, so a contact must be bound first.
        /// </summary>
        private void btnSendSms_Click(object sender, EventArgs e)
        {
            var tradeForm = new SMSDialog(CurrentUserContext);
            tradeForm.AddMessageTo(txtMobile.Value);
            tradeForm.RelatedContacts.Add(Current);

            var bfTrade = GetBFTrade(CurrentUserContext);
            var bfCompany = GetBFCompany(CurrentUserContext);
            var bfVehicle = GetBFVehicle(CurrentUserContext);

            // The sales for this contact are ordered newest first and the first one is attached to
            // the message, when one exists.
            var latestSaleByContact = bfTrade.SearchSales(SaleView.Basic, string.Empty, Current.Id, Guid.Empty)
                .OrderByDescending(t => ((DOSale)(DOSaleResult)t).SaleDate).FirstOrDefault();
            if (latestSaleByContact != null)
            {
                tradeForm.RelatedSales.Add(latestSaleByContact);
            }

            // A vehicle for this contact, newest sale first, is attached in the same way when
            // one exists.
            var latestVehicleByContact = bfVehicle.SearchVehicles(VehicleView.LookupItem, Current.Id)
                .OrderByDescending(t => ((DOVehicleResult)t).SaleDate).FirstOrDefault();
            if (latestVehicleByContact != null)
            {
                tradeForm.RelatedVehicles.Add(latestVehicleByContact);
            }

            // The confirmation is shown only when the dialog returns OK.
            if (tradeForm.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show(Strings.SMS_Message_Saved, Strings.Communication, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// This works like the SMS button, with the email address and the bound contact, and
        /// without any attached sales or vehicles.
        /// </summary>
        private void btnSendEmail_Click(object sender, EventArgs e)
        {
            var tradeForm = new EmailMessageDialog(CurrentUserContext);
            tradeForm.AddMailTo(txtEmail.Value);
            tradeForm.RelatedCustomers.Add(Current);
            if (tradeForm.ShowDialog(this) == DialogResult.OK)
            {
                MessageBox.Show(Strings.EmailMessage_Saved, Strings.Communication, MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The configuration is read on every change. When company autocomplete is disabled, no
        /// lookup is scheduled. The scheduled delegate ignores its parameter and reads the text box
        /// when it runs.
        /// </summary>
        private void txtLegalReference_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                if (GetBFEnvironment(CurrentUserContext).SelectConfigContainer().DisableCompanyAutocomplete) return;

                searchAndSuggestDispatcher.Debounce(300, param => PopulateCompanyAutocompleteDelegate(txtLegalReference));
            }
        }
        /// <summary>
        /// Fewer than 3 characters hides the list and clears its source; for example, "Ac" hides it
        /// and "Acm" queries companies. Results are copied into a DOBaseCollection because the
        /// autocomplete source takes that type.
        /// </summary>
        private void PopulateCompanyAutocompleteDelegate(AppTextBox autocompleteTextBox)
        {
            if (autocompleteTextBox.Value.Length >= 3)
            {
                List<DTICompany> companyList = new BFCompany(CurrentUserContext).GetCompanyAutocomplete(autocompleteTextBox.Value);

                //Convert to DOBaseCollection to display on Autocomplete
                DOBaseCollection doBaseList = new DOBaseCollection();
                foreach (var item in companyList) doBaseList.Add(item);

                autocompleteTextBox.AutocompleteVisible = true;
                autocompleteTextBox.AutocompleteSource = doBaseList;
            }
            else
            {
                autocompleteTextBox.AutocompleteVisible = false;
                autocompleteTextBox.AutocompleteSource = null;
            }
        }

        /// <summary>
        /// Rows that are not a DTICompany, or that are flagged IsError, are ignored. Details are
        /// then fetched again by NZBN.
        /// </summary>
        private void txtLegalReference_AutocompleteRowsSelected(object sender, CommandEventArgs e)
        {
            DTICompany companyResult = e.DataObject as DTICompany;

            if (companyResult == null) return;
            if (companyResult.IsError) return;

            try
            {
                // While IsBinding is set, the ValueChanged handlers for company, first name and
                // salutation skip their work. The writes below therefore start no new
                // autocomplete, do not overwrite Initials and do not change gender. The finally
                // block clears the flag even when no details are found.
                IsBinding = true;

                DTICompany foundCompany = new BFCompany(CurrentUserContext).GetCompanyDetails(companyResult.NZBN);
                if (foundCompany == null) return;

                // For a sole trader, the trading name and the contact person's names and
                // salutation are used. For any other company, only the company name is used. Phone
                // and email are copied in both cases.
                if (foundCompany.IsSoleTrader)
                {
                    txtLegalReference.Value = foundCompany.TradingName;

                    txtFirstName.Value = foundCompany.ContactPerson_FirstName;
                    txtMiddleName.Value = foundCompany.ContactPerson_MiddleName;
                    txtLastName.Value = foundCompany.ContactPerson_LastName;
                    cboSalutation.SelectedMember = (int)foundCompany.ContactPerson_Saluation;
                }
                else
                {
                    txtLegalReference.Value = foundCompany.Name;
                }

                txtPhone.Value = foundCompany.Phone;
                txtEmail.Value = foundCompany.EmailAddress;

                // The found company is handed to the host with the ItemCreateCompany command.
                var e1 = new CommandEventArgs(Command.ItemCreateCompany, foundCompany);
                this.OnCommandInvoked(this, e1);
            }
            finally
            {
                IsBinding = false;
            }
        }

        /// <summary>
        /// A search runs only when the value is not blank and differs from the original Phone. For
        /// example, with an original of "123", leaving the field with "123" does nothing, while
        /// "124" searches. The direct dial and mobile handlers below apply the same rule to their
        /// own original fields.
        /// </summary>
        private void txtPhone_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                AppTextBox textBox = (AppTextBox)sender;
                string phoneNumber = textBox.Value;

                if (!string.IsNullOrWhiteSpace(phoneNumber) && OriginalDataObject.Phone != phoneNumber)
                {
                    SearchCustomerContacts(phoneNumber);
                }
            }
        }

        private void txtDirectDial_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                AppTextBox textBox = (AppTextBox)sender;
                string phoneNumber = textBox.Value;

                if (!string.IsNullOrWhiteSpace(phoneNumber) && OriginalDataObject.DirectDial != phoneNumber)
                {
                    SearchCustomerContacts(phoneNumber);
                }
            }
        }

        private void txtMobile_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                AppTextBox textBox = (AppTextBox)sender;
                string phoneNumber = textBox.Value;

                if (!string.IsNullOrWhiteSpace(phoneNumber) && OriginalDataObject.Mobile != phoneNumber)
                {
                    SearchCustomerContacts(phoneNumber);
                }
            }
        }

        /// <summary>
        /// The current contact is filled before the search. Matches exclude the current contact and
        /// any Organisation contact, and are listed with their phone details.
        /// </summary>
        private void txtEmail_Leave(object sender, EventArgs e)
        {
            if (!IsBinding)
            {
                AppTextBox textBox = (AppTextBox)sender;
                string email = textBox.Value;

                if (!string.IsNullOrWhiteSpace(email) && OriginalDataObject.PrimaryEmail != email)
                {
                    BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                    Fill(Current);
                    DOBaseCollection collection = bfCompany.SelectContacts(email).GetItems<DOContactBase>(t => t.Id != Current.Id && !(t.ContactType == ContactType.Organisation));

                    ShowMatchRecords(collection, Strings.Email_1, true);
                }
            }
        }

        /// <summary>
        /// This logic should only be fired when a new number for contact is added
        /// </summary>
        /// <param name="phoneNumber"></param>
        private void SearchCustomerContacts(string phoneNumber)
        {
            // Current is filled first, so the search and its Id filter use the edited contact. The
            // lookup matches either phone or mobile, whichever field triggered it, and unlike the
            // email search it does not exclude organisations.
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            Fill(Current);
            DOBaseCollection collection = bfCompany.SelectContactsByPhoneOrMobile(phoneNumber, true).GetItems<DOContactBase>(t => t.Id != Current.Id);

            ShowMatchRecords(collection, Strings.Phone, false);
        }

        /// <summary>
        /// Shows nothing for an empty collection. The header gets the total count, two suffix
        /// strings chosen by whether the count is above one or exactly one, and the label searched
        /// by.
        /// </summary>
        private void ShowMatchRecords(DOBaseCollection collection, string searchBy, bool isEmail)
        {
            if (collection.Count > 0)
            {
                StringBuilder message = new StringBuilder(string.Format(Strings.We_found_recordings_for_the_values_you_entered___Click_OK_if_you_are_certain_you_need_to_create_a_new_record__otherwise__please_use_the_search_r,
                            collection.Count,
                            collection.Count > 1 ? Strings.s_ : string.Empty,
                            collection.Count == 1 ? Strings.s_ : string.Empty,
                            searchBy))
                    .AppendLine()
                    .AppendLine();

                // At most 25 matches are listed, though the header states the full count; for
                // example, 30 matches give a header of 30 and 25 lines.
                foreach (DOContactBase item in collection.Take(25))
                {
                    var details = string.Empty;

                    // An email search shows the first non-blank of mobile, phone and direct dial,
                    // or a not-specified text. A phone search shows the primary email, or its
                    // not-specified text.
                    if (isEmail)
                    {
                        details = item.Mobile;
                        if (string.IsNullOrWhiteSpace(details)) details = item.Phone;
                        if (string.IsNullOrWhiteSpace(details)) details = item.DirectDial;
                        if (string.IsNullOrWhiteSpace(details)) details = Strings.Phone_not_specified;
                    }
                    else
                    {
                        details = !string.IsNullOrWhiteSpace(item.PrimaryEmail)
                            ? item.PrimaryEmail ?? Strings.Undefined
                            : Strings.Email_not_specified;
                    }

                    // A blank caption is shown as the generic Contact label.
                    message.AppendLine((!string.IsNullOrWhiteSpace(item.Caption) ? item.Caption : Strings.Contact) + @": " + details);
                }

                ShowMessage(Strings.Caption_1, message.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        #endregion
    }
}
