namespace Lanlavik.Windows.DocumentManagement.Viewers
{
  /// <summary>
  /// Viewer Print Mode
  /// </summary>
  public enum ViewerPrintMode
  {
    /// <summary>
    /// All Pages
    /// </summary>
    AllPages,

    /// <summary>
    /// Current Page
    /// </summary>
    CurrentPage,

    /// <summary>
    /// None
    /// </summary>
    None
  }
}
