namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Zero is the default and means no content type.
    /// </summary>
    public enum NotificationContentType
    {
        None = 0,
        EmbeddedHTML = 10,
        EmbeddedURL = 20,
        DirectURL = 30,
        Pwa = 40,
        // Members that the business rules (010) name.
        Html,
        Text,
        // Members that Home (015) names.
        Command
    }
}
