namespace Lanlavik.Windows.Lookups
{
  /// <summary>
  /// States of loading items.
  /// </summary>
  public enum LookupLoadedItemsStatus
  {
    /// <summary>
    /// Not loaded.
    /// </summary>
    NotLoaded = 1,
    /// <summary>
    /// Has error.
    /// </summary>
    HasError = 2,
    /// <summary>
    /// Contains zero item.
    /// </summary>
    Empty = 4,
    /// <summary>
    /// Contains at least 1 item.
    /// </summary>
    Full = 8,
    /// <summary>
    /// Has error because the user interface display to much items.
    /// </summary>
    Error_HasTooManyItems = HasError | 16
  }
}
