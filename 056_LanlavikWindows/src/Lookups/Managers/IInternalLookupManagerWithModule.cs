namespace Lanlavik.Windows.Lookups.Managers
{
  using Lanlavik.Windows.Lookups.Internal;

  /// <summary>
  /// Lookup manager holding a module
  /// </summary>
  internal interface IInternalLookupManagerWithModule
  {
    /// <summary>
    /// Gets the module.
    /// </summary>
    /// <value>The Module.</value>
    IUIInternalLookupModule Module { get; }
  }
}
