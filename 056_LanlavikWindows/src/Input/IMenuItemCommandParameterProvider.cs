namespace Lanlavik.Windows.Input
{
  using System.Windows;

  /// <summary>
  /// Provider of the command parameter of a menu item
  /// </summary>
  public interface IMenuItemCommandParameterProvider
  {
    /// <summary>
    /// Provides the command parameter.
    /// </summary>
    /// <returns>The command parameter</returns>
    UIElement ProvideCommandParameter();
  }
}
