namespace Welvorio.RichClient.MC3Control.Resources
{
    /// <summary>
    /// Holder of the hidden texts that the letter wizard names; none is decoded here, each is empty.
    /// </summary>
    internal static class ResourceUtilities
    {
        public static string GetText48() => "";
        public static string GetText1369() => "";
        public static string GetText1546() => "";
        public static string GetText1547() => "";
        public static string GetText1550() => "";
        public static string GetText1551() => "";
    }
}
