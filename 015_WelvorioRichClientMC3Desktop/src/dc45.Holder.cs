/// <summary>
/// Holder of a hidden-string table that the task plan wizard names (dc45.a(id)); the table is not
/// in the source, so each string is empty.
/// </summary>
internal static class dc45
{
    internal static string a(int id) => string.Empty;
}
