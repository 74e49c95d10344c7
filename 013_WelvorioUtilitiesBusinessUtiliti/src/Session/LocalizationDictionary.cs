namespace Welvorio.Utilities.BusinessUtilities.Session
{
  /// <summary>
  /// Texts that the wizard steps name, in plain words.
  /// </summary>
  public class LocalizationDictionary
  {
    public string OK => "OK";
    public string CaptionClose => "Close";
    // The export and fuel saver text lists format it with the text's name.
    public string DeleteCaption => "Delete '{0}'?";
    public string CaptionConfirmDelete => "Confirm delete";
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
