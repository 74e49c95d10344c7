namespace Welvorio.Utilities.Common.Text {
  /// <summary>
  /// Triggers whether an image may be resized by the provider during render
  /// </summary>
  public enum ImageResize {
    /// <summary>
    /// The image will not be resized by the provider during render
    /// </summary>
    None          = 0,
    /// <summary>
    /// The image will always be resized to match the text field 
    /// </summary>
    Always        = None         + 100,
    /// <summary>
    /// The image will be resized to match the text field when the image width 
    /// or height is less than the text field width or height
    /// </summary>
    WhenLessThan  = Always       + 100,
    /// <summary>
    /// The image will be resized to match the text field when the image width 
    /// or height is greater than the text field width or height
    /// </summary>
    WhenMoreThan  = WhenLessThan + 100,
    /// <summary>
    /// Same as None: the watermark keeps its own size
    /// </summary>
    NoResize      = None,
    /// <summary>
    /// Same as Always: the watermark is set to the given amount
    /// </summary>
    SetAmount     = Always,
  }
}
