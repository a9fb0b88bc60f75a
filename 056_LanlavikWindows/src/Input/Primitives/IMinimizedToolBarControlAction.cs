namespace Lanlavik.Windows.Input.Primitives
{
  using System.Windows;

  /// <summary>
  /// Action of a toolbar control when the toolbar is minimized
  /// </summary>
  internal interface IMinimizedToolBarControlAction
  {
    /// <summary>
    /// Gets the ribbon control used when the toolbar is minimized.
    /// </summary>
    /// <returns>The ribbon control</returns>
    FrameworkElement GetMinimizedRibbonControl();
  }
}
