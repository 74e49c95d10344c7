namespace Welvorio.Utilities.BusinessUtilities.Constants
{
    /// <summary>Commands that the vehicle summary raises to its host form.</summary>
    public static class Constants
    {
        // The picture's click: the vehicle form's image viewer command.
        public const string ViewImage = Welvorio.RichClient.MC3Controls.View.Base.UIMenuItems.VehicleImages;
        public const string ViewSale = "ViewSale";
    }
}
