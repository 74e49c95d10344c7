namespace Welvorio.RichClient.MC3Controls.View.Report
{
    /// <summary>Holder of the report parameter views' hidden strings; none is decoded, each is empty.</summary>
    internal static class Al
    {
        internal static string b(int id) => string.Empty;
    }
}
