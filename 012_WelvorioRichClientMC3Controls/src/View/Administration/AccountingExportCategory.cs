/*
 * Edits one accounting export category lookup: its caption is shown read-only, CustomField1 is
 * edited as the account, and AccExportActive as the export flag. When BFInterface reports a Xero
 * app, the account is picked from a drop-down of Xero accounts instead. Picking one copies that
 * account's Code into the disabled text box, from which Fill writes it to CustomField1. Only the
 * category whose Code is LookupInternal.ItemsCode shows the Codes list of its active child items.
 * Any other category hides that list and fixes the parent form's size. The refresh button fetches
 * the accounts again and rebinds the same lookup.
 */
using System;
using System.Windows.Forms;

using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Session;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.Common.Resources;

namespace Welvorio.RichClient.MC3Controls.View.Administration
{
	public class AccountingExportCategory : AppViewBase
	{
		private AppTextBox txtName;
		private AppLabel lblName;
		private AppLabel lblNameDisplayOnly;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private ViewContainer viewContainer1;
		private AppCheckBox chkActive;
		private AppComboBox ddlXeroAccount;
		private AppButton btnXeroRefresh;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Lookup from the most recent Bind. The refresh button rebinds this object, while Fill
		/// writes to whatever object it is handed.
		/// </summary>
		private DOLookupExternal _accountingExportCategory;

		public DOLookupExternal AccountingExportCategoryLookup
		{
			set { _accountingExportCategory = value; }
			get { return _accountingExportCategory; }
		} //AccountingExportCategoryLookup

		public AccountingExportCategory()
		{
			InitializeComponent();

			//<TranLocalization Tran="!Inititalized" UID="25A73300-62D9-49AD-DA7C-6A5F8B7D3DA9" />
		} //AccountingExportCategory

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		} //Dispose

