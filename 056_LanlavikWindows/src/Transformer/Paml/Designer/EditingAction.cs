namespace Lanlavik.Windows.Transformer.Paml.Designer
{

  /// <summary>
  /// Transformation's element or attribute Editing action
  /// </summary>
  public enum EditingAction
  {
    /// <summary>
    /// No pending editing action.
    /// </summary>
    None,
    /// <summary>
    /// The copied element is moved when pasted.
    /// </summary>
    Cut,
    /// <summary>
    /// The copied element is duplicated when pasted.
    /// </summary>
    Copy
  }
}
