/*
 * Edits a dealership contact's finance and insurance settings: interest, fees, deposit, and two
 * letterhead images, each with two text lines. Bind copies values from the ContactExtDealership of
 * a DOContactBase into the controls and keeps that object. Fill copies the edited scalar and text
 * values back into whichever object it is given. The letterhead images take a different path: the
 * Add, Remove and Save As handlers read and write the image bytes on the object kept by Bind, at
 * the moment they run, and Fill never touches them. So Bind must run before any image handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using System.Data.SqlClient;
using GarveRo.Core.Common;
using Welvorio.Utilities.BusinessUtilities;


namespace Welvorio.RichClient.MC3Controls.View.Administration
{
  public partial class DealershipFinInsDetails : AppViewBase
  {
    private OpenFileDialog openFileDialog1;
    private AppTextBox txtInsLine2;
    private AppTextBox txtInsLine1;
    private AppLabel lblFinance;
    private AppTextBox txtFinLine2;
    private AppTextBox txtFinLine1;
    private AppLabel lblInsurance;
    private AppComboBox cboDepositRateMethod;
    private AppLabel label17;
    private PictureBox picInsuranceImage;
    private AppButton btnChooseInsImage;
    private AppButton btnRemoveInsImage;
    private AppDecimalBox txtDepositAmount;
    private AppDecimalBox txtEST;
    private AppLabel lblCashers;
    private AppLabel lblET;
    private AppDecimalBox txtInterestRate;
    private AppComboBox cmbbMonthOrYear;
    private AppDecimalBox txtInterestPeriod;
    private AppLabel label15;
    private PictureBox picFinanceImage;
    private AppButton btnChooseFinanceImage;
    private AppButton btnRemoveFinanceImage;
    private AppDecimalBox txtSecReg;
    private AppComboBox cmbOnInterest;
    private AppDecimalBox txtAdminFee;
    private ContextMenuStrip cxtFinancePicture;
    private ToolStripMenuItem saveAsToolStripMenuItem1;
    private ContextMenuStrip cxtInsurancePicture;
    private ToolStripMenuItem saveAsToolStripMenuItem;
    /// <summary>
    /// Container that owns the two context menus, which are created with it, so disposing it also
    /// disposes them.
    /// </summary>
    private IContainer components;
    /// <summary>
    /// Set only by Bind, and only when Bind receives a DOContactBase; every image handler
    /// dereferences it without a null check.
    /// </summary>
    private DOContactBase dealership;

    public DealershipFinInsDetails()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Only the components container is disposed explicitly; child controls are left to the base
    /// class, which receives the same disposing flag.
    /// </summary>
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

    #region Component Designer generated code
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.openFileDialog1 = new OpenFileDialog();
      this.txtInsLine2 = new AppTextBox();
      this.txtInsLine1 = new AppTextBox();
      this.lblFinance = new AppLabel();
      this.txtFinLine2 = new AppTextBox();
      this.txtFinLine1 = new AppTextBox();
      this.lblInsurance = new AppLabel();
      this.cboDepositRateMethod = new AppComboBox();
      this.label17 = new AppLabel();
      this.picInsuranceImage = new PictureBox();
      this.cxtFinancePicture = new ContextMenuStrip(this.components);
      this.saveAsToolStripMenuItem1 = new ToolStripMenuItem();
      this.btnChooseInsImage = new AppButton();
      this.btnRemoveInsImage = new AppButton();
      this.txtDepositAmount = new AppDecimalBox();
      this.txtEST = new AppDecimalBox();
      this.lblCashers = new AppLabel();
      this.lblET = new AppLabel();
      this.txtInterestRate = new AppDecimalBox();
      this.cmbbMonthOrYear = new AppComboBox();
      this.txtInterestPeriod = new AppDecimalBox();
      this.label15 = new AppLabel();
      this.picFinanceImage = new PictureBox();
      this.cxtInsurancePicture = new ContextMenuStrip(this.components);
      this.saveAsToolStripMenuItem = new ToolStripMenuItem();
      this.btnChooseFinanceImage = new AppButton();
      this.btnRemoveFinanceImage = new AppButton();
      this.txtSecReg = new AppDecimalBox();
      this.cmbOnInterest = new AppComboBox();
      this.txtAdminFee = new AppDecimalBox();
      ((System.ComponentModel.ISupportInitialize)(this.picInsuranceImage)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picFinanceImage)).BeginInit();
      this.cxtFinancePicture.SuspendLayout();
      this.cxtInsurancePicture.SuspendLayout();
      this.SuspendLayout();
      // 
      // openFileDialog1
      // 
      this.openFileDialog1.Filter = "Image files (*.bmp, *.jpg)|*.bmp;*.jpg";
      // 
      // txtInsLine2
      // 
      this.txtInsLine2.Caption = "2";
      this.txtInsLine2.CaptionWidth = 40;
      this.txtInsLine2.Location = new System.Drawing.Point(275, 247);
      this.txtInsLine2.Name = "txtInsLine2";
      this.txtInsLine2.Size = new System.Drawing.Size(147, 22);
      this.txtInsLine2.TabIndex = 22;
      // 
      // txtInsLine1
      // 
      this.txtInsLine1.Caption = "1";
      this.txtInsLine1.CaptionWidth = 40;
      this.txtInsLine1.Location = new System.Drawing.Point(275, 223);
      this.txtInsLine1.Name = "txtInsLine1";
      this.txtInsLine1.Size = new System.Drawing.Size(147, 22);
      this.txtInsLine1.TabIndex = 21;
      // 
      // lblFinance
      // 
      this.lblFinance.Caption = "Finance";
      this.lblFinance.Location = new System.Drawing.Point(275, 204);
      this.lblFinance.Name = "lblFinance";
      this.lblFinance.Size = new System.Drawing.Size(100, 22);
      this.lblFinance.TabIndex = 20;
      this.lblFinance.TabStop = false;
      // 
      // txtFinLine2
      // 
      this.txtFinLine2.Caption = "2";
      this.txtFinLine2.CaptionWidth = 40;
      this.txtFinLine2.Location = new System.Drawing.Point(275, 46);
      this.txtFinLine2.Name = "txtFinLine2";
      this.txtFinLine2.Size = new System.Drawing.Size(147, 22);
      this.txtFinLine2.TabIndex = 5;
      // 
      // txtFinLine1
      // 
      this.txtFinLine1.Caption = "1";
      this.txtFinLine1.CaptionWidth = 40;
      this.txtFinLine1.Location = new System.Drawing.Point(275, 22);
      this.txtFinLine1.Name = "txtFinLine1";
      this.txtFinLine1.Size = new System.Drawing.Size(147, 22);
      this.txtFinLine1.TabIndex = 4;
      // 
      // lblInsurance
      // 
      this.lblInsurance.Caption = "Insurance";
      this.lblInsurance.Location = new System.Drawing.Point(275, 3);
      this.lblInsurance.Name = "lblInsurance";
      this.lblInsurance.Size = new System.Drawing.Size(100, 22);
      this.lblInsurance.TabIndex = 3;
      this.lblInsurance.TabStop = false;
      // 
      // cboDepositRateMethod
      // 
      this.cboDepositRateMethod.Caption = "";
      this.cboDepositRateMethod.CaptionWidth = 0;
      this.cboDepositRateMethod.Location = new System.Drawing.Point(143, 176);
      this.cboDepositRateMethod.Name = "cboDepositRateMethod";
      this.cboDepositRateMethod.Size = new System.Drawing.Size(90, 22);
      this.cboDepositRateMethod.TabIndex = 15;
      // 
      // label17
      // 
      this.label17.Caption = "Finance Only";
      this.label17.Location = new System.Drawing.Point(3, 205);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(120, 22);
      this.label17.TabIndex = 17;
      this.label17.TabStop = false;
      // 
      // picInsuranceImage
      // 
      this.picInsuranceImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.picInsuranceImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.picInsuranceImage.ContextMenuStrip = this.cxtInsurancePicture;
      this.picInsuranceImage.Location = new System.Drawing.Point(143, 204);
      this.picInsuranceImage.Name = "picInsuranceImage";
      this.picInsuranceImage.Size = new System.Drawing.Size(126, 56);
      this.picInsuranceImage.TabIndex = 49;
      this.picInsuranceImage.TabStop = false;
      // 
      // cxtFinancePicture
      // 
      this.cxtFinancePicture.Items.AddRange(new ToolStripItem[] {
            this.saveAsToolStripMenuItem1});
      this.cxtFinancePicture.Name = "cxtFinancePicture";
      this.cxtFinancePicture.Size = new System.Drawing.Size(108, 26);
      // 
      // saveAsToolStripMenuItem1
      // 
      this.saveAsToolStripMenuItem1.Name = "saveAsToolStripMenuItem1";
      this.saveAsToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
      this.saveAsToolStripMenuItem1.Text = "Save As...";
      this.saveAsToolStripMenuItem1.Click += new System.EventHandler(this.saveAsToolStripMenuItem1_Click);
      // 
      // btnChooseInsImage
      // 
      this.btnChooseInsImage.Caption = "Add";
      this.btnChooseInsImage.Location = new System.Drawing.Point(143, 266);
      this.btnChooseInsImage.Name = "btnChooseInsImage";
      this.btnChooseInsImage.Size = new System.Drawing.Size(60, 22);
      this.btnChooseInsImage.TabIndex = 18;
      this.btnChooseInsImage.Click += new System.EventHandler(this.btnChooseInsImage_Click);
      // 
      // btnRemoveInsImage
      // 
      this.btnRemoveInsImage.Caption = "Remove";
      this.btnRemoveInsImage.Location = new System.Drawing.Point(209, 265);
      this.btnRemoveInsImage.Name = "btnRemoveInsImage";
      this.btnRemoveInsImage.Size = new System.Drawing.Size(60, 22);
      this.btnRemoveInsImage.TabIndex = 19;
      this.btnRemoveInsImage.Click += new System.EventHandler(this.btnRemoveInsImage_Click);
      // 
      // txtDepositAmount
      // 
      this.txtDepositAmount.BlankValue = 0;
      this.txtDepositAmount.Caption = "Deposit";
      this.txtDepositAmount.CaptionWidth = 240;
      this.txtDepositAmount.Location = new System.Drawing.Point(3, 176);
      this.txtDepositAmount.Name = "txtDepositAmount";
      this.txtDepositAmount.Size = new System.Drawing.Size(307, 22);
      this.txtDepositAmount.TabIndex = 16;
      // 
      // txtEST
      // 
      this.txtEST.BlankValue = 0;
      this.txtEST.Caption = "Cashers/Sec. Reg. Fee";
      this.txtEST.Location = new System.Drawing.Point(3, 120);
      this.txtEST.Name = "txtEST";
      this.txtEST.Size = new System.Drawing.Size(230, 22);
      this.txtEST.TabIndex = 11;
      // 
      // lblCashers
      // 
      this.lblCashers.Caption = "Additional Fees";
      this.lblCashers.Location = new System.Drawing.Point(3, 92);
      this.lblCashers.Name = "lblCashers";
      this.lblCashers.Size = new System.Drawing.Size(120, 22);
      this.lblCashers.TabIndex = 6;
      this.lblCashers.TabStop = false;
      // 
      // lblET
      // 
      this.lblET.Caption = "%";
      this.lblET.Location = new System.Drawing.Point(402, 92);
      this.lblET.Name = "lblET";
      this.lblET.Size = new System.Drawing.Size(20, 22);
      this.lblET.TabIndex = 10;
      this.lblET.TabStop = false;
      this.lblET.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // txtInterestRate
      // 
      this.txtInterestRate.BlankValue = 0;
      this.txtInterestRate.Caption = "Interest Rate";
      this.txtInterestRate.CaptionWidth = 20;
      this.txtInterestRate.Location = new System.Drawing.Point(316, 92);
      this.txtInterestRate.Name = "txtInterestRate";
      this.txtInterestRate.Size = new System.Drawing.Size(80, 22);
      this.txtInterestRate.TabIndex = 9;
      this.txtInterestRate.TextBoxHeight = 20;
      // 
      // cmbbMonthOrYear
      // 
      this.cmbbMonthOrYear.Caption = "";
      this.cmbbMonthOrYear.CaptionWidth = 0;
      this.cmbbMonthOrYear.Location = new System.Drawing.Point(190, 92);
      this.cmbbMonthOrYear.Name = "cmbbMonthOrYear";
      this.cmbbMonthOrYear.Size = new System.Drawing.Size(120, 22);
      this.cmbbMonthOrYear.TabIndex = 8;
      // 
      // txtInterestPeriod
      // 
      this.txtInterestPeriod.BlankValue = 0;
      this.txtInterestPeriod.Caption = "";
      this.txtInterestPeriod.CaptionWidth = 0;
      this.txtInterestPeriod.Location = new System.Drawing.Point(143, 92);
      this.txtInterestPeriod.Name = "txtInterestPeriod";
      this.txtInterestPeriod.Precision = 0;
      this.txtInterestPeriod.Size = new System.Drawing.Size(41, 22);
      this.txtInterestPeriod.TabIndex = 7;
      this.txtInterestPeriod.TextBoxHeight = 20;
      // 
      // label15
      // 
      this.label15.Caption = "Letterheads";
      this.label15.Location = new System.Drawing.Point(3, 3);
      this.label15.Name = "label15";
      this.label15.Size = new System.Drawing.Size(120, 22);
      this.label15.TabIndex = 0;
      this.label15.TabStop = false;
      // 
      // picFinanceImage
      // 
      this.picFinanceImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
      this.picFinanceImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.picFinanceImage.ContextMenuStrip = this.cxtFinancePicture;
      this.picFinanceImage.Location = new System.Drawing.Point(143, 3);
      this.picFinanceImage.Name = "picFinanceImage";
      this.picFinanceImage.Size = new System.Drawing.Size(126, 56);
      this.picFinanceImage.TabIndex = 40;
      this.picFinanceImage.TabStop = false;
      // 
      // cxtInsurancePicture
      // 
      this.cxtInsurancePicture.Items.AddRange(new ToolStripItem[] {
            this.saveAsToolStripMenuItem});
      this.cxtInsurancePicture.Name = "cxtFinancePicture";
      this.cxtInsurancePicture.Size = new System.Drawing.Size(108, 26);
      // 
      // saveAsToolStripMenuItem
      // 
      this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
      this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
      this.saveAsToolStripMenuItem.Text = "Save As...";
      this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
      // 
      // btnChooseFinanceImage
      // 
      this.btnChooseFinanceImage.Caption = "Add";
      this.btnChooseFinanceImage.Location = new System.Drawing.Point(143, 64);
      this.btnChooseFinanceImage.Name = "btnChooseFinanceImage";
      this.btnChooseFinanceImage.Size = new System.Drawing.Size(60, 22);
      this.btnChooseFinanceImage.TabIndex = 1;
      this.btnChooseFinanceImage.Click += new System.EventHandler(this.btnChooseFinanceImage_Click);
      // 
      // btnRemoveFinanceImage
      // 
      this.btnRemoveFinanceImage.Caption = "Remove";
      this.btnRemoveFinanceImage.Location = new System.Drawing.Point(209, 64);
      this.btnRemoveFinanceImage.Name = "btnRemoveFinanceImage";
      this.btnRemoveFinanceImage.Size = new System.Drawing.Size(60, 22);
      this.btnRemoveFinanceImage.TabIndex = 2;
      this.btnRemoveFinanceImage.Click += new System.EventHandler(this.btnRemoveFinanceImage_Click);
      // 
      // txtSecReg
      // 
      this.txtSecReg.BlankValue = 0;
      this.txtSecReg.Caption = "Est Fees";
      this.txtSecReg.CaptionWidth = 73;
      this.txtSecReg.Location = new System.Drawing.Point(239, 120);
      this.txtSecReg.Name = "txtSecReg";
      this.txtSecReg.Size = new System.Drawing.Size(183, 22);
      this.txtSecReg.TabIndex = 12;
      // 
      // cmbOnInterest
      // 
      this.cmbOnInterest.Caption = "Admin Fee";
      this.cmbOnInterest.CaptionWidth = 73;
      this.cmbOnInterest.Location = new System.Drawing.Point(239, 148);
      this.cmbOnInterest.Name = "cmbOnInterest";
      this.cmbOnInterest.Size = new System.Drawing.Size(183, 22);
      this.cmbOnInterest.TabIndex = 14;
      // 
      // txtAdminFee
      // 
      this.txtAdminFee.BlankValue = 0;
      this.txtAdminFee.Caption = "On Interest";
      this.txtAdminFee.Location = new System.Drawing.Point(3, 148);
      this.txtAdminFee.Name = "txtAdminFee";
      this.txtAdminFee.Size = new System.Drawing.Size(230, 22);
      this.txtAdminFee.TabIndex = 13;
      // 
      // DealershipFinInsDetails
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.Controls.Add(this.txtAdminFee);
      this.Controls.Add(this.cmbOnInterest);
      this.Controls.Add(this.txtSecReg);
      this.Controls.Add(this.txtInsLine2);
      this.Controls.Add(this.txtInsLine1);
      this.Controls.Add(this.lblFinance);
      this.Controls.Add(this.txtFinLine2);
      this.Controls.Add(this.txtFinLine1);
      this.Controls.Add(this.lblInsurance);
      this.Controls.Add(this.cboDepositRateMethod);
      this.Controls.Add(this.label17);
      this.Controls.Add(this.picInsuranceImage);
      this.Controls.Add(this.btnChooseInsImage);
      this.Controls.Add(this.btnRemoveInsImage);
      this.Controls.Add(this.txtDepositAmount);
      this.Controls.Add(this.txtEST);
      this.Controls.Add(this.lblCashers);
      this.Controls.Add(this.lblET);
      this.Controls.Add(this.txtInterestRate);
      this.Controls.Add(this.cmbbMonthOrYear);
      this.Controls.Add(this.txtInterestPeriod);
      this.Controls.Add(this.label15);
      this.Controls.Add(this.picFinanceImage);
      this.Controls.Add(this.btnChooseFinanceImage);
      this.Controls.Add(this.btnRemoveFinanceImage);
      this.Name = "DealershipFinInsDetails";
      this.Size = new System.Drawing.Size(560, 308);
      ((System.ComponentModel.ISupportInitialize)(this.picInsuranceImage)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picFinanceImage)).EndInit();
      this.cxtFinancePicture.ResumeLayout(false);
      this.cxtInsurancePicture.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>
    /// Backing for the image handlers; it holds whatever object Bind last received.
    /// </summary>
    private DOContactBase Dealership
    {
      get { return dealership; }
      set { dealership = value; }
    }

    /// <summary>
    /// Input that is not a DOContactBase is ignored, and the controls keep whatever they showed
    /// before. The lookup lists are loaded first because each combo's SelectedMember is then set
    /// from an enum cast to int, which needs the matching item to be present.
    /// </summary>
    public override void Bind(DOBase doBase)
    {
      DOContactBase dealership = doBase as DOContactBase;
      if (dealership != null)
      {
        this.Dealership = dealership;
        BFEnvironment bfEnvrironment = GetBFEnvironment(CurrentUserContext);
        // Both period combos take the same base month/year lookup, filtered down to the Month,
        // Quarter and Year values only. A stored period outside those three has no item to select.
        cmbbMonthOrYear.SetItems(bfEnvrironment.FilterLookupInternalCollection(bfEnvrironment.SelectLookupInternalCollection(LookupInternalCollection.LIC_BaseMonthYear, System.Guid.Empty, false),
          new int[] { (int)TimePeriod.Month, (int)TimePeriod.Quarter, (int)TimePeriod.Year }));
        cmbOnInterest.SetItems(bfEnvrironment.FilterLookupInternalCollection(bfEnvrironment.SelectLookupInternalCollection(LookupInternalCollection.LIC_BaseMonthYear, System.Guid.Empty, false), 
          new int[] { (int)TimePeriod.Month, (int)TimePeriod.Quarter, (int)TimePeriod.Year }));

        // The deposit method list is not filtered, unlike the two period lists above.
        cboDepositRateMethod.SetItems(bfEnvrironment.SelectLookupInternalCollection(LookupInternalCollection.LIC_RateCalculationMethod, System.Guid.Empty, false));


        #region Interest & Fees Fields
        //<summary>
        //Denotes how often the interest is charged.
        //</summary>
        txtInterestPeriod.Value = (decimal)(dealership.ContactExtDealership.InterestCount);
        // The count and unit together make the interest interval; for example, count 3 with
        // Quarter as the unit.
        cmbbMonthOrYear.SelectedMember = (int)(dealership.ContactExtDealership.InterestPeriodEnum);

        //<summary>
        //Fin has a set interest rate to charge their clients.
        //</summary>
        txtInterestRate.Value = dealership.ContactExtDealership.InterestRate;

        //<summary>
        //Est Fees
        //</summary>
        txtEST.Value = dealership.ContactExtDealership.EstFee;

        //<summary>
        //Security Reg Fee.
        //</summary>
        txtSecReg.Value = dealership.ContactExtDealership.SecRegFee;

        //<summary>
        //Misc Admin Fee.
        //</summary>
        txtAdminFee.Value = dealership.ContactExtDealership.AdminFee;

        //<summary>
        //The period at which the admin fee is charged.
        //</summary>
        cmbOnInterest.SelectedMember = (int)(dealership.ContactExtDealership.AdminFeePeriodEnum);

        //<summary>
        //Denotes how the deposit is applied.
        //</summary>
        cboDepositRateMethod.SelectedMember = (int)(dealership.ContactExtDealership.DepositRateMethodEnum);


        //<summary>
        //This contains the value of the deposit.
        //</summary>
        txtDepositAmount.Value = dealership.ContactExtDealership.DepositAmount;

        // The images are taken as bitmaps from the data object; a later Add or Remove replaces
        // both the picture and the stored bytes.
        picFinanceImage.BackgroundImage = dealership.ContactExtDealership.FinanceImageBitmap;
        txtFinLine1.Value = dealership.ContactExtDealership.FinLine1;
        txtFinLine2.Value = dealership.ContactExtDealership.FinLine2;
        picInsuranceImage.BackgroundImage = dealership.ContactExtDealership.InsuranceImageBitmap;
        txtInsLine1.Value = dealership.ContactExtDealership.InsLine1;
        txtInsLine2.Value = dealership.ContactExtDealership.InsLine2;
        #endregion 

      }
    }

    /// <summary>
    /// Writes back every value Bind loaded except the two images, which the button handlers have
    /// already stored on the bound object. Each enum is cast back from the selected member's int.
    /// The interest count is truncated toward zero by the int cast, so 2.7 becomes 2.
    /// </summary>
    public override void Fill(DOBase doBase)
    {
      DOContactBase dealership = doBase as DOContactBase;
      if (dealership != null)
      {
        dealership.ContactExtDealership.InterestCount = (int)(txtInterestPeriod.Value);
        dealership.ContactExtDealership.InterestPeriodEnum = (TimePeriod)cmbbMonthOrYear.SelectedMember;
        dealership.ContactExtDealership.InterestRate = (txtInterestRate.Value);
        dealership.ContactExtDealership.EstFee = (txtEST.Value);
        dealership.ContactExtDealership.SecRegFee = (txtSecReg.Value);
        dealership.ContactExtDealership.AdminFee = (txtAdminFee.Value);
        dealership.ContactExtDealership.AdminFeePeriodEnum = (TimePeriod)cmbOnInterest.SelectedMember;
        dealership.ContactExtDealership.DepositRateMethodEnum = (RateMethod)cboDepositRateMethod.SelectedMember;
        dealership.ContactExtDealership.DepositAmount = (txtDepositAmount.Value);
        dealership.ContactExtDealership.FinLine1 = txtFinLine1.Value;
        dealership.ContactExtDealership.FinLine2 = txtFinLine2.Value;
        dealership.ContactExtDealership.InsLine1 = txtInsLine1.Value;
        dealership.ContactExtDealership.InsLine2 = txtInsLine2.Value;
      }
    }

    /// <summary>
    /// After the dialog returns OK, loads the chosen file as the finance letterhead. The same byte
    /// array is both shown and stored, so the preview and the saved data match.
    /// </summary>
    private void btnChooseFinanceImage_Click(object sender, System.EventArgs e)
    {
      if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
      {
        FileStream stream = null;
        try
        {
          stream = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
          byte[] bytes = new byte[stream.Length];
          stream.Read(bytes, 0, (int)stream.Length);
          // The MemoryStream stays open here, because an Image created by FromStream needs its
          // stream for as long as the image lives.
          picFinanceImage.BackgroundImage = System.Drawing.Image.FromStream(new MemoryStream(bytes));
          // The bytes go to the bound object right away, not through Fill.
          Dealership.ContactExtDealership.FinanceImage = bytes;
        }
        finally
        {
          // Closes the file even when reading or decoding throws; an exception leaves the stored
          // bytes unchanged.
          if (stream != null)
            stream.Close();
        }
      }
    }
    private void btnRemoveFinanceImage_Click(object sender, System.EventArgs e)
    {
      picFinanceImage.BackgroundImage = null;
      // Remove stores an empty array rather than null; the Save As handler treats both the same
      // way.
      Dealership.ContactExtDealership.FinanceImage = new byte[0];
    }


    /// <summary>
    /// Save As writes the stored bytes to disk exactly as they are, without re-encoding them. A
    /// null or zero-length image shows an error message and stops before any dialog opens.
    /// </summary>
    private void saveAsToolStripMenuItem1_Click(object sender, System.EventArgs e)
    {
      if (Dealership.ContactExtDealership.FinanceImage == null || Dealership.ContactExtDealership.FinanceImage.Length == 0)
      {
        ShowMessage(StringResources.ApplicationError, StringResources.NoLetterheadToSave, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      // Each call creates a new dialog, so the default name is the same every time.
      SaveFileDialog saveDialog = new SaveFileDialog();
      saveDialog.Filter = "Image files (*.bmp, *.jpg)|*.bmp;*.jpg";
      saveDialog.FileName = "FinanceLetterheadImage";
      if (saveDialog.ShowDialog(this) == DialogResult.OK)
      {
        System.IO.File.WriteAllBytes(saveDialog.FileName, Dealership.ContactExtDealership.FinanceImage);
      }
    }

    /// <summary>
    /// Same steps as the finance Add handler, but for the insurance picture and InsuranceImage.
    /// </summary>
    private void btnChooseInsImage_Click(object sender, System.EventArgs e)
    {
      if (openFileDialog1.ShowDialog(this) == DialogResult.OK)
      {
        FileStream stream = null;
        try
        {
          stream = new FileStream(openFileDialog1.FileName, FileMode.Open, FileAccess.Read);
          byte[] bytes = new byte[stream.Length];
          stream.Read(bytes, 0, (int)stream.Length);
          picInsuranceImage.BackgroundImage = System.Drawing.Image.FromStream(new MemoryStream(bytes));
          Dealership.ContactExtDealership.InsuranceImage = bytes;
        }
        finally
        {
          if (stream != null)
            stream.Close();
        }
      }
    }

    /// <summary>
    /// Leaves an empty array, so a later insurance Save As reports that there is no letterhead to
    /// save.
    /// </summary>
    private void btnRemoveInsImage_Click(object sender, System.EventArgs e)
    {
      picInsuranceImage.BackgroundImage = null;
      Dealership.ContactExtDealership.InsuranceImage = new byte[0];
    }

    /// <summary>
    /// Saves InsuranceImage, with the same empty check, filter and default file name as the finance
    /// Save As handler.
    /// </summary>
    private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
    {
      if (Dealership.ContactExtDealership.InsuranceImage == null || Dealership.ContactExtDealership.InsuranceImage.Length == 0)
      {
        ShowMessage(StringResources.ApplicationError, StringResources.NoLetterheadToSave, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
      SaveFileDialog saveDialog = new SaveFileDialog();
      saveDialog.Filter = "Image files (*.bmp, *.jpg)|*.bmp;*.jpg";
      saveDialog.FileName = "FinanceLetterheadImage";
      if (saveDialog.ShowDialog(this) == DialogResult.OK)
      {
        System.IO.File.WriteAllBytes(saveDialog.FileName, Dealership.ContactExtDealership.InsuranceImage);
      }
    }
  }
}
