namespace Welvorio.Utilities.Common.Resources.ClientMenus {
#pragma warning disable 1591
  /// <summary>
  /// Specifies a client menu type
  /// </summary>
  public enum ClientMenuType {
    /// <summary>
    /// Menu (or menu item that has items 'under' it)
    /// </summary>
    Menu,
    /// <summary>
    /// Menu item
    /// </summary>
    MenuItem,
    /// <summary>
    /// Menu separator
    /// </summary>
    MenuSeparator
  }
#pragma warning restore 1591
}
