/*
 * Shows and edits a username and password for a dealership contact extension. Bind keeps the data
 * object and fills both text boxes. If the stored username is empty or whitespace, the values come
 * from GetDataSyncExportCredentials for the Autobase data-sync export spec. Otherwise the stored
 * values are passed through Hashing.Decrypt with the current user's EncryptionKey. Fill passes
 * both text box values through Hashing.Encrypt with the same key and writes them onto the object
 * kept by Bind, so Bind must run first.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.Common.Cryptography;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Size = System.Drawing.Size;


namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    public class ContactExtensionDealershipAutobaseIdConfig : AppViewBase
    {
        #region Auto Generated Code

        /// <summary>
        /// Top-docked panel holding both text boxes; the control grows and shrinks around it, with
        /// a 352x71 minimum size.
        /// </summary>
        private AppPanel panelAccount;
        private AppTextBox TMUsernameTextBox;
        private AppTextBox TMPasswordTextBox;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Object from the last Bind; Fill writes to this object rather than to the one it is
        /// passed.
        /// </summary>
        private DOContactExtDealership _doContactExtDealership;

        #endregion

        public ContactExtensionDealershipAutobaseIdConfig()
        {
            this.InitializeComponent();
            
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
            this.panelAccount = new AppPanel();
            this.TMPasswordTextBox = new AppTextBox();
            this.TMUsernameTextBox = new AppTextBox();
            this.panelAccount.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAccount
            // 
            this.panelAccount.Controls.Add(this.TMPasswordTextBox);
            this.panelAccount.Controls.Add(this.TMUsernameTextBox);
            this.panelAccount.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAccount.Location = new System.Drawing.Point(0, 0);
            this.panelAccount.Name = "panelAccount";
            this.panelAccount.Size = new System.Drawing.Size(352, 71);
            this.panelAccount.TabIndex = 30;
            // 
            // TMPasswordTextBox
            // 
            this.TMPasswordTextBox.Caption = "Password";
            this.TMPasswordTextBox.Location = new System.Drawing.Point(3, 37);
            this.TMPasswordTextBox.Name = "TMPasswordTextBox";
            this.TMPasswordTextBox.PasswordChar = '*';
            this.TMPasswordTextBox.Size = new System.Drawing.Size(273, 24);
            this.TMPasswordTextBox.TabIndex = 30;
            // 
            // TMUsernameTextBox
            // 
            this.TMUsernameTextBox.Caption = "Username";
            this.TMUsernameTextBox.Location = new System.Drawing.Point(3, 7);
            this.TMUsernameTextBox.Name = "TMUsernameTextBox";
            this.TMUsernameTextBox.Size = new System.Drawing.Size(273, 24);
            this.TMUsernameTextBox.TabIndex = 29;
            // 
            // userControl1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelAccount);
            this.MinimumSize = new System.Drawing.Size(352, 71);
            this.Name = "userControl1";
            this.Size = new System.Drawing.Size(352, 71);
            this.panelAccount.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DOContactExtDealership ActiveDO
        {
            get { return _doContactExtDealership; }
            set { _doContactExtDealership = value; }
        }

        public override void Bind(DOBase doBase)
        {
            DOContactExtDealership doContactExtDealership = doBase as DOContactExtDealership;
            this.ActiveDO = doContactExtDealership;
            this.GetBFEnvironment(this.CurrentUserContext);
            var bfInterface = GetBFInterface(CurrentUserContext);

            string username = string.Empty;
            string password = string.Empty;

            // A username is treated as stored only when it has non-whitespace text; the password
            // field is then read without its own check.
            if (string.IsNullOrWhiteSpace(ActiveDO.TMUsername))
            {
                bfInterface
                .GetDataSyncExportCredentials(ExportSpecProvider.Autobase, ActiveDO, out username, out password,
                    bfInterface.SelectExportSpec(ExtenSpecKey.AutobaseDataSyncExport));
            }
            else
            {
                username = Hashing.Decrypt(ActiveDO.TMUsername, CurrentUserContext.EncryptionKey);
                password = Hashing.Decrypt(ActiveDO.TMPassword, CurrentUserContext.EncryptionKey);
            }

            TMUsernameTextBox.Value = username;
            TMPasswordTextBox.Value = password;
        }

        public override void Fill(DOBase doBase)
        {
            // Other data object types leave ActiveDO unchanged.
            if (doBase is DOContactExtDealership)
            {

                this.GetBFEnvironment(this.CurrentUserContext);

                BFInterface bfInterface =
                    this.GetBFInterface(this.CurrentUserContext);
                

                this.ActiveDO.TMUsername =
                    Hashing.Encrypt(TMUsernameTextBox.Value, CurrentUserContext.EncryptionKey);

                this.ActiveDO.TMPassword =
                    Hashing.Encrypt(TMPasswordTextBox.Value, CurrentUserContext.EncryptionKey);
            }
        }
    }
}
