namespace Welvorio.Utilities.Common.PosterDesigner.Interfaces {
  /// <summary>
  /// Methods and properties defined for the Poster Designer main view model
  /// </summary>
  public interface IPosterDesignerMainViewModel {
    /// <summary>
    /// Gets and sets the current drawing canvas
    /// </summary>
    DrawingCanvas CurrentDrawingCanvas { get; set; }
  }
}
