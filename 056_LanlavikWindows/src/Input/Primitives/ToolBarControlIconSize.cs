namespace Lanlavik.Windows.Input.Primitives
{
  /// <summary>
  /// ToolBar Control IconSize
  /// </summary>
  public enum ToolBarControlIconSize
  {
    /// <summary>
    /// Small icon
    /// </summary>
    Small,

    /// <summary>
    /// Large icon
    /// </summary>
    Large
  }
}
