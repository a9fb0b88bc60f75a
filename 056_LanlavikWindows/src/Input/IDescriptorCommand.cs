namespace Lanlavik.Windows.Input
{
  using System.Windows.Input;

  /// <summary>
  /// Command based on a descriptor
  /// </summary>
  internal interface IDescriptorCommand : ICommand
  {
    /// <summary>
    /// Gets a value indicating whether the command is based on the requery suggested mechanism.
    /// </summary>
    bool BasedOnRequerySuggested
    { get; }

    /// <summary>
    /// Gets a value indicating whether the command can be refreshed.
    /// </summary>
    bool CanRefreshable
    { get; }

    /// <summary>
    /// Refreshes this instance.
    /// </summary>
    void Refresh();
  }
}
