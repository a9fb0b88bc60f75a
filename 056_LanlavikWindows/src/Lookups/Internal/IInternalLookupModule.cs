namespace Lanlavik.Windows.Lookups.Internal
{
  /// <summary>
  /// Internal lookup module managing the selected keys
  /// </summary>
  internal interface IInternalLookupModule
  {
    /// <summary>
    /// Selected keys of the module, held in a FastCollection.
    /// </summary>
    FastCollection FastSelectedKeys { get; }
    /// <summary>
    /// Clears the selected keys.
    /// </summary>
    void ClearSelectedKeys();
    /// <summary>
    /// Adds to selected keys.
    /// </summary>
    /// <param name="objectToAdd">The object to add.</param>
    void AddToSelectedKeys(object objectToAdd);

    /// <summary>
    /// Removes from selected keys.
    /// </summary>
    /// <param name="objectToRemove">The object to remove.</param>
    void RemoveFromSelectedKeys(object objectToRemove);

    /// <summary>
    /// When true, removals from the selected keys are deferred rather than applied at once.
    /// </summary>
    bool DeferRemoveSelectedKeys { get; set; }
  }
}
