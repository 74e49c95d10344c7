/*
 * Edits one DOExtenSpec record through a fixed set of generic text boxes, combo boxes, check boxes
 * and buttons. Their captions and meanings change with the record's ExtenKey. Bind hides every
 * option panel, fills lookup lists from the business facades, copies the key's fields into
 * controls and shows the panels that key needs in order. Fill reads the same controls back into
 * the same fields, so the two must stay paired control by control. IsBinding is raised during Bind
 * so the ValueChanged handlers ignore the changes Bind makes. The button handlers run key-specific
 * work such as token refresh, organization listing, certificate creation or creating a default
 * financier and referral-fee product, and write the results back into the controls that Fill later
 * reads.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;

using GarveRo.Core.DataObjects;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.Common.Session;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Package.Core.BusinessRules.Extensions.AccPackage;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.RichClient.MC3Controls.Dialog;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Extensions
{
    /// <summary>
    /// This is the options form.
    /// </summary>
    public class ExtensionParams : AppViewBase
    {
        #region Control Declarations

        /// <summary>
        /// First generic text field. Bind gives it a per-key caption and source field, such as a
        /// supplier username, folder name, output folder, certificate, profile ID, API key or
        /// account key, and Fill writes it back to the same field. For XeroAPI2 its panel stays
        /// hidden and it only carries the refresh token between Bind, the Connect and Reconnect
        /// handlers, and Fill.
        /// </summary>
        private AppTextBox txtUsername;
        /// <summary>
        /// Fill-docked group that holds the active/supplier header at the top, the option stack in
        /// the middle and the help row at the bottom.
        /// </summary>
        private GroupBox grpSettings;
        /// <summary>
        /// Holds the two radio buttons. For InsuranceSupplier, BilluptoDeliverAdminFeeWeb and
        /// InternalListingExport, Bind enables it only when bFCompany.IsInternalIPAddress returns
        /// true, so otherwise the active state cannot be changed from this view.
        /// </summary>
        private Panel pnlIsActiveW1;
        /// <summary>
        /// Fill stores this radio's value into Active. Bind sets rdoInactive to the opposite value,
        /// and both radios raise OnActiveCheckChange.
        /// </summary>
        private AppRadioButton rdoActive;
        private AppRadioButton rdoInactive;
        private AppLabel lblIsActive;
        /// <summary>
        /// Bind sets its HelpTopic only for keys that have a help topic, and shows pnlHelpTopic in
        /// those same branches.
        /// </summary>
        private AppLabel lblHelpTopic;
        /// <summary>
        /// Second generic text field. Depending on the key it holds a password, image count,
        /// auction website, standard receivable tax code, local city name or access token secret.
        /// For TelvaRexExport it holds the custom script while its panel stays hidden.
        /// </summary>
        private AppTextBox txtPassword;
        /// <summary>
        /// Supplier combo in the header panel, outside pnlOptions, which is why
        /// UpdateFormEnabledStatus enables it separately. Fill copies its SelectedGuid into
        /// SupplierId for every key, whether or not Bind showed it.
        /// </summary>
        private AppComboBox cboSupplier;
        /// <summary>
        /// Holds every per-key option panel, each docked Top. The order of ShowPanel calls in Bind
        /// sets their vertical order, and UpdateFormEnabledStatus derives the tab order from the
        /// same collection order.
        /// </summary>
        private Panel pnlOptions;
        private Panel pnlPassword;
        private Panel pnlUsername;
        private Panel pnlSupplierVehicleTemplateMode;
        /// <summary>
        /// Generic combo reused as vehicle template, data owner, accounting export segmentation,
        /// campaign type or tax status. Its ValueChanged handler acts only for ListingSiteExport.
        /// </summary>
        private AppComboBox cboSupplierVehicleTemplate;
        private Panel pnlTaxCodeReceivableDuty;
        /// <summary>
        /// Reused as the mobile phone for ListingSiteExport and as the default referral fee for
        /// BilluptoDeliverAdminFeeWeb. For the latter, Fill parses the text with Convert.ToDecimal.
        /// </summary>
        private AppTextBox txtTaxCodeReceivableDuty;
        private Panel pnlTaxCodeReceivableZero;
        /// <summary>
        /// Reused as the home phone, the Google Analytics service account and the default financier
        /// name, besides the receivable zero tax code.
        /// </summary>
        private AppTextBox txtTaxCodeReceivableZero;
        private Panel pnlTaxCodePayableDuty;
        private AppTextBox txtTaxCodePayableDuty;
        private Panel pnlXeroAPIConsumerKey;
        /// <summary>
        /// Consumer key and secret fields; Bind shows them, and Fill reads them, only for the
        /// XeroAPI key.
        /// </summary>
        private AppTextBox txtXeroAPIConsumerKey;
        private Panel pnlXeroAPIConsumerSecret;
        private AppTextBox txtXeroAPIConsumerSecret;
        private Panel pnlTaxCodePayableZero;
        private AppTextBox txtTaxCodePayableZero;
        private Panel pnlTaxCodePayableStandard;
        private AppTextBox txtTaxCodePayableStandard;
        private Panel pnlIsActive;
        private Panel pnlWizard;
        /// <summary>
        /// One button whose caption and action depend on the key. BtnWizard_Click branches on
        /// ExtenKey, and for keys without a branch a click does nothing.
        /// </summary>
        private AppButton btnWizard;
        private Panel pnlProcessingMode;
        /// <summary>
        /// Reused as processing mode, Xero organization list, listing duration or status sync. Its
        /// ValueChanged handler reruns UpdateControls only for the import keys listed there.
        /// </summary>
        private AppComboBox cboSupplierImportMode;
        private Panel pnlImageMode;
        /// <summary>
        /// Reused as image processing mode, listing insert position or incoming lockdown status.
        /// </summary>
        private AppComboBox cboImageMode;
        private Panel pnlHelpTopic;
        private Panel pnlBestContactTime;
        /// <summary>
        /// Used only by ListingSiteExport.
        /// </summary>
        private AppComboBox cboBestContactTime;
        private Panel pnlEnableVehicleActivation;
        private Panel pnlUpdateRetailPrice;
        /// <summary>
        /// Reused as the update-retail-price flag, the hide-export flag and the
        /// exclude-new-vehicles flag; the label beside it is renamed to match.
        /// </summary>
        private AppCheckBox chkUpdateRetailPrice;
        private AppLabel lblUpdateRetailPrice;
        private AppLabel lblEnableVehicleActivation;
        /// <summary>
        /// Shown only for InsuranceSupplier, where it holds the do-not-activate-products flag.
        /// </summary>
        private AppCheckBox chkEnableVehicleActivation;
        private Panel pnlCampaignName;
        private AppLabel lblCampaignIncludesAssociatedDealers;
        private AppCheckBox chkCampaignIncludesAssociatedDealers;
        private Panel pnlFilterByVehicleFollowID;
        private AppLabel lblFilterByVehicleFollowID;
        /// <summary>
        /// Reused as the do-not-filter-products flag for InsuranceSupplier and the appraisal-notes
        /// flag for VXExport.
        /// </summary>
        private AppCheckBox chkFilterByVehicleFollowID;
        private Panel pnlConnect;
        /// <summary>
        /// Hidden at design time. Bind shows it for XeroAPI2, where it loads organizations, and for
        /// BilluptoDeliverAdminFeeWeb, where it creates the default financier and referral-fee
        /// product.
        /// </summary>
        private AppButton btnConnect;
        private AppLabel lblWizard;
        private Panel pnlReconnect;
        /// <summary>
        /// Hidden at design time and shown only for XeroAPI2. It removes the selected organization
        /// and reloads the list.
        /// </summary>
        private AppButton btnReconnect;
        /// <summary>
        /// Component container that Dispose releases when it is not null.
        /// </summary>
        private IContainer components;

        #endregion

        #region Var

        /// <summary>
        /// The record being edited. Bind sets it, BtnConnect_Click and BtnReconnect_Click replace
        /// it with a spec reselected from BFInterface, and every handler and predicate reads its
        /// ExtenKey or fields.
        /// </summary>
        private DOExtenSpec _currentDataObject;
        /// <summary>
        /// Form identifier passed to OnCreateFormCommandInvoked when the supplier combo's add-new
        /// item is chosen. Bind sets "SupplierForm" or "VendorForm", and does so only in the
        /// branches that attach AddNewSelectedHandler.
        /// </summary>
        private string _formId;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ExtensionParams()
        {
            // Builds the fixed layout: every option panel is 28 pixels high and docked Top inside
            // pnlOptions, the header is docked Top and the help row Bottom. The Connect and
            // Reconnect panels start hidden, and the click and ValueChanged handlers are attached
            // here. Bind later hides and re-shows panels per key.
            InitializeComponent();
        }
        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base call runs on both paths so the base view can release its own resources.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes component
        /// </summary>
        private void InitializeComponent()
        {
            txtUsername = new AppTextBox();
            grpSettings = new GroupBox();
            pnlOptions = new Panel();
            pnlReconnect = new Panel();
            btnReconnect = new AppButton();
            pnlConnect = new Panel();
            btnConnect = new AppButton();
            pnlWizard = new Panel();
            lblWizard = new AppLabel();
            btnWizard = new AppButton();
            pnlCampaignName = new Panel();
            lblCampaignIncludesAssociatedDealers = new AppLabel();
            chkCampaignIncludesAssociatedDealers = new AppCheckBox();
            pnlFilterByVehicleFollowID = new Panel();
            lblFilterByVehicleFollowID = new AppLabel();
            chkFilterByVehicleFollowID = new AppCheckBox();
            pnlEnableVehicleActivation = new Panel();
            lblEnableVehicleActivation = new AppLabel();
            chkEnableVehicleActivation = new AppCheckBox();
            pnlUpdateRetailPrice = new Panel();
            lblUpdateRetailPrice = new AppLabel();
            chkUpdateRetailPrice = new AppCheckBox();
            pnlBestContactTime = new Panel();
            cboBestContactTime = new AppComboBox();
            pnlImageMode = new Panel();
            cboImageMode = new AppComboBox();
            pnlProcessingMode = new Panel();
            cboSupplierImportMode = new AppComboBox();
            pnlSupplierVehicleTemplateMode = new Panel();
            cboSupplierVehicleTemplate = new AppComboBox();
            pnlXeroAPIConsumerSecret = new Panel();
            txtXeroAPIConsumerSecret = new AppTextBox();
            pnlXeroAPIConsumerKey = new Panel();
            txtXeroAPIConsumerKey = new AppTextBox();
            pnlTaxCodePayableDuty = new Panel();
            txtTaxCodePayableDuty = new AppTextBox();
            pnlTaxCodePayableZero = new Panel();
            txtTaxCodePayableZero = new AppTextBox();
            pnlTaxCodePayableStandard = new Panel();
            txtTaxCodePayableStandard = new AppTextBox();
            pnlTaxCodeReceivableDuty = new Panel();
            txtTaxCodeReceivableDuty = new AppTextBox();
            pnlTaxCodeReceivableZero = new Panel();
            txtTaxCodeReceivableZero = new AppTextBox();
            pnlPassword = new Panel();
            txtPassword = new AppTextBox();
            pnlUsername = new Panel();
            pnlIsActive = new Panel();
            lblIsActive = new AppLabel();
            cboSupplier = new AppComboBox();
            pnlIsActiveW1 = new Panel();
            rdoActive = new AppRadioButton();
            rdoInactive = new AppRadioButton();
            pnlHelpTopic = new Panel();
            lblHelpTopic = new AppLabel();
            grpSettings.SuspendLayout();
            pnlOptions.SuspendLayout();
            pnlReconnect.SuspendLayout();
            pnlConnect.SuspendLayout();
            pnlWizard.SuspendLayout();
            pnlCampaignName.SuspendLayout();
            pnlFilterByVehicleFollowID.SuspendLayout();
            pnlEnableVehicleActivation.SuspendLayout();
            pnlUpdateRetailPrice.SuspendLayout();
            pnlBestContactTime.SuspendLayout();
            pnlImageMode.SuspendLayout();
            pnlProcessingMode.SuspendLayout();
            pnlSupplierVehicleTemplateMode.SuspendLayout();
            pnlXeroAPIConsumerSecret.SuspendLayout();
            pnlXeroAPIConsumerKey.SuspendLayout();
            pnlTaxCodePayableDuty.SuspendLayout();
            pnlTaxCodePayableZero.SuspendLayout();
            pnlTaxCodePayableStandard.SuspendLayout();
            pnlTaxCodeReceivableDuty.SuspendLayout();
            pnlTaxCodeReceivableZero.SuspendLayout();
            pnlPassword.SuspendLayout();
            pnlUsername.SuspendLayout();
            pnlIsActive.SuspendLayout();
            pnlIsActiveW1.SuspendLayout();
            pnlHelpTopic.SuspendLayout();
            SuspendLayout();
            // 
            // txtUsername
            // 
            txtUsername.Caption = "Personal Access Token:";
            txtUsername.Location = new Point(3, 0);
            txtUsername.Name = "txtUsername";
            txtUsername.Size = new Size(340, 22);
            txtUsername.TabIndex = 0;
            // 
            // grpSettings
            // 
            grpSettings.Controls.Add(pnlOptions);
            grpSettings.Controls.Add(pnlIsActive);
            grpSettings.Controls.Add(pnlHelpTopic);
            grpSettings.Dock = DockStyle.Fill;
            grpSettings.Location = new Point(0, 0);
            grpSettings.Name = "grpSettings";
            grpSettings.Size = new Size(429, 665);
            grpSettings.TabIndex = 0;
            grpSettings.TabStop = false;
            grpSettings.Text = "Options";
            // 
            // pnlOptions
            // 
            pnlOptions.Controls.Add(pnlReconnect);
            pnlOptions.Controls.Add(pnlConnect);
            pnlOptions.Controls.Add(pnlWizard);
            pnlOptions.Controls.Add(pnlCampaignName);
            pnlOptions.Controls.Add(pnlFilterByVehicleFollowID);
            pnlOptions.Controls.Add(pnlEnableVehicleActivation);
            pnlOptions.Controls.Add(pnlUpdateRetailPrice);
            pnlOptions.Controls.Add(pnlBestContactTime);
            pnlOptions.Controls.Add(pnlImageMode);
            pnlOptions.Controls.Add(pnlProcessingMode);
            pnlOptions.Controls.Add(pnlSupplierVehicleTemplateMode);
            pnlOptions.Controls.Add(pnlXeroAPIConsumerSecret);
            pnlOptions.Controls.Add(pnlXeroAPIConsumerKey);
            pnlOptions.Controls.Add(pnlTaxCodePayableDuty);
            pnlOptions.Controls.Add(pnlTaxCodePayableZero);
            pnlOptions.Controls.Add(pnlTaxCodePayableStandard);
            pnlOptions.Controls.Add(pnlTaxCodeReceivableDuty);
            pnlOptions.Controls.Add(pnlTaxCodeReceivableZero);
            pnlOptions.Controls.Add(pnlPassword);
            pnlOptions.Controls.Add(pnlUsername);
            pnlOptions.Dock = DockStyle.Fill;
            pnlOptions.Location = new Point(3, 72);
            pnlOptions.Name = "pnlOptions";
            pnlOptions.Size = new Size(423, 562);
            pnlOptions.TabIndex = 1;
            // 
            // pnlReconnect
            // 
            pnlReconnect.Controls.Add(btnReconnect);
            pnlReconnect.Dock = DockStyle.Top;
            pnlReconnect.Location = new Point(0, 532);
            pnlReconnect.Name = "pnlReconnect";
            pnlReconnect.Size = new Size(423, 28);
            pnlReconnect.TabIndex = 17;
            pnlReconnect.Visible = false;
            // 
            // btnReconnect
            // 
            btnReconnect.Caption = "Reconnect";
            btnReconnect.Location = new Point(143, 0);
            btnReconnect.Name = "btnReconnect";
            btnReconnect.Size = new Size(200, 22);
            btnReconnect.TabIndex = 0;
            btnReconnect.Click += new EventHandler(BtnReconnect_Click);
            // 
            // pnlConnect
            // 
            pnlConnect.Controls.Add(btnConnect);
            pnlConnect.Dock = DockStyle.Top;
            pnlConnect.Location = new Point(0, 504);
            pnlConnect.Name = "pnlConnect";
            pnlConnect.Size = new Size(423, 28);
            pnlConnect.TabIndex = 16;
            pnlConnect.Visible = false;
            // 
            // btnConnect
            // 
            btnConnect.Caption = "Open Xero Connect";
            btnConnect.Location = new Point(143, 0);
            btnConnect.Name = "btnConnect";
            btnConnect.Size = new Size(200, 22);
            btnConnect.TabIndex = 0;
            btnConnect.Click += new EventHandler(BtnConnect_Click);
            // 
            // pnlWizard
            // 
            pnlWizard.Controls.Add(lblWizard);
            pnlWizard.Controls.Add(btnWizard);
            pnlWizard.Dock = DockStyle.Top;
            pnlWizard.Location = new Point(0, 476);
            pnlWizard.Name = "pnlWizard";
            pnlWizard.Size = new Size(423, 28);
            pnlWizard.TabIndex = 8;
            // 
            // lblWizard
            // 
            lblWizard.Location = new Point(3, -1);
            lblWizard.Name = "lblWizard";
            lblWizard.Padding = new Padding(0, 4, 0, 0);
            lblWizard.Size = new Size(134, 22);
            lblWizard.TabIndex = 20;
            lblWizard.TabStop = false;
            // 
            // btnWizard
            // 
            btnWizard.Caption = "Run Wizard";
            btnWizard.Location = new Point(143, 0);
            btnWizard.Name = "btnWizard";
            btnWizard.Size = new Size(200, 22);
            btnWizard.TabIndex = 0;
            btnWizard.Click += new EventHandler(BtnWizard_Click);
            // 
            // pnlCampaignName
            // 
            pnlCampaignName.Controls.Add(lblCampaignIncludesAssociatedDealers);
            pnlCampaignName.Controls.Add(chkCampaignIncludesAssociatedDealers);
            pnlCampaignName.Dock = DockStyle.Top;
            pnlCampaignName.Location = new Point(0, 448);
            pnlCampaignName.Name = "pnlCampaignName";
            pnlCampaignName.Size = new Size(423, 28);
            pnlCampaignName.TabIndex = 15;
            // 
            // lblCampaignIncludesAssociatedDealers
            // 
            lblCampaignIncludesAssociatedDealers.Caption = "Enable Vehicle Activation:";
            lblCampaignIncludesAssociatedDealers.Location = new Point(3, 0);
            lblCampaignIncludesAssociatedDealers.Name = "lblCampaignIncludesAssociatedDealers";
            lblCampaignIncludesAssociatedDealers.Padding = new Padding(0, 4, 0, 0);
            lblCampaignIncludesAssociatedDealers.Size = new Size(134, 22);
            lblCampaignIncludesAssociatedDealers.TabIndex = 21;
            lblCampaignIncludesAssociatedDealers.TabStop = false;
            // 
            // chkCampaignIncludesAssociatedDealers
            // 
            chkCampaignIncludesAssociatedDealers.Caption = "-";
            chkCampaignIncludesAssociatedDealers.Location = new Point(143, 3);
            chkCampaignIncludesAssociatedDealers.Name = "chkCampaignIncludesAssociatedDealers";
            chkCampaignIncludesAssociatedDealers.Size = new Size(265, 17);
            chkCampaignIncludesAssociatedDealers.TabIndex = 20;
            // 
            // pnlFilterByVehicleFollowID
            // 
            pnlFilterByVehicleFollowID.Controls.Add(lblFilterByVehicleFollowID);
            pnlFilterByVehicleFollowID.Controls.Add(chkFilterByVehicleFollowID);
            pnlFilterByVehicleFollowID.Dock = DockStyle.Top;
            pnlFilterByVehicleFollowID.Location = new Point(0, 420);
            pnlFilterByVehicleFollowID.Name = "pnlFilterByVehicleFollowID";
            pnlFilterByVehicleFollowID.Size = new Size(423, 28);
            pnlFilterByVehicleFollowID.TabIndex = 14;
            // 
            // lblFilterByVehicleFollowID
            // 
            lblFilterByVehicleFollowID.Caption = "Campaign Includes Associated Dealers:";
            lblFilterByVehicleFollowID.Location = new Point(3, 0);
            lblFilterByVehicleFollowID.Name = "lblFilterByVehicleFollowID";
            lblFilterByVehicleFollowID.Padding = new Padding(0, 4, 0, 0);
            lblFilterByVehicleFollowID.Size = new Size(134, 22);
            lblFilterByVehicleFollowID.TabIndex = 19;
            lblFilterByVehicleFollowID.TabStop = false;
            // 
            // chkFilterByVehicleFollowID
            // 
            chkFilterByVehicleFollowID.Caption = "-";
            chkFilterByVehicleFollowID.Location = new Point(143, 3);
            chkFilterByVehicleFollowID.Name = "chkFilterByVehicleFollowID";
            chkFilterByVehicleFollowID.Size = new Size(265, 17);
            chkFilterByVehicleFollowID.TabIndex = 18;
            // 
            // pnlEnableVehicleActivation
            // 
            pnlEnableVehicleActivation.Controls.Add(lblEnableVehicleActivation);
            pnlEnableVehicleActivation.Controls.Add(chkEnableVehicleActivation);
            pnlEnableVehicleActivation.Dock = DockStyle.Top;
            pnlEnableVehicleActivation.Location = new Point(0, 392);
            pnlEnableVehicleActivation.Name = "pnlEnableVehicleActivation";
            pnlEnableVehicleActivation.Size = new Size(423, 28);
            pnlEnableVehicleActivation.TabIndex = 13;
            // 
            // lblEnableVehicleActivation
            // 
            lblEnableVehicleActivation.Caption = "Username:";
            lblEnableVehicleActivation.Location = new Point(3, 0);
            lblEnableVehicleActivation.Name = "lblEnableVehicleActivation";
            lblEnableVehicleActivation.Padding = new Padding(0, 4, 0, 0);
            lblEnableVehicleActivation.Size = new Size(134, 22);
            lblEnableVehicleActivation.TabIndex = 21;
            lblEnableVehicleActivation.TabStop = false;
            // 
            // chkEnableVehicleActivation
            // 
            chkEnableVehicleActivation.Caption = "-";
            chkEnableVehicleActivation.Location = new Point(143, 3);
            chkEnableVehicleActivation.Name = "chkEnableVehicleActivation";
            chkEnableVehicleActivation.Size = new Size(265, 17);
            chkEnableVehicleActivation.TabIndex = 20;
            // 
            // pnlUpdateRetailPrice
            // 
            pnlUpdateRetailPrice.Controls.Add(lblUpdateRetailPrice);
            pnlUpdateRetailPrice.Controls.Add(chkUpdateRetailPrice);
            pnlUpdateRetailPrice.Dock = DockStyle.Top;
            pnlUpdateRetailPrice.Location = new Point(0, 364);
            pnlUpdateRetailPrice.Name = "pnlUpdateRetailPrice";
            pnlUpdateRetailPrice.Size = new Size(423, 28);
            pnlUpdateRetailPrice.TabIndex = 12;
            // 
            // lblUpdateRetailPrice
            // 
            lblUpdateRetailPrice.Caption = "Personal Access Token:";
            lblUpdateRetailPrice.Location = new Point(3, 0);
            lblUpdateRetailPrice.Name = "lblUpdateRetailPrice";
            lblUpdateRetailPrice.Padding = new Padding(0, 4, 0, 0);
            lblUpdateRetailPrice.Size = new Size(134, 22);
            lblUpdateRetailPrice.TabIndex = 19;
            lblUpdateRetailPrice.TabStop = false;
            // 
            // chkUpdateRetailPrice
            // 
            chkUpdateRetailPrice.Caption = "-";
            chkUpdateRetailPrice.Location = new Point(143, 3);
            chkUpdateRetailPrice.Name = "chkUpdateRetailPrice";
            chkUpdateRetailPrice.Size = new Size(265, 17);
            chkUpdateRetailPrice.TabIndex = 18;
            // 
            // pnlBestContactTime
            // 
            pnlBestContactTime.Controls.Add(cboBestContactTime);
            pnlBestContactTime.Dock = DockStyle.Top;
            pnlBestContactTime.Location = new Point(0, 336);
            pnlBestContactTime.Name = "pnlBestContactTime";
            pnlBestContactTime.Size = new Size(423, 28);
            pnlBestContactTime.TabIndex = 11;
            // 
            // cboBestContactTime
            // 
            cboBestContactTime.Caption = "Enable Vehicle Activation:";
            cboBestContactTime.DropDownWidth = 200;
            cboBestContactTime.Location = new Point(3, 0);
            cboBestContactTime.Name = "cboBestContactTime";
            cboBestContactTime.Size = new Size(340, 22);
            cboBestContactTime.TabIndex = 0;
            // 
            // pnlImageMode
            // 
            pnlImageMode.Controls.Add(cboImageMode);
            pnlImageMode.Dock = DockStyle.Top;
            pnlImageMode.Location = new Point(0, 308);
            pnlImageMode.Name = "pnlImageMode";
            pnlImageMode.Size = new Size(423, 28);
            pnlImageMode.TabIndex = 10;
            // 
            // cboImageMode
            // 
            cboImageMode.Caption = "Campaign Includes Associated Dealers:";
            cboImageMode.DropDownWidth = 200;
            cboImageMode.Location = new Point(3, 0);
            cboImageMode.Name = "cboImageMode";
            cboImageMode.Size = new Size(340, 22);
            cboImageMode.TabIndex = 0;
            // 
            // pnlProcessingMode
            // 
            pnlProcessingMode.Controls.Add(cboSupplierImportMode);
            pnlProcessingMode.Dock = DockStyle.Top;
            pnlProcessingMode.Location = new Point(0, 280);
            pnlProcessingMode.Name = "pnlProcessingMode";
            pnlProcessingMode.Size = new Size(423, 28);
            pnlProcessingMode.TabIndex = 9;
            // 
            // cboSupplierImportMode
            // 
            cboSupplierImportMode.Caption = "Username:";
            cboSupplierImportMode.DropDownWidth = 200;
            cboSupplierImportMode.Location = new Point(3, 0);
            cboSupplierImportMode.Name = "cboSupplierImportMode";
            cboSupplierImportMode.Size = new Size(340, 22);
            cboSupplierImportMode.TabIndex = 0;
            cboSupplierImportMode.ValueChanged += new EventHandler(CboSupplierImportMode_ValueChanged);
            // 
            // pnlSupplierVehicleTemplateMode
            // 
            pnlSupplierVehicleTemplateMode.Controls.Add(cboSupplierVehicleTemplate);
            pnlSupplierVehicleTemplateMode.Dock = DockStyle.Top;
            pnlSupplierVehicleTemplateMode.Location = new Point(0, 252);
            pnlSupplierVehicleTemplateMode.Name = "pnlSupplierVehicleTemplateMode";
            pnlSupplierVehicleTemplateMode.Size = new Size(423, 28);
            pnlSupplierVehicleTemplateMode.TabIndex = 7;
            // 
            // cboSupplierVehicleTemplate
            // 
            cboSupplierVehicleTemplate.Caption = "Personal Access Token:";
            cboSupplierVehicleTemplate.DropDownWidth = 200;
            cboSupplierVehicleTemplate.Location = new Point(3, 0);
            cboSupplierVehicleTemplate.Name = "cboSupplierVehicleTemplate";
            cboSupplierVehicleTemplate.Size = new Size(340, 22);
            cboSupplierVehicleTemplate.TabIndex = 0;
            cboSupplierVehicleTemplate.ValueChanged += new EventHandler(CboSupplierVehicleTemplate_ValueChanged);
            // 
            // pnlXeroAPIConsumerSecret
            // 
            pnlXeroAPIConsumerSecret.Controls.Add(txtXeroAPIConsumerSecret);
            pnlXeroAPIConsumerSecret.Dock = DockStyle.Top;
            pnlXeroAPIConsumerSecret.Location = new Point(0, 224);
            pnlXeroAPIConsumerSecret.Name = "pnlXeroAPIConsumerSecret";
            pnlXeroAPIConsumerSecret.Size = new Size(423, 28);
            pnlXeroAPIConsumerSecret.TabIndex = 0;
            // 
            // txtXeroAPIConsumerSecret
            // 
            txtXeroAPIConsumerSecret.Caption = "Xero: API Consumer Secret";
            txtXeroAPIConsumerSecret.Location = new Point(3, 0);
            txtXeroAPIConsumerSecret.Name = "txtXeroAPIConsumerSecret";
            txtXeroAPIConsumerSecret.Size = new Size(340, 22);
            txtXeroAPIConsumerSecret.TabIndex = 0;
            // 
            // pnlXeroAPIConsumerKey
            // 
            pnlXeroAPIConsumerKey.Controls.Add(txtXeroAPIConsumerKey);
            pnlXeroAPIConsumerKey.Dock = DockStyle.Top;
            pnlXeroAPIConsumerKey.Location = new Point(0, 196);
            pnlXeroAPIConsumerKey.Name = "pnlXeroAPIConsumerKey";
            pnlXeroAPIConsumerKey.Size = new Size(423, 28);
            pnlXeroAPIConsumerKey.TabIndex = 0;
            // 
            // txtXeroAPIConsumerKey
            // 
            txtXeroAPIConsumerKey.Caption = "Xero: API Consumer Key";
            txtXeroAPIConsumerKey.Location = new Point(3, 0);
            txtXeroAPIConsumerKey.Name = "txtXeroAPIConsumerKey";
            txtXeroAPIConsumerKey.Size = new Size(340, 22);
            txtXeroAPIConsumerKey.TabIndex = 0;
            // 
            // pnlTaxCodePayableDuty
            // 
            pnlTaxCodePayableDuty.Controls.Add(txtTaxCodePayableDuty);
            pnlTaxCodePayableDuty.Dock = DockStyle.Top;
            pnlTaxCodePayableDuty.Location = new Point(0, 168);
            pnlTaxCodePayableDuty.Name = "pnlTaxCodePayableDuty";
            pnlTaxCodePayableDuty.Size = new Size(423, 28);
            pnlTaxCodePayableDuty.TabIndex = 6;
            // 
            // txtTaxCodePayableDuty
            // 
            txtTaxCodePayableDuty.Caption = "Tax Code Payable Duty:";
            txtTaxCodePayableDuty.Location = new Point(3, 0);
            txtTaxCodePayableDuty.Name = "txtTaxCodePayableDuty";
            txtTaxCodePayableDuty.Size = new Size(340, 22);
            txtTaxCodePayableDuty.TabIndex = 0;
            // 
            // pnlTaxCodePayableZero
            // 
            pnlTaxCodePayableZero.Controls.Add(txtTaxCodePayableZero);
            pnlTaxCodePayableZero.Dock = DockStyle.Top;
            pnlTaxCodePayableZero.Location = new Point(0, 140);
            pnlTaxCodePayableZero.Name = "pnlTaxCodePayableZero";
            pnlTaxCodePayableZero.Size = new Size(423, 28);
            pnlTaxCodePayableZero.TabIndex = 5;
            // 
            // txtTaxCodePayableZero
            // 
            txtTaxCodePayableZero.Caption = "Tax Code Payable Zero:";
            txtTaxCodePayableZero.Location = new Point(3, 0);
            txtTaxCodePayableZero.Name = "txtTaxCodePayableZero";
            txtTaxCodePayableZero.Size = new Size(340, 22);
            txtTaxCodePayableZero.TabIndex = 0;
            // 
            // pnlTaxCodePayableStandard
            // 
            pnlTaxCodePayableStandard.Controls.Add(txtTaxCodePayableStandard);
            pnlTaxCodePayableStandard.Dock = DockStyle.Top;
            pnlTaxCodePayableStandard.Location = new Point(0, 112);
            pnlTaxCodePayableStandard.Name = "pnlTaxCodePayableStandard";
            pnlTaxCodePayableStandard.Size = new Size(423, 28);
            pnlTaxCodePayableStandard.TabIndex = 4;
            // 
            // txtTaxCodePayableStandard
            // 
            txtTaxCodePayableStandard.Caption = "Tax Code Payable Standard:";
            txtTaxCodePayableStandard.Location = new Point(3, 0);
            txtTaxCodePayableStandard.Name = "txtTaxCodePayableStandard";
            txtTaxCodePayableStandard.Size = new Size(340, 22);
            txtTaxCodePayableStandard.TabIndex = 0;
            // 
            // pnlTaxCodeReceivableDuty
            // 
            pnlTaxCodeReceivableDuty.Controls.Add(txtTaxCodeReceivableDuty);
            pnlTaxCodeReceivableDuty.Dock = DockStyle.Top;
            pnlTaxCodeReceivableDuty.Location = new Point(0, 84);
            pnlTaxCodeReceivableDuty.Name = "pnlTaxCodeReceivableDuty";
            pnlTaxCodeReceivableDuty.Size = new Size(423, 28);
            pnlTaxCodeReceivableDuty.TabIndex = 3;
            // 
            // txtTaxCodeReceivableDuty
            // 
            txtTaxCodeReceivableDuty.Caption = "Enable Vehicle Activation:";
            txtTaxCodeReceivableDuty.Location = new Point(3, 0);
            txtTaxCodeReceivableDuty.Name = "txtTaxCodeReceivableDuty";
            txtTaxCodeReceivableDuty.Size = new Size(340, 22);
            txtTaxCodeReceivableDuty.TabIndex = 0;
            // 
            // pnlTaxCodeReceivableZero
            // 
            pnlTaxCodeReceivableZero.Controls.Add(txtTaxCodeReceivableZero);
            pnlTaxCodeReceivableZero.Dock = DockStyle.Top;
            pnlTaxCodeReceivableZero.Location = new Point(0, 56);
            pnlTaxCodeReceivableZero.Name = "pnlTaxCodeReceivableZero";
            pnlTaxCodeReceivableZero.Size = new Size(423, 28);
            pnlTaxCodeReceivableZero.TabIndex = 2;
            // 
            // txtTaxCodeReceivableZero
            // 
            txtTaxCodeReceivableZero.Caption = "Campaign Includes Associated Dealers:";
            txtTaxCodeReceivableZero.Location = new Point(3, 0);
            txtTaxCodeReceivableZero.Name = "txtTaxCodeReceivableZero";
            txtTaxCodeReceivableZero.Size = new Size(340, 22);
            txtTaxCodeReceivableZero.TabIndex = 0;
            // 
            // pnlPassword
            // 
            pnlPassword.Controls.Add(txtPassword);
            pnlPassword.Dock = DockStyle.Top;
            pnlPassword.Location = new Point(0, 28);
            pnlPassword.Name = "pnlPassword";
            pnlPassword.Size = new Size(423, 28);
            pnlPassword.TabIndex = 1;
            // 
            // txtPassword
            // 
            txtPassword.Caption = "Username:";
            txtPassword.Location = new Point(3, 0);
            txtPassword.Name = "txtPassword";
            txtPassword.Size = new Size(340, 22);
            txtPassword.TabIndex = 0;
            // 
            // pnlUsername
            // 
            pnlUsername.Controls.Add(txtUsername);
            pnlUsername.Dock = DockStyle.Top;
            pnlUsername.Location = new Point(0, 0);
            pnlUsername.Name = "pnlUsername";
            pnlUsername.Size = new Size(423, 28);
            pnlUsername.TabIndex = 0;
            // 
            // pnlIsActive
            // 
            pnlIsActive.Controls.Add(lblIsActive);
            pnlIsActive.Controls.Add(cboSupplier);
            pnlIsActive.Controls.Add(pnlIsActiveW1);
            pnlIsActive.Dock = DockStyle.Top;
            pnlIsActive.Location = new Point(3, 16);
            pnlIsActive.Name = "pnlIsActive";
            pnlIsActive.Size = new Size(423, 56);
            pnlIsActive.TabIndex = 0;
            // 
            // lblIsActive
            // 
            lblIsActive.Caption = "Is Active:";
            lblIsActive.Location = new Point(3, 3);
            lblIsActive.Name = "lblIsActive";
            lblIsActive.Padding = new Padding(0, 4, 0, 0);
            lblIsActive.Size = new Size(105, 22);
            lblIsActive.TabIndex = 0;
            lblIsActive.TabStop = false;
            // 
            // cboSupplier
            // 
            cboSupplier.Caption = "Supplier:";
            cboSupplier.DropDownWidth = 200;
            cboSupplier.Location = new Point(3, 31);
            cboSupplier.Name = "cboSupplier";
            cboSupplier.Size = new Size(340, 22);
            cboSupplier.TabIndex = 2;
            // 
            // pnlIsActiveW1
            // 
            pnlIsActiveW1.Controls.Add(rdoActive);
            pnlIsActiveW1.Controls.Add(rdoInactive);
            pnlIsActiveW1.Location = new Point(143, 3);
            pnlIsActiveW1.Name = "pnlIsActiveW1";
            pnlIsActiveW1.Size = new Size(200, 22);
            pnlIsActiveW1.TabIndex = 1;
            // 
            // rdoActive
            // 
            rdoActive.Caption = "Active";
            rdoActive.Location = new Point(3, 2);
            rdoActive.Name = "rdoActive";
            rdoActive.Size = new Size(52, 19);
            rdoActive.TabIndex = 0;
            rdoActive.ValueChanged += new EventHandler(OnActiveCheckChange);
            // 
            // rdoInactive
            // 
            rdoInactive.Caption = "Inactive";
            rdoInactive.Location = new Point(61, 2);
            rdoInactive.Name = "rdoInactive";
            rdoInactive.Size = new Size(52, 19);
            rdoInactive.TabIndex = 1;
            rdoInactive.ValueChanged += new EventHandler(OnActiveCheckChange);
            // 
            // pnlHelpTopic
            // 
            pnlHelpTopic.Controls.Add(lblHelpTopic);
            pnlHelpTopic.Dock = DockStyle.Bottom;
            pnlHelpTopic.Location = new Point(3, 634);
            pnlHelpTopic.Name = "pnlHelpTopic";
            pnlHelpTopic.Size = new Size(423, 28);
            pnlHelpTopic.TabIndex = 3;
            // 
            // lblHelpTopic
            // 
            lblHelpTopic.Caption = "Need Help?";
            lblHelpTopic.Image = Base.AppImage.Help;
            lblHelpTopic.Location = new Point(3, 3);
            lblHelpTopic.Name = "lblHelpTopic";
            lblHelpTopic.Size = new Size(290, 17);
            lblHelpTopic.TabIndex = 2;
            lblHelpTopic.TabStop = false;
            // 
            // ExtensionParams
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(grpSettings);
            Name = "ExtensionParams";
            Size = new Size(429, 665);
            grpSettings.ResumeLayout(false);
            pnlOptions.ResumeLayout(false);
            pnlReconnect.ResumeLayout(false);
            pnlConnect.ResumeLayout(false);
            pnlWizard.ResumeLayout(false);
            pnlCampaignName.ResumeLayout(false);
            pnlFilterByVehicleFollowID.ResumeLayout(false);
            pnlEnableVehicleActivation.ResumeLayout(false);
            pnlUpdateRetailPrice.ResumeLayout(false);
            pnlBestContactTime.ResumeLayout(false);
            pnlImageMode.ResumeLayout(false);
            pnlProcessingMode.ResumeLayout(false);
            pnlSupplierVehicleTemplateMode.ResumeLayout(false);
            pnlXeroAPIConsumerSecret.ResumeLayout(false);
            pnlXeroAPIConsumerKey.ResumeLayout(false);
            pnlTaxCodePayableDuty.ResumeLayout(false);
            pnlTaxCodePayableZero.ResumeLayout(false);
            pnlTaxCodePayableStandard.ResumeLayout(false);
            pnlTaxCodeReceivableDuty.ResumeLayout(false);
            pnlTaxCodeReceivableZero.ResumeLayout(false);
            pnlPassword.ResumeLayout(false);
            pnlUsername.ResumeLayout(false);
            pnlIsActive.ResumeLayout(false);
            pnlIsActiveW1.ResumeLayout(false);
            pnlHelpTopic.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region Accessors

        /// <summary>
        /// Plain accessors over the two fields above. The handlers read the current record and form
        /// id through them.
        /// </summary>
        private DOExtenSpec CurrentDataObject_Get()
        {
            return _currentDataObject;
        }

        private void CurrentDataObject_Set(DOExtenSpec value)
        {
            _currentDataObject = value;
        }

        private string FormId_Get()
        {
            return _formId;
        }

        private void FormId_Set(string value)
        {
            _formId = value;
        }

        #endregion

        #region Event Handler

        /// <see cref="Welvorio.RichClient.MC3Controls.View.Base.AppViewBase.Bind(DOBase)"/>.
        public override void Bind(DOBase doBase)
        {
            // A null doBase, or one that is not a DOExtenSpec, leaves the view untouched.
            DOExtenSpec aDataObject = doBase as DOExtenSpec;
            if (aDataObject != null)
            {
                // The finally block clears IsBinding even if a facade call throws, so the
                // ValueChanged handlers do not stay muted after a failed bind.
                try
                {
                    //setting binding flag "IsBinding"
                    IsBinding = true;
                    // The record is stored before any control changes, so handlers fired during or
                    // after binding branch on this record's key.
                    CurrentDataObject_Set(aDataObject);
                    //instance the classes needed to process the information for the bind method
                    BFCompany bFCompany = GetBFCompany(CurrentUserContext);
                    BFVehicle bFVehicle = GetBFVehicle(CurrentUserContext);
                    BFEnvironment bFEnvironment = GetBFEnvironment(CurrentUserContext);

                    //Bind the common data to the control
                    rdoActive.Value = aDataObject.Active;
                    // The two radios are set as a pair so only one is checked. Each change raises
                    // OnActiveCheckChange, which reruns UpdateFormEnabledStatus.
                    rdoInactive.Value = !aDataObject.Active;

                    // Every option panel, the supplier combo and the help row are hidden first, so
                    // a view rebound to another key shows only that key's panels. The branches
                    // below re-show what they use.
                    cboSupplier.Visible = false;
                    pnlUsername.Visible = false;
                    pnlPassword.Visible = false;
                    pnlTaxCodeReceivableZero.Visible = false;
                    pnlTaxCodeReceivableDuty.Visible = false;
                    pnlTaxCodePayableStandard.Visible = false;
                    pnlTaxCodePayableZero.Visible = false;
                    pnlTaxCodePayableDuty.Visible = false;
                    pnlXeroAPIConsumerKey.Visible = false;
                    pnlXeroAPIConsumerSecret.Visible = false;
                    pnlSupplierVehicleTemplateMode.Visible = false;
                    pnlProcessingMode.Visible = false;
                    pnlImageMode.Visible = false;
                    pnlBestContactTime.Visible = false;
                    pnlUpdateRetailPrice.Visible = false;
                    pnlEnableVehicleActivation.Visible = false;
                    pnlFilterByVehicleFollowID.Visible = false;
                    pnlCampaignName.Visible = false;
                    pnlWizard.Visible = false;
                    pnlConnect.Visible = false;
                    pnlReconnect.Visible = false;
                    pnlHelpTopic.Visible = false;
                    // Detaching first keeps the handler from being attached twice when Bind runs
                    // again for a supplier key. A delegate built from the same method and target
                    // compares equal, and removing one that was never attached does nothing.
                    cboSupplier.AddNewSelected -= new EventHandler(AddNewSelectedHandler);

                    // Supplier combo with add-new, then vehicle name, vehicle ID, processing mode
                    // and vehicle template, in that order, plus a help topic. The second text
                    // field is repurposed for the vehicle ID.
                    if (aDataObject.ExtenKey == ExtenSpecKey.EbayMotorsImport) //Ebay Motors Import
                    {
                        // The processing-mode lookup list feeds cboSupplierImportMode below.
                        DOBaseCollection companies = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ImportVehicleProcessingMode, System.Guid.Empty, false);
                        FormId_Set("SupplierForm");
                        cboSupplier.IncludeAddNew = true;
                        cboSupplier.AddNewSelected += new EventHandler(AddNewSelectedHandler);
                        // The supplier list is built with the record's SupplierId passed in, and
                        // that same id is then selected.
                        cboSupplier.SetItems(bFCompany.SelectSuppliers(SalesStatus.None, aDataObject.SupplierId, true));
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        cboSupplier.Visible = true;
                        txtUsername.Caption = "Vehicle Name";
                        txtUsername.Value = aDataObject.VehSupParamUsername;
                        // ShowPanel order gives the screen order, here from top: name, ID,
                        // processing mode, template.
                        ShowPanel(pnlUsername);
                        txtPassword.Caption = "Vehicle ID";
                        txtPassword.Value = aDataObject.VehSupParamPassword;
                        ShowPanel(pnlPassword);
                        cboSupplierImportMode.Caption = "Processing Mode:";
                        cboSupplierImportMode.SetItems(companies);
                        // The stored enum is selected by its integer value, and Fill casts the
                        // selected member back to the same enum.
                        cboSupplierImportMode.SelectedMember = (int)aDataObject.VehSupParamImportVehicleProcessingMode;
                        ShowPanel(pnlProcessingMode);
                        cboSupplierVehicleTemplate.Caption = "Vehicle Template:";
                        cboSupplierVehicleTemplate.SetItems(bFVehicle.SelectVehicleTemplates(aDataObject.VehSupParamVehicleTemplateId, false, true));
                        cboSupplierVehicleTemplate.SelectedGuid = aDataObject.VehSupParamVehicleTemplateId;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        //Help
                        lblHelpTopic.HelpTopic = "ebay_motors_import";
                        pnlHelpTopic.Visible = true;
                        // UpdateControls is called directly because IsBinding makes
                        // CboSupplierImportMode_ValueChanged skip the change just made. It enables
                        // the template combo to match the stored processing mode.
                        UpdateControls();
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.AutoTraderImport || //Auto Trader Import
                        aDataObject.ExtenKey == ExtenSpecKey.RedBookAutomotiveImport || //Redbook Import
                        aDataObject.ExtenKey == ExtenSpecKey.CoxAutomotiveImport || //Cox Automotive Import
                        aDataObject.ExtenKey == ExtenSpecKey.RedBookOnlineImport) //Redbook Online Import
                    {
                        // Four import keys share this branch. It matches the previous branch, but
                        // the second text field holds the image count, and both text fields show a
                        // description.
                        DOBaseCollection companies = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ImportVehicleProcessingMode, System.Guid.Empty, false);
                        FormId_Set("SupplierForm");
                        cboSupplier.IncludeAddNew = true;
                        cboSupplier.AddNewSelected += new EventHandler(AddNewSelectedHandler);
                        cboSupplier.SetItems(bFCompany.SelectSuppliers(SalesStatus.None, aDataObject.SupplierId, true));
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        cboSupplier.Visible = true;
                        txtUsername.Caption = "Company Logon:";
                        txtUsername.Value = aDataObject.VehSupParamUsername;
                        txtUsername.Description = "This logon should be created in the company's Auto Trader Control Panel and not be associated with a specific dealership.";
                        txtUsername.ShowDescription = true;
                        // A visible description needs 20 more pixels: at designer sizes, the text
                        // box grows from 22 to 42 and its panel from 28 to 48.
                        txtUsername.Size = new Size(txtUsername.Width, txtUsername.Height + 20);
                        pnlUsername.Size = new Size(pnlUsername.Width, pnlUsername.Height + 20);
                        ShowPanel(pnlUsername);
                        cboSupplierImportMode.Caption = "Processing Mode:";
                        cboSupplierImportMode.SetItems(companies);
                        cboSupplierImportMode.SelectedMember = (int)aDataObject.VehSupParamImportVehicleProcessingMode;
                        ShowPanel(pnlProcessingMode);
                        cboSupplierVehicleTemplate.Caption = "Vehicle Template:";
                        cboSupplierVehicleTemplate.SetItems(bFVehicle.SelectVehicleTemplates(aDataObject.VehSupParamVehicleTemplateId, false, true));
                        cboSupplierVehicleTemplate.SelectedGuid = aDataObject.VehSupParamVehicleTemplateId;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        txtPassword.Caption = "Image Count:";
                        // The image count is copied as text, and Fill writes txtPassword back to
                        // VehSupParamImageCount without parsing it.
                        txtPassword.Value = aDataObject.VehSupParamImageCount;
                        txtPassword.Description = "This is the quantity of images (1 through 24) registered to the supplier's Auto Trader Control Panel. Select 0 if you are uploading your own thumbnail images (600px minimum width).";
                        txtPassword.ShowDescription = true;
                        txtPassword.Size = new Size(txtPassword.Width, txtPassword.Height + 20);
                        pnlPassword.Size = new Size(pnlPassword.Width, pnlPassword.Height + 20);
                        ShowPanel(pnlPassword);
                        UpdateControls();
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.MotorwaysImport || //Motorways Import
                        aDataObject.ExtenKey == ExtenSpecKey.RentAnAccessoryImport || //Rent An Accessory Import
                        aDataObject.ExtenKey == ExtenSpecKey.CarTrawlerImport || //Car Trawler Import
                        aDataObject.ExtenKey == ExtenSpecKey.StockFeedImport ||
                        aDataObject.ExtenKey == ExtenSpecKey.AuctionWebsiteImport ||
                        aDataObject.ExtenKey == ExtenSpecKey.DealerDumpImport || //Dealer Dump Import
                        aDataObject.ExtenKey == ExtenSpecKey.F24Import || //F24 Import
                        aDataObject.ExtenKey == ExtenSpecKey.GrabOneCarImport || //Grab One Car Import
                        aDataObject.ExtenKey == ExtenSpecKey.CaroneoImport || //Caroneo Import
                        aDataObject.ExtenKey == ExtenSpecKey.TradersInternetImport || //Traders Internet Import
                        aDataObject.ExtenKey == ExtenSpecKey.AplexImport) //Aplex Import
                    {
                        // Eleven import keys share the supplier combo, processing mode and vehicle
                        // template; the nested checks add the per-key extras.
                        DOBaseCollection companies = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ImportVehicleProcessingMode, System.Guid.Empty, false);
                        FormId_Set("SupplierForm");
                        cboSupplier.IncludeAddNew = true;
                        cboSupplier.AddNewSelected += new EventHandler(AddNewSelectedHandler);
                        cboSupplier.SetItems(bFCompany.SelectSuppliers(SalesStatus.None, aDataObject.SupplierId, true));
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        cboSupplier.Visible = true;
                        // Every key of the outer branch except CaroneoImport gets the first text
                        // field; for CaroneoImport its panel stays hidden and Fill does not read
                        // it.
                        if (aDataObject.ExtenKey == ExtenSpecKey.MotorwaysImport ||
                            aDataObject.ExtenKey == ExtenSpecKey.RentAnAccessoryImport ||
                            aDataObject.ExtenKey == ExtenSpecKey.CarTrawlerImport ||
                            aDataObject.ExtenKey == ExtenSpecKey.StockFeedImport ||
                            aDataObject.ExtenKey == ExtenSpecKey.AuctionWebsiteImport ||
                            aDataObject.ExtenKey == ExtenSpecKey.DealerDumpImport ||
                            aDataObject.ExtenKey == ExtenSpecKey.F24Import ||
                            aDataObject.ExtenKey == ExtenSpecKey.GrabOneCarImport ||
                            aDataObject.ExtenKey == ExtenSpecKey.TradersInternetImport ||
                            aDataObject.ExtenKey == ExtenSpecKey.AplexImport)
                        {
                            // The caption defaults to "Folder Name". DealerDumpImport and
                            // TradersInternetImport get "Dealer Code", AplexImport gets
                            // "Registration No" and F24Import gets "Output". StockFeedImport, for
                            // example, keeps "Folder Name".
                            string label = "Folder Name";
                            if (aDataObject.ExtenKey == ExtenSpecKey.DealerDumpImport || aDataObject.ExtenKey == ExtenSpecKey.TradersInternetImport)
                            {
                                label = "Dealer Code";
                            }
                            else if (aDataObject.ExtenKey == ExtenSpecKey.AplexImport)
                            {
                                label = "Registration No";
                            }
                            else if (aDataObject.ExtenKey == ExtenSpecKey.F24Import)
                            {
                                label = "Output";
                            }
                            txtUsername.Caption = label;
                            txtUsername.Value = aDataObject.VehSupParamUsername;
                            ShowPanel(pnlUsername);
                        }
                        cboSupplierImportMode.Caption = "Processing Mode:";
                        cboSupplierImportMode.SetItems(companies);
                        cboSupplierImportMode.SelectedMember = (int)aDataObject.VehSupParamImportVehicleProcessingMode;
                        ShowPanel(pnlProcessingMode);
                        cboSupplierVehicleTemplate.Caption = "Vehicle Template:";
                        cboSupplierVehicleTemplate.SetItems(bFVehicle.SelectVehicleTemplates(aDataObject.VehSupParamVehicleTemplateId, false, true));
                        cboSupplierVehicleTemplate.SelectedGuid = aDataObject.VehSupParamVehicleTemplateId;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        // MotorwaysImport gets a help topic. AuctionWebsiteImport and
                        // CaroneoImport instead get the auction website field, and the other keys
                        // get neither.
                        if (aDataObject.ExtenKey == ExtenSpecKey.MotorwaysImport)
                        {
                            //Help
                            lblHelpTopic.HelpTopic = "motorways_import";
                            pnlHelpTopic.Visible = true;
                        }
                        else if (aDataObject.ExtenKey == ExtenSpecKey.AuctionWebsiteImport ||
                            aDataObject.ExtenKey == ExtenSpecKey.CaroneoImport)
                        {
                            // The auction website lives in the second text field. Fill writes it
                            // back in the AuctionWebsiteImport and CaroneoImport branches, which
                            // are kept apart from the shared group for that reason.
                            txtPassword.Caption = "Auction Website:";
                            txtPassword.Value = aDataObject.VehSupParamAuctionWebsite;
                            ShowPanel(pnlPassword);
                        }
                        // A separate if rather than part of the chain above, so GrabOneCarImport's
                        // help topic is set after that chain has run.
                        if (aDataObject.ExtenKey == ExtenSpecKey.GrabOneCarImport)
                        {
                            //Help
                            lblHelpTopic.HelpTopic = "gateway_2_cars";
                            pnlHelpTopic.Visible = true;
                        }
                        UpdateControls();
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.ManheimCloudWSImport) //Manheim Cloud Web Service Import
                    {
                        DOBaseCollection companies = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ImportVehicleProcessingMode, System.Guid.Empty, false);
                        // A second lookup list, of image processing modes, feeds cboImageMode;
                        // this key adds it on top of the usual import fields.
                        DOBaseCollection managedEntity = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ImportVehicleImageProcessingMode, System.Guid.Empty, false);
                        FormId_Set("SupplierForm");
                        cboSupplier.IncludeAddNew = true;
                        cboSupplier.AddNewSelected += new EventHandler(AddNewSelectedHandler);
                        cboSupplier.SetItems(bFCompany.SelectSuppliers(SalesStatus.None, aDataObject.SupplierId, true));
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        cboSupplier.Visible = true;
                        txtUsername.Caption = "OR Code";
                        txtUsername.Value = aDataObject.VehSupParamUsername;
                        ShowPanel(pnlUsername);
                        cboSupplierImportMode.Caption = "Processing Mode:";
                        cboSupplierImportMode.SetItems(companies);
                        cboSupplierImportMode.SelectedMember = (int)aDataObject.VehSupParamImportVehicleProcessingMode;
                        ShowPanel(pnlProcessingMode);
                        cboSupplierVehicleTemplate.Caption = "Vehicle Template:";
                        cboSupplierVehicleTemplate.SetItems(bFVehicle.SelectVehicleTemplates(aDataObject.VehSupParamVehicleTemplateId, false, true));
                        cboSupplierVehicleTemplate.SelectedGuid = aDataObject.VehSupParamVehicleTemplateId;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        cboImageMode.Caption = "Image Mode:";
                        cboImageMode.SetItems(managedEntity);
                        cboImageMode.SelectedMember = (int)aDataObject.VehSupParamImportVehicleImageProcessingMode;
                        ShowPanel(pnlImageMode);
                        //Help
                        lblHelpTopic.HelpTopic = "manheim_cloud_import";
                        pnlHelpTopic.Visible = true;
                        UpdateControls();
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.YearlyLimitSupplier) //Yearly Limit Supplier
                    {
                        // No supplier combo is shown for this key. The folder path comes from
                        // VehSupParamPassword into the first text field, and Fill writes it back
                        // to VehSupParamPassword.
                        DOBaseCollection companies = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ImportVehicleProcessingMode, System.Guid.Empty, false);
                        txtUsername.Caption = "Folder Path";
                        txtUsername.Value = aDataObject.VehSupParamPassword;
                        ShowPanel(pnlUsername);
                        cboSupplierImportMode.Caption = "Processing Mode:";
                        cboSupplierImportMode.SetItems(companies);
                        cboSupplierImportMode.SelectedMember = (int)aDataObject.VehSupParamImportVehicleProcessingMode;
                        ShowPanel(pnlProcessingMode);
                        cboSupplierVehicleTemplate.Caption = "Vehicle Template:";
                        cboSupplierVehicleTemplate.SetItems(bFVehicle.SelectVehicleTemplates(aDataObject.VehSupParamVehicleTemplateId, false, true));
                        cboSupplierVehicleTemplate.SelectedGuid = aDataObject.VehSupParamVehicleTemplateId;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        UpdateControls();
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.WarrantySupplier)
                    {
                        // The vendor keys (WarrantySupplier, GapSupplier, ServiceContractSupplier)
                        // show only the supplier combo, listing SalesStatus.SaleExtras suppliers,
                        // and use "VendorForm" for add-new.
                        FormId_Set("VendorForm");
                        cboSupplier.IncludeAddNew = true;
                        cboSupplier.AddNewSelected += new EventHandler(AddNewSelectedHandler);
                        cboSupplier.SetItems(bFCompany.SelectSuppliers(SalesStatus.SaleExtras, aDataObject.SupplierId, true));
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        cboSupplier.Visible = true;
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.GapSupplier)
                    {
                        FormId_Set("VendorForm");
                        cboSupplier.IncludeAddNew = true;
                        cboSupplier.AddNewSelected += new EventHandler(AddNewSelectedHandler);
                        cboSupplier.SetItems(bFCompany.SelectSuppliers(SalesStatus.SaleExtras, aDataObject.SupplierId, true));
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        cboSupplier.Visible = true;
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.ServiceContractSupplier)
                    {
                        FormId_Set("VendorForm");
                        cboSupplier.IncludeAddNew = true;
                        cboSupplier.AddNewSelected += new EventHandler(AddNewSelectedHandler);
                        cboSupplier.SetItems(bFCompany.SelectSuppliers(SalesStatus.SaleExtras, aDataObject.SupplierId, true));
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        cboSupplier.Visible = true;
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.InsuranceSupplier) //Insurance Company
                    {
                        // Three check boxes are repurposed with new captions for the insurance
                        // flags, and Fill writes them back in the same order.
                        lblUpdateRetailPrice.Caption = "Update Retail Price:";
                        chkUpdateRetailPrice.Caption = "Update retail price";
                        chkUpdateRetailPrice.Value = aDataObject.VehInsSupParamUpdateRetailPrice;
                        ShowPanel(pnlUpdateRetailPrice);
                        lblEnableVehicleActivation.Caption = "Vehicle Activation:";
                        chkEnableVehicleActivation.Caption = "Do not activate products";
                        chkEnableVehicleActivation.Value = aDataObject.VehInsSupParamDoNotActivateProducts;
                        ShowPanel(pnlEnableVehicleActivation);
                        lblFilterByVehicleFollowID.Caption = "Filter Products:";
                        chkFilterByVehicleFollowID.Caption = "Do not filter products";
                        chkFilterByVehicleFollowID.Value = aDataObject.VehInsSupParamDoNotFilterProducts;
                        ShowPanel(pnlFilterByVehicleFollowID);
                        // The template combo lists users, with the owner contact of the current
                        // user context selected. Fill does not store it; BtnWizard_Click passes
                        // the selected item to RefreshInsuranceProducts.
                        cboSupplierVehicleTemplate.Caption = "Data Owner";
                        cboSupplierVehicleTemplate.SetItems(bFCompany.SelectUsers(CurrentUserContext.OwnerContact.ContactId, true));
                        cboSupplierVehicleTemplate.SelectedGuid = CurrentUserContext.OwnerContact.ContactId;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        btnWizard.Caption = "Refresh Now";
                        ShowPanel(pnlWizard);
                        // Without an internal IP address, the active radios are locked for this
                        // key.
                        pnlIsActiveW1.Enabled = bFCompany.IsInternalIPAddress();
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.AccountPackageReceivableInvoice) //Account Package Receivable Invoice
                    {
                        // Receivable-only accounting export: output folder, segmentation and three
                        // receivable tax codes, with the second text field holding the standard
                        // code.
                        DOBaseCollection companies = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AccountingExportSegmentation, System.Guid.Empty, false);
                        txtUsername.Caption = "Output Folder:";
                        txtUsername.Value = aDataObject.AccPacParamOutputFolder;
                        ShowPanel(pnlUsername);
                        cboSupplierVehicleTemplate.Caption = "Accounting Export Segmentation:";
                        cboSupplierVehicleTemplate.SetItems(companies);
                        cboSupplierVehicleTemplate.SelectedMember = (int)aDataObject.AccPacParamAccountingExportSegmentation;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        txtPassword.Caption = "Tax Code Standard:";
                        txtPassword.Value = aDataObject.AccPacParamTaxCodeReceivableStandard;
                        ShowPanel(pnlPassword);
                        txtTaxCodeReceivableZero.Caption = "Tax Code Zero:";
                        txtTaxCodeReceivableZero.Value = aDataObject.AccPacParamTaxCodeReceivableZero;
                        ShowPanel(pnlTaxCodeReceivableZero);
                        txtTaxCodeReceivableDuty.Caption = "Tax Code Duty:";
                        txtTaxCodeReceivableDuty.Value = aDataObject.AccPacParamTaxCodeReceivableDuty;
                        ShowPanel(pnlTaxCodeReceivableDuty);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.AccountPackage) //Account Package
                    {
                        // Same as the receivable branch, but with captions that name the
                        // receivable side, plus the three payable tax code panels.
                        DOBaseCollection companies = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AccountingExportSegmentation, System.Guid.Empty, false);
                        txtUsername.Caption = "Output Folder:";
                        txtUsername.Value = aDataObject.AccPacParamOutputFolder;
                        ShowPanel(pnlUsername);
                        cboSupplierVehicleTemplate.Caption = "Accounting Export Segmentation:";
                        cboSupplierVehicleTemplate.SetItems(companies);
                        cboSupplierVehicleTemplate.SelectedMember = (int)aDataObject.AccPacParamAccountingExportSegmentation;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        txtPassword.Caption = "Tax Code Receivable Standard:";
                        txtPassword.Value = aDataObject.AccPacParamTaxCodeReceivableStandard;
                        ShowPanel(pnlPassword);
                        txtTaxCodeReceivableZero.Caption = "Tax Code Receivable Zero:";
                        txtTaxCodeReceivableZero.Value = aDataObject.AccPacParamTaxCodeReceivableZero;
                        ShowPanel(pnlTaxCodeReceivableZero);
                        txtTaxCodeReceivableDuty.Caption = "Tax Code Receivable Duty:";
                        txtTaxCodeReceivableDuty.Value = aDataObject.AccPacParamTaxCodeReceivableDuty;
                        ShowPanel(pnlTaxCodeReceivableDuty);
                        txtTaxCodePayableStandard.Caption = "Tax Code Payable Standard:";
                        txtTaxCodePayableStandard.Value = aDataObject.AccPacParamTaxCodePayableStandard;
                        ShowPanel(pnlTaxCodePayableStandard);
                        txtTaxCodePayableZero.Caption = "Tax Code Payable Zero:";
                        txtTaxCodePayableZero.Value = aDataObject.AccPacParamTaxCodePayableZero;
                        ShowPanel(pnlTaxCodePayableZero);
                        txtTaxCodePayableDuty.Caption = "Tax Code Payable Duty:";
                        txtTaxCodePayableDuty.Value = aDataObject.AccPacParamTaxCodePayableDuty;
                        ShowPanel(pnlTaxCodePayableDuty);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.XeroAPI) //Xero API
                    {
                        // Like AccountPackage, with the first text field switched to multiline for
                        // the certificate and the consumer key and secret panels added. The wizard
                        // button here generates the certificate.
                        DOBaseCollection companies = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AccountingExportSegmentation, System.Guid.Empty, false);
                        txtUsername.Caption = "Xero API Certificate:";
                        txtUsername.Value = aDataObject.AccPacParamXeroAPICertificate;
                        txtUsername.Multiline = true;
                        ShowPanel(pnlUsername);
                        txtXeroAPIConsumerKey.Caption = "Xero API Consumer Key:";
                        txtXeroAPIConsumerKey.Value = aDataObject.AccPacParamXeroAPIConsumerKey;
                        ShowPanel(pnlXeroAPIConsumerKey);
                        txtXeroAPIConsumerSecret.Caption = "Xero API Consumer Secret:";
                        txtXeroAPIConsumerSecret.Value = aDataObject.AccPacParamXeroAPIConsumerSecret;
                        ShowPanel(pnlXeroAPIConsumerSecret);
                        btnWizard.Caption = "Setup Wizard";
                        ShowPanel(pnlWizard);
                        cboSupplierVehicleTemplate.Caption = "Accounting Export Segmentation:";
                        cboSupplierVehicleTemplate.SetItems(companies);
                        cboSupplierVehicleTemplate.SelectedMember = (int)aDataObject.AccPacParamAccountingExportSegmentation;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        txtPassword.Caption = "Tax Code Receivable Standard:";
                        txtPassword.Value = aDataObject.AccPacParamTaxCodeReceivableStandard;
                        ShowPanel(pnlPassword);
                        txtTaxCodeReceivableZero.Caption = "Tax Code Receivable Zero:";
                        txtTaxCodeReceivableZero.Value = aDataObject.AccPacParamTaxCodeReceivableZero;
                        ShowPanel(pnlTaxCodeReceivableZero);
                        txtTaxCodeReceivableDuty.Caption = "Tax Code Receivable Duty:";
                        txtTaxCodeReceivableDuty.Value = aDataObject.AccPacParamTaxCodeReceivableDuty;
                        ShowPanel(pnlTaxCodeReceivableDuty);
                        txtTaxCodePayableStandard.Caption = "Tax Code Payable Standard:";
                        txtTaxCodePayableStandard.Value = aDataObject.AccPacParamTaxCodePayableStandard;
                        ShowPanel(pnlTaxCodePayableStandard);
                        txtTaxCodePayableZero.Caption = "Tax Code Payable Zero:";
                        txtTaxCodePayableZero.Value = aDataObject.AccPacParamTaxCodePayableZero;
                        ShowPanel(pnlTaxCodePayableZero);
                        txtTaxCodePayableDuty.Caption = "Tax Code Payable Duty:";
                        txtTaxCodePayableDuty.Value = aDataObject.AccPacParamTaxCodePayableDuty;
                        ShowPanel(pnlTaxCodePayableDuty);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.XeroAPI2) //Xero API2
                    {
                        DOBaseCollection companies = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.AccountingExportSegmentation, System.Guid.Empty, false);
                        // The import-mode combo becomes the organization list, filled from the
                        // stored tenant or a placeholder, never from a live call during Bind.
                        cboSupplierImportMode.Caption = "Xero Organization:";
                        btnConnect.Caption = "Connect to Xero";
                        btnConnect.Enabled = true;
                        btnReconnect.Caption = "Sync Organization Details";
                        btnReconnect.Enabled = false;
                        // With no usable refresh token (empty, whitespace or the literal
                        // "toBeSet"), a single "-" item with Guid.Empty is shown and Connect is
                        // disabled, so the wizard has to run first. A stored token of "toBeSet",
                        // for example, takes this path.
                        if (String.IsNullOrWhiteSpace(aDataObject.AccPacParamXeroAPI2RefreshToken) || aDataObject.AccPacParamXeroAPI2RefreshToken == "toBeSet")
                        {
                            DOBaseCollection organizations = new DOBaseCollection();
                            organizations.Add(new DOLookupExternal() { Name = "-", Id = Guid.Empty });
                            cboSupplierImportMode.SetItems(organizations);
                            cboSupplierImportMode.SelectedIndex = 0;
                            btnConnect.Enabled = false;
                        }
                        else if (aDataObject.AccPacParamXeroTenantId != Guid.Empty)
                        {//We have our tenant settled and saved
                            // Token present and tenant saved: the list holds only the saved
                            // organization, and Reconnect is enabled. A token with no saved tenant
                            // sets no list and leaves Connect enabled to load one.
                            DOBaseCollection organizations = new DOBaseCollection();
                            DOLookupExternal item = new DOLookupExternal() { Name = aDataObject.AccPacParamXeroTenantName, Id = aDataObject.AccPacParamXeroTenantId };
                            organizations.Add(item);
                            cboSupplierImportMode.SetItems(organizations);
                            cboSupplierImportMode.SelectedIndex = 0;
                            btnReconnect.Enabled = true;
                        }
                        lblWizard.Caption = "Access Token:";
                        btnWizard.Caption = "Get Access Token";
                        ShowPanel(pnlWizard);
                        // The organization combo stays disabled until BtnConnect_Click loads a
                        // live list and enables it.
                        cboSupplierImportMode.Enabled = false;
                        ShowPanel(pnlProcessingMode);
                        // Both panels start hidden in the designer; Reconnect is shown but stays
                        // disabled unless a tenant is saved.
                        ShowPanel(pnlConnect);
                        ShowPanel(pnlReconnect);
                        cboSupplierVehicleTemplate.Caption = "Accounting Export Segmentation:";
                        cboSupplierVehicleTemplate.SetItems(companies);
                        cboSupplierVehicleTemplate.SelectedMember = (int)aDataObject.AccPacParamAccountingExportSegmentation;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        txtPassword.Caption = "Tax Code Receivable Standard:";
                        txtPassword.Value = aDataObject.AccPacParamTaxCodeReceivableStandard;
                        ShowPanel(pnlPassword);
                        txtTaxCodeReceivableZero.Caption = "Tax Code Receivable Zero:";
                        txtTaxCodeReceivableZero.Value = aDataObject.AccPacParamTaxCodeReceivableZero;
                        ShowPanel(pnlTaxCodeReceivableZero);
                        txtTaxCodeReceivableDuty.Caption = "Tax Code Receivable Duty:";
                        txtTaxCodeReceivableDuty.Value = aDataObject.AccPacParamTaxCodeReceivableDuty;
                        ShowPanel(pnlTaxCodeReceivableDuty);
                        txtTaxCodePayableStandard.Caption = "Tax Code Payable Standard:";
                        txtTaxCodePayableStandard.Value = aDataObject.AccPacParamTaxCodePayableStandard;
                        ShowPanel(pnlTaxCodePayableStandard);
                        txtTaxCodePayableZero.Caption = "Tax Code Payable Zero:";
                        txtTaxCodePayableZero.Value = aDataObject.AccPacParamTaxCodePayableZero;
                        ShowPanel(pnlTaxCodePayableZero);
                        txtTaxCodePayableDuty.Caption = "Tax Code Payable Duty:";
                        txtTaxCodePayableDuty.Value = aDataObject.AccPacParamTaxCodePayableDuty;
                        ShowPanel(pnlTaxCodePayableDuty);
                        //Save reference to our currentDO
                        txtUsername.Value = aDataObject.AccPacParamXeroAPI2RefreshToken;
                        //Help
                        lblHelpTopic.HelpTopic = "xero_api";
                        pnlHelpTopic.Visible = true;
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.ListingSiteExport)
                    {
                        // Only campaign types with members 1000 or 1001, and durations with
                        // members above zero, are offered.
                        DOBaseCollection persistTypes = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.CampaignTypes, System.Guid.Empty, false).GetItems<DOLookupInternal>(delegate (DOLookupInternal item)
                        {
                            return item.Member == 1001 || item.Member == 1000;
                        });
                        DOBaseCollection durations = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ExportVehicleDuration, System.Guid.Empty, false).GetItems<DOLookupInternal>(delegate (DOLookupInternal item)
                        {
                            return item.Member > 0;
                        });
                        DOBaseCollection insertPositions = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ExportDescInsertPosition, System.Guid.Empty, false);
                        DOBaseCollection contactTimes = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.ExportBestContactTime, System.Guid.Empty, false);
                        cboSupplierVehicleTemplate.Caption = "Campaign Type:";
                        cboSupplierVehicleTemplate.SetItems(persistTypes);
                        cboSupplierVehicleTemplate.SelectedGuid = aDataObject.VehListParamPersistTypeId;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        txtUsername.Caption = "Output";
                        txtUsername.Value = aDataObject.VehListParamAccessToken;
                        // The token fields are read-only because BtnWizard_Click fills them from
                        // the service. Changing the campaign type clears them through
                        // CboSupplierVehicleTemplate_ValueChanged.
                        txtUsername.Enabled = false;
                        ShowPanel(pnlUsername);
                        txtPassword.Caption = "Access Token Secret:";
                        txtPassword.Value = aDataObject.VehListParamAccessTokenSecret;
                        txtPassword.Enabled = false;
                        ShowPanel(pnlPassword);
                        btnWizard.Caption = "Authorize Account";
                        ShowPanel(pnlWizard);
                        txtTaxCodeReceivableZero.Caption = "Home Phone:";
                        txtTaxCodeReceivableZero.Value = aDataObject.VehListParamListingHomePhoneNumber;
                        ShowPanel(pnlTaxCodeReceivableZero);
                        txtTaxCodeReceivableDuty.Caption = "Mobile Phone:";
                        txtTaxCodeReceivableDuty.Value = aDataObject.VehListParamListingMobilePhoneNumber;
                        ShowPanel(pnlTaxCodeReceivableDuty);
                        // Empty ids fall back to defaults: the duration to the last item of the
                        // filtered list, and the insert position and contact time to the first
                        // item. A new record with an empty duration id shows the last duration,
                        // which Fill then saves.
                        Guid durationId = aDataObject.VehListParamListingDurationId;
                        if (durationId == Guid.Empty)
                        {
                            durationId = durations[durations.Count - 1].Id;
                        }
                        cboSupplierImportMode.Caption = "Listing Duration:";
                        cboSupplierImportMode.SetItems(durations);
                        cboSupplierImportMode.SelectedGuid = durationId;
                        ShowPanel(pnlProcessingMode);
                        Guid insertPositionId = aDataObject.VehListParamInsertPositionId;
                        if (insertPositionId == Guid.Empty)
                        {
                            insertPositionId = insertPositions[0].Id;
                        }
                        cboImageMode.Caption = "Insert Position:";
                        cboImageMode.SetItems(insertPositions);
                        cboImageMode.SelectedGuid = insertPositionId;
                        ShowPanel(pnlImageMode);
                        Guid contactTimeId = aDataObject.VehListParamBestContactTimeId;
                        if (contactTimeId == Guid.Empty)
                        {
                            contactTimeId = contactTimes[0].Id;
                        }
                        cboBestContactTime.Caption = "Best Contact Time:";
                        cboBestContactTime.SetItems(contactTimes);
                        cboBestContactTime.SelectedGuid = contactTimeId;
                        ShowPanel(pnlBestContactTime);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.DealerzoneExport)
                    {
                        txtUsername.Caption = "Account Key:";
                        // An empty account key is shown as empty text, and Fill turns empty text
                        // back into Guid.Empty, so the round trip keeps it empty.
                        if (aDataObject.VehListParamAccountKey != Guid.Empty)
                        {
                            txtUsername.Value = aDataObject.VehListParamAccountKey.ToString();
                        }
                        else
                        {
                            txtUsername.Value = string.Empty;
                        }
                        // The account key panel is shown only for an internal support login. The
                        // value is still loaded into the text box, so Fill writes it back
                        // unchanged for other users.
                        if (bFCompany.IsInternalSupportLogin())
                        {
                            ShowPanel(pnlUsername);
                        }
                        lblUpdateRetailPrice.Caption = "Hide Export:";
                        chkUpdateRetailPrice.Caption = "Hide from export";
                        chkUpdateRetailPrice.Value = aDataObject.VehListParamHideDealerzoneExport;
                        ShowPanel(pnlUpdateRetailPrice);
                        //Help
                        lblHelpTopic.HelpTopic = "dealerzone_export";
                        pnlHelpTopic.Visible = true;
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.VXExport)
                    {
                        // The only option for VXExport is the appraisal-notes check box, reusing
                        // the follow-ID panel with a new caption.
                        lblFilterByVehicleFollowID.Caption = "Appraisal Notes:";
                        chkFilterByVehicleFollowID.Caption = "Export appraisal notes";
                        chkFilterByVehicleFollowID.Value = aDataObject.VXExportAppraisalNotes;
                        ShowPanel(pnlFilterByVehicleFollowID);
                        //Help
                        lblHelpTopic.HelpTopic = "vx_export";
                        pnlHelpTopic.Visible = true;
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.GoogleAnalyticsAPI) //Google Analytics API
                    {
                        // Three plain text values, profile ID, local city name and service
                        // account, use the first, second and receivable-zero text fields.
                        txtUsername.Caption = "Profile ID:";
                        txtUsername.Value = aDataObject.VehListParamGoogleAnalyticsProfileID;
                        ShowPanel(pnlUsername);
                        txtPassword.Caption = "Local City Name:";
                        txtPassword.Value = aDataObject.VehListParamGoogleAnalyticsLocalCityName;
                        ShowPanel(pnlPassword);
                        txtTaxCodeReceivableZero.Caption = "Service Account:";
                        txtTaxCodeReceivableZero.Value = aDataObject.VehListParamGoogleAnalyticsServiceAccount;
                        ShowPanel(pnlTaxCodeReceivableZero);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.AutobaseAPI) //Autobase API
                    {
                        txtUsername.Caption = "API Token:";
                        txtUsername.Value = aDataObject.VehListParamAutobaseApiToken;
                        ShowPanel(pnlUsername);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.ServicePlanSupplier) //Service Plan Supplier
                    {
                        // The combo holds only the record's own supplier, loaded by id, and no
                        // add-new handler is attached, so no other supplier can be picked here.
                        DOBaseCollection suppliers = new DOBaseCollection();
                        suppliers.Add(bFCompany.SelectContactBase(aDataObject.SupplierId, false));
                        cboSupplier.SetItems(suppliers);
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        cboSupplier.Visible = true;
                        txtUsername.Caption = "Login Name";
                        txtUsername.Value = aDataObject.VehServicePlanParamUsername;
                        ShowPanel(pnlUsername);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.Total360Supplier) //Total 360 Supplier
                    {
                        // The API key is edited in the first text field and stored in
                        // VehTotal360RefreshToken.
                        txtUsername.Caption = "API Key";
                        txtUsername.Value = aDataObject.VehTotal360RefreshToken;
                        ShowPanel(pnlUsername);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.Workshiplink) //Workshiplink Supplier
                    {
                        // The workshop list holds SalesStatus.Reconditioning suppliers. Add-new
                        // opens "VendorForm", and the combo's caption is changed to "Workshop:".
                        FormId_Set("VendorForm");
                        cboSupplier.IncludeAddNew = true;
                        cboSupplier.AddNewSelected += new EventHandler(AddNewSelectedHandler);
                        cboSupplier.Caption = "Workshop:";
                        cboSupplier.SetItems(bFCompany.SelectSuppliers(SalesStatus.Reconditioning, aDataObject.SupplierId, true));
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        cboSupplier.Visible = true;
                        cboSupplierVehicleTemplate.Caption = "Tax Status:";
                        // Only the five tax statuses named in the predicate are offered.
                        cboSupplierVehicleTemplate.SetItems(bFEnvironment.SelectTaxStatus(Guid.Empty, true).GetItems<DOTaxStatus>(delegate (DOTaxStatus account)
                        {
                            return account.TaxStatusEnum == TaxStatusEnum.None || account.TaxStatusEnum == TaxStatusEnum.ForeignStandardRateMarginWithSaleTax ||
                                  account.TaxStatusEnum == TaxStatusEnum.ForeignStandardRateMarginWithoutSaleTax || account.TaxStatusEnum == TaxStatusEnum.ForeignStandardRateMarginNoZeroWithSaleTax ||
                                  account.TaxStatusEnum == TaxStatusEnum.ForeignStandardRateMarginNoZeroWithoutSaleTax;
                        }));
                        cboSupplierVehicleTemplate.SelectedGuid = aDataObject.VehWorkshipTaxStatus;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                        txtUsername.Caption = "Client Name:";
                        txtUsername.Value = aDataObject.VehWorkshipClientName;
                        ShowPanel(pnlUsername);
                        cboSupplierImportMode.Caption = "Status Sync:";
                        DOBaseCollection statuses = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.SaleSyncStatusType, System.Guid.Empty, false);
                        // A "-" entry with Member -1 is inserted first. It is the item selected
                        // when the stored status sync casts to -1, and Fill casts the selection
                        // back the same way.
                        statuses.Insert(0, new DOLookupInternal() { Member = -1, Name = "-" });
                        cboSupplierImportMode.SetItems(statuses);
                        cboSupplierImportMode.SelectedMember = (int)aDataObject.VehWorkshipSaleStatusSync;
                        ShowPanel(pnlProcessingMode);
                        cboImageMode.Caption = "Incoming Lockdown:";
                        // The vehicle status lookup is copied before two items are renamed for
                        // display.
                        DOBaseCollection allStatuses = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.VehicleStatus, System.Guid.Empty, false).Copy();
                        // The items with members 100 and 200 have "Available" in their names
                        // replaced with "Out" and "Off-Site" respectively.
                        DOBase lockedStatus = allStatuses.GetFirstItem<DOLookupInternal>(delegate (DOLookupInternal status)
                        {
                            return status.Member == 100;
                        });
                        lockedStatus.Name = lockedStatus.Name.Replace("Available", "Out");
                        DOBase offSiteStatus = allStatuses.GetFirstItem<DOLookupInternal>(delegate (DOLookupInternal status)
                        {
                            return status.Member == 200;
                        });
                        offSiteStatus.Name = offSiteStatus.Name.Replace("Available", "Off-Site");
                        cboImageMode.SetItems(allStatuses);
                        // The stored lockdown is selected only when it casts to a positive value;
                        // zero or below leaves the combo's default selection.
                        if ((int)aDataObject.VehWorkshipSaleStatusIncomingLockdown > 0)
                        {
                            cboImageMode.SelectedMember = (int)aDataObject.VehWorkshipSaleStatusIncomingLockdown;
                        }
                        ShowPanel(pnlImageMode);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.BilluptoDeliverAdminFeeWeb) //Billupto Deliver and Admin Fee Web Process
                    {
                        // The supplier combo is filled and selected but stays hidden for this key.
                        // Fill still copies its SelectedGuid into SupplierId.
                        cboSupplier.SetItems(bFCompany.SelectSuppliers(SalesStatus.None, aDataObject.SupplierId, true));
                        cboSupplier.SelectedGuid = aDataObject.SupplierId;
                        txtUsername.Caption = "API Key";
                        txtUsername.Value = aDataObject.FinSupFinCentralRefreshToken;
                        ShowPanel(pnlUsername);
                        // The API key is read-only; it comes from the wizard's registration call.
                        txtUsername.Enabled = false;
                        btnWizard.Caption = "Get API Key";
                        ShowPanel(pnlWizard);
                        // Once an API key is present, the whole wizard panel is disabled, so
                        // registration is offered only while the key is empty.
                        if (!String.IsNullOrWhiteSpace(txtUsername.Value))
                        {
                            pnlWizard.Enabled = false;
                        }
                        pnlIsActiveW1.Enabled = bFCompany.IsInternalIPAddress();
                        txtTaxCodeReceivableZero.Caption = "Default Financier:";
                        // The default financier and referral fee are shown read-only. The fee
                        // decimal is rendered with ToString, and Fill parses it back with
                        // Convert.ToDecimal.
                        txtTaxCodeReceivableZero.Value = aDataObject.FinSupFinCentralDefaultFinancier.ToString();
                        ShowPanel(pnlTaxCodeReceivableZero);
                        txtTaxCodeReceivableZero.Enabled = false;
                        txtTaxCodeReceivableDuty.Caption = "Default Referral Fee:";
                        txtTaxCodeReceivableDuty.Value = aDataObject.FinSupFinCentralDefaultReferralFee.ToString();
                        ShowPanel(pnlTaxCodeReceivableDuty);
                        txtTaxCodeReceivableDuty.Enabled = false;
                        // The Connect button is repurposed here; BtnConnect_Click's second branch
                        // handles it for this key.
                        btnConnect.Caption = "Sync Notification Preferences";
                        ShowPanel(pnlConnect);
                        pnlConnect.Enabled = true;
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.TelvaRexExport) //TelvaRex Export
                    {
                        // The custom script is loaded into the hidden second text field, and the
                        // wizard button opens it for editing.
                        lblUpdateRetailPrice.Caption = "Exclude New Vehicles";
                        chkUpdateRetailPrice.Caption = "Exclude new vehicles from export";
                        chkUpdateRetailPrice.Value = aDataObject.VehTelvaRexExcludeNewVehicles;
                        ShowPanel(pnlUpdateRetailPrice);
                        btnWizard.Caption = "Edit Custom Script";
                        txtPassword.Value = aDataObject.VehTelvaRexCustomScript;
                        ShowPanel(pnlWizard);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.CampaignSupplier) //Campaign Supplier
                    {
                        // Only campaign types with members 1100 or 1101 are offered, and the
                        // selection is stored in VehListParamPersistTypeId.
                        DOBaseCollection campaignTypes = bFEnvironment.SelectLookupInternalCollection(LookupInternalCollection.CampaignTypes, System.Guid.Empty, false).GetItems<DOLookupInternal>(delegate (DOLookupInternal account)
                        {
                            return account.Member == 1100 || account.Member == 1101;
                        });
                        cboSupplierVehicleTemplate.Caption = "Campaign Type:";
                        cboSupplierVehicleTemplate.SetItems(campaignTypes);
                        cboSupplierVehicleTemplate.SelectedGuid = aDataObject.VehListParamPersistTypeId;
                        ShowPanel(pnlSupplierVehicleTemplateMode);
                    }
                    else if (aDataObject.ExtenKey == ExtenSpecKey.InternalListingExport)
                    {
                        // The only change for this key is locking the active radios outside an
                        // internal IP address.
                        pnlIsActiveW1.Enabled = bFCompany.IsInternalIPAddress();
                    }
                    //update the form enabled status
                    UpdateFormEnabledStatus();
                }
                finally
                {
                    // Clearing IsBinding re-arms the ValueChanged handlers for user edits.
                    IsBinding = false;
                }

                // Runs after binding ends and after UpdateFormEnabledStatus, so the button's state
                // comes from GetIsCustomScriptEnabled regardless of what the binding steps set.
                if (aDataObject.ExtenKey == ExtenSpecKey.TelvaRexExport)
                {
                    btnWizard.Enabled = GetIsCustomScriptEnabled();
                }
            }
        }

        /// <summary>
        /// Shows the given panel and brings it to the front
        /// </summary>
        /// <param name="panel">The panel to show</param>
        private void ShowPanel(Panel panel)
        {
            // Visibility alone is not enough, because the stacking order decides the layout.
            panel.Visible = true;
            // BringToFront moves the panel to index 0 of pnlOptions.Controls. Docked controls are
            // laid out from the back of that collection, so the front one is placed last and sits
            // lowest. Each call therefore stacks the panel under those shown before it, and
            // calling for username then password puts username above password.
            panel.BringToFront();
        }

        /// <see cref="Welvorio.RichClient.MC3Controls.View.Base.AppViewBase.Fill(DOBase)"/>.
        public override void Fill(DOBase doBase)
        {
            // A null doBase, or one that is not a DOExtenSpec, writes nothing.
            DOExtenSpec aDataObject = doBase as DOExtenSpec;
            if (aDataObject != null)
            {
                // Active and SupplierId are written for every key before the per-key branch, so
                // they are set even for keys with no branch below.
                aDataObject.Active = rdoActive.Value;
                //IsActive
                aDataObject.SupplierId = cboSupplier.SelectedGuid;
                //Supplier
                if (aDataObject.ExtenKey == ExtenSpecKey.EbayMotorsImport) //Ebay Motors Import
                {
                    // Mirrors the matching Bind branch field for field: first text field, second
                    // text field, processing mode, template.
                    aDataObject.VehSupParamUsername = txtUsername.Value; // Username
                    aDataObject.VehSupParamPassword = txtPassword.Value; // Password
                    aDataObject.VehSupParamImportVehicleProcessingMode = (ImportVehicleProcessingMode)cboSupplierImportMode.SelectedMember; // Processing Mode
                    aDataObject.VehSupParamVehicleTemplateId = cboSupplierVehicleTemplate.SelectedGuid; // Vehicle Template
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.AutoTraderImport || //Auto Trader Import
                    aDataObject.ExtenKey == ExtenSpecKey.RedBookAutomotiveImport || //Redbook Automotive Import
                    aDataObject.ExtenKey == ExtenSpecKey.CoxAutomotiveImport || //Cox Automotive Import
                    aDataObject.ExtenKey == ExtenSpecKey.RedBookOnlineImport) //Redbook Online Import
                {
                    aDataObject.VehSupParamUsername = txtUsername.Value; // Username
                    // The image count is copied back as text without validation.
                    aDataObject.VehSupParamImageCount = txtPassword.Value; // Quantity
                    aDataObject.VehSupParamImportVehicleProcessingMode = (ImportVehicleProcessingMode)cboSupplierImportMode.SelectedMember; // Processing Mode
                    aDataObject.VehSupParamVehicleTemplateId = cboSupplierVehicleTemplate.SelectedGuid; // Vehicle Template
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.MotorwaysImport || //Motorways Import
                    aDataObject.ExtenKey == ExtenSpecKey.RentAnAccessoryImport || //Rent An Accessory Import
                    aDataObject.ExtenKey == ExtenSpecKey.CarTrawlerImport || //Car Trawler Import
                    aDataObject.ExtenKey == ExtenSpecKey.StockFeedImport ||
                    aDataObject.ExtenKey == ExtenSpecKey.DealerDumpImport || //Dealer Dump Import
                    aDataObject.ExtenKey == ExtenSpecKey.F24Import || //F24 Import
                    aDataObject.ExtenKey == ExtenSpecKey.GrabOneCarImport || //Grab One Car Import
                    aDataObject.ExtenKey == ExtenSpecKey.TradersInternetImport || //Traders Internet Import
                    aDataObject.ExtenKey == ExtenSpecKey.AplexImport) //Aplex Import
                {
                    // These keys write back the first text field, processing mode and template.
                    // AuctionWebsiteImport and CaroneoImport have their own branches because they
                    // also store the auction website.
                    aDataObject.VehSupParamUsername = txtUsername.Value; // Username
                    aDataObject.VehSupParamImportVehicleProcessingMode = (ImportVehicleProcessingMode)cboSupplierImportMode.SelectedMember; // Processing Mode
                    aDataObject.VehSupParamVehicleTemplateId = cboSupplierVehicleTemplate.SelectedGuid; // Vehicle Template
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.AuctionWebsiteImport)
                {
                    aDataObject.VehSupParamUsername = txtUsername.Value; // Username
                    aDataObject.VehSupParamImportVehicleProcessingMode = (ImportVehicleProcessingMode)cboSupplierImportMode.SelectedMember; // Processing Mode
                    aDataObject.VehSupParamVehicleTemplateId = cboSupplierVehicleTemplate.SelectedGuid; // Vehicle Template
                    // The auction website comes from the second text field, as set up in Bind.
                    aDataObject.VehSupParamAuctionWebsite = txtPassword.Value; // Auction Website
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.ManheimCloudWSImport) //Manheim Cloud Web Service Import
                {
                    aDataObject.VehSupParamUsername = txtUsername.Value; // Username
                    aDataObject.VehSupParamImportVehicleProcessingMode = (ImportVehicleProcessingMode)cboSupplierImportMode.SelectedMember; // Processing Mode
                    aDataObject.VehSupParamVehicleTemplateId = cboSupplierVehicleTemplate.SelectedGuid; // Vehicle Template
                    // The selected image mode member is cast back to
                    // ImportVehicleImageProcessingMode.
                    aDataObject.VehSupParamImportVehicleImageProcessingMode = (ImportVehicleImageProcessingMode)cboImageMode.SelectedMember; // Image Mode
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.CaroneoImport) //Caroneo Import
                {
                    // No username is written for this key, matching Bind, which leaves its first
                    // text field hidden.
                    aDataObject.VehSupParamImportVehicleProcessingMode = (ImportVehicleProcessingMode)cboSupplierImportMode.SelectedMember; // Processing Mode
                    aDataObject.VehSupParamVehicleTemplateId = cboSupplierVehicleTemplate.SelectedGuid; // Vehicle Template
                    aDataObject.VehSupParamAuctionWebsite = txtPassword.Value; // Auction Website
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.InsuranceSupplier) //Insurance Company
                {
                    // Only the three flags are stored; the data owner selection is used only by
                    // the refresh wizard.
                    aDataObject.VehInsSupParamUpdateRetailPrice = chkUpdateRetailPrice.Value;
                    aDataObject.VehInsSupParamDoNotActivateProducts = chkEnableVehicleActivation.Value;
                    aDataObject.VehInsSupParamDoNotFilterProducts = chkFilterByVehicleFollowID.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.AccountPackageReceivableInvoice) //Account Package Receivable Invoice
                {
                    // The output folder and the standard receivable tax code come from the two
                    // generic text fields, and segmentation is cast back from the template combo's
                    // member.
                    aDataObject.AccPacParamOutputFolder = txtUsername.Value;
                    aDataObject.AccPacParamTaxCodeReceivableStandard = txtPassword.Value;
                    aDataObject.AccPacParamAccountingExportSegmentation = (AccountingExportSegmentation)cboSupplierVehicleTemplate.SelectedMember;
                    aDataObject.AccPacParamTaxCodeReceivableZero = txtTaxCodeReceivableZero.Value;
                    aDataObject.AccPacParamTaxCodeReceivableDuty = txtTaxCodeReceivableDuty.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.AccountPackage) //Account Package
                {
                    aDataObject.AccPacParamOutputFolder = txtUsername.Value;
                    aDataObject.AccPacParamTaxCodeReceivableStandard = txtPassword.Value;
                    aDataObject.AccPacParamAccountingExportSegmentation = (AccountingExportSegmentation)cboSupplierVehicleTemplate.SelectedMember;
                    aDataObject.AccPacParamTaxCodeReceivableZero = txtTaxCodeReceivableZero.Value;
                    aDataObject.AccPacParamTaxCodeReceivableDuty = txtTaxCodeReceivableDuty.Value;
                    aDataObject.AccPacParamTaxCodePayableStandard = txtTaxCodePayableStandard.Value;
                    aDataObject.AccPacParamTaxCodePayableZero = txtTaxCodePayableZero.Value;
                    aDataObject.AccPacParamTaxCodePayableDuty = txtTaxCodePayableDuty.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.XeroAPI) //Xero API
                {
                    // The certificate comes from the multiline first text field, and the consumer
                    // key and secret come from their own fields.
                    aDataObject.AccPacParamXeroAPICertificate = txtUsername.Value;
                    aDataObject.AccPacParamTaxCodeReceivableStandard = txtPassword.Value;
                    aDataObject.AccPacParamAccountingExportSegmentation = (AccountingExportSegmentation)cboSupplierVehicleTemplate.SelectedMember;
                    aDataObject.AccPacParamTaxCodeReceivableZero = txtTaxCodeReceivableZero.Value;
                    aDataObject.AccPacParamTaxCodeReceivableDuty = txtTaxCodeReceivableDuty.Value;
                    aDataObject.AccPacParamTaxCodePayableStandard = txtTaxCodePayableStandard.Value;
                    aDataObject.AccPacParamTaxCodePayableZero = txtTaxCodePayableZero.Value;
                    aDataObject.AccPacParamTaxCodePayableDuty = txtTaxCodePayableDuty.Value;
                    aDataObject.AccPacParamXeroAPIConsumerKey = txtXeroAPIConsumerKey.Value;
                    aDataObject.AccPacParamXeroAPIConsumerSecret = txtXeroAPIConsumerSecret.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.XeroAPI2) //Xero API 2
                {
                    aDataObject.AccPacParamTaxCodeReceivableStandard = txtPassword.Value;
                    aDataObject.AccPacParamAccountingExportSegmentation = (AccountingExportSegmentation)cboSupplierVehicleTemplate.SelectedMember;
                    aDataObject.AccPacParamTaxCodeReceivableZero = txtTaxCodeReceivableZero.Value;
                    aDataObject.AccPacParamTaxCodeReceivableDuty = txtTaxCodeReceivableDuty.Value;
                    aDataObject.AccPacParamTaxCodePayableStandard = txtTaxCodePayableStandard.Value;
                    aDataObject.AccPacParamTaxCodePayableZero = txtTaxCodePayableZero.Value;
                    aDataObject.AccPacParamTaxCodePayableDuty = txtTaxCodePayableDuty.Value;
                    // With the "-" placeholder selected, the tenant id becomes Guid.Empty, which
                    // Bind later reads as no saved organization.
                    aDataObject.AccPacParamXeroTenantId = cboSupplierImportMode.SelectedGuid;
                    // When nothing is selected, the previous tenant name is left as it was.
                    if (cboSupplierImportMode.SelectedValue != null)
                    {
                        aDataObject.AccPacParamXeroTenantName = cboSupplierImportMode.SelectedValue.Name;
                    }
                    // The refresh token comes from the hidden first text field, which the Connect
                    // and Reconnect handlers update after each token refresh.
                    aDataObject.AccPacParamXeroAPI2RefreshToken = txtUsername.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.ListingSiteExport)
                {
                    // Eight listing values come back from the controls Bind used, including the
                    // token fields filled by the wizard.
                    aDataObject.VehListParamPersistTypeId = cboSupplierVehicleTemplate.SelectedGuid;
                    aDataObject.VehListParamAccessToken = txtUsername.Value;
                    aDataObject.VehListParamAccessTokenSecret = txtPassword.Value;
                    aDataObject.VehListParamListingHomePhoneNumber = txtTaxCodeReceivableZero.Value;
                    aDataObject.VehListParamListingMobilePhoneNumber = txtTaxCodeReceivableDuty.Value;
                    aDataObject.VehListParamListingDurationId = cboSupplierImportMode.SelectedGuid;
                    aDataObject.VehListParamInsertPositionId = cboImageMode.SelectedGuid;
                    aDataObject.VehListParamBestContactTimeId = cboBestContactTime.SelectedGuid;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.DealerzoneExport)
                {
                    // Non-empty text must parse as a Guid, and new Guid throws FormatException
                    // otherwise. Active and SupplierId have already been written by then.
                    if (txtUsername.Value.Length > 0)
                    {
                        aDataObject.VehListParamAccountKey = new Guid(txtUsername.Value);
                    }
                    else
                    {
                        aDataObject.VehListParamAccountKey = Guid.Empty;
                    }
                    // The hide-export flag comes from the reused retail-price check box.
                    aDataObject.VehListParamHideDealerzoneExport = chkUpdateRetailPrice.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.VXExport)
                {
                    aDataObject.VXExportAppraisalNotes = chkFilterByVehicleFollowID.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.GoogleAnalyticsAPI) //Google Analytics API
                {
                    // The profile ID, local city name and service account come from the first,
                    // second and receivable-zero text fields.
                    aDataObject.VehListParamGoogleAnalyticsProfileID = txtUsername.Value;
                    aDataObject.VehListParamGoogleAnalyticsLocalCityName = txtPassword.Value;
                    aDataObject.VehListParamGoogleAnalyticsServiceAccount = txtTaxCodeReceivableZero.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.AutobaseAPI) //Autobase API
                {
                    aDataObject.VehListParamAutobaseApiToken = txtUsername.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.ServicePlanSupplier) //Service Plan Supplier
                {
                    // Only the login name is written; the supplier id came from the combo above.
                    aDataObject.VehServicePlanParamUsername = txtUsername.Value; // Username
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.Total360Supplier) //Total 360 Supplier
                {
                    aDataObject.VehTotal360RefreshToken = txtUsername.Value; // Refresh Token
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.Workshiplink) //Workshiplink Supplier
                {
                    // The tax status id comes from the template combo. The status sync and
                    // lockdown members are cast back to their enums, and the "-" entry gives -1.
                    aDataObject.VehWorkshipTaxStatus = cboSupplierVehicleTemplate.SelectedGuid;
                    aDataObject.VehWorkshipClientName = txtUsername.Value;
                    aDataObject.VehWorkshipSaleStatusSync = (SaleSyncStatusType)cboSupplierImportMode.SelectedMember;
                    aDataObject.VehWorkshipSaleStatusIncomingLockdown = (SaleLockdownCondition)cboImageMode.SelectedMember;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.BilluptoDeliverAdminFeeWeb) //Billupto Deliver and Admin Fee Web Process
                {
                    // Convert.ToDecimal parses with the current culture. Text "150" gives 150,
                    // while an empty string throws FormatException.
                    aDataObject.FinSupFinCentralRefreshToken = txtUsername.Value;
                    aDataObject.FinSupFinCentralDefaultFinancier = txtTaxCodeReceivableZero.Value;
                    aDataObject.FinSupFinCentralDefaultReferralFee = Convert.ToDecimal(txtTaxCodeReceivableDuty.Value);
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.TelvaRexExport) //TelvaRex Export
                {
                    aDataObject.VehTelvaRexExcludeNewVehicles = chkUpdateRetailPrice.Value;
                    // The script comes from the hidden second text field, which BtnWizard_Click
                    // updates when the script dialog closes with OK.
                    aDataObject.VehTelvaRexCustomScript = txtPassword.Value;
                }
                else if (aDataObject.ExtenKey == ExtenSpecKey.CampaignSupplier) //Campaign Supplier
                {
                    aDataObject.VehListParamPersistTypeId = cboSupplierVehicleTemplate.SelectedGuid;
                }
                // A separate if after the chain; each key matches only one branch. The folder path
                // goes back into VehSupParamPassword, the field Bind read it from.
                if (aDataObject.ExtenKey == ExtenSpecKey.YearlyLimitSupplier) //Yearly Limit Supplier
                {
                    aDataObject.VehSupParamPassword = txtUsername.Value; // Folder Path
                    aDataObject.VehSupParamImportVehicleProcessingMode = (ImportVehicleProcessingMode)cboSupplierImportMode.SelectedMember; // Processing Mode
                    aDataObject.VehSupParamVehicleTemplateId = cboSupplierVehicleTemplate.SelectedGuid; // Vehicle Template
                }
            }
        }

        /// <summary>
        /// Runs when the supplier combo's add-new item is chosen, which is possible only for the
        /// keys whose Bind branch attached this handler.
        /// </summary>
        private void AddNewSelectedHandler(object sender, EventArgs e)
        {
            // The form id set by Bind decides which form the command builds; a null form ends the
            // handler without changes.
            AppFormBase childForm = OnCreateFormCommandInvoked(this,
                                                    new CommandEventArgs(FormId_Get()));
            if (childForm != null)
            {
                // Only an OK result adds the new record to the combo and selects it by id, so the
                // next Fill stores it as SupplierId.
                if (childForm.ShowDialog(this) == DialogResult.OK)
                {
                    cboSupplier.AddItem(childForm.CurrentDataObject);
                    cboSupplier.SelectedGuid = childForm.CurrentDataObject.Id;
                }
            }
        }

        /// <summary>
        /// Manages the behaviour of the OnActiveChange event
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">The event arguments</param>
        private void OnActiveCheckChange(object sender, EventArgs e)
        {
            // A toggle of either radio re-enables or disables the supplier combo and the option
            // panels.
            UpdateFormEnabledStatus();
        }

        /// <summary>
        /// Each branch calls Fill first, so the record carries the values on screen before any
        /// service call, then writes results back into the controls that Fill reads next time.
        /// </summary>
        private void BtnWizard_Click(object sender, EventArgs e)
        {
            if (CurrentDataObject_Get().ExtenKey == ExtenSpecKey.ListingSiteExport)
            {
                Fill(CurrentDataObject_Get());
                // Anything but Yes stops before any service call; Fill has already updated the
                // record.
                if (ShowMessage("WebApp URL", "Are you sure you want to configure the ManheimCloud import framework as a production site?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                BFInterface bFInterface = GetBFInterface(CurrentUserContext);
                // The first call's result collection is read at index 0 and cast to
                // DOLookupExternal. That item is sent back in the second call with the server text
                // the user entered.
                DOLookupExternal item = (DOLookupExternal)bFInterface.RunExtensionSpec(CurrentDataObject_Get(), ExtenServiceType.GenericPurpose)[0];
                CustomTextDialog dialog = new CustomTextDialog("WebApp URL", "Please specify the Manheim Import Server:", string.Empty);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    item.Description = dialog.TextValue.Trim();
                    DOLookupExternal result = (DOLookupExternal)bFInterface.RunExtensionSpec(CurrentDataObject_Get(), ExtenServiceType.GenericPurpose, item)[0];
                    // The returned Name and Reference fill the read-only token fields, which Fill
                    // then stores as the access token and secret.
                    txtUsername.Value = result.Name;
                    txtPassword.Value = result.Reference;
                    ShowMessage("WebApp URL", "Configuration completed.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (CurrentDataObject_Get().ExtenKey == ExtenSpecKey.XeroAPI) //Xero API
            {
                Fill(CurrentDataObject_Get());
                if (ShowMessage("Xero API - Setup", "Do you want to launch the setup wizard for Private Xero App?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    BFEnvironment bFEnvironment = GetBFEnvironment(CurrentUserContext);
                    // CreateCert returns two strings: the first goes into the certificate field,
                    // the second to the clipboard.
                    DOLookupExternal item = bFEnvironment.CreateCert();
                    txtUsername.Value = item.TemporaryFieldString1;
                    Clipboard.SetText(item.TemporaryFieldString2);
                    ShowMessage("Xero API - Setup", "Certificates generated and setup is ready with your browser window to proceed with the wizard. The sensitive information for the contents of the certificate is automatically copied to clipboard and the companion text file. Please use it ONLY where necessary.", MessageBoxButtons.OK, MessageBoxIcon.Question);
                    Process.Start("https://developer.xero.com/myapps/welvorio-private");
                }
            }
            else if (CurrentDataObject_Get().ExtenKey == ExtenSpecKey.XeroAPI2) //Xero API 2
            {
                Fill(CurrentDataObject_Get());
                if (ShowMessage("Xero API - Setup", "Do you want to launch the setup wizard for Xero App?", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Connect is enabled as soon as the user confirms, because Bind disabled it
                    // when no refresh token was stored.
                    btnConnect.Enabled = true;
                    BFInterface bFInterface = GetBFInterface(CurrentUserContext);
                    AccPackageXeroAPI2 accPackageXeroAPI2 = ((AccPackageXeroAPI2)bFInterface.CreateExtension(ExtenSpecKey.XeroAPI2));
                    Process.Start(accPackageXeroAPI2.GetXeroConnectUrl());
                }
            }
            else if (CurrentDataObject_Get().ExtenKey == ExtenSpecKey.InsuranceSupplier) //Insurance Company
            {
                Fill(CurrentDataObject_Get());
                // The wait cursor is restored in the finally block even if the refresh throws; the
                // success message is shown only when the call returns.
                Cursor currCursor = Cursor.Current;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    BFDealerzone bFDealerzone = new BFDealerzone(CurrentUserContext);
                    // The selected data owner is passed through an as-cast, so an item that is not
                    // a DOContactBase arrives as null.
                    bFDealerzone.RefreshInsuranceProducts(cboSupplierVehicleTemplate.SelectedValue as DOContactBase);
                }
                finally
                {
                    Cursor.Current = currCursor;
                }
                ShowMessage("Account Management", "Refreshing Company's Services completed successfully.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else if (CurrentDataObject_Get().ExtenKey == ExtenSpecKey.BilluptoDeliverAdminFeeWeb)
            {
                //Get the feed username and set as supplier
                Fill(CurrentDataObject_Get());
                BFDealerzone bFDealerzone = GetBFDealerzone(CurrentUserContext);
                // The registered user name becomes the API key in the read-only first text field,
                // and the button is disabled so registration runs once per view.
                txtUsername.Value = bFDealerzone.RegisterDorsaFenUser();
                btnWizard.Enabled = false;
            }
            else if (CurrentDataObject_Get().ExtenKey == ExtenSpecKey.TelvaRexExport)
            {
                Fill(CurrentDataObject_Get());
                // The dialog is seeded from the record's script, which Fill has just copied from
                // the hidden text field. It opens at 800 by 600.
                CustomTextDialog dialog = new CustomTextDialog("Custom Script", "Please edit the SQL text below: ", CurrentDataObject_Get().VehTelvaRexCustomScript);
                dialog.Size = new Size(800, 600);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // The script is kept in the hidden txtPassword, and Fill copies it into
                    // VehTelvaRexCustomScript.
                    txtPassword.Value = dialog.TextValue;
                }
            }
        }

        private void CboSupplierVehicleTemplate_ValueChanged(object sender, EventArgs e)
        {
            // For ListingSiteExport, a user change of campaign type clears both token fields, so
            // tokens from one campaign type are not saved with another. IsBinding keeps Bind's own
            // selection from clearing them.
            if (IsBinding == false && CurrentDataObject_Get().ExtenKey == ExtenSpecKey.ListingSiteExport)
            {
                txtUsername.Value = string.Empty;
                txtPassword.Value = string.Empty;
            }
        }

        private void CboSupplierImportMode_ValueChanged(object sender, EventArgs e)
        {
            // Bind's own changes are ignored here; Bind calls UpdateControls directly when it
            // needs to.
            if (IsBinding == false)
            {
                ExtenSpecKey extenKey = CurrentDataObject_Get().ExtenKey;
                // Only keys that use this combo as a processing mode rerun UpdateControls. Other
                // keys use it for organizations, durations or status sync, and must not toggle the
                // template combo.
                if (extenKey == ExtenSpecKey.EbayMotorsImport ||
                    extenKey == ExtenSpecKey.AutoTraderImport ||
                    extenKey == ExtenSpecKey.RedBookAutomotiveImport ||
                    extenKey == ExtenSpecKey.MotorwaysImport ||
                    extenKey == ExtenSpecKey.RentAnAccessoryImport ||
                    extenKey == ExtenSpecKey.CarTrawlerImport ||
                    extenKey == ExtenSpecKey.StockFeedImport ||
                    extenKey == ExtenSpecKey.AuctionWebsiteImport ||
                    extenKey == ExtenSpecKey.DealerDumpImport ||
                    extenKey == ExtenSpecKey.ManheimCloudWSImport ||
                    extenKey == ExtenSpecKey.F24Import ||
                    extenKey == ExtenSpecKey.GrabOneCarImport ||
                    extenKey == ExtenSpecKey.CaroneoImport ||
                    extenKey == ExtenSpecKey.TradersInternetImport ||
                    extenKey == ExtenSpecKey.AplexImport ||
                    extenKey == ExtenSpecKey.CoxAutomotiveImport ||
                    extenKey == ExtenSpecKey.RedBookOnlineImport ||
                    extenKey == ExtenSpecKey.YearlyLimitSupplier)
                {
                    UpdateControls();
                }
            }
        }

        /// <summary>
        /// Updates the tab order and the enabled status of the options
        /// </summary>
        private void UpdateFormEnabledStatus()
        {
            // Tab indexes count down from Controls.Count, so the front panel, which is shown
            // lowest, gets the highest index. With three panels, indexes 0, 1 and 2 get 3, 2 and
            // 1, and tabbing follows top-to-bottom order.
            for (int i = 0; i < pnlOptions.Controls.Count; i++)
            {
                pnlOptions.Controls[i].TabIndex = pnlOptions.Controls.Count - i;
            }
            // The supplier combo sits outside pnlOptions, so both follow the Active radio
            // separately.
            cboSupplier.Enabled = rdoActive.Value;
            pnlOptions.Enabled = rdoActive.Value;
        }

        /// <summary>
        /// Enables the vehicle template only for the processing modes that use it
        /// </summary>
        private void UpdateControls()
        {
            // The template combo is enabled only when the processing mode member is 0 or 100. A
            // member of 200, for example, disables it.
            if (cboSupplierImportMode.SelectedMember == 0 || cboSupplierImportMode.SelectedMember == 100)
            {
                cboSupplierVehicleTemplate.Enabled = true;
                return;
            }
            cboSupplierVehicleTemplate.Enabled = false;
        }

        private void BtnConnect_Click(object sender, EventArgs e)
        {
            // Xero connect reloads the spec, refreshes the access token and loads the live
            // organization list into the combo.
            if (CurrentDataObject_Get().ExtenKey == ExtenSpecKey.XeroAPI2) //Xero API 2
            {
                BFInterface bFInterface = GetBFInterface(CurrentUserContext);
                // The current record is replaced by the stored spec, so the tenant lookup below
                // and later Fill calls use the saved state, not the previously bound object.
                CurrentDataObject_Set(bFInterface.SelectExtensionSpec(ExtenSpecKey.XeroAPI2));
                DOBaseCollection loading = new DOBaseCollection();
                loading.Add(new DOLookupExternal() { Name = "Loading...", Id = Guid.Empty });
                // A "Loading..." placeholder is shown while the token refresh and organization
                // calls run.
                cboSupplierImportMode.SetItems(loading);
                cboSupplierImportMode.SelectedIndex = 0;
                try
                {
                    AccPackageXeroAPI2 accPackageXeroAPI2 = ((AccPackageXeroAPI2)bFInterface.CreateExtension(ExtenSpecKey.XeroAPI2)); //Xero API 2
                    MCXeroToken tokenDO = accPackageXeroAPI2.RefreshAccessToken();
                    // The new refresh token goes into the hidden first text field so the next Fill
                    // stores it.
                    txtUsername.Value = tokenDO.RefreshToken;
                    //Pull updated list of Xero Organizations
                    DOBaseCollection tenants = accPackageXeroAPI2.GetOrganisationList(false);
                    cboSupplierImportMode.Enabled = true;
                    cboSupplierImportMode.SetItems(tenants);
                    // The saved tenant is reselected only if it is still in the returned list;
                    // otherwise the combo keeps the default selection that SetItems gives it.
                    if (tenants.Contains(CurrentDataObject_Get().AccPacParamXeroTenantId))
                    {
                        cboSupplierImportMode.SelectedGuid = CurrentDataObject_Get().AccPacParamXeroTenantId;
                    }
                }
                catch (Exception x)
                {
                    // Argument and validation errors reset the list to a disabled "-" placeholder
                    // with Guid.Empty. Every exception's message is then shown.
                    if (x is ArgumentException || x is ValidationException)
                    {
                        //We clear the items and set insert a fake connection with '-'
                        DOBaseCollection organizations = new DOBaseCollection();
                        DOLookupExternal item = new DOLookupExternal() { Name = "-", Id = Guid.Empty };
                        organizations.Add(item);
                        cboSupplierImportMode.SetItems(organizations);
                        cboSupplierImportMode.SelectedIndex = 0;
                        cboSupplierImportMode.Enabled = false;
                    }
                    MessageBox.Show(x.Message.ToString(), "Core");
                }
            }
            else if (CurrentDataObject_Get().ExtenKey == ExtenSpecKey.BilluptoDeliverAdminFeeWeb)
            {
                // Fill first, so the default financier name and referral fee typed on screen are
                // on the record the predicates read.
                Fill(CurrentDataObject_Get());
                BFCompany bFCompany = GetBFCompany(CurrentUserContext);
                BFTrade bFTrade = GetBFTrade(CurrentUserContext);
                BFEnvironment bFEnvironment = GetBFEnvironment(CurrentUserContext);
                // Looks for a Finance supplier whose name equals the default financier text;
                // IsDefaultFinancier reads it from the record.
                DOContactBase financier = bFCompany.SelectSuppliers(SalesStatus.Finance, Guid.Empty, false).GetFirstItem<DOContactBase>(IsDefaultFinancier);
                if (financier == null)
                {
                    // With no match, a financier company is created with the default name and
                    // Finance status, given four foreign-margin tax statuses, and saved.
                    financier = bFCompany.CreateCompany(ContactType.Financier);
                    financier.Name = CurrentDataObject_Get().FinSupFinCentralDefaultFinancier;
                    financier.SalesStatus = SalesStatus.Finance;
                    financier.ContactExtFin = bFCompany.CreateContactExtFin(financier);
                    financier.ContactExtFin.BuyCostEstTaxStatusEnum = TaxStatusEnum.ForeignStandardRateMarginNoZeroWithSaleTax;
                    financier.ContactExtFin.CostEstTaxStatusEnum = TaxStatusEnum.ForeignStandardRateMarginNoZeroWithSaleTax;
                    financier.ContactExtFin.BuyCostReferralTaxStatusEnum = TaxStatusEnum.ForeignStandardRateMarginNoZeroWithSaleTax;
                    financier.ContactExtFin.CostReferralTaxStatusEnum = TaxStatusEnum.ForeignStandardRateMarginNoZeroWithSaleTax;
                    bFCompany.SaveCompany(null, (DOCompany)financier);
                }
                // SupplierId must be set before the product search, because IsReferralFeeProduct
                // matches PrefSupplierId against it.
                CurrentDataObject_Get().SupplierId = financier.Id;
                // Referral-fee products are general products described "Finance Referral Fee"
                // whose preferred supplier is this financier.
                DOBaseCollection products = bFTrade.SelectProducts(ProductClass.General, ProductSubClass.General, Guid.Empty, false).GetItems<DOProduct>(IsReferralFeeProduct);
                bool createProduct = false;
                // A new product is made when none exist or none has the current fee. With a
                // default fee of 150 and only a 120 product, the second filter is empty, so a 150
                // product is created.
                if (products.Count == 0 || products.GetItems<DOProduct>(HasDefaultReferralFee).Count == 0)
                {
                    createProduct = true;
                }
                if (createProduct)
                {
                    DOProduct product = bFTrade.CreateProduct(ProductClass.General, ProductSubClass.General);
                    DOConfigGeneral configGeneral = bFEnvironment.SelectConfigGeneral();
                    product.Reference = "Finance Referral Fee";
                    product.Description = "Finance Referral Fee";
                    product.SaleAmount = CurrentDataObject_Get().FinSupFinCentralDefaultReferralFee;
                    product.SaleTaxStatusEnum = TaxStatusEnum.ForeignStandardRateMarginWithSaleTax;
                    // Sale tax is computed from the sale amount, its tax status and the base tax
                    // rate in the general configuration.
                    product.SaleTaxAmount = bFEnvironment.CalculateTax(product.SaleTaxStatusEnum, product.SaleAmount, configGeneral.BaseTaxRate, product.SaleTaxAmount);
                    product.PurTaxStatusEnum = TaxStatusEnum.ForeignStandardRateMarginWithSaleTax;
                    product.PrefSupplierId = financier.Id;
                    product.PrefSupplier = financier;
                    DOLookupExternal category = bFEnvironment.SelectLookupExternal(VehicleClass.None, LookupExternalCollection.DTProductCategory, "Finance Referral", false, false, null);
                    // The category is attached only when the "Finance Referral" lookup is found;
                    // the product is saved either way.
                    if (category != null)
                    {
                        product.Category = category;
                        product.CategoryId = category.Id;
                    }
                    bFTrade.SaveProduct(null, product);
                }
            }
        }

        /// <summary>
        /// Removes the selected Xero organization after confirmation, reloads the list and stores
        /// the result through Fill.
        /// </summary>
        private void BtnReconnect_Click(object sender, EventArgs e)
        {
            if (CurrentDataObject_Get().ExtenKey == ExtenSpecKey.XeroAPI2) //Xero API 2
            {
                BFInterface bFInterface = GetBFInterface(CurrentUserContext);
                // The current record is reloaded from the stored spec before anything else, even
                // if the user then declines.
                CurrentDataObject_Set(bFInterface.SelectExtensionSpec(ExtenSpecKey.XeroAPI2));
                // The question shows the selected item through String.Format, which uses its
                // ToString text.
                if (MessageBox.Show(String.Format("Remove the organization {0} from the connection and resync the organization list?", cboSupplierImportMode.SelectedValue), "Options", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        AccPackageXeroAPI2 accPackageXeroAPI2 = ((AccPackageXeroAPI2)bFInterface.CreateExtension(ExtenSpecKey.XeroAPI2)); //Xero API 2
                        MCXeroToken tokenDO = accPackageXeroAPI2.RefreshAccessToken();
                        txtUsername.Value = tokenDO.RefreshToken;
                        Guid tenantID = cboSupplierImportMode.SelectedGuid;
                        // The tenant id is read before the list is reloaded, because SetItems
                        // below replaces the selection.
                        accPackageXeroAPI2.DeleteTenant(tenantID);
                        //Pull and save updated list of Xero Organizations
                        DOBaseCollection tenants = accPackageXeroAPI2.GetOrganisationList(false);
                        cboSupplierImportMode.Enabled = true;
                        cboSupplierImportMode.SetItems(tenants);
                        // Fill runs last so the new refresh token and whatever organization is now
                        // selected are written to the reloaded record.
                        Fill(CurrentDataObject_Get());
                    }
                    catch (Exception x)
                    {
                        // Argument and validation errors reset the combo to a disabled "-"
                        // placeholder, as in BtnConnect_Click. Every exception's message is then
                        // shown.
                        if (x is ArgumentException || x is ValidationException)
                        {
                            //We clear the items and set insert a fake organization with '-'
                            DOBaseCollection organizations = new DOBaseCollection();
                            DOLookupExternal item = new DOLookupExternal() { Name = "-", Id = Guid.Empty };
                            organizations.Add(item);
                            cboSupplierImportMode.SetItems(organizations);
                            cboSupplierImportMode.SelectedIndex = 0;
                            cboSupplierImportMode.Enabled = false;
                        }
                        MessageBox.Show(x.Message.ToString(), "Core");
                    }
                }
            }
        }

        /// <summary>
        /// Matches a contact by exact name against the record's default financier text. An empty
        /// text matches only a contact with the same name value.
        /// </summary>
        private bool IsDefaultFinancier(DOContactBase contact)
        {
            return contact.Name == CurrentDataObject_Get().FinSupFinCentralDefaultFinancier;
        }

        private bool IsReferralFeeProduct(DOProduct product)
        {
            // Both conditions are needed: the description must be exactly "Finance Referral Fee"
            // and the preferred supplier must be the financier just set as SupplierId.
            return product.Description == "Finance Referral Fee" && product.PrefSupplierId == CurrentDataObject_Get().SupplierId;
        }

        private bool HasDefaultReferralFee(DOProduct product)
        {
            // Exact decimal equality with the record's default fee, so 150.00 and 150 match but
            // 150.01 does not.
            return product.SaleAmount == CurrentDataObject_Get().FinSupFinCentralDefaultReferralFee;
        }
        #endregion
    }
}
