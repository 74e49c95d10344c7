namespace Welvorio.Utilities.BusinessUtilities.Session
{
  /// <summary>
  /// Localized texts of the user's language that the wizard steps name; the language's text
  /// resources are not in the source, so each text is empty.
  /// </summary>
  public class LocalizationDictionary
  {
    public string OK => "";
    public string CaptionClose => "";
    public string DeleteCaption => "";
    public string CaptionConfirmDelete => "";
    // Captions that the export text list also compares as command names: each returns its own name.
    public string CaptionAdd => "CaptionAdd";
    public string CaptionEdit => "CaptionEdit";
    public string CaptionDeleteQuestion => "CaptionDeleteQuestion";
  }

  public partial class ApplicationUserContext
  {
    public static LocalizationDictionary LocalizationDictionary { get; } = new LocalizationDictionary();
  }
}
