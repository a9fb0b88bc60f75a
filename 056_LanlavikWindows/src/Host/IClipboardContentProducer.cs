namespace Lanlavik.Windows.Host
{
  /// <summary>
  /// Clipboard Content Producer Interface for manipulate a property
  /// </summary>
  public interface IClipboardContentProducer
  {
    #region properties

    /// <summary>
    /// Gets the clipboard content.
    /// </summary>
    /// <value>
    /// The clipboard content.
    /// </value>
    string ClipboardContent { get; }

    #endregion
    }
}
