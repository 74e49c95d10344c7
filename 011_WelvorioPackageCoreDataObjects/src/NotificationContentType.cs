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
        // Members that the business rules (010) name. Html is the embedded HTML body
        // (the notification viewer shows Content as HTML), so it is EmbeddedHTML.
        Html = EmbeddedHTML,
        Text = Pwa + 2,
        // Members that Home (015) names.
        Command
    }
}
