namespace Welvorio.Utilities.Common.Text {
  /// <summary>
  /// Positions an image to be inserted into a text field
  /// </summary>
  public enum ImageAnchor {
    /// <summary>
    /// Sets the image at the top left corner of the text field
    /// </summary>
    TopLeft     = 0,
    /// <summary>
    /// Sets the image in the middle and at the top of the text field
    /// </summary>
    Top         = (TopLeft      + 10),
    /// <summary>
    /// Sets the image at the top right corner of the text field
    /// </summary>
    TopRight    = (TopLeft      + 20),
    /// <summary>
    /// Sets the image in the middle and to the right of the text field
    /// </summary>
    Right       = (TopLeft      + 30),
    /// <summary>
    /// Sets the image at the bottom right corner of the text field
    /// </summary>
    BottomRight = (TopLeft      + 40),
    /// <summary>
    /// Sets the image in the middle and at the bottom of the text field
    /// </summary>
    Bottom      = (TopLeft      + 50),
    /// <summary>
    /// Sets the image at the bottom left corner of the text field
    /// </summary>
    BottomLeft  = (TopLeft      + 60),
    /// <summary>
    /// Sets the image in the middle and to the left of the text field
    /// </summary>
    Left        = (TopLeft      + 70),
    /// <summary>
    /// Sets the image in the middle and the middle of the text field
    /// </summary>
    Center      = (TopLeft      + 80),
    /// <summary>
    /// Compass name for BottomRight
    /// </summary>
    SouthEast   = BottomRight
  }
}
