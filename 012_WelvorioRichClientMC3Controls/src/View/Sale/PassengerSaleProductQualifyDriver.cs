/*
 * A WinForms user control edits one driver entry of a sale product. Bind copies the driver's
 * values into its fields, and Fill copies the field values back into a driver object. Each field
 * is shown, loaded and read back only when CurrentValidationReqs reports its form field type.
 * Lookup lists come from the business facades for the current user context. CurrentValidationReqs,
 * CurrentSaleProduct, CurrentVehicle and DriverNumber must be set before Bind, because Bind
 * dereferences them. The Delete button raises a DriverDelete command, and the five-year incidents
 * choice enables or disables the twelve-month incidents box.
 */
using System;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;

using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using GarveRo.Core.Common;

using System.Linq;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    /// <summary>
    /// Each input sits in its own panel docked to the top of panel44, so hiding a panel removes its
    /// whole row and the rows below move up.
    /// </summary>
    public class PassengerSaleProductQualifyDriver : AppViewBase	
    {

        #region Declaration
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel44;
        private System.Windows.Forms.Panel panel107;
        private AppDecimalBox maxAmoPercentageUseTextBox;
        private System.Windows.Forms.Panel panel114;
        private AppComboBox maxAmoIncidents12MonthsComboBox;
        private System.Windows.Forms.Panel panel115;
        private AppComboBox maxAmoIncidents5YearsComboBox;
        private System.Windows.Forms.Panel panel116;
        private AppComboBox maxAmoLicenceCountryOfIssueComboBox;
        private System.Windows.Forms.Panel panel117;
        private AppComboBox maxAmoLicenceYearsComboBox;
        private System.Windows.Forms.Panel panel118;
        private AppComboBox maxAmoLicenceTypeComboBox;
        private System.Windows.Forms.Panel panel119;
        private AppComboBox maxAmoGenderComboBox;
        private AppPanel panel120;
        private AppDateTimeBox maxAmoBirthDateDateTimeBox;
        private System.Windows.Forms.Panel panel121;
        private AppTextBox maxAmoLastNameTextBox;
        private System.Windows.Forms.Panel panel122;
        private AppTextBox maxAmoFirstNameTextBox;
        private System.Windows.Forms.Panel panel123;
        private AppComboBox maxAmoSalutationComboBox;
        private System.Windows.Forms.Panel panel124;
        private AppLabel lblDriver;
        private AppButton btnDelete;
        private System.Windows.Forms.Label lblPassengerRelationship;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The driver's position, starting at 1. Position 1 is treated as the primary driver: Bind
        /// hides Delete for it and may preselect its gender.
        /// </summary>
        private int driverNumber = 0;
        /// <summary>
        /// Holds the form configuration that Bind and Fill both query, so a field is read back only
        /// if it was also bound.
        /// </summary>
        private DOConfigForm _validationReqs;
        private DOSaleProduct _currSaleProduct;
        private DOVehicle _currVehicle;

        /// <summary>
        /// The driver last given to Bind; OnClkDelete passes this object in its command, whichever
        /// object Fill later writes to.
        /// </summary>
        private DOSaleProduct.DOSaleProductMviDriver _CurrentMvri;

        #endregion

        #region Constructors
        public PassengerSaleProductQualifyDriver()
        {
            //This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Properties
        public int DriverNumber
        {
            get { return driverNumber; }
            set { driverNumber = value; }
        }

        public DOConfigForm CurrentValidationReqs
        {
            get { return _validationReqs; }
            set { _validationReqs = value; }
        }

        public DOSaleProduct CurrentSaleProduct
        {
            get { return _currSaleProduct; }
            set { _currSaleProduct = value; }
        }

        public DOVehicle CurrentVehicle
        {
            get { return _currVehicle; }
            set { _currVehicle = value; }
        }


        private DOSaleProduct.DOSaleProductMviDriver CurrentMvri
        {
            get { return _CurrentMvri; }
            set { _CurrentMvri = value; }
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel44 = new System.Windows.Forms.Panel();
            this.panel107 = new System.Windows.Forms.Panel();
            this.maxAmoPercentageUseTextBox = new AppDecimalBox();
            this.panel114 = new System.Windows.Forms.Panel();
            this.maxAmoIncidents12MonthsComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.panel115 = new System.Windows.Forms.Panel();
            this.lblPassengerRelationship = new System.Windows.Forms.Label();
            this.maxAmoIncidents5YearsComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.panel116 = new System.Windows.Forms.Panel();
            this.maxAmoLicenceCountryOfIssueComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.panel117 = new System.Windows.Forms.Panel();
            this.maxAmoLicenceYearsComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.panel118 = new System.Windows.Forms.Panel();
            this.maxAmoLicenceTypeComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.panel119 = new System.Windows.Forms.Panel();
            this.maxAmoGenderComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.panel120 = new Welvorio.RichClient.MC3Controls.View.Base.AppPanel();
            this.maxAmoBirthDateDateTimeBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.panel121 = new System.Windows.Forms.Panel();
            this.maxAmoLastNameTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.panel122 = new System.Windows.Forms.Panel();
            this.maxAmoFirstNameTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.panel123 = new System.Windows.Forms.Panel();
            this.maxAmoSalutationComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.panel124 = new System.Windows.Forms.Panel();
            this.btnDelete = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblDriver = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel20.SuspendLayout();
            this.panel44.SuspendLayout();
            this.panel107.SuspendLayout();
            this.panel114.SuspendLayout();
            this.panel115.SuspendLayout();
            this.panel116.SuspendLayout();
            this.panel117.SuspendLayout();
            this.panel118.SuspendLayout();
            this.panel119.SuspendLayout();
            this.panel120.SuspendLayout();
            this.panel121.SuspendLayout();
            this.panel122.SuspendLayout();
            this.panel123.SuspendLayout();
            this.panel124.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel20
            // 
            this.panel20.Controls.Add(this.panel44);
            this.panel20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel20.Location = new System.Drawing.Point(0, 0);
            this.panel20.Name = "panel20";
            this.panel20.Size = new System.Drawing.Size(556, 356);
            this.panel20.TabIndex = 0;
            // 
            // panel44
            // 
            this.panel44.Controls.Add(this.panel107);
            this.panel44.Controls.Add(this.panel114);
            this.panel44.Controls.Add(this.panel115);
            this.panel44.Controls.Add(this.panel116);
            this.panel44.Controls.Add(this.panel117);
            this.panel44.Controls.Add(this.panel118);
            this.panel44.Controls.Add(this.panel119);
            this.panel44.Controls.Add(this.panel120);
            this.panel44.Controls.Add(this.panel121);
            this.panel44.Controls.Add(this.panel122);
            this.panel44.Controls.Add(this.panel123);
            this.panel44.Controls.Add(this.panel124);
            this.panel44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel44.Location = new System.Drawing.Point(0, 0);
            this.panel44.Name = "panel44";
            this.panel44.Size = new System.Drawing.Size(556, 356);
            this.panel44.TabIndex = 0;
            // 
            // panel107
            // 
            this.panel107.Controls.Add(this.maxAmoPercentageUseTextBox);
            this.panel107.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel107.Location = new System.Drawing.Point(0, 323);
            this.panel107.Name = "panel107";
            this.panel107.Size = new System.Drawing.Size(556, 28);
            this.panel107.TabIndex = 61;
            // 
            // maxAmoPercentageUseTextBox
            // 
            this.maxAmoPercentageUseTextBox.BlankValue = 0;
            this.maxAmoPercentageUseTextBox.Caption = "Driver Percentage of Use";
            this.maxAmoPercentageUseTextBox.Location = new System.Drawing.Point(0, 0);
            this.maxAmoPercentageUseTextBox.Name = "maxAmoPercentageUseTextBox";
            this.maxAmoPercentageUseTextBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoPercentageUseTextBox.TabIndex = 0;
            this.maxAmoPercentageUseTextBox.TextBoxHeight = 24;
            // 
            // panel114
            // 
            this.panel114.Controls.Add(this.maxAmoIncidents12MonthsComboBox);
            this.panel114.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel114.Location = new System.Drawing.Point(0, 295);
            this.panel114.Name = "panel114";
            this.panel114.Size = new System.Drawing.Size(556, 28);
            this.panel114.TabIndex = 60;
            // 
            // maxAmoIncidents12MonthsComboBox
            // 
            this.maxAmoIncidents12MonthsComboBox.Caption = "Accidents in last 12 months";
            this.maxAmoIncidents12MonthsComboBox.DockDropDown = System.Windows.Forms.DockStyle.None;
            this.maxAmoIncidents12MonthsComboBox.DropDownWidth = 200;
            this.maxAmoIncidents12MonthsComboBox.IncludeAddNew = true;
            this.maxAmoIncidents12MonthsComboBox.Location = new System.Drawing.Point(0, 3);
            this.maxAmoIncidents12MonthsComboBox.Name = "maxAmoIncidents12MonthsComboBox";
            this.maxAmoIncidents12MonthsComboBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoIncidents12MonthsComboBox.TabIndex = 1;
            // 
            // panel115
            // 
            this.panel115.Controls.Add(this.lblPassengerRelationship);
            this.panel115.Controls.Add(this.maxAmoIncidents5YearsComboBox);
            this.panel115.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel115.Location = new System.Drawing.Point(0, 247);
            this.panel115.Name = "panel115";
            this.panel115.Size = new System.Drawing.Size(556, 48);
            this.panel115.TabIndex = 59;
            // 
            // lblPassengerRelationship
            // 
            this.lblPassengerRelationship.AutoSize = true;
            this.lblPassengerRelationship.Location = new System.Drawing.Point(0, 4);
            this.lblPassengerRelationship.Name = "lblPassengerRelationship";
            this.lblPassengerRelationship.Size = new System.Drawing.Size(270, 13);
            this.lblPassengerRelationship.TabIndex = 2;
            this.lblPassengerRelationship.Text = "Accidents To Declared Drivers in the last 5 years:";
            // 
            // maxAmoIncidents5YearsComboBox
            // 
            this.maxAmoIncidents5YearsComboBox.Caption = "\\";
            this.maxAmoIncidents5YearsComboBox.DockDropDown = System.Windows.Forms.DockStyle.None;
            this.maxAmoIncidents5YearsComboBox.DropDownWidth = 200;
            this.maxAmoIncidents5YearsComboBox.IncludeAddNew = true;
            this.maxAmoIncidents5YearsComboBox.Location = new System.Drawing.Point(0, 22);
            this.maxAmoIncidents5YearsComboBox.Name = "maxAmoIncidents5YearsComboBox";
            this.maxAmoIncidents5YearsComboBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoIncidents5YearsComboBox.TabIndex = 1;
            this.maxAmoIncidents5YearsComboBox.ValueChanged += new System.EventHandler(this.OnComboPassRelSelectedIndexChanged);
            // 
            // panel116
            // 
            this.panel116.Controls.Add(this.maxAmoLicenceCountryOfIssueComboBox);
            this.panel116.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel116.Location = new System.Drawing.Point(0, 219);
            this.panel116.Name = "panel116";
            this.panel116.Size = new System.Drawing.Size(556, 28);
            this.panel116.TabIndex = 58;
            // 
            // maxAmoLicenceCountryOfIssueComboBox
            // 
            this.maxAmoLicenceCountryOfIssueComboBox.Caption = "Licence Country of Issue";
            this.maxAmoLicenceCountryOfIssueComboBox.DockDropDown = System.Windows.Forms.DockStyle.None;
            this.maxAmoLicenceCountryOfIssueComboBox.DropDownWidth = 200;
            this.maxAmoLicenceCountryOfIssueComboBox.IncludeAddNew = true;
            this.maxAmoLicenceCountryOfIssueComboBox.Location = new System.Drawing.Point(0, 3);
            this.maxAmoLicenceCountryOfIssueComboBox.Name = "maxAmoLicenceCountryOfIssueComboBox";
            this.maxAmoLicenceCountryOfIssueComboBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoLicenceCountryOfIssueComboBox.TabIndex = 1;
            // 
            // panel117
            // 
            this.panel117.Controls.Add(this.maxAmoLicenceYearsComboBox);
            this.panel117.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel117.Location = new System.Drawing.Point(0, 191);
            this.panel117.Name = "panel117";
            this.panel117.Size = new System.Drawing.Size(556, 28);
            this.panel117.TabIndex = 57;
            // 
            // maxAmoLicenceYearsComboBox
            // 
            this.maxAmoLicenceYearsComboBox.Caption = "Licence Years";
            this.maxAmoLicenceYearsComboBox.DockDropDown = System.Windows.Forms.DockStyle.None;
            this.maxAmoLicenceYearsComboBox.DropDownWidth = 200;
            this.maxAmoLicenceYearsComboBox.IncludeAddNew = true;
            this.maxAmoLicenceYearsComboBox.Location = new System.Drawing.Point(0, 3);
            this.maxAmoLicenceYearsComboBox.Name = "maxAmoLicenceYearsComboBox";
            this.maxAmoLicenceYearsComboBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoLicenceYearsComboBox.TabIndex = 1;
            // 
            // panel118
            // 
            this.panel118.Controls.Add(this.maxAmoLicenceTypeComboBox);
            this.panel118.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel118.Location = new System.Drawing.Point(0, 163);
            this.panel118.Name = "panel118";
            this.panel118.Size = new System.Drawing.Size(556, 28);
            this.panel118.TabIndex = 56;
            // 
            // maxAmoLicenceTypeComboBox
            // 
            this.maxAmoLicenceTypeComboBox.Caption = "Licence Type";
            this.maxAmoLicenceTypeComboBox.DockDropDown = System.Windows.Forms.DockStyle.None;
            this.maxAmoLicenceTypeComboBox.DropDownWidth = 200;
            this.maxAmoLicenceTypeComboBox.IncludeAddNew = true;
            this.maxAmoLicenceTypeComboBox.Location = new System.Drawing.Point(0, 3);
            this.maxAmoLicenceTypeComboBox.Name = "maxAmoLicenceTypeComboBox";
            this.maxAmoLicenceTypeComboBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoLicenceTypeComboBox.TabIndex = 1;
            // 
            // panel119
            // 
            this.panel119.Controls.Add(this.maxAmoGenderComboBox);
            this.panel119.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel119.Location = new System.Drawing.Point(0, 135);
            this.panel119.Name = "panel119";
            this.panel119.Size = new System.Drawing.Size(556, 28);
            this.panel119.TabIndex = 55;
            // 
            // maxAmoGenderComboBox
            // 
            this.maxAmoGenderComboBox.Caption = "Gender";
            this.maxAmoGenderComboBox.DockDropDown = System.Windows.Forms.DockStyle.None;
            this.maxAmoGenderComboBox.DropDownWidth = 200;
            this.maxAmoGenderComboBox.Location = new System.Drawing.Point(0, 0);
            this.maxAmoGenderComboBox.Name = "maxAmoGenderComboBox";
            this.maxAmoGenderComboBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoGenderComboBox.TabIndex = 2;
            // 
            // panel120
            // 
            this.panel120.Controls.Add(this.maxAmoBirthDateDateTimeBox);
            this.panel120.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel120.Location = new System.Drawing.Point(0, 107);
            this.panel120.Name = "panel120";
            this.panel120.Size = new System.Drawing.Size(556, 28);
            this.panel120.TabIndex = 54;
            // 
            // maxAmoBirthDateDateTimeBox
            // 
            this.maxAmoBirthDateDateTimeBox.Caption = "Date of Birth";
            this.maxAmoBirthDateDateTimeBox.Location = new System.Drawing.Point(0, 0);
            this.maxAmoBirthDateDateTimeBox.Name = "maxAmoBirthDateDateTimeBox";
            this.maxAmoBirthDateDateTimeBox.OriginalValue = new System.DateTime(((long)(0)));
            this.maxAmoBirthDateDateTimeBox.Size = new System.Drawing.Size(340, 24);
            this.maxAmoBirthDateDateTimeBox.TabIndex = 0;
            this.maxAmoBirthDateDateTimeBox.ValidationStatus = ControlValidationStatus.Highlighted;
            // 
            // panel121
            // 
            this.panel121.Controls.Add(this.maxAmoLastNameTextBox);
            this.panel121.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel121.Location = new System.Drawing.Point(0, 79);
            this.panel121.Name = "panel121";
            this.panel121.Size = new System.Drawing.Size(556, 28);
            this.panel121.TabIndex = 53;
            // 
            // maxAmoLastNameTextBox
            // 
            this.maxAmoLastNameTextBox.Caption = "Last Name";
            this.maxAmoLastNameTextBox.Location = new System.Drawing.Point(0, 0);
            this.maxAmoLastNameTextBox.Name = "maxAmoLastNameTextBox";
            this.maxAmoLastNameTextBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoLastNameTextBox.TabIndex = 0;
            // 
            // panel122
            // 
            this.panel122.Controls.Add(this.maxAmoFirstNameTextBox);
            this.panel122.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel122.Location = new System.Drawing.Point(0, 51);
            this.panel122.Name = "panel122";
            this.panel122.Size = new System.Drawing.Size(556, 28);
            this.panel122.TabIndex = 52;
            // 
            // maxAmoFirstNameTextBox
            // 
            this.maxAmoFirstNameTextBox.Caption = "First Name";
            this.maxAmoFirstNameTextBox.Location = new System.Drawing.Point(0, 0);
            this.maxAmoFirstNameTextBox.Name = "maxAmoFirstNameTextBox";
            this.maxAmoFirstNameTextBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoFirstNameTextBox.TabIndex = 0;
            // 
            // panel123
            // 
            this.panel123.Controls.Add(this.maxAmoSalutationComboBox);
            this.panel123.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel123.Location = new System.Drawing.Point(0, 23);
            this.panel123.Name = "panel123";
            this.panel123.Size = new System.Drawing.Size(556, 28);
            this.panel123.TabIndex = 51;
            // 
            // maxAmoSalutationComboBox
            // 
            this.maxAmoSalutationComboBox.Caption = "Salutation";
            this.maxAmoSalutationComboBox.DockDropDown = System.Windows.Forms.DockStyle.None;
            this.maxAmoSalutationComboBox.DropDownWidth = 200;
            this.maxAmoSalutationComboBox.Location = new System.Drawing.Point(0, 0);
            this.maxAmoSalutationComboBox.Name = "maxAmoSalutationComboBox";
            this.maxAmoSalutationComboBox.Size = new System.Drawing.Size(340, 22);
            this.maxAmoSalutationComboBox.TabIndex = 0;
            // 
            // panel124
            // 
            this.panel124.Controls.Add(this.btnDelete);
            this.panel124.Controls.Add(this.lblDriver);
            this.panel124.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel124.Location = new System.Drawing.Point(0, 0);
            this.panel124.Name = "panel124";
            this.panel124.Size = new System.Drawing.Size(556, 23);
            this.panel124.TabIndex = 50;
            // 
            // btnDelete
            // 
            this.btnDelete.BackgroundImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Delete;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelete.Caption = "&Delete";
            this.btnDelete.Location = new System.Drawing.Point(346, 0);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(128, 22);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Click += new System.EventHandler(this.OnClkDelete);
            // 
            // lblDriver
            // 
            this.lblDriver.Caption = "Driver # N";
            this.lblDriver.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDriver.Location = new System.Drawing.Point(0, 3);
            this.lblDriver.Name = "lblDriver";
            this.lblDriver.Size = new System.Drawing.Size(248, 13);
            this.lblDriver.TabIndex = 2;
            this.lblDriver.TabStop = false;
            // 
            // PassengerSaleProductQualifyDriver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel20);
            this.Name = "PassengerSaleProductQualifyDriver";
            this.Size = new System.Drawing.Size(556, 356);
            this.panel20.ResumeLayout(false);
            this.panel44.ResumeLayout(false);
            this.panel107.ResumeLayout(false);
            this.panel114.ResumeLayout(false);
            this.panel115.ResumeLayout(false);
            this.panel115.PerformLayout();
            this.panel116.ResumeLayout(false);
            this.panel117.ResumeLayout(false);
            this.panel118.ResumeLayout(false);
            this.panel119.ResumeLayout(false);
            this.panel120.ResumeLayout(false);
            this.panel121.ResumeLayout(false);
            this.panel122.ResumeLayout(false);
            this.panel123.ResumeLayout(false);
            this.panel124.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Protected/Shown Methods

        public override void Bind(DOBase doBase)
        {
            // If doBase is null or not a driver, Bind does nothing and leaves both the controls
            // and CurrentMvri unchanged.
            var mvri = doBase as DOSaleProduct.DOSaleProductMviDriver;

            if (mvri != null)
            {
                CurrentMvri = mvri;

                try
                {
                    var currSaleProduct = this.CurrentSaleProduct;
                    // Handlers that check IsBinding, such as OnClkDelete, ignore events raised
                    // while values are loaded; the finally block clears the flag even if a lookup
                    // call throws.
                    IsBinding = true;
                    // The DriverStep format string receives DriverNumber, so its placeholder shows
                    // 2 for the second driver.
                    lblDriver.Caption = string.Format(StringResources.DriverStep, DriverNumber);

                    //Hide the Delete button for the primary driver because he must be entered.
                    btnDelete.Visible = DriverNumber > 1;
                    // bizEnv supplies the salutation lookup; bizDz supplies the product-specific
                    // lists for gender, licence and incident fields.
                    BFDealerzone bizDz = GetBFDealerzone(this.CurrentUserContext);
                    BFCompany bizCo = GetBFCompany(this.CurrentUserContext);
                    BFEnvironment bizEnv = GetBFEnvironment(this.CurrentUserContext);

                    var saleProduct = currSaleProduct;
                    var vehicle = this.CurrentVehicle;

                    // Each configured field follows the same steps: show its row, load its items,
                    // then select the stored value. An unconfigured field is hidden instead.
                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverSalutation))
                    {
                        maxAmoSalutationComboBox.Parent.Visible = true;

                        maxAmoSalutationComboBox.SetItems(bizEnv.SelectLookupInternalCollection(LookupInternalCollection.Salutation, Guid.Empty, true));
                        // The Salutation enum is stored as its integer member here, and Fill casts
                        // SelectedMember back to Salutation.
                        maxAmoSalutationComboBox.SelectedMember = (int)CurrentMvri.Salutation;
                    }
                    else
                        maxAmoSalutationComboBox.Visible = false;

                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverFirstName))
                        BindTextBox(maxAmoFirstNameTextBox, CurrentMvri.FirstName);
                    else
                        maxAmoFirstNameTextBox.Visible = false;

                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverLastName))
                        BindTextBox(maxAmoLastNameTextBox, CurrentMvri.LastName);
                    else
                        maxAmoLastNameTextBox.Visible = false;

                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverBirthDate))
                    {
                        maxAmoBirthDateDateTimeBox.Parent.Visible = true;
                        maxAmoBirthDateDateTimeBox.Value = CurrentMvri.BirthDate;
                    }
                    else
                        maxAmoBirthDateDateTimeBox.Visible = false;

                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverGender))
                    {
                        maxAmoGenderComboBox.Parent.Visible = true;
                        maxAmoGenderComboBox.IncludeAddNew = false;

                        // The same five arguments go to every bizDz list call, so
                        // CurrentSaleProduct needs a non-null Product and Sale whenever any of
                        // these fields is configured.
                        var genders = bizDz.GetInsuranceProductGenders(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, vehicle);

                        maxAmoGenderComboBox.SetItems(genders);

                        // Set a default value for the primary driver depending on the gender of the primary customer
                        if (DriverNumber == 1 && CurrentMvri.GenderId == Guid.Empty)
                        {
                            // A default is chosen only for the primary driver when no gender is
                            // stored (Guid.Empty). It takes the first item whose Name equals the
                            // primary customer's Gender enum name, ignoring case, so a value named
                            // Female matches an item named "female". If nothing matches, no item
                            // is selected. Any other driver gets its stored GenderId, even when
                            // that is Guid.Empty.
                            var genderToSelect = genders.FirstOrDefault(g => g.Name.Equals(saleProduct.Sale.PrimaryCustomer.Gender.ToString(), StringComparison.InvariantCultureIgnoreCase));
                            if (genderToSelect != null) maxAmoGenderComboBox.SelectedGuid = genderToSelect.Id;
                        }
                        else maxAmoGenderComboBox.SelectedGuid = CurrentMvri.GenderId;
                    }
                    else
                        maxAmoGenderComboBox.Visible = false;

                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverLicenceType))
                    {
                        maxAmoLicenceTypeComboBox.Parent.Visible = true;
                        maxAmoLicenceTypeComboBox.IncludeAddNew = false;
                        maxAmoLicenceTypeComboBox.SetItems(bizDz.GetInsuranceProductLicenceTypes(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, vehicle));
                        maxAmoLicenceTypeComboBox.SelectedGuid = CurrentMvri.LicenceTypeId;
                    }
                    else
                        maxAmoLicenceTypeComboBox.Visible = false;

                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverLicenceYears))
                    {
                        maxAmoLicenceYearsComboBox.Parent.Visible = true;
                        maxAmoLicenceYearsComboBox.IncludeAddNew = false;
                        maxAmoLicenceYearsComboBox.SetItems(bizDz.GetInsuranceProductLicenceYears(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, vehicle));
                        maxAmoLicenceYearsComboBox.SelectedGuid = CurrentMvri.LicenceYearsId;
                    }
                    else
                        maxAmoLicenceYearsComboBox.Visible = false;

                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverLicenceCountryOfIssue))
                    {
                        maxAmoLicenceCountryOfIssueComboBox.Parent.Visible = true;
                        maxAmoLicenceCountryOfIssueComboBox.IncludeAddNew = false;
                        maxAmoLicenceCountryOfIssueComboBox.SetItems(bizDz.GetInsuranceProductLicenceCountries(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, vehicle));
                        maxAmoLicenceCountryOfIssueComboBox.SelectedGuid = CurrentMvri.LicenceCountryId;
                    }
                    else
                        maxAmoLicenceCountryOfIssueComboBox.Visible = false;

                    // This branch hides the whole panel, not just the combo, so the caption label
                    // that shares the panel is hidden with it.
                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDrAmoIncidents5Years))
                    {
                        maxAmoIncidents5YearsComboBox.Parent.Visible = true;
                        maxAmoIncidents5YearsComboBox.IncludeAddNew = false;
                        maxAmoIncidents5YearsComboBox.SetItems(bizDz.GetInsuranceProductIncidentNumberLast5Years(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, vehicle));
                        // Setting the selection here can raise ValueChanged, which is wired to
                        // OnComboPassRelSelectedIndexChanged and may change whether the
                        // twelve-month combo is enabled.
                        maxAmoIncidents5YearsComboBox.SelectedGuid = CurrentMvri.IncidentsIn5Years;
                    }
                    else
                        maxAmoIncidents5YearsComboBox.Parent.Visible = false;

                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDrAmoIncidents12Months))
                    {
                        maxAmoIncidents12MonthsComboBox.Parent.Visible = true;
                        maxAmoIncidents12MonthsComboBox.IncludeAddNew = false;
                        maxAmoIncidents12MonthsComboBox.SetItems(bizDz.GetInsuranceProductIncidentNumberLast12Months(saleProduct.Product.ProductRefEnum, saleProduct.Sale, saleProduct.Product, saleProduct, vehicle));
                        maxAmoIncidents12MonthsComboBox.SelectedGuid = CurrentMvri.IncidentsIn12Months;
                    }
                    else
                        maxAmoIncidents12MonthsComboBox.Visible = false;

                    if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDrAmoPercentageUse))
                    {
                        // The value is always loaded, but the row appears only when the sale
                        // product has more than one driver. With a single driver the row stays
                        // hidden, yet Fill still writes the box value back because it checks only
                        // the configuration.
                        maxAmoPercentageUseTextBox.Value = CurrentMvri.PercentageUse;
                        maxAmoPercentageUseTextBox.Parent.Visible = currSaleProduct.MviFields.Drivers.Count > 1;
                    }
                    else
                        maxAmoPercentageUseTextBox.Visible = false;
                }
                finally
                {
                    IsBinding = false;
                }
            }
        }

        public override void Fill(DOBase doBase)
        {
            // Like Bind, Fill ignores a null or non-driver argument.
            var mvri = doBase as DOSaleProduct.DOSaleProductMviDriver;

            if (mvri != null)
            {
                // Only configured fields are written. Properties of unconfigured fields keep
                // whatever value mvri already held.
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverSalutation))
                    mvri.Salutation = (Salutation)maxAmoSalutationComboBox.SelectedMember;

                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverFirstName))
                    mvri.FirstName = maxAmoFirstNameTextBox.Value;
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverLastName))
                    mvri.LastName = maxAmoLastNameTextBox.Value;
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverBirthDate))
                    mvri.BirthDate = maxAmoBirthDateDateTimeBox.Value;
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverGender))
                    mvri.GenderId = maxAmoGenderComboBox.SelectedGuid;
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverLicenceType))
                    mvri.LicenceTypeId = maxAmoLicenceTypeComboBox.SelectedGuid;
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverLicenceYears))
                    mvri.LicenceYearsId = maxAmoLicenceYearsComboBox.SelectedGuid;
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDriverLicenceCountryOfIssue))
                    mvri.LicenceCountryId = maxAmoLicenceCountryOfIssueComboBox.SelectedGuid;
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDrAmoIncidents5Years))
                    mvri.IncidentsIn5Years = maxAmoIncidents5YearsComboBox.SelectedGuid;
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDrAmoIncidents12Months))
                    mvri.IncidentsIn12Months = maxAmoIncidents12MonthsComboBox.SelectedGuid;
                if (CurrentValidationReqs.HasConfigField(FormFieldType.MviDrAmoPercentageUse))
                    mvri.PercentageUse = (int)maxAmoPercentageUseTextBox.Value;
            }
        }

        #endregion

        #region Control Events

        private void OnClkDelete(object sender, EventArgs e)
        {
            // Clicks are ignored while binding and when no sale product has been set. Otherwise
            // the bound driver is handed to command subscribers under CommandNames.DriverDelete.
            if (!IsBinding && CurrentSaleProduct != null)
            {
                var commandArgs = new CommandEventArgs(CommandNames.DriverDelete, CurrentMvri);
                OnCommandInvoked(sender, commandArgs);
            }
        }

        private void OnComboPassRelSelectedIndexChanged(object sender, EventArgs e)
        {
            // The twelve-month combo is enabled only when the selected five-year item is a
            // DODealerzoneLookupInternal whose Member is greater than 1000, so 1001 enables it and
            // 1000 disables it. No selection, or an item of another type, also disables it.
            var member = maxAmoIncidents5YearsComboBox.SelectedValue as DODealerzoneLookupInternal;
            if (member != null && member.Member > 1000)
            {
                maxAmoIncidents12MonthsComboBox.Enabled = true;
            }
            else
            {
                maxAmoIncidents12MonthsComboBox.Enabled = false;
                // The selection is reset only when it is past the first item, so a box with no
                // selection (-1) or already at index 0 is left alone.
                if (maxAmoIncidents12MonthsComboBox.SelectedIndex > 0)
                {
                    maxAmoIncidents12MonthsComboBox.SelectedIndex = 0;
                }
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// First name and last name share this helper: it makes the row's panel visible and then
        /// loads the value.
        /// </summary>
        private void BindTextBox(AppTextBox textBoxToBind, string value)
        {
            textBoxToBind.Parent.Visible = true;
            textBoxToBind.Value = value;
        }
        #endregion
    }
}
