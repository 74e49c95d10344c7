/*
 * Shows and edits four local purchase costs of a vehicle, one per row: purchase price, title
 * guarantee, handling fee and security fee. Each row has an amount-and-tax box, a date, a supplier
 * combo, an estimate checkbox and a detail button. Bind copies each vehicle expense into its row
 * and disables rows for gift purchases or read-only vehicles, and Fill copies the controls back
 * into the expenses. Editing an amount runs RefreshVehicle, which fills the vehicle, recalculates
 * it and rewrites the total labels. Buttons and supplier combos also fill the vehicle before
 * raising a command through OnCommandInvoked, so the command's handler sees the edits on screen.
 */
using System;
using System.Drawing;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.BusinessUtilities.Session;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle {

    /// <summary>Represents an application view for maintaining VIO Purchase Costs Local tab detail aogruopbox.</summary>
    public class PassengerVehiclePurchaseCostsLocal: AppViewBase {

        #region Declarations ---

        private System.Windows.Forms.Panel pnlLocal;
        private AppGroupBox gbLocal;
        private AppLabel lblCostsLocalTaxHdr;
        private AppLabel lblCostsLocalHdr;
        private AppLabel lblLocalTitle;
        private AppCheckBox chxLocalParticipate4;
        private AppButton btnLocalParticipateDetail4;
        private AppComboBox eboLocalVendor4;
        private AppCurrencyTaxBox wctxLocalDetails4;
        private AppCheckBox chxLocalParticipate3;
        private AppButton btnLocalParticipateDetail3;
        private AppComboBox eboLocalVendor3;
        private AppCurrencyTaxBox wctxLocalDetails3;
        private AppCheckBox chxLocalParticipate2;
        private AppButton btnLocalParticipateDetail2;
        private AppComboBox eboLocalVendor2;
        private AppCurrencyTaxBox wctxLocalDetails2;
        private AppCheckBox chxLocalParticipate1;
        private AppButton btnLocalParticipateDetail1;
        private AppLabel lblCostsLocalVendorHdr;
        private AppComboBox eboLocalVendor1;
        private AppLabel lblCostDetailHdr;
        private AppCurrencyTaxBox wctxLocalDetails1;
        private AppLabel lblCostsDateHdr;
        private AppDateTimeBox wdtcCosts4;
        private AppDateTimeBox wdtcCosts3;
        private AppDateTimeBox wdtcCosts2;
        private AppDateTimeBox wdtcCosts1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The vehicle most recently passed to Bind. It stays null until a vehicle is bound, and
        /// the supplier handlers check for that before using it.
        /// </summary>
        private DOVehicle vehicle = null;
        /// <summary>
        /// Facade and configuration caches, each created on first use by the properties below and
        /// then kept for the life of the view.
        /// </summary>
        private BFEnvironment bfEnvironment;
        private BFCompany bfCompany;
        private BFAccounting bfAccounting;
        private DOConfigGeneral configGeneral;
        #endregion

        #region Properties ---

        /// <summary>
        /// The facade is created from CurrentUserContext at first access, so it uses the context
        /// that is current at that moment.
        /// </summary>
        private BFEnvironment EnvironmentFacade {
            get {
                if(Equals(bfEnvironment, null)) bfEnvironment = GetBFEnvironment(CurrentUserContext);
                return bfEnvironment;
            }
        }
        private BFCompany CompanyFacade {
            get {
                if(Equals(bfCompany, null)) bfCompany = GetBFCompany(CurrentUserContext);
                return bfCompany;
            }
        }
        private BFAccounting AccountingFacade {
            get {
                if(Equals(bfAccounting, null)) bfAccounting = GetBFAccounting(CurrentUserContext);
                return bfAccounting;
            }
        }
        /// <summary>
        /// BindExpense and FillExpense read the base currency from this cached copy, whereas
        /// BindSummary selects the configuration again on every call.
        /// </summary>
        private DOConfigGeneral CurrentConfigGeneral {
            get {
                if(Equals(configGeneral, null)) configGeneral = EnvironmentFacade.SelectConfigGeneral();
                return configGeneral;
            }
        }
        #endregion

        #region Constructors/Destructors ---

        /// <summary>Public constructor.</summary>
        public PassengerVehiclePurchaseCostsLocal() { InitializeComponent(); }
        /// <summary>Releases the resources used by the view.</summary>
        protected override void Dispose(bool disposing) {
            // Disposes the designer container only on an explicit dispose, not when finalizing.
            if(disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Designer ---

        /// <summary>
        /// Designer layout: the rows sit at y = 60, 90, 120 and 150, and the totals are at y = 190.
        /// Each row's controls take consecutive tab indexes, for example 3–7 for row 1. The date
        /// boxes' Validating handler is not wired here; BindExpense attaches it.
        /// </summary>
        private void InitializeComponent() {

            pnlLocal = new System.Windows.Forms.Panel();
            gbLocal = new AppGroupBox();
            lblCostsDateHdr = new AppLabel();
            wdtcCosts4 = new AppDateTimeBox();
            wdtcCosts3 = new AppDateTimeBox();
            wdtcCosts2 = new AppDateTimeBox();
            wdtcCosts1 = new AppDateTimeBox();
            lblCostsLocalTaxHdr = new AppLabel();
            lblCostsLocalHdr = new AppLabel();
            lblLocalTitle = new AppLabel();
            chxLocalParticipate4 = new AppCheckBox();
            btnLocalParticipateDetail4 = new AppButton();
            eboLocalVendor4 = new AppComboBox();
            wctxLocalDetails4 = new AppCurrencyTaxBox();
            chxLocalParticipate3 = new AppCheckBox();
            btnLocalParticipateDetail3 = new AppButton();
            eboLocalVendor3 = new AppComboBox();
            wctxLocalDetails3 = new AppCurrencyTaxBox();
            chxLocalParticipate2 = new AppCheckBox();
            btnLocalParticipateDetail2 = new AppButton();
            eboLocalVendor2 = new AppComboBox();
            wctxLocalDetails2 = new AppCurrencyTaxBox();
            chxLocalParticipate1 = new AppCheckBox();
            btnLocalParticipateDetail1 = new AppButton();
            lblCostsLocalVendorHdr = new AppLabel();
            eboLocalVendor1 = new AppComboBox();
            lblCostDetailHdr = new AppLabel();
            wctxLocalDetails1 = new AppCurrencyTaxBox();
            pnlLocal.SuspendLayout();
            gbLocal.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            pnlLocal.Controls.Add(gbLocal);
            pnlLocal.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlLocal.Location = new System.Drawing.Point(0, 0);
            pnlLocal.Name = "Panel";
            pnlLocal.Size = new System.Drawing.Size(850, 304);
            pnlLocal.TabIndex = 0;
            // 
            // gbLocal
            // 
            gbLocal.Controls.Add(lblCostsDateHdr);
            gbLocal.Controls.Add(wdtcCosts4);
            gbLocal.Controls.Add(wdtcCosts3);
            gbLocal.Controls.Add(wdtcCosts2);
            gbLocal.Controls.Add(wdtcCosts1);
            gbLocal.Controls.Add(lblCostsLocalTaxHdr);
            gbLocal.Controls.Add(lblCostsLocalHdr);
            gbLocal.Controls.Add(lblLocalTitle);
            gbLocal.Controls.Add(chxLocalParticipate4);
            gbLocal.Controls.Add(btnLocalParticipateDetail4);
            gbLocal.Controls.Add(eboLocalVendor4);
            gbLocal.Controls.Add(wctxLocalDetails4);
            gbLocal.Controls.Add(chxLocalParticipate3);
            gbLocal.Controls.Add(btnLocalParticipateDetail3);
            gbLocal.Controls.Add(eboLocalVendor3);
            gbLocal.Controls.Add(wctxLocalDetails3);
            gbLocal.Controls.Add(chxLocalParticipate2);
            gbLocal.Controls.Add(btnLocalParticipateDetail2);
            gbLocal.Controls.Add(eboLocalVendor2);
            gbLocal.Controls.Add(wctxLocalDetails2);
            gbLocal.Controls.Add(chxLocalParticipate1);
            gbLocal.Controls.Add(btnLocalParticipateDetail1);
            gbLocal.Controls.Add(lblCostsLocalVendorHdr);
            gbLocal.Controls.Add(eboLocalVendor1);
            gbLocal.Controls.Add(lblCostDetailHdr);
            gbLocal.Controls.Add(wctxLocalDetails1);
            gbLocal.Dock = System.Windows.Forms.DockStyle.Top;
            gbLocal.Location = new System.Drawing.Point(0, 0);
            gbLocal.Name = "gbLocal";
            gbLocal.Size = new System.Drawing.Size(850, 250);
            gbLocal.TabIndex = 0;
            gbLocal.TabStop = false;
            gbLocal.Text = "Purchase Local";
            // 
            // lblCostsDateHdr
            // 
            lblCostsDateHdr.Caption = "Date";
            lblCostsDateHdr.Location = new System.Drawing.Point(286, 31);
            lblCostsDateHdr.Name = "lblCostsDateHdr";
            lblCostsDateHdr.Size = new System.Drawing.Size(100, 24);
            lblCostsDateHdr.TabIndex = 1;
            lblCostsDateHdr.TabStop = false;
            // 
            // wdtcCosts4
            // 
            wdtcCosts4.Caption = "";
            wdtcCosts4.Location = new System.Drawing.Point(286, 150);
            wdtcCosts4.Name = "wdtcCosts4";
            wdtcCosts4.ShowCaption = false;
            wdtcCosts4.Size = new System.Drawing.Size(100, 22);
            wdtcCosts4.TabIndex = 19;
            // 
            // wdtcCosts3
            // 
            wdtcCosts3.Caption = "";
            wdtcCosts3.Location = new System.Drawing.Point(286, 120);
            wdtcCosts3.Name = "wdtcCosts3";
            wdtcCosts3.ShowCaption = false;
            wdtcCosts3.Size = new System.Drawing.Size(100, 22);
            wdtcCosts3.TabIndex = 14;
            // 
            // wdtcCosts2
            // 
            wdtcCosts2.Caption = "";
            wdtcCosts2.Location = new System.Drawing.Point(286, 90);
            wdtcCosts2.Name = "wdtcCosts2";
            wdtcCosts2.ShowCaption = false;
            wdtcCosts2.Size = new System.Drawing.Size(100, 22);
            wdtcCosts2.TabIndex = 9;
            // 
            // wdtcCosts1
            // 
            wdtcCosts1.Caption = "";
            wdtcCosts1.Location = new System.Drawing.Point(286, 60);
            wdtcCosts1.Name = "wdtcCosts1";
            wdtcCosts1.ShowCaption = false;
            wdtcCosts1.Size = new System.Drawing.Size(100, 22);
            wdtcCosts1.TabIndex = 4;
            // 
            // lblCostsLocalTaxHdr
            // 
            lblCostsLocalTaxHdr.Location = new System.Drawing.Point(286, 190);
            lblCostsLocalTaxHdr.Name = "lblCostsLocalTaxHdr";
            lblCostsLocalTaxHdr.Size = new System.Drawing.Size(160, 24);
            lblCostsLocalTaxHdr.TabIndex = 25;
            lblCostsLocalTaxHdr.TabStop = false;
            // 
            // lblCostsLocalHdr
            // 
            lblCostsLocalHdr.Location = new System.Drawing.Point(140, 190);
            lblCostsLocalHdr.Name = "lblCostsLocalHdr";
            lblCostsLocalHdr.Size = new System.Drawing.Size(140, 24);
            lblCostsLocalHdr.TabIndex = 24;
            lblCostsLocalHdr.TabStop = false;
            // 
            // lblLocalTitle
            // 
            lblLocalTitle.Caption = "Total";
            lblLocalTitle.Location = new System.Drawing.Point(20, 190);
            lblLocalTitle.Name = "lblLocalTitle";
            lblLocalTitle.Size = new System.Drawing.Size(114, 24);
            lblLocalTitle.TabIndex = 23;
            lblLocalTitle.TabStop = false;
            // 
            // chxLocalParticipate4
            // 
            chxLocalParticipate4.Caption = "Est";
            chxLocalParticipate4.Location = new System.Drawing.Point(570, 150);
            chxLocalParticipate4.Name = "chxLocalParticipate4";
            chxLocalParticipate4.Size = new System.Drawing.Size(80, 24);
            chxLocalParticipate4.TabIndex = 22;
            // 
            // chxLocalParticipateDetail4
            // 
            btnLocalParticipateDetail4.Caption = "...";
            btnLocalParticipateDetail4.Location = new System.Drawing.Point(538, 150);
            btnLocalParticipateDetail4.Name = "chxLocalParticipateDetail4";
            btnLocalParticipateDetail4.Size = new System.Drawing.Size(26, 24);
            btnLocalParticipateDetail4.TabIndex = 21;
            btnLocalParticipateDetail4.Click += new System.EventHandler(this.btnLocalParticipateDetail4_Click);
            // 
            // eboLocalVendor4
            // 
            eboLocalVendor4.Caption = "";
            eboLocalVendor4.IncludeAddNew = true;
            eboLocalVendor4.Location = new System.Drawing.Point(392, 150);
            eboLocalVendor4.Name = "eboLocalVendor4";
            eboLocalVendor4.ShowCaption = false;
            eboLocalVendor4.Size = new System.Drawing.Size(140, 24);
            eboLocalVendor4.TabIndex = 20;
            eboLocalVendor4.AddNewSelected += new System.EventHandler(this.eboLocalVendor4_AddNewSelected);
            // 
            // wctxLocalDetails4
            // 
            wctxLocalDetails4.Caption = "Airline Security - Local";
            wctxLocalDetails4.CaptionWidth = 120;
            wctxLocalDetails4.Location = new System.Drawing.Point(20, 150);
            wctxLocalDetails4.LockCurrency = true;
            wctxLocalDetails4.Name = "wctxLocalDetails4";
            wctxLocalDetails4.Size = new System.Drawing.Size(260, 24);
            wctxLocalDetails4.TabIndex = 18;
            wctxLocalDetails4.TextBoxHeight = 24;
            wctxLocalDetails4.ValueChanged += new System.EventHandler(this.wctxLocalDetails4_ValueChanged);
            // 
            // chxLocalParticipate3
            // 
            chxLocalParticipate3.Caption = "Est";
            chxLocalParticipate3.Location = new System.Drawing.Point(570, 120);
            chxLocalParticipate3.Name = "chxLocalParticipate3";
            chxLocalParticipate3.Size = new System.Drawing.Size(80, 24);
            chxLocalParticipate3.TabIndex = 17;
            // 
            // chxLocalParticipateDetail3
            // 
            btnLocalParticipateDetail3.Caption = "...";
            btnLocalParticipateDetail3.Location = new System.Drawing.Point(538, 120);
            btnLocalParticipateDetail3.Name = "chxLocalParticipateDetail3";
            btnLocalParticipateDetail3.Size = new System.Drawing.Size(26, 24);
            btnLocalParticipateDetail3.TabIndex = 16;
            btnLocalParticipateDetail3.Click += new System.EventHandler(this.btnLocalParticipateDetail3_Click);
            // 
            // eboLocalVendor3
            // 
            eboLocalVendor3.Caption = "";
            eboLocalVendor3.IncludeAddNew = true;
            eboLocalVendor3.Location = new System.Drawing.Point(392, 120);
            eboLocalVendor3.Name = "eboLocalVendor3";
            eboLocalVendor3.ShowCaption = false;
            eboLocalVendor3.Size = new System.Drawing.Size(140, 24);
            eboLocalVendor3.TabIndex = 15;
            eboLocalVendor3.AddNewSelected += new System.EventHandler(this.eboLocalVendor3_AddNewSelected);
            // 
            // wctxLocalDetails3
            // 
            wctxLocalDetails3.Caption = "Handling Fee - Local";
            wctxLocalDetails3.CaptionWidth = 120;
            wctxLocalDetails3.Location = new System.Drawing.Point(20, 120);
            wctxLocalDetails3.LockCurrency = true;
            wctxLocalDetails3.Name = "wctxLocalDetails3";
            wctxLocalDetails3.Size = new System.Drawing.Size(260, 24);
            wctxLocalDetails3.TabIndex = 13;
            wctxLocalDetails3.TextBoxHeight = 24;
            wctxLocalDetails3.ValueChanged += new System.EventHandler(this.wctxLocalDetails3_ValueChanged);
            // 
            // chxLocalParticipate2
            // 
            chxLocalParticipate2.Caption = "Est";
            chxLocalParticipate2.Location = new System.Drawing.Point(570, 90);
            chxLocalParticipate2.Name = "chxLocalParticipate2";
            chxLocalParticipate2.Size = new System.Drawing.Size(80, 24);
            chxLocalParticipate2.TabIndex = 12;
            // 
            // chxLocalParticipateDetail2
            // 
            btnLocalParticipateDetail2.Caption = "...";
            btnLocalParticipateDetail2.Location = new System.Drawing.Point(538, 90);
            btnLocalParticipateDetail2.Name = "chxLocalParticipateDetail2";
            btnLocalParticipateDetail2.Size = new System.Drawing.Size(26, 24);
            btnLocalParticipateDetail2.TabIndex = 11;
            btnLocalParticipateDetail2.Click += new System.EventHandler(this.btnLocalParticipateDetail2_Click);
            // 
            // eboLocalVendor2
            // 
            eboLocalVendor2.Caption = "";
            eboLocalVendor2.IncludeAddNew = true;
            eboLocalVendor2.Location = new System.Drawing.Point(392, 90);
            eboLocalVendor2.Name = "eboLocalVendor2";
            eboLocalVendor2.ShowCaption = false;
            eboLocalVendor2.Size = new System.Drawing.Size(140, 24);
            eboLocalVendor2.TabIndex = 10;
            eboLocalVendor2.AddNewSelected += new System.EventHandler(this.eboLocalVendor2_AddNewSelected);
            // 
            // wctxLocalDetails2
            // 
            wctxLocalDetails2.Caption = "Title Guarantee";
            wctxLocalDetails2.CaptionWidth = 120;
            wctxLocalDetails2.Location = new System.Drawing.Point(20, 90);
            wctxLocalDetails2.LockCurrency = true;
            wctxLocalDetails2.Name = "wctxLocalDetails2";
            wctxLocalDetails2.Size = new System.Drawing.Size(260, 24);
            wctxLocalDetails2.TabIndex = 8;
            wctxLocalDetails2.TextBoxHeight = 24;
            wctxLocalDetails2.ValueChanged += new System.EventHandler(this.wctxLocalDetails2_ValueChanged);
            // 
            // chxLocalParticipate1
            // 
            chxLocalParticipate1.Caption = "Est";
            chxLocalParticipate1.Location = new System.Drawing.Point(570, 60);
            chxLocalParticipate1.Name = "chxLocalParticipate1";
            chxLocalParticipate1.Size = new System.Drawing.Size(80, 24);
            chxLocalParticipate1.TabIndex = 7;
            // 
            // chxLocalParticipateDetail1
            // 
            btnLocalParticipateDetail1.Caption = "...";
            btnLocalParticipateDetail1.Location = new System.Drawing.Point(538, 60);
            btnLocalParticipateDetail1.Name = "chxLocalParticipateDetail1";
            btnLocalParticipateDetail1.Size = new System.Drawing.Size(26, 24);
            btnLocalParticipateDetail1.TabIndex = 6;
            btnLocalParticipateDetail1.Click += new System.EventHandler(this.btnLocalParticipateDetail1_Click);
            // 
            // lblCostsLocalVendorHdr
            // 
            lblCostsLocalVendorHdr.Caption = "Supplier";
            lblCostsLocalVendorHdr.Location = new System.Drawing.Point(392, 30);
            lblCostsLocalVendorHdr.Name = "lblCostsLocalVendorHdr";
            lblCostsLocalVendorHdr.Size = new System.Drawing.Size(140, 24);
            lblCostsLocalVendorHdr.TabIndex = 2;
            lblCostsLocalVendorHdr.TabStop = false;
            // 
            // eboLocalVendor1
            // 
            eboLocalVendor1.Caption = "";
            eboLocalVendor1.IncludeAddNew = true;
            eboLocalVendor1.IncludeSearch = true;
            eboLocalVendor1.Location = new System.Drawing.Point(392, 60);
            eboLocalVendor1.Name = "eboLocalVendor1";
            eboLocalVendor1.ShowCaption = false;
            eboLocalVendor1.Size = new System.Drawing.Size(140, 24);
            eboLocalVendor1.TabIndex = 5;
            eboLocalVendor1.AddNewSelected += new System.EventHandler(this.eboLocalVendor1_AddNewSelected);
            eboLocalVendor1.SearchSelected += new System.EventHandler(this.eboLocalVendor1_SearchSelected);
            // 
            // Label12
            // 
            lblCostDetailHdr.Caption = "Purchase Cost Detail";
            lblCostDetailHdr.Location = new System.Drawing.Point(140, 30);
            lblCostDetailHdr.Name = "Label12";
            lblCostDetailHdr.Size = new System.Drawing.Size(140, 24);
            lblCostDetailHdr.TabIndex = 0;
            lblCostDetailHdr.TabStop = false;
            // 
            // wctxLocalDetails1
            // 
            wctxLocalDetails1.Caption = "Purchase Price";
            wctxLocalDetails1.CaptionWidth = 120;
            wctxLocalDetails1.Location = new System.Drawing.Point(20, 60);
            wctxLocalDetails1.LockCurrency = true;
            wctxLocalDetails1.Name = "wctxLocalDetails1";
            wctxLocalDetails1.Size = new System.Drawing.Size(260, 22);
            wctxLocalDetails1.TabIndex = 3;
            wctxLocalDetails1.TextBoxHeight = 24;
            wctxLocalDetails1.ValueChanged += new System.EventHandler(this.wctxLocalDetails1_ValueChanged);
            // 
            // PassengerVehicleCostsLocal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.Controls.Add(pnlLocal);
            this.Name = "PassengerVehiclePurchaseCostsLocal";
            this.Size = new System.Drawing.Size(850, 304);
            pnlLocal.ResumeLayout(false);
            gbLocal.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Method: Public/Private Properties
        /// <summary>
        /// Plain wrapper over the vehicle field, with no null handling of its own.
        /// </summary>
        private DOVehicle CurrentVehicle {
            get { return vehicle; }
            set { vehicle = value; }
        }
        #endregion

        #region Event handlers: UI/Base ---

        /// <summary>
        /// These checks stop Bind's own value assignments from triggering a recalculation in the
        /// middle of binding.
        /// </summary>
        private void wctxLocalDetails2_ValueChanged(object sender, System.EventArgs e) { if(!IsBinding) RefreshVehicle(CurrentVehicle); }
        private void wctxLocalDetails1_ValueChanged(object sender, System.EventArgs e) { if(!IsBinding) RefreshVehicle(CurrentVehicle); }
        private void wctxLocalDetails3_ValueChanged(object sender, System.EventArgs e) { if(!IsBinding) RefreshVehicle(CurrentVehicle); }
        private void wctxLocalDetails4_ValueChanged(object sender, System.EventArgs e) { if(!IsBinding) RefreshVehicle(CurrentVehicle); }
        //Purchase Cost Detail - Purchase Price
        private void btnLocalParticipateDetail1_Click(object sender, System.EventArgs e) {
            // Filling first writes the screen values into the expenses before the command is
            // raised with the expense's VehicleExpId.
            Fill(CurrentVehicle);
            // The purchase-price row maps to the LocalVehicleCost expense, not to an expense named
            // after purchase price.
            CommandEventArgs ccaEventArgs = new CommandEventArgs("AopdAccounting_ApprovalExpand", CurrentVehicle.GetVehicleExpense(VehicleExpenseType.LocalVehicleCost).VehicleExpId);
            OnCommandInvoked(sender, ccaEventArgs);
        }
        //Title Guarantee...
        private void btnLocalParticipateDetail2_Click(object sender, System.EventArgs e) {
            Fill(CurrentVehicle);
            // Same pattern for row 2, carrying the Title_Guarantee expense id.
            CommandEventArgs ccaEventArgs = new CommandEventArgs("AopdAccounting_ApprovalExpand", CurrentVehicle.GetVehicleExpense(VehicleExpenseType.Title_Guarantee).VehicleExpId);
            OnCommandInvoked(sender, ccaEventArgs);
        }
        //Handling Fee - Local
        private void btnLocalParticipateDetail3_Click(object sender, System.EventArgs e) {
            Fill(CurrentVehicle);
            // Row 3 passes the HandlingFee_Local expense id.
            CommandEventArgs ccaEventArgs = new CommandEventArgs("AopdAccounting_ApprovalExpand", CurrentVehicle.GetVehicleExpense(VehicleExpenseType.HandlingFee_Local).VehicleExpId);
            OnCommandInvoked(sender, ccaEventArgs);
        }
        //Security Fee - Local
        private void btnLocalParticipateDetail4_Click(object sender, System.EventArgs e) {
            Fill(CurrentVehicle);
            // Row 4 passes the SecurityFee_Local expense id, although its caption reads "Airline
            // Security - Local".
            CommandEventArgs ccaEventArgs = new CommandEventArgs("AopdAccounting_ApprovalExpand", CurrentVehicle.GetVehicleExpense(VehicleExpenseType.SecurityFee_Local).VehicleExpId);
            OnCommandInvoked(sender, ccaEventArgs);
        }
        //Handles add new being pressed via eboLocalVendor1, raises Welvorio event with command event args, then rebinds using SetSupplierSelection()
        private void eboLocalVendor1_AddNewSelected(object sender, System.EventArgs e) {
            // Skipped during binding and when no vehicle is bound, because Fill and
            // SetSupplierSelection both need CurrentVehicle.
            if(!IsBinding && !Equals(CurrentVehicle, null)) {
                Fill(CurrentVehicle);
                // Once the command returns, SetSupplierSelection re-reads the expense's SupplierId
                // and shows that supplier in the combo.
                CommandEventArgs ccaEventArgs = new CommandEventArgs("VehicleSupplierAddNew"); OnCommandInvoked(sender, ccaEventArgs);
                SetSupplierSelection(this.eboLocalVendor1, VehicleExpenseType.LocalVehicleCost);
            }
        }
        private void eboLocalVendor1_SearchSelected(object sender, System.EventArgs e) {
            if(!IsBinding && !Equals(CurrentVehicle, null)) {
                Fill(CurrentVehicle);
                // Only row 1 offers a search; it raises its own command name and then resyncs the
                // combo in the same way as add-new.
                CommandEventArgs ccaEventArgs = new CommandEventArgs("VehicleSupplierSearch"); OnCommandInvoked(sender, ccaEventArgs);
                SetSupplierSelection(this.eboLocalVendor1, VehicleExpenseType.LocalVehicleCost);
            }
        }

        private void eboLocalVendor2_AddNewSelected(object sender, System.EventArgs e) {
            if(!IsBinding && !Equals(CurrentVehicle, null)) {
                Fill(CurrentVehicle);
                // Rows 2–4 raise separate add-new command names, each followed by a resync against
                // that row's expense type.
                CommandEventArgs ccaEventArgs = new CommandEventArgs("AOPassengerVehicleVendor2AddNew"); OnCommandInvoked(sender, ccaEventArgs);
                SetSupplierSelection(this.eboLocalVendor2, VehicleExpenseType.Title_Guarantee);
            }
        }
        private void eboLocalVendor3_AddNewSelected(object sender, System.EventArgs e) {
            if(!IsBinding && !Equals(CurrentVehicle, null)) {
                Fill(CurrentVehicle);
                CommandEventArgs ccaEventArgs = new CommandEventArgs("AOPassengerVehicleVendor3AddNew"); OnCommandInvoked(sender, ccaEventArgs);
                SetSupplierSelection(this.eboLocalVendor3, VehicleExpenseType.HandlingFee_Local);
            }
        }
        private void eboLocalVendor4_AddNewSelected(object sender, System.EventArgs e) {
            if(!IsBinding && !Equals(CurrentVehicle, null)) {
                Fill(CurrentVehicle);
                CommandEventArgs ccaEventArgs = new CommandEventArgs("AOPassengerVehicleVendor4AddNew"); OnCommandInvoked(sender, ccaEventArgs);
                SetSupplierSelection(this.eboLocalVendor4, VehicleExpenseType.SecurityFee_Local);
            }
        }
        //Validates a changed date against the accounting range
        private void wdtcCosts_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            // This handler is attached only to the four date boxes in BindExpense, so the sender
            // is one of them.
            AppDateTimeBox doBase = sender as AppDateTimeBox;
            // Validation runs only when the date differs from its recorded original, so unchanged
            // dates are never checked against the accounting range.
            if(doBase.ValueHasChanged() && AccountingFacade.DateOutsideAccountingRange(doBase.Value)) {
                ShowMessage("Vendor Details", AccountingFacade.GetValidAccountingRangeMessage(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // An out-of-range date is reverted and the Cancel flag is set, so focus stays on
                // the box.
                doBase.ResetValue();
                e.Cancel = true;
            } else {
                // An accepted value becomes the new original, so later validations compare against
                // it rather than against the bound value.
                doBase.InitialiseOriginalValue();
            }
        }
        #endregion

        #region Methods: Private ---

        /// <summary>
        /// Makes the combo show the supplier currently stored on the expense of the given type,
        /// even when that supplier was not in the list loaded at bind time.
        /// </summary>
        private void SetSupplierSelection(AppComboBox appComboBox, VehicleExpenseType vehicleExpenseType) {
            DOVehicleExp doVehicleExpense = CurrentVehicle.GetVehicleExpense(vehicleExpenseType);

            // Adding the supplier first ensures the following SelectedGuid assignment has an item
            // to select.
            if(!appComboBox.Contains(doVehicleExpense.SupplierId)) appComboBox.AddItem(doVehicleExpense.Supplier);
            // SelectedGuid is assigned only when it differs, which avoids re-setting a selection
            // that already matches.
            if(appComboBox.SelectedGuid != doVehicleExpense.SupplierId) appComboBox.SelectedGuid = doVehicleExpense.SupplierId;
        }

        #region Base Overrides...
        public override void Initialize(ApplicationUserContext userContext) {
            base.Initialize(userContext);
            // Only the total amount and its title label are bold; the tax total keeps the default
            // font.
            lblCostsLocalHdr.Font = GetFont(FontStyle.Bold, 1);
            lblLocalTitle.Font = GetFont(FontStyle.Bold, 1);
        }
        #endregion

        /// <summary>
        /// Binding runs in a fixed order: the four rows, then the gift lock, then the totals, then
        /// the read-only lock. Anything other than a DOVehicle is ignored.
        /// </summary>
        public override void Bind(DOBase doBase) {
            DOVehicle doVeh = doBase as DOVehicle;
            if(!Equals(doVeh, null)) {
                try {
                    // Set inside try and cleared in finally, so an exception while binding cannot
                    // leave the handlers suppressed.
                    IsBinding = true;
                    CurrentVehicle = doVeh;
                    DOVehicleExp doVehExp = null;
                    BFVehicle bffVeh = GetBFVehicle(CurrentUserContext);

                    //Purchase Price
                    doVehExp = doVeh.GetVehicleExpense(VehicleExpenseType.LocalVehicleCost);
                    // A vehicle with no expense of a type leaves that row's controls untouched,
                    // because BindExpense skips null expenses.
                    BindExpense(doVehExp, this.wctxLocalDetails1, this.wdtcCosts1, this.eboLocalVendor1, this.chxLocalParticipate1);
                
                    //Title Guarantee
                    doVehExp = doVeh.GetVehicleExpense(VehicleExpenseType.Title_Guarantee);
                    BindExpense(doVehExp, this.wctxLocalDetails2, this.wdtcCosts2, this.eboLocalVendor2, this.chxLocalParticipate2);

                    //Handling Fee
                    doVehExp = doVeh.GetVehicleExpense(VehicleExpenseType.HandlingFee_Local);
                    BindExpense(doVehExp, this.wctxLocalDetails3, this.wdtcCosts3, this.eboLocalVendor3, this.chxLocalParticipate3);

                    //Security Fee
                    doVehExp = doVeh.GetVehicleExpense(VehicleExpenseType.SecurityFee_Local);
                    BindExpense(doVehExp, this.wctxLocalDetails4, this.wdtcCosts4, this.eboLocalVendor4, this.chxLocalParticipate4);

                    //If the purchase type is gift, the purchase price is disabled.
                    if(!Equals(doVeh.PurchaseType, null) && doVeh.PurchaseType.Member == PurchasePriceType.Gift) {
                        // For a gift, the whole purchase-price row is disabled, including its
                        // detail button; Fill then skips writing that row back.
                        this.wctxLocalDetails1.Enabled = this.wdtcCosts1.Enabled = this.eboLocalVendor1.Enabled = this.btnLocalParticipateDetail1.Enabled = this.chxLocalParticipate1.Enabled = false;
                    }

                    // Totals are computed from the vehicle as bound, before any on-screen edits.
                    BindSummary(doVeh);

                    //If the specific vehicle is unable to be changed due to being invoiced or ready to release, make all fields read-only
                    if(bffVeh.IsVehicleReadOnly(doVeh)) {
                        // Read-only vehicles have their amounts, dates, suppliers and estimate
                        // flags disabled; the detail buttons are left as they are.
                        this.wctxLocalDetails1.Enabled = this.wdtcCosts1.Enabled = this.eboLocalVendor1.Enabled = this.chxLocalParticipate1.Enabled = false;
                        this.wctxLocalDetails2.Enabled = this.wdtcCosts2.Enabled = this.eboLocalVendor2.Enabled = this.chxLocalParticipate2.Enabled = false;
                        this.wctxLocalDetails3.Enabled = this.wdtcCosts3.Enabled = this.eboLocalVendor3.Enabled = this.chxLocalParticipate3.Enabled = false;
                        this.wctxLocalDetails4.Enabled = this.wdtcCosts4.Enabled = this.eboLocalVendor4.Enabled = this.chxLocalParticipate4.Enabled = false;
                    }
                }
                finally {
                    IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Copies the screen back into the vehicle's expenses. It is called by the handlers before
        /// commands and by RefreshVehicle before recalculating.
        /// </summary>
        public override void Fill(DOBase doBase) {
            DOVehicle doVeh = doBase as DOVehicle;
            if(!Equals(doVeh, null)) {
                DOVehicleExp doVehExp = null;

                //If there is a purchase type and it isn't a gift, update the purchase price vehicle expense trip
                if(!Equals(doVeh.PurchaseType, null) && doVeh.PurchaseType.Member != PurchasePriceType.Gift) {
                    // Row 1 is written back only when a purchase type is set and is not Gift. For
                    // example, with no purchase type the row-1 expense keeps its stored values
                    // while rows 2–4 are still updated.
                    doVehExp = doVeh.GetVehicleExpense(VehicleExpenseType.LocalVehicleCost);
                    FillExpense(doVehExp, this.wctxLocalDetails1, this.wdtcCosts1, this.eboLocalVendor1, this.chxLocalParticipate1);
                }

                //Update title guarantee through security fee trips via helper method
                doVehExp = doVeh.GetVehicleExpense(VehicleExpenseType.Title_Guarantee);
                FillExpense(doVehExp, this.wctxLocalDetails2, this.wdtcCosts2, this.eboLocalVendor2, this.chxLocalParticipate2);

                doVehExp = doVeh.GetVehicleExpense(VehicleExpenseType.HandlingFee_Local);
                FillExpense(doVehExp, this.wctxLocalDetails3, this.wdtcCosts3, this.eboLocalVendor3, this.chxLocalParticipate3);

                doVehExp = doVeh.GetVehicleExpense(VehicleExpenseType.SecurityFee_Local);
                FillExpense(doVehExp, this.wctxLocalDetails4, this.wdtcCosts4, this.eboLocalVendor4, this.chxLocalParticipate4);
            }
        }

        #region Methods: Helper ---

        /// <summary>
        /// Loads one expense into one row. The supplier list is set before SelectedGuid so the
        /// current supplier can be selected.
        /// </summary>
        private void BindExpense(DOVehicleExp doVehExp, AppCurrencyTaxBox ctxAmount, AppDateTimeBox dtcDate, AppComboBox boSupplier, AppCheckBox chxEstimate) {
            if(!Equals(doVehExp, null)) {
                // The supplier list is filtered to vehicle-purchase suppliers and is also given
                // the expense's current SupplierId.
                boSupplier.SetItems(CompanyFacade.SelectSuppliers(SalesStatus.VehiclePurchase, doVehExp.SupplierId, true));
                // The box is initialized before currency and tax settings, and the tax status and
                // rate are set before the amounts they apply to.
                ctxAmount.Initialize(CurrentUserContext);
                ctxAmount.CurrencyId = CurrentConfigGeneral.BaseCurrencyId;
                ctxAmount.TaxStatusEnum = doVehExp.ExpenseTaxStatusEnum;
                ctxAmount.TaxRate = doVehExp.ExpenseTaxRate;
                ctxAmount.Value = doVehExp.BaseAmount;
                ctxAmount.TaxAmount = doVehExp.BaseTaxAmount;
                dtcDate.Value = doVehExp.ExpenseDate;
                // The handler is removed before it is added, so a date box that is bound repeatedly
                // runs the validation only once.
                dtcDate.Validating -= new System.ComponentModel.CancelEventHandler(wdtcCosts_Validating);
                dtcDate.Validating += new System.ComponentModel.CancelEventHandler(wdtcCosts_Validating);
                // The supplier is selected only after the list above has been loaded.
                boSupplier.SelectedGuid = doVehExp.SupplierId;
                chxEstimate.Value = doVehExp.IsEstimate;
            }
        }

        /// <summary>
        /// Writes one row back into its expense. The same box values go to both the Base and
        /// Expense amount fields: an entry of 100 with tax 15 sets BaseAmount and ExpenseAmount to
        /// 100, and BaseTaxAmount and ExpenseTaxAmount to 15. The currency is always the base
        /// currency.
        /// </summary>
        private void FillExpense(DOVehicleExp doVehExp, AppCurrencyTaxBox ctxAmount, AppDateTimeBox dtcDate, AppComboBox boSupplier, AppCheckBox chxEstimate) {
            if(!Equals(doVehExp, null)) {
                doVehExp.BaseAmount = ctxAmount.Value;
                doVehExp.BaseTaxAmount = ctxAmount.TaxAmount;
                doVehExp.ExpenseCurrencyId = CurrentConfigGeneral.BaseCurrencyId;
                doVehExp.ExpenseTaxStatusEnum = ctxAmount.TaxStatusEnum;
                doVehExp.ExpenseTaxRate = ctxAmount.TaxRate;
                doVehExp.ExpenseAmount = ctxAmount.Value;
                doVehExp.ExpenseTaxAmount = ctxAmount.TaxAmount;
                doVehExp.ExpenseDate = dtcDate.Value;
                doVehExp.SupplierId = boSupplier.SelectedGuid;
                doVehExp.IsEstimate = chxEstimate.Value;
            }
        }

        //Event handler for the price changed event on the control, performs calculate and rebinds view.
        private void RefreshVehicle(DOVehicle doVeh) {
            // The IsBinding check is repeated here so the method stays a no-op during binding
            // whatever the caller.
            if(!IsBinding && !Equals(doVeh, null)) {
                Fill(doVeh);
                BindSummary(doVeh);
            }
        }
        //Calculates the summary and binds the total labels
        private void BindSummary(DOVehicle doVeh) {
            // The configuration is selected anew on each call, so the totals use the current base
            // currency and tax status rather than the cached copy.
            if(!Equals(doVeh, null)) {
                BFEnvironment bfEnv = GetBFEnvironment(CurrentUserContext);
                BFVehicle bfVeh = GetBFVehicle(CurrentUserContext);

                DOConfigGeneral doConfig = bfEnv.SelectConfigGeneral();
                DOCurrency doCurrency = doConfig.BaseCurrency;
                TaxStatusEnum ste = doConfig.BaseTaxStatus.TaxStatusEnum;

                //Call calculate for Vehicle and set the local labels to the corresponding values
                bfVeh.CalculateSummary(doVeh, doCurrency, ste);
                // CalculateSummary must run first, because the label reads the summary amounts it
                // sets on the vehicle.
                this.lblCostsLocalHdr.Caption = bfEnv.GetCurrencyTaxDisplay(doCurrency, ste, doVeh.SummaryPurchaseCostsLocalAmount);
                // A tax total of 1234.5 shows as "Tax: 1,234.50", using the separators of the
                // current culture.
                this.lblCostsLocalTaxHdr.Caption = string.Format("Tax: {0:#,##0.00}", doVeh.SummaryPurchaseCostsLocalTaxAmount);
            }
        }
        #endregion
        #endregion
    }
}
