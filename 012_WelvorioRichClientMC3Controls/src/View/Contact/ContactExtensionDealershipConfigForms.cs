namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using Welvorio.Utilities.BusinessUtilities.Session;

    // The dealership configuration dialogs that the dealership extension view (View/Administration/
    // DealershipExtension) and the Autobase configuration view open, which no file held. Each hosts
    // its view (or its few fields) with OK and Cancel, as the other ContactExtensionDealership*ConfigForm
    // dialogs do: the base form binds the hosted view with the record and fills it back on OK.

    /// <summary>The frame of the dealership configuration dialogs: a client area and OK / Cancel.</summary>
    public class ContactExtensionDealershipConfigFormBase : AppFormBase
    {
        protected Panel panelClientArea;
        private Panel panelOkCancel;
        private AppButton okButton;
        private AppButton cancelButton;

        public ContactExtensionDealershipConfigFormBase()
        {
            InitializeComponent();
        }

        protected ContactExtensionDealershipConfigFormBase(ApplicationUserContext userContext, DOBase dataObject, Control content, string caption)
            : base(userContext, dataObject)
        {
            InitializeComponent();
            content.Dock = DockStyle.Fill;
            this.panelClientArea.Controls.Add(content);
            this.Text = caption;
        }

        protected override string GetFormCaption(DOBase dataObject)
        {
            return this.Text;
        }

        private void InitializeComponent()
        {
            this.panelClientArea = new Panel();
            this.panelOkCancel = new Panel();
            this.okButton = new AppButton();
            this.cancelButton = new AppButton();
            this.panelOkCancel.SuspendLayout();
            this.SuspendLayout();

            this.okButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.okButton.Caption = "&OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(330, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(93, 28);
            this.okButton.TabIndex = 0;

            this.cancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cancelButton.Caption = "&Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(431, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(93, 28);
            this.cancelButton.TabIndex = 1;

            this.panelOkCancel.Controls.Add(this.okButton);
            this.panelOkCancel.Controls.Add(this.cancelButton);
            this.panelOkCancel.Dock = DockStyle.Bottom;
            this.panelOkCancel.Name = "panelOkCancel";
            this.panelOkCancel.Size = new Size(538, 35);
            this.panelOkCancel.TabIndex = 1;

            this.panelClientArea.Dock = DockStyle.Fill;
            this.panelClientArea.Name = "panelClientArea";
            this.panelClientArea.Padding = new Padding(3);
            this.panelClientArea.TabIndex = 0;

            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(544, 501);
            this.Controls.Add(this.panelClientArea);
            this.Controls.Add(this.panelOkCancel);
            this.Name = "ContactExtensionDealershipConfigFormBase";
            this.Padding = new Padding(3);
            this.StartPosition = FormStartPosition.CenterParent;
            this.panelOkCancel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>The dealership's AdConnect (Facebook and Google advertising) settings.</summary>
    public class ContactExtensionDealershipAdConnectConfigForm : ContactExtensionDealershipConfigFormBase
    {
        public ContactExtensionDealershipAdConnectConfigForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership)
            : base(userContext, contactExtDealership, new ContactExtensionDealershipAdConnectConfig(), "Configure AdConnect")
        {
            // The AdConnect view (790 x 464) with the padding and the OK / Cancel row.
            this.ClientSize = new Size(802, 511);
            InitializeComponentApp();
        }
    }

    /// <summary>The dealership's vehicle text AI settings.</summary>
    public class ContactExtensionDealershipVehicleTextAiConfigForm : ContactExtensionDealershipConfigFormBase
    {
        public ContactExtensionDealershipVehicleTextAiConfigForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership)
            : base(userContext, contactExtDealership, new ContactExtensionDealershipVehicleTextAiConfig(), "Configure Vehicle Text AI")
        {
            InitializeComponentApp();
        }
    }

    /// <summary>
    /// The dealership's Autobase settings. It is opened with the dealership contact; its view edits
    /// the contact's dealership extension and reads the contact itself (CurrentDealership).
    /// </summary>
    public class ContactExtensionDealershipAutobaseConfigForm : ContactExtensionDealershipConfigFormBase
    {
        private readonly ContactExtensionDealershipAutobaseConfig autobaseConfig;

        public ContactExtensionDealershipAutobaseConfigForm(ApplicationUserContext userContext, DOContactBase dealership)
            : this(userContext, dealership, new ContactExtensionDealershipAutobaseConfig())
        {
        }

        private ContactExtensionDealershipAutobaseConfigForm(ApplicationUserContext userContext, DOContactBase dealership, ContactExtensionDealershipAutobaseConfig view)
            : base(userContext, dealership, view, "Configure Autobase")
        {
            this.autobaseConfig = view;
            // As wide as the Autobase view (609) and the padding, so its Update... buttons show.
            this.ClientSize = new Size(621, this.ClientSize.Height);
            InitializeComponentApp();
        }

        protected override void BindFormData(DOBase dataObject)
        {
            DOContactBase dealership = (DOContactBase)dataObject;
            this.autobaseConfig.CurrentDealership = dealership;
            this.autobaseConfig.Bind(dealership.ContactExtDealership);
        }

        protected override void FillFormData(DOBase dataObject)
        {
            // The configuration sync shows the dealership reloaded (the view's CurrentDealership), whose
            // extension the listing dialogs then edit: the dealership takes that extension.
            DOContactBase dealership = (DOContactBase)dataObject;
            dealership.ContactExtDealership = this.autobaseConfig.CurrentDealership.ContactExtDealership;
            this.autobaseConfig.Fill(dealership.ContactExtDealership);
        }
    }

    /// <summary>The Autobase listing options of one product (featured, super featured, top picks).</summary>
    public class ContactExtensionDealershipAutobaseListingConfigForm : ContactExtensionDealershipConfigFormBase
    {
        public ContactExtensionDealershipAutobaseListingConfigForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership, PribeLiaProductType productType)
            : this(userContext, contactExtDealership, new ContactExtensionDealershipAutobaseListingConfig { CurrentProductType = productType })
        {
        }

        private ContactExtensionDealershipAutobaseListingConfigForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership, ContactExtensionDealershipAutobaseListingConfig view)
            : base(userContext, contactExtDealership, view, "Configure Autobase Listings")
        {
            InitializeComponentApp();
        }
    }

    /// <summary>
    /// Buys an Autobase package for the dealership: the package chosen from the list is bought
    /// through BFInterface.UpgradeAutobasePackage when OK is pressed.
    /// </summary>
    public class ContactExtensionDealershipAutobasePurchaseForm : ContactExtensionDealershipConfigFormBase
    {
        private readonly DOContactExtDealership dealership;
        private readonly ComboBox packageComboBox;

        public ContactExtensionDealershipAutobasePurchaseForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership)
            : this(userContext, contactExtDealership, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top })
        {
        }

        private ContactExtensionDealershipAutobasePurchaseForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership, ComboBox packages)
            : base(userContext, contactExtDealership, packages, "Purchase Autobase Package")
        {
            this.dealership = contactExtDealership;
            this.packageComboBox = packages;
            // The packages an Autobase product sells (a PribeLiaProductType named after the package
            // with _Package), as UpgradeAutobasePackage buys them.
            foreach (PribeLiaPackageType package in Enum.GetValues(typeof(PribeLiaPackageType)))
            {
                if (Enum.IsDefined(typeof(PribeLiaProductType), package + "_Package"))
                    packages.Items.Add(package);
            }
            packages.SelectedIndex = 0;
            this.ClientSize = new Size(544, 100);
            InitializeComponentApp();
        }

        protected override void BindFormData(DOBase dataObject)
        {
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            GetBFInterface(CurrentUserContext).UpgradeAutobasePackage(this.dealership, (PribeLiaPackageType)this.packageComboBox.SelectedItem);
        }
    }

    /// <summary>
    /// Asks what the Autobase data sync pulls: the account and / or the products (the
    /// PribeLiaConfigSettings flags that the configuration sync reads). OK puts the choice on the
    /// dealership it was opened with and closes with DialogResult.OK.
    /// </summary>
    public class ContactExtensionDealershipAutobaseSyncForm : ContactExtensionDealershipConfigFormBase
    {
        private readonly DOContactExtDealership dealership;
        private readonly AppCheckBox accountCheckBox;
        private readonly AppCheckBox productCheckBox;

        public ContactExtensionDealershipAutobaseSyncForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership)
            : this(userContext, contactExtDealership, new Panel())
        {
        }

        private ContactExtensionDealershipAutobaseSyncForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership, Panel choices)
            : base(userContext, contactExtDealership, choices, "Autobase Data Sync")
        {
            this.dealership = contactExtDealership;
            this.accountCheckBox = new AppCheckBox { Caption = "Account", Location = new Point(3, 3), Size = new Size(300, 22) };
            this.productCheckBox = new AppCheckBox { Caption = "Products", Location = new Point(3, 31), Size = new Size(300, 22) };
            choices.Controls.Add(this.accountCheckBox);
            choices.Controls.Add(this.productCheckBox);
            this.ClientSize = new Size(544, 110);
            InitializeComponentApp();
        }

        protected override void BindFormData(DOBase dataObject)
        {
            this.accountCheckBox.Value = (this.dealership.PribeLiaConfigSettings & PribeLiaConfigSettings.Account) == PribeLiaConfigSettings.Account;
            this.productCheckBox.Value = (this.dealership.PribeLiaConfigSettings & PribeLiaConfigSettings.Product) == PribeLiaConfigSettings.Product;
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            PribeLiaConfigSettings settings = this.dealership.PribeLiaConfigSettings & ~(PribeLiaConfigSettings.Account | PribeLiaConfigSettings.Product);
            if (this.accountCheckBox.Value)
                settings |= PribeLiaConfigSettings.Account;
            if (this.productCheckBox.Value)
                settings |= PribeLiaConfigSettings.Product;
            this.dealership.PribeLiaConfigSettings = settings;
        }
    }
}
