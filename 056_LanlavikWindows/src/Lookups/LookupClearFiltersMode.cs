namespace Lanlavik.Windows.Lookups
{
  /// <summary>
  /// Mode to clear filters of lookup.
  /// </summary>
  public enum LookupClearFiltersMode
  {
    /// <summary>
    /// Clear filters.
    /// </summary>
    Clear = 0,
    /// <summary>
    /// Restore stored state.
    /// </summary>
    Restore = 1
  }
}
