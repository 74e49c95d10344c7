namespace Welvorio.RichClient.MC3Controls.Dialog.AdvertText
{
    /// <summary>
    /// Holder of hidden texts whose resource file is not in the source. Nothing is supplied: every
    /// string is empty.
    /// </summary>
    internal static class BFC
    {
        internal static string Cancel => string.Empty;
        internal static string Close => string.Empty;
        internal static string ConfirmDeletion => string.Empty;
        internal static string MessageDeleteType => string.Empty;
        internal static string DefineAdvertText => string.Empty;
        internal static string OK => string.Empty;
        internal static string Ok => string.Empty;
        internal static string VehicleTypeAdvertText => string.Empty;
    }

    /// <summary>Holder of hidden control names; every one is empty.</summary>
    internal static class WZ
    {
        internal static string advertText => string.Empty;
        internal static string advertTextList => string.Empty;
    }
}
