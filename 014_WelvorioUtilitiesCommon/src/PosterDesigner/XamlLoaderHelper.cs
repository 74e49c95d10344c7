using System.Windows.Markup;

namespace Welvorio.Utilities.Common.PosterDesigner
{
  /// <summary>
  /// Builds a control from its XAML text.
  /// </summary>
  public static class XamlLoaderHelper
  {
    /// <summary>
    /// The control the XAML describes, or null when it is not a T. Invalid XAML throws.
    /// </summary>
    public static T CreateControlFromXamlString<T>(this string xamlString) where T : class
    {
      return XamlReader.Parse(xamlString) as T;
    }
  }
}
