namespace Welvorio.RichClient.MC3Controls.View.Contact
{
    /// <summary>
    /// Holder of hidden texts whose resource file is not in the source. Nothing is supplied: every string is empty.
    /// </summary>
    internal static class ConstantUserInterface
    {
        internal static class ContactExtensionDealershipDealbuilderConfig
        {
            internal static string BEAMCamera => string.Empty;
            internal static string BEAMCameraAudience => string.Empty;
            internal static string CarBreakdown => string.Empty;
            internal static string CboInsuranceBreakdownSupplier => string.Empty;
            internal static string CboInsuranceEquitySupplier => string.Empty;
            internal static string CboInsurancePaymentSupplier => string.Empty;
            internal static string CmdL8CatalogAudioUI => string.Empty;
            internal static string CmdL8CatalogCameraUI => string.Empty;
            internal static string CmdL8CatalogPaintUI => string.Empty;
            internal static string CmdL8CatalogTintlUI => string.Empty;
            internal static string CmdL8CatalogTowbarUI => string.Empty;
            internal static string Ellipse => string.Empty;
            internal static string EquityProtection => string.Empty;
            internal static string FusionAudioPackage => string.Empty;
            internal static string FusionAudioPackageAudience => string.Empty;
            internal static string GroupBox515 => string.Empty;
            internal static string GroupBox616 => string.Empty;
            internal static string LblL8CatalogAudioProductCaptionUI => string.Empty;
            internal static string LblL8CatalogAudioProductsUI => string.Empty;
            internal static string LblL8CatalogAudioSelectedProductUI => string.Empty;
            internal static string LblL8CatalogAudioUI => string.Empty;
            internal static string LblL8CatalogCameraProductCaptionUI => string.Empty;
            internal static string LblL8CatalogCameraProductsUI => string.Empty;
            internal static string LblL8CatalogCameraSelectedProductUI => string.Empty;
            internal static string LblL8CatalogCameraUI => string.Empty;
            internal static string LblL8CatalogPaintProductCaptionUI => string.Empty;
            internal static string LblL8CatalogPaintProductsUI => string.Empty;
            internal static string LblL8CatalogPaintSelectedProductUI => string.Empty;
            internal static string LblL8CatalogPaintUI => string.Empty;
            internal static string LblL8CatalogTintProductCaptionUI => string.Empty;
            internal static string LblL8CatalogTintProductsUI => string.Empty;
            internal static string LblL8CatalogTintSelectedProductUI => string.Empty;
            internal static string LblL8CatalogTintUI => string.Empty;
            internal static string LblL8CatalogTowbarProductCaptionUI => string.Empty;
            internal static string LblL8CatalogTowbarProductsUI => string.Empty;
            internal static string LblL8CatalogTowbarSelectedProductUI => string.Empty;
            internal static string LblL8CatalogTowbarUI => string.Empty;
            internal static string Name => string.Empty;
            internal static string NoProductsSelected => string.Empty;
            internal static string OneProductSelected => string.Empty;
            internal static string PaintProtection => string.Empty;
            internal static string PaintProtectionAudience => string.Empty;
            internal static string PaymentProtection => string.Empty;
            internal static string Product => string.Empty;
            internal static string ProductCatalogGroup => string.Empty;
            internal static string ProductsSelectedFormat => string.Empty;
            internal static string SuppliersGroup => string.Empty;
            internal static string TintProtection => string.Empty;
            internal static string TintProtectionAudience => string.Empty;
            internal static string Towbar => string.Empty;
            internal static string TowbarAudience => string.Empty;
        }

        internal static class ContactExtensionDealershipWebsiteConfigForm
        {
            internal static string Cancel => string.Empty;
            internal static string CmdCancel => string.Empty;
            internal static string CmdOK => string.Empty;
            internal static string ContactExtensionDealershipWebsiteConfig1 => string.Empty;
            internal static string Name => string.Empty;
            internal static string OK => string.Empty;
            internal static string Panel1 => string.Empty;
            internal static string PanelFill => string.Empty;
            internal static string Text => string.Empty;
        }
    }
}
