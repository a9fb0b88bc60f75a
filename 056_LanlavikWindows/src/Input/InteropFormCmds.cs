namespace Lanlavik.Windows.Input
{
  /// <summary>
  /// Interop Form Commands
  /// </summary>
  public static class InteropFormCmds
  {
    /// <summary>
    /// Show the targeted interop form
    /// </summary>
    public const string Show = "Show";

    /// <summary>
    /// Show the targeted interop form in dialog mode
    /// </summary>
    public const string ShowDialog = "ShowDialog";
  }
}
