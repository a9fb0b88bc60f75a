namespace Lanlavik.Windows.Lookups
{
  using System.ComponentModel;

  /// <summary>
  /// Modes of UILookup
  /// </summary>
  public enum LookupUIMode
  {
    /// <summary>
    /// Acts as a combobox. User can select only ONE item.
    /// </summary>
    ComboBox = 0,

    /// <summary>
    /// Acts as a form. User can select ONE or SEVERAL items.
    /// </summary>
    Form = 1,
    /// <summary>
    /// External
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    External = 2,
  }
}
