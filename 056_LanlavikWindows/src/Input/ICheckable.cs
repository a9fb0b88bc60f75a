namespace Lanlavik.Windows.Input
{
  using System;


  /// <summary>
  /// Checkable element
  /// </summary>
  public interface ICheckable
  {
    /// <summary>
    /// Gets or sets a value indicating whether this instance is checked.
    /// </summary>
    /// <value>
    /// null if this instance is indeterminated; otherwise, <c>true</c> if this instance is checked; otherwise, <c>false</c>.
    /// </value>
    bool? IsChecked
    { get; set; }

    /// <summary>
    /// Occurs when [is checked changed].
    /// </summary>
    event EventHandler<Lanlavik.ValueChangedEventArgs> IsCheckedChanged;
  }
}
