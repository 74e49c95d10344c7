/*
 * Supplies texts and control names for two contact-extension configuration views, grouped into one
 * nested class per view. Members are get-only static properties with literal bodies, so each read
 * returns the same interned string; unlike const fields, though, they are not compile-time
 * constants and cannot appear as switch case labels or attribute arguments. Values beginning with
 * a lowercase prefix such as cbo, cmd, lbl, groupBox or panel are control names.
 */
namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class ConstantUserInterface
    {
        /// <summary>
        /// Dealbuilder configuration view: five product catalogs (Audio, Camera, Paint, Tint,
        /// Towbar), each with one command button name and four label names, plus three insurance
        /// supplier combo box names.
        /// </summary>
        internal static class ContactExtensionDealershipDealbuilderConfig
        {
            internal static string BEAMCamera => "BEAM camera";
            /// <summary>
            /// Each *Audience text equals its base text, e.g. BEAMCameraAudience and BEAMCamera
            /// both read "BEAM camera"; because they are separate members, editing one leaves the
            /// other as it is.
            /// </summary>
            internal static string BEAMCameraAudience => "BEAM camera";
            internal static string CarBreakdown => "Car breakdown";
            internal static string CboInsuranceBreakdownSupplier => "cboInsuranceBreakdownSupplier";
            internal static string CboInsuranceEquitySupplier => "cboInsuranceEquitySupplier";
            internal static string CboInsurancePaymentSupplier => "cboInsurancePaymentSupplier";
            internal static string CmdL8CatalogAudioUI => "cmdL8CatalogAudioUI";
            internal static string CmdL8CatalogCameraUI => "cmdL8CatalogCameraUI";
            internal static string CmdL8CatalogPaintUI => "cmdL8CatalogPaintUI";
            internal static string CmdL8CatalogTintlUI => "cmdL8CatalogTintlUI";
            internal static string CmdL8CatalogTowbarUI => "cmdL8CatalogTowbarUI";
            internal static string Ellipse => "Ellipse";
            internal static string EquityProtection => "Equity protection";
            internal static string FusionAudioPackage => "Fusion audio package";
            internal static string FusionAudioPackageAudience => "Fusion audio package";
            /// <summary>
            /// The numbers in these member names do not match their values: GroupBox515 is
            /// "groupBox5" and GroupBox616 is "groupBox6".
            /// </summary>
            internal static string GroupBox515 => "groupBox5";
            internal static string GroupBox616 => "groupBox6";
            internal static string LblL8CatalogAudioProductCaptionUI => "lblL8CatalogAudioProductCaptionUI";
            internal static string LblL8CatalogAudioProductsUI => "lblL8CatalogAudioProductsUI";
            internal static string LblL8CatalogAudioSelectedProductUI => "lblL8CatalogAudioSelectedProductUI";
            internal static string LblL8CatalogAudioUI => "lblL8CatalogAudioUI";
            internal static string LblL8CatalogCameraProductCaptionUI => "lblL8CatalogCameraProductCaptionUI";
            internal static string LblL8CatalogCameraProductsUI => "lblL8CatalogCameraProductsUI";
            internal static string LblL8CatalogCameraSelectedProductUI => "lblL8CatalogCameraSelectedProductUI";
            internal static string LblL8CatalogCameraUI => "lblL8CatalogCameraUI";
            internal static string LblL8CatalogPaintProductCaptionUI => "lblL8CatalogPaintProductCaptionUI";
            internal static string LblL8CatalogPaintProductsUI => "lblL8CatalogPaintProductsUI";
            internal static string LblL8CatalogPaintSelectedProductUI => "lblL8CatalogPaintSelectedProductUI";
            internal static string LblL8CatalogPaintUI => "lblL8CatalogPaintUI";
            internal static string LblL8CatalogTintProductCaptionUI => "lblL8CatalogTintProductCaptionUI";
            internal static string LblL8CatalogTintProductsUI => "lblL8CatalogTintProductsUI";
            internal static string LblL8CatalogTintSelectedProductUI => "lblL8CatalogTintSelectedProductUI";
            internal static string LblL8CatalogTintUI => "lblL8CatalogTintUI";
            internal static string LblL8CatalogTowbarProductCaptionUI => "lblL8CatalogTowbarProductCaptionUI";
            internal static string LblL8CatalogTowbarProductsUI => "lblL8CatalogTowbarProductsUI";
            internal static string LblL8CatalogTowbarSelectedProductUI => "lblL8CatalogTowbarSelectedProductUI";
            internal static string LblL8CatalogTowbarUI => "lblL8CatalogTowbarUI";
            internal static string Name => "Name";
            /// <summary>
            /// Selection-count texts: zero and one have fixed strings, and the format fills its {0}
            /// slot with a count, e.g. string.Format(ProductsSelectedFormat, 3) yields "3 products
            /// selected".
            /// </summary>
            internal static string NoProductsSelected => "No products selected";
            internal static string OneProductSelected => "1 product selected";
            internal static string PaintProtection => "Paint protection";
            internal static string PaintProtectionAudience => "Paint protection";
            /// <summary>
            /// PaymentProtection, EquityProtection and CarBreakdown have no Audience counterpart,
            /// unlike the five catalog texts.
            /// </summary>
            internal static string PaymentProtection => "Payment protection";
            internal static string Product => "Product";
            internal static string ProductCatalogGroup => "Product catalog";
            internal static string ProductsSelectedFormat => "{0} products selected";
            internal static string SuppliersGroup => "Suppliers";
            internal static string TintProtection => "Tint protection";
            internal static string TintProtectionAudience => "Tint protection";
            internal static string Towbar => "Towbar";
            internal static string TowbarAudience => "Towbar";
        }

        /// <summary>
        /// Website configuration form: the OK and cancel captions, their button names, two panel
        /// names, the hosted config control's instance name, and the window title in Text.
        /// </summary>
        internal static class ContactExtensionDealershipWebsiteConfigForm
        {
            internal static string Cancel => "Cancel";
            internal static string CmdCancel => "cmdCancel";
            internal static string CmdOK => "cmdOK";
            internal static string ContactExtensionDealershipWebsiteConfig1 => "contactExtensionDealershipWebsiteConfig1";
            /// <summary>
            /// Name appears in both nested classes with the same value; qualify it with the nested
            /// class to pick one.
            /// </summary>
            internal static string Name => "Name";
            internal static string OK => "OK";
            internal static string Panel1 => "panel1";
            internal static string PanelFill => "panelFill";
            /// <summary>
            /// Text holds the window caption, while the member called Name holds only the literal
            /// "Name".
            /// </summary>
            internal static string Text => "Website configuration";
        }
    }
}
