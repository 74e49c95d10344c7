/*
 * Shows one contact's sales history in a grid and turns the Add and Edit buttons and the grid's
 * own commands into commands raised to the host. Initialize loads the grid definition. Bind stores
 * the contact and sets the buttons from security rights. PopulateForm then queries sales for the
 * stored contact, so it does nothing until Bind has received a contact. Each time the grid builds
 * its context menu, the items are enabled by security right or report spec.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;

    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.BusinessUtilities.Events;
    using Welvorio.Utilities.Common.Constants;

    public class PartySales : AppViewBase
    {
        private AppGroupBox mAppGroupBox1;
		private Panel mPanel2;
		private AppButton cmdAdd;
		private Panel mPanel1;
        private ViewContainer ucVpSales;
		private AppButton cmdEdit;
		private Panel mPanel3;

        private IContainer components = null;
        /// <summary>
        /// The contact last given to Bind. A later Bind with a non-contact object leaves the
        /// earlier one in place.
        /// </summary>
        private DOContactBase mContactField;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public PartySales()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region Component Designer generated code

		private void InitializeComponent()
		{
			this.mAppGroupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.mPanel2 = new System.Windows.Forms.Panel();
			this.ucVpSales = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.mPanel1 = new System.Windows.Forms.Panel();
			this.cmdEdit = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.cmdAdd = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
			this.mPanel3 = new System.Windows.Forms.Panel();
			this.mAppGroupBox1.SuspendLayout();
			this.mPanel2.SuspendLayout();
			this.mPanel1.SuspendLayout();
			this.mPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// mAppGroupBox1
			// 
			this.mAppGroupBox1.Controls.Add(this.mPanel2);
            this.mAppGroupBox1.Controls.Add(this.mPanel1);
			this.mAppGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mAppGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.mAppGroupBox1.Name = "mAppGroupBox1";
			this.mAppGroupBox1.Size = new System.Drawing.Size(850, 418);
			this.mAppGroupBox1.TabIndex = 0;
			this.mAppGroupBox1.TabStop = false;
			this.mAppGroupBox1.Text = "Sales History";
			// 
			// mPanel2
			// 
			this.mPanel2.Controls.Add(this.ucVpSales);
			this.mPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mPanel2.Location = new System.Drawing.Point(3, 18);
			this.mPanel2.Name = "mPanel2";
			this.mPanel2.Padding = new System.Windows.Forms.Padding(3);
			this.mPanel2.Size = new System.Drawing.Size(844, 367);
			this.mPanel2.TabIndex = 0;
			// 
			// ucVpSales
			// 
			this.ucVpSales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucVpSales.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucVpSales.Location = new System.Drawing.Point(3, 3);
			this.ucVpSales.Name = "ucVpSales";
			this.ucVpSales.Size = new System.Drawing.Size(838, 361);
			this.ucVpSales.TabIndex = 0;
			this.ucVpSales.CommandMenuCreated += new Welvorio.RichClient.MC3Controls.View.Base.CommandMenuCreatedEventHandler(this.ucVpSales_CommandMenuCreated);
			this.ucVpSales.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ucVpSales_CommandInvoked);
			// 
			// mPanel1
			// 
			this.mPanel1.Controls.Add(this.cmdEdit);
			this.mPanel1.Controls.Add(this.cmdAdd);
			this.mPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.mPanel1.Location = new System.Drawing.Point(3, 385);
			this.mPanel1.Name = "mPanel1";
			this.mPanel1.Size = new System.Drawing.Size(844, 30);
			this.mPanel1.TabIndex = 1;
			// 
			// cmdEdit
			// 
			this.cmdEdit.Caption = "Edit Sale History";
			this.cmdEdit.Location = new System.Drawing.Point(132, 3);
			this.cmdEdit.Name = "cmdEdit";
			this.cmdEdit.Size = new System.Drawing.Size(120, 24);
			this.cmdEdit.TabIndex = 1;
			this.cmdEdit.Click += new System.EventHandler(this.cmdEdit_Click);
			// 
			// cmdAdd
			// 
			this.cmdAdd.Caption = "New Sale History";
			this.cmdAdd.Location = new System.Drawing.Point(6, 3);
			this.cmdAdd.Name = "cmdAdd";
			this.cmdAdd.Size = new System.Drawing.Size(120, 24);
			this.cmdAdd.TabIndex = 0;
            this.cmdAdd.Click += CmdAdd_Click;
            // 
            // mPanel3
            // 
            this.mPanel3.Controls.Add(this.mAppGroupBox1);
            this.mPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPanel3.Location = new System.Drawing.Point(0, 0);
            this.mPanel3.Name = "mPanel1";
            this.mPanel3.Size = new System.Drawing.Size(850, 418);
            this.mPanel3.TabIndex = 0;
            // 
            // PartySales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.mPanel3);
            this.Name = "PartySales";
            this.Size = new System.Drawing.Size(850, 418);
            this.Controls.SetChildIndex(this.mPanel3, 0);
            this.mAppGroupBox1.ResumeLayout(false);
            this.mPanel2.ResumeLayout(false);
            this.mPanel1.ResumeLayout(false);
            this.mPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion
        #region Local Properties
        private DOContactBase mContact
        {
            get
            {
                return mContactField;
            }
            set
            {
                mContactField = value;
            }
        }
        #endregion

        #region AppViewBase Overrides
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);

            ucVpSales.InitializeView(userContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.PartySales, null);
		}

        public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
        {
            // Rights are checked again on each Bind, so the buttons follow the current user
            // context.
            cmdAdd.Enabled = HasSecurityRight(SecurityRight.SaleHistoryCreate);
            cmdEdit.Enabled = HasSecurityRight(SecurityRight.SaleHistoryAlter);
            DOContactBase contact = doBase as DOContactBase;
            if (contact != null)
            {
                mContact = contact;
            }
        }
        #endregion

        #region Public Methods
        public void PopulateForm()
        {
            if (mContact != null)
            {
                // Searches by the contact's id with empty text and Guid.Empty as the last
                // argument, then replaces the grid's rows with the result.
                DOBaseCollection queryResults = GetBFTrade(CurrentUserContext).SearchSales(SaleView.EntitySale, string.Empty, mContact.Id, Guid.Empty);

                ucVpSales.RefreshView(queryResults);
            }
        }
        #endregion

        #region Button Handlers

        private void CmdAdd_Click(object sender, EventArgs e)
        {
            // NewSale carries no id; the host decides what the new sale is attached to.
            CommandEventArgs ceArgs = new CommandEventArgs(CommandStrings.NewSale);
            OnCommandInvoked(sender, ceArgs);
        }

        private void cmdEdit_Click(object sender, EventArgs e)
        {
            // Sends the grid's currently highlighted id with EditSale.
            CommandEventArgs ceArgs = new CommandEventArgs(CommandStrings.EditSale, ucVpSales.GetHighlightedId());
            OnCommandInvoked(sender, ceArgs);
        }

        private void ucVpSales_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }
        #endregion

        /// <summary>
        /// Runs each time the grid builds a context menu. Sale commands are enabled by security
        /// right and report commands by report spec id, and then ReviewToolStrip is called on the
        /// finished menu.
        /// </summary>
        private void ucVpSales_CommandMenuCreated(System.Windows.Forms.ContextMenuStrip menu, Guid[] guids, Guid guid)
        {
            SetMenuItemEnabled(menu.Items, CommandStrings.NewSale, SecurityRight.SaleHistoryCreate);
            SetMenuItemEnabled(menu.Items, CommandStrings.EditSale, SecurityRight.SaleHistoryAlter);
            SetMenuItemEnabled(menu.Items, CommandStrings.ReportVOSANotice, ExternalConstants.ReportSpecId_VOSA);
            SetMenuItemEnabled(menu.Items, CommandStrings.ReportWholesaleInvoice, ExternalConstants.ReportSpecId_WholesaleInvoice);
            SetMenuItemEnabled(menu.Items, CommandStrings.ReportMR13BTextOnly, ExternalConstants.ReportSpecId_MR13BTextOnly);
            SetMenuItemEnabled(menu.Items, CommandStrings.ReportCIN, ExternalConstants.ReportSpecId_SaleCIN);
            SetMenuItemEnabled(menu.Items, CommandStrings.ReportDeliveryChecklist, ExternalConstants.ReportSpecId_DeliveryChecklist);
            ReviewToolStrip(menu);
        }
    }
}
