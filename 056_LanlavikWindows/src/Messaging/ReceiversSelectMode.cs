namespace Lanlavik.Windows.Messaging
{
  /// <summary>
  /// Mode of selection of receivers
  /// </summary>
  public enum ReceiversSelectMode
  {
    /// <summary>
    /// Standard mode : fill the form with the receivers set
    /// </summary>
    Standard,
    /// <summary>
    /// Calculated mode : call the receiver calculation method of the SendContext class
    /// </summary>
    Calculated
  }
}
