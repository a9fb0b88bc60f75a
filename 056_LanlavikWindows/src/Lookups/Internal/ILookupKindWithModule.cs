namespace Lanlavik.Windows.Lookups.Internal
{
  using System;

  /// <summary>
  /// LookupKind for instanciate lookup module context
  /// </summary>
  public interface ILookupKindWithModule
  {
    /// <summary>
    /// Lookup module type to be instantiate
    /// </summary>
    Type ModuleType { get; }

    /// <summary>
    /// Initialize the lookup module context
    /// </summary>
    /// <returns> Lookup module</returns>
    ILookupModule CreateModule();
  }
}
