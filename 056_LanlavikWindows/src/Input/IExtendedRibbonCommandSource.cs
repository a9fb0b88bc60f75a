namespace Lanlavik.Windows.Input
{
  using System.Windows.Input;

  /// <summary>
  /// Extended ribbon command source
  /// </summary>
  internal interface IExtendedRibbonCommandSource
  {
    /// <summary>
    /// Gets the command.
    /// </summary>
    ICommand Command
    { get; }
  }
}
