namespace Welvorio.RichClient.MC3Controls.Dialog.AdvertText
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source. Each string holds the plain text its name says.
    /// </summary>
    internal static class AdvertTextStrings
    {
        internal static string Cancel => "Cancel";
        internal static string Close => "Close";
        internal static string ConfirmDeletion => "Confirm deletion";
        internal static string MessageDeleteType => "Do you want to delete {0}?";
        internal static string DefineAdvertText => "Define advert";
        internal static string OK => "OK";
        internal static string Ok => "OK";
        internal static string VehicleTypeAdvertText => "Vehicle type advert";
    }

    /// <summary>Holder of control names: each is the control's field name.</summary>
    internal static class AdvertTextNames
    {
        internal static string advertText => "Advert";
        internal static string advertTextList => "Advert text list";
    }
}
