/*
 * A WinForms user control that shows a sale's vehicles as a scrolling stack of child vehicle
 * controls, with two payment amount boxes, and turns user actions into command events for its
 * host. Bind rebuilds the template entries in the context menu, enables the fixed menu items by
 * security right, loads the amounts and recreates one child control per sale vehicle. Fill writes
 * the amounts back into a sale and asks each child to fill its own vehicle object. Menu and button
 * clicks raise commands at once, while amount edits go through InvokeCommand, which fills the
 * bound sale first and uses IsBinding to ignore changes made during binding or re-entry. The sale
 * given to Bind is kept in a private field that the later handlers read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.RichClient.MC3Controls.View.Base;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Utilities.BusinessUtilities.Events;

namespace Welvorio.RichClient.MC3Controls.View.Sale
{
    public class PassengerQuoteVehicles : AppViewBase
    {
        private AppGroupBox gbxPassengerQuoteVehicles;
        /// <summary>
        /// Holds the PassengerSaleAdminVehicleSale children; lookup, selection and Fill all walk
        /// its Controls collection.
        /// </summary>
        private Panel panPassengerQuoteVehicles;
        private Panel panel1;
        private AppButton abtnPassengerQuoteVehicleMenu;
        private AppSplitButton abtnApplyPassengerQuoteVehiclePrice;
        /// <summary>
        /// Context menu of the Apply Price split button; Bind strips and re-adds its vehicle
        /// template entries on every call.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmsPassengerSaleVehicles;
        private ToolStripMenuItem tsmiPassengerSaleVehiclesSelectAll;
        private ToolStripMenuItem tsmiApplyPassengerSaleVehiclePrice;
        private AppLabel alblPassengerQuoteVehiclesSelect;
        private AppLabel alblPassengerQuoteVehicles;
        private AppLabel alblPassengerQuoteVehiclesDescription;
        private AppLabel alblPassengerQuoteVehiclesPrice;
        private ToolStripMenuItem tsmiPassengerSaleVehiclePreApproval;
        private ToolStripSeparator tssPassengerQuoteVehicles;
        private ToolStripMenuItem tsmiAddPassengerSaleVehicle;
        private ToolStripMenuItem tsmiRemovePassengerSaleVehicle;
        /// <summary>
        /// Labelled Cash Down; in DorsaFen sales a change here is also added to the Cash Paid box.
        /// </summary>
        private AppDecimalBox adbxPayment3Amount;
        private AppDecimalBox adbxPayment4Amount;
        private ToolStripMenuItem tsmiPassengerSaleVehicleReferral;
        private ToolStripMenuItem tsmiPassengerSaleVehicleAccept;
        private ToolStripMenuItem tsmiPassengerSaleVehicleDecline;
        /// <summary>
        /// Owns the context menu strip, because that strip is created with this container, and is
        /// disposed with it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public PassengerQuoteVehicles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposing the container also disposes the context menu strip it owns.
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
        /// Layout stays suspended until every child control and menu item has been added, then
        /// resumes once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.gbxPassengerQuoteVehicles = new AppGroupBox();
            this.adbxPayment4Amount = new AppDecimalBox();
            this.adbxPayment3Amount = new AppDecimalBox();
            this.alblPassengerQuoteVehiclesPrice = new AppLabel();
            this.alblPassengerQuoteVehiclesDescription = new AppLabel();
            this.alblPassengerQuoteVehicles = new AppLabel();
            this.alblPassengerQuoteVehiclesSelect = new AppLabel();
            this.abtnApplyPassengerQuoteVehiclePrice = new AppSplitButton();
            this.cmsPassengerSaleVehicles = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiApplyPassengerSaleVehiclePrice = new System.Windows.Forms.ToolStripMenuItem();
            this.tssPassengerQuoteVehicles = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiPassengerSaleVehiclesSelectAll = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPassengerSaleVehiclePreApproval = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiAddPassengerSaleVehicle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRemovePassengerSaleVehicle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPassengerSaleVehicleAccept = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPassengerSaleVehicleDecline = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPassengerSaleVehicleReferral = new System.Windows.Forms.ToolStripMenuItem();
            this.abtnPassengerQuoteVehicleMenu = new AppButton();
            this.panPassengerQuoteVehicles = new Panel();
            this.panel1 = new Panel();
            this.gbxPassengerQuoteVehicles.SuspendLayout();
            this.cmsPassengerSaleVehicles.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxPassengerQuoteVehicles
            // 
            this.gbxPassengerQuoteVehicles.Controls.Add(this.adbxPayment4Amount);
            this.gbxPassengerQuoteVehicles.Controls.Add(this.adbxPayment3Amount);
            this.gbxPassengerQuoteVehicles.Controls.Add(this.alblPassengerQuoteVehiclesPrice);
            this.gbxPassengerQuoteVehicles.Controls.Add(this.alblPassengerQuoteVehiclesDescription);
            this.gbxPassengerQuoteVehicles.Controls.Add(this.alblPassengerQuoteVehicles);
            this.gbxPassengerQuoteVehicles.Controls.Add(this.alblPassengerQuoteVehiclesSelect);
            this.gbxPassengerQuoteVehicles.Controls.Add(this.abtnApplyPassengerQuoteVehiclePrice);
            this.gbxPassengerQuoteVehicles.Controls.Add(this.abtnPassengerQuoteVehicleMenu);
            this.gbxPassengerQuoteVehicles.Controls.Add(this.panPassengerQuoteVehicles);
            this.gbxPassengerQuoteVehicles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbxPassengerQuoteVehicles.Location = new System.Drawing.Point(0, 0);
            this.gbxPassengerQuoteVehicles.Name = "gbxPassengerQuoteVehicles";
            this.gbxPassengerQuoteVehicles.Padding = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.gbxPassengerQuoteVehicles.Size = new System.Drawing.Size(686, 204);
            this.gbxPassengerQuoteVehicles.TabIndex = 0;
            this.gbxPassengerQuoteVehicles.TabStop = false;
            this.gbxPassengerQuoteVehicles.Text = "Vehicles";
            // 
            // adbxPayment4Amount
            // 
            this.adbxPayment4Amount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.adbxPayment4Amount.BlankValue = 0M;
            this.adbxPayment4Amount.Caption = "Cash Down";
            this.adbxPayment4Amount.CaptionWidth = 100;
            this.adbxPayment4Amount.Location = new System.Drawing.Point(268, 179);
            this.adbxPayment4Amount.Name = "adbxPayment4Amount";
            this.adbxPayment4Amount.Size = new System.Drawing.Size(242, 22);
            this.adbxPayment4Amount.TabIndex = 8;
            this.adbxPayment4Amount.TextBoxHeight = 24;
            this.adbxPayment4Amount.ValueChanged += new System.EventHandler(this.adbxPayment4Amount_ValueChanged);
            // 
            // adbxPayment3Amount
            // 
            this.adbxPayment3Amount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.adbxPayment3Amount.BlankValue = 0M;
            this.adbxPayment3Amount.Caption = "Cash Paid";
            this.adbxPayment3Amount.CaptionWidth = 100;
            this.adbxPayment3Amount.Location = new System.Drawing.Point(20, 179);
            this.adbxPayment3Amount.Name = "adbxPayment3Amount";
            this.adbxPayment3Amount.Size = new System.Drawing.Size(242, 22);
            this.adbxPayment3Amount.TabIndex = 7;
            this.adbxPayment3Amount.TextBoxHeight = 24;
            this.adbxPayment3Amount.ValueChanged += new System.EventHandler(this.adbxPayment3Amount_ValueChanged);
            // 
            // alblPassengerQuoteVehiclesPrice
            // 
            this.alblPassengerQuoteVehiclesPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alblPassengerQuoteVehiclesPrice.Location = new System.Drawing.Point(20, 24);
            this.alblPassengerQuoteVehiclesPrice.Name = "alblPassengerQuoteVehiclesPrice";
            this.alblPassengerQuoteVehiclesPrice.Size = new System.Drawing.Size(31, 24);
            this.alblPassengerQuoteVehiclesPrice.TabIndex = 0;
            this.alblPassengerQuoteVehiclesPrice.TabStop = false;
            // 
            // alblPassengerQuoteVehiclesDescription
            // 
            this.alblPassengerQuoteVehiclesDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.alblPassengerQuoteVehiclesDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alblPassengerQuoteVehiclesDescription.Caption = "Options";
            this.alblPassengerQuoteVehiclesDescription.Location = new System.Drawing.Point(363, 24);
            this.alblPassengerQuoteVehiclesDescription.Name = "alblPassengerQuoteVehiclesDescription";
            this.alblPassengerQuoteVehiclesDescription.Size = new System.Drawing.Size(146, 24);
            this.alblPassengerQuoteVehiclesDescription.TabIndex = 3;
            this.alblPassengerQuoteVehiclesDescription.TabStop = false;
            // 
            // alblPassengerQuoteVehicles
            // 
            this.alblPassengerQuoteVehicles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.alblPassengerQuoteVehicles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alblPassengerQuoteVehicles.Caption = "Vehicle";
            this.alblPassengerQuoteVehicles.Location = new System.Drawing.Point(110, 24);
            this.alblPassengerQuoteVehicles.Name = "alblPassengerQuoteVehicles";
            this.alblPassengerQuoteVehicles.Size = new System.Drawing.Size(255, 24);
            this.alblPassengerQuoteVehicles.TabIndex = 2;
            this.alblPassengerQuoteVehicles.TabStop = false;
            // 
            // alblPassengerQuoteVehiclesSelect
            // 
            this.alblPassengerQuoteVehiclesSelect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.alblPassengerQuoteVehiclesSelect.Caption = "Select";
            this.alblPassengerQuoteVehiclesSelect.Location = new System.Drawing.Point(50, 24);
            this.alblPassengerQuoteVehiclesSelect.Name = "alblPassengerQuoteVehiclesSelect";
            this.alblPassengerQuoteVehiclesSelect.Size = new System.Drawing.Size(61, 24);
            this.alblPassengerQuoteVehiclesSelect.TabIndex = 1;
            this.alblPassengerQuoteVehiclesSelect.TabStop = false;
            // 
            // abtnApplyPassengerQuoteVehiclePrice
            // 
            this.abtnApplyPassengerQuoteVehiclePrice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.abtnApplyPassengerQuoteVehiclePrice.ClickedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ApplyPriceClicked;
            this.abtnApplyPassengerQuoteVehiclePrice.ContextMenuStrip = this.cmsPassengerSaleVehicles;
            this.abtnApplyPassengerQuoteVehiclePrice.DisabledImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ApplyPriceDisabled;
            this.abtnApplyPassengerQuoteVehiclePrice.FocusedImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ApplyPriceFocused;
            this.abtnApplyPassengerQuoteVehiclePrice.HoverImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ApplyPriceHover;
            this.abtnApplyPassengerQuoteVehiclePrice.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.abtnApplyPassengerQuoteVehiclePrice.ImageKey = "ApplyPrice";
            this.abtnApplyPassengerQuoteVehiclePrice.Location = new System.Drawing.Point(516, 24);
            this.abtnApplyPassengerQuoteVehiclePrice.Name = "abtnApplyPassengerQuoteVehiclePrice";
            this.abtnApplyPassengerQuoteVehiclePrice.NormalImage = global::Welvorio.RichClient.MC3Controls.Properties.Resources.ApplyPrice;
            this.abtnApplyPassengerQuoteVehiclePrice.Size = new System.Drawing.Size(140, 22);
            this.abtnApplyPassengerQuoteVehiclePrice.TabIndex = 5;
            this.abtnApplyPassengerQuoteVehiclePrice.Text = "Apply Price";
            this.abtnApplyPassengerQuoteVehiclePrice.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.abtnApplyPassengerQuoteVehiclePrice.UseVisualStyleBackColor = true;
            this.abtnApplyPassengerQuoteVehiclePrice.ButtonClick += new System.EventHandler(this.abtnApplyPassengerQuoteVehiclePrice_ButtonClick);
            // 
            // cmsPassengerSaleVehicles
            // 
            this.cmsPassengerSaleVehicles.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiApplyPassengerSaleVehiclePrice,
            this.tssPassengerQuoteVehicles,
            this.tsmiPassengerSaleVehiclesSelectAll,
            this.tsmiPassengerSaleVehiclePreApproval,
            this.tsmiAddPassengerSaleVehicle,
            this.tsmiRemovePassengerSaleVehicle,
            this.tsmiPassengerSaleVehicleAccept,
            this.tsmiPassengerSaleVehicleDecline,
            this.tsmiPassengerSaleVehicleReferral});
            this.cmsPassengerSaleVehicles.Name = "cmsPassengerSaleVehicles";
            this.cmsPassengerSaleVehicles.Size = new System.Drawing.Size(205, 186);
            // 
            // tsmiApplyPassengerSaleVehiclePrice
            // 
            this.tsmiApplyPassengerSaleVehiclePrice.Name = "tsmiApplyPassengerSaleVehiclePrice";
            this.tsmiApplyPassengerSaleVehiclePrice.Size = new System.Drawing.Size(204, 22);
            this.tsmiApplyPassengerSaleVehiclePrice.Text = "Apply Price";
            this.tsmiApplyPassengerSaleVehiclePrice.Click += new System.EventHandler(this.tsmiApplyPassengerSaleVehiclePrice_Click);
            // 
            // tssPassengerQuoteVehicles
            // 
            this.tssPassengerQuoteVehicles.Name = "tssPassengerQuoteVehicles";
            this.tssPassengerQuoteVehicles.Size = new System.Drawing.Size(201, 6);
            // 
            // tsmiPassengerSaleVehiclesSelectAll
            // 
            this.tsmiPassengerSaleVehiclesSelectAll.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Capy_Black;
            this.tsmiPassengerSaleVehiclesSelectAll.Name = "tsmiPassengerSaleVehiclesSelectAll";
            this.tsmiPassengerSaleVehiclesSelectAll.Size = new System.Drawing.Size(204, 22);
            this.tsmiPassengerSaleVehiclesSelectAll.Text = "Select All";
            this.tsmiPassengerSaleVehiclesSelectAll.Click += new System.EventHandler(this.tsmiPassengerSaleVehiclesSelectAll_Click);
            // 
            // tsmiPassengerSaleVehiclePreApproval
            // 
            this.tsmiPassengerSaleVehiclePreApproval.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Briefcase;
            this.tsmiPassengerSaleVehiclePreApproval.Name = "tsmiPassengerSaleVehiclePreApproval";
            this.tsmiPassengerSaleVehiclePreApproval.Size = new System.Drawing.Size(204, 22);
            this.tsmiPassengerSaleVehiclePreApproval.Text = "Credit Pre-Approval";
            this.tsmiPassengerSaleVehiclePreApproval.Click += new System.EventHandler(this.tsmiPassengerSaleVehiclePreApproval_Click);
            // 
            // tsmiAddPassengerSaleVehicle
            // 
            this.tsmiAddPassengerSaleVehicle.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Capy_Add;
            this.tsmiAddPassengerSaleVehicle.Name = "tsmiAddPassengerSaleVehicle";
            this.tsmiAddPassengerSaleVehicle.Size = new System.Drawing.Size(204, 22);
            this.tsmiAddPassengerSaleVehicle.Text = "Add Vehicle";
            this.tsmiAddPassengerSaleVehicle.Click += new System.EventHandler(this.tsmiAddPassengerSaleVehicle_Click);
            // 
            // tsmiRemovePassengerSaleVehicle
            // 
            this.tsmiRemovePassengerSaleVehicle.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Trashcan;
            this.tsmiRemovePassengerSaleVehicle.Name = "tsmiRemovePassengerSaleVehicle";
            this.tsmiRemovePassengerSaleVehicle.Size = new System.Drawing.Size(204, 22);
            this.tsmiRemovePassengerSaleVehicle.Text = "Remove Vehicle";
            this.tsmiRemovePassengerSaleVehicle.Click += new System.EventHandler(this.tsmiRemovePassengerSaleVehicle_Click);
            // 
            // tsmiPassengerSaleVehicleAccept
            // 
            this.tsmiPassengerSaleVehicleAccept.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Capy_Checkmark;
            this.tsmiPassengerSaleVehicleAccept.Name = "tsmiPassengerSaleVehicleAccept";
            this.tsmiPassengerSaleVehicleAccept.Size = new System.Drawing.Size(204, 22);
            this.tsmiPassengerSaleVehicleAccept.Text = "Credit Accept";
            this.tsmiPassengerSaleVehicleAccept.Click += new System.EventHandler(this.tsmiPassengerSaleVehicleAccept_Click);
            // 
            // tsmiPassengerSaleVehicleDecline
            // 
            this.tsmiPassengerSaleVehicleDecline.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Capy_White_Red;
            this.tsmiPassengerSaleVehicleDecline.Name = "tsmiPassengerSaleVehicleDecline";
            this.tsmiPassengerSaleVehicleDecline.Size = new System.Drawing.Size(204, 22);
            this.tsmiPassengerSaleVehicleDecline.Text = "Credit Decline";
            this.tsmiPassengerSaleVehicleDecline.Click += new System.EventHandler(this.tsmiPassengerSaleVehicleDecline_Click);
            // 
            // tsmiPassengerSaleVehicleReferral
            // 
            this.tsmiPassengerSaleVehicleReferral.Image = global::Welvorio.RichClient.MC3Controls.Properties.Resources.Red_Document;
            this.tsmiPassengerSaleVehicleReferral.Name = "tsmiPassengerSaleVehicleReferral";
            this.tsmiPassengerSaleVehicleReferral.Size = new System.Drawing.Size(204, 22);
            this.tsmiPassengerSaleVehicleReferral.Text = "Credit Referral";
            this.tsmiPassengerSaleVehicleReferral.Click += new System.EventHandler(this.tsmiPassengerSaleVehicleReferral_Click);
            // 
            // abtnPassengerQuoteVehicleMenu
            // 
            this.abtnPassengerQuoteVehicleMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.abtnPassengerQuoteVehicleMenu.Caption = "Add Vehicle";
            this.abtnPassengerQuoteVehicleMenu.Location = new System.Drawing.Point(516, 54);
            this.abtnPassengerQuoteVehicleMenu.Name = "abtnPassengerQuoteVehicleMenu";
            this.abtnPassengerQuoteVehicleMenu.Size = new System.Drawing.Size(140, 22);
            this.abtnPassengerQuoteVehicleMenu.TabIndex = 6;
            this.abtnPassengerQuoteVehicleMenu.Click += new System.EventHandler(this.abtnPassengerSaleVehicleAdd_Click);
            // 
            // panPassengerQuoteVehicles
            // 
            this.panPassengerQuoteVehicles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panPassengerQuoteVehicles.AutoScroll = true;
            this.panPassengerQuoteVehicles.BackColor = System.Drawing.Color.White;
            this.panPassengerQuoteVehicles.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panPassengerQuoteVehicles.Location = new System.Drawing.Point(20, 47);
            this.panPassengerQuoteVehicles.Name = "panPassengerQuoteVehicles";
            this.panPassengerQuoteVehicles.Size = new System.Drawing.Size(490, 126);
            this.panPassengerQuoteVehicles.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.gbxPassengerQuoteVehicles);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(686, 204);
            this.panel1.TabIndex = 0;
            // 
            // PassengerSaleVehicles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.panel1);
            this.Name = "PassengerSaleVehicles";
            this.Size = new System.Drawing.Size(686, 204);
            this.gbxPassengerQuoteVehicles.ResumeLayout(false);
            this.cmsPassengerSaleVehicles.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Properties

        /// <summary>
        /// Set only by Bind; InvokeCommand checks it for null before filling and raising a command.
        /// </summary>
        private DOSale Sale
        {
            get { return _sale; }
            set { _sale = value; }
        }
        private DOSale _sale;

        #endregion

        /// <summary>
        /// Rebuilds the template menu entries and the enabled state of the menu items first, then,
        /// only if doBase is a DOSale, loads the amounts and rebuilds the vehicle list.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            // Remove Passenger Sale Vehicle templates from the context menu strip.
            for (int i = this.cmsPassengerSaleVehicles.Items.Count -1; i >= 0; i--)
            {
                // The designer entries are created as plain ToolStripMenuItem and
                // ToolStripSeparator objects, so these casts give null for them and only entries
                // added by an earlier Bind are removed. The loop runs backwards so that RemoveAt
                // does not shift the entries still to be visited.
                AppMenuItem appMenuItem = this.cmsPassengerSaleVehicles.Items[i] as AppMenuItem;
                AppMenuSeparator appMenuSeparator = this.cmsPassengerSaleVehicles.Items[i] as AppMenuSeparator;
                if (appMenuItem != null || appMenuSeparator != null)
                {
                    this.cmsPassengerSaleVehicles.Items.RemoveAt(i);
                }
            }

            // Get the Passenger Sale Vehicle templates and then add a menu item for each one.
            DOBaseCollection doBaseCollection = GetBFVehicle(CurrentUserContext).SelectVehicleTemplates(false, true);
            // With no templates, no separator is added, so the menu does not end in a stray
            // separator.
            if (doBaseCollection.Count > 0)
            {
                this.cmsPassengerSaleVehicles.Items.Add(new AppMenuSeparator());

                foreach (DOVehicleTemplate doVehicleTemplate in doBaseCollection)
                {
                    // The command name is "AddTemplate" followed by the template id.
                    AppMenuItem appMenuItem = new AppMenuItem(doVehicleTemplate.MenuCaption, "AddTemplate" + doVehicleTemplate.VehicleTemplateId.ToString());
                    // Template entries use the same SaleEditPassengerVehicle right as the fixed
                    // entries below.
                    appMenuItem.Enabled = HasSecurityRight(SecurityRight.SaleEditPassengerVehicle);
                    appMenuItem.Click += new EventHandler(this.tsmiAddPassengerSaleVehicleTemplate_Click);
                    this.cmsPassengerSaleVehicles.Items.Add(appMenuItem);
                }
            }

            // All seven fixed entries are gated by the one SaleEditPassengerVehicle right.
            SetMenuItemEnabled(this.tsmiAddPassengerSaleVehicle, SecurityRight.SaleEditPassengerVehicle);
            SetMenuItemEnabled(this.tsmiRemovePassengerSaleVehicle, SecurityRight.SaleEditPassengerVehicle);
            SetMenuItemEnabled(this.tsmiPassengerSaleVehiclesSelectAll, SecurityRight.SaleEditPassengerVehicle);
            SetMenuItemEnabled(this.tsmiPassengerSaleVehiclePreApproval, SecurityRight.SaleEditPassengerVehicle);
            SetMenuItemEnabled(this.tsmiPassengerSaleVehicleReferral, SecurityRight.SaleEditPassengerVehicle);
            SetMenuItemEnabled(this.tsmiPassengerSaleVehicleAccept, SecurityRight.SaleEditPassengerVehicle);
            SetMenuItemEnabled(this.tsmiPassengerSaleVehicleDecline, SecurityRight.SaleEditPassengerVehicle);

            // Bind the selected sale.
            DOSale sale = doBase as DOSale;
            // Any other object leaves the amounts and the vehicle list as they were, although the
            // menu has already been rebuilt above.
            if (sale != null)
            {
                try
                {
                    // Setting the amount boxes below fires their ValueChanged handlers; while
                    // IsBinding is true, InvokeCommand ignores them. The finally block clears the
                    // flag even if binding throws.
                    this.IsBinding = true;
                    this.Sale = sale;

                    if (sale.RecordType == SaleRecordType.Proposal)
                    {
                        // Proposal records get the caption with "Quote" replaced by "Proposal".
                        this.gbxPassengerQuoteVehicles.Text = this.gbxPassengerQuoteVehicles.Text.Replace("Quote", "Proposal");
                    }

                    this.adbxPayment3Amount.Value = sale.Payment3Amount;
                    this.adbxPayment4Amount.Value = sale.Payment4Amount;

                    // Bind the VehicleSale controls.
                    BindSaleVehicles(sale.SaleVehicleSaleCol);                    
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Replaces every child vehicle control, then decides whether the price and payment
        /// controls may be edited and shows any pending pricing prompt once.
        /// </summary>
        private void BindSaleVehicles(DOBaseCollection doVehicleSaleCollection)
        {
            // Get the sale config data.
            GetBFEnvironment(CurrentUserContext).SelectConfigGeneral();

            // Disposing a control can remove it from its parent's collection, so the loop runs
            // backwards to keep each index valid. Clear then empties anything left.
            for (int i = this.panPassengerQuoteVehicles.Controls.Count - 1; i >= 0; i--)
            {
                this.panPassengerQuoteVehicles.Controls[i].Dispose();
            }
            this.panPassengerQuoteVehicles.Controls.Clear();

            // Bind each selected sale vehicle.
            for (int i = 0; i < doVehicleSaleCollection.Count; i++)
            {
                DOSaleVehicle doVehicleSale = (DOSaleVehicle) doVehicleSaleCollection[i];
                // The constructor flag is true only for the last vehicle in the collection.
                PassengerSaleAdminVehicleSale uiVehicleSale = new PassengerSaleAdminVehicleSale(i == doVehicleSaleCollection.Count - 1);

                uiVehicleSale.CurrentUserContext = CurrentUserContext;
                // The child's own IsBinding is set around its Bind.
                uiVehicleSale.IsBinding = true;
                uiVehicleSale.Bind(doVehicleSale);
                uiVehicleSale.IsBinding = false;

                // Handlers are attached after the child's Bind, so changes made while binding the
                // child never reach this control.
                uiVehicleSale.ValueChanged += new EventHandler(uiVehicleSale_ValueChanged);
                uiVehicleSale.CommandInvoked += new CommandInvokedEventHandler(uiVehicleSale_CommandInvoked);

                this.panPassengerQuoteVehicles.Controls.Add(uiVehicleSale);
                // With Dock Top, controls further back in the z-order dock first. BringToFront
                // puts each new child in front, so it docks below the ones added before it. For
                // vehicles A, B, C, A shows at the top and C at the bottom.
                uiVehicleSale.Dock = DockStyle.Top;
                uiVehicleSale.BringToFront();
            }

            // Allow editing.
            SetSaleCreditEditable(true);

            // If this is an open DorsaFen credit application, then do not allow any editing of the vehicles.
            if (this.Sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen)
            {
                // Load the DorsaFen application status if needed.
                if (this.Sale.ExternalSystemStatus == null)
                {
                    // Get the DorsaFen application status.
                    Welvorio.Package.Core.BusinessFacade.BFEnvironment bfEnvironment = GetBFEnvironment(CurrentUserContext);
                    // The status lookup is cached on the sale, so later binds of the same sale
                    // skip this call.
                    this.Sale.ExternalSystemStatus = bfEnvironment.SelectLookupExternal(this.Sale.ExternalSystemStatusId);
                }

                // Determine if the credit application status is finanlized.
                DorsaFenApplicationStatusType appStatus = (DorsaFenApplicationStatusType) Convert.ToInt32(this.Sale.ExternalSystemStatus.Code);
                // Unless IsFinCentralWithdrawnDeclined returns true for this status, the price
                // button, Add Vehicle button and both amount boxes are disabled.
                if (!this.Sale.IsFinCentralWithdrawnDeclined(appStatus))
                {
                    // The application is open.  So do not allow editing.
                    SetSaleCreditEditable(false);
                }
            }

            // Check for a prompt.
            if (this.Sale != null && !string.IsNullOrEmpty(this.Sale.Prompt))
            {
                // The prompt is cleared once shown, so rebinding the same sale does not show it
                // again.
                ShowMessage("Sale Pricing", this.Sale.Prompt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Sale.Prompt = string.Empty;
            }
        }

        /// <summary>
        /// Only the two buttons and the two amount boxes change; the context menu entries keep the
        /// state set in Bind.
        /// </summary>
        private void SetSaleCreditEditable(bool editable)
        {
            this.abtnApplyPassengerQuoteVehiclePrice.Enabled = editable;
            this.abtnPassengerQuoteVehicleMenu.Enabled = editable;
            this.adbxPayment4Amount.Enabled = editable;
            this.adbxPayment3Amount.Enabled = editable;
        }

        /// <summary>
        /// Does nothing when saleProduct is null or no child shows its VehicleId. Otherwise the
        /// child rebinds its own SaleVehicle with the product's class, with the child's IsBinding
        /// set around the call.
        /// </summary>
        public void BindSaleProduct(DOSaleProduct saleProduct)
        {
            if (saleProduct != null)
            {
                PassengerSaleAdminVehicleSale saleVehicle = GetSaleVehicleById(saleProduct.VehicleId);
                if (saleVehicle != null)
                {
                    try
                    {
                        saleVehicle.IsBinding = true;
                        saleVehicle.BindSaleProduct(saleVehicle.SaleVehicle, saleProduct.ProductClass);
                    }
                    finally
                    {
                        saleVehicle.IsBinding = false;
                    }
                }
            }
        }

        /// <summary>
        /// Same as the other overload, but it takes the vehicle id and product class directly.
        /// </summary>
        public void BindSaleProduct(Guid vehicleId, ProductClass productClass)
        {
            PassengerSaleAdminVehicleSale saleVehicle = GetSaleVehicleById(vehicleId);
            if (saleVehicle != null)
            {
                try
                {
                    saleVehicle.IsBinding = true;
                    saleVehicle.BindSaleProduct(saleVehicle.SaleVehicle, productClass);
                }
                finally
                {
                    saleVehicle.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Searches the children in order and returns the first one whose SaleVehicle has the given
        /// id, or null when none matches.
        /// </summary>
        private PassengerSaleAdminVehicleSale GetSaleVehicleById(Guid vehicleId)
        {
            foreach (object o in this.panPassengerQuoteVehicles.Controls)
            {
                PassengerSaleAdminVehicleSale saleVehicle = o as PassengerSaleAdminVehicleSale;
                if (saleVehicle != null && saleVehicle.SaleVehicle != null && saleVehicle.SaleVehicle.VehicleId == vehicleId)
                {
                    return saleVehicle;
                }
            }
            return null;
        }

        /// <summary>
        /// Copies both amounts into the sale, then has each child vehicle control fill its own
        /// SaleVehicle; other controls in the panel are skipped.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            DOSale sale = doBase as DOSale;
            if (sale != null)
            {
                sale.Payment3Amount = this.adbxPayment3Amount.Value;
                sale.Payment4Amount = this.adbxPayment4Amount.Value;

                foreach (object o in this.panPassengerQuoteVehicles.Controls)
                {
                    PassengerSaleAdminVehicleSale saleVehicle = o as PassengerSaleAdminVehicleSale;
                    if (saleVehicle != null)
                    {
                        saleVehicle.Fill(saleVehicle.SaleVehicle);
                    }
                }
            
            }
        }

        /// <summary>
        /// Refreshes the bound sale from the controls, then raises the command. IsBinding makes
        /// calls during Bind, or nested calls from the host's handler, do nothing.
        /// </summary>
        private void InvokeCommand(string command)
        {
            if (!this.IsBinding)
            {
                try
                {
                    this.IsBinding = true;
                    if (this.Sale != null)
                    {
                        // Filling first lets the host's handler see the amounts just typed.
                        Fill(this.Sale);
                        CommandEventArgs commandEventArgs = new CommandEventArgs(command);
                        OnCommandInvoked(this, commandEventArgs);
                    }
                }
                finally
                {
                    this.IsBinding = false;
                }
            }
        }

        /// <summary>
        /// Builds a new collection on each call, in the panel's Controls order; it is empty when
        /// nothing is selected.
        /// </summary>
        public DOBaseCollection GetSelectedSaleVehicles()
        {
            DOBaseCollection selectedVehicleSales = new DOBaseCollection();
            foreach (object o in this.panPassengerQuoteVehicles.Controls)
            {
                PassengerSaleAdminVehicleSale saleVehicle = o as PassengerSaleAdminVehicleSale;
                if (saleVehicle != null && saleVehicle.Selected)
                {
                    selectedVehicleSales.Add(saleVehicle.SaleVehicle);
                }
            }
            return selectedVehicleSales;
        }

        /// <summary>
        /// Clicks on the menu items and buttons raise their commands directly, without filling the
        /// sale first.
        /// </summary>
        private void tsmiAddPassengerSaleVehicle_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleAddFromMenu);
            OnCommandInvoked(this, commandEventArgs);
        }
        private void abtnPassengerSaleVehicleAdd_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleAdd);
            OnCommandInvoked(this, commandEventArgs);
        }
        /// <summary>
        /// Raised by the main part of the split button; the dropdown menu's Apply Price entry
        /// raises the same command.
        /// </summary>
        private void abtnApplyPassengerQuoteVehiclePrice_ButtonClick(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleApplySellingPrice);
            OnCommandInvoked(this, commandEventArgs);
        }

        private void tsmiApplyPassengerSaleVehiclePrice_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleApplySellingPrice);
            OnCommandInvoked(this, commandEventArgs);
        }

        private void tsmiPassengerSaleVehiclesSelectAll_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehiclesSelectAll);
            OnCommandInvoked(this, commandEventArgs);
        }

        private void tsmiPassengerSaleVehiclePreApproval_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleCreditPreApproval);
            OnCommandInvoked(this, commandEventArgs);
        }

        private void tsmiPassengerSaleVehicleReferral_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleCreditReferral);
            OnCommandInvoked(this, commandEventArgs);
        }
        private void tsmiPassengerSaleVehicleAccept_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleCreditAccept);
            OnCommandInvoked(this, commandEventArgs);
        }

        private void tsmiPassengerSaleVehicleDecline_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleCreditDecline);
            OnCommandInvoked(this, commandEventArgs);
        }

        private void tsmiRemovePassengerSaleVehicle_Click(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleRemove);
            OnCommandInvoked(this, commandEventArgs);
        }

        /// <summary>
        /// Each Cash Paid edit fills the sale and asks the host to apply the price again.
        /// </summary>
        private void adbxPayment3Amount_ValueChanged(object sender, EventArgs e)
        {
            InvokeCommand(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleApplyPrice);
        }

        /// <summary>
        /// In a DorsaFen sale, the change in Cash Down is also added to Cash Paid. For example, if
        /// the sale last held 500 and the box now shows 800, Cash Paid rises by 300, say from 1000
        /// to 1300. Sale.Payment4Amount changes only through Fill, so the change is measured from
        /// the last bound or filled value.
        /// </summary>
        private void adbxPayment4Amount_ValueChanged(object sender, EventArgs e)
        {
            // If this is a DorsaFen application, then move the Cash Down change
            // into the Cash Paid amount.
            if (this.Sale.ExternalSystemProviderType == ExtenSpecKey.DorsaFen &&
                this.Sale.Payment4Amount != this.adbxPayment4Amount.Value)
            {
                decimal oldAmount = this.Sale.Payment4Amount;
                decimal newAmount = this.adbxPayment4Amount.Value;
                if (oldAmount != newAmount)
                {
                    decimal change = newAmount - oldAmount;

                    // Turn off the Cash Paid amount change event and increae the Cash Paid amount.
                    this.adbxPayment3Amount.ValueChanged -= new EventHandler(adbxPayment3Amount_ValueChanged);
                    this.adbxPayment3Amount.Value += change;
                    this.adbxPayment3Amount.ValueChanged += new EventHandler(adbxPayment3Amount_ValueChanged);
                }
            }
            InvokeCommand(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleApplyPrice);
        }

        /// <summary>
        /// A change inside a child raises ApplyPrice directly rather than through InvokeCommand, so
        /// this control does not fill the sale first.
        /// </summary>
        private void uiVehicleSale_ValueChanged(object sender, EventArgs e)
        {
            CommandEventArgs commandEventArgs = new CommandEventArgs(Welvorio.Package.Core.BusinessFacade.Commands.PassengerQuote.PassengerQuoteVehicleApplyPrice);
            OnCommandInvoked(this, commandEventArgs);
        }
        /// <summary>
        /// Passes child commands on with the child as sender, so the host can tell which vehicle
        /// raised them.
        /// </summary>
        private void uiVehicleSale_CommandInvoked(object sender, CommandEventArgs e)
        {
            OnCommandInvoked(sender, e);
        }

        /// <summary>
        /// Shared by all the template entries Bind adds; the command comes from the clicked item's
        /// Command.
        /// </summary>
        private void tsmiAddPassengerSaleVehicleTemplate_Click(object sender, EventArgs e)
        {
            AppMenuItem appMenuItem = sender as AppMenuItem;
            if (appMenuItem != null)
            {
                CommandEventArgs commandEventArgs = new CommandEventArgs(appMenuItem.Command);
                OnCommandInvoked(this, commandEventArgs);
            }
        }
    }
}
