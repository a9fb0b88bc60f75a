namespace Lanlavik.Windows.DocumentManagement.Attachment
{
  /// <summary>
  /// AttachmentMode
  /// </summary>
  public enum AttachmentMode
  {
    /// <summary>
    /// Browse
    /// </summary>
    Browse = 0,

    /// <summary>
    /// Copy
    /// </summary>
    Copy = 1,

    /// <summary>
    /// Move
    /// </summary>
    Move = 2,

    /// <summary>
    /// Scan
    /// </summary>
    Scan = 3
  }
}