		//Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.txtName = new Welvorio.RichClient.MC3Controls.View.Base.AppTextBox();
            this.lblName = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblNameDisplayOnly = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnXeroRefresh = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.ddlXeroAccount = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.chkActive = new Welvorio.RichClient.MC3Controls.View.Base.AppCheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.viewContainer1 = new ViewContainer();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtName
            // 
            this.txtName.Caption = LimeBridge.Bridge("Account (General):");
            this.txtName.Location = new System.Drawing.Point(6, 47);
            this.txtName.Name = LimeBridge.Bridge("txtName");
            this.txtName.Size = new System.Drawing.Size(420, 22);
            this.txtName.TabIndex = 0;
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(146, 19);
            this.lblName.Name = LimeBridge.Bridge("lblName");
            this.lblName.Size = new System.Drawing.Size(280, 22);
            this.lblName.TabIndex = 1;
            this.lblName.TabStop = false;
            // 
            // lblNameDisplayOnly
            // 
            this.lblNameDisplayOnly.Caption = LimeBridge.Bridge("Name:");
            this.lblNameDisplayOnly.Location = new System.Drawing.Point(6, 19);
            this.lblNameDisplayOnly.Name = LimeBridge.Bridge("PlaceHolder");
            this.lblNameDisplayOnly.Size = new System.Drawing.Size(140, 22);
            this.lblNameDisplayOnly.TabIndex = 0;
            this.lblNameDisplayOnly.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnXeroRefresh);
            this.groupBox1.Controls.Add(this.ddlXeroAccount);
            this.groupBox1.Controls.Add(this.chkActive);
            this.groupBox1.Controls.Add(this.lblNameDisplayOnly);
            this.groupBox1.Controls.Add(this.txtName);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = LimeBridge.Bridge("groupBox1");
            this.groupBox1.Size = new System.Drawing.Size(577, 126);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = LimeBridge.Bridge("General");
            // 
            // btnXeroRefresh
            // 
            this.btnXeroRefresh.Location = new System.Drawing.Point(404, 75);
            this.btnXeroRefresh.Name = LimeBridge.Bridge("btnXeroRefresh");
            this.btnXeroRefresh.Size = new System.Drawing.Size(22, 22);
            this.btnXeroRefresh.TabIndex = 3;
            this.btnXeroRefresh.Click += new System.EventHandler(this.btnXeroRefresh_Click);
            // 
            // ddlXeroAccount
            // 
            this.ddlXeroAccount.Caption = LimeBridge.Bridge("Xero Account:");
            this.ddlXeroAccount.DropDownWidth = 252;
            this.ddlXeroAccount.Enabled = false;
            this.ddlXeroAccount.Location = new System.Drawing.Point(6, 75);
            this.ddlXeroAccount.Name = LimeBridge.Bridge("ddlXeroAccount");
            this.ddlXeroAccount.Size = new System.Drawing.Size(392, 22);
            this.ddlXeroAccount.TabIndex = 1;
            this.ddlXeroAccount.ValueChanged += new System.EventHandler(this.ddlXeroAccount_ValueChanged);
            // 
            // chkActive
            // 
            this.chkActive.Caption = LimeBridge.Bridge("Export to this account");
            this.chkActive.Location = new System.Drawing.Point(146, 103);
            this.chkActive.Name = LimeBridge.Bridge("chkActive");
            this.chkActive.Size = new System.Drawing.Size(280, 17);
            this.chkActive.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.viewContainer1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 126);
            this.groupBox2.Name = LimeBridge.Bridge("groupBox2");
            this.groupBox2.Size = new System.Drawing.Size(577, 213);
            this.groupBox2.TabIndex = 9;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = LimeBridge.Bridge("Codes");
            // 
            // viewContainer1
            // 
            this.viewContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.viewContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.viewContainer1.Location = new System.Drawing.Point(3, 16);
            this.viewContainer1.MultiSelect = true;
            this.viewContainer1.Name = LimeBridge.Bridge("viewContainer1");
            this.viewContainer1.Size = new System.Drawing.Size(571, 194);
            this.viewContainer1.TabIndex = 0;
            this.viewContainer1.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.viewContainer1_CommandInvoked);
            // 
            // AccountingExportCategory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = LimeBridge.Bridge("AccountingExportCategory");
            this.Size = new System.Drawing.Size(577, 339);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

		} //InitializeComponent

		//Window Form Designer generated code

		public override void Initialize(ApplicationUserContext userContext)
		{
			base.Initialize(userContext);

			btnXeroRefresh.SetImage(ClientImages.IconUpdate);

			viewContainer1.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.AdminAccExportExpenseCategory, null);
		} //Initialize

		public override void Bind(DOBase doBase)
		{
			// Overwritten on every call, even with null, which makes Bind leave the controls as
			// they were.
			AccountingExportCategoryLookup = doBase as DOLookupExternal;

			if (AccountingExportCategoryLookup != null)
			{
				lblName.Caption = AccountingExportCategoryLookup.Caption;
				// txtName keeps CustomField1 even when hidden. Fill writes it back regardless of
				// visibility, so the value survives unchanged.
				txtName.Value = AccountingExportCategoryLookup.CustomField1;

				//If this AccountingExportCategory is one that needs to use WelvoRio as the discount source
                if (AccountingExportCategoryLookup.Collection == LookupExternalCollection.AccExportCategory && AccountingExportCategoryLookup.Code == LookupInternal.WelvoRioDiscountCode.ToString())
				{
					//Then we need to remove import functionalty (no code field, so no import key)
					txtName.Visible = false;
				}
				else
				{
					// Visibility is set in both branches because Bind can run more than once on
					// the same control, for example from the refresh button.
					txtName.Visible = true;
				}

                BFInterface bfInterface = GetBFInterface(CurrentUserContext);
                if (bfInterface.GetXeroApp() != null)
                {
                    ddlXeroAccount.Visible = true;
                    ddlXeroAccount.Enabled = true;
                    btnXeroRefresh.Visible = true;
                    btnXeroRefresh.Enabled = true;
                    // With a Xero app, the text box is read-only, so the account reaches txtName
                    // only through ddlXeroAccount_ValueChanged.
                    txtName.Enabled = false;
                    DOBaseCollection xeroAccounts = bfInterface.GetXeroAccounts(true, false);
                    ddlXeroAccount.SetItems(xeroAccounts);
                    // If no account's Code equals CustomField1, this first item stays selected.
                    ddlXeroAccount.SelectedValue = xeroAccounts.First; //Default to <No Account>
                    foreach (DOLookupExternal xeroAccount in xeroAccounts)
                    {
                        // The loop does not stop at a match. If two accounts share the Code, the
                        // later one ends up selected.
                        if (xeroAccount.Code == AccountingExportCategoryLookup.CustomField1)
                        {
                            ddlXeroAccount.SelectedValue = xeroAccount;
                        }
                    }
                }
                else
                {
                    ddlXeroAccount.Visible = false;
                    ddlXeroAccount.Enabled = false;
                    btnXeroRefresh.Visible = false;
                    btnXeroRefresh.Enabled = false;
                }
				
				// Filled in both the Xero and non-Xero cases, since Fill always writes
				// AccExportActive back.
				chkActive.Value = AccountingExportCategoryLookup.AccExportActive;

                if (AccountingExportCategoryLookup.Collection == LookupExternalCollection.AccExportCategory && AccountingExportCategoryLookup.Code == LookupInternal.ItemsCode.ToString())
				{					
					//Then we need to add the codes layout					
					groupBox2.Visible = true;
					// Shows only the active children held in TempCollection.
					RefreshItems(AccountingExportCategoryLookup);
				}
				else
				{
					//we need to hide the entire Codes section
					groupBox2.Visible = false;
					// Lets the General group take the space freed by the hidden Codes group.
					groupBox1.Dock = DockStyle.Fill;
					// Requires the control to be inside a form when bound, or ParentForm is null.
					// Example: a 600×500 form gets a minimum of 450×200.
					this.ParentForm.MinimumSize = new System.Drawing.Size(this.ParentForm.Width - 150, this.ParentForm.Height - 300);
					this.ParentForm.Size = new System.Drawing.Size(this.ParentForm.MinimumSize.Width, this.ParentForm.MinimumSize.Height);
                    // Setting the maximum equal to the minimum stops the user from resizing the
                    // form in this case.
                    this.ParentForm.MaximumSize = new System.Drawing.Size(this.ParentForm.MinimumSize.Width, this.ParentForm.MinimumSize.Height);
				}
			} //if not nothing
		} //Bind

		public override void Fill(DOBase doBase)
		{
			DOLookupExternal accountingExportCategory = doBase as DOLookupExternal;

			//<TranLocalization Tran="!Is nothing" UID="1ACFD817-F6E8-20A4-5505-E50BABC444E0" />
			if (accountingExportCategory != null)
			{
				// Takes the text box value, which under a Xero app is the selected account's Code.
				accountingExportCategory.CustomField1 = txtName.Value;
				accountingExportCategory.AccExportActive = chkActive.Value;
			} //if not nothing
		} //Fill

		private void viewContainer1_CommandInvoked(object sender, CommandEventArgs args)
		{
			OnCommandInvoked(sender, args);
		} //viewContainer1_CommandInvoked

		/// <summary>
		/// Filters the lookup's TempCollection on each item's Active flag. Inactive codes never
		/// appear, with no checkbox to show them.
		/// </summary>
		public void RefreshItems(DOLookupExternal accountingExportCategory)
		{
			//Only active items should be displayed
			viewContainer1.RefreshView(accountingExportCategory.TempCollection.GetItems<DOLookupExternal>(loe => loe.Active));
		} //RefreshItems

        private void ddlXeroAccount_ValueChanged(object sender, EventArgs e)
        {
            // Items come from the GetXeroAccounts collection, so the selected value is taken as a
            // DOLookupExternal.
            DOLookupExternal selectedAccount = (DOLookupExternal)ddlXeroAccount.SelectedValue;
            // This copy is how a drop-down choice reaches Fill and then CustomField1.
            txtName.Value = selectedAccount.Code;
        } //ddlXeroAccount_ValueChanged

        private void btnXeroRefresh_Click(object sender, EventArgs e)
        {
            // Saved so the finally block can restore the cursor that was showing before the wait
            // cursor.
            Cursor currentCursor = Cursor.Current;
            try
            {
                // Disabled while the fetch runs so it cannot be clicked again; the finally block
                // re-enables it.
                btnXeroRefresh.Enabled = false;
                Cursor.Current = Cursors.WaitCursor;
                BFInterface bfInterface = GetBFInterface(CurrentUserContext);
                if (bfInterface.GetXeroApp() != null)
                {
                    // The return value is not used. The list shown afterwards is the one Bind
                    // fetches with its own call, whose second argument is false.
                    bfInterface.GetXeroAccounts(true, true);
                    // Reruns all of Bind on the kept lookup, including the visibility and layout
                    // branches.
                    Bind(AccountingExportCategoryLookup);
                }
            }
            catch
            {
                // Rethrows the original exception; the finally block still restores the cursor and
                // the button.
                throw;
            }
            finally
            {
                Cursor.Current = currentCursor;
                btnXeroRefresh.Enabled = true;
            }
        } //btnXeroRefresh_Click
	} //AccountingExportCategory
} //Namespace
