namespace Lanlavik.Windows.Messaging
{
  /// <summary>
  /// Messaging send mode
  /// </summary>
  public enum SendMode
  {
    /// <summary>
    /// Send message using the messaging account
    /// </summary>
    MessagingAccount = 0,
    /// <summary>
    /// Send mesage using a custom messaging account
    /// </summary>
    Custom = 1
  }
}
