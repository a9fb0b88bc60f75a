namespace Lanlavik.Windows.Themes
{
  /// <summary>
  /// Theme Mode
  /// </summary>
  public enum ThemeMode
  {
    /// <summary>
    /// Unique mode
    /// </summary>
    Unique,

    /// <summary>
    /// Multiple mode
    /// </summary>
    Multiple
  }
}
