namespace Lanlavik.Windows.Messaging
{
  /// <summary>
  /// Content format of the message
  /// </summary>
  public enum MessageContentFormat
  {
    /// <summary>
    /// Message with Html content
    /// </summary>
    Html,
    /// <summary>
    /// Message with Text content
    /// </summary>
    Text
  }
}
