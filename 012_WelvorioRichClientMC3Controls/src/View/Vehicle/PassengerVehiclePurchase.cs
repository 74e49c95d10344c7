/*
 * Shows and edits the purchase, shipping and previous-ownership details of one DOVehicle in a
 * WinForms view. Bind copies the vehicle into the controls while IsBinding is set, loads the
 * lookup lists, builds the cost summary and links, and disables controls according to security
 * rights, record type, purchase type and read-only state. Fill copies the controls back onto a
 * vehicle. Most change handlers call Fill first and then raise a command through OnCommandInvoked,
 * so the host works on an up-to-date vehicle. The trader menu items set two acquisition flags on
 * the bound vehicle, and RefreshTraderAcquisition redraws the status label from those flags.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Vehicle
{
    /// <summary>
    /// A view that binds to a DOVehicle, keeps that vehicle in the Vehicle property, and reports
    /// user actions to its host as CommandEventArgs instead of acting on them itself.
    /// </summary>
    public class PassengerVehiclePurchase : AppViewBase
    {
        private Panel mainLeftPanel;
        private Panel mainRightPanel;
        private AppGroupBox purchaseGroupBox;
        private AppComboBox purchaseTypeComboBox;
        private AppDateTimeBox purchaseDateDateTimeBox;
        private AppGroupBox prevOwnerGroupBox;
        private AppDateTimeBox vesselDepartDateDateTimeBox;
        private AppTextBox vesselNameTextBox;
        private AppDateTimeBox portArrivalDateDateTimeBox;
        /// <summary>
        /// Its value is stored in PurchaseFlagsIsBrandNew. When it is checked, the previous-owner
        /// count is blanked and locked.
        /// </summary>
        private AppCheckBox yearUnknownCheckBox;
        private AppGroupBox appraisalGroupBox;
        private AppComboBox prevOwnerTypeComboBox;
        private AppComboBox prevCountryComboBox;
        private AppDecimalBox regYearDecimalBox;
        private AppDateTimeBox yardArrivalDateDateTimeBox;
        private AppButton launchButton;
        private AppLabel purchaseCostsLabel;
        private AppLabel daysLabel;
        private AppTextBox descriptionTextBox;
        /// <summary>
        /// Holds the appraisal amount, tax status, tax rate and tax amount. The currency is locked
        /// to the base currency that Bind assigns.
        /// </summary>
        private AppCurrencyTaxBox appraisalCurrencyTaxBox;
        private AppDecimalBox prevOwnerNoDecimalBox;
        /// <summary>
        /// Its value is stored in PurchaseFlagsImportedAsDamaged. Checking it outside binding asks
        /// the user to confirm.
        /// </summary>
        private AppCheckBox isNewCheckBox;
        private AppComboBox deliveryPortComboBox;
        private AppComboBox appraisedByComboBox;
        /// <summary>
        /// Its Tag holds the Guid that the link's click handler sends. Bind fills the text and Tag
        /// only for trade purchases with a primary customer, or for other purchase types that have
        /// a vehicle-cost expense.
        /// </summary>
        private LinkLabel purchaseLink;
        /// <summary>
        /// Bind shows this link only for trade purchases that are tied to a sale. It moves the link
        /// so that it starts where purchaseLink ends.
        /// </summary>
        private LinkLabel sellLink;
        private AppTextBox voyageNameTextBox;
        private Panel panel7;
        /// <summary>
        /// Holds the cost summary, the Launch Costs button and the links. Bind hides the whole
        /// panel when the user lacks purchase-view rights for the vehicle's company.
        /// </summary>
        private Panel panel2;
        private AppLabel appraisalDaysLabel;
        private AppLabel appraisalLabel;
        /// <summary>
        /// Shows the trader-acquisition state. Only RefreshTraderAcquisition sets its caption and
        /// colour.
        /// </summary>
        private AppLabel result3Label;
        private AppLabel yardArrivalDaysLabel;
        private AppCheckBox securityInterestApplicableCheckBox;
        private AppTextBox auctionLotTextBox;
        private System.Windows.Forms.Panel yardDaysPanel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel inYardLabel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton traderStatusSplitButton;
        private System.Windows.Forms.ContextMenuStrip traderSplitButtonMenu;
        private System.Windows.Forms.ToolStripMenuItem tradeAcquisitionMenuItem;
        private System.Windows.Forms.ToolStripMenuItem buyPribeLianuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem buyReadyForSalePribeLianuItem;
        private System.Windows.Forms.ToolStripMenuItem buyNotReadyPribeLianuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorNever;
        private System.Windows.Forms.ToolStripMenuItem buyNeverPribeLianuItem;
        private Welvorio.RichClient.MC3Controls.View.Base.AppTextBox appraisalNotesTextBox;
        /// <summary>
        /// Groups the in-stock, ex-demo and order-only radio buttons. Only the ex-demo and
        /// order-only choices are stored as flags; in-stock means that neither flag is set.
        /// </summary>
        private System.Windows.Forms.Panel importedPanel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton exDemoRadioButton;
        private Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton avialableOnOrderRadioButton;
        private Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton inStockRadioButton;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel lblAvailability;
        /// <summary>
        /// Owns components created with this container, such as the trader context menu, so that
        /// Dispose releases them together.
        /// </summary>
        private IContainer components;

        public PassengerVehiclePurchase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container before the base control, and only on an explicit
        /// dispose, not from finalisation.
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
        /// Builds the layout: a left panel with the purchase group, and a right panel with the
        /// shipping and vehicle groups docked at the top. It also wires every event handler. The
        /// previous-owner box uses -1 as its blank value and the reg-year box uses 0; Fill casts
        /// both values to int.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainLeftPanel = new System.Windows.Forms.Panel();
            this.purchaseGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.appraisalNotesTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.result3Label = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.traderStatusSplitButton = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.traderSplitButtonMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tradeAcquisitionMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyPribeLianuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.buyReadyForSalePribeLianuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buyNotReadyPribeLianuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorNever = new System.Windows.Forms.ToolStripSeparator();
            this.buyNeverPribeLianuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.appraisalLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.auctionLotTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.appraisalDaysLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.daysLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.purchaseCostsLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.launchButton = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.yardDaysPanel = new System.Windows.Forms.Panel();
            this.inYardLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.sellLink = new System.Windows.Forms.LinkLabel();
            this.purchaseLink = new System.Windows.Forms.LinkLabel();
            this.deliveryPortComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.purchaseDateDateTimeBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.appraisalCurrencyTaxBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCurrencyTaxBox();
            this.purchaseTypeComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.descriptionTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.prevOwnerGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.lblAvailability = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.importedPanel = new System.Windows.Forms.Panel();
            this.inStockRadioButton = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.avialableOnOrderRadioButton = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.exDemoRadioButton = new Welvorio.RichClient.MC3Controls.View.Base.AppRadioButton();
            this.yearUnknownCheckBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.securityInterestApplicableCheckBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.prevOwnerNoDecimalBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.prevOwnerTypeComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.prevCountryComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appraisalGroupBox = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.yardArrivalDaysLabel = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.voyageNameTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.regYearDecimalBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDecimalBox();
            this.yardArrivalDateDateTimeBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.appraisedByComboBox = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.portArrivalDateDateTimeBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.isNewCheckBox = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.vesselNameTextBox = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.vesselDepartDateDateTimeBox = new Welvorio.RichClient.MC3Controls.View.Base.AppDateTimeBox();
            this.mainRightPanel = new System.Windows.Forms.Panel();
            this.mainLeftPanel.SuspendLayout();
            this.purchaseGroupBox.SuspendLayout();
            this.panel7.SuspendLayout();
            this.traderSplitButtonMenu.SuspendLayout();
            this.panel2.SuspendLayout();
            this.yardDaysPanel.SuspendLayout();
            this.prevOwnerGroupBox.SuspendLayout();
            this.importedPanel.SuspendLayout();
            this.appraisalGroupBox.SuspendLayout();
            this.mainRightPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLeftPanel
            // 
            this.mainLeftPanel.AutoScroll = true;
            this.mainLeftPanel.Controls.Add(this.purchaseGroupBox);
            this.mainLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.mainLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLeftPanel.Name = "mainLeftPanel";
            this.mainLeftPanel.Size = new System.Drawing.Size(435, 512);
            this.mainLeftPanel.TabIndex = 0;
            // 
            // purchaseGroupBox
            // 
            this.purchaseGroupBox.Controls.Add(this.appraisalNotesTextBox);
            this.purchaseGroupBox.Controls.Add(this.panel7);
            this.purchaseGroupBox.Controls.Add(this.auctionLotTextBox);
            this.purchaseGroupBox.Controls.Add(this.appraisalDaysLabel);
            this.purchaseGroupBox.Controls.Add(this.panel2);
            this.purchaseGroupBox.Controls.Add(this.appraisedByComboBox);
            this.purchaseGroupBox.Controls.Add(this.purchaseDateDateTimeBox);
            this.purchaseGroupBox.Controls.Add(this.appraisalCurrencyTaxBox);
            this.purchaseGroupBox.Controls.Add(this.purchaseTypeComboBox);
            this.purchaseGroupBox.Controls.Add(this.descriptionTextBox);
            this.purchaseGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.purchaseGroupBox.Location = new System.Drawing.Point(0, 0);
            this.purchaseGroupBox.Name = "purchaseGroupBox";
            this.purchaseGroupBox.Size = new System.Drawing.Size(435, 512);
            this.purchaseGroupBox.TabIndex = 0;
            this.purchaseGroupBox.TabStop = false;
            this.purchaseGroupBox.Text = "Purchase";
            // 
            // appraisalNotesTextBox
            // 
            this.appraisalNotesTextBox.Caption = "Notes";
            this.appraisalNotesTextBox.Location = new System.Drawing.Point(20, 393);
            this.appraisalNotesTextBox.Multiline = true;
            this.appraisalNotesTextBox.Name = "appraisalNotesTextBox";
            this.appraisalNotesTextBox.Size = new System.Drawing.Size(340, 106);
            this.appraisalNotesTextBox.TabIndex = 6;
            this.appraisalNotesTextBox.TextBoxHeight = 106;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.result3Label);
            this.panel7.Controls.Add(this.traderStatusSplitButton);
            this.panel7.Controls.Add(this.appraisalLabel);
            this.panel7.Location = new System.Drawing.Point(20, 167);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(340, 22);
            this.panel7.TabIndex = 5;
            // 
            // result3Label
            // 
            this.result3Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.result3Label.ImageSize = new System.Drawing.Size(0, 0);
            this.result3Label.Location = new System.Drawing.Point(140, 0);
            this.result3Label.Name = "result3Label";
            this.result3Label.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.result3Label.Size = new System.Drawing.Size(129, 22);
            this.result3Label.TabIndex = 0;
            this.result3Label.TabStop = false;
            // 
            // traderStatusSplitButton
            // 
            this.traderStatusSplitButton.AlwaysDropDown = true;
            this.traderStatusSplitButton.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ToolbarSplitButtonPressed;
            this.traderStatusSplitButton.ContextMenuStrip = this.traderSplitButtonMenu;
            this.traderStatusSplitButton.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ToolbarSplitButtonDisabled;
            this.traderStatusSplitButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.traderStatusSplitButton.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ToolbarSplitButtonFocus;
            this.traderStatusSplitButton.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ToolbarSplitButtonHover;
            this.traderStatusSplitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.traderStatusSplitButton.ImageKey = "ToolbarSplitButtonNormal";
            this.traderStatusSplitButton.Location = new System.Drawing.Point(269, 0);
            this.traderStatusSplitButton.Name = "traderStatusSplitButton";
            this.traderStatusSplitButton.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ToolbarSplitButtonNormal;
            this.traderStatusSplitButton.Size = new System.Drawing.Size(71, 22);
            this.traderStatusSplitButton.TabIndex = 1;
            this.traderStatusSplitButton.Text = "Trade";
            this.traderStatusSplitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.traderStatusSplitButton.UseVisualStyleBackColor = true;
            // 
            // traderSplitButtonMenu
            // 
            this.traderSplitButtonMenu.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.traderSplitButtonMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tradeAcquisitionMenuItem,
            this.toolStripSeparator1,
            this.buyPribeLianuItem,
            this.buyReadyForSalePribeLianuItem,
            this.buyNotReadyPribeLianuItem,
            this.toolStripSeparatorNever,
            this.buyNeverPribeLianuItem});
            this.traderSplitButtonMenu.Name = "contextMenuStrip1";
            this.traderSplitButtonMenu.Size = new System.Drawing.Size(232, 186);
            // 
            // tradeAcquisitionMenuItem
            // 
            this.tradeAcquisitionMenuItem.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Apply;
            this.tradeAcquisitionMenuItem.Name = "tradeAcquisitionMenuItem";
            this.tradeAcquisitionMenuItem.Size = new System.Drawing.Size(231, 34);
            this.tradeAcquisitionMenuItem.Text = "Trade Acquisition...";
            this.tradeAcquisitionMenuItem.Click += tradeAcquisitionMenuItem_Click;
            // 
            // buyPribeLianuItem
            // 
            this.buyPribeLianuItem.Name = "buyPribeLianuItem";
            this.buyPribeLianuItem.Size = new System.Drawing.Size(231, 34);
            this.buyPribeLianuItem.Text = "Buy (Trade)";
            this.buyPribeLianuItem.Click += buyPribeLianuItem_Click;
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(228, 6);
            // 
            // buyReadyForSalePribeLianuItem
            // 
            this.buyReadyForSalePribeLianuItem.Name = "buyReadyForSalePribeLianuItem";
            this.buyReadyForSalePribeLianuItem.Size = new System.Drawing.Size(231, 34);
            this.buyReadyForSalePribeLianuItem.Text = "Buy (Ready for Sale)";
            this.buyReadyForSalePribeLianuItem.Click += buyReadyForSalePribeLianuItem_Click;
            // 
            // buyNotReadyPribeLianuItem
            // 
            this.buyNotReadyPribeLianuItem.Name = "buyNotReadyPribeLianuItem";
            this.buyNotReadyPribeLianuItem.Size = new System.Drawing.Size(231, 34);
            this.buyNotReadyPribeLianuItem.Text = "Buy (Not Ready)";
            this.buyNotReadyPribeLianuItem.Click += buyNotReadyPribeLianuItem_Click;
            // 
            // toolStripSeparatorNever
            // 
            this.toolStripSeparatorNever.Name = "toolStripSeparatorNever";
            this.toolStripSeparatorNever.Size = new System.Drawing.Size(228, 6);
            // 
            // buyNeverPribeLianuItem
            // 
            this.buyNeverPribeLianuItem.Name = "buyNeverPribeLianuItem";
            this.buyNeverPribeLianuItem.Size = new System.Drawing.Size(231, 34);
            this.buyNeverPribeLianuItem.Text = "Buy (Never)";
            this.buyNeverPribeLianuItem.Click += buyNeverPribeLianuItem_Click;
            // 
            // appraisalLabel
            // 
            this.appraisalLabel.Caption = "Trader Status:";
            this.appraisalLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.appraisalLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.appraisalLabel.Location = new System.Drawing.Point(0, 0);
            this.appraisalLabel.Name = "appraisalLabel";
            this.appraisalLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.appraisalLabel.Size = new System.Drawing.Size(140, 22);
            this.appraisalLabel.TabIndex = 0;
            this.appraisalLabel.TabStop = false;
            // 
            // auctionLotTextBox
            // 
            this.auctionLotTextBox.Caption = "Auction ID/Acquisition Grade";
            this.auctionLotTextBox.Location = new System.Drawing.Point(20, 309);
            this.auctionLotTextBox.Name = "auctionLotTextBox";
            this.auctionLotTextBox.Size = new System.Drawing.Size(340, 22);
            this.auctionLotTextBox.TabIndex = 3;
            // 
            // appraisalDaysLabel
            // 
            this.appraisalDaysLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.appraisalDaysLabel.Location = new System.Drawing.Point(366, 29);
            this.appraisalDaysLabel.Name = "appraisalDaysLabel";
            this.appraisalDaysLabel.Size = new System.Drawing.Size(60, 22);
            this.appraisalDaysLabel.TabIndex = 1;
            this.appraisalDaysLabel.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.daysLabel);
            this.panel2.Controls.Add(this.purchaseCostsLabel);
            this.panel2.Controls.Add(this.launchButton);
            this.panel2.Controls.Add(this.yardDaysPanel);
            this.panel2.Location = new System.Drawing.Point(20, 84);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(340, 78);
            this.panel2.TabIndex = 3;
            // 
            // daysLabel
            // 
            this.daysLabel.Caption = "Vehicle Days:";
            this.daysLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.daysLabel.Location = new System.Drawing.Point(0, 0);
            this.daysLabel.Name = "daysLabel";
            this.daysLabel.Size = new System.Drawing.Size(134, 22);
            this.daysLabel.TabIndex = 0;
            this.daysLabel.TabStop = false;
            // 
            // purchaseCostsLabel
            // 
            this.purchaseCostsLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.purchaseCostsLabel.Location = new System.Drawing.Point(140, 0);
            this.purchaseCostsLabel.Name = "purchaseCostsLabel";
            this.purchaseCostsLabel.Size = new System.Drawing.Size(200, 32);
            this.purchaseCostsLabel.TabIndex = 0;
            this.purchaseCostsLabel.TabStop = false;
            // 
            // launchButton
            // 
            this.launchButton.Caption = "Launch Costs...";
            this.launchButton.Location = new System.Drawing.Point(140, 32);
            this.launchButton.Name = "launchButton";
            this.launchButton.Size = new System.Drawing.Size(120, 22);
            this.launchButton.TabIndex = 1;
            this.launchButton.Click += launchButton_Click;
            // 
            // yardDaysPanel
            // 
            this.yardDaysPanel.Controls.Add(this.inYardLabel);
            this.yardDaysPanel.Controls.Add(this.purchaseLink);
            this.yardDaysPanel.Controls.Add(this.sellLink);
            this.yardDaysPanel.Location = new System.Drawing.Point(0, 55);
            this.yardDaysPanel.Name = "yardDaysPanel";
            this.yardDaysPanel.Size = new System.Drawing.Size(340, 22);
            this.yardDaysPanel.TabIndex = 1;
            // 
            // inYardLabel
            // 
            this.inYardLabel.Caption = "In Yard Days:";
            this.inYardLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.inYardLabel.Location = new System.Drawing.Point(0, 0);
            this.inYardLabel.Name = "inYardLabel";
            this.inYardLabel.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.inYardLabel.Size = new System.Drawing.Size(134, 22);
            this.inYardLabel.TabIndex = 0;
            this.inYardLabel.TabStop = false;
            // 
            // purchaseLink
            // 
            this.purchaseLink.AutoSize = true;
            this.purchaseLink.Location = new System.Drawing.Point(140, 4);
            this.purchaseLink.Name = "purchaseLink";
            this.purchaseLink.Size = new System.Drawing.Size(0, 13);
            this.purchaseLink.TabIndex = 0;
            this.purchaseLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.purchaseLink_LinkClicked);
            // 
            // sellLink
            // 
            this.sellLink.AutoSize = true;
            this.sellLink.Location = new System.Drawing.Point(150, 4);
            this.sellLink.Name = "sellLink";
            this.sellLink.Size = new System.Drawing.Size(0, 13);
            this.sellLink.TabIndex = 1;
            this.sellLink.LinkClicked += new LinkLabelLinkClickedEventHandler(sellLink_LinkClicked);
            // 
            // appraisedByComboBox
            // 
            this.appraisedByComboBox.Caption = "Costing Analyst";
            this.appraisedByComboBox.DropDownWidth = 200;
            this.appraisedByComboBox.Location = new System.Drawing.Point(20, 365);
            this.appraisedByComboBox.Name = "appraisedByComboBox";
            this.appraisedByComboBox.Size = new System.Drawing.Size(340, 22);
            this.appraisedByComboBox.TabIndex = 5;
            this.appraisedByComboBox.ValueChanged += new EventHandler(appraisedByComboBox_ValueChanged);
            // 
            // purchaseDateDateTimeBox
            // 
            this.purchaseDateDateTimeBox.Caption = "Purchase Date";
            this.purchaseDateDateTimeBox.Location = new System.Drawing.Point(20, 28);
            this.purchaseDateDateTimeBox.Name = "purchaseDateDateTimeBox";
            this.purchaseDateDateTimeBox.OriginalValue = new DateTime(((long)(0)));
            this.purchaseDateDateTimeBox.Size = new System.Drawing.Size(340, 22);
            this.purchaseDateDateTimeBox.TabIndex = 0;
            this.purchaseDateDateTimeBox.ValueChanged += new EventHandler(purchaseDateDateTimeBox_ValueChanged);
            this.purchaseDateDateTimeBox.Validating += new CancelEventHandler(this.AppDateTimeBox_Validating);
            // 
            // appraisalCurrencyTaxBox
            // 
            this.appraisalCurrencyTaxBox.Caption = "Total Cost";
            this.appraisalCurrencyTaxBox.Location = new System.Drawing.Point(20, 337);
            this.appraisalCurrencyTaxBox.LockCurrency = true;
            this.appraisalCurrencyTaxBox.Name = "appraisalCurrencyTaxBox";
            this.appraisalCurrencyTaxBox.Size = new System.Drawing.Size(340, 22);
            this.appraisalCurrencyTaxBox.TabIndex = 4;
            this.appraisalCurrencyTaxBox.TextBoxHeight = 24;
            this.appraisalCurrencyTaxBox.ValueChanged += new EventHandler(appraisalCurrencyTaxBox_ValueChanged);
            // 
            // purchaseTypeComboBox
            // 
            this.purchaseTypeComboBox.Caption = "Type";
            this.purchaseTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.purchaseTypeComboBox.DropDownWidth = 200;
            this.purchaseTypeComboBox.Location = new System.Drawing.Point(20, 56);
            this.purchaseTypeComboBox.Name = "purchaseTypeComboBox";
            this.purchaseTypeComboBox.Size = new System.Drawing.Size(340, 22);
            this.purchaseTypeComboBox.TabIndex = 1;
            this.purchaseTypeComboBox.ValueChanged += new EventHandler(this.purchaseTypeComboBox_ValueChanged);
            // 
            // descriptionTextBox
            // 
            this.descriptionTextBox.Caption = "Description/Acquisition Info";
            this.descriptionTextBox.Location = new System.Drawing.Point(20, 195);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "descriptionTextBox";
            this.descriptionTextBox.Size = new System.Drawing.Size(340, 106);
            this.descriptionTextBox.TabIndex = 2;
            this.descriptionTextBox.TextBoxHeight = 106;
            // 
            // prevOwnerGroupBox
            // 
            this.prevOwnerGroupBox.Controls.Add(this.importedPanel);
            this.prevOwnerGroupBox.Controls.Add(this.securityInterestApplicableCheckBox);
            this.prevOwnerGroupBox.Controls.Add(this.lblAvailability);
            this.prevOwnerGroupBox.Controls.Add(this.yearUnknownCheckBox);
            this.prevOwnerGroupBox.Controls.Add(this.prevOwnerNoDecimalBox);
            this.prevOwnerGroupBox.Controls.Add(this.prevOwnerTypeComboBox);
            this.prevOwnerGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.prevOwnerGroupBox.Location = new System.Drawing.Point(10, 251);
            this.prevOwnerGroupBox.Name = "prevOwnerGroupBox";
            this.prevOwnerGroupBox.Size = new System.Drawing.Size(405, 146);
            this.prevOwnerGroupBox.TabIndex = 1;
            this.prevOwnerGroupBox.TabStop = false;
            this.prevOwnerGroupBox.Text = "Vehicle";
            // 
            // lblAvailability
            // 
            this.lblAvailability.Caption = "Availability";
            this.lblAvailability.ImageSize = new System.Drawing.Size(0, 0);
            this.lblAvailability.Location = new System.Drawing.Point(20, 83);
            this.lblAvailability.Name = "lblAvailability";
            this.lblAvailability.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblAvailability.Size = new System.Drawing.Size(134, 20);
            this.lblAvailability.TabIndex = 9;
            this.lblAvailability.TabStop = false;
            // 
            // importedPanel
            // 
            this.importedPanel.Controls.Add(this.avialableOnOrderRadioButton);
            this.importedPanel.Controls.Add(this.exDemoRadioButton);
            this.importedPanel.Controls.Add(this.inStockRadioButton);
            this.importedPanel.Location = new System.Drawing.Point(103, 84);
            this.importedPanel.Name = "importedPanel";
            this.importedPanel.Size = new System.Drawing.Size(259, 22);
            this.importedPanel.TabIndex = 10;
            // 
            // inStockRadioButton
            // 
            this.inStockRadioButton.Caption = "In Stock";
            this.inStockRadioButton.Location = new System.Drawing.Point(14, 2);
            this.inStockRadioButton.Name = "inStockRadioButton";
            this.inStockRadioButton.Size = new System.Drawing.Size(51, 18);
            this.inStockRadioButton.TabIndex = 0;
            // 
            // avialableOnOrderRadioButton
            // 
            this.avialableOnOrderRadioButton.Caption = "Order Only";
            this.avialableOnOrderRadioButton.Location = new System.Drawing.Point(129, 2);
            this.avialableOnOrderRadioButton.Name = "avialableOnOrderRadioButton";
            this.avialableOnOrderRadioButton.Size = new System.Drawing.Size(142, 18);
            this.avialableOnOrderRadioButton.TabIndex = 2;
            // 
            // exDemoRadioButton
            // 
            this.exDemoRadioButton.Caption = "Ex-Demo";
            this.exDemoRadioButton.Location = new System.Drawing.Point(63, 2);
            this.exDemoRadioButton.Name = "exDemoRadioButton";
            this.exDemoRadioButton.Size = new System.Drawing.Size(68, 18);
            this.exDemoRadioButton.TabIndex = 1;
            // 
            // yearUnknownCheckBox
            // 
            this.yearUnknownCheckBox.Caption = "Reg Year Unknown";
            this.yearUnknownCheckBox.Location = new System.Drawing.Point(20, 58);
            this.yearUnknownCheckBox.Name = "yearUnknownCheckBox";
            this.yearUnknownCheckBox.Size = new System.Drawing.Size(106, 17);
            this.yearUnknownCheckBox.TabIndex = 1;
            this.yearUnknownCheckBox.ValueChanged += new EventHandler(this.yearUnknownCheckBox_ValueChanged);
            // 
            // securityInterestApplicableCheckBox
            // 
            this.securityInterestApplicableCheckBox.Caption = "Security Interest Applicable";
            this.securityInterestApplicableCheckBox.Location = new System.Drawing.Point(20, 125);
            this.securityInterestApplicableCheckBox.Name = "securityInterestApplicableCheckBox";
            this.securityInterestApplicableCheckBox.Size = new System.Drawing.Size(340, 17);
            this.securityInterestApplicableCheckBox.TabIndex = 3;
            // 
            // prevOwnerNoDecimalBox
            // 
            this.prevOwnerNoDecimalBox.BlankValue = -1;
            this.prevOwnerNoDecimalBox.Caption = "Prev Owners";
            this.prevOwnerNoDecimalBox.Location = new System.Drawing.Point(157, 56);
            this.prevOwnerNoDecimalBox.Name = "prevOwnerNoDecimalBox";
            this.prevOwnerNoDecimalBox.Precision = 0;
            this.prevOwnerNoDecimalBox.Size = new System.Drawing.Size(203, 22);
            this.prevOwnerNoDecimalBox.TabIndex = 2;
            // 
            // prevOwnerTypeComboBox
            // 
            this.prevOwnerTypeComboBox.Caption = "Prev Owner Type";
            this.prevOwnerTypeComboBox.DropDownWidth = 200;
            this.prevOwnerTypeComboBox.Location = new System.Drawing.Point(20, 28);
            this.prevOwnerTypeComboBox.Name = "prevOwnerTypeComboBox";
            this.prevOwnerTypeComboBox.Size = new System.Drawing.Size(340, 22);
            this.prevOwnerTypeComboBox.TabIndex = 0;
            // 
            // prevCountryComboBox
            // 
            this.prevCountryComboBox.Caption = "Country of Origin";
            this.prevCountryComboBox.DropDownWidth = 200;
            this.prevCountryComboBox.IncludeAddNew = true;
            this.prevCountryComboBox.Location = new System.Drawing.Point(20, 167);
            this.prevCountryComboBox.Name = "prevCountryComboBox";
            this.prevCountryComboBox.Size = new System.Drawing.Size(340, 22);
            this.prevCountryComboBox.TabIndex = 7;
            this.prevCountryComboBox.AddNewSelected += new EventHandler(this.prevCountryComboBox_AddNewSelected);
            // 
            // appraisalGroupBox
            // 
            this.appraisalGroupBox.Controls.Add(this.yardArrivalDaysLabel);
            this.appraisalGroupBox.Controls.Add(this.voyageNameTextBox);
            this.appraisalGroupBox.Controls.Add(this.deliveryPortComboBox);
            this.appraisalGroupBox.Controls.Add(this.regYearDecimalBox);
            this.appraisalGroupBox.Controls.Add(this.yardArrivalDateDateTimeBox);
            this.appraisalGroupBox.Controls.Add(this.prevCountryComboBox);
            this.appraisalGroupBox.Controls.Add(this.portArrivalDateDateTimeBox);
            this.appraisalGroupBox.Controls.Add(this.isNewCheckBox);
            this.appraisalGroupBox.Controls.Add(this.vesselNameTextBox);
            this.appraisalGroupBox.Controls.Add(this.vesselDepartDateDateTimeBox);
            this.appraisalGroupBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.appraisalGroupBox.Location = new System.Drawing.Point(10, 0);
            this.appraisalGroupBox.Name = "appraisalGroupBox";
            this.appraisalGroupBox.Size = new System.Drawing.Size(405, 251);
            this.appraisalGroupBox.TabIndex = 0;
            this.appraisalGroupBox.TabStop = false;
            this.appraisalGroupBox.Text = "Shipping";
            // 
            // yardArrivalDaysLabel
            // 
            this.yardArrivalDaysLabel.ImageSize = new System.Drawing.Size(0, 0);
            this.yardArrivalDaysLabel.Location = new System.Drawing.Point(366, 139);
            this.yardArrivalDaysLabel.Name = "yardArrivalDaysLabel";
            this.yardArrivalDaysLabel.Size = new System.Drawing.Size(60, 22);
            this.yardArrivalDaysLabel.TabIndex = 6;
            this.yardArrivalDaysLabel.TabStop = false;
            // 
            // voyageNameTextBox
            // 
            this.voyageNameTextBox.Caption = "Voyage";
            this.voyageNameTextBox.CaptionWidth = 44;
            this.voyageNameTextBox.Location = new System.Drawing.Point(270, 56);
            this.voyageNameTextBox.Name = "voyageNameTextBox";
            this.voyageNameTextBox.Size = new System.Drawing.Size(90, 22);
            this.voyageNameTextBox.TabIndex = 2;
            // 
            // deliveryPortComboBox
            // 
            this.deliveryPortComboBox.Caption = "Delivery Port";
            this.deliveryPortComboBox.DropDownWidth = 200;
            this.deliveryPortComboBox.IncludeAddNew = true;
            this.deliveryPortComboBox.Location = new System.Drawing.Point(20, 28);
            this.deliveryPortComboBox.Name = "deliveryPortComboBox";
            this.deliveryPortComboBox.Size = new System.Drawing.Size(340, 22);
            this.deliveryPortComboBox.TabIndex = 0;
            this.deliveryPortComboBox.AddNewSelected += new EventHandler(this.deliveryPortComboBox_AddNewSelected);
            // 
            // regYearDecimalBox
            // 
            this.regYearDecimalBox.BlankValue = 0;
            this.regYearDecimalBox.Caption = "Reg Year";
            this.regYearDecimalBox.Location = new System.Drawing.Point(20, 195);
            this.regYearDecimalBox.Name = "regYearDecimalBox";
            this.regYearDecimalBox.Precision = 0;
            this.regYearDecimalBox.Size = new System.Drawing.Size(340, 22);
            this.regYearDecimalBox.TabIndex = 8;
            // 
            // yardArrivalDateDateTimeBox
            // 
            this.yardArrivalDateDateTimeBox.Caption = "Yard Arrival Date";
            this.yardArrivalDateDateTimeBox.Location = new System.Drawing.Point(20, 139);
            this.yardArrivalDateDateTimeBox.Name = "yardArrivalDateDateTimeBox";
            this.yardArrivalDateDateTimeBox.OriginalValue = new DateTime(((long)(0)));
            this.yardArrivalDateDateTimeBox.ShowCheckBox = true;
            this.yardArrivalDateDateTimeBox.Size = new System.Drawing.Size(340, 22);
            this.yardArrivalDateDateTimeBox.TabIndex = 5;
            this.yardArrivalDateDateTimeBox.ValueChanged += new EventHandler(this.yardArrivalDateDateTimeBox_ValueChanged);
            // 
            // portArrivalDateDateTimeBox
            // 
            this.portArrivalDateDateTimeBox.Caption = "Port Arrival Date";
            this.portArrivalDateDateTimeBox.Location = new System.Drawing.Point(20, 111);
            this.portArrivalDateDateTimeBox.Name = "portArrivalDateDateTimeBox";
            this.portArrivalDateDateTimeBox.OriginalValue = new DateTime(((long)(0)));
            this.portArrivalDateDateTimeBox.ShowCheckBox = true;
            this.portArrivalDateDateTimeBox.Size = new System.Drawing.Size(340, 22);
            this.portArrivalDateDateTimeBox.TabIndex = 4;
            // 
            // isNewCheckBox
            // 
            this.isNewCheckBox.Caption = "F&&I Check Waived";
            this.isNewCheckBox.Location = new System.Drawing.Point(20, 223);
            this.isNewCheckBox.Name = "isNewCheckBox";
            this.isNewCheckBox.Size = new System.Drawing.Size(340, 17);
            this.isNewCheckBox.TabIndex = 9;
            this.isNewCheckBox.ValueChanged += new EventHandler(this.isNewCheckBox_ValueChanged);
            // 
            // vesselNameTextBox
            // 
            this.vesselNameTextBox.Caption = "Vessel Name";
            this.vesselNameTextBox.Location = new System.Drawing.Point(20, 56);
            this.vesselNameTextBox.Name = "vesselNameTextBox";
            this.vesselNameTextBox.Size = new System.Drawing.Size(246, 22);
            this.vesselNameTextBox.TabIndex = 1;
            // 
            // vesselDepartDateDateTimeBox
            // 
            this.vesselDepartDateDateTimeBox.Caption = "Vessel Departure Date";
            this.vesselDepartDateDateTimeBox.Location = new System.Drawing.Point(20, 84);
            this.vesselDepartDateDateTimeBox.Name = "vesselDepartDateDateTimeBox";
            this.vesselDepartDateDateTimeBox.OriginalValue = new DateTime(((long)(0)));
            this.vesselDepartDateDateTimeBox.ShowCheckBox = true;
            this.vesselDepartDateDateTimeBox.Size = new System.Drawing.Size(340, 22);
            this.vesselDepartDateDateTimeBox.TabIndex = 3;
            // 
            // mainRightPanel
            // 
            this.mainRightPanel.AutoScroll = true;
            this.mainRightPanel.Controls.Add(this.prevOwnerGroupBox);
            this.mainRightPanel.Controls.Add(this.appraisalGroupBox);
            this.mainRightPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainRightPanel.Location = new System.Drawing.Point(435, 0);
            this.mainRightPanel.Name = "mainRightPanel";
            this.mainRightPanel.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.mainRightPanel.Size = new System.Drawing.Size(415, 512);
            this.mainRightPanel.TabIndex = 0;
            this.mainRightPanel.Paint += new PaintEventHandler(this.mainRightPanel_Paint);
            // 
            // PassengerVehiclePurchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mainRightPanel);
            this.Controls.Add(this.mainLeftPanel);
            this.Name = "_VehiclePurchase";
            this.Size = new System.Drawing.Size(850, 512);
            this.mainLeftPanel.ResumeLayout(false);
            this.purchaseGroupBox.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.traderSplitButtonMenu.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.yardDaysPanel.ResumeLayout(false);
            this.yardDaysPanel.PerformLayout();
            this.prevOwnerGroupBox.ResumeLayout(false);
            this.importedPanel.ResumeLayout(false);
            this.appraisalGroupBox.ResumeLayout(false);
            this.mainRightPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Properties

        /// <summary>
        /// The vehicle passed to the last successful Bind. Event handlers update and fill this
        /// instance, so they assume Bind has already run.
        /// </summary>
        private DOVehicle Vehicle { get; set; }

        /// <summary>
        /// Creates the accounting facade on first use with the current user context, then reuses it
        /// for the life of the control. The date validation uses it.
        /// </summary>
        private BFAccounting BFAccounting
        {
            get
            {
                if (null == this.bfAccounting)
                {
                    this.bfAccounting = GetBFAccounting(this.CurrentUserContext);
                }

                return this.bfAccounting;
            }
        }
        private BFAccounting bfAccounting;
        /// <summary>
        /// The purchase date as it was at the end of Bind or after the last user change. It backs
        /// the private Value property and is used to find expenses dated on the old purchase date.
        /// </summary>
        private DateTime originalValue;

        #endregion

        /// <summary>
        /// Inputs that are not DOVehicle are ignored. IsBinding stays true for the whole body and
        /// is cleared in finally, so the ValueChanged handlers fired by the assignments below skip
        /// calling Fill and raising commands.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOVehicle newVehicle = doBase as DOVehicle;
            if (null != newVehicle)
            {
                try
                {
                    this.IsBinding = true;

                    this.Vehicle = newVehicle;

                    BFEnvironment bfEnvironment = this.GetBFEnvironment(this.CurrentUserContext);
                    BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);
                    BFTrade bfTrade = this.GetBFTrade(this.CurrentUserContext);
                    BFCompany bfCompany = this.GetBFCompany(this.CurrentUserContext);
                    BFAccounting bfAccounting = this.GetBFAccounting(this.CurrentUserContext);

                    DOConfigGeneral configGeneral = bfEnvironment.SelectConfigGeneral();
                    DOCurrency baseCurrency = configGeneral.BaseCurrency;
                    TaxStatusEnum baseTaxStatus = configGeneral.BaseTaxStatus.TaxStatusEnum;

                    // Without purchase-edit rights, the add-new entries are removed from the port
                    // and country lists, so the New* commands can't be raised from them.
                    if (!this.HasSecurityRight(SecurityRight.VehiclesTabsPurchaseEdit))
                    {
                        this.deliveryPortComboBox.IncludeAddNew = false;
                        this.prevCountryComboBox.IncludeAddNew = false;
                    }

                    // Each list is loaded before its SelectedGuid is set, and each lookup call is
                    // given the vehicle's current id.
                    this.purchaseTypeComboBox.SetItems(bfVehicle.SelectVehiclePurchaseTypes(newVehicle.PurchaseTypeId));
                    this.prevOwnerTypeComboBox.SetItems(bfEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehiclePrevOwnerType, newVehicle.PrevOwnerTypeId, true));
                    this.prevCountryComboBox.SetItems(bfEnvironment.SelectCountries(newVehicle.PrevCountryId, true));
                    this.deliveryPortComboBox.SetItems(bfEnvironment.SelectLookupExternalCollection(VehicleClass.None, LookupExternalCollection.VehicleDeliveryPort, newVehicle.DeliveryPortId, true));

                    this.purchaseDateDateTimeBox.Value = newVehicle.PurchaseDate;
                    this.purchaseTypeComboBox.SelectedGuid = newVehicle.PurchaseTypeId;
                    this.descriptionTextBox.Value = newVehicle.PurchaseDesc;
                    this.auctionLotTextBox.Value = newVehicle.AuctionGrade;

                    // Initialize must run before the currency, tax and amount values are assigned.
                    // The amount and tax amount are set last, after the status and rate.
                    this.appraisalCurrencyTaxBox.Initialize(this.CurrentUserContext);
                    this.appraisalCurrencyTaxBox.CurrencyId = configGeneral.BaseCurrencyId;
                    this.appraisalCurrencyTaxBox.TaxStatusEnum = newVehicle.AppraisalTaxStatusEnum;
                    this.appraisalCurrencyTaxBox.TaxRate = newVehicle.AppraisalTaxRate;
                    this.appraisalCurrencyTaxBox.Value = newVehicle.AppraisalAmount;
                    this.appraisalCurrencyTaxBox.TaxAmount = newVehicle.AppraisalTaxAmount;

                    this.appraisedByComboBox.SetItems(bfCompany.SelectUsers(newVehicle.AppraisedBy, true));
                    this.appraisedByComboBox.SelectedGuid = newVehicle.AppraisedBy;
                    this.appraisalNotesTextBox.Value = newVehicle.AppraisalNotes;

                    this.yardArrivalDateDateTimeBox.Value = newVehicle.YardArrivalDate;
                    this.vesselDepartDateDateTimeBox.Value = newVehicle.VesselDepartDate;
                    this.vesselNameTextBox.Value = newVehicle.VesselName;
                    this.voyageNameTextBox.Value = newVehicle.VoyageName;
                    this.deliveryPortComboBox.SelectedGuid = newVehicle.DeliveryPortId;
                    this.portArrivalDateDateTimeBox.Value = newVehicle.PortArrivalDate;

                    this.prevCountryComboBox.SelectedGuid = newVehicle.PrevCountryId;
                    this.regYearDecimalBox.Value = newVehicle.RegYear;
                    this.isNewCheckBox.Value = newVehicle.PurchaseFlagsImportedAsDamaged;
                    this.prevOwnerTypeComboBox.SelectedGuid = newVehicle.PrevOwnerTypeId;
                    // This must be set before PrevOwnerNo. Its handler blanks the owner count when
                    // it is true, and the next line then writes the stored count back.
                    this.yearUnknownCheckBox.Value = newVehicle.PurchaseFlagsIsBrandNew;
                    this.prevOwnerNoDecimalBox.Value = newVehicle.PrevOwnerNo;
                    this.securityInterestApplicableCheckBox.Value = newVehicle.PurchaseFlagsHasSecurityInterest;
                    // In-stock is checked only when neither stored flag is set. For example,
                    // ExDemo=false and OrderOnly=false select In Stock.
                    this.inStockRadioButton.Value = !newVehicle.PurchaseFlagsExDemo && !newVehicle.PurchaseFlagsAvailableToOrderOnly;
                    this.exDemoRadioButton.Value = newVehicle.PurchaseFlagsExDemo;
                    this.avialableOnOrderRadioButton.Value = newVehicle.PurchaseFlagsAvailableToOrderOnly;

                    // The summary, writeback text and links are built only when the user can view
                    // purchases and the vehicle's company is within the user's security scope.
                    // Otherwise the else branch locks the type and hides panel2.
                    if (this.HasSecurityRight(SecurityRight.VehiclesTabsPurchaseView) && this.SecurityScopeHasDealership(newVehicle.CompanyId))
                    {
                        bfVehicle.CalculateSummary(newVehicle, baseCurrency, baseTaxStatus);
                        this.purchaseCostsLabel.Caption = bfEnvironment.GetCurrencyTaxDisplay(baseCurrency, baseTaxStatus, newVehicle.SummaryPurchaseCostsAmount, newVehicle.SaleVehiclePurchaseCurrencyTaxDisplayOptions);
                        this.purchaseCostsLabel.Caption += string.Format(StringResources.TaxAmount, newVehicle.SummaryPurchaseCostsTaxAmount);

                        // A positive writeback adds a line to the caption. The label then grows to
                        // 34 pixels and the button moves down to y=34; without a writeback both
                        // use 24.
                        if (newVehicle.SaleVehiclePurchaseWritebackAmount > 0)
                        {
                            this.purchaseCostsLabel.Caption += string.Format(StringResources.Writeback, baseCurrency.DisplayString, newVehicle.SaleVehiclePurchaseWritebackAmount);
                            this.purchaseCostsLabel.Size = new Size(this.purchaseCostsLabel.Width, 34);
                            this.launchButton.Location = new Point(this.launchButton.Location.X, 34);
                        }
                        else
                        {
                            this.purchaseCostsLabel.Size = new Size(this.purchaseCostsLabel.Width, 24);
                            this.launchButton.Location = new Point(this.launchButton.Location.X, 24);
                        }

                        if (null != newVehicle.PurchaseType)
                        {
                            if (newVehicle.PurchaseType.Member == (int)VehiclePurchaseType.Trade)
                            {
                                if (null != newVehicle.SaleCustomerPurchasePrimary)
                                {
                                    this.purchaseLink.Text = newVehicle.SaleCustomerPurchasePrimary.Caption;
                                    this.purchaseLink.Tag = newVehicle.SaleCustomerPurchasePrimary.CustomerId;
                                }

                                if (null != newVehicle.SaleVehiclePurchase && null != newVehicle.SaleVehiclePurchase.Sale)
                                {
                                    // With the designer positions 140 and 150, gap is 10, so the
                                    // new X is 140 plus purchaseLink's auto-sized width. For
                                    // example, a width of 80 places sellLink at 220, directly
                                    // after the customer link.
                                    int gap = this.sellLink.Location.X - this.purchaseLink.Location.X;
                                    this.sellLink.Location = new Point(this.sellLink.Location.X + this.purchaseLink.Width - gap, this.sellLink.Location.Y);
                                    this.sellLink.Text = string.Format(StringResources.TradedAgainstSale, newVehicle.SaleVehiclePurchase.Sale.SaleNo);
                                    this.sellLink.Tag = newVehicle.SaleVehiclePurchase.Sale.SaleId;
                                }

                                // For trade purchases, Launch Costs is enabled only after the
                                // vehicle has been saved at least once, that is, when its
                                // PersistenceStatus is not New.
                                this.launchButton.Enabled = ObjectPersistenceStatus.New != newVehicle.PersistenceStatus;
                            }
                            else
                            {
                                DOVehicleExp expense = newVehicle.GetVehicleExpenseVehicleCost();
                                if (null != expense)
                                {
                                        this.purchaseLink.Text = expense.SupplierCaption;
                                        this.purchaseLink.Tag = expense.SupplierId;
                                }
                            }
                        }
                    }
                    else
                    {
                        this.purchaseTypeComboBox.Enabled = false;
                        this.panel2.Visible = false;
                    }

                    // Runs after Vehicle is assigned, because it reads the acquisition flags from
                    // that vehicle.
                    RefreshTraderAcquisition();

                    // The restrictions below only switch Enabled off. A later check therefore
                    // can't re-enable a control that an earlier check locked.
                    if (newVehicle.RecordType == VehicleRecordType.Template)
                    {
                        this.purchaseDateDateTimeBox.Enabled = false;
                    }

                    if (null != newVehicle.PurchaseType && newVehicle.PurchaseType.Member == (int)VehiclePurchaseType.Trade)
                    {
                        this.purchaseDateDateTimeBox.Enabled = false;
                        this.purchaseTypeComboBox.Enabled = false;
                    }

                    // Records the bound purchase date as the baseline for moving expense dates in
                    // purchaseDateDateTimeBox_ValueChanged.
                    this.Value = this.purchaseDateDateTimeBox.Value;

                    // A read-only vehicle has every editing control and both right-hand groups
                    // disabled. The links and the trader menu are not affected.
                    if (bfVehicle.IsVehicleReadOnly(newVehicle))
                    {
                        this.purchaseDateDateTimeBox.Enabled = false;
                        this.purchaseTypeComboBox.Enabled = false;
                        this.descriptionTextBox.Enabled = false;
                        this.auctionLotTextBox.Enabled = false;
                        this.appraisalCurrencyTaxBox.Enabled = false;
                        this.appraisedByComboBox.Enabled = false;
                        this.appraisalNotesTextBox.Enabled = false;
                        this.appraisalGroupBox.Enabled = false;
                        this.prevOwnerGroupBox.Enabled = false;
                    }
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Copies every control back onto the given vehicle; non-vehicle inputs are ignored. The
        /// reg year and owner count are cast from decimal to int, so a blank owner count is stored
        /// as -1. The in-stock choice is kept only as both flags being false.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOVehicle newVehicle = doBase as DOVehicle;

            if (null != newVehicle)
            {
                newVehicle.PurchaseDate = this.purchaseDateDateTimeBox.Value;

                newVehicle.PurchaseTypeId = this.purchaseTypeComboBox.SelectedGuid;
                newVehicle.PurchaseDesc = this.descriptionTextBox.Value;
                newVehicle.AuctionGrade = this.auctionLotTextBox.Value;

                newVehicle.AppraisalTaxStatusEnum = this.appraisalCurrencyTaxBox.TaxStatusEnum;
                newVehicle.AppraisalTaxRate = this.appraisalCurrencyTaxBox.TaxRate;
                newVehicle.AppraisalAmount = this.appraisalCurrencyTaxBox.Value;
                newVehicle.AppraisalTaxAmount = this.appraisalCurrencyTaxBox.TaxAmount;

                newVehicle.AppraisedBy = this.appraisedByComboBox.SelectedGuid;
                newVehicle.AppraisalNotes = this.appraisalNotesTextBox.Value;

                newVehicle.YardArrivalDate = this.yardArrivalDateDateTimeBox.Value;
                newVehicle.YardArrivalDate = this.yardArrivalDateDateTimeBox.Value;
                newVehicle.VesselDepartDate = this.vesselDepartDateDateTimeBox.Value;
                newVehicle.VesselName = this.vesselNameTextBox.Value;
                newVehicle.VoyageName = this.voyageNameTextBox.Value;
                newVehicle.DeliveryPortId = this.deliveryPortComboBox.SelectedGuid;
                newVehicle.PortArrivalDate = this.portArrivalDateDateTimeBox.Value;

                newVehicle.PrevCountryId = this.prevCountryComboBox.SelectedGuid;
                newVehicle.RegYear = (int)this.regYearDecimalBox.Value;
                newVehicle.PurchaseFlagsImportedAsDamaged = this.isNewCheckBox.Value;
                newVehicle.PrevOwnerTypeId = this.prevOwnerTypeComboBox.SelectedGuid;
                newVehicle.PurchaseFlagsIsBrandNew = this.yearUnknownCheckBox.Value;
                newVehicle.PrevOwnerNo = (int)this.prevOwnerNoDecimalBox.Value;
                newVehicle.PurchaseFlagsHasSecurityInterest = this.securityInterestApplicableCheckBox.Value;

                newVehicle.PurchaseFlagsExDemo = this.exDemoRadioButton.Value;
                newVehicle.PurchaseFlagsAvailableToOrderOnly = this.avialableOnOrderRadioButton.Value;
            }
        }

        /// <summary>
        /// When the new type and the stored type differ in whether they are imported, the user must
        /// confirm. A refusal restores the stored type under IsBinding, so this handler doesn't run
        /// again for the revert.
        /// </summary>
        private void purchaseTypeComboBox_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding && null != this.Vehicle)
            {
                BFVehicle bfVehicle = this.GetBFVehicle(this.CurrentUserContext);

                DOLookupInternal originaltype = this.Vehicle.PurchaseType;
                DOLookupInternal selectedtype = (DOLookupInternal)this.purchaseTypeComboBox.SelectedValue;
                bool purchaseimportwarning = false;

                if (null != originaltype && null != selectedtype)
                {
                    bool originalImported = bfVehicle.IsImportedVehicle((VehiclePurchaseType)originaltype.Member);
                    bool selectedImported = bfVehicle.IsImportedVehicle((VehiclePurchaseType)selectedtype.Member);

                    // Fires only when exactly one of the two types is imported, for example a
                    // change from an imported type to a local one. If either type is null, no
                    // warning is shown.
                    if ((originalImported && !selectedImported) || (!originalImported && selectedImported) )
                    {
                        purchaseimportwarning = true;
                    }
                }

                bool revert = false;
                if (purchaseimportwarning == true)
                {
                    if (this.ShowMessage(StringResources.TitleWarning, StringResources.TypeChangedVehicleImportQuestion,
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        revert = true;
                    }
                }

                if (revert)
                {
                    try
                    {
                        this.IsBinding = true;
                        this.purchaseTypeComboBox.SelectedGuid = originaltype.LookupInternalId;
                    }
                    finally
                    {
                        this.IsBinding = false;
                    }
                }
                else
                {
                    // Fill runs before the flag change and the command, so the host recalculates
                    // with the newly selected type already on the vehicle.
                    this.Fill(this.Vehicle);

                    // Locally acquired types turn on trader acquisition, and all other types turn
                    // it off. The status label is not redrawn here.
                    if (bfVehicle.IsLocallyAcquiredVehicle((VehiclePurchaseType)selectedtype.Member))
                    {
                        this.Vehicle.PurchaseFlagsTraderAcquisitionApplies = true;
                    }
                    else
                    {
                        this.Vehicle.PurchaseFlagsTraderAcquisitionApplies = false;
                    }

                    // A change across the imported boundary forces a recalculation; any other
                    // accepted change requests a normal recalculation.
                    if (purchaseimportwarning == true)
                    {
                        CommandEventArgs eventArgs = new CommandEventArgs(CommandNames.RecalculateCosts_Force);
                        this.OnCommandInvoked(this, eventArgs);
                    }
                    else
                    {
                        CommandEventArgs eventArgs = new CommandEventArgs(CommandNames.RecalculateCosts);
                        this.OnCommandInvoked(this, eventArgs);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the on-screen edits into the vehicle before asking the host to open the launch
        /// costs. The button is passed as the command sender.
        /// </summary>
        private void launchButton_Click(object sender, EventArgs e)
        {
            if (!this.IsBinding && null != this.Vehicle)
            {
                this.Fill(this.Vehicle);

                CommandEventArgs commandEventArgs = new CommandEventArgs(CommandNames.LaunchCosts);
                this.OnCommandInvoked(sender, commandEventArgs);
            }
        }

        /// <summary>
        /// Fill runs first so that the vehicle carries the current edits when the host handles
        /// NewCountry.
        /// </summary>
        private void prevCountryComboBox_AddNewSelected(object sender, EventArgs e)
        {
            if (!this.IsBinding && null != this.Vehicle)
            {
                this.Fill(this.Vehicle);

                CommandEventArgs commandEventArgs = new CommandEventArgs(CommandNames.NewCountry);
                this.OnCommandInvoked(sender, commandEventArgs);
            }
        }

        private void deliveryPortComboBox_AddNewSelected(object sender, EventArgs e)
        {
            if (!this.IsBinding && null != this.Vehicle)
            {
                this.Fill(this.Vehicle);

                CommandEventArgs commandEventArgs = new CommandEventArgs(CommandNames.NewDeliveryPort);
                this.OnCommandInvoked(sender, commandEventArgs);
            }
        }

        /// <summary>
        /// Each change to the amount or tax is copied back before a cost recalculation is
        /// requested, so the summary reflects the new appraisal.
        /// </summary>
        private void appraisalCurrencyTaxBox_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                this.Fill(this.Vehicle);

                CommandEventArgs commandEventArgs = new CommandEventArgs(CommandNames.RecalculateCosts);
                this.OnCommandInvoked(this, commandEventArgs);
            }
        }

        /// <summary>
        /// A new analyst selection is written to AppraisedBy by Fill before the recalculation
        /// command is raised.
        /// </summary>
        private void appraisedByComboBox_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding)
            {
                this.Fill(this.Vehicle);

                CommandEventArgs commandEventArgs = new CommandEventArgs(CommandNames.RecalculateCosts);
                this.OnCommandInvoked(this, commandEventArgs);
            }
        }

        /// <summary>
        /// Does nothing unless Bind stored a Guid in Tag, so a link that was never filled ignores
        /// clicks.
        /// </summary>
        private void purchaseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.IsBinding && this.purchaseLink.Tag is Guid)
            {
                Guid customerId = (Guid)this.purchaseLink.Tag;
                CommandEventArgs commandEventArgs = new CommandEventArgs(CommandNames.ShowCustomer, customerId);
                this.OnCommandInvoked(this, commandEventArgs);
            }
        }

        private void sellLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!this.IsBinding && this.sellLink.Tag is Guid)
            {
                Guid saleId = (Guid)this.sellLink.Tag;
                CommandEventArgs commandEventArgs = new CommandEventArgs(CommandNames.ShowVehicleSale, saleId);
                this.OnCommandInvoked(this, commandEventArgs);
            }
        }

        /// <summary>
        /// This handler also runs during binding. Checking the box sets the owner count to its
        /// blank value of -1 and locks it; unchecking only unlocks it and keeps whatever value is
        /// present.
        /// </summary>
        private void yearUnknownCheckBox_ValueChanged(object sender, EventArgs e)
        {
            if (this.yearUnknownCheckBox.Value)
            {
                this.prevOwnerNoDecimalBox.Value = this.prevOwnerNoDecimalBox.BlankValue;
                this.prevOwnerNoDecimalBox.Enabled = false;
            }
            else
            {
                this.prevOwnerNoDecimalBox.Enabled = true;
            }
        }

        /// <summary>
        /// Private store for the previous purchase date. It is unrelated to any control's Value and
        /// is read and written only by Bind and the purchase-date handler.
        /// </summary>
        private DateTime Value
        {
            get { return this.originalValue; }
            set { this.originalValue = value; }
        }

        /// <summary>
        /// The day label is always updated, even during binding. The minimum or maximum date clears
        /// it. Outside binding, expenses that are neither original purchase nor miscellaneous, and
        /// whose date equals the previous purchase date, move to the new date.
        /// </summary>
        private void purchaseDateDateTimeBox_ValueChanged(object sender, EventArgs e)
        {
            if (this.purchaseDateDateTimeBox.Value == GeneralConstants.MinimumDate || this.purchaseDateDateTimeBox.Value == GeneralConstants.MaximumDate)
            {
                this.appraisalDaysLabel.Caption = string.Empty;
            }
            else
            {
                // Subtracts from today's midnight and truncates. A date three whole days ago gives
                // 3, yesterday at 10:00 gives 0, and future dates give negative counts. The
                // singular form is used only when the count is exactly 1.
                int days = (int)(DateTime.Today - this.purchaseDateDateTimeBox.Value).TotalDays;
                this.appraisalDaysLabel.Caption = days.ToString() + StringResources.MeasurementDay + (days == 1 ? StringResources.Empty : StringResources.Plural);
            }

            if (!this.IsBinding)
            {
                foreach (DOVehicleExp expense in this.Vehicle.VehicleExpenses)
                {
                    if (expense.ExpenseType != VehicleExpenseType.OriginalPurchase && expense.ExpenseType != VehicleExpenseType.Miscellaneous)
                    {
                        // Only the date parts are compared, so an expense at 14:00 on the old
                        // purchase day still matches. It takes the new value including that
                        // value's time.
                        if (expense.ExpenseDate.Date == this.Value.Date)
                        {
                            expense.ExpenseDate = this.purchaseDateDateTimeBox.Value;
                        }
                    }
                }

                // Moves the baseline forward, so the next change matches expenses against this
                // date rather than the bound one.
                this.Value = this.purchaseDateDateTimeBox.Value;
            }
        }

        /// <summary>
        /// Shows the days since yard arrival, using the same truncation and plural rule as the
        /// purchase-date label. The minimum or maximum date blanks it; no expenses are touched.
        /// </summary>
        private void yardArrivalDateDateTimeBox_ValueChanged(object sender, EventArgs e)
        {
            if (this.yardArrivalDateDateTimeBox.Value == GeneralConstants.MinimumDate || this.yardArrivalDateDateTimeBox.Value == GeneralConstants.MaximumDate)
            {
                this.yardArrivalDaysLabel.Caption = string.Empty;
            }
            else
            {
                int days = (int)(DateTime.Today - this.yardArrivalDateDateTimeBox.Value).TotalDays;
                this.yardArrivalDaysLabel.Caption = days.ToString() + StringResources.MeasurementDay + (days == 1 ? StringResources.Empty : StringResources.Plural);
            }
        }

        /// <summary>
        /// Asks for confirmation only when the box becomes checked outside binding. Setting it back
        /// to false fires this handler again, and that call returns because the value is now false.
        /// </summary>
        private void isNewCheckBox_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IsBinding && this.isNewCheckBox.Value)
            {
                if (this.ShowMessage(StringResources.TitleWarning, StringResources.NewVehicleImportedAsDamagedQuestion,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    this.isNewCheckBox.Value = false;
                }
            }
        }

        /// <summary>
        /// Asks the host to handle the Launch command; this view changes no data itself.
        /// </summary>
        private void tradeAcquisitionMenuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs eventArgs = new CommandEventArgs(CommandNames.Launch);
            OnCommandInvoked(this, eventArgs);
        }

        /// <summary>
        /// Applies and Completed both true: RefreshTraderAcquisition shows the TradeAcquisition
        /// caption on white.
        /// </summary>
        private void buyPribeLianuItem_Click(object sender, EventArgs e)
        {
            this.Vehicle.PurchaseFlagsTraderAcquisitionApplies = true;
            this.Vehicle.PurchaseFlagsTraderAcquisitionCompleted = true;
            this.RefreshTraderAcquisition();
        }

        /// <summary>
        /// Applies true and Completed false: the label shows ready-for-sale on a light yellow
        /// background.
        /// </summary>
        private void buyReadyForSalePribeLianuItem_Click(object sender, EventArgs e)
        {
            this.Vehicle.PurchaseFlagsTraderAcquisitionApplies = true;
            this.Vehicle.PurchaseFlagsTraderAcquisitionCompleted = false;
            this.RefreshTraderAcquisition();
        }

        /// <summary>
        /// Both flags false: the label shows that the trade no longer applies, on white.
        /// </summary>
        private void buyNotReadyPribeLianuItem_Click(object sender, EventArgs e)
        {
            this.Vehicle.PurchaseFlagsTraderAcquisitionApplies = false;
            this.Vehicle.PurchaseFlagsTraderAcquisitionCompleted = false;
            this.RefreshTraderAcquisition();
        }

        /// <summary>
        /// Unlike the other menu items, this one sets no flags locally and leaves the outcome to
        /// the host's BuyNeverTrade command.
        /// </summary>
        private void buyNeverPribeLianuItem_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(CommandNames.BuyNeverTrade);
            this.OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Checks only dates the user actually changed. A date outside the accounting range is
        /// rejected: a message is shown, the value is reset, and the cancel keeps focus in the box.
        /// An accepted value becomes the new original, so later validations compare against it.
        /// </summary>
        private void AppDateTimeBox_Validating(object sender, CancelEventArgs e)
        {
            AppDateTimeBox dateBox = sender as AppDateTimeBox;

            if (dateBox.ValueHasChanged())
            {
                if (this.BFAccounting.DateOutsideAccountingRange(dateBox.Value))
                {
                    this.ShowMessage(StringResources.ValidationWarning, this.BFAccounting.GetValidAccountingRangeMessage(), MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    dateBox.ResetValue();
                    e.Cancel = true;
                    return;
                }
            }

            dateBox.InitialiseOriginalValue();
        }

        /// <summary>
        /// Completed takes priority over Applies. With Completed true, the caption is
        /// TradeAcquisition whatever Applies is; otherwise Applies chooses between ready-for-sale
        /// in yellow and no-longer-applies in white.
        /// </summary>
        public void RefreshTraderAcquisition()
        {
            if (this.Vehicle.PurchaseFlagsTraderAcquisitionCompleted)
            {
                result3Label.Caption = StringResources.TradeAcquisition;
                result3Label.BackColor = Color.White;
            }
            else
            {
                if (this.Vehicle.PurchaseFlagsTraderAcquisitionApplies)
                {
                    result3Label.Caption = StringResources.TradeReadyForSale;
                    result3Label.BackColor = Color.LightGoldenrodYellow;
                }
                else
                {
                    result3Label.Caption = StringResources.TradeNoLongerApplies;
                    result3Label.BackColor = Color.White;
                }
            }
        }

        private void mainRightPanel_Paint(object sender, PaintEventArgs e)
        {
        }
    }
}
