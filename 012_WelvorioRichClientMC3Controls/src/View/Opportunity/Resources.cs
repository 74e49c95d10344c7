namespace Welvorio.RichClient.MC3Controls.View.Opportunity
{
    /// <summary>
    /// Holder of texts whose resource file is not in the source: each is the plain words of its name.
    /// </summary>
    internal static class Resources
    {
        internal static string String(string name) => Library.Infrastructure.TextOf(name);
    }
}
