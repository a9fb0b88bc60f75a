namespace Lanlavik.Windows.Lookups
{
  /// <summary>
  /// Delegate to get properties of target of selection.
  /// </summary>
  /// <param name="manager">manager is generic of 'LookupManagerBase'.</param>
  /// <returns>Source containing properties of target.</returns>
  public delegate object SelectionPropertySourceDelegate(LookupManagerBase manager);
}
