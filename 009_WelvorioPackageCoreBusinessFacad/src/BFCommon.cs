namespace Welvorio.Package.Core.BusinessFacade
{
    /// <summary>
    /// What the views read of the facades in common: the caption of a business-facade message
    /// (the sale's vehicle view shows a sale's prompt under it).
    /// </summary>
    public static class BFCommon
    {
        public static class Constants
        {
            public static string BusinessFacadeErrorID => "Sale";
        }
    }
}
