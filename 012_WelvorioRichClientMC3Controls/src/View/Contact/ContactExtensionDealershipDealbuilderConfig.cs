/*
 * Edits a dealbuilder configuration record in two panels. The upper panel has five product-catalog
 * rows, each showing how many products are chosen and which one is recommended; the lower panel
 * has three insurance supplier drop-downs. Bind keeps the DOConfigDealbuilder it receives, loads
 * the supplier lists and selections from its ids, and calls Populate to write the row captions.
 * Each row's ellipsis button opens the extra-products dialog and, on OK, writes the chosen
 * products, their ids and the recommended product straight onto that stored object before
 * refreshing the captions. Fill copies back only the three supplier choices, and Bind must run
 * before any button is clicked.
 */
using Welvorio.RichClient.MC3Controls.View.Base;
using GarveRo.Core.DataObjects;
using Welvorio.Package.Core.DataObjects;
using Welvorio.Package.Core.BusinessFacade;
using Welvorio.Package.Core.BusinessRules;
using Welvorio.Utilities.Common;
using Welvorio.Utilities.BusinessUtilities.Events;
using System.ComponentModel;
using System.Windows.Forms;
using System;

namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// View control built on AppViewBase. It holds no data of its own beyond the bound
    /// configuration object, and Populate recomputes every catalog caption it shows from that
    /// object.
    /// </summary>
    public class ContactExtensionDealershipDealbuilderConfig : AppViewBase
    {
        /// <summary>
        /// Top panel that holds the five catalog rows. It is docked to the top at a fixed height of
        /// 160.
        /// </summary>
        private AppGroupBox groupBox5;
        private AppLabel lblL8CatalogAudioUI;
        /// <summary>
        /// Lower panel that holds the three supplier drop-downs. It is docked to fill whatever
        /// height groupBox5 leaves.
        /// </summary>
        private AppGroupBox groupBox6;
        /// <summary>
        /// Ellipsis button of the towbar row. Its click is wired to cmdLCatalogTowbarUI_Click.
        /// </summary>
        private AppButton cmdL8CatalogTowbarUI;
        private AppLabel lblL8CatalogTowbarUI;
        private AppLabel lblL8CatalogTintUI;
        private AppLabel lblL8CatalogPaintUI;
        private AppLabel lblL8CatalogCameraUI;
        /// <summary>
        /// Shows the count text that Format(DOBaseCollection) builds for the audio row; the other
        /// *ProductsUI labels do the same for their rows.
        /// </summary>
        private AppLabel lblL8CatalogAudioProductsUI;
        /// <summary>
        /// Static label whose caption is the shared Product constant; each row has one in the
        /// 292-pixel column.
        /// </summary>
        private AppLabel lblL8CatalogAudioProductCaptionUI;
        /// <summary>
        /// Shows the recommended audio product's caption, or the no-products text when none is set;
        /// the other *SelectedProductUI labels do the same for their rows.
        /// </summary>
        private AppLabel lblL8CatalogAudioSelectedProductUI;
        private AppLabel lblL8CatalogTowbarSelectedProductUI;
        private AppLabel lblL8CatalogTowbarProductCaptionUI;
        private AppLabel lblL8CatalogTowbarProductsUI;
        /// <summary>
        /// Ellipsis button of the tint row, used under this name as it stands. Its click is wired
        /// to cmdLCatalogTintUI_Click.
        /// </summary>
        private AppButton cmdL8CatalogTintlUI;
        private AppLabel lblL8CatalogTintSelectedProductUI;
        private AppLabel lblL8CatalogTintProductCaptionUI;
        private AppLabel lblL8CatalogTintProductsUI;
        private AppButton cmdL8CatalogPaintUI;
        private AppLabel lblL8CatalogPaintSelectedProductUI;
        private AppLabel lblL8CatalogPaintProductCaptionUI;
        private AppLabel lblL8CatalogPaintProductsUI;
        private AppButton cmdL8CatalogCameraUI;
        private AppLabel lblL8CatalogCameraSelectedProductUI;
        private AppLabel lblL8CatalogCameraProductCaptionUI;
        private AppLabel lblL8CatalogCameraProductsUI;
        private AppButton cmdL8CatalogAudioUI;
        /// <summary>
        /// Each supplier combo gets its item list in Bind and is read back in Fill, both as a Guid
        /// and as a DOContactBase.
        /// </summary>
        private AppComboBox cboInsuranceEquitySupplier;
        private AppComboBox cboInsurancePaymentSupplier;
        private AppComboBox cboInsuranceBreakdownSupplier;
        /// <summary>
        /// Component container that Dispose releases only when it is non-null.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Configuration object last passed to Bind. The click handlers and Populate read it
        /// without a null check, so they throw NullReferenceException if they run before a
        /// successful Bind with a DOConfigDealbuilder.
        /// </summary>
        private Welvorio.Package.Core.DataObjects.DOConfigDealbuilder _bindingDataObject;

        /// <summary>
        /// Builds only the control tree. No catalog or supplier data is shown until Bind is called.
        /// </summary>
        public ContactExtensionDealershipDealbuilderConfig()
        {
            InitializeMyComponent();
        }

        /// <summary>
        /// On explicit disposal, releases the component container, then lets AppViewBase dispose
        /// the child controls and its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every child control. The catalog rows sit on a 28-pixel grid at y =
        /// 20, 48, 76, 104 and 132 for audio, camera, paint, tint and towbar. Each row has five
        /// columns: x = 20 for the category name (140 wide), 166 for the count text (120), 292 for
        /// the Product caption (140), 438 for the recommended product (120) and 564 for the
        /// ellipsis button (120). Tab indexes follow the same order with five per row, so row r
        /// uses 5r to 5r+4; camera (r = 1), for example, uses 5 to 9.
        /// </summary>
        private void InitializeMyComponent()
        {
            // All controls are created before any property is set, so the Controls.Add calls below
            // can reference every field.
            this.groupBox5 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.lblL8CatalogTowbarSelectedProductUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogTowbarProductCaptionUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogTowbarProductsUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cmdL8CatalogTowbarUI = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblL8CatalogTintSelectedProductUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogTintProductCaptionUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogTintProductsUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cmdL8CatalogTintlUI = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblL8CatalogPaintSelectedProductUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogPaintProductCaptionUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogPaintProductsUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cmdL8CatalogPaintUI = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblL8CatalogCameraSelectedProductUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogCameraProductCaptionUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogCameraProductsUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cmdL8CatalogCameraUI = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblL8CatalogAudioSelectedProductUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogAudioProductCaptionUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogTowbarUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogTintUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogPaintUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogCameraUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.cmdL8CatalogAudioUI = new Welvorio.RichClient.MC3Controls.View.Base.AppButton();
            this.lblL8CatalogAudioUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.lblL8CatalogAudioProductsUI = new Welvorio.RichClient.MC3Controls.View.Base.AppLabel();
            this.groupBox6 = new Welvorio.RichClient.MC3Controls.View.Base.AppGroupBox();
            this.cboInsuranceEquitySupplier = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboInsurancePaymentSupplier = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            this.cboInsuranceBreakdownSupplier = new Welvorio.RichClient.MC3Controls.View.Base.AppComboBox();
            // Layout is suspended on both group boxes and on the view itself so the many property
            // assignments below do not each trigger a layout pass. The matching ResumeLayout calls
            // come at the end of the method.
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.lblL8CatalogTowbarSelectedProductUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogTowbarProductCaptionUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogTowbarProductsUI);
            this.groupBox5.Controls.Add(this.cmdL8CatalogTowbarUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogTintSelectedProductUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogTintProductCaptionUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogTintProductsUI);
            this.groupBox5.Controls.Add(this.cmdL8CatalogTintlUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogPaintSelectedProductUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogPaintProductCaptionUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogPaintProductsUI);
            this.groupBox5.Controls.Add(this.cmdL8CatalogPaintUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogCameraSelectedProductUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogCameraProductCaptionUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogCameraProductsUI);
            this.groupBox5.Controls.Add(this.cmdL8CatalogCameraUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogAudioSelectedProductUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogAudioProductCaptionUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogTowbarUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogTintUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogPaintUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogCameraUI);
            this.groupBox5.Controls.Add(this.cmdL8CatalogAudioUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogAudioUI);
            this.groupBox5.Controls.Add(this.lblL8CatalogAudioProductsUI);
            // Docked to the top with height 160, which leaves 6 pixels below the last row (132 +
            // 22 = 154).
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            // Control names and visible texts all come from the ConstantUserInterface constants
            // for this view, not from literals.
            this.groupBox5.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.GroupBox515;
            this.groupBox5.Size = new System.Drawing.Size(855, 160);
            this.groupBox5.TabIndex = 0;
            // The group boxes and every label have TabStop set to false, so Tab moves only among
            // the ellipsis buttons and the combos.
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.ProductCatalogGroup;
            // 
            // lblL8CatalogTowbarSelectedProductUI
            // 
            this.lblL8CatalogTowbarSelectedProductUI.Location = new System.Drawing.Point(438, 132);
            this.lblL8CatalogTowbarSelectedProductUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogTowbarSelectedProductUI;
            // A top padding of 3 moves each label's text 3 pixels down inside its 22-pixel height.
            // All labels in the grid use it, so their text sits level across a row.
            this.lblL8CatalogTowbarSelectedProductUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogTowbarSelectedProductUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogTowbarSelectedProductUI.TabIndex = 23;
            this.lblL8CatalogTowbarSelectedProductUI.TabStop = false;
            // 
            // lblL8CatalogTowbarProductCaptionUI
            // 
            this.lblL8CatalogTowbarProductCaptionUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Product;
            this.lblL8CatalogTowbarProductCaptionUI.Location = new System.Drawing.Point(292, 132);
            this.lblL8CatalogTowbarProductCaptionUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogTowbarProductCaptionUI;
            this.lblL8CatalogTowbarProductCaptionUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogTowbarProductCaptionUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogTowbarProductCaptionUI.TabIndex = 22;
            this.lblL8CatalogTowbarProductCaptionUI.TabStop = false;
            // 
            // lblL8CatalogTowbarProductsUI
            // 
            this.lblL8CatalogTowbarProductsUI.Location = new System.Drawing.Point(166, 132);
            this.lblL8CatalogTowbarProductsUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogTowbarProductsUI;
            this.lblL8CatalogTowbarProductsUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogTowbarProductsUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogTowbarProductsUI.TabIndex = 21;
            this.lblL8CatalogTowbarProductsUI.TabStop = false;
            // 
            // cmdL8CatalogTowbarUI
            // 
            this.cmdL8CatalogTowbarUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Ellipse;
            this.cmdL8CatalogTowbarUI.Location = new System.Drawing.Point(564, 132);
            this.cmdL8CatalogTowbarUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.CmdL8CatalogTowbarUI;
            this.cmdL8CatalogTowbarUI.Size = new System.Drawing.Size(120, 22);
            this.cmdL8CatalogTowbarUI.TabIndex = 24;
            // The handler names use cmdLCatalog… while the button fields use cmdL8Catalog…, so
            // search by the handler name when tracing a click.
            this.cmdL8CatalogTowbarUI.Click += new System.EventHandler(cmdLCatalogTowbarUI_Click);
            // 
            // lblL8CatalogTintSelectedProductUI
            // 
            this.lblL8CatalogTintSelectedProductUI.Location = new System.Drawing.Point(438, 104);
            this.lblL8CatalogTintSelectedProductUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogTintSelectedProductUI;
            this.lblL8CatalogTintSelectedProductUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogTintSelectedProductUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogTintSelectedProductUI.TabIndex = 18;
            this.lblL8CatalogTintSelectedProductUI.TabStop = false;
            // 
            // lblL8CatalogTintProductCaptionUI
            // 
            this.lblL8CatalogTintProductCaptionUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Product;
            this.lblL8CatalogTintProductCaptionUI.Location = new System.Drawing.Point(292, 104);
            this.lblL8CatalogTintProductCaptionUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogTintProductCaptionUI;
            this.lblL8CatalogTintProductCaptionUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogTintProductCaptionUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogTintProductCaptionUI.TabIndex = 17;
            this.lblL8CatalogTintProductCaptionUI.TabStop = false;
            // 
            // lblL8CatalogTintProductsUI
            // 
            this.lblL8CatalogTintProductsUI.Location = new System.Drawing.Point(166, 104);
            this.lblL8CatalogTintProductsUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogTintProductsUI;
            this.lblL8CatalogTintProductsUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogTintProductsUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogTintProductsUI.TabIndex = 16;
            this.lblL8CatalogTintProductsUI.TabStop = false;
            // 
            // cmdL8CatalogTintlUI
            // 
            this.cmdL8CatalogTintlUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Ellipse;
            this.cmdL8CatalogTintlUI.Location = new System.Drawing.Point(564, 104);
            this.cmdL8CatalogTintlUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.CmdL8CatalogTintlUI;
            this.cmdL8CatalogTintlUI.Size = new System.Drawing.Size(120, 22);
            this.cmdL8CatalogTintlUI.TabIndex = 19;
            this.cmdL8CatalogTintlUI.Click += new System.EventHandler(cmdLCatalogTintUI_Click);
            // 
            // lblL8CatalogPaintSelectedProductUI
            // 
            this.lblL8CatalogPaintSelectedProductUI.Location = new System.Drawing.Point(438, 76);
            this.lblL8CatalogPaintSelectedProductUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogPaintSelectedProductUI;
            this.lblL8CatalogPaintSelectedProductUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogPaintSelectedProductUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogPaintSelectedProductUI.TabIndex = 13;
            this.lblL8CatalogPaintSelectedProductUI.TabStop = false;
            // 
            // lblL8CatalogPaintProductCaptionUI
            // 
            this.lblL8CatalogPaintProductCaptionUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Product;
            this.lblL8CatalogPaintProductCaptionUI.Location = new System.Drawing.Point(292, 76);
            this.lblL8CatalogPaintProductCaptionUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogPaintProductCaptionUI;
            this.lblL8CatalogPaintProductCaptionUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogPaintProductCaptionUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogPaintProductCaptionUI.TabIndex = 12;
            this.lblL8CatalogPaintProductCaptionUI.TabStop = false;
            // 
            // lblL8CatalogPaintProductsUI
            // 
            this.lblL8CatalogPaintProductsUI.Location = new System.Drawing.Point(166, 76);
            this.lblL8CatalogPaintProductsUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogPaintProductsUI;
            this.lblL8CatalogPaintProductsUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogPaintProductsUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogPaintProductsUI.TabIndex = 11;
            this.lblL8CatalogPaintProductsUI.TabStop = false;
            // 
            // cmdL8CatalogPaintUI
            // 
            this.cmdL8CatalogPaintUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Ellipse;
            this.cmdL8CatalogPaintUI.Location = new System.Drawing.Point(564, 76);
            this.cmdL8CatalogPaintUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.CmdL8CatalogPaintUI;
            this.cmdL8CatalogPaintUI.Size = new System.Drawing.Size(120, 22);
            this.cmdL8CatalogPaintUI.TabIndex = 14;
            this.cmdL8CatalogPaintUI.Click += new System.EventHandler(cmdLCatalogPaintUI_Click);
            // 
            // lblL8CatalogCameraSelectedProductUI
            // 
            this.lblL8CatalogCameraSelectedProductUI.Location = new System.Drawing.Point(438, 48);
            this.lblL8CatalogCameraSelectedProductUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogCameraSelectedProductUI;
            this.lblL8CatalogCameraSelectedProductUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogCameraSelectedProductUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogCameraSelectedProductUI.TabIndex = 8;
            this.lblL8CatalogCameraSelectedProductUI.TabStop = false;
            // 
            // lblL8CatalogCameraProductCaptionUI
            // 
            this.lblL8CatalogCameraProductCaptionUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Product;
            this.lblL8CatalogCameraProductCaptionUI.Location = new System.Drawing.Point(292, 48);
            this.lblL8CatalogCameraProductCaptionUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogCameraProductCaptionUI;
            this.lblL8CatalogCameraProductCaptionUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogCameraProductCaptionUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogCameraProductCaptionUI.TabIndex = 7;
            this.lblL8CatalogCameraProductCaptionUI.TabStop = false;
            // 
            // lblL8CatalogCameraProductsUI
            // 
            this.lblL8CatalogCameraProductsUI.Location = new System.Drawing.Point(166, 48);
            this.lblL8CatalogCameraProductsUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogCameraProductsUI;
            this.lblL8CatalogCameraProductsUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogCameraProductsUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogCameraProductsUI.TabIndex = 6;
            this.lblL8CatalogCameraProductsUI.TabStop = false;
            // 
            // cmdL8CatalogCameraUI
            // 
            this.cmdL8CatalogCameraUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Ellipse;
            this.cmdL8CatalogCameraUI.Location = new System.Drawing.Point(564, 48);
            this.cmdL8CatalogCameraUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.CmdL8CatalogCameraUI;
            this.cmdL8CatalogCameraUI.Size = new System.Drawing.Size(120, 22);
            this.cmdL8CatalogCameraUI.TabIndex = 9;
            // The camera and audio buttons use handlers named after their fields; the paint, tint
            // and towbar buttons do not.
            this.cmdL8CatalogCameraUI.Click += new System.EventHandler(cmdL8CatalogCameraUI_Click);
            // 
            // lblL8CatalogAudioSelectedProductUI
            // 
            this.lblL8CatalogAudioSelectedProductUI.Location = new System.Drawing.Point(438, 20);
            this.lblL8CatalogAudioSelectedProductUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogAudioSelectedProductUI;
            this.lblL8CatalogAudioSelectedProductUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogAudioSelectedProductUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogAudioSelectedProductUI.TabIndex = 3;
            this.lblL8CatalogAudioSelectedProductUI.TabStop = false;
            // 
            // lblL8CatalogAudioProductCaptionUI
            // 
            this.lblL8CatalogAudioProductCaptionUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Product;
            this.lblL8CatalogAudioProductCaptionUI.Location = new System.Drawing.Point(292, 20);
            this.lblL8CatalogAudioProductCaptionUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogAudioProductCaptionUI;
            this.lblL8CatalogAudioProductCaptionUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogAudioProductCaptionUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogAudioProductCaptionUI.TabIndex = 2;
            this.lblL8CatalogAudioProductCaptionUI.TabStop = false;
            // 
            // lblL8CatalogTowbarUI
            // 
            this.lblL8CatalogTowbarUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Towbar;
            this.lblL8CatalogTowbarUI.Location = new System.Drawing.Point(20, 132);
            this.lblL8CatalogTowbarUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogTowbarUI;
            this.lblL8CatalogTowbarUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogTowbarUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogTowbarUI.TabIndex = 20;
            this.lblL8CatalogTowbarUI.TabStop = false;
            // 
            // lblL8CatalogTintUI
            // 
            this.lblL8CatalogTintUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.TintProtection;
            this.lblL8CatalogTintUI.Location = new System.Drawing.Point(20, 104);
            this.lblL8CatalogTintUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogTintUI;
            this.lblL8CatalogTintUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogTintUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogTintUI.TabIndex = 15;
            this.lblL8CatalogTintUI.TabStop = false;
            // 
            // lblL8CatalogPaintUI
            // 
            this.lblL8CatalogPaintUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.PaintProtection;
            this.lblL8CatalogPaintUI.Location = new System.Drawing.Point(20, 76);
            this.lblL8CatalogPaintUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogPaintUI;
            this.lblL8CatalogPaintUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogPaintUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogPaintUI.TabIndex = 10;
            this.lblL8CatalogPaintUI.TabStop = false;
            // 
            // lblL8CatalogCameraUI
            // 
            this.lblL8CatalogCameraUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.BEAMCamera;
            this.lblL8CatalogCameraUI.Location = new System.Drawing.Point(20, 48);
            this.lblL8CatalogCameraUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogCameraUI;
            this.lblL8CatalogCameraUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogCameraUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogCameraUI.TabIndex = 5;
            this.lblL8CatalogCameraUI.TabStop = false;
            // 
            // cmdL8CatalogAudioUI
            // 
            this.cmdL8CatalogAudioUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Ellipse;
            this.cmdL8CatalogAudioUI.Location = new System.Drawing.Point(564, 20);
            this.cmdL8CatalogAudioUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.CmdL8CatalogAudioUI;
            this.cmdL8CatalogAudioUI.Size = new System.Drawing.Size(120, 22);
            this.cmdL8CatalogAudioUI.TabIndex = 4;
            this.cmdL8CatalogAudioUI.Click += new System.EventHandler(cmdL8CatalogAudioUI_Click);
            // 
            // lblL8CatalogAudioUI
            // 
            this.lblL8CatalogAudioUI.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.FusionAudioPackage;
            this.lblL8CatalogAudioUI.Location = new System.Drawing.Point(20, 20);
            this.lblL8CatalogAudioUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogAudioUI;
            this.lblL8CatalogAudioUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogAudioUI.Size = new System.Drawing.Size(140, 22);
            this.lblL8CatalogAudioUI.TabIndex = 0;
            this.lblL8CatalogAudioUI.TabStop = false;
            // 
            // lblL8CatalogAudioProductsUI
            // 
            this.lblL8CatalogAudioProductsUI.Location = new System.Drawing.Point(166, 20);
            this.lblL8CatalogAudioProductsUI.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.LblL8CatalogAudioProductsUI;
            this.lblL8CatalogAudioProductsUI.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.lblL8CatalogAudioProductsUI.Size = new System.Drawing.Size(120, 22);
            this.lblL8CatalogAudioProductsUI.TabIndex = 1;
            this.lblL8CatalogAudioProductsUI.TabStop = false;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cboInsuranceEquitySupplier);
            this.groupBox6.Controls.Add(this.cboInsurancePaymentSupplier);
            this.groupBox6.Controls.Add(this.cboInsuranceBreakdownSupplier);
            // Fill docking gives this box the 304 pixels left under groupBox5 in the
            // 464-pixel-high control.
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 160);
            this.groupBox6.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.GroupBox616;
            this.groupBox6.Size = new System.Drawing.Size(855, 304);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.SuppliersGroup;
            // 
            // cboInsuranceEquitySupplier
            // 
            this.cboInsuranceEquitySupplier.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.EquityProtection;
            this.cboInsuranceEquitySupplier.DescriptionWidth = 316;
            this.cboInsuranceEquitySupplier.DockDescription = System.Windows.Forms.DockStyle.Left;
            this.cboInsuranceEquitySupplier.Location = new System.Drawing.Point(20, 76);
            this.cboInsuranceEquitySupplier.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.CboInsuranceEquitySupplier;
            this.cboInsuranceEquitySupplier.Size = new System.Drawing.Size(340, 22);
            this.cboInsuranceEquitySupplier.TabIndex = 2;
            // 
            // cboInsurancePaymentSupplier
            // 
            this.cboInsurancePaymentSupplier.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.PaymentProtection;
            this.cboInsurancePaymentSupplier.DescriptionWidth = 316;
            this.cboInsurancePaymentSupplier.DockDescription = System.Windows.Forms.DockStyle.Left;
            this.cboInsurancePaymentSupplier.Location = new System.Drawing.Point(20, 48);
            this.cboInsurancePaymentSupplier.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.CboInsurancePaymentSupplier;
            this.cboInsurancePaymentSupplier.Size = new System.Drawing.Size(340, 22);
            this.cboInsurancePaymentSupplier.TabIndex = 1;
            // 
            // cboInsuranceBreakdownSupplier
            // 
            this.cboInsuranceBreakdownSupplier.Caption = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.CarBreakdown;
            this.cboInsuranceBreakdownSupplier.DescriptionWidth = 316;
            this.cboInsuranceBreakdownSupplier.DockDescription = System.Windows.Forms.DockStyle.Left;
            // The combos run top to bottom as breakdown (y 20), payment (48) and equity (76).
            // TabIndex 0, 1, 2 follows that screen order, not the order of the field declarations.
            this.cboInsuranceBreakdownSupplier.Location = new System.Drawing.Point(20, 20);
            this.cboInsuranceBreakdownSupplier.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.CboInsuranceBreakdownSupplier;
            this.cboInsuranceBreakdownSupplier.Size = new System.Drawing.Size(340, 22);
            this.cboInsuranceBreakdownSupplier.TabIndex = 0;
            // 
            // ContactExtensionDealershipDealbuilderConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // Docking is laid out from the end of the Controls collection backwards, so groupBox5,
            // added last, takes its top 160 pixels before groupBox6 fills the remaining 304.
            // Swapping these two Add calls would let the Fill box take the whole area.
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Name = ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.Name;
            // The height of 464 equals groupBox5's 160 plus groupBox6's 304, and the width of 855
            // matches both boxes.
            this.Size = new System.Drawing.Size(855, 464);
            // ResumeLayout(false) turns layout back on without forcing an immediate pass; the
            // children are resumed before the parent.
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Private wrapper over _bindingDataObject. Every read and write of the bound object in
        /// this class goes through it.
        /// </summary>
        private Welvorio.Package.Core.DataObjects.DOConfigDealbuilder bindingDataObject { get => _bindingDataObject; set => _bindingDataObject = value; }
        /// <summary>
        /// Any DOBase that is not a DOConfigDealbuilder is ignored, which leaves the previous
        /// binding and the displayed values in place.
        /// </summary>
        public override void Bind(DOBase doBase)
        {
            if (doBase is Welvorio.Package.Core.DataObjects.DOConfigDealbuilder configDealbuilder)
            {
                this.bindingDataObject = configDealbuilder;
                // The supplier lists come from the company business facade obtained for the
                // current user context.
                BFCompany bfCompany = GetBFCompany(CurrentUserContext);

                // Each list is requested with SalesStatus.Prospect, the record's stored supplier
                // id for that slot, and true, so each combo gets its own list tied to its own
                // stored id.
                cboInsuranceBreakdownSupplier.SetItems(bfCompany.SelectSuppliers(SalesStatus.Prospect, configDealbuilder.InsBreakdownSupId, true));
                cboInsurancePaymentSupplier.SetItems(bfCompany.SelectSuppliers(SalesStatus.Prospect, configDealbuilder.InsPaymentSupId, true));
                cboInsuranceEquitySupplier.SetItems(bfCompany.SelectSuppliers(SalesStatus.Prospect, configDealbuilder.InsEquitySupId, true));

                // Selections are applied only after all three SetItems calls, so each stored id is
                // matched against the list just loaded for it.
                cboInsuranceBreakdownSupplier.SelectedGuid = configDealbuilder.InsBreakdownSupId;
                cboInsurancePaymentSupplier.SelectedGuid = configDealbuilder.InsPaymentSupId;
                cboInsuranceEquitySupplier.SelectedGuid = configDealbuilder.InsEquitySupId;

                // Draws all five catalog rows from the newly bound object.
                Populate();
            }
        }

        /// <summary>
        /// Copies the three supplier selections into the object passed in, which need not be the
        /// bound one. Product choices are not handled here, because the click handlers have already
        /// written them onto the bound object. The explicit casts throw InvalidCastException if a
        /// combo's SelectedValue is anything other than a DOContactBase; a null value casts to
        /// null.
        /// </summary>
        public override void Fill(DOBase doBase)
        {
            if (doBase is Welvorio.Package.Core.DataObjects.DOConfigDealbuilder configDealbuilder)
            {
                // The id and the object are written as a pair for each slot, so the stored Guid
                // and the supplier reference come from the same combo at the same moment.
                configDealbuilder.InsBreakdownSupId = cboInsuranceBreakdownSupplier.SelectedGuid;
                configDealbuilder.InsBreakdownSupplier = (DOContactBase)cboInsuranceBreakdownSupplier.SelectedValue;

                configDealbuilder.InsPaymentSupId = cboInsurancePaymentSupplier.SelectedGuid;
                configDealbuilder.InsPaymentSupplier = (DOContactBase)cboInsurancePaymentSupplier.SelectedValue;

                configDealbuilder.InsEquitySupId = cboInsuranceEquitySupplier.SelectedGuid;
                configDealbuilder.InsEquitySupplier = (DOContactBase)cboInsuranceEquitySupplier.SelectedValue;
            }
        }

        /// <summary>
        /// Audio row button. Opens the selection dialog with the audio products, the audio
        /// recommended product and the audio audience text. On OK, the returned collection goes to
        /// ExtraAudioProducts.Set and its Ids to ExtraAudioIds, the recommended product and its id
        /// are stored, and the captions are redrawn. On Cancel, nothing on the bound object
        /// changes.
        /// </summary>
        private void cmdL8CatalogAudioUI_Click(object sender, EventArgs e)
        {
            (DialogResult dialogResult, DOBaseCollection products, DOProduct recommendedProduct) = LaunchProductSelectionDialog(lblL8CatalogAudioProductsUI, bindingDataObject.ExtraAudioProducts, bindingDataObject.ExtraAudioFavProduct, ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.FusionAudioPackageAudience);
            // On Cancel the dialog helper returns null for both products and recommendedProduct,
            // so this check keeps products.Ids from being read on null.
            if (dialogResult == DialogResult.OK)
            {
                bindingDataObject.ExtraAudioProducts.Set(products);
                bindingDataObject.ExtraAudioIds = products.Ids;

                bindingDataObject.ExtraAudioFavProduct = recommendedProduct;
                // Storing no recommendation gives Guid.Empty. For example, a dialog that returns
                // three products and no recommended one leaves three ids in ExtraAudioIds and
                // ExtraAudioFavId = Guid.Empty; Populate then shows the three-product count text
                // and the no-products text.
                bindingDataObject.ExtraAudioFavId = recommendedProduct != null ? recommendedProduct.Id : Guid.Empty;

                // Redraws all five rows, not only this one, which is harmless because every row
                // reads from the same bound object.
                Populate();
            }
        }

        /// <summary>
        /// Camera row button. It follows the same flow as the audio handler but uses the
        /// ExtraCamera* members and the BEAMCameraAudience text.
        /// </summary>
        private void cmdL8CatalogCameraUI_Click(object sender, EventArgs e)
        {
            (DialogResult dialogResult, DOBaseCollection products, DOProduct recommendedProduct) = LaunchProductSelectionDialog(lblL8CatalogCameraProductsUI, bindingDataObject.ExtraCameraProducts, bindingDataObject.ExtraCameraFavProduct, ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.BEAMCameraAudience);
            if (dialogResult == DialogResult.OK)
            {
                bindingDataObject.ExtraCameraProducts.Set(products);
                bindingDataObject.ExtraCameraIds = products.Ids;

                bindingDataObject.ExtraCameraFavProduct = recommendedProduct;
                // An empty recommendation again maps to Guid.Empty, keeping ExtraCameraFavId
                // consistent with a null ExtraCameraFavProduct.
                bindingDataObject.ExtraCameraFavId = recommendedProduct != null ? recommendedProduct.Id : Guid.Empty;

                Populate();
            }
        }

        /// <summary>
        /// Paint row button. It follows the same flow as the audio handler on the ExtraPaint*
        /// members and passes PaintProtectionAudience to the dialog.
        /// </summary>
        private void cmdLCatalogPaintUI_Click(object sender, EventArgs e)
        {
            (DialogResult dialogResult, DOBaseCollection products, DOProduct recommendedProduct) = LaunchProductSelectionDialog(lblL8CatalogPaintProductsUI, bindingDataObject.ExtraPaintProducts, bindingDataObject.ExtraPaintFavProduct, ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.PaintProtectionAudience);
            if (dialogResult == DialogResult.OK)
            {
                bindingDataObject.ExtraPaintProducts.Set(products);
                bindingDataObject.ExtraPaintIds = products.Ids;

                bindingDataObject.ExtraPaintFavProduct = recommendedProduct;
                bindingDataObject.ExtraPaintFavId = recommendedProduct != null ? recommendedProduct.Id : Guid.Empty;

                Populate();
            }
        }

        /// <summary>
        /// Tint row button. It follows the same flow as the audio handler on the ExtraTint* members
        /// and passes TintProtectionAudience to the dialog.
        /// </summary>
        private void cmdLCatalogTintUI_Click(object sender, EventArgs e)
        {
            (DialogResult dialogResult, DOBaseCollection products, DOProduct recommendedProduct) = LaunchProductSelectionDialog(lblL8CatalogTintProductsUI, bindingDataObject.ExtraTintProducts, bindingDataObject.ExtraTintFavProduct, ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.TintProtectionAudience);
            if (dialogResult == DialogResult.OK)
            {
                bindingDataObject.ExtraTintProducts.Set(products);
                bindingDataObject.ExtraTintIds = products.Ids;

                bindingDataObject.ExtraTintFavProduct = recommendedProduct;
                bindingDataObject.ExtraTintFavId = recommendedProduct != null ? recommendedProduct.Id : Guid.Empty;

                Populate();
            }
        }

        /// <summary>
        /// Towbar row button. It follows the same flow as the audio handler on the ExtraTowbar*
        /// members and passes TowbarAudience to the dialog.
        /// </summary>
        private void cmdLCatalogTowbarUI_Click(object sender, EventArgs e)
        {
            (DialogResult dialogResult, DOBaseCollection products, DOProduct recommendedProduct) = LaunchProductSelectionDialog(lblL8CatalogTowbarProductsUI, bindingDataObject.ExtraTowbarProducts, bindingDataObject.ExtraTowbarFavProduct, ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.TowbarAudience);
            if (dialogResult == DialogResult.OK)
            {
                bindingDataObject.ExtraTowbarProducts.Set(products);
                bindingDataObject.ExtraTowbarIds = products.Ids;

                bindingDataObject.ExtraTowbarFavProduct = recommendedProduct;
                bindingDataObject.ExtraTowbarFavId = recommendedProduct != null ? recommendedProduct.Id : Guid.Empty;

                Populate();
            }
        }

        /// <summary>
        /// Rewrites both display labels of every row from the bound object. Each product collection
        /// must be non-null, because Format(DOBaseCollection) reads its Count.
        /// </summary>
        private void Populate()
        {
            this.lblL8CatalogAudioProductsUI.Caption = Format(bindingDataObject.ExtraAudioProducts);
            this.lblL8CatalogAudioSelectedProductUI.Caption = Format(bindingDataObject.ExtraAudioFavProduct);

            this.lblL8CatalogCameraProductsUI.Caption = Format(bindingDataObject.ExtraCameraProducts);
            this.lblL8CatalogCameraSelectedProductUI.Caption = Format(bindingDataObject.ExtraCameraFavProduct);

            this.lblL8CatalogPaintProductsUI.Caption = Format(bindingDataObject.ExtraPaintProducts);
            this.lblL8CatalogPaintSelectedProductUI.Caption = Format(bindingDataObject.ExtraPaintFavProduct);

            this.lblL8CatalogTintProductsUI.Caption = Format(bindingDataObject.ExtraTintProducts);
            this.lblL8CatalogTintSelectedProductUI.Caption = Format(bindingDataObject.ExtraTintFavProduct);

            this.lblL8CatalogTowbarProductsUI.Caption = Format(bindingDataObject.ExtraTowbarProducts);
            this.lblL8CatalogTowbarSelectedProductUI.Caption = Format(bindingDataObject.ExtraTowbarFavProduct);
        }

        /// <summary>
        /// Builds a row's count text. A count of 0 gives NoProductsSelected and 1 gives
        /// OneProductSelected; any larger count is inserted into ProductsSelectedFormat, so 4
        /// products gives string.Format(ProductsSelectedFormat, 4).
        /// </summary>
        private string Format(DOBaseCollection products)
        {
            if (products.Count == 0)
            {
                return ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.NoProductsSelected;
            }
            else if (products.Count == 1)
            {
                return ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.OneProductSelected;
            }
            else
            {
                return string.Format(ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.ProductsSelectedFormat, products.Count);
            }
        }

        /// <summary>
        /// Builds the recommended-product text. A null product shows the same NoProductsSelected
        /// text used for an empty list; otherwise the product's own Caption is shown.
        /// </summary>
        private string Format(DOProduct recommendedProduct)
        {
            if (recommendedProduct == null)
            {
                return ConstantUserInterface.ContactExtensionDealershipDealbuilderConfig.NoProductsSelected;
            }

            return recommendedProduct.Caption;
        }

        /// <summary>
        /// Runs the extra-products dialog modally and returns its outcome as a tuple. The dialog
        /// gets the current user context and the audience text, is prefilled with the row's current
        /// products and recommendation, and is shown with this view as its owner. Only
        /// DialogResult.OK returns the dialog's SelectedProducts and RecommendedProduct, and the
        /// caller decides whether to store them.
        /// </summary>
        private (DialogResult dialogResult, DOBaseCollection selectedProducts, DOProduct recommendedProduct) LaunchProductSelectionDialog(AppLabel appLabel, DOBaseCollection selectedProducts, DOProduct selectedRecommendedProduct, string audience)
        {
            using (ContactExtensionDealershipDealbuilderExtraDialog dialog = new ContactExtensionDealershipDealbuilderExtraDialog(CurrentUserContext, audience))
            {
                // Create-form requests raised inside the dialog go to HandleCreateCommandInvoked,
                // which passes them on to this view's own OnCreateFormCommandInvoked.
                dialog.CreateFormCommandInvoked += new CreateFormCommandInvokedEventHandler(HandleCreateCommandInvoked);

                // The row's current products and recommendation are handed to the dialog before it
                // is shown.
                dialog.PopulateForm(selectedProducts, selectedRecommendedProduct);
                // The dialog is disposed when this block is left, after ShowDialog returns.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Both properties are read here, inside the using block, before the dialog is
                    // disposed.
                    return (DialogResult.OK, dialog.SelectedProducts, dialog.RecommendedProduct);
                }
                else
                {
                    // Any result other than OK is reported as Cancel, with null for both the
                    // products and the recommendation.
                    return (DialogResult.Cancel, null, null);
                }
            }
        }

        /// <summary>
        /// Returns whatever form OnCreateFormCommandInvoked produces for the dialog's request, so
        /// the dialog receives the created form.
        /// </summary>
        private AppFormBase HandleCreateCommandInvoked(object sender, CommandEventArgs e)
        {
            return OnCreateFormCommandInvoked(sender, e);
        }
    }
}
