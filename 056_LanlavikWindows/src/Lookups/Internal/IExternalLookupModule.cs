namespace Lanlavik.Windows.Lookups.Internal
{
  using System.ComponentModel;

  /// <summary>
  /// External Lookup Module Interface
  /// </summary>
  public interface IExternalLookupModule : ILookupModule
  {
    #region Methods
    /// <summary>
    /// Closes this instance.
    /// </summary>
    void Close();

    /// <summary>
    /// Show all items of the Lookup
    /// </summary>
    /// <returns>True if a selection is validated; False if aborted</returns>
    bool Show();

    /// <summary>
    /// Raise the Showing event.
    /// </summary>
    /// <param name="e">CancelEventArgs instance.</param>
    void OnShowing(CancelEventArgs e);
    #endregion
  }
}
