namespace Welvorio.Package.Core.DataObjects
{
    /// <summary>
    /// Values rise by 100 for each format.
    /// </summary>
    public enum TextFormat
    {
        // No conversion (012's MailMessage merges its subject and body as they are).
        None = 0,
        PlainText = 100,
        RichTextFormat = 200,
        HtmlFormat = 300,
        // Members that the business rules (010) name.
        HTML,
        RTF,
        Text
    }
}
