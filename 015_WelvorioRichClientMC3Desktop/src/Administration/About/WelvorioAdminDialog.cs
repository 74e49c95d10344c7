/*
 * Administration dialog with two tabs. The Import tab collects CSV file paths and a target
 * dealership, then opens an import monitor form, or reuses an open one, for that import spec. The
 * Fixes tab runs batch jobs: it rewrites fuel-saver data on every inventory vehicle, stores
 * encrypted login details on the server user's contact and refreshes insurance products. Each
 * handler gets its business facade from CurrentUserContext when it runs, so no facade state is
 * kept between clicks. The last part holds pairwise matching rules that group contacts which may
 * be duplicates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.Common.Constants;
using GarveRo.Core.Common.Exceptions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.RichClient.MC3Controls.View.Import;
using Welvorio.RichClient.MC3Controls.View.Extensions;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.Common.Cryptography;

namespace Welvorio.RichClient.MC3Desktop.Administration.About
{
    public class WelvorioAdminDialog : AppFormBase
    {
        private Panel panelMain;
        private AppButton appButtonCancel;
        private TabControl tabControlMain;
        private TabPage tabPageImport;
        private Panel panel1;
        private OpenFileDialog openFileDialogMigrate;
        private AppTextBox appTextBoxMigrationFile;
        private AppButton appButtonBrowseMigrationFiles;
        private AppComboBox appComboBoxMigrateDealership;
        private AppButton appButtonMigrate;
        private TabPage tabPageFixes;
        private AppButton appButtonCompanyMerge;
        private AppButton appButtonRenumberContact;
        private AppButton appButtonRenumberDocument;
        private AppButton appButtonSetEdiInboxPath;
        private AppButton appButtonRefreshBankInfo;
        private AppButton appButtonRefreshFuelSaverLables;
        private IContainer components;

        /// <summary>
        /// InitializeComponent must run before the Text line, because it sets Text to the "v{0}"
        /// template that string.Format then fills with the product version.
        /// </summary>
        public WelvorioAdminDialog(ApplicationUserContext userContext) : base(userContext, null)
        {
            this.InitializeComponent();
            this.InitializeComponentApp();
            Text = string.Format(Text, System.Windows.Forms.Application.ProductVersion);
        }

        /// <summary>
        /// The designer container is released only when disposing is true, meaning Dispose was
        /// called explicitly and not from the finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout changes are batched between SuspendLayout and ResumeLayout. Click handlers follow
        /// the button field, not its caption: "Fuel Saver Labels" runs appButtonBackup_Click, "Fix
        /// Fuel Saver Labels" runs appButtonRefreshFuelSaverLabel_Click, "Merge Possible Duplicate
        /// Companies" runs appButtonCompanyWrite_Click, "Reformat Document Numbers" runs
        /// appButtonRefreshJdpaData_Click, "Fix DobOrIncorp" runs appButtonTest_Click, and "DMS
        /// Refresh" runs appButtonCompanyMerge_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelMain = new System.Windows.Forms.Panel();
            this.appButtonCancel = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageImport = new System.Windows.Forms.TabPage();
            this.appButtonBrowseMigrationFiles = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appComboBoxMigrateDealership = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.appButtonMigrate = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appTextBoxMigrationFile = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.tabPageFixes = new System.Windows.Forms.TabPage();
            this.appButtonSetEdiInboxPath = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appButtonRefreshBankInfo = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appButtonRenumberDocument = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appButtonRenumberContact = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.appButtonCompanyMerge = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.openFileDialogMigrate = new System.Windows.Forms.OpenFileDialog();
            this.appButtonRefreshFuelSaverLables = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.panelMain.SuspendLayout();
            this.tabControlMain.SuspendLayout();
            this.tabPageImport.SuspendLayout();
            this.tabPageFixes.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panelMain.Controls.Add(this.appButtonCancel);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelMain.Location = new System.Drawing.Point(0, 337);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(428, 35);
            this.panelMain.TabIndex = 14;
            // 
            // appButtonCancel
            // 
            this.appButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.appButtonCancel.Caption = "Close";
            this.appButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.appButtonCancel.Location = new System.Drawing.Point(317, 3);
            this.appButtonCancel.Name = "appButtonCancel";
            this.appButtonCancel.Size = new System.Drawing.Size(96, 28);
            this.appButtonCancel.TabIndex = 7;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageImport);
            this.tabControlMain.Controls.Add(this.tabPageFixes);
            this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlMain.Location = new System.Drawing.Point(3, 3);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(422, 331);
            this.tabControlMain.TabIndex = 16;
            // 
            // tabPageImport
            // 
            this.tabPageImport.Controls.Add(this.appButtonMigrate);
            this.tabPageImport.Controls.Add(this.appComboBoxMigrateDealership);
            this.tabPageImport.Controls.Add(this.appButtonBrowseMigrationFiles);
            this.tabPageImport.Controls.Add(this.appTextBoxMigrationFile);
            this.tabPageImport.Location = new System.Drawing.Point(4, 24);
            this.tabPageImport.Name = "tabPageImport";
            this.tabPageImport.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageImport.Size = new System.Drawing.Size(370, 293);
            this.tabPageImport.TabIndex = 0;
            this.tabPageImport.Text = "Import";
            this.tabPageImport.UseVisualStyleBackColor = true;
            // 
            // appButtonBrowseMigrationFiles
            // 
            this.appButtonBrowseMigrationFiles.Caption = "Browse ...";
            this.appButtonBrowseMigrationFiles.Location = new System.Drawing.Point(268, 102);
            this.appButtonBrowseMigrationFiles.Name = "appButtonBrowseMigrationFiles";
            this.appButtonBrowseMigrationFiles.Size = new System.Drawing.Size(96, 28);
            this.appButtonBrowseMigrationFiles.TabIndex = 8;
            this.appButtonBrowseMigrationFiles.Click += new System.EventHandler(this.appButtonBrowseMigrationFiles_Click);
            // 
            // appComboBoxMigrateDealership
            // 
            this.appComboBoxMigrateDealership.Caption = "Target Dealership";
            this.appComboBoxMigrateDealership.CaptionWidth = 120;
            this.appComboBoxMigrateDealership.DescriptionWidth = 316;
            this.appComboBoxMigrateDealership.DockDescription = System.Windows.Forms.DockStyle.Right;
            this.appComboBoxMigrateDealership.DropDownWidth = 361;
            this.appComboBoxMigrateDealership.Location = new System.Drawing.Point(3, 136);
            this.appComboBoxMigrateDealership.Name = "appComboBoxMigrateDealership";
            this.appComboBoxMigrateDealership.ShowCaption = false;
            this.appComboBoxMigrateDealership.Size = new System.Drawing.Size(361, 25);
            this.appComboBoxMigrateDealership.TabIndex = 9;
            // 
            // appButtonMigrate
            // 
            this.appButtonMigrate.Caption = "Migrate";
            this.appButtonMigrate.Location = new System.Drawing.Point(244, 167);
            this.appButtonMigrate.Name = "appButtonMigrate";
            this.appButtonMigrate.Size = new System.Drawing.Size(120, 27);
            this.appButtonMigrate.TabIndex = 10;
            this.appButtonMigrate.Click += new System.EventHandler(this.appButtonMigrate_Click);
            // 
            // appTextBoxMigrationFile
            // 
            this.appTextBoxMigrationFile.Caption = "File(s)";
            this.appTextBoxMigrationFile.CaptionWidth = 120;
            this.appTextBoxMigrationFile.Location = new System.Drawing.Point(3, 6);
            this.appTextBoxMigrationFile.Multiline = true;
            this.appTextBoxMigrationFile.Name = "appTextBoxMigrationFile";
            this.appTextBoxMigrationFile.ShowCaption = false;
            this.appTextBoxMigrationFile.Size = new System.Drawing.Size(361, 90);
            this.appTextBoxMigrationFile.TabIndex = 7;
            this.appTextBoxMigrationFile.TextBoxHeight = 87;
            // 
            // tabPageFixes
            // 
            this.tabPageFixes.Controls.Add(this.appButtonRefreshFuelSaverLables);
            this.tabPageFixes.Controls.Add(this.appButtonRefreshBankInfo);
            this.tabPageFixes.Controls.Add(this.appButtonCompanyMerge);
            this.tabPageFixes.Controls.Add(this.appButtonRenumberDocument);
            this.tabPageFixes.Controls.Add(this.appButtonRenumberContact);
            this.tabPageFixes.Controls.Add(this.appButtonSetEdiInboxPath);
            this.tabPageFixes.Location = new System.Drawing.Point(4, 24);
            this.tabPageFixes.Name = "tabPageFixes";
            this.tabPageFixes.Size = new System.Drawing.Size(414, 303);
            this.tabPageFixes.TabIndex = 1;
            this.tabPageFixes.Text = "Fixes";
            this.tabPageFixes.UseVisualStyleBackColor = true;
            // 
            // appButtonSetEdiInboxPath
            // 
            this.appButtonSetEdiInboxPath.Caption = "Fuel Saver Labels";
            this.appButtonSetEdiInboxPath.Location = new System.Drawing.Point(5, 3);
            this.appButtonSetEdiInboxPath.Name = "appButtonSetEdiInboxPath";
            this.appButtonSetEdiInboxPath.Size = new System.Drawing.Size(407, 28);
            this.appButtonSetEdiInboxPath.TabIndex = 9;
            this.appButtonSetEdiInboxPath.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appButtonSetEdiInboxPath.Click += new System.EventHandler(this.appButtonBackup_Click);
            // 
            // appButtonRefreshBankInfo
            // 
            this.appButtonRefreshBankInfo.Caption = "DMS Refresh";
            this.appButtonRefreshBankInfo.Location = new System.Drawing.Point(5, 173);
            this.appButtonRefreshBankInfo.Name = "appButtonRefreshBankInfo";
            this.appButtonRefreshBankInfo.Size = new System.Drawing.Size(407, 28);
            this.appButtonRefreshBankInfo.TabIndex = 13;
            this.appButtonRefreshBankInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appButtonRefreshBankInfo.Click += new System.EventHandler(this.appButtonCompanyMerge_Click);
            // 
            // appButtonRenumberDocument
            // 
            this.appButtonRenumberDocument.Caption = "Reformat Document Numbers";
            this.appButtonRenumberDocument.Location = new System.Drawing.Point(5, 105);
            this.appButtonRenumberDocument.Name = "appButtonRenumberDocument";
            this.appButtonRenumberDocument.Size = new System.Drawing.Size(407, 28);
            this.appButtonRenumberDocument.TabIndex = 11;
            this.appButtonRenumberDocument.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appButtonRenumberDocument.Click += new System.EventHandler(this.appButtonRefreshJdpaData_Click);
            // 
            // appButtonRenumberContact
            // 
            this.appButtonRenumberContact.Caption = "Merge Possible Duplicate Companies";
            this.appButtonRenumberContact.Location = new System.Drawing.Point(5, 71);
            this.appButtonRenumberContact.Name = "appButtonRenumberContact";
            this.appButtonRenumberContact.Size = new System.Drawing.Size(407, 28);
            this.appButtonRenumberContact.TabIndex = 10;
            this.appButtonRenumberContact.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appButtonRenumberContact.Click += new System.EventHandler(this.appButtonCompanyWrite_Click);
            // 
            // appButtonCompanyMerge
            // 
            this.appButtonCompanyMerge.Caption = "Fix DobOrIncorp";
            this.appButtonCompanyMerge.Location = new System.Drawing.Point(5, 139);
            this.appButtonCompanyMerge.Name = "appButtonCompanyMerge";
            this.appButtonCompanyMerge.Size = new System.Drawing.Size(407, 28);
            this.appButtonCompanyMerge.TabIndex = 12;
            this.appButtonCompanyMerge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appButtonCompanyMerge.Click += new System.EventHandler(this.appButtonTest_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControlMain);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(3);
            this.panel1.Size = new System.Drawing.Size(428, 337);
            this.panel1.TabIndex = 17;
            // 
            // openFileDialogMigrate
            // 
            this.openFileDialogMigrate.Filter = "CSV (*.csv)|*.csv";
            this.openFileDialogMigrate.Multiselect = true;
            // 
            // appButtonRefreshFuelSaverLables
            // 
            this.appButtonRefreshFuelSaverLables.Caption = "Fix Fuel Saver Labels";
            this.appButtonRefreshFuelSaverLables.Location = new System.Drawing.Point(5, 37);
            this.appButtonRefreshFuelSaverLables.Name = "appButtonRefreshFuelSaverLables";
            this.appButtonRefreshFuelSaverLables.Size = new System.Drawing.Size(407, 28);
            this.appButtonRefreshFuelSaverLables.TabIndex = 14;
            this.appButtonRefreshFuelSaverLables.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.appButtonRefreshFuelSaverLables.Click += new System.EventHandler(this.appButtonRefreshFuelSaverLabel_Click);
            // 
            // WelvorioAdminDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.CancelButton = this.appButtonCancel;
            this.ClientSize = new System.Drawing.Size(428, 372);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelMain);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WelvorioAdminDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welvorio Administration v{0}";
            this.panelMain.ResumeLayout(false);
            this.tabControlMain.ResumeLayout(false);
            this.tabPageImport.ResumeLayout(false);
            this.tabPageFixes.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the dealership combo from the owner company's dealerships and preselects the owner
        /// company, so Migrate has a target even if the user never opens the list.
        /// </summary>
        protected override void BindFormData(DOBase doBase)
        {
            BFCompany bfCompany = GetBFCompany(CurrentUserContext);
            appComboBoxMigrateDealership.SetItems(bfCompany.SelectDealerships(CurrentUserContext.OwnerCompanyId, false));
            appComboBoxMigrateDealership.SelectedGuid = CurrentUserContext.OwnerCompanyId;
        }

        /// <summary>
        /// Appends each chosen path plus a newline to the existing text without clearing it. Two
        /// browses of two files each leave four lines, and cancelling changes nothing. The whole
        /// text later becomes the import source as is.
        /// </summary>
        private void appButtonBrowseMigrationFiles_Click(object sender, EventArgs e)
        {
            if (openFileDialogMigrate.ShowDialog(this) == DialogResult.OK)
            {
                foreach (string fileName in openFileDialogMigrate.FileNames)
                {
                    appTextBoxMigrationFile.Value += fileName + Environment.NewLine;
                }
            }
        }

        private void appButtonMigrate_Click(object sender, EventArgs e)
        {
            // The confirmation names the chosen dealership's Caption; any answer other than Yes
            // ends the handler before any facade call.
            DOCompany doTargetDealership = (DOCompany)appComboBoxMigrateDealership.SelectedValue;
            if (ShowMessage("Import", string.Format("Migrate to '{0}'?", doTargetDealership.Caption), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            BFInterface bfInterface = GetBFInterface(CurrentUserContext);
            // A fresh spec from the facade gets the target dealership and the newline-separated
            // path list typed or browsed above.
            DOImportSpec doImportSpec = bfInterface.SelectImportSpec();
            doImportSpec.TargetDealership = doTargetDealership;
            doImportSpec.ImportSource = appTextBoxMigrationFile.Value;

            // FindForm on a Form returns that form itself, so activeForm is this dialog, and the
            // monitor lookup and launch go through its AppFormBase members.
            var activeForm = (FindForm() as AppFormBase);
            if (activeForm != null)
            {
                // An open ImportMonitorForm for this spec is reused. Only when none is found is a
                // new one built, and it gets a copy of the spec, while LaunchForm still receives
                // the original.
                var appFormBase = activeForm.FindForm(typeof(ImportMonitorForm), doImportSpec);
                if (appFormBase == null)
                {
                    var newDOImportSpec = (DOImportSpec)doImportSpec.Copy();
                    appFormBase = new ImportMonitorForm(CurrentUserContext, newDOImportSpec);
                }
                activeForm.LaunchForm(appFormBase, doImportSpec);
            }
        }

        /// <summary>
        /// Confirms first, then processes the inventory one vehicle at a time on the UI thread, so
        /// the dialog stays busy until the loop ends. Each vehicle is loaded in full, given a fresh
        /// fuel label and saved with its own call.
        /// </summary>
        private void appButtonBackup_Click(object sender, EventArgs e)
        {
            if (ShowMessage("Administration", string.Format("Refresh Fuel Saver Labels on inventory units?{0}{0}This may take a few minutes to complete.", Environment.NewLine), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                foreach (var baseResult in bfVehicle.SearchVehicles(VehicleView.Inventory, Guid.Empty))
                {
                    DOVehicleResult doVehicleResult = (DOVehicleResult)baseResult;
                    var doVehicle = bfVehicle.SelectVehicle(doVehicleResult.VehicleId, true);
                    // The price passed is the effective retail price plus the Other2 price; for
                    // example, 20000 and 500 give 20500.
                    DOFuelSaverResult doFuelSaverResult = bfVehicle.GetFuelLabel(doVehicle.ManuYear, doVehicle.RegNo, doVehicle.VIN, doVehicle.ChassisNo, true, doVehicle.StockNo, doVehicle.EffectiveRetailPriceAmount + doVehicle.Other2PriceAmount);
                    // Every error code except exactly Int32.MaxValue passes. A result with
                    // ErrorCode 45 is saved here but skipped by the "Fix Fuel Saver Labels"
                    // handler.
                    if (doFuelSaverResult.ErrorCode < Int32.MaxValue)
                    {
                        // The copy is taken before any change so SaveVehicle receives both the
                        // prior and the updated state of the vehicle.
                        DOVehicle doVehicleOld = (DOVehicle)doVehicle.Copy();
                        doVehicle.SetFuelSaverResult(doFuelSaverResult);
                        doVehicle.FuelSaverDate = bfEnvironment.GetCurrentDateTime();
                        bfVehicle.SaveVehicle(doVehicleOld, doVehicle);
                    }
                }

                ShowMessage("Administration", "Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // The finally block restores the cursor even when a facade call throws; "Done."
                // appears only if the whole loop completed.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Follows the same loop as appButtonBackup_Click but with a stricter error filter, and it
        /// also copies the clean-vehicle fields from the fuel result onto the vehicle.
        /// </summary>
        private void appButtonRefreshFuelSaverLabel_Click(object sender, EventArgs e)
        {
            if (ShowMessage("Administration", string.Format("Update Fuel Saver Values on inventory units?{0}{0}This may take a few minutes to complete.", Environment.NewLine), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                BFVehicle bfVehicle = GetBFVehicle(CurrentUserContext);
                BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);

                foreach (var baseResult in bfVehicle.SearchVehicles(VehicleView.Inventory, Guid.Empty))
                {
                    DOVehicleResult doVehicleResult = (DOVehicleResult)baseResult;
                    var doVehicle = bfVehicle.SelectVehicle(doVehicleResult.VehicleId, true);
                    DOFuelSaverResult doFuelSaverResult = bfVehicle.GetFuelLabel(
                        doVehicle.ManuYear,
                        doVehicle.RegNo,
                        doVehicle.VIN,
                        doVehicle.ChassisNo,
                        true,
                        doVehicle.StockNo,
                        doVehicle.EffectiveRetailPriceAmount + doVehicle.Other2PriceAmount);
                    // Only codes below 30 are saved: ErrorCode 29 updates the vehicle, while 30
                    // leaves it untouched and it is not saved.
                    if (doFuelSaverResult.ErrorCode < 30)
                    {
                        DOVehicle doVehicleOld = (DOVehicle)doVehicle.Copy();
                        doVehicle.SetFuelSaverResult(doFuelSaverResult);
                        doVehicle.FuelSaverDate = bfEnvironment.GetCurrentDateTime();
                        doVehicle.CleanVehicleText = doFuelSaverResult.CleanVehicleText;
                        doVehicle.CleanVehicleAmount = doFuelSaverResult.CleanVehicleAmount;
                        doVehicle.CleanVehicleAmountMax = doFuelSaverResult.CleanVehicleAmountMax;
                        doVehicle.CleanVehicleDisclaimerLong = doFuelSaverResult.CleanVehicleDisclaimerLong;
                        // The alternate disclaimer is taken from the result's CO2Disclaimer, not
                        // from a field of the same name.
                        doVehicle.CleanVehicleDisclaimerAlt = doFuelSaverResult.CO2Disclaimer;
                        doVehicle.CleanVehicleInd = doFuelSaverResult.CleanVehicleInd;
                        bfVehicle.SaveVehicle(doVehicleOld, doVehicle);
                    }
                }

                ShowMessage("Administration", "Done.", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The dialog edits doUsernameLogin in place. On OK its EmailAddress and Password are read
        /// back, encrypted with the session's EncryptionKey and stored on the admin contact whose
        /// id is the server user id. Cancelling saves nothing.
        /// </summary>
        private void appButtonCompanyWrite_Click(object sender, EventArgs e)
        {
            DODealerzoneUser doUsernameLogin = new DODealerzoneUser();
            DealerzoneUserForm2 dlg = new DealerzoneUserForm2(CurrentUserContext, doUsernameLogin);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);
                var doContact = (DOContact)bfCompany.SelectUsersAdmin().Get(Welvorio.Utilities.Common.Constants.GeneralConstants.ServerUserId);
                doContact.DZUsername = Hashing.Encrypt(doUsernameLogin.EmailAddress, CurrentUserContext.EncryptionKey);
                doContact.DZPassword = Hashing.Encrypt(doUsernameLogin.Password, CurrentUserContext.EncryptionKey);
                bfCompany.SaveContact(null, doContact);
            }
        }

        /// <summary>
        /// Runs at once, with no confirmation and no wait cursor, and shows its message only after
        /// RefreshInsuranceProducts returns.
        /// </summary>
        private void appButtonRefreshJdpaData_Click(object sender, EventArgs e)
        {
            BFDealerzone bfDealerzone = GetBFDealerzone(CurrentUserContext);
            bfDealerzone.RefreshInsuranceProducts(null);
            ShowMessage("Administration", "Insurance products refreshed.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void appButtonTest_Click(object sender, EventArgs e)
        {
            throw new ValidationException("This feature is not implemented.");
        }

        private void appButtonCompanyMerge_Click(object sender, EventArgs e)
        {
            throw new ValidationException("This feature is not implemented.");
        }

        private void AddNote(ContactClass contactClass, string contactId, string noteText)
        {
        }

        /// <summary>
        /// Compares each applicable contact with every later applicable one, so n contacts cost up
        /// to n(n-1)/2 checks. A group starts with the primary followed by its matches, and each
        /// matched candidate in the input is marked Deleted. For example, with A, B, C where only A
        /// and C match, the result is one group [A, C] with C marked Deleted. An empty input
        /// returns an empty list.
        /// </summary>
        private List<DOBaseCollection> DuplicateRecordCandidates(DOBaseCollection contacts)
        {
            List<DOBaseCollection> candidates = new List<DOBaseCollection>();
            for (int i = 0; i < contacts.Count; i++)
            {
                DOContactBase doContactPrimary = (DOContactBase)contacts[i];
                if (doContactPrimary.IsApplicable)
                {
                    DOBaseCollection collection = new DOBaseCollection();
                    for (int j = (i + 1); j < contacts.Count; j++)
                    {
                        DOContactBase doContactCandidate = (DOContactBase)contacts[j];
                        if (doContactCandidate.IsApplicable)
                        {
                            if (DoReferToSameContact(doContactPrimary, doContactCandidate))
                            {
                                if (collection.Count == 0)
                                {
                                    collection.Add(doContactPrimary);
                                }
                                collection.Add(doContactCandidate);
                                doContactCandidate.Deleted = true;
                            }
                        }
                    }
                    if (collection.Count > 0)
                    {
                        candidates.Add(collection);
                    }
                }
            }
            return candidates;
        }

        /// <summary>
        /// Contacts of different classes never match, and classes other than Individual and
        /// Organization always return false. Every compared string field must be non-null, since
        /// Trim is called on each.
        /// </summary>
        private bool DoReferToSameContact(DOContactBase doContactBase, DOContactBase doContactBase2)
        {
            if (doContactBase.ContactClass == doContactBase2.ContactClass)
            {
                #region ContactClass.Individual
                if (doContactBase.ContactClass == ContactClass.Individual)
                {
                    // Two individuals with blank first name, blank name and the minimum birth date
                    // count as the same contact.
                    if (doContactBase.FirstName.Trim().Length == 0 &&
                        doContactBase2.FirstName.Trim().Length == 0 &&
                        doContactBase.Name.Trim().Length == 0 &&
                        doContactBase2.Name.Trim().Length == 0 &&
                        doContactBase.BirthDate.Date == GeneralConstants.MinimumDate &&
                        doContactBase2.BirthDate.Date == GeneralConstants.MinimumDate)
                    {
                        return true;
                    }
                    // Otherwise both names must be non-blank and equal after trimming and ignoring
                    // case, and the birth dates must be equal and later than the minimum date.
                    // "Ann " and "ann" match; differing birth dates do not.
                    if (doContactBase.FirstName.Trim().Length > 0 &&
                        doContactBase.FirstName.Trim().Equals(doContactBase2.FirstName.Trim(), StringComparison.InvariantCultureIgnoreCase) &&
                        doContactBase.Name.Trim().Length > 0 &&
                        doContactBase.Name.Trim().Equals(doContactBase2.Name.Trim(), StringComparison.InvariantCultureIgnoreCase) &&
                        doContactBase.BirthDate.Date > GeneralConstants.MinimumDate &&
                        doContactBase.BirthDate.Date == doContactBase2.BirthDate.Date)
                        return true;
                }
                #endregion
                else if (doContactBase.ContactClass == ContactClass.Organization)
                {
                    // Two organizations with all four identifiers and the name blank on both sides
                    // count as the same contact.
                    if (doContactBase.Name.Trim().Length == 0 &&
                        doContactBase2.Name.Trim().Length == 0 &&
                        doContactBase.CompanyNo.Trim().Length == 0 &&
                        doContactBase2.CompanyNo.Trim().Length == 0 &&
                        doContactBase.TaxNumber.Trim().Length == 0 &&
                        doContactBase2.TaxNumber.Trim().Length == 0 &&
                        doContactBase.MEDTraderNumber.Trim().Length == 0 &&
                        doContactBase2.MEDTraderNumber.Trim().Length == 0 &&
                        doContactBase.LTSANumber.Trim().Length == 0 &&
                        doContactBase2.LTSANumber.Trim().Length == 0)
                    {
                        return true;
                    }
                    else if (
                      doContactBase.CompanyNo.Trim().Length > 6 && (doContactBase.CompanyNo.Trim().Equals(doContactBase2.CompanyNo.Trim(), StringComparison.InvariantCultureIgnoreCase)) ||
                      doContactBase.TaxNumber.Trim().Length > 6 && (doContactBase.TaxNumber.Trim().Equals(doContactBase2.TaxNumber.Trim(), StringComparison.InvariantCultureIgnoreCase)) ||
                      doContactBase.MEDTraderNumber.Trim().Length > 6 && (doContactBase.MEDTraderNumber.Trim().Equals(doContactBase2.MEDTraderNumber.Trim(), StringComparison.InvariantCultureIgnoreCase)) ||
                      doContactBase.LTSANumber.Trim().Length > 6 && (doContactBase.LTSANumber.Trim().Equals(doContactBase2.LTSANumber.Trim(), StringComparison.InvariantCultureIgnoreCase))
                    )
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Builds the note text that records a possible duplicate, citing the primary and the
        /// candidate by ContactId.
        /// </summary>
        private string PossibleDuplicateRecordCandidateNoteText(DOContactBase doPrimary, DOContactBase doCandidate)
        {
            return string.Format("LotWizard flagged contact '{0}' as a possible duplicate record of contact '{1}'.", doPrimary.ContactId, doCandidate.ContactId);
        }
    }
}
