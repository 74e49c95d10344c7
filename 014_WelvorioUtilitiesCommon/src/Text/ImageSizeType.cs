namespace Welvorio.Utilities.Common.Text {
  /// <summary>
  /// Affects image resizing during render
  /// </summary>
  public enum ImageSizeType {
    /// <summary>
    /// No consideration is to be applied when resizing the image
    /// </summary>
    None    = 0,
    /// <summary>
    /// Only the image height is used in resizing the image to match the 
    /// text field
    /// </summary>
    Height  = None   + 100,
    /// <summary>
    /// Only the image width is used in resizing the image to match the 
    /// text field
    /// </summary>
    Width   = Height + 100,
    /// <summary>
    /// The image keeps its original size
    /// </summary>
    Original = Width + 100,
    /// <summary>
    /// The size applies to the longer side and the image keeps its aspect ratio
    /// </summary>
    NaturalAspectBased = Original + 100,
  }
}
