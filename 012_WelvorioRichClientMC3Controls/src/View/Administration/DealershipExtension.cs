/*
 * Shows a dealership contact's integration settings as ten rows, each with a caption, an optional
 * status label and an Edit button, all laid out in InitializeComponent. Bind takes a DOContactBase
 * and keeps it in DoContactBase. It fills the accounting and AdConnect summaries, and works out
 * the Autobase row's status and which buttons are enabled from the environment config container,
 * the contact's dealership extension and the company login. Each Edit handler opens a modal config
 * form on the stored contact or its ContactExtDealership and disposes the form when it closes.
 * Bind must have received a contact before any Edit button is clicked, because the handlers read
 * DoContactBase without a check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;

using GarveRo.Core.Common.Session;
using GarveRo.Core.DataObjects;

using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;

using Welvorio.Utilities.BusinessUtilities.Events;

using Welvorio.RichClient.MC3Controls.View.Contact;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
    public class DealershipExtension : AppViewBase
    {
        /// <summary>
        /// A field belongs to a row through the Location and Caption set in InitializeComponent,
        /// not through its name: labelCarcheck carries the "Autobase:" caption, and
        /// buttonDeliveryEdit sits on the "TelvaRex:" row and calls buttonTelvaRex_Click.
        /// </summary>
        private AppLabel labelAccounting;
        private AppLabel labelAccountingData;
        private AppButton buttonAccountingEdit;
        private AppLabel labelDelivery;
        private AppLabel labelDeliveryData;
        private AppButton buttonDeliveryEdit;
        private AppLabel labelAutobase;
        private AppLabel labelAutobaseData;
        private AppButton buttonAutobaseEdit;
        private AppLabel labelCarcheck;
        private AppLabel labelCarcheckData;
        private AppButton buttonCarcheckEdit;
        private AppLabel labelDealbuilder;
        private AppLabel labelDealbuilderData;
        private AppButton buttonDealbuilderEdit;
        private AppLabel labelCleanVehicle;
        private AppButton buttonAdConnectEdit;
        private AppLabel labelAdConnect;
        private AppLabel labelAdConnectData;
        private AppLabel labelWebsite;
        private AppButton buttonWebsiteEdit;
        private AppLabel labelTelvaRex;
        private AppButton buttonDeliveryVehicleEdit;
        private AppLabel labelDeliveryVehicle;
        private AppLabel labelDeliveryVehicleData;
        private AppButton buttonCleanVehicleEdit;
        private AppLabel labelCleanVehicleData;
        private AppButton buttonTelvaRexEdit;
        private System.ComponentModel.IContainer components;
        public DealershipExtension()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases the components container only on an explicit dispose, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a grid of ten rows 28 pixels apart (y = 3, 31, … 255), with captions at x = 3,
        /// status labels at x = 143 and Edit buttons at x = 313. TabIndex runs from 0 to 27, top
        /// row to bottom, and every label has TabStop off, so the Tab key moves only between the
        /// Edit buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelAccounting = new View.Base.AppLabel();
            this.labelAccountingData = new View.Base.AppLabel();
            this.buttonAccountingEdit = new View.Base.AppButton();
            this.labelAdConnect = new View.Base.AppLabel();
            this.labelAdConnectData = new View.Base.AppLabel();
            this.buttonAdConnectEdit = new View.Base.AppButton();
            this.labelDelivery = new View.Base.AppLabel();
            this.labelDeliveryData = new View.Base.AppLabel();
            this.buttonDeliveryEdit = new View.Base.AppButton();
            this.labelDeliveryVehicle = new View.Base.AppLabel();
            this.labelDeliveryVehicleData = new View.Base.AppLabel();
            this.buttonDeliveryVehicleEdit = new View.Base.AppButton();
            this.labelCleanVehicle = new View.Base.AppLabel();
            this.labelCleanVehicleData = new View.Base.AppLabel();
            this.buttonCleanVehicleEdit = new View.Base.AppButton();
            this.labelWebsite = new View.Base.AppLabel();
            this.buttonWebsiteEdit = new View.Base.AppButton();
            this.labelCarcheck = new View.Base.AppLabel();
            this.labelCarcheckData = new View.Base.AppLabel();
            this.buttonCarcheckEdit = new View.Base.AppButton();
            this.labelTelvaRex = new View.Base.AppLabel();
            this.buttonTelvaRexEdit = new View.Base.AppButton();
            this.labelDealbuilder = new View.Base.AppLabel();
            this.labelDealbuilderData = new View.Base.AppLabel();
            this.buttonDealbuilderEdit = new View.Base.AppButton();
            this.labelAutobase = new View.Base.AppLabel();
            this.labelAutobaseData = new View.Base.AppLabel();
            this.buttonAutobaseEdit = new View.Base.AppButton();
            this.SuspendLayout();
            //=======================
            // labelAccounting
            //=======================
            this.labelAccounting.ImageSize = new System.Drawing.Size(0, 0);
            this.labelAccounting.Location = new System.Drawing.Point(143, 3);
            this.labelAccounting.Name = "labelAccountingConfig";
            this.labelAccounting.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelAccounting.Size = new System.Drawing.Size(164, 22);
            this.labelAccounting.TabIndex = 1;
            this.labelAccounting.TabStop = false;
            //=======================
            // labelAccountingData
            //=======================
            this.labelAccountingData.Caption = "Accounting:";
            this.labelAccountingData.ImageSize = new System.Drawing.Size(0, 0);
            this.labelAccountingData.Location = new System.Drawing.Point(3, 3);
            this.labelAccountingData.Name = "labelAccountingDataConfig";
            this.labelAccountingData.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelAccountingData.Size = new System.Drawing.Size(180, 22);
            this.labelAccountingData.TabIndex = 0;
            this.labelAccountingData.TabStop = false;
            //=======================
            // buttonAccountingEdit
            //=======================
            this.buttonAccountingEdit.Caption = "Edit";
            this.buttonAccountingEdit.Location = new System.Drawing.Point(313, 3);
            this.buttonAccountingEdit.Name = "buttonAccountingConfigEdit";
            this.buttonAccountingEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonAccountingEdit.TabIndex = 2;
            this.buttonAccountingEdit.Click += new System.EventHandler(this.buttonAccounting_Click);
            //=======================
            // labelAdConnect
            //=======================

            this.labelAdConnect.ImageSize = new System.Drawing.Size(0, 0);
            this.labelAdConnect.Location = new System.Drawing.Point(143, 31);
            this.labelAdConnect.Name = "labelAdConnectConfig";
            this.labelAdConnect.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelAdConnect.Size = new System.Drawing.Size(164, 22);
            this.labelAdConnect.TabIndex = 4;
            this.labelAdConnect.TabStop = false;
            //=======================
            // labelAdConnectData
            //=======================
            this.labelAdConnectData.Caption = "AdConnect:";
            this.labelAdConnectData.ImageSize = new System.Drawing.Size(0, 0);
            this.labelAdConnectData.Location = new System.Drawing.Point(3, 31);
            this.labelAdConnectData.Name = "labelAdConnectDataConfig";
            this.labelAdConnectData.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelAdConnectData.Size = new System.Drawing.Size(180, 22);
            this.labelAdConnectData.TabIndex = 3;
            this.labelAdConnectData.TabStop = false;
            //=======================
            // buttonAdConnectEdit
            //=======================
            this.buttonAdConnectEdit.Caption = "Edit";
            this.buttonAdConnectEdit.Location = new System.Drawing.Point(313, 31);
            this.buttonAdConnectEdit.Name = "buttonAdConnectConfigEdit";
            this.buttonAdConnectEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonAdConnectEdit.TabIndex = 5;
            this.buttonAdConnectEdit.Click += new System.EventHandler(this.buttonAdConnect_Click);
            //=======================
            // labelAutobase
            //=======================
            this.labelAutobase.ImageSize = new System.Drawing.Size(0, 0);
            this.labelAutobase.Location = new System.Drawing.Point(143, 199);
            this.labelAutobase.Name = "labelAutobaseConfig";
            this.labelAutobase.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelAutobase.Size = new System.Drawing.Size(164, 22);
            this.labelAutobase.TabIndex = 21;
            this.labelAutobase.TabStop = false;
            //=======================
            // labelAutobaseData
            //=======================
            this.labelAutobaseData.Caption = "Delivery:";
            this.labelAutobaseData.ImageSize = new System.Drawing.Size(0, 0);
            this.labelAutobaseData.Location = new System.Drawing.Point(3, 199);
            this.labelAutobaseData.Name = "labelAutobaseDataConfig";
            this.labelAutobaseData.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelAutobaseData.Size = new System.Drawing.Size(180, 22);
            this.labelAutobaseData.TabIndex = 20;
            this.labelAutobaseData.TabStop = false;
            //=======================
            // buttonAutobaseEdit
            //=======================
            this.buttonAutobaseEdit.Caption = "Edit";
            this.buttonAutobaseEdit.Location = new System.Drawing.Point(313, 199);
            this.buttonAutobaseEdit.Name = "buttonAutobaseConfigEdit";
            this.buttonAutobaseEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonAutobaseEdit.TabIndex = 22;
            this.buttonAutobaseEdit.Click += new System.EventHandler(this.buttonDelivery_Click);
            //=======================
            // labelCarcheck
            //=======================
            this.labelCarcheck.Caption = "Autobase:";
            this.labelCarcheck.ImageSize = new System.Drawing.Size(0, 0);
            this.labelCarcheck.Location = new System.Drawing.Point(3, 171);
            this.labelCarcheck.Name = "labelCarcheckDataConfig";
            this.labelCarcheck.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelCarcheck.Size = new System.Drawing.Size(180, 22);
            this.labelCarcheck.TabIndex = 17;
            this.labelCarcheck.TabStop = false;
            //=======================
            // buttonCarcheckEdit
            //=======================
            this.buttonCarcheckEdit.Caption = "Edit";
            this.buttonCarcheckEdit.Location = new System.Drawing.Point(313, 171);
            this.buttonCarcheckEdit.Name = "buttonCarcheckConfigEdit";
            this.buttonCarcheckEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonCarcheckEdit.TabIndex = 19;
            this.buttonCarcheckEdit.Click += new System.EventHandler(this.buttonAutobase_Click);
            //=======================
            // labelCarcheckData
            //=======================
            this.labelCarcheckData.ImageSize = new System.Drawing.Size(0, 0);
            this.labelCarcheckData.Location = new System.Drawing.Point(143, 171);
            this.labelCarcheckData.Name = "labelCarcheckConfig";
            this.labelCarcheckData.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelCarcheckData.Size = new System.Drawing.Size(164, 22);
            this.labelCarcheckData.TabIndex = 18;
            this.labelCarcheckData.TabStop = false;
            //=======================
            // labelDealbuilder
            //=======================
            this.labelDealbuilder.Caption = "Dealbuilder:";
            this.labelDealbuilder.ImageSize = new System.Drawing.Size(0, 0);
            this.labelDealbuilder.Location = new System.Drawing.Point(3, 143);
            this.labelDealbuilder.Name = "labelDealbuilderDataConfig";
            this.labelDealbuilder.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelDealbuilder.Size = new System.Drawing.Size(180, 22);
            this.labelDealbuilder.TabIndex = 14;
            this.labelDealbuilder.TabStop = false;
            //=======================
            // buttonDealbuilderEdit
            //=======================
            this.buttonDealbuilderEdit.Caption = "Edit";
            this.buttonDealbuilderEdit.Location = new System.Drawing.Point(313, 143);
            this.buttonDealbuilderEdit.Name = "buttonDealbuilderConfigEdit";
            this.buttonDealbuilderEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonDealbuilderEdit.TabIndex = 16;
            this.buttonDealbuilderEdit.Click += new System.EventHandler(this.buttonDealbuilder_Click);
            //=======================
            // labelDealbuilderData
            //=======================
            this.labelDealbuilderData.ImageSize = new System.Drawing.Size(0, 0);
            this.labelDealbuilderData.Location = new System.Drawing.Point(143, 143);
            this.labelDealbuilderData.Name = "labelDealbuilderConfig";
            this.labelDealbuilderData.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelDealbuilderData.Size = new System.Drawing.Size(164, 22);
            this.labelDealbuilderData.TabIndex = 15;
            this.labelDealbuilderData.TabStop = false;
            //=======================
            // labelCleanVehicle
            //=======================
            this.labelCleanVehicle.Caption = "CleanVehicle:";
            this.labelCleanVehicle.ImageSize = new System.Drawing.Size(0, 0);
            this.labelCleanVehicle.Location = new System.Drawing.Point(3, 115);
            this.labelCleanVehicle.Name = "labelCleanVehicleDataConfig";
            this.labelCleanVehicle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelCleanVehicle.Size = new System.Drawing.Size(180, 22);
            this.labelCleanVehicle.TabIndex = 11;
            this.labelCleanVehicle.TabStop = false;
            //=======================
            // buttonCleanVehicleEdit
            //=======================
            this.buttonCleanVehicleEdit.Caption = "Edit";
            this.buttonCleanVehicleEdit.Location = new System.Drawing.Point(313, 115);
            this.buttonCleanVehicleEdit.Name = "buttonCleanVehicleConfigEdit";
            this.buttonCleanVehicleEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonCleanVehicleEdit.TabIndex = 13;
            this.buttonCleanVehicleEdit.Click += new System.EventHandler(this.buttonCleanVehicle_Click);
            //=======================
            // labelCleanVehicleData
            //=======================

            this.labelCleanVehicleData.ImageSize = new System.Drawing.Size(0, 0);
            this.labelCleanVehicleData.Location = new System.Drawing.Point(143, 115);
            this.labelCleanVehicleData.Name = "labelCleanVehicleConfig";
            this.labelCleanVehicleData.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelCleanVehicleData.Size = new System.Drawing.Size(164, 22);
            this.labelCleanVehicleData.TabIndex = 12;
            this.labelCleanVehicleData.TabStop = false;
            //=======================
            // labelDeliveryVehicle
            //=======================
            this.labelDeliveryVehicle.Caption = "Website:";
            this.labelDeliveryVehicle.ImageSize = new System.Drawing.Size(0, 0);
            this.labelDeliveryVehicle.Location = new System.Drawing.Point(3, 255);
            this.labelDeliveryVehicle.Name = "labelDeliveryVehicleDataConfig";
            this.labelDeliveryVehicle.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelDeliveryVehicle.Size = new System.Drawing.Size(180, 22);
            this.labelDeliveryVehicle.TabIndex = 25;
            this.labelDeliveryVehicle.TabStop = false;
            //=======================
            // buttonDeliveryVehicleEdit
            //=======================
            this.buttonDeliveryVehicleEdit.Caption = "Edit";
            this.buttonDeliveryVehicleEdit.Location = new System.Drawing.Point(313, 255);
            this.buttonDeliveryVehicleEdit.Name = "buttonDeliveryVehicleConfigEdit";
            this.buttonDeliveryVehicleEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonDeliveryVehicleEdit.TabIndex = 27;
            this.buttonDeliveryVehicleEdit.Click += new System.EventHandler(this.buttonWebsite_Click);
            //=======================
            // labelDeliveryVehicleData
            //=======================
            this.labelDeliveryVehicleData.ImageSize = new System.Drawing.Size(0, 0);
            this.labelDeliveryVehicleData.Location = new System.Drawing.Point(143, 255);
            this.labelDeliveryVehicleData.Name = "labelDeliveryVehicleConfig";
            this.labelDeliveryVehicleData.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelDeliveryVehicleData.Size = new System.Drawing.Size(164, 22);
            this.labelDeliveryVehicleData.TabIndex = 26;
            this.labelDeliveryVehicleData.TabStop = false;
            //=======================
            // labelWebsite
            //=======================
            this.labelWebsite.Caption = "MyCarcheck:";
            this.labelWebsite.ImageSize = new System.Drawing.Size(0, 0);
            this.labelWebsite.Location = new System.Drawing.Point(3, 87);
            this.labelWebsite.Name = "labelDeliveryData";
            this.labelWebsite.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelWebsite.Size = new System.Drawing.Size(180, 22);
            this.labelWebsite.TabIndex = 9;
            this.labelWebsite.TabStop = false;
            //=======================
            // buttonWebsiteEdit
            //=======================
            this.buttonWebsiteEdit.Caption = "Edit";
            this.buttonWebsiteEdit.Location = new System.Drawing.Point(313, 87);
            this.buttonWebsiteEdit.Name = "buttonWebsiteConfigEdit";
            this.buttonWebsiteEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonWebsiteEdit.TabIndex = 10;
            this.buttonWebsiteEdit.Click += new System.EventHandler(this.buttonCarcheck_Click);
            //=======================
            // labelTelvaRex
            //=======================
            this.labelTelvaRex.Caption = "VehicleTextAi:";
            this.labelTelvaRex.ImageSize = new System.Drawing.Size(0, 0);
            this.labelTelvaRex.Location = new System.Drawing.Point(3, 227);
            this.labelTelvaRex.Name = "labelTelvaRexDataConfig";
            this.labelTelvaRex.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelTelvaRex.Size = new System.Drawing.Size(180, 22);
            this.labelTelvaRex.TabIndex = 23;
            this.labelTelvaRex.TabStop = false;
            //=======================
            // buttonTelvaRexEdit
            //=======================
            this.buttonTelvaRexEdit.Caption = "Edit";
            this.buttonTelvaRexEdit.Location = new System.Drawing.Point(313, 227);
            this.buttonTelvaRexEdit.Name = "buttonTelvaRexConfigEdit";
            this.buttonTelvaRexEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonTelvaRexEdit.TabIndex = 24;
            this.buttonTelvaRexEdit.Click += new System.EventHandler(this.buttonVehicleTextAi_Click);
            //=======================
            // labelDelivery
            //=======================
            this.labelDelivery.Caption = "TelvaRex:";
            this.labelDelivery.ImageSize = new System.Drawing.Size(0, 0);
            this.labelDelivery.Location = new System.Drawing.Point(3, 59);
            this.labelDelivery.Name = "labelDeliveryDataConfig";
            this.labelDelivery.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelDelivery.Size = new System.Drawing.Size(180, 22);
            this.labelDelivery.TabIndex = 6;
            this.labelDelivery.TabStop = false;
            //=======================
            // buttonDeliveryEdit
            //=======================
            this.buttonDeliveryEdit.Caption = "Edit";
            this.buttonDeliveryEdit.Location = new System.Drawing.Point(313, 59);
            this.buttonDeliveryEdit.Name = "buttonDeliveryConfigEdit";
            this.buttonDeliveryEdit.Size = new System.Drawing.Size(110, 22);
            this.buttonDeliveryEdit.TabIndex = 8;
            this.buttonDeliveryEdit.Click += new System.EventHandler(this.buttonTelvaRex_Click);
            //=======================
            // labelDeliveryData
            //=======================
            this.labelDeliveryData.ImageSize = new System.Drawing.Size(0, 0);
            this.labelDeliveryData.Location = new System.Drawing.Point(143, 59);
            this.labelDeliveryData.Name = "labelDeliveryConfig";
            this.labelDeliveryData.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.labelDeliveryData.Size = new System.Drawing.Size(164, 22);
            this.labelDeliveryData.TabIndex = 7;
            this.labelDeliveryData.TabStop = false;
            //=======================
            // DealershipExtension
            //=======================
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.labelDeliveryData);
            this.Controls.Add(this.labelDelivery);
            this.Controls.Add(this.buttonDeliveryEdit);
            this.Controls.Add(this.labelTelvaRex);
            this.Controls.Add(this.buttonTelvaRexEdit);
            this.Controls.Add(this.labelWebsite);
            this.Controls.Add(this.buttonWebsiteEdit);
            this.Controls.Add(this.labelDeliveryVehicleData);
            this.Controls.Add(this.labelCleanVehicleData);
            this.Controls.Add(this.labelDeliveryVehicle);
            this.Controls.Add(this.buttonDeliveryVehicleEdit);
            this.Controls.Add(this.labelCleanVehicle);
            this.Controls.Add(this.buttonCleanVehicleEdit);
            this.Controls.Add(this.labelDealbuilderData);
            this.Controls.Add(this.labelDealbuilder);
            this.Controls.Add(this.buttonDealbuilderEdit);
            this.Controls.Add(this.labelCarcheckData);
            this.Controls.Add(this.labelCarcheck);
            this.Controls.Add(this.buttonCarcheckEdit);
            this.Controls.Add(this.labelAutobase);
            this.Controls.Add(this.labelAutobaseData);
            this.Controls.Add(this.buttonAutobaseEdit);
            this.Controls.Add(this.labelAdConnect);
            this.Controls.Add(this.labelAdConnectData);
            this.Controls.Add(this.buttonAdConnectEdit);
            this.Controls.Add(this.labelAccounting);
            this.Controls.Add(this.labelAccountingData);
            this.Controls.Add(this.buttonAccountingEdit);
            this.Name = "DealershipExtension";
            this.Size = new System.Drawing.Size(635, 339);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Holds the contact most recently given to Bind; the Edit handlers read it, and some of
        /// them pass it back to Bind to refresh the view.
        /// </summary>
        private DOContactBase _doContactBase;

        private DOContactBase DoContactBase
        {
            get { return _doContactBase; }
            set { _doContactBase = value; }
        }

        /// <summary>
        /// Anything other than a DOContactBase leaves both the view and the stored contact
        /// unchanged.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            DOContactBase doContactBase = doBase as DOContactBase;

            if (doContactBase != null)
            {
                DoContactBase = doContactBase;

                //ACCOUNTING
                this.labelAccounting.Caption = doContactBase.AccountingConfigSummary;

                //ADCONNECT
                this.labelAdConnect.Caption = doContactBase.AdConnectConfigSummary;

                // Set first so the Autobase row shows "Not Configured" even in the branch below
                // that only disables its Edit button.
                this.labelCarcheckData.Caption = "Not Configured";

                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                // At the end of Bind the company facade decides the TelvaRex row's button
                // (buttonDeliveryEdit): only an internal support login enables it.
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);

                //PRIBELIA
                DOConfigContainer doConfigContainer = bfEnvironment.SelectConfigContainer(false);

                // The Autobase Edit button needs both PribeLia client credentials in the
                // environment config; if either the id or the secret is null, empty or whitespace,
                // the button is disabled.
                if (string.IsNullOrWhiteSpace(doConfigContainer.AccessKeyPribeLiaClientId) || string.IsNullOrWhiteSpace(doConfigContainer.AccessKeyPribeLiaClientSecret))
                {
                    this.buttonCarcheckEdit.Enabled = false;
                }
                else
                {
                    this.buttonCarcheckEdit.Enabled = true;
                    // A blank TM username on the dealership extension reports the Autobase row as
                    // not configured.
                    if (!string.IsNullOrWhiteSpace(DoContactBase.ContactExtDealership.TMUsername))
                    {
                        // The stored username is encrypted, so it is decrypted with the session's
                        // encryption key before it is shown in brackets.
                        string user = Utilities.Common.Cryptography.Hashing.Decrypt(DoContactBase.ContactExtDealership.TMUsername, CurrentUserContext.EncryptionKey);
                        // For a username such as dealer1, the label reads "Connected [dealer1]"
                        // when API integration is enabled and "Disabled [dealer1]" otherwise.
                        if (DoContactBase.ContactExtDealership.TMEnableApiIntegration)
                        {
                            this.labelCarcheckData.Caption = "Connected [" + user + "]";
                        }
                        else
                        {
                            this.labelCarcheckData.Caption = "Disabled [" + user + "]";
                        }
                    }
                    else
                    {
                        this.labelCarcheckData.Caption = "Not Configured";
                    }
                }

                //ADMIN
                this.buttonDeliveryEdit.Enabled = bfCompany.IsInternalSupportLogin();
            }
        }

        /// <summary>
        /// After the dialog closes, only the accounting summary label is read again from the stored
        /// contact; the other rows keep their current text.
        /// </summary>
        private void buttonAccounting_Click(object sender, EventArgs e)
        {
            ContactExtensionDealershipAccConfigForm contactExtensionDealershipAccConfigForm = new ContactExtensionDealershipAccConfigForm(this.CurrentUserContext, DoContactBase.ContactExtDealership);
            contactExtensionDealershipAccConfigForm.ShowDialog(this);
            // Disposed explicitly because a form shown with ShowDialog is hidden, not disposed,
            // when it closes; every Edit handler follows the same pattern.
            contactExtensionDealershipAccConfigForm.Dispose();

            this.labelAccounting.Caption = DoContactBase.AccountingConfigSummary;
        }

        private void buttonAdConnect_Click(object sender, EventArgs e)
        {
            ContactExtensionDealershipAdConnectConfigForm contactExtensionDealershipAdConnectConfig = new ContactExtensionDealershipAdConnectConfigForm(this.CurrentUserContext, DoContactBase.ContactExtDealership);
            contactExtensionDealershipAdConnectConfig.ShowDialog(this);
            contactExtensionDealershipAdConnectConfig.Dispose();

            // Rebinding reruns all of Bind, so both summaries, the Autobase status and both button
            // states are worked out again, including a fresh config container query.
            this.Bind(DoContactBase);
        }

        /// <summary>
        /// Opened from the "Delivery:" row's button; nothing on the view is refreshed afterwards.
        /// </summary>
        private void buttonDelivery_Click(object sender, EventArgs e)
        {
            ContactExtensionDealershipDeliveryConfigForm contactExtensionDealershipDeliveryConfigForm = new ContactExtensionDealershipDeliveryConfigForm(this.CurrentUserContext, DoContactBase.ContactExtDealership);
            contactExtensionDealershipDeliveryConfigForm.ShowDialog(this);
            contactExtensionDealershipDeliveryConfigForm.Dispose();
        }

        /// <summary>
        /// Opened from the "Autobase:" row. It passes the whole contact, not just
        /// ContactExtDealership, and afterwards rebinds so the Autobase status label is recomputed.
        /// </summary>
        private void buttonAutobase_Click(object sender, EventArgs e)
        {
            ContactExtensionDealershipAutobaseConfigForm form = new ContactExtensionDealershipAutobaseConfigForm(this.CurrentUserContext, DoContactBase);

            form.ShowDialog(this);
            form.Dispose();
            this.Bind(DoContactBase);
        }

        private void buttonDealbuilder_Click(object sender, EventArgs e)
        {
            // Dealbuilder settings are loaded separately, by ContactId through the Dealbuilder
            // facade, rather than taken from the contact.
            DOConfigDealbuilder doConfigDealbuilder = this.GetBFDealbuilder(CurrentUserContext).SelectConfigDealbuilder(DoContactBase.ContactId);
            ContactExtensionDealershipDealbuilderConfigForm form = new ContactExtensionDealershipDealbuilderConfigForm(this.CurrentUserContext, doConfigDealbuilder);
            // Form-creation requests from the dialog are forwarded through
            // form_CreateFormCommandInvoked to this view's OnCreateFormCommandInvoked, so the
            // handler must be attached before ShowDialog blocks.
            form.CreateFormCommandInvoked += this.form_CreateFormCommandInvoked;
            form.ShowDialog(this);
            form.Dispose();
        }

        private void buttonCleanVehicle_Click(object sender, EventArgs e)
        {
            ContactExtensionDealershipCleanVehicleConfigForm contactExtensionDealershipCleanVehicleConfigForm = new ContactExtensionDealershipCleanVehicleConfigForm(this.CurrentUserContext, DoContactBase.ContactExtDealership);
            contactExtensionDealershipCleanVehicleConfigForm.ShowDialog(this);
            contactExtensionDealershipCleanVehicleConfigForm.Dispose();
        }

        /// <summary>
        /// Wired to the "Website:" row at y = 255.
        /// </summary>
        private void buttonWebsite_Click(object sender, EventArgs e)
        {
            ContactExtensionDealershipWebsiteConfigForm contactExtensionDealershipWebsiteConfigForm = new ContactExtensionDealershipWebsiteConfigForm(this.CurrentUserContext, DoContactBase.ContactExtDealership);
            contactExtensionDealershipWebsiteConfigForm.ShowDialog(this);
            contactExtensionDealershipWebsiteConfigForm.Dispose();
        }

        /// <summary>
        /// Wired to the "MyCarcheck:" row's button, buttonWebsiteEdit.
        /// </summary>
        private void buttonCarcheck_Click(object sender, EventArgs e)
        {
            ContactExtensionDealershipCarcheckConfigForm contactExtensionDealershipCarcheckConfigForm = new ContactExtensionDealershipCarcheckConfigForm(this.CurrentUserContext, DoContactBase.ContactExtDealership);
            contactExtensionDealershipCarcheckConfigForm.ShowDialog(this);
            contactExtensionDealershipCarcheckConfigForm.Dispose();
        }

        /// <summary>
        /// Wired to the "VehicleTextAi:" row's button, buttonTelvaRexEdit.
        /// </summary>
        private void buttonVehicleTextAi_Click(object sender, EventArgs e)
        {
            ContactExtensionDealershipVehicleTextAiConfigForm contactExtensionDealershipVehicleTextAiConfigForm = new ContactExtensionDealershipVehicleTextAiConfigForm(this.CurrentUserContext, DoContactBase.ContactExtDealership);
            contactExtensionDealershipVehicleTextAiConfigForm.ShowDialog(this);
            contactExtensionDealershipVehicleTextAiConfigForm.Dispose();
        }

        /// <summary>
        /// Wired to the "TelvaRex:" row, whose button Bind enables only for internal support
        /// logins.
        /// </summary>
        private void buttonTelvaRex_Click(object sender, EventArgs e)
        {
            ContactExtensionDealershipTelvaRexConfigForm contactExtensionDealershipTelvaRexConfigForm = new ContactExtensionDealershipTelvaRexConfigForm(this.CurrentUserContext, DoContactBase.ContactExtDealership);
            contactExtensionDealershipTelvaRexConfigForm.ShowDialog(this);
            contactExtensionDealershipTelvaRexConfigForm.Dispose();
        }

        /// <summary>
        /// Returns whatever form the base class's OnCreateFormCommandInvoked produces for the
        /// Dealbuilder dialog's request.
        /// </summary>
        private AppFormBase form_CreateFormCommandInvoked(object sender, CommandEventArgs e)
        {
            return OnCreateFormCommandInvoked(sender, e);
        }
    }
}
