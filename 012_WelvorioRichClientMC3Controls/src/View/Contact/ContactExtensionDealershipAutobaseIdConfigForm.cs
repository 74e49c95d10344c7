/*
 * Shows the TM ID configuration view in a fixed-size dialog with OK and Cancel buttons and saves
 * what it edits. Persist receives the original and the current dealership extension. When a
 * TMUsername is present, it is validated by requesting dealership details through the business
 * interface. If that request throws, the old username is restored, the dialog is kept open and the
 * exception is passed on. When the decrypted old and new IDs differ, a system event naming the
 * dealership is saved, and the wait cursor is reset in every case.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using GarveRo.Core.DataObjects;
using GarveRo.Core.Common;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Cryptography;
using Welvorio.RichClient.MC3Controls.View.Base;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    public class ContactExtensionDealershipAutobaseIdConfigForm : AppFormBase
    {
        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelStatus;
        private Base.AppButton buttonOk;
        private System.Windows.Forms.Panel panelFill;
        private Base.AppButton buttonCancel;
        private ContactExtensionDealershipAutobaseIdConfig autobaseIdConfig;

        #endregion

        /// <summary>
        /// Builds only the controls; the app-level initialisation run by the other constructor is
        /// skipped, and no user context or data object is supplied.
        /// </summary>
        public ContactExtensionDealershipAutobaseIdConfigForm()
        {
            InitializeComponent();
        }

        public ContactExtensionDealershipAutobaseIdConfigForm(ApplicationUserContext userContext, DOContactExtDealership contactExtDealership)
            : base(userContext, contactExtDealership)
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the designer controls already exist when the
            // app-level set-up happens.
            InitializeComponentApp();
        }

        #region Event Methods

        /// <summary>
        /// Adds nothing of its own; cancelling behaves exactly as AppFormBase defines.
        /// </summary>
        protected override void OnFormCancel()
        {
            base.OnFormCancel();
        }

        protected override void Persist(DOBase originalDataObject, DOBase currentDataObject)
        {
            try
            {
                //Update the Data
                Cursor.Current = Cursors.WaitCursor;
                DOContactExtDealership originalContactExt = originalDataObject as DOContactExtDealership;
                DOContactExtDealership currentContactExt = currentDataObject as DOContactExtDealership;

                var bf = GetBFInterface(CurrentUserContext);

                //Check to see if the ID ahs changed
                var oldId = string.Empty;
                var newId = string.Empty;
                // Blank usernames stay as the empty string, so changing an ID "A1" to blank still
                // compares as a change and is logged as "from A1 to ".
                if (!string.IsNullOrWhiteSpace(originalContactExt.TMUsername))
                    oldId = Hashing.Decrypt(originalContactExt.TMUsername, CurrentUserContext.EncryptionKey);
                if (!string.IsNullOrWhiteSpace(currentContactExt.TMUsername))
                    newId = Hashing.Decrypt(currentContactExt.TMUsername, CurrentUserContext.EncryptionKey);

                // If an ID has been entered
                if (!string.IsNullOrWhiteSpace(currentContactExt.TMUsername))
                {
                    // Any exception from the details request counts as an invalid ID; the returned
                    // details are not used here.
                    try
                    {
                        //Validate the new ID
                        bf.GetAutobaseDealershipDetails(currentContactExt);
                    }
                    catch (Exception)
                    {
                        //The new ID is not valid, so revert the ID back.
                        currentContactExt.TMUsername = originalContactExt.TMUsername;
                        // None stops the OK click from closing the modal dialog, so the user can
                        // correct the ID.
                        DialogResult = DialogResult.None;
                        throw;
                    }
                }

                // The comparison uses decrypted text, so a re-encryption that yields the same ID
                // logs nothing; old "A1" and new "B2" log "Autobase ID changed from A1 to B2 for
                // dealership " followed by the company name found by ContactId.
                if (oldId != newId)
                {
                    // get the bf environment
                    var bfEnvironment = GetBFEnvironment(CurrentUserContext);

                    // get the company
                    var dealership = GetBFCompany(CurrentUserContext).SelectDealershipsAdmin().Get(currentContactExt.ContactId) as DOCompany;

                    // save the system event
                    bfEnvironment.SaveSystemEvent(SystemEventType.Customer, SystemEventCategory.CustomerProfilePribeLiaAccount, string.Empty, "Autobase ID Changed", "Autobase ID changed from " + oldId + " to " + newId + " for dealership " + dealership.Name);
                }
            }
            finally
            {
                // The cursor is reset here so it is restored even when validation rethrows.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The caption is the fixed form Text, whatever data object is shown.
        /// </summary>
        protected override string GetFormCaption(DOBase dataObject)
        {
            return Text;
        }

        #endregion

        #region Component Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            panelStatus = new System.Windows.Forms.Panel();
            buttonCancel = new Base.AppButton();
            buttonOk = new Base.AppButton();
            panelFill = new System.Windows.Forms.Panel();
            autobaseIdConfig = new ContactExtensionDealershipAutobaseIdConfig();
            panelStatus.SuspendLayout();
            panelFill.SuspendLayout();
            SuspendLayout();
            // 
            // panelStatus
            // 
            panelStatus.Controls.Add(buttonCancel);
            panelStatus.Controls.Add(buttonOk);
            panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelStatus.Location = new System.Drawing.Point(3, 83);
            panelStatus.Name = "panelStatus";
            panelStatus.Size = new System.Drawing.Size(401, 35);
            panelStatus.TabIndex = 1;
            // 
            // buttonCancel
            // 
            buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonCancel.Caption = "Cancel";
            buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            buttonCancel.Location = new System.Drawing.Point(299, 3);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new System.Drawing.Size(93, 28);
            buttonCancel.TabIndex = 2;
            // 
            // buttonOk
            // 
            buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            buttonOk.Caption = "OK";
            buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            buttonOk.Location = new System.Drawing.Point(202, 3);
            buttonOk.Name = "buttonOk";
            buttonOk.Size = new System.Drawing.Size(93, 28);
            buttonOk.TabIndex = 1;
            // 
            // panelFill
            // 
            panelFill.Controls.Add(autobaseIdConfig);
            panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            panelFill.Location = new System.Drawing.Point(3, 3);
            panelFill.Name = "panelFill";
            panelFill.Padding = new System.Windows.Forms.Padding(3);
            panelFill.Size = new System.Drawing.Size(401, 80);
            panelFill.TabIndex = 0;
            // 
            // autobaseIdConfig
            // 
            autobaseIdConfig.AutoSize = true;
            autobaseIdConfig.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            autobaseIdConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            autobaseIdConfig.Location = new System.Drawing.Point(3, 3);
            autobaseIdConfig.MinimumSize = new System.Drawing.Size(352, 74);
            autobaseIdConfig.Name = "autobaseIdConfig";
            autobaseIdConfig.Size = new System.Drawing.Size(395, 74);
            autobaseIdConfig.TabIndex = 0;
            // 
            // ContactExtensionDealershipAutobaseIdConfigForm
            // 
            AcceptButton = buttonOk;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            CancelButton = buttonCancel;
            ClientSize = new System.Drawing.Size(407, 121);
            Controls.Add(panelFill);
            Controls.Add(panelStatus);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(780, 620);
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(423, 160);
            Name = "ContactExtensionDealershipAutobaseIdConfigForm";
            Padding = new System.Windows.Forms.Padding(3);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Pinnacle TM ID";
            panelStatus.ResumeLayout(false);
            panelFill.ResumeLayout(false);
            panelFill.PerformLayout();
            ResumeLayout(false);
        }
        #endregion
    }
}
