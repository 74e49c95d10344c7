/*
 * Shows vehicles sold to and consigned by one contact in two grids stacked in a horizontal split.
 * It also handles turning correspondence on or off for a sold vehicle's sale. Bind stores the
 * contact and sizes the split. PopulateForm sets up both grids and queries them. The sold results
 * stay in mDataObjects, because the context-menu handler and the toggle command look up and update
 * rows there. Every other grid command is passed on to the host.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Welvorio.RichClient.MC3Controls.View.Administration;
    using Welvorio.RichClient.MC3Controls.View.Base;
    using GarveRo.Core.DataObjects;
    using Welvorio.Package.Core.DataObjects;
    using Welvorio.Package.Core.BusinessFacade;
    using Welvorio.Utilities.BusinessUtilities.Session;
    using Welvorio.Utilities.BusinessUtilities.Events;

    public class PartyVehicles : AppViewBase
    {
        private AppGroupBox mAppGroupBox1;
        private Panel mPanel1;
        private ViewContainer ucVpSold;
		private Panel mPanel2;
		private SplitContainer splitContainer1;
		private AppGroupBox mAppGroupBox2;
		private Panel mPanel3;
		private ViewContainer ucVpConsignment;

        private IContainer components = null;
        private DOContactBase mContactField;
        /// <summary>
        /// Sold-vehicle results from the last PopulateForm. The toggle and context-menu handlers
        /// read it, and it stays null until PopulateForm has run with a contact.
        /// </summary>
        private DOBaseCollection mDataObjectsField;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public PartyVehicles()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
			this.mAppGroupBox1 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.mPanel2 = new System.Windows.Forms.Panel();
			this.ucVpSold = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.mPanel1 = new System.Windows.Forms.Panel();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.mAppGroupBox2 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
			this.mPanel3 = new System.Windows.Forms.Panel();
			this.ucVpConsignment = new Welvorio.RichClient.MC3Controls.View.Administration.ViewContainer();
			this.mAppGroupBox1.SuspendLayout();
			this.mPanel2.SuspendLayout();
			this.mPanel1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.mAppGroupBox2.SuspendLayout();
			this.mPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// mAppGroupBox1
			// 
			this.mAppGroupBox1.Controls.Add(this.mPanel2);
			this.mAppGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mAppGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.mAppGroupBox1.Name = "mAppGroupBox1";
			this.mAppGroupBox1.Size = new System.Drawing.Size(850, 200);
			this.mAppGroupBox1.TabIndex = 0;
			this.mAppGroupBox1.TabStop = false;
			this.mAppGroupBox1.Text = "Sold";
			// 
			// mPanel2
			// 
			this.mPanel2.Controls.Add(this.ucVpSold);
			this.mPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mPanel2.Location = new System.Drawing.Point(3, 18);
			this.mPanel2.Name = "mPanel2";
			this.mPanel2.Padding = new System.Windows.Forms.Padding(3);
			this.mPanel2.Size = new System.Drawing.Size(844, 179);
			this.mPanel2.TabIndex = 0;
			// 
			// ucVpSold
			// 
			this.ucVpSold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucVpSold.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucVpSold.Location = new System.Drawing.Point(3, 3);
			this.ucVpSold.Name = "ucVpSold";
			this.ucVpSold.Size = new System.Drawing.Size(838, 173);
			this.ucVpSold.TabIndex = 0;
			this.ucVpSold.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ucVpSold_CommandInvoked);
			// 
			// mPanel1
			// 
			this.mPanel1.Controls.Add(this.splitContainer1);
			this.mPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mPanel1.Location = new System.Drawing.Point(0, 0);
			this.mPanel1.Name = "mPanel1";
			this.mPanel1.Size = new System.Drawing.Size(850, 450);
			this.mPanel1.TabIndex = 0;
			// 
			// splitContainer1
			// 
			this.splitContainer1.BackColor = System.Drawing.Color.Black;
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.ForeColor = System.Drawing.Color.Black;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel1.Controls.Add(this.mAppGroupBox1);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
			this.splitContainer1.Panel2.Controls.Add(this.mAppGroupBox2);
			this.splitContainer1.Size = new System.Drawing.Size(850, 450);
			this.splitContainer1.SplitterDistance = 200;
			this.splitContainer1.SplitterWidth = 2;
			this.splitContainer1.TabIndex = 0;
			// 
			// mAppGroupBox2
			// 
			this.mAppGroupBox2.Controls.Add(this.mPanel3);
			this.mAppGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mAppGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.mAppGroupBox2.Name = "mAppGroupBox2";
			this.mAppGroupBox2.Size = new System.Drawing.Size(850, 248);
			this.mAppGroupBox2.TabIndex = 0;
			this.mAppGroupBox2.TabStop = false;
			this.mAppGroupBox2.Text = "Consignment";
			// 
			// mPanel3
			// 
			this.mPanel3.Controls.Add(this.ucVpConsignment);
			this.mPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mPanel3.Location = new System.Drawing.Point(3, 18);
			this.mPanel3.Name = "mPanel3";
			this.mPanel3.Padding = new System.Windows.Forms.Padding(3);
			this.mPanel3.Size = new System.Drawing.Size(844, 227);
			this.mPanel3.TabIndex = 0;
			// 
			// ucVpConsignment
			// 
			this.ucVpConsignment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucVpConsignment.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucVpConsignment.Location = new System.Drawing.Point(3, 3);
			this.ucVpConsignment.Name = "ucVpConsignment";
			this.ucVpConsignment.Size = new System.Drawing.Size(838, 221);
			this.ucVpConsignment.TabIndex = 0;
			this.ucVpConsignment.CommandInvoked += new Welvorio.Utilities.BusinessUtilities.Events.CommandInvokedEventHandler(this.ucVpConsignment_CommandInvoked);
			// 
			// PartyVehicles
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.Controls.Add(this.mPanel1);
			this.Name = "PartyVehicles";
			this.Size = new System.Drawing.Size(850, 450);
			this.Controls.SetChildIndex(this.mPanel1, 0);
			this.mAppGroupBox1.ResumeLayout(false);
			this.mPanel2.ResumeLayout(false);
			this.mPanel1.ResumeLayout(false);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.mAppGroupBox2.ResumeLayout(false);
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

        private DOBaseCollection mDataObjects
        {
            get
            {
                return mDataObjectsField;
            }
            set
            {
                mDataObjectsField = value;
            }
        }
        #endregion

        #region AppViewBase Overrides
        /// <summary>
        /// No grid setup happens here; PopulateForm initializes both grids each time it runs.
        /// </summary>
        public override void Initialize(ApplicationUserContext userContext)
        {
            base.Initialize(userContext);
        }

        public override void Bind(GarveRo.Core.DataObjects.DOBase doBase)
        {
            DOContactBase contact = doBase as DOContactBase;
            if (contact != null)
            {
                mContact = contact;

                // An exception while sizing the split is swallowed. The contact is already stored,
                // and the splitter keeps its earlier position.
                try
                {
                    DOContact contactDO = contact as DOContact;
                    DOCompany contactCompanyDO = contact as DOCompany;

                    // Individual dealers get a 200-pixel "Sold" pane. Other contacts get a bottom
                    // "Consignment" pane of about 200 pixels. For example, a height of 450 gives a
                    // distance of 250, leaving 198 below after the 2-pixel splitter.
                    if ((contactDO != null && contactDO.ContactType == ContactType.IndividualDealer) ||
                        (contactCompanyDO != null && contactCompanyDO.ContactType == ContactType.IndividualDealer))
                    {
                        splitContainer1.SplitterDistance = 200;
                    }
                    else
                    {
                        splitContainer1.SplitterDistance = splitContainer1.Height - 200;
                    }
                }
                catch
                {
                }
            }
        }
        #endregion
        #region Public Methods
        public void PopulateForm()
        {
            if (mContact != null)
            {
                BFVehicle bf = GetBFVehicle(CurrentUserContext);

                // Re-initializing the grid definition on every call resets the view before the new
                // rows are loaded.
                ucVpSold.InitializeView(CurrentUserContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.PartyVehicleSales, null);
                mDataObjects = bf.SearchVehicles(Welvorio.Package.Core.DataObjects.VehicleView.ContactSold, mContact.Id);
                ucVpSold.RefreshView(mDataObjects);
                // Removing the handler before adding it keeps exactly one subscription, however
                // often PopulateForm is called.
                ucVpSold.CommandMenuCreated -= ucVpSold_CommandMenuCreated;
                ucVpSold.CommandMenuCreated += ucVpSold_CommandMenuCreated;

                ucVpConsignment.InitializeView(CurrentUserContext, ViewDefinitionSource.ClassCode, Welvorio.Utilities.Common.Constants.ViewDefinitions.PartyVehiclePurchases, null);
                // Consignment results are not kept, so only sold rows can be found by the menu and
                // toggle handlers.
                ucVpConsignment.RefreshView(bf.SearchVehicles(Welvorio.Package.Core.DataObjects.VehicleView.ContactConsignment, mContact.Id));
            }
        }
        #endregion
    

        private void ucVpSold_CommandInvoked(object sender, CommandEventArgs e)
        {
            // Only the correspondence toggle is handled here. It flips the flag on the sale
            // vehicle, saves the sale and updates the cached row.
            if (e.Command == CommandStrings.CorrespondenceToggle)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    BFTrade bf = GetBFTrade(CurrentUserContext);
                    DOVehicleResult vehicle = e.DataObject as DOVehicleResult;
                    if (vehicle != null)
                    {
                        DOSale sale = bf.SelectSale(vehicle.SaleVehicleSale.SaleId, true);
                        if (sale != null)
                        {
                            // The copy is taken before the flag is flipped, so the two arguments
                            // to SaveSale differ only in that flag.
                            DOSale copySale = sale.Copy() as DOSale;
                            DOSaleVehicle saleVehicle = sale.SaleVehicles.Get(vehicle.SaleVehicleSale.SaleVehicleId) as DOSaleVehicle;
                            saleVehicle.DisableAmpdCorrespond = !saleVehicle.DisableAmpdCorrespond;
                            bf.SaveSale(copySale, sale);

                            // Writing the saved sale vehicle back onto the cached row lets
                            // RefreshView show the new state without searching again.
                            vehicle.SaleVehicleSale = saleVehicle;
                            vehicle.DisableAmpdCorrespond = saleVehicle.DisableAmpdCorrespond;
                            ucVpSold.RefreshView(mDataObjects);
                        }
                    }
                }
                finally
                {
                    // Restores the cursor even when loading or saving throws.
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                OnCommandInvoked(sender, e);
            }
        }

        private void ucVpConsignment_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        private void ucVpSold_CommandMenuCreated(System.Windows.Forms.ContextMenuStrip menu, Guid[] guids, Guid guid)
        {
            ToolStripItem item = FindMenuItem(menu.Items, CommandStrings.CorrespondenceToggle);
            // Looks up the clicked row by its guid in the cached sold collection. When no vehicle
            // matches, the toggle item is hidden.
            DOVehicle vehicle = mDataObjects.Get(guid) as DOVehicle;
            if (vehicle != null)
            {
                BFTrade bfTrade = GetBFTrade(CurrentUserContext);
                // The sale vehicle is fetched only the first time and then cached on the row for
                // later menus and toggles.
                if (vehicle.SaleVehicleSale == null)
                {
                    vehicle.SaleVehicleSale = bfTrade.SelectSaleVehicle(vehicle, SaleVehicleType.Sold);
                }
                 
                // If no sale vehicle could be found, the item's visibility is left as it was.
                if (vehicle.SaleVehicleSale != null)
                {
                    item.Visible = true;
                    // The caption names the action a click would take: a disabled flag shows
                    // "enable", otherwise "disable".
                    if (vehicle.SaleVehicleSale.DisableAmpdCorrespond)
                    {
                        item.Text = CommandDescriptionStrings.EnableCorrespondence;
                    }
                    else
                    {
                        item.Text = CommandDescriptionStrings.DisableCorrespondence;
                    }
                }
            }
            else
            {
                item.Visible = false;
            }
        }
    }
}
