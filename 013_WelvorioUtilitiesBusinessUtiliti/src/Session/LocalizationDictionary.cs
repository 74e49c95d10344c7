namespace Welvorio.Utilities.BusinessUtilities.Session
{
  /// <summary>
  /// Localized texts of the user's language that the wizard steps name; the language's text
  /// resources are not in the source, so each text is empty.
  /// </summary>
  public class LocalizationDictionary
  {
    public string OK => "";
  }

  public partial class ApplicationUserContext
  {
    public static LocalizationDictionary LocalizationDictionary { get; } = new LocalizationDictionary();
  }
}
