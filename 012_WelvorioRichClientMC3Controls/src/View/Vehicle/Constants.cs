namespace Welvorio.Utilities.BusinessUtilities.Constants
{
    /// <summary>Commands that the vehicle summary raises to its host form.</summary>
    public static class Constants
    {
        public const string ViewImage = "ViewImage";
        public const string ViewSale = "ViewSale";
    }
}
