using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.Resources;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
  public class PriceMyTradeBasics : AppViewBase
  {
    #region Constructors
    public PriceMyTradeBasics()
    {
      InitializeComponent();

      bfrmBorder.SetImage(ClientImages.ExtenDealerzoneIcon);
      bfrmBorder2.SetImage(ClientImages.ExtenDealerzoneIcon);

    }
    #endregion


    #region Dispose
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Windows.Forms.Design", "2.0.0.0")]
    private void InitializeComponent()
    {
      paneBody = new Panel();
      gbxServiceHistory = new AppGroupBox();
      tbxServiceHistory = new AppTextBox();
      tgsIsOwing = new AppCheckBox();
      tbxFinancier = new AppTextBox();
      ndxIsOwingAmount = new AppDecimalBox();
      lblOweAmountEstimated = new AppLabel();
      tgsIsOwingEstimated = new AppCheckBox();
      gbxoRighttFees = new AppGroupBox();
      cldHasWOFreTo = new AppDateTimeBox();
      tgsRUCApply = new AppCheckBox();
      nbxRUCEndKm = new AppDecimalBox();
      cldExpiryDate = new AppDateTimeBox();
      gbxBasicDetail = new AppGroupBox();
      labPrice = new AppLabel();
      btnPriceMyTrade = new AppButton();
      clbLastService = new AppDateTimeBox();
      ndxOdometer = new AppDecimalBox();
      chlFeatures = new AppCheckedListBox();
      bfrmBorder2 = new AppButton();
      tbxvin = new AppTextBox();
      bfrmBorder = new AppButton();
      tbxRego = new AppTextBox();
      tbxColor = new AppTextBox();
      ndxEngineSize = new AppDecimalBox();
      tbxTransmission = new AppTextBox();
      tbxYear = new AppTextBox();
      tbxVariant = new AppTextBox();
      ndxYear = new AppDecimalBox();
      tbxMake = new AppTextBox();
      tbxFuelType = new AppTextBox();
      openFileDialog1 = new OpenFileDialog();
      paneBody.SuspendLayout();
      gbxServiceHistory.SuspendLayout();
      gbxoRighttFees.SuspendLayout();
      gbxBasicDetail.SuspendLayout();
      SuspendLayout();
      // 
      // paneBody
      // 
      paneBody.AutoSize = true;
      paneBody.Controls.Add(gbxServiceHistory);
      paneBody.Controls.Add(gbxoRighttFees);
      paneBody.Controls.Add(gbxBasicDetail);
      paneBody.Dock = DockStyle.Fill;
      paneBody.Location = new Point(0, 0);
      paneBody.Name = "paneBody";
      paneBody.Size = new Size(715, 540);
      paneBody.TabIndex = 0;
      // 
      // gbxServiceHistory
      // 
      gbxServiceHistory.Controls.Add(tbxServiceHistory);
      gbxServiceHistory.Controls.Add(tgsIsOwing);
      gbxServiceHistory.Controls.Add(tbxFinancier);
      gbxServiceHistory.Controls.Add(ndxIsOwingAmount);
      gbxServiceHistory.Controls.Add(lblOweAmountEstimated);
      gbxServiceHistory.Controls.Add(tgsIsOwingEstimated);
      gbxServiceHistory.Dock = DockStyle.Fill;
      gbxServiceHistory.Location = new Point(0, 393);
      gbxServiceHistory.Name = "gbxServiceHistory";
      gbxServiceHistory.Size = new Size(715, 147);
      gbxServiceHistory.TabIndex = 55;
      gbxServiceHistory.TabStop = false;
      gbxServiceHistory.Text = "Ownership";
      // 
      // tbxServiceHistory
      // 
      tbxServiceHistory.Caption = "Comments";
      tbxServiceHistory.CaptionWidth = 120;
      tbxServiceHistory.Location = new Point(20, 84);
      tbxServiceHistory.Multiline = true;
      tbxServiceHistory.Name = "tbxServiceHistory";
      tbxServiceHistory.Size = new Size(636, 53);
      tbxServiceHistory.TabIndex = 52;
      tbxServiceHistory.TextBoxHeight = 50;
      // 
      // tgsIsOwing
      // 
      tgsIsOwing.Caption = "The vehicle is financed";
      tgsIsOwing.Location = new Point(20, 30);
      tgsIsOwing.Name = "tgsIsOwing";
      tgsIsOwing.Size = new Size(260, 19);
      tgsIsOwing.TabIndex = 51;
      tgsIsOwing.ValueChanged += tgsIsOwing_ValueChanged;
      // 
      // tbxFinancier
      // 
      tbxFinancier.Caption = "Financier";
      tbxFinancier.CaptionWidth = 120;
      tbxFinancier.Enabled = false;
      tbxFinancier.Location = new Point(366, 56);
      tbxFinancier.Name = "tbxFinancier";
      tbxFinancier.Size = new Size(290, 22);
      tbxFinancier.TabIndex = 49;
      tbxFinancier.TextBoxHeight = 76;
      // 
      // ndxIsOwingAmount
      // 
      ndxIsOwingAmount.AutoValidate = AutoValidate.Disable;
      ndxIsOwingAmount.BlankValue = 0;
      ndxIsOwingAmount.Caption = "Amount Owed";
      ndxIsOwingAmount.CaptionWidth = 120;
      ndxIsOwingAmount.Enabled = false;
      ndxIsOwingAmount.Location = new Point(20, 56);
      ndxIsOwingAmount.Name = "ndxIsOwingAmount";
      ndxIsOwingAmount.Size = new Size(230, 22);
      ndxIsOwingAmount.TabIndex = 14;
      ndxIsOwingAmount.Leave += tgsIsOwing_ValueChanged;
      // 
      // lblOweAmountEstimated
      // 
      lblOweAmountEstimated.Caption = "Estimated";
      lblOweAmountEstimated.ForeColor = SystemColors.AppWorkspace;
      lblOweAmountEstimated.Location = new Point(280, 58);
      lblOweAmountEstimated.Name = "lblOweAmountEstimated";
      lblOweAmountEstimated.Size = new Size(80, 19);
      lblOweAmountEstimated.TabIndex = 55;
      lblOweAmountEstimated.TabStop = false;
      lblOweAmountEstimated.Visible = false;
      // 
      // tgsIsOwingEstimated
      // 
      tgsIsOwingEstimated.Caption = "Estimated";
      tgsIsOwingEstimated.Enabled = false;
      tgsIsOwingEstimated.Location = new Point(261, 57);
      tgsIsOwingEstimated.Name = "tgsIsOwingEstimated";
      tgsIsOwingEstimated.Size = new Size(83, 19);
      tgsIsOwingEstimated.TabIndex = 15;
      tgsIsOwingEstimated.ValueChanged += tgsIsOwing_ValueChanged;
      // 
      // gbxoRighttFees
      // 
      gbxoRighttFees.Controls.Add(cldHasWOFreTo);
      gbxoRighttFees.Controls.Add(tgsRUCApply);
      gbxoRighttFees.Controls.Add(nbxRUCEndKm);
      gbxoRighttFees.Controls.Add(cldExpiryDate);
      gbxoRighttFees.Dock = DockStyle.Top;
      gbxoRighttFees.Location = new Point(0, 305);
      gbxoRighttFees.Name = "gbxoRighttFees";
      gbxoRighttFees.Size = new Size(715, 88);
      gbxoRighttFees.TabIndex = 56;
      gbxoRighttFees.TabStop = false;
      gbxoRighttFees.Text = "Rights and fees";
      // 
      // cldHasWOFreTo
      // 
      cldHasWOFreTo.Caption = "Has WOF Expiry";
      cldHasWOFreTo.CaptionWidth = 120;
      cldHasWOFreTo.IsDefaultMinimumDate = true;
      cldHasWOFreTo.Location = new Point(18, 56);
      cldHasWOFreTo.Name = "cldHasWOFreTo";
      cldHasWOFreTo.ShowCheckBox = true;
      cldHasWOFreTo.Size = new Size(292, 22);
      cldHasWOFreTo.TabIndex = 16;
      // 
      // tgsRUCApply
      // 
      tgsRUCApply.Caption = "Exceeds RUC exempt Kms";
      tgsRUCApply.Location = new Point(366, 30);
      tgsRUCApply.Name = "tgsRUCApply";
      tgsRUCApply.Size = new Size(260, 19);
      tgsRUCApply.TabIndex = 19;
      tgsRUCApply.ValueChanged += tgsRUCApply_ValueChanged;
      // 
      // nbxRUCEndKm
      // 
      nbxRUCEndKm.BlankValue = 0;
      nbxRUCEndKm.Caption = "Exceeds Km Range";
      nbxRUCEndKm.CaptionWidth = 120;
      nbxRUCEndKm.Enabled = false;
      nbxRUCEndKm.Location = new Point(366, 56);
      nbxRUCEndKm.Name = "nbxRUCEndKm";
      nbxRUCEndKm.Precision = 0;
      nbxRUCEndKm.Size = new Size(290, 22);
      nbxRUCEndKm.TabIndex = 21;
      // 
      // cldExpiryDate
      // 
      cldExpiryDate.Caption = "Licence Expiry";
      cldExpiryDate.CaptionWidth = 120;
      cldExpiryDate.Location = new Point(18, 28);
      cldExpiryDate.Name = "cldExpiryDate";
      cldExpiryDate.ShowCheckBox = true;
      cldExpiryDate.Size = new Size(292, 22);
      cldExpiryDate.TabIndex = 15;
      // 
      // gbxBasicDetail
      // 
      gbxBasicDetail.Controls.Add(labPrice);
      gbxBasicDetail.Controls.Add(btnPriceMyTrade);
      gbxBasicDetail.Controls.Add(clbLastService);
      gbxBasicDetail.Controls.Add(ndxOdometer);
      gbxBasicDetail.Controls.Add(chlFeatures);
      gbxBasicDetail.Controls.Add(bfrmBorder2);
      gbxBasicDetail.Controls.Add(tbxvin);
      gbxBasicDetail.Controls.Add(bfrmBorder);
      gbxBasicDetail.Controls.Add(tbxRego);
      gbxBasicDetail.Controls.Add(tbxColor);
      gbxBasicDetail.Controls.Add(ndxEngineSize);
      gbxBasicDetail.Controls.Add(tbxTransmission);
      gbxBasicDetail.Controls.Add(tbxYear);
      gbxBasicDetail.Controls.Add(tbxVariant);
      gbxBasicDetail.Controls.Add(ndxYear);
      gbxBasicDetail.Controls.Add(tbxMake);
      gbxBasicDetail.Controls.Add(tbxFuelType);
      gbxBasicDetail.Dock = DockStyle.Top;
      gbxBasicDetail.Location = new Point(0, 0);
      gbxBasicDetail.Name = "gbxBasicDetail";
      gbxBasicDetail.Size = new Size(715, 305);
      gbxBasicDetail.TabIndex = 0;
      gbxBasicDetail.TabStop = false;
      gbxBasicDetail.Text = "Vehicle";
      gbxBasicDetail.Enter += gbxBasicDetail_Enter;
      // 
      // labPrice
      // 
      labPrice.Caption = "Prices";
      labPrice.Location = new Point(20, 196);
      labPrice.Name = "labPrice";
      labPrice.Size = new Size(80, 22);
      labPrice.TabIndex = 54;
      labPrice.TabStop = false;
      // 
      // btnPriceMyTrade
      // 
      btnPriceMyTrade.Caption = "Price My Trade";
      btnPriceMyTrade.Location = new Point(576, 283);
      btnPriceMyTrade.Name = "btnPriceMyTrade";
      btnPriceMyTrade.Size = new Size(80, 22);
      btnPriceMyTrade.TabIndex = 53;
      btnPriceMyTrade.Click += btnPriceMyTrade_Click;
      // 
      // clbLastService
      // 
      clbLastService.Caption = "Last Service Date";
      clbLastService.CaptionWidth = 120;
      clbLastService.Location = new Point(366, 168);
      clbLastService.Name = "clbLastService";
      clbLastService.ShowCheckBox = true;
      clbLastService.Size = new Size(290, 22);
      clbLastService.TabIndex = 50;
      // 
      // ndxOdometer
      // 
      ndxOdometer.BlankValue = 0;
      ndxOdometer.Caption = "Odometer Km";
      ndxOdometer.CaptionWidth = 120;
      ndxOdometer.Location = new Point(20, 168);
      ndxOdometer.Name = "ndxOdometer";
      ndxOdometer.Precision = 0;
      ndxOdometer.Size = new Size(290, 22);
      ndxOdometer.TabIndex = 17;
      // 
      // chlFeatures
      // 
      chlFeatures.Location = new Point(140, 196);
      chlFeatures.MultiColumn = true;
      chlFeatures.Name = "chlFeatures";
      chlFeatures.Size = new Size(516, 92);
      chlFeatures.SuppressExceptions = true;
      chlFeatures.TabIndex = 44;
      // 
      // bfrmBorder2
      // 
      bfrmBorder2.Location = new Point(632, 28);
      bfrmBorder2.Name = "bfrmBorder2";
      bfrmBorder2.Size = new Size(22, 22);
      bfrmBorder2.TabIndex = 5;
      bfrmBorder2.Click += bfrmBorder_Click;
      // 
      // tbxvin
      // 
      tbxvin.Caption = "VIN";
      tbxvin.CaptionWidth = 120;
      tbxvin.Location = new Point(366, 28);
      tbxvin.Name = "tbxvin";
      tbxvin.Size = new Size(260, 22);
      tbxvin.TabIndex = 4;
      tbxvin.TextBoxHeight = 76;
      tbxvin.Transform = InputTransform.Uppercase;
      tbxvin.ValidationStatus = ControlValidationStatus.Highlighted;
      // 
      // bfrmBorder
      // 
      bfrmBorder.Location = new Point(286, 28);
      bfrmBorder.Name = "bfrmBorder";
      bfrmBorder.Size = new Size(22, 22);
      bfrmBorder.TabIndex = 3;
      bfrmBorder.Click += bfrmBorder_Click;
      // 
      // tbxRego
      // 
      tbxRego.Caption = "Registration Number";
      tbxRego.CaptionWidth = 120;
      tbxRego.Location = new Point(20, 28);
      tbxRego.Name = "tbxRego";
      tbxRego.Size = new Size(260, 22);
      tbxRego.TabIndex = 2;
      tbxRego.TextBoxHeight = 76;
      tbxRego.Transform = InputTransform.Uppercase;
      tbxRego.ValidationStatus = ControlValidationStatus.Highlighted;
      // 
      // tbxColor
      // 
      tbxColor.Caption = "Color";
      tbxColor.CaptionWidth = 120;
      tbxColor.Location = new Point(366, 140);
      tbxColor.Name = "tbxColor";
      tbxColor.Size = new Size(290, 22);
      tbxColor.TabIndex = 13;
      tbxColor.TextBoxHeight = 76;
      // 
      // ndxEngineSize
      // 
      ndxEngineSize.BlankValue = 0;
      ndxEngineSize.Caption = "Engine Size";
      ndxEngineSize.CaptionWidth = 120;
      ndxEngineSize.Location = new Point(20, 140);
      ndxEngineSize.Name = "ndxEngineSize";
      ndxEngineSize.Precision = 0;
      ndxEngineSize.Size = new Size(290, 22);
      ndxEngineSize.TabIndex = 12;
      // 
      // tbxTransmission
      // 
      tbxTransmission.Caption = "Transmission";
      tbxTransmission.CaptionWidth = 120;
      tbxTransmission.Location = new Point(20, 112);
      tbxTransmission.Name = "tbxTransmission";
      tbxTransmission.Size = new Size(290, 22);
      tbxTransmission.TabIndex = 10;
      tbxTransmission.TextBoxHeight = 76;
      // 
      // tbxYear
      // 
      tbxYear.Caption = "Variant";
      tbxYear.CaptionWidth = 120;
      tbxYear.Location = new Point(366, 84);
      tbxYear.Name = "tbxYear";
      tbxYear.Size = new Size(290, 22);
      tbxYear.TabIndex = 9;
      tbxYear.TextBoxHeight = 76;
      // 
      // tbxVariant
      // 
      tbxVariant.Caption = "Model";
      tbxVariant.CaptionWidth = 120;
      tbxVariant.Location = new Point(20, 84);
      tbxVariant.Name = "tbxVariant";
      tbxVariant.Size = new Size(290, 22);
      tbxVariant.TabIndex = 8;
      tbxVariant.TextBoxHeight = 76;
      // 
      // ndxYear
      // 
      ndxYear.BlankValue = 0;
      ndxYear.Caption = "Year";
      ndxYear.CaptionWidth = 120;
      ndxYear.Location = new Point(20, 56);
      ndxYear.Name = "ndxYear";
      ndxYear.Precision = 0;
      ndxYear.Size = new Size(290, 22);
      ndxYear.TabIndex = 6;
      // 
      // tbxMake
      // 
      tbxMake.Caption = "Make";
      tbxMake.CaptionWidth = 120;
      tbxMake.Location = new Point(366, 56);
      tbxMake.Name = "tbxMake";
      tbxMake.Size = new Size(290, 22);
      tbxMake.TabIndex = 7;
      tbxMake.TextBoxHeight = 76;
      // 
      // tbxFuelType
      // 
      tbxFuelType.Caption = "Fuel Type";
      tbxFuelType.CaptionWidth = 120;
      tbxFuelType.Location = new Point(366, 112);
      tbxFuelType.Name = "tbxFuelType";
      tbxFuelType.Size = new Size(290, 22);
      tbxFuelType.TabIndex = 11;
      tbxFuelType.TextBoxHeight = 76;
      // 
      // openFileDialog1
      // 
      openFileDialog1.Filter = "Image|*.jpg;*.jpeg;*.png";
      // 
      // PriceMyTradeBasics
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      Controls.Add(paneBody);
      Name = "PriceMyTradeBasics";
      Size = new Size(715, 540);
      paneBody.ResumeLayout(false);
      gbxServiceHistory.ResumeLayout(false);
      gbxoRighttFees.ResumeLayout(false);
      gbxBasicDetail.ResumeLayout(false);
      ResumeLayout(false);
      PerformLayout();
    }

    #region Fields
    DOOpportunityActivity _doActivity
    {
      get
      {
        return _activity;
      }
      set
      {
        _activity = value;
      }
    }

    private DOOpportunityActivity _activity;
    private IContainer components;
    private Panel paneBody;
    private AppGroupBox gbxBasicDetail; private OpenFileDialog openFileDialog1;
    private AppTextBox tbxRego;
    private AppDecimalBox ndxOdometer;
    private AppTextBox tbxColor;
    private AppDecimalBox ndxEngineSize;
    private AppTextBox tbxFuelType;
    private AppTextBox tbxTransmission;
    private AppTextBox tbxVariant;
    private AppTextBox tbxMake;
    private AppDecimalBox ndxYear;
    private AppTextBox tbxYear;
    private AppButton bfrmBorder;
    private AppTextBox tbxvin;
    private AppButton bfrmBorder2;
    private AppGroupBox gbxServiceHistory;
    private AppTextBox tbxFinancier;
    private AppDecimalBox ndxIsOwingAmount;
    private AppDateTimeBox cldExpiryDate;
    private AppCheckBox tgsRUCApply;
    private AppDecimalBox nbxRUCEndKm;
    private AppGroupBox gbxoRighttFees;
    private AppDateTimeBox cldHasWOFreTo;
    private AppTextBox tbxServiceHistory;
    private AppCheckBox tgsIsOwing;
    private AppLabel lblOweAmountEstimated;
    private AppCheckBox tgsIsOwingEstimated;
    private AppDateTimeBox clbLastService;
    private AppCheckedListBox chlFeatures;
    private AppLabel labPrice;
    private AppButton btnPriceMyTrade;
    #endregion

    #region Bind
    public override void Bind(DOBase doBase)
    {
      DOOpportunityActivity doActivity = doBase as DOOpportunityActivity;

      if (doActivity != null)
      {
        try
        {
          IsBinding = true;

          _doActivity = doActivity;

          ndxIsOwingAmount.Value = (doActivity.PriceMyTradeFinanceIsOwing) ? doActivity.PriceMyTradeFinanceOwingAmount : 0;
          ndxIsOwingAmount.Enabled = doActivity.PriceMyTradeFinanceIsOwing;

          tgsIsOwingEstimated.Value = (doActivity.PriceMyTradeFinanceIsOwing) ? doActivity.PriceMyTradeFinanceOwingAmountEstimated : false;
          tgsIsOwingEstimated.Enabled = doActivity.PriceMyTradeFinanceIsOwing;
          tgsIsOwingEstimated.Caption = (doActivity.PriceMyTradeFinanceIsOwing) ? ClientResources.GENERIC_ESTIMATED : ClientResources.GENERIC_NA;
          lblOweAmountEstimated.Visible = !doActivity.PriceMyTradeFinanceIsOwing;

          cldExpiryDate.Value = doActivity.PriceMyTradeLicenceExpiryDate;
          cldHasWOFreTo.Value = doActivity.PriceMyTradeLicenceExpiryDate;
          clbLastService.Value = doActivity.PriceMyTradeLastService;

          ndxYear.Value = doActivity.PriceMyTradeYear;
          tbxMake.Value = doActivity.PriceMyTradeMake;
          tbxVariant.Value = doActivity.PriceMyTradeModel;
          tbxYear.Value = doActivity.PriceMyTradeVariant;
          ndxOdometer.Value = doActivity.PriceMyTradeOdometer;
          tbxTransmission.Value = doActivity.PriceMyTradeTransmission;
          ndxEngineSize.Value = doActivity.PriceMyTradeEngineSize;
          tbxColor.Value = doActivity.PriceMyTradeExtColor;
          tbxRego.Value = doActivity.PriceMyTradeRegNo;
          tbxFuelType.Value = doActivity.PriceMyTradeFuelType;

          cldHasWOFreTo.Value = doActivity.PriceMyTradeWofExpiryDate;

          tbxvin.Value = doActivity.PriceMyTradeVin;

          tbxServiceHistory.Value = doActivity.PriceMyTradeSellerComment;
          tgsIsOwing.Value = doActivity.PriceMyTradeFinanceIsOwing;
          tbxFinancier.Value = doActivity.PriceMyTradeFinancier;
          tbxFinancier.Enabled = doActivity.PriceMyTradeFinanceIsOwing;

          tgsRUCApply.Value = doActivity.PriceMyTradeRUCApply;
          nbxRUCEndKm.Value = doActivity.PriceMyTradeRUCEndKm;
          nbxRUCEndKm.Enabled = tgsRUCApply.Value;

          BFEnvironment bfep = GetBFEnvironment(CurrentUserContext);
          doActivity.PriceMyTradeVehicleClass = VehicleClass.Car;
          chlFeatures.SetItems(bfep.SelectLookupExternalCollection(doActivity.PriceMyTradeVehicleClass, LookupExternalCollection.VehicleSpec, doActivity.PriceMyTradeFeatureIds, false));
          chlFeatures.SelectedGuids = doActivity.PriceMyTradeFeatureIds;

        }
        finally
        {
          IsBinding = false;
        }

      }

    }
    #endregion

    #region Fill
    public override void Fill(DOBase doBase)
    {
      DOOpportunityActivity doActivity = doBase as DOOpportunityActivity;

      if (doActivity != null)
      {
        doActivity.PriceMyTradeFinanceOwingAmount = ndxIsOwingAmount.Value;
        doActivity.PriceMyTradeFinanceOwingAmountEstimated = tgsIsOwingEstimated.Value;
        doActivity.PriceMyTradeYear = (int)ndxYear.Value;
        doActivity.PriceMyTradeMake = tbxMake.Value;
        doActivity.PriceMyTradeModel = tbxVariant.Value;
        doActivity.PriceMyTradeVariant = tbxYear.Value;
        doActivity.PriceMyTradeOdometer = (int)ndxOdometer.Value;
        doActivity.PriceMyTradeTransmission = tbxTransmission.Value;
        doActivity.PriceMyTradeEngineSize = (int)ndxEngineSize.Value;
        doActivity.PriceMyTradeExtColor = tbxColor.Value;
        doActivity.PriceMyTradeRegNo = tbxRego.Value;
        doActivity.PriceMyTradeLicenceExpiryDate = cldExpiryDate.Value;
        doActivity.PriceMyTradeWofExpiryDate = cldHasWOFreTo.Value;
        doActivity.PriceMyTradeLastService = clbLastService.Value;
        doActivity.PriceMyTradeSellerComment = tbxServiceHistory.Value;
        doActivity.PriceMyTradeFuelType = tbxFuelType.Value;

        doActivity.PriceMyTradeWofExpiryDate = cldHasWOFreTo.Value;
        doActivity.PriceMyTradeVin = tbxvin.Value;
        doActivity.PriceMyTradeSellerComment = tbxServiceHistory.Value;
        doActivity.PriceMyTradeFeatureIds = chlFeatures.SelectedGuids;
        doActivity.PriceMyTradeRUCApply = tgsRUCApply.Value;
        doActivity.PriceMyTradeRUCEndKm = (int)nbxRUCEndKm.Value;

        doActivity.PriceMyTradeFinanceIsOwing = tgsIsOwing.Value;
        doActivity.PriceMyTradeFinancier = tbxFinancier.Value;
        doActivity.PriceMyTradeVehicleClass = VehicleClass.Car;

      }

    }
    #endregion

    #region EventHandlers
    private void bfrmBorder_Click(object sender, EventArgs e)
    {
      CommandEventArgs args = new CommandEventArgs(ClientResources.APPCAPTION_MyTrade);
      OnCommandInvoked(this, args);
    }

    private void tgsIsOwing_ValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding)
      {
        tbxFinancier.Enabled = tgsIsOwing.Value;
        ndxIsOwingAmount.Enabled = tgsIsOwing.Value;
        tgsIsOwingEstimated.Enabled = tgsIsOwing.Value;
        tgsIsOwingEstimated.Caption = tgsIsOwing.Value ? ClientResources.GENERIC_ESTIMATED : ClientResources.GENERIC_NA;
        lblOweAmountEstimated.Visible = !tgsIsOwing.Value;
        if (_doActivity != null)
        {
          Fill(_doActivity);
          CommandEventArgs args = new CommandEventArgs(ClientResources.COMMAND_VALUE_BASICS);
          OnCommandInvoked(this, args);
        }
      }
    }

    private void tgsRUCApply_ValueChanged(object sender, EventArgs e)
    {
      if (!IsBinding)
      {
        nbxRUCEndKm.Enabled = tgsRUCApply.Value;
        if (_doActivity != null)
        {
          Fill(_doActivity);
          CommandEventArgs args = new CommandEventArgs(ClientResources.COMMAND_VALUE_BASICS);
          OnCommandInvoked(this, args);
        }
      }
    }

    private void btnPriceMyTrade_Click(object sender, System.EventArgs e)
    {
      if (!IsBinding && _doActivity != null)
      {
        Fill(_doActivity);
        CommandEventArgs args = new CommandEventArgs(ClientResources.COMMAND_VALUE_BASICS);
        OnCommandInvoked(sender, args);
      }
    }

    private void gbxBasicDetail_Enter(object sender, EventArgs e)
    {

    }


    #endregion

  }

}
