namespace Welvorio.RichClient.MC3Controls.View.Base
{
    public static partial class Commands
    {
        // Advert item cell (AdvertItemCellType).
        public const string EmptyAdvertItem = "EmptyAdvertItem";
    }
}
