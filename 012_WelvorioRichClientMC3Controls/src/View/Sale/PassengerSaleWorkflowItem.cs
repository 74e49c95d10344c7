/*
 * Shows one sale product as a row in a sale workflow list and turns clicks on its action button,
 * context menu and Print button into workflow commands. Bind stores the product and calls
 * RefreshForm, which sets the captions, status icon, menu items and buttons from the product's
 * class and workflow status, then grows the row to fit the second caption. The Lost and
 * Unmark-as-Lost handlers change the status themselves, record a system event, refresh and then
 * raise a command. The other handlers only raise a command carrying the product through
 * OnCommandInvoked. Every handler and RefreshForm read SaleProduct, so the row must be bound
 * first.
 */
using GarveRo.Core.Common.Extensions;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Utilities.BusinessUtilities.Events;
using Welvorio.Utilities.Common.Constants;
using Welvorio.Utilities.Common.Resources;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#pragma warning disable 0108

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
	/// <summary>
	/// A row control whose left panel holds a status icon and whose right side holds two caption
	/// lines above a footer of buttons.
	/// </summary>
	public class PassengerSaleWorkflowItem : AppViewBase
	{
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel Default;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel defaultLeftPanel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelLevel1;
        /// <summary>
        /// A split button: its main click goes to saleProductActionBtn_Click, which picks a command
        /// by status, and its drop-down is contextMenuSaleProduct.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton m_btnSaleProductAction;
        private System.Windows.Forms.ContextMenuStrip contextMenuSaleProduct;
        private System.Windows.Forms.ToolStripMenuItem menuItemApprove;
        private System.Windows.Forms.ToolStripMenuItem menuItemLost;
        private System.Windows.Forms.ToolStripMenuItem menuItemReOpen;
        private System.Windows.Forms.Panel contentFooterPanel;
        private System.Windows.Forms.Panel defaultContentPanel;
        private Welvorio.RichClient.MC3Controls.View.Base.AppLabel labelLevel2;
        private System.Windows.Forms.ToolStripMenuItem menuItemSubmitForApproval;
        /// <summary>
        /// The Print button; its click raises the SaleProduct print command.
        /// </summary>
        private Welvorio.RichClient.MC3Controls.View.Base.AppButton pictureBox2;
        private System.Windows.Forms.Panel labelProductImageBorder;
        private System.Windows.Forms.Panel m_bottomBorderPanel;
        private System.Windows.Forms.ToolTip toolTipSaleProduct;

        /// <summary>
        /// The bound product that Bind sets; RefreshForm, SaveSystemEvent and every click handler
        /// dereference it.
        /// </summary>
        private   DOSaleProduct _SaleProduct;
        public    DOSaleProduct SaleProduct { get { return _SaleProduct; } set { _SaleProduct = value; } }

		public PassengerSaleWorkflowItem()
		{
#pragma warning disable qxf_constructor_calls_virtuals
            InitializeComponent();
            // Called after InitializeComponent because pictureBox2 is created there.
            this.pictureBox2.SetImage(ClientImages.IconPrint);

            // InitializeComponent does not create the tooltip, and RefreshForm calls SetToolTip on
            // it on every refresh.
            toolTipSaleProduct = new ToolTip();

#pragma warning disable qxf_constructor_calls_virtuals

        }

        /// <summary>
        /// Delegates all setup to the parameterless constructor.
        /// </summary>
        public PassengerSaleWorkflowItem(bool isLastItem): this()
        {
        }

        protected override void Dispose(bool disposing)
		{
            if (disposing)
            {
                // The container owns contextMenuSaleProduct, which is created with it in
                // InitializeComponent.
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a 46-pixel left panel holds the status image, and the content panel
        /// stacks labelLevel1 (docked top) over labelLevel2 (fill), above a 30-pixel footer with
        /// the action and Print buttons. A 1-pixel bordered panel docks along the bottom. Menu item
        /// texts do not follow the field names: menuItemSubmitForApproval shows "Unapprove" and
        /// menuItemReOpen shows "Unmark As Lost".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_bottomBorderPanel = new System.Windows.Forms.Panel();
            this.Default = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.defaultContentPanel = new System.Windows.Forms.Panel();
            this.labelLevel2 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.labelLevel1 = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.contentFooterPanel = new System.Windows.Forms.Panel();
            this.pictureBox2 = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.m_btnSaleProductAction = new Welvorio.RichClient.MC3Controls.View.Base.AppSplitButton();
            this.contextMenuSaleProduct = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuItemApprove = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemLost = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemSubmitForApproval = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemReOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.defaultLeftPanel = new System.Windows.Forms.Panel();
            this.labelProductImageBorder = new System.Windows.Forms.Panel();
            this.Default.SuspendLayout();
            this.panel1.SuspendLayout();
            this.defaultContentPanel.SuspendLayout();
            this.contentFooterPanel.SuspendLayout();
            this.contextMenuSaleProduct.SuspendLayout();
            this.defaultLeftPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_bottomBorderPanel
            // 
            this.m_bottomBorderPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_bottomBorderPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_bottomBorderPanel.ForeColor = System.Drawing.Color.Black;
            this.m_bottomBorderPanel.Location = new System.Drawing.Point(0, 72);
            this.m_bottomBorderPanel.Name = "m_bottomBorderPanel";
            this.m_bottomBorderPanel.Size = new System.Drawing.Size(386, 1);
            this.m_bottomBorderPanel.TabIndex = 13;
            // 
            // Default
            // 
            this.Default.Controls.Add(this.panel1);
            this.Default.Controls.Add(this.defaultLeftPanel);
            this.Default.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Default.Location = new System.Drawing.Point(0, 0);
            this.Default.Name = "Default";
            this.Default.Size = new System.Drawing.Size(386, 72);
            this.Default.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.defaultContentPanel);
            this.panel1.Controls.Add(this.contentFooterPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(46, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(340, 72);
            this.panel1.TabIndex = 1;
            // 
            // defaultContentPanel
            // 
            this.defaultContentPanel.Controls.Add(this.labelLevel2);
            this.defaultContentPanel.Controls.Add(this.labelLevel1);
            this.defaultContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.defaultContentPanel.Location = new System.Drawing.Point(0, 0);
            this.defaultContentPanel.Name = "DefaultContentPanel";
            this.defaultContentPanel.Padding = new System.Windows.Forms.Padding(4);
            this.defaultContentPanel.Size = new System.Drawing.Size(340, 42);
            this.defaultContentPanel.TabIndex = 2;
            // 
            // labelLevel2
            // 
            this.labelLevel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelLevel2.ImageSize = new System.Drawing.Size(0, 0);
            this.labelLevel2.Location = new System.Drawing.Point(4, 24);
            this.labelLevel2.Name = "LabelLevel2";
            this.labelLevel2.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.labelLevel2.Size = new System.Drawing.Size(332, 14);
            this.labelLevel2.TabIndex = 1;
            this.labelLevel2.TabStop = false;
            // 
            // labelLevel1
            // 
            this.labelLevel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelLevel1.ImageSize = new System.Drawing.Size(0, 0);
            this.labelLevel1.Location = new System.Drawing.Point(4, 4);
            this.labelLevel1.Name = "LabelLevel1";
            this.labelLevel1.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.labelLevel1.Size = new System.Drawing.Size(332, 20);
            this.labelLevel1.TabIndex = 0;
            this.labelLevel1.TabStop = false;
            // 
            // contentFooterPanel
            // 
            this.contentFooterPanel.Controls.Add(this.pictureBox2);
            this.contentFooterPanel.Controls.Add(this.m_btnSaleProductAction);
            this.contentFooterPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.contentFooterPanel.Location = new System.Drawing.Point(0, 42);
            this.contentFooterPanel.Name = "contentFooterPanel";
            this.contentFooterPanel.Size = new System.Drawing.Size(340, 30);
            this.contentFooterPanel.TabIndex = 1;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Caption = "Print";
            this.pictureBox2.Location = new System.Drawing.Point(112, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(72, 23);
            this.pictureBox2.TabIndex = 9;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // m_btnSaleProductAction
            // 
            this.m_btnSaleProductAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnSaleProductAction.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SaleProductBtn_Clicked;
            this.m_btnSaleProductAction.ContextMenuStrip = this.contextMenuSaleProduct;
            this.m_btnSaleProductAction.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SaleProductBtn_Disabled;
            this.m_btnSaleProductAction.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SaleProductBtn_Focused;
            this.m_btnSaleProductAction.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SaleProductBtn_Hover;
            this.m_btnSaleProductAction.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnSaleProductAction.ImageKey = nameof(global::Welvorio.RichClient.MC3Controls.Properties.Resources.SaleProductBtn_Normal);
            this.m_btnSaleProductAction.Location = new System.Drawing.Point(6, 3);
            this.m_btnSaleProductAction.Name = "saleProductActionBtn";
            this.m_btnSaleProductAction.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.SaleProductBtn_Normal;
            this.m_btnSaleProductAction.Size = new System.Drawing.Size(100, 23);
            this.m_btnSaleProductAction.TabIndex = 0;
            this.m_btnSaleProductAction.Text = "Approve";
            this.m_btnSaleProductAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnSaleProductAction.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.m_btnSaleProductAction.UseVisualStyleBackColor = true;
            this.m_btnSaleProductAction.ButtonClick += new System.EventHandler(this.saleProductActionBtn_Click);
            // 
            // contextMenuSaleProduct
            // 
            this.contextMenuSaleProduct.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemApprove,
            this.menuItemLost,
            this.menuItemSubmitForApproval,
            this.menuItemReOpen});
            this.contextMenuSaleProduct.Name = "contextMenuSaleProduct";
            this.contextMenuSaleProduct.Size = new System.Drawing.Size(179, 92);
            // 
            // menuItemApprove
            // 
            this.menuItemApprove.Name = "menuItemApprove";
            this.menuItemApprove.Size = new System.Drawing.Size(178, 22);
            this.menuItemApprove.Text = "Approve";
            this.menuItemApprove.Click += new System.EventHandler(this.menuItemApprove_Click);
            // 
            // menuItemLost
            // 
            this.menuItemLost.Name = "menuItemLost";
            this.menuItemLost.Size = new System.Drawing.Size(178, 22);
            this.menuItemLost.Text = "Mark As Lost";
            this.menuItemLost.Click += new System.EventHandler(this.menuItemLost_Click);
            // 
            // menuItemSubmitForApproval
            // 
            this.menuItemSubmitForApproval.Name = "menuItemSubmitForApproval";
            this.menuItemSubmitForApproval.Size = new System.Drawing.Size(178, 22);
            this.menuItemSubmitForApproval.Text = "Unapprove";
            this.menuItemSubmitForApproval.Click += new System.EventHandler(this.menuItemSubmitForApproval_Click);
            // 
            // menuItemReOpen
            // 
            this.menuItemReOpen.Name = "menuItemReOpen";
            this.menuItemReOpen.Size = new System.Drawing.Size(178, 22);
            this.menuItemReOpen.Text = "Unmark As Lost";
            this.menuItemReOpen.Click += new System.EventHandler(this.menuItemReOpen_Click);
            // 
            // defaultLeftPanel
            // 
            this.defaultLeftPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.defaultLeftPanel.Controls.Add(this.labelProductImageBorder);
            this.defaultLeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.defaultLeftPanel.Location = new System.Drawing.Point(0, 0);
            this.defaultLeftPanel.Name = "DefaultLeftPanel";
            this.defaultLeftPanel.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.defaultLeftPanel.Size = new System.Drawing.Size(46, 72);
            this.defaultLeftPanel.TabIndex = 0;
            // 
            // labelProductImageBorder
            // 
            this.labelProductImageBorder.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.labelProductImageBorder.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelProductImageBorder.Location = new System.Drawing.Point(0, 8);
            this.labelProductImageBorder.Name = "LabelProductImageBorder";
            this.labelProductImageBorder.Size = new System.Drawing.Size(46, 30);
            this.labelProductImageBorder.TabIndex = 1;
            // 
            // PassengerSaleWorkflowItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.Default);
            this.Controls.Add(this.m_bottomBorderPanel);
            this.Name = "PassengerSaleWorkflowItem";
            this.Size = new System.Drawing.Size(386, 73);
            this.Default.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.defaultContentPanel.ResumeLayout(false);
            this.contentFooterPanel.ResumeLayout(false);
            this.contextMenuSaleProduct.ResumeLayout(false);
            this.defaultLeftPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Overrides of BindingViewBase

        public override void Bind(DOBase doBase)
        {
            // Any object that is not a DOSaleProduct is ignored and leaves the current product and
            // display as they were.
            DOSaleProduct saleProduct = doBase as DOSaleProduct;
            if (saleProduct != null)
            {
                try
                {
                    // IsBinding stays true while RefreshForm runs, and the finally block resets it
                    // even if the refresh throws.
                    IsBinding = true;
                    this.SaleProduct = saleProduct;

                    RefreshForm(false);
                }
                finally
                {
                    IsBinding = false;
                }
            }

        }

        private void menuItemLost_Click(object sender, EventArgs e)
        {
            // Nothing changes unless the user answers Yes.
            if (ShowMessage("Mark Product Lost", "Are you sure you want to mark this product lost?" + Environment.NewLine + Environment.NewLine + "You will not be able to change or re-open this product.", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                // The status is set before SaveSystemEvent, so the recorded event names Lost as
                // the product's status.
                SaleProduct.WorkflowStatusEnum = WorkflowStatus.Lost; //[#2604]                
                SaveSystemEvent();
                #region Expanded Menus

                // Refreshing first shows Lost styling (for a non-incentive product:
                // Forbidden-pending icon, "Product Lost" tooltip, Lost item disabled) before
                // listeners get the command.
                RefreshForm(false);
                CommandEventArgs args = new CommandEventArgs(ClientCommandManager.ClientCommand_Generic_SaleProduct_Lost, this.SaleProduct);
                OnCommandInvoked(this, args);
                #endregion
            }
        }//[#2604]

        private void menuItemSubmitForApproval_Click(object sender, EventArgs e)
        {
            // Changes no status here and only raises the unapprove command with the product.
            CommandEventArgs args = new CommandEventArgs(ClientCommandManager.ClientCommand_Generic_SaleProduct_UnApprove, this.SaleProduct);
            OnCommandInvoked(this, args);
        }

        private void menuItemReOpen_Click(object sender, EventArgs e)
        {


            // Runs without a confirmation, unlike marking lost, and puts the product back to
            // Pending before the event is saved.
            SaleProduct.WorkflowStatusEnum = WorkflowStatus.Pending; //[#2604]

            SaveSystemEvent();
            #region Expanded Menus

            RefreshForm(false);
            CommandEventArgs args = new CommandEventArgs(ClientCommandManager.ClientCommand_Generic_SaleProduct_UnLost, this.SaleProduct);
            OnCommandInvoked(this, args);
            #endregion
        }//[#2604]

        private void saleProductActionBtn_Click(object sender, EventArgs e)
        {
            // Pending and Lost raise the approve command, Complete raises the unapprove command,
            // and any other status does nothing.
            if (this.SaleProduct.WorkflowStatusEnum == WorkflowStatus.Pending || this.SaleProduct.WorkflowStatusEnum == WorkflowStatus.Lost)
            {
                menuItemApprove_Click(sender, e);
            }
            else if (this.SaleProduct.WorkflowStatusEnum == WorkflowStatus.Complete)
            {
                menuItemSubmitForApproval_Click(sender, e);
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(ClientCommandManager.ClientCommand_Generic_SaleProduct_Print, this.SaleProduct);
            OnCommandInvoked(this, args);
        }

        public void RefreshForm(bool isCanceled)
        {


            // The second caption line defaults to the sale's caption.
            DOBase caption = SaleProduct.Sale;
            if (SaleProduct.VehicleId != Guid.Empty)
            {
                // With a non-empty VehicleId, the caption comes from the sale vehicle whose
                // VehicleId matches; an empty Guid keeps the sale caption.
                caption = SaleProduct.Sale.SaleVehicles.GetFirstItem<DOSaleVehicle>(saleVehicle => saleVehicle.VehicleId == SaleProduct.VehicleId);
            }

            // The bold font is set again on every refresh.
            labelLevel1.Font = GetFont(FontStyle.Bold, 1.0f); //[#5023]
            this.labelLevel1.Caption = this.SaleProduct.Caption;
            this.labelLevel2.Caption = caption.Caption; 
            // Clears any earlier tooltip; only the non-incentive Lost case sets it again below.
            toolTipSaleProduct.SetToolTip(this.labelProductImageBorder, string.Empty);

            var bfdealerzone = base.GetBFDealerzone(base.CurrentUserContext);
            // Compares the start of the enum member's name text with the dealer zone's insurance
            // prefix. A match replaces both captions set above.
            if (SaleProduct.Product.ProductRefEnum.ToString().StartsWith(bfdealerzone.GetInsurancePrefix()))
            {
                // With no supplier the first line reads just " Insurance".
                var supplierName = SaleProduct.Supplier != null ? SaleProduct.Supplier.Caption : string.Empty;
                labelLevel1.Caption = supplierName + " Insurance";
                labelLevel2.Caption = bfdealerzone.BuildInsuranceProductDescription(new DOBaseCollection { SaleProduct });
            }
            // Reset on every refresh because only the Complete case below, for a product with a
            // contract reference, disables it. Without this reset a disabled item would stay
            // disabled after the status changed.
            menuItemReOpen.Enabled = true;

            // Incentive products start with every menu item and both buttons hidden; the status
            // switch then shows only what applies.
            if (SaleProduct.ProductClass == ProductClass.Incentive)
            {
                labelLevel2.Caption = SaleProduct.Description;
                this.menuItemApprove.Visible = false;
                this.menuItemLost.Visible = false;
                this.menuItemSubmitForApproval.Visible = false;
                this.menuItemReOpen.Visible = false;
                this.m_btnSaleProductAction.Visible = false;
                this.pictureBox2.Visible = false;
                // Lost sets no icon, so the image from an earlier refresh stays, and Unknown shows
                // the loading image.
                switch (SaleProduct.WorkflowStatusEnum)
                {
                    case WorkflowStatus.Pending:
                        this.labelProductImageBorder.BackgroundImage = (Image)ClientImages.ImageForbidden;
                        this.menuItemSubmitForApproval.Visible = true;
                        // The caption says "Complete", but a click while Pending still goes to the
                        // approve handler through saleProductActionBtn_Click.
                        this.m_btnSaleProductAction.Text = "Complete"; //[#2604]
                        this.m_btnSaleProductAction.Enabled = true;
                        this.m_btnSaleProductAction.Visible = true;
                        this.menuItemLost.Enabled = true;
                        break;
                    case WorkflowStatus.Lost:
                        this.menuItemLost.Enabled = false;
                        break;
                    case WorkflowStatus.Complete:
                        this.menuItemSubmitForApproval.Visible = true;
                        this.m_btnSaleProductAction.Text = "Unapprove"; //[#4337]
                        this.m_btnSaleProductAction.Enabled = true;
                        this.m_btnSaleProductAction.Visible = true;
                        this.labelProductImageBorder.BackgroundImage = (Image)ClientImages.ImageCheck;
                        break;
                    case WorkflowStatus.Unknown:
                        this.labelProductImageBorder.BackgroundImage = (Image)ClientImages.ImageLoading;
                        break;
                }
                // An inactive incentive overrides the switch: its button is hidden and disabled
                // and its icon is Forbidden, whatever its status.
                if (!SaleProduct.Active)
                {
                    this.m_btnSaleProductAction.Visible = false;
                    this.m_btnSaleProductAction.Enabled = false;
                    this.labelProductImageBorder.BackgroundImage = (Image)ClientImages.ImageForbidden;
                }
            }
            else
            {
                // Non-incentive products show Approve and Mark As Lost while Pending or Lost, and
                // Unapprove and Unmark As Lost when Complete. Print is disabled unless a Complete
                // product qualifies below.
                switch (SaleProduct.WorkflowStatusEnum)
                {
                    case WorkflowStatus.Pending:
                    case WorkflowStatus.Lost:
                        this.menuItemApprove.Visible = true;
                        this.menuItemLost.Visible = true;
                        this.menuItemSubmitForApproval.Visible = false;
                        this.menuItemReOpen.Visible = false;
                        this.m_btnSaleProductAction.Text = "Approve";
                        this.m_btnSaleProductAction.Enabled = true;
                        this.pictureBox2.Enabled = false;
                        
                        if (this.SaleProduct.WorkflowStatusEnum == WorkflowStatus.Pending)
                        {
                            this.labelProductImageBorder.BackgroundImage = (Image)ClientImages.ImageForbidden;
                            this.menuItemLost.Enabled = true;
                        }
                        else if (this.SaleProduct.WorkflowStatusEnum == WorkflowStatus.Lost)
                        {
                            this.labelProductImageBorder.BackgroundImage = (Image)ClientImages.ImageForbiddenPending;
                            // A Lost product also shows the item labelled "Unapprove", next to
                            // Approve.
                            this.menuItemSubmitForApproval.Visible = true;
                            toolTipSaleProduct.SetToolTip(this.labelProductImageBorder, "Product Lost");
                            this.menuItemLost.Enabled = false;
                        }
                        break;
                    case WorkflowStatus.Complete:
                    {
                        this.labelProductImageBorder.BackgroundImage = (Image)ClientImages.ImageCheck;  
                        this.menuItemApprove.Visible = false;
                        this.menuItemLost.Visible = false;
                        this.menuItemSubmitForApproval.Visible = true;
                        this.menuItemReOpen.Visible = true;
                        this.m_btnSaleProductAction.Text = "Unapprove"; //[#4337]
                        this.m_btnSaleProductAction.Enabled = true;
                        // Print starts disabled, and only the product references listed below can
                        // enable it.
                        this.pictureBox2.Enabled = false;



                        if (SaleProduct.Product.ProductRefEnum == ProductRefEnum.F_I_F_I_N_I || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_C_C_O_S_CO || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_F_F_I_N_I) //[#3570]
                        {
                            // For this first group, Print depends on whether the user holds the
                            // right for that report spec.
                            this.pictureBox2.Enabled = HasSecurityRight(ExternalConstants.ReportSpecId_PitStopAutoServicePlan);
                        }
                        else if (SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_C_C_P_O_R || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_C_C_P_O_R_FW ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_C_C_P_O_R_FWL || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_C_C_P_O_R_SW ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_C_C_P_O_R_WL || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_GAP ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_GAP_23 || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_GAP_36 ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_GAP_47 || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_GAP_59 ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_MECH || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_MECH_24 ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_MECH_36 || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_MECH_48 ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_MECH_60 || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_WHEEL ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_WHEEL_24 || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_WHEEL_36 ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_WHEEL_48 || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_WHEEL_60 ||
                                 SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_RIM_RR || SaleProduct.Product.ProductRefEnum == ProductRefEnum.IN_M_M_RTIM_RR)
                        {
                            this.pictureBox2.Enabled = true;

                            if (!string.IsNullOrWhiteSpace(SaleProduct.InsContractRef))
                            {
                                this.menuItemReOpen.Enabled = false;
                            }
                        }
                    }
                    break;
                    default:
                        // Any other status clears the icon and disables both buttons but keeps the
                        // menu visibility from an earlier refresh.
                        this.labelProductImageBorder.BackgroundImage = null;
                        this.m_btnSaleProductAction.Enabled = false;
                        this.pictureBox2.Enabled = false;
                        break;
                }
            }
            
            // The height before resizing, used to work out how much the whole row must grow.
            int height = labelLevel2.Height;
            int widthToRemove = 40 + 20;
            // Measures the caption with word wrap in the label width minus 60 pixels.
            SizeF textSize = TextRenderer.MeasureText(labelLevel2.CreateGraphics(), labelLevel2.Caption, labelLevel2.Font, new Size(labelLevel2.Width - widthToRemove, labelLevel2.Height), TextFormatFlags.WordBreak);
            
            // Adds 3 pixels, and the Max keeps the label from shrinking. For example, a 14-pixel
            // label and a 28-pixel measurement give 31, so the label becomes 31 high and a
            // 73-pixel row grows by 17 to 90.
            int rawheight = (int)textSize.Height + 3;
            rawheight = System.Math.Max(rawheight,labelLevel2.Height);

            //ok to set dynamically here
            this.labelLevel2.Size = new Size(labelLevel2.Width, rawheight);
            
            this.Size = new Size(this.Width, this.Height + rawheight - height);
        }
        #endregion

        #region Methods

        private void SaveSystemEvent()
        {
            // Gets the sale vehicle whose id matches the product's VehicleId and casts it to
            // DOVehicle.
            DOVehicle vehicle = (DOVehicle) this.SaleProduct.Sale.SaleVehicles.Get(this.SaleProduct.VehicleId);
            SaveSystemEvent(this.SaleProduct.Sale, vehicle, this.SaleProduct.Product.Caption, this.SaleProduct.WorkflowStatusEnum);
        }

        private void SaveSystemEvent(DOSale sale, DOVehicle vehicle, string product, WorkflowStatus status)
        {
            // The event title uses the sale number, and its body names the product, its current
            // status and the sale's full description from the trade facade.
            string anySaleDescription = base.GetBFTrade(base.CurrentUserContext).GetSaleFullDescription(sale);
            base.GetBFEnvironment(base.CurrentUserContext).SaveSystemEvent(SystemEventType.Information, SystemEventCategory.SaleWorkflow, this.SaleProduct.Sale.SaleNo.ToString(), string.Format("Sale {0} Deleted", sale.SaleNo), string.Format("{0} ({1}) was an option for {2}.", product, status.ToString(), anySaleDescription));
        }

        /// <summary>
        /// Raises the approve command with the bound product; the split button also reaches this
        /// handler for Pending and Lost products.
        /// </summary>
        private void menuItemApprove_Click(object sender, EventArgs e)
        {
            CommandEventArgs args = new CommandEventArgs(ClientCommandManager.ClientCommand_Generic_SaleProduct_Approve, this.SaleProduct);
            OnCommandInvoked(this, args);
        }
        #endregion
    }
}
