/*
 * Edits the purchase costs of one vehicle as nine expense rows and keeps a running set of totals.
 * Five rows (duty, carriage, commission, office and the row captioned Special Deposit) are entered
 * in an expense currency and converted into the base currency through an exchange rate. The four
 * local rows are entered directly in the base currency. Bind copies the vehicle's expenses into
 * the controls and Fill copies them back. Each value change converts the row, runs Fill, may
 * recalculate the import tax row, and then redraws the summary labels. The inherited IsBinding
 * flag is raised during Bind and during those recalculations so that control events caused by the
 * code itself are ignored.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Events;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
   {
   /// <summary>
   /// View for the import and local purchase costs of a passenger vehicle.
   /// </summary>
   public class PassengerVehiclePurchaseCostsImport : AppViewBase
      {
      #region Components

      /// <summary>
      /// Root panel, docked to fill the view; the two group boxes, the one-pixel divider and the
      /// overall total labels sit inside it.
      /// </summary>
      private Panel                       panPurchaseCostsImport     ;
      /// <summary>
      /// One-pixel black strip docked under the local group, separating the overall totals from the
      /// row groups.
      /// </summary>
      private Panel                       panelSummary               ;

      /// <summary>
      /// Designer container; Dispose releases it when it was created.
      /// </summary>
      private System.ComponentModel.IContainer components           ;

      #endregion

      #region Declarations

      /// <summary>
      /// Upper group holding the five converted rows, their column titles and the import subtotal.
      /// </summary>
      private AppGroupBox                 panelReferences            ;
      /// <summary>
      /// Lower group holding the four base-currency rows and the local subtotal.
      /// </summary>
      private AppGroupBox                 panelLocal                 ;

      /// <summary>
      /// Mirrors vehicle.PurchaseFlagsAutoCalcImportTax; when ticked, changes to the other
      /// converted rows also recalculate the import tax row, and UpdateView disables that row's
      /// amount box.
      /// </summary>
      private AppCheckBox                 checkAutoCalculateVat      ;
      /// <summary>
      /// One estimate flag per row, copied to and from DOVehicleExp.IsEstimate.
      /// </summary>
      private AppCheckBox                 checkExpenseEstimateDuty   ;
      private AppCheckBox                 checkExpenseEstimateCarriage;
      private AppCheckBox                 checkExpenseEstimateCommission;
      private AppCheckBox                 checkExpenseEstimateOffice ;
      private AppCheckBox                 checkExpenseEstimateImportTax;
      private AppCheckBox                 checkExpenseEstimateVat    ;
      private AppCheckBox                 checkExpenseEstimateOfficeOther;
      private AppCheckBox                 checkExpenseEstimateCommissionOut;
      private AppCheckBox                 checkExpenseEstimateOfficeOut;

      /// <summary>
      /// Shows the overall purchase cost amount formatted by GetCurrencyTaxDisplay.
      /// </summary>
      private AppLabel                    labelTotalVat              ;
      private AppLabel                    labelTotalTax              ;
      /// <summary>
      /// Filled by SetSummary with the overall tax amount as a "Plus" text next to labelTotalVat.
      /// </summary>
      private AppLabel                    labelTaxTotalTitle         ;
      private AppLabel                    labelAmountTitle           ;
      private AppLabel                    labelRateTitle             ;
      private AppLabel                    labelBaseAmountTitle       ;
      private AppLabel                    labelDateTitle             ;
      private AppLabel                    labelSupplierTitle         ;
      private AppLabel                    labelImportTotalTitle      ;
      /// <summary>
      /// Import subtotal amount; its tax part goes to labelImportTotalTax.
      /// </summary>
      private AppLabel                    labelImportTotal           ;
      private AppLabel                    labelImportTotalTax        ;
      private AppLabel                    labelLocalBaseAmountTitle  ;
      private AppLabel                    labelLocalDateTitle        ;
      private AppLabel                    labelLocalSupplierTitle    ;
      private AppLabel                    labelLocalTotalTitle       ;
      /// <summary>
      /// Local subtotal amount; its tax part goes to labelLocalTotalTax.
      /// </summary>
      private AppLabel                    labelLocalTotal            ;
      private AppLabel                    labelLocalTotalTax         ;

      /// <summary>
      /// Supplier pickers, one per row; the "add new" entry raises AddNewSelected, which is handled
      /// per row further down.
      /// </summary>
      private AppComboBox                 comboExpenseSupplierDuty   ;
      private AppComboBox                 comboExpenseSupplierCarriage;
      private AppComboBox                 comboExpenseSupplierCommission;
      private AppComboBox                 comboExpenseSupplierOffice ;
      private AppComboBox                 comboExpenseSupplierImportTax;
      private AppComboBox                 comboExpenseSupplierVat    ;
      private AppComboBox                 comboExpenseSupplierOfficeOther;
      private AppComboBox                 comboExpenseSupplierCommissionOut;
      private AppComboBox                 comboExpenseSupplierOfficeOut;

      /// <summary>
      /// Small "New" buttons; each fills the vehicle and raises a command carrying the id of its
      /// row's expense.
      /// </summary>
      private AppButton                   buttonExpenseDuty          ;
      private AppButton                   buttonExpenseCarriage      ;
      private AppButton                   buttonExpenseCommission    ;
      private AppButton                   buttonExpenseOffice        ;
      private AppButton                   buttonExpenseImportTax     ;
      private AppButton                   buttonExpenseVat           ;
      private AppButton                   buttonExpenseOfficeOther   ;
      private AppButton                   buttonExpenseCommissionOut ;
      private AppButton                   buttonExpenseOfficeOut     ;

      /// <summary>
      /// Amount boxes of the converted rows, holding currency, tax status, rate, value and tax
      /// amount in the expense currency.
      /// </summary>
      private AppCurrencyTaxBox           textBoxDuty                ;
      private AppCurrencyTaxBox           textBoxCarriage            ;
      private AppCurrencyTaxBox           textBoxCommission          ;
      private AppCurrencyTaxBox           textBoxOffice              ;
      private AppCurrencyTaxBox           textBoxImportTax           ;
      /// <summary>
      /// Base-currency result boxes of the converted rows; they are disabled by the designer and
      /// filled by UpdateDutyTaxSection from amount divided by exchange rate.
      /// </summary>
      private AppCurrencyTaxBox           textBoxDutyBase            ;
      private AppCurrencyTaxBox           textBoxCarriageBase        ;
      private AppCurrencyTaxBox           textBoxCommissionBase      ;
      private AppCurrencyTaxBox           textBoxOfficeBase          ;
      private AppCurrencyTaxBox           textBoxImportTaxBase       ;
      /// <summary>
      /// Amount boxes of the local rows, always set to the base currency by FillTaxOnlySection.
      /// </summary>
      private AppCurrencyTaxBox           textBoxVat                 ;
      private AppCurrencyTaxBox           textBoxOfficeOther         ;
      private AppCurrencyTaxBox           textBoxCommissionOut       ;
      private AppCurrencyTaxBox           textBoxOfficeOut           ;

      /// <summary>
      /// Exchange rate per converted row, shown with six decimals; it is locked at 1 when the row's
      /// currency is the base currency.
      /// </summary>
      private AppDecimalBox               textBoxDutyRate            ;
      private AppDecimalBox               textBoxCarriageRate        ;
      private AppDecimalBox               textBoxCommissionRate      ;
      private AppDecimalBox               textBoxOfficeRate          ;
      private AppDecimalBox               textBoxImportTaxRate       ;

      /// <summary>
      /// Expense dates; each one is checked against the accounting range by textBoxDate_Validating.
      /// </summary>
      private AppDateTimeBox              textBoxExpenseDateDuty     ;
      private AppDateTimeBox              textBoxExpenseDateCarriage ;
      private AppDateTimeBox              textBoxExpenseDateCommission;
      private AppDateTimeBox              textBoxExpenseDateOffice   ;
      private AppDateTimeBox              textBoxExpenseDateImportTax;
      private AppDateTimeBox              textBoxExpenseDateVat      ;
      private AppDateTimeBox              textBoxExpenseDateOfficeOther;
      private AppDateTimeBox              textBoxExpenseDateCommissionOut;
      private AppDateTimeBox              textBoxExpenseDateOfficeOut;

      /// <summary>
      /// Vehicle stored by the last Bind; every event handler reads it through the Vehicle
      /// property.
      /// </summary>
      private DOVehicle                      vehicle                    ;                      //DO for current vehicle
      /// <summary>
      /// Cached facade created on first use of the matching property below; the same applies to the
      /// next two fields.
      /// </summary>
      private BFEnvironment                  bfEnvironment              ;                      //BF Environment
      private BFCompany                      bfCompany                  ;                      //BF Company
      private BFAccounting                   bfAccounting               ;                      //BF Accounting
      /// <summary>
      /// General configuration cached on first use; it supplies the base currency id that decides
      /// whether a row needs conversion.
      /// </summary>
      private DOConfigGeneral                     doConfigGeneral          ;                      //DO Config General

      #endregion

      #region Constructors

      /// <summary>
      /// Only builds the controls; the facades and data are obtained later, through
      /// CurrentUserContext and Bind.
      /// </summary>
      public PassengerVehiclePurchaseCostsImport()
         {
         InitializeComponent();
         }

      #endregion

      #region Disposal

      /// <summary>
      /// Releases the designer container first and then lets the base class release the rest.
      /// </summary>
      protected override void Dispose(bool disposing)
         {
            if (disposing && (this.components != null))
               this.components.Dispose();

            base.Dispose(disposing);
         }

      #endregion

      #region Component Designer Code

      /// <summary>
      /// Builds and places all controls and wires their events: amount and rate boxes raise
      /// ValueChanged, the converted amount boxes and the base boxes both raise TaxRateChanged into
      /// the same per-row handler, combos raise AddNewSelected, and buttons raise Click. Layout is
      /// suspended on the panels and the view while the controls are added, and is resumed once at
      /// the end.
      /// </summary>
      private void InitializeComponent()
         {

         this.panPurchaseCostsImport = new System.Windows.Forms.Panel();
            this.labelTaxTotalTitle = new AppLabel();
            this.labelTotalTax = new AppLabel();
            this.panelSummary = new System.Windows.Forms.Panel();
            this.labelTotalVat = new AppLabel();
            this.panelLocal = new AppGroupBox();
            this.labelLocalDateTitle = new AppLabel();
            this.textBoxExpenseDateOfficeOut = new AppDateTimeBox();
            this.textBoxExpenseDateCommissionOut = new AppDateTimeBox();
            this.textBoxExpenseDateOfficeOther = new AppDateTimeBox();
            this.textBoxExpenseDateVat = new AppDateTimeBox();
            this.labelLocalTotalTax = new AppLabel();
            this.labelLocalTotalTitle = new AppLabel();
            this.checkExpenseEstimateOfficeOut = new AppCheckBox();
            this.labelLocalTotal = new AppLabel();
            this.buttonExpenseOfficeOut = new AppButton();
            this.comboExpenseSupplierOfficeOut = new AppComboBox();
            this.textBoxOfficeOut = new AppCurrencyTaxBox();
            this.checkExpenseEstimateCommissionOut = new AppCheckBox();
            this.buttonExpenseCommissionOut = new AppButton();
            this.comboExpenseSupplierCommissionOut = new AppComboBox();
            this.textBoxCommissionOut = new AppCurrencyTaxBox();
            this.checkExpenseEstimateOfficeOther = new AppCheckBox();
            this.buttonExpenseOfficeOther = new AppButton();
            this.comboExpenseSupplierOfficeOther = new AppComboBox();
            this.textBoxOfficeOther = new AppCurrencyTaxBox();
            this.checkExpenseEstimateVat = new AppCheckBox();
            this.buttonExpenseVat = new AppButton();
            this.labelLocalSupplierTitle = new AppLabel();
            this.comboExpenseSupplierVat = new AppComboBox();
            this.labelLocalBaseAmountTitle = new AppLabel();
            this.textBoxVat = new AppCurrencyTaxBox();
            this.panelReferences = new AppGroupBox();
            this.labelDateTitle = new AppLabel();
            this.textBoxExpenseDateImportTax = new AppDateTimeBox();
            this.textBoxExpenseDateOffice = new AppDateTimeBox();
            this.textBoxExpenseDateCommission = new AppDateTimeBox();
            this.textBoxExpenseDateCarriage = new AppDateTimeBox();
            this.textBoxExpenseDateDuty = new AppDateTimeBox();
            this.checkAutoCalculateVat = new AppCheckBox();
            this.textBoxImportTaxBase = new AppCurrencyTaxBox();
            this.textBoxOfficeBase = new AppCurrencyTaxBox();
            this.textBoxCommissionBase = new AppCurrencyTaxBox();
            this.textBoxCarriageBase = new AppCurrencyTaxBox();
            this.textBoxDutyBase = new AppCurrencyTaxBox();
            this.labelImportTotalTax = new AppLabel();
            this.labelImportTotal = new AppLabel();
            this.labelImportTotalTitle = new AppLabel();
            this.checkExpenseEstimateImportTax = new AppCheckBox();
            this.buttonExpenseImportTax = new AppButton();
            this.comboExpenseSupplierImportTax = new AppComboBox();
            this.textBoxImportTaxRate = new AppDecimalBox();
            this.textBoxImportTax = new AppCurrencyTaxBox();
            this.checkExpenseEstimateOffice = new AppCheckBox();
            this.buttonExpenseOffice = new AppButton();
            this.comboExpenseSupplierOffice = new AppComboBox();
            this.textBoxOfficeRate = new AppDecimalBox();
            this.textBoxOffice = new AppCurrencyTaxBox();
            this.checkExpenseEstimateCommission = new AppCheckBox();
            this.buttonExpenseCommission = new AppButton();
            this.comboExpenseSupplierCommission = new AppComboBox();
            this.textBoxCommissionRate = new AppDecimalBox();
            this.textBoxCommission = new AppCurrencyTaxBox();
            this.checkExpenseEstimateCarriage = new AppCheckBox();
            this.buttonExpenseCarriage = new AppButton();
            this.comboExpenseSupplierCarriage = new AppComboBox();
            this.textBoxCarriageRate = new AppDecimalBox();
            this.textBoxCarriage = new AppCurrencyTaxBox();
            this.checkExpenseEstimateDuty = new AppCheckBox();
            this.buttonExpenseDuty = new AppButton();
            this.labelSupplierTitle = new AppLabel();
            this.comboExpenseSupplierDuty = new AppComboBox();
            this.labelBaseAmountTitle = new AppLabel();
            this.labelRateTitle = new AppLabel();
            this.labelAmountTitle = new AppLabel();
            this.textBoxDutyRate = new AppDecimalBox();
            this.textBoxDuty = new AppCurrencyTaxBox();
            this.panPurchaseCostsImport.SuspendLayout();
            this.panelLocal.SuspendLayout();
            this.panelReferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // panPurchaseCostsImport
            // 
            this.panPurchaseCostsImport.Controls.Add(this.labelTaxTotalTitle);
            this.panPurchaseCostsImport.Controls.Add(this.labelTotalTax);
            this.panPurchaseCostsImport.Controls.Add(this.panelSummary);
            this.panPurchaseCostsImport.Controls.Add(this.labelTotalVat);
            this.panPurchaseCostsImport.Controls.Add(this.panelLocal);
            this.panPurchaseCostsImport.Controls.Add(this.panelReferences);
            this.panPurchaseCostsImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panPurchaseCostsImport.Location = new System.Drawing.Point(0, 0);
            this.panPurchaseCostsImport.Name = "panInvoice";
            this.panPurchaseCostsImport.Size = new System.Drawing.Size(860, 526);
            this.panPurchaseCostsImport.TabIndex = 0;
            // 
            // labelTaxTotalTitle
            // 
            this.labelTaxTotalTitle.Location = new System.Drawing.Point(488, 457);
            this.labelTaxTotalTitle.Name = "labelTaxTotalTitle";
            this.labelTaxTotalTitle.Size = new System.Drawing.Size(100, 24);
            this.labelTaxTotalTitle.TabIndex = 5;
            this.labelTaxTotalTitle.TabStop = false;
            // 
            // labelTotalTax
            // 
            this.labelTotalTax.Caption = "Total Import Taxes and Costs";
            this.labelTotalTax.Location = new System.Drawing.Point(20, 457);
            this.labelTotalTax.Name = "labelTotalTax";
            this.labelTotalTax.Size = new System.Drawing.Size(280, 24);
            this.labelTotalTax.TabIndex = 3;
            this.labelTotalTax.TabStop = false;
            // 
            // panelSummary
            // 
            this.panelSummary.BackColor = System.Drawing.Color.Black;
            this.panelSummary.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSummary.Location = new System.Drawing.Point(0, 450);
            this.panelSummary.Name = "panel1";
            this.panelSummary.Size = new System.Drawing.Size(860, 1);
            this.panelSummary.TabIndex = 2;
            // 
            // labelTotalVat
            // 
            this.labelTotalVat.Location = new System.Drawing.Point(342, 457);
            this.labelTotalVat.Name = "labelTotalVat";
            this.labelTotalVat.Size = new System.Drawing.Size(140, 24);
            this.labelTotalVat.TabIndex = 4;
            this.labelTotalVat.TabStop = false;
            // 
            // panelLocal
            // 
            this.panelLocal.Controls.Add(this.labelLocalDateTitle);
            this.panelLocal.Controls.Add(this.textBoxExpenseDateOfficeOut);
            this.panelLocal.Controls.Add(this.textBoxExpenseDateCommissionOut);
            this.panelLocal.Controls.Add(this.textBoxExpenseDateOfficeOther);
            this.panelLocal.Controls.Add(this.textBoxExpenseDateVat);
            this.panelLocal.Controls.Add(this.labelLocalTotalTax);
            this.panelLocal.Controls.Add(this.labelLocalTotalTitle);
            this.panelLocal.Controls.Add(this.checkExpenseEstimateOfficeOut);
            this.panelLocal.Controls.Add(this.labelLocalTotal);
            this.panelLocal.Controls.Add(this.buttonExpenseOfficeOut);
            this.panelLocal.Controls.Add(this.comboExpenseSupplierOfficeOut);
            this.panelLocal.Controls.Add(this.textBoxOfficeOut);
            this.panelLocal.Controls.Add(this.checkExpenseEstimateCommissionOut);
            this.panelLocal.Controls.Add(this.buttonExpenseCommissionOut);
            this.panelLocal.Controls.Add(this.comboExpenseSupplierCommissionOut);
            this.panelLocal.Controls.Add(this.textBoxCommissionOut);
            this.panelLocal.Controls.Add(this.checkExpenseEstimateOfficeOther);
            this.panelLocal.Controls.Add(this.buttonExpenseOfficeOther);
            this.panelLocal.Controls.Add(this.comboExpenseSupplierOfficeOther);
            this.panelLocal.Controls.Add(this.textBoxOfficeOther);
            this.panelLocal.Controls.Add(this.checkExpenseEstimateVat);
            this.panelLocal.Controls.Add(this.buttonExpenseVat);
            this.panelLocal.Controls.Add(this.labelLocalSupplierTitle);
            this.panelLocal.Controls.Add(this.comboExpenseSupplierVat);
            this.panelLocal.Controls.Add(this.labelLocalBaseAmountTitle);
            this.panelLocal.Controls.Add(this.textBoxVat);
            this.panelLocal.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLocal.Location = new System.Drawing.Point(0, 251);
            this.panelLocal.Name = "panelLocal";
            this.panelLocal.Size = new System.Drawing.Size(860, 199);
            this.panelLocal.TabIndex = 1;
            this.panelLocal.TabStop = false;
            this.panelLocal.Text = "Local Costs";
            // 
            // labelLocalDateTitle
            // 
            this.labelLocalDateTitle.Caption = "Date";
            this.labelLocalDateTitle.Location = new System.Drawing.Point(488, 30);
            this.labelLocalDateTitle.Name = "labelLocalDateTitle";
            this.labelLocalDateTitle.Size = new System.Drawing.Size(100, 24);
            this.labelLocalDateTitle.TabIndex = 1;
            this.labelLocalDateTitle.TabStop = false;
            // 
            // textBoxExpenseDateOfficeOut
            // 
            this.textBoxExpenseDateOfficeOut.Caption = "";
            this.textBoxExpenseDateOfficeOut.Location = new System.Drawing.Point(488, 143);
            this.textBoxExpenseDateOfficeOut.Name = "textBoxExpenseDateOfficeOut";
            this.textBoxExpenseDateOfficeOut.ShowCaption = false;
            this.textBoxExpenseDateOfficeOut.Size = new System.Drawing.Size(100, 22);
            this.textBoxExpenseDateOfficeOut.TabIndex = 19;
            // 
            // textBoxExpenseDateCommissionOut
            // 
            this.textBoxExpenseDateCommissionOut.Caption = "";
            this.textBoxExpenseDateCommissionOut.Location = new System.Drawing.Point(488, 115);
            this.textBoxExpenseDateCommissionOut.Name = "textBoxExpenseDateCommissionOut";
            this.textBoxExpenseDateCommissionOut.ShowCaption = false;
            this.textBoxExpenseDateCommissionOut.Size = new System.Drawing.Size(100, 22);
            this.textBoxExpenseDateCommissionOut.TabIndex = 14;
            // 
            // textBoxExpenseDateOfficeOther
            // 
            this.textBoxExpenseDateOfficeOther.Caption = "";
            this.textBoxExpenseDateOfficeOther.Location = new System.Drawing.Point(488, 87);
            this.textBoxExpenseDateOfficeOther.Name = "textBoxExpenseDateOfficeOther";
            this.textBoxExpenseDateOfficeOther.ShowCaption = false;
            this.textBoxExpenseDateOfficeOther.Size = new System.Drawing.Size(100, 22);
            this.textBoxExpenseDateOfficeOther.TabIndex = 9;
            // 
            // textBoxExpenseDateVat
            // 
            this.textBoxExpenseDateVat.Caption = "";
            this.textBoxExpenseDateVat.Location = new System.Drawing.Point(488, 59);
            this.textBoxExpenseDateVat.Name = "textBoxExpenseDateVat";
            this.textBoxExpenseDateVat.ShowCaption = false;
            this.textBoxExpenseDateVat.Size = new System.Drawing.Size(100, 22);
            this.textBoxExpenseDateVat.TabIndex = 4;
            // 
            // labelLocalTotalTax
            // 
            this.labelLocalTotalTax.Location = new System.Drawing.Point(488, 171);
            this.labelLocalTotalTax.Name = "labelLocalTotalTax";
            this.labelLocalTotalTax.Size = new System.Drawing.Size(100, 24);
            this.labelLocalTotalTax.TabIndex = 25;
            this.labelLocalTotalTax.TabStop = false;
            // 
            // labelLocalTotalTitle
            // 
            this.labelLocalTotalTitle.Caption = "Total Local Costs";
            this.labelLocalTotalTitle.Location = new System.Drawing.Point(20, 171);
            this.labelLocalTotalTitle.Name = "labelLocalTotalTitle";
            this.labelLocalTotalTitle.Size = new System.Drawing.Size(280, 24);
            this.labelLocalTotalTitle.TabIndex = 23;
            this.labelLocalTotalTitle.TabStop = false;
            // 
            // checkExpenseEstimateOfficeOut
            // 
            this.checkExpenseEstimateOfficeOut.Caption = "Has Estimates";
            this.checkExpenseEstimateOfficeOut.Location = new System.Drawing.Point(772, 146);
            this.checkExpenseEstimateOfficeOut.Name = "checkExpenseEstimateOfficeOut";
            this.checkExpenseEstimateOfficeOut.Size = new System.Drawing.Size(80, 17);
            this.checkExpenseEstimateOfficeOut.TabIndex = 22;
            // 
            // labelLocalTotal
            // 
            this.labelLocalTotal.Location = new System.Drawing.Point(342, 171);
            this.labelLocalTotal.Name = "labelLocalTotal";
            this.labelLocalTotal.Size = new System.Drawing.Size(140, 24);
            this.labelLocalTotal.TabIndex = 24;
            this.labelLocalTotal.TabStop = false;
            // 
            // buttonExpenseOfficeOut
            // 
            this.buttonExpenseOfficeOut.Caption = "New";
            this.buttonExpenseOfficeOut.Location = new System.Drawing.Point(740, 143);
            this.buttonExpenseOfficeOut.Name = "buttonExpenseOfficeOut";
            this.buttonExpenseOfficeOut.Size = new System.Drawing.Size(26, 22);
            this.buttonExpenseOfficeOut.TabIndex = 21;
            this.buttonExpenseOfficeOut.Click += new System.EventHandler(this.buttonExpenseOfficeOut_Click);
            // 
            // comboExpenseSupplierOfficeOut
            // 
            this.comboExpenseSupplierOfficeOut.Caption = "";
            this.comboExpenseSupplierOfficeOut.IncludeAddNew = true;
            this.comboExpenseSupplierOfficeOut.Location = new System.Drawing.Point(594, 143);
            this.comboExpenseSupplierOfficeOut.Name = "comboExpenseSupplierOfficeOut";
            this.comboExpenseSupplierOfficeOut.ShowCaption = false;
            this.comboExpenseSupplierOfficeOut.Size = new System.Drawing.Size(140, 22);
            this.comboExpenseSupplierOfficeOut.TabIndex = 20;
            this.comboExpenseSupplierOfficeOut.AddNewSelected += new System.EventHandler(this.comboExpenseSupplierOfficeOut_AddNewSelected);
            // 
            // textBoxOfficeOut
            // 
            this.textBoxOfficeOut.Caption = "Office";
            this.textBoxOfficeOut.CaptionWidth = 322;
            this.textBoxOfficeOut.Location = new System.Drawing.Point(20, 143);
            this.textBoxOfficeOut.LockCurrency = true;
            this.textBoxOfficeOut.Name = "textBoxOfficeOut";
            this.textBoxOfficeOut.Size = new System.Drawing.Size(462, 22);
            this.textBoxOfficeOut.TabIndex = 18;
            this.textBoxOfficeOut.TextBoxHeight = 24;
            this.textBoxOfficeOut.ValueChanged += new System.EventHandler(this.textBoxOfficeOut_ValueChanged);
            // 
            // checkExpenseEstimateCommissionOut
            // 
            this.checkExpenseEstimateCommissionOut.Caption = "Has Estimates";
            this.checkExpenseEstimateCommissionOut.Location = new System.Drawing.Point(772, 118);
            this.checkExpenseEstimateCommissionOut.Name = "checkExpenseEstimateCommissionOut";
            this.checkExpenseEstimateCommissionOut.Size = new System.Drawing.Size(80, 17);
            this.checkExpenseEstimateCommissionOut.TabIndex = 17;
            // 
            // buttonExpenseCommissionOut
            // 
            this.buttonExpenseCommissionOut.Caption = "New";
            this.buttonExpenseCommissionOut.Location = new System.Drawing.Point(740, 115);
            this.buttonExpenseCommissionOut.Name = "buttonExpenseCommissionOut";
            this.buttonExpenseCommissionOut.Size = new System.Drawing.Size(26, 22);
            this.buttonExpenseCommissionOut.TabIndex = 16;
            this.buttonExpenseCommissionOut.Click += new System.EventHandler(this.buttonExpenseCommissionOut_Click);
            // 
            // comboExpenseSupplierCommissionOut
            // 
            this.comboExpenseSupplierCommissionOut.Caption = "";
            this.comboExpenseSupplierCommissionOut.IncludeAddNew = true;
            this.comboExpenseSupplierCommissionOut.Location = new System.Drawing.Point(594, 115);
            this.comboExpenseSupplierCommissionOut.Name = "comboExpenseSupplierCommissionOut";
            this.comboExpenseSupplierCommissionOut.ShowCaption = false;
            this.comboExpenseSupplierCommissionOut.Size = new System.Drawing.Size(140, 22);
            this.comboExpenseSupplierCommissionOut.TabIndex = 15;
            this.comboExpenseSupplierCommissionOut.AddNewSelected += new System.EventHandler(this.comboExpenseSupplierCommissionOut_AddNewSelected);
            // 
            // textBoxCommissionOut
            // 
            this.textBoxCommissionOut.Caption = "Commission";
            this.textBoxCommissionOut.CaptionWidth = 322;
            this.textBoxCommissionOut.Location = new System.Drawing.Point(20, 115);
            this.textBoxCommissionOut.LockCurrency = true;
            this.textBoxCommissionOut.Name = "textBoxCommissionOut";
            this.textBoxCommissionOut.Size = new System.Drawing.Size(462, 22);
            this.textBoxCommissionOut.TabIndex = 13;
            this.textBoxCommissionOut.TextBoxHeight = 24;
            this.textBoxCommissionOut.ValueChanged += new System.EventHandler(this.textBoxCommissionOut_ValueChanged);
            // 
            // checkExpenseEstimateOfficeOther
            // 
            this.checkExpenseEstimateOfficeOther.Caption = "Has Estimates";
            this.checkExpenseEstimateOfficeOther.Location = new System.Drawing.Point(772, 90);
            this.checkExpenseEstimateOfficeOther.Name = "checkExpenseEstimateOfficeOther";
            this.checkExpenseEstimateOfficeOther.Size = new System.Drawing.Size(80, 17);
            this.checkExpenseEstimateOfficeOther.TabIndex = 12;
            // 
            // buttonExpenseOfficeOther
            // 
            this.buttonExpenseOfficeOther.Caption = "New";
            this.buttonExpenseOfficeOther.Location = new System.Drawing.Point(740, 87);
            this.buttonExpenseOfficeOther.Name = "buttonExpenseOfficeOther";
            this.buttonExpenseOfficeOther.Size = new System.Drawing.Size(26, 22);
            this.buttonExpenseOfficeOther.TabIndex = 11;
            this.buttonExpenseOfficeOther.Click += new System.EventHandler(this.buttonExpenseOfficeOther_Click);
            // 
            // comboExpenseSupplierOfficeOther
            // 
            this.comboExpenseSupplierOfficeOther.Caption = "";
            this.comboExpenseSupplierOfficeOther.IncludeAddNew = true;
            this.comboExpenseSupplierOfficeOther.Location = new System.Drawing.Point(594, 87);
            this.comboExpenseSupplierOfficeOther.Name = "comboExpenseSupplierOfficeOther";
            this.comboExpenseSupplierOfficeOther.ShowCaption = false;
            this.comboExpenseSupplierOfficeOther.Size = new System.Drawing.Size(140, 22);
            this.comboExpenseSupplierOfficeOther.TabIndex = 10;
            this.comboExpenseSupplierOfficeOther.AddNewSelected += new System.EventHandler(this.comboExpenseSupplierOfficeOther_AddNewSelected);
            // 
            // textBoxOfficeOther
            // 
            this.textBoxOfficeOther.Caption = "Other";
            this.textBoxOfficeOther.CaptionWidth = 322;
            this.textBoxOfficeOther.Location = new System.Drawing.Point(20, 87);
            this.textBoxOfficeOther.LockCurrency = true;
            this.textBoxOfficeOther.Name = "textBoxOfficeOther";
            this.textBoxOfficeOther.Size = new System.Drawing.Size(462, 22);
            this.textBoxOfficeOther.TabIndex = 8;
            this.textBoxOfficeOther.TextBoxHeight = 24;
            this.textBoxOfficeOther.ValueChanged += new System.EventHandler(this.textBoxOfficeOther_ValueChanged);
            // 
            // checkExpenseEstimateVat
            // 
            this.checkExpenseEstimateVat.Caption = "Has Estimates";
            this.checkExpenseEstimateVat.Location = new System.Drawing.Point(772, 62);
            this.checkExpenseEstimateVat.Name = "checkExpenseEstimateVat";
            this.checkExpenseEstimateVat.Size = new System.Drawing.Size(80, 17);
            this.checkExpenseEstimateVat.TabIndex = 7;
            // 
            // buttonExpenseVat
            // 
            this.buttonExpenseVat.Caption = "New";
            this.buttonExpenseVat.Location = new System.Drawing.Point(740, 59);
            this.buttonExpenseVat.Name = "buttonExpenseVat";
            this.buttonExpenseVat.Size = new System.Drawing.Size(26, 22);
            this.buttonExpenseVat.TabIndex = 6;
            this.buttonExpenseVat.Click += new System.EventHandler(this.buttonExpenseVat_Click);
            // 
            // labelLocalSupplierTitle
            // 
            this.labelLocalSupplierTitle.Caption = "Supplier";
            this.labelLocalSupplierTitle.Location = new System.Drawing.Point(594, 30);
            this.labelLocalSupplierTitle.Name = "labelLocalSupplierTitle";
            this.labelLocalSupplierTitle.Size = new System.Drawing.Size(140, 24);
            this.labelLocalSupplierTitle.TabIndex = 2;
            this.labelLocalSupplierTitle.TabStop = false;
            // 
            // comboExpenseSupplierVat
            // 
            this.comboExpenseSupplierVat.Caption = "";
            this.comboExpenseSupplierVat.IncludeAddNew = true;
            this.comboExpenseSupplierVat.Location = new System.Drawing.Point(594, 59);
            this.comboExpenseSupplierVat.Name = "comboExpenseSupplierVat";
            this.comboExpenseSupplierVat.ShowCaption = false;
            this.comboExpenseSupplierVat.Size = new System.Drawing.Size(140, 22);
            this.comboExpenseSupplierVat.TabIndex = 5;
            this.comboExpenseSupplierVat.AddNewSelected += new System.EventHandler(this.comboExpenseSupplierVat_AddNewSelected);
            // 
            // labelLocalBaseAmountTitle
            // 
            this.labelLocalBaseAmountTitle.Caption = "Base Amount";
            this.labelLocalBaseAmountTitle.Location = new System.Drawing.Point(342, 30);
            this.labelLocalBaseAmountTitle.Name = "labelLocalBaseAmountTitle";
            this.labelLocalBaseAmountTitle.Size = new System.Drawing.Size(140, 24);
            this.labelLocalBaseAmountTitle.TabIndex = 0;
            this.labelLocalBaseAmountTitle.TabStop = false;
            // 
            // textBoxVat
            // 
            this.textBoxVat.Caption = "VAT";
            this.textBoxVat.CaptionWidth = 322;
            this.textBoxVat.Location = new System.Drawing.Point(20, 59);
            this.textBoxVat.LockCurrency = true;
            this.textBoxVat.Name = "textBoxVat";
            this.textBoxVat.Size = new System.Drawing.Size(462, 22);
            this.textBoxVat.TabIndex = 3;
            this.textBoxVat.TextBoxHeight = 24;
            this.textBoxVat.ValueChanged += new System.EventHandler(this.textBoxVat_ValueChanged);
            // 
            // panelReferences
            // 
            this.panelReferences.Controls.Add(this.labelDateTitle);
            this.panelReferences.Controls.Add(this.textBoxExpenseDateImportTax);
            this.panelReferences.Controls.Add(this.textBoxExpenseDateOffice);
            this.panelReferences.Controls.Add(this.textBoxExpenseDateCommission);
            this.panelReferences.Controls.Add(this.textBoxExpenseDateCarriage);
            this.panelReferences.Controls.Add(this.textBoxExpenseDateDuty);
            this.panelReferences.Controls.Add(this.checkAutoCalculateVat);
            this.panelReferences.Controls.Add(this.textBoxImportTaxBase);
            this.panelReferences.Controls.Add(this.textBoxOfficeBase);
            this.panelReferences.Controls.Add(this.textBoxCommissionBase);
            this.panelReferences.Controls.Add(this.textBoxCarriageBase);
            this.panelReferences.Controls.Add(this.textBoxDutyBase);
            this.panelReferences.Controls.Add(this.labelImportTotalTax);
            this.panelReferences.Controls.Add(this.labelImportTotal);
            this.panelReferences.Controls.Add(this.labelImportTotalTitle);
            this.panelReferences.Controls.Add(this.checkExpenseEstimateImportTax);
            this.panelReferences.Controls.Add(this.buttonExpenseImportTax);
            this.panelReferences.Controls.Add(this.comboExpenseSupplierImportTax);
            this.panelReferences.Controls.Add(this.textBoxImportTaxRate);
            this.panelReferences.Controls.Add(this.textBoxImportTax);
            this.panelReferences.Controls.Add(this.checkExpenseEstimateOffice);
            this.panelReferences.Controls.Add(this.buttonExpenseOffice);
            this.panelReferences.Controls.Add(this.comboExpenseSupplierOffice);
            this.panelReferences.Controls.Add(this.textBoxOfficeRate);
            this.panelReferences.Controls.Add(this.textBoxOffice);
            this.panelReferences.Controls.Add(this.checkExpenseEstimateCommission);
            this.panelReferences.Controls.Add(this.buttonExpenseCommission);
            this.panelReferences.Controls.Add(this.comboExpenseSupplierCommission);
            this.panelReferences.Controls.Add(this.textBoxCommissionRate);
            this.panelReferences.Controls.Add(this.textBoxCommission);
            this.panelReferences.Controls.Add(this.checkExpenseEstimateCarriage);
            this.panelReferences.Controls.Add(this.buttonExpenseCarriage);
            this.panelReferences.Controls.Add(this.comboExpenseSupplierCarriage);
            this.panelReferences.Controls.Add(this.textBoxCarriageRate);
            this.panelReferences.Controls.Add(this.textBoxCarriage);
            this.panelReferences.Controls.Add(this.checkExpenseEstimateDuty);
            this.panelReferences.Controls.Add(this.buttonExpenseDuty);
            this.panelReferences.Controls.Add(this.labelSupplierTitle);
            this.panelReferences.Controls.Add(this.comboExpenseSupplierDuty);
            this.panelReferences.Controls.Add(this.labelBaseAmountTitle);
            this.panelReferences.Controls.Add(this.labelRateTitle);
            this.panelReferences.Controls.Add(this.labelAmountTitle);
            this.panelReferences.Controls.Add(this.textBoxDutyRate);
            this.panelReferences.Controls.Add(this.textBoxDuty);
            this.panelReferences.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelReferences.Location = new System.Drawing.Point(0, 0);
            this.panelReferences.Name = "panelReferences";
            this.panelReferences.Size = new System.Drawing.Size(860, 251);
            this.panelReferences.TabIndex = 0;
            this.panelReferences.TabStop = false;
            this.panelReferences.Text = "Total";
            // 
            // labelDateTitle
            // 
            this.labelDateTitle.Caption = "Date";
            this.labelDateTitle.Location = new System.Drawing.Point(488, 30);
            this.labelDateTitle.Name = "labelDateTitle";
            this.labelDateTitle.Size = new System.Drawing.Size(100, 24);
            this.labelDateTitle.TabIndex = 3;
            this.labelDateTitle.TabStop = false;
            // 
            // textBoxExpenseDateImportTax
            // 
            this.textBoxExpenseDateImportTax.Caption = "";
            this.textBoxExpenseDateImportTax.Location = new System.Drawing.Point(488, 171);
            this.textBoxExpenseDateImportTax.Name = "textBoxExpenseDateImportTax";
            this.textBoxExpenseDateImportTax.ShowCaption = false;
            this.textBoxExpenseDateImportTax.Size = new System.Drawing.Size(100, 22);
            this.textBoxExpenseDateImportTax.TabIndex = 37;
            // 
            // textBoxExpenseDateOffice
            // 
            this.textBoxExpenseDateOffice.Caption = "";
            this.textBoxExpenseDateOffice.Location = new System.Drawing.Point(488, 143);
            this.textBoxExpenseDateOffice.Name = "textBoxExpenseDateOffice";
            this.textBoxExpenseDateOffice.ShowCaption = false;
            this.textBoxExpenseDateOffice.Size = new System.Drawing.Size(100, 22);
            this.textBoxExpenseDateOffice.TabIndex = 29;
            // 
            // textBoxExpenseDateCommission
            // 
            this.textBoxExpenseDateCommission.Caption = "";
            this.textBoxExpenseDateCommission.Location = new System.Drawing.Point(488, 115);
            this.textBoxExpenseDateCommission.Name = "textBoxExpenseDateCommission";
            this.textBoxExpenseDateCommission.ShowCaption = false;
            this.textBoxExpenseDateCommission.Size = new System.Drawing.Size(100, 22);
            this.textBoxExpenseDateCommission.TabIndex = 22;
            // 
            // textBoxExpenseDateCarriage
            // 
            this.textBoxExpenseDateCarriage.Caption = "";
            this.textBoxExpenseDateCarriage.Location = new System.Drawing.Point(488, 87);
            this.textBoxExpenseDateCarriage.Name = "textBoxExpenseDateCarriage";
            this.textBoxExpenseDateCarriage.ShowCaption = false;
            this.textBoxExpenseDateCarriage.Size = new System.Drawing.Size(100, 22);
            this.textBoxExpenseDateCarriage.TabIndex = 15;
            // 
            // textBoxExpenseDateDuty
            // 
            this.textBoxExpenseDateDuty.Caption = "";
            this.textBoxExpenseDateDuty.Location = new System.Drawing.Point(488, 59);
            this.textBoxExpenseDateDuty.Name = "textBoxExpenseDateDuty";
            this.textBoxExpenseDateDuty.ShowCaption = false;
            this.textBoxExpenseDateDuty.Size = new System.Drawing.Size(100, 22);
            this.textBoxExpenseDateDuty.TabIndex = 8;
            // 
            // checkAutoCalculateVat
            // 
            this.checkAutoCalculateVat.Caption = "Auto Calculate";
            this.checkAutoCalculateVat.Location = new System.Drawing.Point(140, 195);
            this.checkAutoCalculateVat.Name = "checkAutoCalculateVat";
            this.checkAutoCalculateVat.Size = new System.Drawing.Size(140, 17);
            this.checkAutoCalculateVat.TabIndex = 34;
            this.checkAutoCalculateVat.ValueChanged += new System.EventHandler(this.AutoCalcValueChanged);
            // 
            // textBoxImportTaxBase
            // 
            this.textBoxImportTaxBase.Caption = "";
            this.textBoxImportTaxBase.CaptionWidth = 120;
            this.textBoxImportTaxBase.Enabled = false;
            this.textBoxImportTaxBase.Location = new System.Drawing.Point(342, 171);
            this.textBoxImportTaxBase.Name = "textBoxImportTaxBase";
            this.textBoxImportTaxBase.ShowCaption = false;
            this.textBoxImportTaxBase.Size = new System.Drawing.Size(140, 22);
            this.textBoxImportTaxBase.TabIndex = 36;
            this.textBoxImportTaxBase.TextBoxHeight = 24;
            this.textBoxImportTaxBase.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxImportTax_TaxRateChanged);
            // 
            // textBoxOfficeBase
            // 
            this.textBoxOfficeBase.Caption = "";
            this.textBoxOfficeBase.CaptionWidth = 120;
            this.textBoxOfficeBase.Enabled = false;
            this.textBoxOfficeBase.Location = new System.Drawing.Point(342, 143);
            this.textBoxOfficeBase.Name = "textBoxOfficeBase";
            this.textBoxOfficeBase.ShowCaption = false;
            this.textBoxOfficeBase.Size = new System.Drawing.Size(140, 22);
            this.textBoxOfficeBase.TabIndex = 28;
            this.textBoxOfficeBase.TextBoxHeight = 24;
            this.textBoxOfficeBase.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxOffice_TaxRateChanged);
            // 
            // textBoxCommissionBase
            // 
            this.textBoxCommissionBase.Caption = "";
            this.textBoxCommissionBase.CaptionWidth = 120;
            this.textBoxCommissionBase.Enabled = false;
            this.textBoxCommissionBase.Location = new System.Drawing.Point(342, 115);
            this.textBoxCommissionBase.Name = "textBoxCommissionBase";
            this.textBoxCommissionBase.ShowCaption = false;
            this.textBoxCommissionBase.Size = new System.Drawing.Size(140, 22);
            this.textBoxCommissionBase.TabIndex = 21;
            this.textBoxCommissionBase.TextBoxHeight = 24;
            this.textBoxCommissionBase.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxCommission_TaxRateChanged);
            // 
            // textBoxCarriageBase
            // 
            this.textBoxCarriageBase.Caption = "";
            this.textBoxCarriageBase.CaptionWidth = 120;
            this.textBoxCarriageBase.Enabled = false;
            this.textBoxCarriageBase.Location = new System.Drawing.Point(342, 87);
            this.textBoxCarriageBase.Name = "textBoxCarriageBase";
            this.textBoxCarriageBase.ShowCaption = false;
            this.textBoxCarriageBase.Size = new System.Drawing.Size(140, 22);
            this.textBoxCarriageBase.TabIndex = 14;
            this.textBoxCarriageBase.TextBoxHeight = 24;
            this.textBoxCarriageBase.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxCarriage_TaxRateChanged);
            // 
            // textBoxDutyBase
            // 
            this.textBoxDutyBase.Caption = "";
            this.textBoxDutyBase.CaptionWidth = 120;
            this.textBoxDutyBase.Enabled = false;
            this.textBoxDutyBase.Location = new System.Drawing.Point(342, 59);
            this.textBoxDutyBase.Name = "textBoxDutyBase";
            this.textBoxDutyBase.ShowCaption = false;
            this.textBoxDutyBase.Size = new System.Drawing.Size(140, 22);
            this.textBoxDutyBase.TabIndex = 7;
            this.textBoxDutyBase.TextBoxHeight = 24;
            this.textBoxDutyBase.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxDuty_TaxRateChanged);
            // 
            // labelImportTotalTax
            // 
            this.labelImportTotalTax.Location = new System.Drawing.Point(488, 223);
            this.labelImportTotalTax.Name = "labelImportTotalTax";
            this.labelImportTotalTax.Size = new System.Drawing.Size(100, 24);
            this.labelImportTotalTax.TabIndex = 43;
            this.labelImportTotalTax.TabStop = false;
            // 
            // labelImportTotal
            // 
            this.labelImportTotal.Location = new System.Drawing.Point(342, 223);
            this.labelImportTotal.Name = "labelImportTotal";
            this.labelImportTotal.Size = new System.Drawing.Size(140, 24);
            this.labelImportTotal.TabIndex = 42;
            this.labelImportTotal.TabStop = false;
            // 
            // labelImportTotalTitle
            // 
            this.labelImportTotalTitle.Caption = "Total";
            this.labelImportTotalTitle.Location = new System.Drawing.Point(20, 223);
            this.labelImportTotalTitle.Name = "labelImportTotalTitle";
            this.labelImportTotalTitle.Size = new System.Drawing.Size(260, 24);
            this.labelImportTotalTitle.TabIndex = 41;
            this.labelImportTotalTitle.TabStop = false;
            // 
            // checkExpenseEstimateImportTax
            // 
            this.checkExpenseEstimateImportTax.Caption = "Has Estimates";
            this.checkExpenseEstimateImportTax.Location = new System.Drawing.Point(772, 174);
            this.checkExpenseEstimateImportTax.Name = "checkExpenseEstimateImportTax";
            this.checkExpenseEstimateImportTax.Size = new System.Drawing.Size(80, 17);
            this.checkExpenseEstimateImportTax.TabIndex = 40;
            // 
            // buttonExpenseImportTax
            // 
            this.buttonExpenseImportTax.Caption = "New";
            this.buttonExpenseImportTax.Location = new System.Drawing.Point(740, 171);
            this.buttonExpenseImportTax.Name = "buttonExpenseImportTax";
            this.buttonExpenseImportTax.Size = new System.Drawing.Size(26, 22);
            this.buttonExpenseImportTax.TabIndex = 39;
            this.buttonExpenseImportTax.Click += new System.EventHandler(this.buttonExpenseImportTax_Click);
            // 
            // comboExpenseSupplierImportTax
            // 
            this.comboExpenseSupplierImportTax.Caption = "";
            this.comboExpenseSupplierImportTax.IncludeAddNew = true;
            this.comboExpenseSupplierImportTax.Location = new System.Drawing.Point(594, 171);
            this.comboExpenseSupplierImportTax.Name = "comboExpenseSupplierImportTax";
            this.comboExpenseSupplierImportTax.ShowCaption = false;
            this.comboExpenseSupplierImportTax.Size = new System.Drawing.Size(140, 22);
            this.comboExpenseSupplierImportTax.TabIndex = 38;
            this.comboExpenseSupplierImportTax.AddNewSelected += new System.EventHandler(this.comboExpenseSupplierImportTax_AddNewSelected);
            // 
            // textBoxImportTaxRate
            // 
            this.textBoxImportTaxRate.Caption = "";
            this.textBoxImportTaxRate.Location = new System.Drawing.Point(286, 171);
            this.textBoxImportTaxRate.Name = "textBoxImportTaxRate";
            this.textBoxImportTaxRate.Precision = 6;
            this.textBoxImportTaxRate.ShowCaption = false;
            this.textBoxImportTaxRate.Size = new System.Drawing.Size(50, 22);
            this.textBoxImportTaxRate.TabIndex = 35;
            this.textBoxImportTaxRate.ValueChanged += new System.EventHandler(this.textBoxImportTaxRate_ValueChanged);
            // 
            // textBoxImportTax
            // 
            this.textBoxImportTax.Caption = "Special Deposit";
            this.textBoxImportTax.CaptionWidth = 120;
            this.textBoxImportTax.Location = new System.Drawing.Point(20, 171);
            this.textBoxImportTax.LockCurrency = true;
            this.textBoxImportTax.Name = "textBoxImportTax";
            this.textBoxImportTax.Size = new System.Drawing.Size(260, 22);
            this.textBoxImportTax.TabIndex = 33;
            this.textBoxImportTax.TextBoxHeight = 24;
            this.textBoxImportTax.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxImportTax_TaxRateChanged);
            this.textBoxImportTax.ValueChanged += new System.EventHandler(this.textBoxImportTax_ValueChanged);
            // 
            // checkExpenseEstimateOffice
            // 
            this.checkExpenseEstimateOffice.Caption = "Has Estimates";
            this.checkExpenseEstimateOffice.Location = new System.Drawing.Point(772, 146);
            this.checkExpenseEstimateOffice.Name = "checkExpenseEstimateOffice";
            this.checkExpenseEstimateOffice.Size = new System.Drawing.Size(80, 17);
            this.checkExpenseEstimateOffice.TabIndex = 32;
            // 
            // buttonExpenseOffice
            // 
            this.buttonExpenseOffice.Caption = "New";
            this.buttonExpenseOffice.Location = new System.Drawing.Point(740, 143);
            this.buttonExpenseOffice.Name = "buttonExpenseOffice";
            this.buttonExpenseOffice.Size = new System.Drawing.Size(26, 22);
            this.buttonExpenseOffice.TabIndex = 31;
            this.buttonExpenseOffice.Click += new System.EventHandler(this.buttonExpenseOffice_Click);
            // 
            // comboExpenseSupplierOffice
            // 
            this.comboExpenseSupplierOffice.Caption = "";
            this.comboExpenseSupplierOffice.IncludeAddNew = true;
            this.comboExpenseSupplierOffice.Location = new System.Drawing.Point(594, 143);
            this.comboExpenseSupplierOffice.Name = "comboExpenseSupplierOffice";
            this.comboExpenseSupplierOffice.ShowCaption = false;
            this.comboExpenseSupplierOffice.Size = new System.Drawing.Size(140, 22);
            this.comboExpenseSupplierOffice.TabIndex = 30;
            this.comboExpenseSupplierOffice.AddNewSelected += new System.EventHandler(this.comboExpenseSupplierOffice_AddNewSelected);
            // 
            // textBoxOfficeRate
            // 
            this.textBoxOfficeRate.Caption = "";
            this.textBoxOfficeRate.Location = new System.Drawing.Point(286, 143);
            this.textBoxOfficeRate.Name = "textBoxOfficeRate";
            this.textBoxOfficeRate.Precision = 6;
            this.textBoxOfficeRate.ShowCaption = false;
            this.textBoxOfficeRate.Size = new System.Drawing.Size(50, 22);
            this.textBoxOfficeRate.TabIndex = 27;
            this.textBoxOfficeRate.ValueChanged += new System.EventHandler(this.textBoxOfficeRate_ValueChanged);
            // 
            // textBoxOffice
            // 
            this.textBoxOffice.Caption = "Office";
            this.textBoxOffice.CaptionWidth = 120;
            this.textBoxOffice.Location = new System.Drawing.Point(20, 143);
            this.textBoxOffice.Name = "textBoxOffice";
            this.textBoxOffice.Size = new System.Drawing.Size(260, 22);
            this.textBoxOffice.TabIndex = 26;
            this.textBoxOffice.TextBoxHeight = 24;
            this.textBoxOffice.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxOffice_TaxRateChanged);
            this.textBoxOffice.ValueChanged += new System.EventHandler(this.textBoxOffice_ValueChanged);
            // 
            // checkExpenseEstimateCommission
            // 
            this.checkExpenseEstimateCommission.Caption = "Has Estimates";
            this.checkExpenseEstimateCommission.Location = new System.Drawing.Point(772, 118);
            this.checkExpenseEstimateCommission.Name = "checkExpenseEstimateCommission";
            this.checkExpenseEstimateCommission.Size = new System.Drawing.Size(80, 17);
            this.checkExpenseEstimateCommission.TabIndex = 25;
            // 
            // buttonExpenseCommission
            // 
            this.buttonExpenseCommission.Caption = "New";
            this.buttonExpenseCommission.Location = new System.Drawing.Point(740, 115);
            this.buttonExpenseCommission.Name = "buttonExpenseCommission";
            this.buttonExpenseCommission.Size = new System.Drawing.Size(26, 22);
            this.buttonExpenseCommission.TabIndex = 24;
            this.buttonExpenseCommission.Click += new System.EventHandler(this.buttonExpenseCommission_Click);
            // 
            // comboExpenseSupplierCommission
            // 
            this.comboExpenseSupplierCommission.Caption = "";
            this.comboExpenseSupplierCommission.IncludeAddNew = true;
            this.comboExpenseSupplierCommission.Location = new System.Drawing.Point(594, 115);
            this.comboExpenseSupplierCommission.Name = "comboExpenseSupplierCommission";
            this.comboExpenseSupplierCommission.ShowCaption = false;
            this.comboExpenseSupplierCommission.Size = new System.Drawing.Size(140, 22);
            this.comboExpenseSupplierCommission.TabIndex = 23;
            this.comboExpenseSupplierCommission.AddNewSelected += new System.EventHandler(this.comboExpenseSupplierCommission_AddNewSelected);
            // 
            // textBoxCommissionRate
            // 
            this.textBoxCommissionRate.Caption = "";
            this.textBoxCommissionRate.Location = new System.Drawing.Point(286, 115);
            this.textBoxCommissionRate.Name = "textBoxCommissionRate";
            this.textBoxCommissionRate.Precision = 6;
            this.textBoxCommissionRate.ShowCaption = false;
            this.textBoxCommissionRate.Size = new System.Drawing.Size(50, 22);
            this.textBoxCommissionRate.TabIndex = 20;
            this.textBoxCommissionRate.ValueChanged += new System.EventHandler(this.textBoxCommissionRate_ValueChanged);
            // 
            // textBoxCommission
            // 
            this.textBoxCommission.Caption = "Commission";
            this.textBoxCommission.CaptionWidth = 120;
            this.textBoxCommission.Location = new System.Drawing.Point(20, 115);
            this.textBoxCommission.Name = "textBoxCommission";
            this.textBoxCommission.Size = new System.Drawing.Size(260, 22);
            this.textBoxCommission.TabIndex = 19;
            this.textBoxCommission.TextBoxHeight = 24;
            this.textBoxCommission.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxCommission_TaxRateChanged);
            this.textBoxCommission.ValueChanged += new System.EventHandler(this.textBoxCommission_ValueChanged);
            // 
            // checkExpenseEstimateCarriage
            // 
            this.checkExpenseEstimateCarriage.Caption = "Has Estimates";
            this.checkExpenseEstimateCarriage.Location = new System.Drawing.Point(772, 90);
            this.checkExpenseEstimateCarriage.Name = "checkExpenseEstimateCarriage";
            this.checkExpenseEstimateCarriage.Size = new System.Drawing.Size(80, 17);
            this.checkExpenseEstimateCarriage.TabIndex = 18;
            // 
            // buttonExpenseCarriage
            // 
            this.buttonExpenseCarriage.Caption = "New";
            this.buttonExpenseCarriage.Location = new System.Drawing.Point(740, 87);
            this.buttonExpenseCarriage.Name = "buttonExpenseCarriage";
            this.buttonExpenseCarriage.Size = new System.Drawing.Size(26, 22);
            this.buttonExpenseCarriage.TabIndex = 17;
            this.buttonExpenseCarriage.Click += new System.EventHandler(this.buttonExpenseCarriage_Click);
            // 
            // comboExpenseSupplierCarriage
            // 
            this.comboExpenseSupplierCarriage.Caption = "";
            this.comboExpenseSupplierCarriage.IncludeAddNew = true;
            this.comboExpenseSupplierCarriage.Location = new System.Drawing.Point(594, 87);
            this.comboExpenseSupplierCarriage.Name = "comboExpenseSupplierCarriage";
            this.comboExpenseSupplierCarriage.ShowCaption = false;
            this.comboExpenseSupplierCarriage.Size = new System.Drawing.Size(140, 22);
            this.comboExpenseSupplierCarriage.TabIndex = 16;
            this.comboExpenseSupplierCarriage.AddNewSelected += new System.EventHandler(this.comboExpenseSupplierCarriage_AddNewSelected);
            // 
            // textBoxCarriageRate
            // 
            this.textBoxCarriageRate.Caption = "";
            this.textBoxCarriageRate.Location = new System.Drawing.Point(286, 87);
            this.textBoxCarriageRate.Name = "textBoxCarriageRate";
            this.textBoxCarriageRate.Precision = 6;
            this.textBoxCarriageRate.ShowCaption = false;
            this.textBoxCarriageRate.Size = new System.Drawing.Size(50, 22);
            this.textBoxCarriageRate.TabIndex = 13;
            this.textBoxCarriageRate.ValueChanged += new System.EventHandler(this.textBoxCarriageRate_ValueChanged);
            // 
            // textBoxCarriage
            // 
            this.textBoxCarriage.Caption = "Carriage";
            this.textBoxCarriage.CaptionWidth = 120;
            this.textBoxCarriage.Location = new System.Drawing.Point(20, 87);
            this.textBoxCarriage.Name = "textBoxCarriage";
            this.textBoxCarriage.Size = new System.Drawing.Size(260, 22);
            this.textBoxCarriage.TabIndex = 12;
            this.textBoxCarriage.TextBoxHeight = 24;
            this.textBoxCarriage.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxCarriage_TaxRateChanged);
            this.textBoxCarriage.ValueChanged += new System.EventHandler(this.textBoxCarriage_ValueChanged);
            // 
            // checkExpenseEstimateDuty
            // 
            this.checkExpenseEstimateDuty.Caption = "Has Estimates";
            this.checkExpenseEstimateDuty.Location = new System.Drawing.Point(772, 62);
            this.checkExpenseEstimateDuty.Name = "checkExpenseEstimateDuty";
            this.checkExpenseEstimateDuty.Size = new System.Drawing.Size(80, 17);
            this.checkExpenseEstimateDuty.TabIndex = 11;
            // 
            // buttonExpenseDuty
            // 
            this.buttonExpenseDuty.Caption = "New";
            this.buttonExpenseDuty.Location = new System.Drawing.Point(740, 59);
            this.buttonExpenseDuty.Name = "buttonExpenseDuty";
            this.buttonExpenseDuty.Size = new System.Drawing.Size(26, 22);
            this.buttonExpenseDuty.TabIndex = 10;
            this.buttonExpenseDuty.Click += new System.EventHandler(this.buttonExpenseDuty_Click);
            // 
            // labelSupplierTitle
            // 
            this.labelSupplierTitle.Caption = "Supplier";
            this.labelSupplierTitle.Location = new System.Drawing.Point(594, 30);
            this.labelSupplierTitle.Name = "labelSupplier";
            this.labelSupplierTitle.Size = new System.Drawing.Size(140, 24);
            this.labelSupplierTitle.TabIndex = 4;
            this.labelSupplierTitle.TabStop = false;
            // 
            // comboExpenseSupplierDuty
            // 
            this.comboExpenseSupplierDuty.Caption = "";
            this.comboExpenseSupplierDuty.IncludeAddNew = true;
            this.comboExpenseSupplierDuty.Location = new System.Drawing.Point(594, 59);
            this.comboExpenseSupplierDuty.Name = "comboExpenseSupplierDuty";
            this.comboExpenseSupplierDuty.ShowCaption = false;
            this.comboExpenseSupplierDuty.Size = new System.Drawing.Size(140, 22);
            this.comboExpenseSupplierDuty.TabIndex = 9;
            this.comboExpenseSupplierDuty.AddNewSelected += new System.EventHandler(this.comboExpenseSupplierDuty_AddNewSelected);
            // 
            // labelBaseAmountTitle
            // 
            this.labelBaseAmountTitle.Caption = "Base Amount";
            this.labelBaseAmountTitle.Location = new System.Drawing.Point(342, 30);
            this.labelBaseAmountTitle.Name = "labelBaseAmountTitle";
            this.labelBaseAmountTitle.Size = new System.Drawing.Size(140, 24);
            this.labelBaseAmountTitle.TabIndex = 2;
            this.labelBaseAmountTitle.TabStop = false;
            // 
            // labelRateTitle
            // 
            this.labelRateTitle.Caption = "Rate";
            this.labelRateTitle.Location = new System.Drawing.Point(286, 30);
            this.labelRateTitle.Name = "labelRateTitle";
            this.labelRateTitle.Size = new System.Drawing.Size(50, 24);
            this.labelRateTitle.TabIndex = 1;
            this.labelRateTitle.TabStop = false;
            // 
            // labelAmountTitle
            // 
            this.labelAmountTitle.Caption = "Amount";
            this.labelAmountTitle.Location = new System.Drawing.Point(140, 30);
            this.labelAmountTitle.Name = "labelAmountTitle";
            this.labelAmountTitle.Size = new System.Drawing.Size(140, 24);
            this.labelAmountTitle.TabIndex = 0;
            this.labelAmountTitle.TabStop = false;
            // 
            // textBoxDutyRate
            // 
            this.textBoxDutyRate.Caption = "";
            this.textBoxDutyRate.Location = new System.Drawing.Point(286, 59);
            this.textBoxDutyRate.Name = "textBoxDutyRate";
            this.textBoxDutyRate.Precision = 6;
            this.textBoxDutyRate.ShowCaption = false;
            this.textBoxDutyRate.Size = new System.Drawing.Size(50, 22);
            this.textBoxDutyRate.TabIndex = 6;
            this.textBoxDutyRate.ValueChanged += new System.EventHandler(this.textBoxDutyRate_ValueChanged);
            // 
            // textBoxDuty
            // 
            this.textBoxDuty.Caption = "Duty";
            this.textBoxDuty.CaptionWidth = 120;
            this.textBoxDuty.Location = new System.Drawing.Point(20, 59);
            this.textBoxDuty.Name = "textBoxDuty";
            this.textBoxDuty.Size = new System.Drawing.Size(260, 22);
            this.textBoxDuty.TabIndex = 5;
            this.textBoxDuty.TextBoxHeight = 24;
            this.textBoxDuty.TaxRateChanged += new Welvorio.Utilities.Common.Events.DecimalEventHandler(this.textBoxDuty_TaxRateChanged);
            this.textBoxDuty.ValueChanged += new System.EventHandler(this.textBoxDuty_ValueChanged);
            // 
            // PassengerVehiclePurchaseCostsImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panPurchaseCostsImport);
            this.Name = "PassengerVehiclePurchaseCostsImport";
            this.Size = new System.Drawing.Size(860, 526);
            this.panPurchaseCostsImport.ResumeLayout(false);
            this.panelLocal.ResumeLayout(false);
            this.panelReferences.ResumeLayout(false);
            this.ResumeLayout(false);

         }

      #endregion

      #region Properties

      /// <summary>
      /// Gets/Sets the DOVehicle
      /// </summary>
      private DOVehicle Vehicle
         {
         // Plain accessor over the vehicle field, with no loading or checks.
         get { return vehicle; }
         set { vehicle = value; }
         }


      /// <summary>
      /// Lazy loaded BFEnvironment
      /// </summary>
      private BFEnvironment BFEnvironment
         {
         get
            {
            // Created only on the first read and kept afterwards, so the user context seen on that
            // first read is the one the facade keeps.
            if (bfEnvironment == null)
               {
               bfEnvironment = GetBFEnvironment(CurrentUserContext);
               }
            return bfEnvironment;
            }
         }

      /// <summary>
      /// Lazy loaded BFCompany
      /// </summary>
      private BFCompany BFCompany
         {
         get
            {
            // The facade is created on the first read from the current user context and reused
            // after that.
            if (bfCompany == null)
               {
               bfCompany = GetBFCompany(CurrentUserContext);
               }
            return bfCompany;
            }
         }

      /// <summary>
      /// Lazy loaded BFAccounting
      /// </summary>
      private BFAccounting BFAccounting
         {
         get
            {
            // Used only by date validation; it is created the first time a date is checked.
            if (bfAccounting == null)
               {
               bfAccounting = GetBFAccounting(CurrentUserContext);
               }
            return bfAccounting;
            }
         }

      /// <summary>
      /// Lazy loaded DOConfigGeneral
      /// </summary>
      private DOConfigGeneral DOConfigGeneral
         {
         get
            {
            if (doConfigGeneral == null)
               {
               // Read through the cached BFEnvironment once; a base currency change after that
               // first read is not picked up by this view.
               doConfigGeneral = BFEnvironment.SelectConfigGeneral();
               }
            return doConfigGeneral;
            }
         }

      #endregion

      #region Methods

      /// <summary>
      /// Fills the controls of an expense row entered in any currency and converted to the base currency.
      /// </summary>
      /// <param name="expense"></param>
      /// <param name="textBoxTotal"></param>
      /// <param name="textBoxRate"></param>
      /// <param name="textBoxTotalTax"></param>
      /// <param name="textBoxDate"></param>
      /// <param name="comboBox"></param>
      /// <param name="expenseEstimateButton"></param>
      private void FillDutySection(DOVehicleExp expense, AppCurrencyTaxBox textBoxTotal, AppDecimalBox textBoxRate, AppCurrencyTaxBox textBoxTotalTax, AppDateTimeBox textBoxDate, AppComboBox comboBox, AppCheckBox expenseEstimateButton)
         {
         // A null expense leaves the row's controls holding whatever they showed before.
         if (expense != null)
            {
            // The supplier list is loaded again for each row on every bind, passing the row's
            // current supplier id to the query.
            comboBox.SetItems(BFCompany.SelectSuppliers(SalesStatus.All, expense.SupplierId, true));

            // The amount box receives every stored expense-currency value, with the value set
            // before the tax amount.
            textBoxTotal.Initialize(CurrentUserContext);
            textBoxTotal.CurrencyId = expense.ExpenseCurrencyId;
            textBoxTotal.TaxStatusEnum = expense.ExpenseTaxStatusEnum;
            textBoxTotal.TaxRate = expense.ExpenseTaxRate;
            textBoxTotal.Value = expense.ExpenseAmount;
            textBoxTotal.TaxAmount = expense.ExpenseTaxAmount;

            // The base box reuses the row's tax status and rate but takes the stored BaseAmount
            // and BaseTaxAmount as they are, without converting again.
            textBoxTotalTax.Initialize(CurrentUserContext);
            textBoxTotalTax.CurrencyId = DOConfigGeneral.BaseCurrencyId;
            textBoxTotalTax.TaxStatusEnum = expense.ExpenseTaxStatusEnum;
            textBoxTotalTax.TaxRate = expense.ExpenseTaxRate;
            textBoxTotalTax.Value = expense.BaseAmount;
            textBoxTotalTax.TaxAmount = expense.BaseTaxAmount;


            // If the row is already in the base currency, the rate is pinned to 1 and locked, so
            // the base amount equals the amount; for example 500 stays 500.
            if (textBoxTotal.CurrencyId == DOConfigGeneral.BaseCurrencyId)
               {
               textBoxRate.Value = 1;
               textBoxRate.Enabled = false;
               }
            else
               {
               // A foreign-currency row shows its stored rate and lets the user change it.
               textBoxRate.Value = expense.ExchangeRate;
               textBoxRate.Enabled = true;
               }

            textBoxDate.Value = expense.ExpenseDate;
            // The handler is removed before it is added, so a date box that is bound repeatedly
            // runs the validation only once.
            textBoxDate.Validating -= textBoxDate_Validating;
            textBoxDate.Validating += textBoxDate_Validating;

            // The supplier is selected only after SetItems has loaded the list that must contain
            // it.
            comboBox.SelectedGuid = expense.SupplierId;

            // Restores the row's estimate tick from the expense.
            expenseEstimateButton.Value = expense.IsEstimate;
            }
         }

      /// <summary>
      /// Fills the controls of an expense row entered in the base currency.
      /// </summary>

      private void FillTaxOnlySection(DOVehicleExp expense, AppCurrencyTaxBox textBoxTotalTax, AppDateTimeBox textBoxDate, AppComboBox comboBox, AppCheckBox expenseEstimateButton)
         {
         // Same null rule as FillDutySection: a missing expense leaves the row untouched.
         if (expense != null)
            {
            comboBox.SetItems(BFCompany.SelectSuppliers(SalesStatus.All, expense.SupplierId, true));

            // The single box doubles as amount and base amount, so it is always put in the base
            // currency.
            textBoxTotalTax.Initialize(CurrentUserContext);
            textBoxTotalTax.CurrencyId = DOConfigGeneral.BaseCurrencyId;
            textBoxTotalTax.TaxStatusEnum = expense.ExpenseTaxStatusEnum;
            textBoxTotalTax.TaxRate = expense.ExpenseTaxRate;
            textBoxTotalTax.Value = expense.BaseAmount;
            textBoxTotalTax.TaxAmount = expense.BaseTaxAmount;

            // The date is set, then the shared validation handler is attached once, as described
            // in FillDutySection.
            textBoxDate.Value = expense.ExpenseDate;
            // This uses the same single subscription as in FillDutySection.
            textBoxDate.Validating -= textBoxDate_Validating;
            textBoxDate.Validating += textBoxDate_Validating;

            comboBox.SelectedGuid = expense.SupplierId;

            expenseEstimateButton.Value = expense.IsEstimate;
            }
         }

      /// <summary>
      /// Copies the controls of a foreign currency expense row back to the expense.
      /// </summary>
      /// <param name="expense"></param>
      /// <param name="textBoxTotal"></param>
      /// <param name="textBoxRate"></param>
      /// <param name="textBoxTotalTax"></param>
      /// <param name="textBoxDate"></param>
      /// <param name="comboBox"></param>
      /// <param name="expenseEstimateButton"></param>
      private void UpdateDutySection(DOVehicleExp expense, AppCurrencyTaxBox textBoxTotal, AppDecimalBox textBoxRate, AppCurrencyTaxBox textBoxTotalTax, AppDateTimeBox textBoxDate, AppComboBox comboBox, AppCheckBox expenseEstimateButton)
         {
         // Reverse of FillDutySection. The tax rate is not copied back here; it reaches the
         // expense only through UpdateTaxRate.
         if (expense != null)
            {
            // The base values come from the disabled base box, which UpdateDutyTaxSection keeps
            // equal to amount divided by rate.
            expense.BaseAmount = textBoxTotalTax.Value;
            expense.BaseTaxAmount = textBoxTotalTax.TaxAmount;

            expense.ExpenseCurrencyId = textBoxTotal.CurrencyId;
            expense.ExpenseTaxStatusEnum = textBoxTotal.TaxStatusEnum;
            expense.ExpenseAmount = textBoxTotal.Value;
            expense.ExpenseTaxAmount = textBoxTotal.TaxAmount;

            // The rate is stored even when it was pinned to 1 for a base-currency row.
            expense.ExchangeRate = textBoxRate.Value;
            expense.ExpenseDate = textBoxDate.Value;
            expense.SupplierId = comboBox.SelectedGuid;

            expense.IsEstimate = expenseEstimateButton.Value;     
            }
         }

      /// <summary>
      /// Copies the controls of a base currency expense row back to the expense.
      /// </summary>
      /// <param name="expense"></param>
      /// <param name="textBoxTotalTax"></param>
      /// <param name="textBoxDate"></param>
      /// <param name="comboBox"></param>
      /// <param name="expenseEstimateButton"></param>
      private void UpdateTaxOnlySection(DOVehicleExp expense, AppCurrencyTaxBox textBoxTotalTax, AppDateTimeBox textBoxDate, AppComboBox comboBox, AppCheckBox expenseEstimateButton)
         {
         // Reverse of FillTaxOnlySection; a null expense is skipped.
         if (expense != null)
            {
            // Expense-currency and base-currency fields receive the same figures, so a VAT of 200
            // becomes ExpenseAmount 200 and BaseAmount 200, with the currency forced to the base
            // currency.
            expense.BaseAmount = textBoxTotalTax.Value;
            expense.BaseTaxAmount = textBoxTotalTax.TaxAmount;
            expense.ExpenseCurrencyId = DOConfigGeneral.BaseCurrencyId;
            expense.ExpenseTaxStatusEnum = textBoxTotalTax.TaxStatusEnum;
            expense.ExpenseTaxRate = textBoxTotalTax.TaxRate;
            expense.ExpenseAmount = textBoxTotalTax.Value;
            expense.ExpenseTaxAmount = textBoxTotalTax.TaxAmount;

            expense.ExpenseDate = textBoxDate.Value;
            expense.SupplierId = comboBox.SelectedGuid;

            expense.IsEstimate = expenseEstimateButton.Value;
            }
         }

      /// <summary>
      /// Recalculates the exchange rate and base currency amounts of a foreign currency expense row.
      /// </summary>
      /// <param name="expense"></param>
      /// <param name="categoryCurrency"></param>
      /// <param name="exchangeRate"></param>
      /// <param name="taxtotalRate"></param>
      private void UpdateDutyTaxSection(DOVehicleExp expense, AppCurrencyTaxBox categoryCurrency, AppDecimalBox exchangeRate, AppCurrencyTaxBox taxtotalRate)
         {
         // Does nothing while controls are being filled programmatically, so binding never
         // recalculates stored base amounts.
         if (!IsBinding)
            {
            // A row switched to the base currency gets rate 1 and a locked rate box.
            if (categoryCurrency.CurrencyId == DOConfigGeneral.BaseCurrencyId)
               {
               exchangeRate.Value = 1;
               exchangeRate.Enabled = false;
               }
            else
               {
               // PrevCurrencyId remembers the last currency this box was converted with. Only a
               // change of currency reloads the rate from the currency's own ExchangeRate, so a
               // rate the user typed survives later amount edits.
               if (categoryCurrency.PrevCurrencyId != categoryCurrency.CurrencyId)
                  {
                  categoryCurrency.PrevCurrencyId = categoryCurrency.CurrencyId;
                  categoryCurrency.PrevCurrency = categoryCurrency.Currency;
                  // With no currency object the previous rate is kept, although the new currency
                  // is still recorded as seen.
                  if ((categoryCurrency.Currency != null))
                     {
                     exchangeRate.Value = categoryCurrency.Currency.ExchangeRate;
                     }
                  }
               exchangeRate.Enabled = true;
               }

            // The base box takes the amount box's tax status so both halves of the row are taxed
            // the same way.
            taxtotalRate.TaxStatusEnum = categoryCurrency.TaxStatusEnum;
            // Base value is amount divided by rate; for example 1000 at rate 1.25 gives 800, and a
            // tax of 200 gives 160. A rate of 0 or below yields 0 instead of dividing.
            taxtotalRate.Value = exchangeRate.Value > 0 ? categoryCurrency.Value / exchangeRate.Value : 0;
            taxtotalRate.TaxAmount = exchangeRate.Value > 0 ? categoryCurrency.TaxAmount / exchangeRate.Value : 0;

            // The converted figures are also written straight to the expense, so the vehicle holds
            // them even before the next Fill.
            expense.BaseAmount = taxtotalRate.Value;
            expense.BaseTaxAmount = taxtotalRate.TaxAmount;

            }
         }

      /// <summary>
      /// Calculates and displays the summary totals.
      /// </summary>
      /// <param name="vehicle"></param>
      private void SetSummary(DOVehicle vehicle)
         {
         // A null vehicle leaves the labels as they were.
         if (vehicle != null)
            {
            // Uses newly obtained facades and configuration rather than the cached fields.
            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
            DOConfigGeneral doConfigGeneral = bfEnvironment.SelectConfigGeneral();

            DOCurrency currency = doConfigGeneral.BaseCurrency;
            TaxStatusEnum taxStatusEnum = doConfigGeneral.BaseTaxStatus.TaxStatusEnum;

            // CalculateSummary fills the vehicle's Summary properties in the base currency and
            // base tax status; the labels below only read those properties afterwards.
            bfVehicle.CalculateSummary(vehicle, currency, taxStatusEnum);

            // Each total pairs an amount label with a "Plus" label showing the tax amount with two
            // decimals in the current culture, for example 1234.5 shown as "Plus 1,234.50" in an
            // English culture.
            labelImportTotal.Caption = bfEnvironment.GetCurrencyTaxDisplay(currency, taxStatusEnum, vehicle.SummaryPurchaseCostsImportAmount);
            labelImportTotalTax.Caption = string.Format("Plus {0:N2}", vehicle.SummaryPurchaseCostsImportTaxAmount);

            labelLocalTotal.Caption = bfEnvironment.GetCurrencyTaxDisplay(currency, taxStatusEnum, vehicle.SummaryPurchaseCostsLocalAmount);
            labelLocalTotalTax.Caption = string.Format("Plus {0:N2}", vehicle.SummaryPurchaseCostsLocalTaxAmount);

            labelTotalVat.Caption = bfEnvironment.GetCurrencyTaxDisplay(currency, taxStatusEnum, vehicle.SummaryPurchaseCostsAmount);
            // The overall tax amount goes into labelTaxTotalTitle.
            labelTaxTotalTitle.Caption = string.Format("Plus {0:N2}", vehicle.SummaryPurchaseCostsTaxAmount);
            }
         }

      /// <summary>
      /// Full recalculation after a converted row changes. Fill runs first so the vehicle has every
      /// edit, the import tax is recalculated only when auto-calculate is ticked, and the summary
      /// runs last so it includes the new import tax.
      /// </summary>
      private void UpdateScreenCalcVatEvent(DOVehicle vehicle)
         {
         // Returns at once when already inside a recalculation or a bind, which stops control
         // events raised below from starting another pass.
         if (!IsBinding && vehicle != null)
            {
            try
               {
               // IsBinding is raised so the ValueChanged events fired while the import tax row is
               // refilled are ignored; the finally block lowers it even if a calculation throws.
               IsBinding = true;
               Fill(vehicle);

               if (checkAutoCalculateVat.Value)
                  {
                  Refresh(vehicle);
                  }

               SetSummary(vehicle);
               }
            finally
               {
               IsBinding = false;
               }
            }
         }

      /// <summary>
      /// Recalculates the import tax and refreshes its row.
      /// </summary>
      /// <param name="vehicle"></param>
      private void Refresh(DOVehicle vehicle)
         {
         // Callers pass the stored Vehicle, which is also the object the calculation and the
         // refill read.
         if (vehicle != null)
            {
            GetBFVehicle(CurrentUserContext).CalculateImportTax(Vehicle);
            // Only the import tax row is refilled so it shows the recalculated figures. The caller
            // has IsBinding raised, so its ValueChanged handler does not run again.
            FillDutySection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsImportTax), textBoxImportTax, textBoxImportTaxRate, textBoxImportTaxBase, textBoxExpenseDateImportTax, comboExpenseSupplierImportTax, checkExpenseEstimateImportTax);
            }
         }

      /// <summary>
      /// Applies a changed tax rate to an expense and rebinds the view.
      /// </summary>
      /// <param name="expense"></param>
      /// <param name="taxRate"></param>
      private void UpdateTaxRate(DOVehicleExp expense, decimal taxRate)
         {
         // Ignores rate events raised while binding. A null expense does nothing.
         if (!IsBinding && expense != null)
            {
            // Fill first, so edits not yet stored are on the vehicle before Bind overwrites every
            // control from it.
            Fill(Vehicle);
            expense.ExpenseTaxRate = taxRate;

            BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
            // Both the expense-currency and base-currency tax amounts are recalculated with the
            // same new rate and the row's tax status.
            expense.ExpenseTaxAmount = bfEnvironment.CalculateTax(expense.ExpenseTaxStatusEnum, expense.ExpenseAmount, expense.ExpenseTaxRate, expense.ExpenseTaxAmount);
            expense.BaseTaxAmount = bfEnvironment.CalculateTax(expense.ExpenseTaxStatusEnum, expense.BaseAmount, expense.ExpenseTaxRate, expense.BaseTaxAmount);

            // Rebinding redraws every row, the auto-calculate state and the summary from the
            // updated vehicle.
            Bind(Vehicle);
            }
         }

      /// <summary>
      /// Updates the summary after a change.
      /// </summary>
      /// <param name="vehicle"></param>
      private void FillSummaryEvent(DOVehicle vehicle)
         {
         // Lighter path for the import tax row and the local rows: it stores edits and redraws
         // totals without recalculating the import tax. No IsBinding guard is needed, because Fill
         // only reads controls and SetSummary only writes labels.
         if (!IsBinding && vehicle != null)
            {
            Fill(vehicle);

            SetSummary(vehicle);
            }
         }

      /// <summary>
      /// The import tax can only be edited when it is not calculated automatically.
      /// </summary>
      /// <param name="vehicle"></param>
      private void UpdateView(DOVehicle vehicle)
         {
         // The vehicle must not be null. The flag read here is the one Fill copied from the check
         // box, so callers must run Fill before this line.
         textBoxImportTax.Enabled = !vehicle.PurchaseFlagsAutoCalcImportTax;
         }

      /// <summary>
      /// Selects the supplier of the expense in the combo box, adding it when missing.
      /// </summary>
      /// <param name="comboBox"></param>
      /// <param name="type"></param>
      private void SetSupplier(AppComboBox comboBox, VehicleExpenseType type)
         {
         // Reads whatever supplier the expense holds after the add-new command has returned.
         DOVehicleExp expense = Vehicle.GetVehicleExpense(type);
         // A supplier missing from the list is added from expense.Supplier so it can then be
         // selected.
         if (!comboBox.Contains(expense.SupplierId))
            {
            comboBox.AddItem(expense.Supplier);
            }

         // Selection is changed only when it differs, which avoids raising a selection change for
         // no reason.
         if (comboBox.SelectedGuid != expense.SupplierId)
            {
            comboBox.SelectedGuid = expense.SupplierId;
            }
         }

      #endregion

      #region Public Methods

      /// <summary>
      /// The base initialization runs first; the six total labels and titles are then set to bold
      /// at normal size.
      /// </summary>
      public override void Initialize(ApplicationUserContext userContext)
         {
         base.Initialize(userContext);

         labelImportTotal.Font = GetFont(FontStyle.Bold, 1.0f);
         labelImportTotalTitle.Font = GetFont(FontStyle.Bold, 1.0f);
         labelLocalTotal.Font = GetFont(FontStyle.Bold, 1.0f);
         labelLocalTotalTitle.Font = GetFont(FontStyle.Bold, 1.0f);
         labelTotalVat.Font = GetFont(FontStyle.Bold, 1.0f);
         labelTotalTax.Font = GetFont(FontStyle.Bold, 1.0f);
         }

      public override void Bind(DOBase doBase)
         {
         // Anything other than a vehicle is ignored.
         DOVehicle vehicle = doBase as DOVehicle;
         if (vehicle != null)
            {
            try
               {
               // Raised for the whole bind, so every ValueChanged, TaxRateChanged and
               // AddNewSelected fired while controls are filled is ignored; finally lowers it
               // again.
               IsBinding = true;

               // Stored first, because the handlers and the refresh paths read the vehicle through
               // this property.
               Vehicle = vehicle;
               BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);

               // The five converted rows, each wired to its own amount, rate, base, date, supplier
               // and estimate controls.
               FillDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsDuty), textBoxDuty, textBoxDutyRate, textBoxDutyBase, textBoxExpenseDateDuty, comboExpenseSupplierDuty, checkExpenseEstimateDuty);
               FillDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCarriage), textBoxCarriage, textBoxCarriageRate, textBoxCarriageBase, textBoxExpenseDateCarriage, comboExpenseSupplierCarriage, checkExpenseEstimateCarriage);
               FillDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCommission), textBoxCommission, textBoxCommissionRate, textBoxCommissionBase, textBoxExpenseDateCommission, comboExpenseSupplierCommission, checkExpenseEstimateCommission);
               FillDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOffice), textBoxOffice, textBoxOfficeRate, textBoxOfficeBase, textBoxExpenseDateOffice, comboExpenseSupplierOffice, checkExpenseEstimateOffice);
               FillDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsImportTax), textBoxImportTax, textBoxImportTaxRate, textBoxImportTaxBase, textBoxExpenseDateImportTax, comboExpenseSupplierImportTax, checkExpenseEstimateImportTax);

               // The four local rows, each entered directly in the base currency.
               FillTaxOnlySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsVat), textBoxVat, textBoxExpenseDateVat, comboExpenseSupplierVat, checkExpenseEstimateVat);
               FillTaxOnlySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOfficeOther), textBoxOfficeOther, textBoxExpenseDateOfficeOther, comboExpenseSupplierOfficeOther, checkExpenseEstimateOfficeOther);
               FillTaxOnlySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCommissionOut), textBoxCommissionOut, textBoxExpenseDateCommissionOut, comboExpenseSupplierCommissionOut, checkExpenseEstimateCommissionOut);
               FillTaxOnlySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOfficeOut), textBoxOfficeOut, textBoxExpenseDateOfficeOut, comboExpenseSupplierOfficeOut, checkExpenseEstimateOfficeOut);

               // Setting the check box here does not run AutoCalcValueChanged, because IsBinding
               // is still raised.
               checkAutoCalculateVat.Value = vehicle.PurchaseFlagsAutoCalcImportTax;

               // Totals are drawn after all rows are filled; UpdateView then sets whether the
               // import tax amount can be edited.
               SetSummary(vehicle);
               UpdateView(vehicle);

               // For a read-only vehicle every input, date, rate, supplier, estimate flag and the
               // auto-calculate box is disabled; the totals stay visible.
               if (bfVehicle.IsVehicleReadOnly(vehicle))
                  {
                  textBoxDuty                       .Enabled = false;
                  textBoxDutyBase                   .Enabled = false;
                  comboExpenseSupplierDuty          .Enabled = false;
                  textBoxDutyRate                   .Enabled = false;
                  checkExpenseEstimateDuty          .Enabled = false;
                  textBoxCarriage                   .Enabled = false;
                  textBoxCarriageBase               .Enabled = false;
                  comboExpenseSupplierCarriage      .Enabled = false;
                  textBoxCarriageRate               .Enabled = false;
                  checkExpenseEstimateCarriage      .Enabled = false;
                  textBoxCommission                 .Enabled = false;
                  textBoxCommissionBase             .Enabled = false;
                  comboExpenseSupplierCommission    .Enabled = false;
                  textBoxCommissionRate             .Enabled = false;
                  checkExpenseEstimateCommission    .Enabled = false;
                  textBoxOffice                     .Enabled = false;
                  textBoxOfficeBase                 .Enabled = false;
                  comboExpenseSupplierOffice        .Enabled = false;
                  textBoxOfficeRate                 .Enabled = false;
                  checkExpenseEstimateOffice        .Enabled = false;
                  textBoxImportTax                  .Enabled = false;
                  textBoxImportTaxBase              .Enabled = false;
                  comboExpenseSupplierImportTax     .Enabled = false;
                  checkExpenseEstimateImportTax     .Enabled = false;
                  textBoxImportTaxRate              .Enabled = false;
                  checkAutoCalculateVat             .Enabled = false;
                  textBoxVat                        .Enabled = false;
                  comboExpenseSupplierVat           .Enabled = false;
                  checkExpenseEstimateVat           .Enabled = false;
                  textBoxOfficeOther                .Enabled = false;
                  comboExpenseSupplierOfficeOther   .Enabled = false;
                  checkExpenseEstimateOfficeOther   .Enabled = false;
                  textBoxCommissionOut              .Enabled = false;
                  comboExpenseSupplierCommissionOut .Enabled = false;
                  checkExpenseEstimateCommissionOut .Enabled = false;
                  textBoxCommissionOut              .Enabled = false;
                  comboExpenseSupplierCommissionOut .Enabled = false;
                  checkExpenseEstimateCommissionOut .Enabled = false;
                  textBoxOfficeOut                  .Enabled = false;
                  comboExpenseSupplierOfficeOut     .Enabled = false;
                  checkExpenseEstimateOfficeOut     .Enabled = false;
                  textBoxExpenseDateDuty            .Enabled = false;
                  textBoxExpenseDateCarriage        .Enabled = false;
                  textBoxExpenseDateCommission      .Enabled = false;
                  textBoxExpenseDateOffice          .Enabled = false;
                  textBoxExpenseDateImportTax       .Enabled = false;
                  textBoxExpenseDateVat             .Enabled = false;
                  textBoxExpenseDateOfficeOther     .Enabled = false;
                  textBoxExpenseDateCommissionOut   .Enabled = false;
                  textBoxExpenseDateOfficeOut       .Enabled = false;
                  }
               }
            finally
               {
               IsBinding = false;
               }
            }
         }

      /// <summary>
      /// Reverse of Bind: copies all nine rows and the auto-calculate flag from the controls to the
      /// vehicle. Each call overwrites the same fields, so the method can run before any command or
      /// recalculation.
      /// </summary>
      public override void Fill(DOBase doBase)
         {
         DOVehicle vehicle = doBase as DOVehicle;
         if (vehicle != null)
            {
            UpdateDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsDuty), textBoxDuty, textBoxDutyRate, textBoxDutyBase, textBoxExpenseDateDuty, comboExpenseSupplierDuty, checkExpenseEstimateDuty);
            UpdateDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCarriage), textBoxCarriage, textBoxCarriageRate, textBoxCarriageBase, textBoxExpenseDateCarriage, comboExpenseSupplierCarriage, checkExpenseEstimateCarriage);
            UpdateDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCommission), textBoxCommission, textBoxCommissionRate, textBoxCommissionBase, textBoxExpenseDateCommission, comboExpenseSupplierCommission, checkExpenseEstimateCommission);
            UpdateDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOffice), textBoxOffice, textBoxOfficeRate, textBoxOfficeBase, textBoxExpenseDateOffice, comboExpenseSupplierOffice, checkExpenseEstimateOffice);
            UpdateDutySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsImportTax), textBoxImportTax, textBoxImportTaxRate, textBoxImportTaxBase, textBoxExpenseDateImportTax, comboExpenseSupplierImportTax, checkExpenseEstimateImportTax);

            UpdateTaxOnlySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsVat), textBoxVat, textBoxExpenseDateVat, comboExpenseSupplierVat, checkExpenseEstimateVat);
            UpdateTaxOnlySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOfficeOther), textBoxOfficeOther, textBoxExpenseDateOfficeOther, comboExpenseSupplierOfficeOther, checkExpenseEstimateOfficeOther);
            UpdateTaxOnlySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCommissionOut), textBoxCommissionOut, textBoxExpenseDateCommissionOut, comboExpenseSupplierCommissionOut, checkExpenseEstimateCommissionOut);
            UpdateTaxOnlySection(vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOfficeOut), textBoxOfficeOut, textBoxExpenseDateOfficeOut, comboExpenseSupplierOfficeOut, checkExpenseEstimateOfficeOut);
            // The flag follows the check box here; UpdateView reads it afterwards.
            vehicle.PurchaseFlagsAutoCalcImportTax = checkAutoCalculateVat.Value;
            }
         }

      /// <summary>
      /// Amount edit on a converted row: convert to the base currency, then run the full
      /// recalculation, which may also update the import tax.
      /// </summary>
      private void textBoxDuty_ValueChanged (object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsDuty), textBoxDuty, textBoxDutyRate, textBoxDutyBase);
            UpdateScreenCalcVatEvent(Vehicle);
            }
         }

      private void textBoxCarriage_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCarriage), textBoxCarriage, textBoxCarriageRate, textBoxCarriageBase);
            UpdateScreenCalcVatEvent(Vehicle);
            }
         }

      private void textBoxCommission_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCommission), textBoxCommission, textBoxCommissionRate, textBoxCommissionBase);
            UpdateScreenCalcVatEvent(Vehicle);
            }
         }

      private void textBoxOffice_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOffice), textBoxOffice, textBoxOfficeRate, textBoxOfficeBase);
            UpdateScreenCalcVatEvent(Vehicle);
            }
         }

      /// <summary>
      /// Changes to the import tax row take the summary-only path, so editing it never triggers
      /// CalculateImportTax.
      /// </summary>
      private void textBoxImportTax_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsImportTax), textBoxImportTax, textBoxImportTaxRate, textBoxImportTaxBase);
            FillSummaryEvent(Vehicle);
            }
         }

      /// <summary>
      /// A rate edit converts the row again with the new rate and then follows the same path as an
      /// amount edit.
      /// </summary>
      private void textBoxDutyRate_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsDuty), textBoxDuty, textBoxDutyRate, textBoxDutyBase);
            UpdateScreenCalcVatEvent(Vehicle);
            }
         }

      private void textBoxCarriageRate_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCarriage), textBoxCarriage, textBoxCarriageRate, textBoxCarriageBase);
            UpdateScreenCalcVatEvent(Vehicle);
            }
         }

      private void textBoxCommissionRate_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCommission), textBoxCommission, textBoxCommissionRate, textBoxCommissionBase);
            UpdateScreenCalcVatEvent(Vehicle);
            }
         }

      private void textBoxOfficeRate_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOffice), textBoxOffice, textBoxOfficeRate, textBoxOfficeBase);
            UpdateScreenCalcVatEvent(Vehicle);
            }
         }

      /// <summary>
      /// The import tax rate follows the summary-only path, like its amount.
      /// </summary>
      private void textBoxImportTaxRate_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateDutyTaxSection(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsImportTax), textBoxImportTax, textBoxImportTaxRate, textBoxImportTaxBase);
            FillSummaryEvent(Vehicle);
            }
         }

      /// <summary>
      /// Local rows need no conversion, so an edit only stores values and redraws totals.
      /// </summary>
      private void textBoxVat_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            FillSummaryEvent(Vehicle);
            }
         }

      private void textBoxOfficeOther_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            FillSummaryEvent(Vehicle);
            }
         }

      private void textBoxCommissionOut_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            FillSummaryEvent(Vehicle);
            }
         }

      private void textBoxOfficeOut_ValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            FillSummaryEvent(Vehicle);
            }
         }

      /// <summary>
      /// UpdateScreenCalcVatEvent runs first, because its Fill stores the new check box state on
      /// the vehicle, which UpdateView then reads to enable or disable the import tax amount.
      /// </summary>
      private void AutoCalcValueChanged(object sender, EventArgs e)
         {
         if (!IsBinding)
            {
            UpdateScreenCalcVatEvent(Vehicle);
            UpdateView(Vehicle);
            }
         }

      /// <summary>
      /// Fill stores the current edits before the command is raised with the duty expense's
      /// VehicleExpId; the other New buttons follow the same pattern for their rows.
      /// </summary>
      private void buttonExpenseDuty_Click(object sender, EventArgs e)
         {
         Fill(Vehicle);
         Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.VehicleExpense, Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsDuty).VehicleExpId);
         OnCommandInvoked(sender, cea);
         }

      private void buttonExpenseCarriage_Click(object sender, EventArgs e)
         {
         Fill(Vehicle);
         Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.VehicleExpense, Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCarriage).VehicleExpId);
         OnCommandInvoked(sender, cea);
         }

      private void buttonExpenseCommission_Click(object sender, EventArgs e)
         {
         Fill(Vehicle);
         Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.VehicleExpense, Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCommission).VehicleExpId);
         OnCommandInvoked(sender, cea); 
         }

      private void buttonExpenseOffice_Click (object sender, EventArgs e)
         {
         Fill(Vehicle);
         Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.VehicleExpense, Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOffice).VehicleExpId);
           OnCommandInvoked(sender, cea);
         }

      private void buttonExpenseImportTax_Click(object sender, EventArgs e)
         {
         Fill(Vehicle);
         Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.VehicleExpense, Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsImportTax).VehicleExpId);
         OnCommandInvoked(sender, cea);
         }

      private void buttonExpenseVat_Click(object sender, EventArgs e)
         {
         Fill(Vehicle);
         Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.VehicleExpense, Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsVat).VehicleExpId);
         OnCommandInvoked(sender, cea);
         }

      private void buttonExpenseOfficeOther_Click(object sender, EventArgs e)
         {
         Fill(Vehicle);
         Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.VehicleExpense, Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOfficeOther).VehicleExpId);
         OnCommandInvoked(sender, cea);
         }

      private void buttonExpenseCommissionOut_Click(object sender, EventArgs e)
         {
         Fill(Vehicle);
         Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.VehicleExpense, Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCommissionOut).VehicleExpId);
         OnCommandInvoked(sender, cea);
         }

      private void buttonExpenseOfficeOut_Click (object sender, EventArgs e)
         {
         Fill(Vehicle);
         Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.VehicleExpense, Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOfficeOut).VehicleExpId);
         OnCommandInvoked(sender, cea);
         }

      /// <summary>
      /// Runs only outside binding and with a vehicle bound: Fill, raise the row's supplier
      /// command, then select the supplier the expense now holds.
      /// </summary>
      private void comboExpenseSupplierDuty_AddNewSelected(object sender, EventArgs e)
         {
         if (!IsBinding && Vehicle != null)
            {
            Fill(Vehicle);
            Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.SupplierDuty);
            // OnCommandInvoked runs before SetSupplier, so SetSupplier sees whatever the command
            // left on the expense.
            OnCommandInvoked(sender, cea);
            SetSupplier(comboExpenseSupplierDuty, VehicleExpenseType.PurchaseCostsDuty);
            }
         }

      private void comboExpenseSupplierCarriage_AddNewSelected(object sender, EventArgs e)
         {
         if (!IsBinding && Vehicle != null)
            {
            Fill(Vehicle);
            Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.SupplierCarriage);
            OnCommandInvoked(sender, cea);
            SetSupplier(comboExpenseSupplierCarriage, VehicleExpenseType.PurchaseCostsCarriage);
            }
         }

      private void comboExpenseSupplierCommission_AddNewSelected(object sender, EventArgs e)
         {
         if (!IsBinding && Vehicle != null)
            {
            Fill(Vehicle);
            Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.SupplierCommission);
            OnCommandInvoked(sender, cea);
            SetSupplier(comboExpenseSupplierCommission, VehicleExpenseType.PurchaseCostsCommission);
            }
         }

      private void comboExpenseSupplierOffice_AddNewSelected (object sender, EventArgs e)
         {
         if (!IsBinding && Vehicle != null)
            {
            Fill(Vehicle);
            Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.SupplierOffice);
            OnCommandInvoked(sender, cea);
            SetSupplier(comboExpenseSupplierOffice, VehicleExpenseType.PurchaseCostsOffice);
            }
         }

      private void comboExpenseSupplierImportTax_AddNewSelected(object sender, EventArgs e)
         {
         if (!IsBinding && Vehicle != null)
            {
            Fill(Vehicle);
            Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.SupplierImportTax);
            OnCommandInvoked(sender, cea);
            SetSupplier(comboExpenseSupplierImportTax, VehicleExpenseType.PurchaseCostsImportTax);
            }
         }

      private void comboExpenseSupplierVat_AddNewSelected(object sender, EventArgs e)
         {
         if (!IsBinding && Vehicle != null)
            {
            Fill(Vehicle);
            Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.SupplierVat);
            OnCommandInvoked(sender, cea);
            SetSupplier(comboExpenseSupplierVat, VehicleExpenseType.PurchaseCostsVat);
            }
         }

      private void comboExpenseSupplierOfficeOther_AddNewSelected(object sender, EventArgs e)
         {
         if (!IsBinding && Vehicle != null)
            {
            Fill(Vehicle);
            Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.SupplierOfficeOther);
            OnCommandInvoked(sender, cea);
            SetSupplier(comboExpenseSupplierOfficeOther, VehicleExpenseType.PurchaseCostsOfficeOther);
            }
         }

      private void comboExpenseSupplierCommissionOut_AddNewSelected(object sender, EventArgs e)
         {
         if (!IsBinding && Vehicle != null)
            {
            Fill(Vehicle);
            Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.SupplierCommissionOut);
            OnCommandInvoked(sender, cea);
            SetSupplier(comboExpenseSupplierCommissionOut, VehicleExpenseType.PurchaseCostsCommissionOut);
            }
         }

      private void comboExpenseSupplierOfficeOut_AddNewSelected(object sender, EventArgs e)
         {
         if (!IsBinding && Vehicle != null)
            {
            Fill(Vehicle);
            Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs cea = new Welvorio.Utilities.BusinessUtilities.Events.CommandEventArgs(CommandIds.SupplierOfficeOut);
            OnCommandInvoked(sender, cea);
            SetSupplier(comboExpenseSupplierOfficeOut, VehicleExpenseType.PurchaseCostsOfficeOut);
            }
         }

      #region Rates
      /// <summary>
      /// Raised by either the amount box or the base box of the row; UpdateTaxRate ignores it while
      /// binding.
      /// </summary>
      void textBoxDuty_TaxRateChanged(object sender, DecimalEventArgs e)
         {
         this.UpdateTaxRate(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsDuty), e.DecimalValue);
         }

      void textBoxCarriage_TaxRateChanged(object sender, DecimalEventArgs e)
         {
         this.UpdateTaxRate(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCarriage), e.DecimalValue);
         }

      void textBoxCommission_TaxRateChanged(object sender, DecimalEventArgs e)
         {
         this.UpdateTaxRate(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsCommission), e.DecimalValue);
         }

      void textBoxOffice_TaxRateChanged(object sender, DecimalEventArgs e)
         {
         this.UpdateTaxRate(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsOffice), e.DecimalValue);
         }

      void textBoxImportTax_TaxRateChanged(object sender, DecimalEventArgs e)
         {
         // Both the special deposit amount box and its base box route here.
         this.UpdateTaxRate(Vehicle.GetVehicleExpense(VehicleExpenseType.PurchaseCostsImportTax), e.DecimalValue);
         }
      #endregion

      #endregion

      void textBoxDate_Validating(object sender, CancelEventArgs e)
         {
         // Attached only to AppDateTimeBox controls by the two Fill methods, so the cast finds the
         // box that raised the event.
         AppDateTimeBox  dateBox = sender as AppDateTimeBox;

         // Only a value that differs from the recorded original is checked against the accounting
         // range.
         if (dateBox.ValueHasChanged())
            {
            if (BFAccounting.DateOutsideAccountingRange(dateBox.Value))
               {
               // Shows the valid range message from the accounting facade, puts the old value
               // back, and cancels validation so focus stays in the box.
               this.ShowMessage("An Error Has Occurred", BFAccounting.GetValidAccountingRangeMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
               dateBox.ResetValue();
               e.Cancel = true;
               return;
               }
            }
         // Records the accepted value as the new original, so the next validation compares against
         // it.
         dateBox.InitialiseOriginalValue();
         }

      }
   }
