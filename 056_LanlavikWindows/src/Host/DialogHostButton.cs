namespace Lanlavik.Windows.Host
{
  /// <summary>
  /// DialogHostButton
  /// </summary>
  public enum DialogHostButton
  {
    /// <summary>
    /// OK
    /// </summary>
    OK = DialogHostFlags.OK,

    /// <summary>
    /// OK and Cancel
    /// </summary>
    OKCancel = DialogHostFlags.OK | DialogHostFlags.Cancel,

    /// <summary>
    /// OK, Apply and Cancel
    /// </summary>
    OKApplyCancel = DialogHostFlags.OK | DialogHostFlags.Apply | DialogHostFlags.Cancel,

    /// <summary>
    /// Yes and No
    /// </summary>
    YesNo = DialogHostFlags.Yes | DialogHostFlags.No,

    /// <summary>
    /// Yes, No and Cancel
    /// </summary>
    YesNoCancel = DialogHostFlags.Yes | DialogHostFlags.No | DialogHostFlags.Cancel,

    /// <summary>
    /// None
    /// </summary>
    None = DialogHostFlags.None,

    /// <summary>
    /// Specific
    /// </summary>
    Specific = DialogHostFlags.Yes,

    /// <summary>
    /// Cancel
    /// </summary>
    Cancel =DialogHostFlags.Cancel
  }
}
