/*
 * Bind decrypts the stored TMUsername with the user's encryption key and shows it in a sentence
 * announcing the sync, with both option boxes ticked. Fill then rebuilds the dealership's config
 * flags from those boxes, so the flags always reflect the current ticks.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.RichClient.MC3Controls.View;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects.PribeLia;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Sync view: shows the decrypted ID to be synchronised and turns the two checkboxes into
    /// PribeLiaConfigSettings flags.
    /// </summary>
    public class ContactExtensionDealershipAutobaseSync : AppViewBase
    {
        private AppCheckBox checkBoxOverwriteLimitIndication;
        private AppLabel autoBaseId;
        private AppCheckBox checkBoxOverwriteLimitIndication2;
        private IContainer components;
        private DOContactExtDealership ContactExtDealership { get; set; }
        public ContactExtensionDealershipAutobaseSync()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            checkBoxOverwriteLimitIndication = new AppCheckBox();
            autoBaseId = new AppLabel();
            checkBoxOverwriteLimitIndication2 = new AppCheckBox();
            SuspendLayout();
            // 
            // checkBoxOverwriteLimitIndication
            // 
            checkBoxOverwriteLimitIndication.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            checkBoxOverwriteLimitIndication.Caption = "Overwrite Limit Indication";
            checkBoxOverwriteLimitIndication.Location = new Point(3, 59);
            checkBoxOverwriteLimitIndication.Name = "checkBoxOverwriteLimitIndication";
            checkBoxOverwriteLimitIndication.Size = new Size(409, 19);
            checkBoxOverwriteLimitIndication.TabIndex = 44;
            // 
            // autoBaseId
            // 
            autoBaseId.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            autoBaseId.Caption = "";
            autoBaseId.Location = new Point(3, 3);
            autoBaseId.Name = "autoBaseId";
            autoBaseId.Size = new Size(447, 31);
            autoBaseId.TabIndex = 45;
            autoBaseId.TabStop = false;
            // 
            // checkBoxOverwriteLimitIndication2
            // 
            checkBoxOverwriteLimitIndication2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            checkBoxOverwriteLimitIndication2.Caption = "Overwrite prices for credits if package subscription has changed";
            checkBoxOverwriteLimitIndication2.Location = new Point(3, 39);
            checkBoxOverwriteLimitIndication2.Name = "checkBoxOverwriteLimitIndication2";
            checkBoxOverwriteLimitIndication2.Size = new Size(433, 19);
            checkBoxOverwriteLimitIndication2.TabIndex = 46;
            // 
            // ContactExtensionDealershipAutobaseSync
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(checkBoxOverwriteLimitIndication2);
            Controls.Add(autoBaseId);
            Controls.Add(checkBoxOverwriteLimitIndication);
            Name = "ContactExtensionDealershipAutobaseSync";
            Size = new Size(464, 114);
            ResumeLayout(false);
        }

        public override void Bind(DOBase doBase)
        {
            DOContactExtDealership contactExtDealership = doBase as DOContactExtDealership;
            ContactExtDealership = contactExtDealership;

            var bfEnvironment = GetBFEnvironment(CurrentUserContext);
            var bfInterface = GetBFInterface(CurrentUserContext);
            // Both boxes are ticked again on every Bind, so choices made before a rebind are not
            // kept.
            checkBoxOverwriteLimitIndication2.Value = true;
            checkBoxOverwriteLimitIndication.Value = true;

            // The username is decrypted without a blank check, unlike in the ID form's Persist.
            autoBaseId.Caption = "Pinnacle TM ID: " + Welvorio.Utilities.Common.Cryptography.Hashing.Decrypt(ContactExtDealership.TMUsername, CurrentUserContext.EncryptionKey) + " will be synchronised with TM.";
        }

        public override void Fill(DOBase doBase)
        {
            var contactExtDealership = doBase as DOContactExtDealership;

            // Clearing to None first means an unticked box removes its flag, even if a previous
            // Fill had set it.
            contactExtDealership.PribeLiaConfigSettings = PribeLiaConfigSettings.None;
            // The checkbox captioned for limit indication sets OverwriteLimitIndication, and the one
            // captioned for credit prices sets OverwritePrice below.
            if (checkBoxOverwriteLimitIndication.Value)
                contactExtDealership.PribeLiaConfigSettings |= PribeLiaConfigSettings.OverwriteLimitIndication;

            // The flags combine, so with both boxes ticked the settings are
            // OverwriteLimitIndication | OverwritePrice.
            if (checkBoxOverwriteLimitIndication2.Value)
                contactExtDealership.PribeLiaConfigSettings |= PribeLiaConfigSettings.OverwritePrice;
        }
    }
}
