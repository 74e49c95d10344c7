namespace abw
{
    /// <summary>Hidden texts that the tools forms name and ado.cs does not hold; each returns an empty string.</summary>
    internal partial class ado
    {
        public static string @if() => "";
    }
}
