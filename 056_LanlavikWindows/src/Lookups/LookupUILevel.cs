namespace Lanlavik.Windows.Lookups
{

  /// <summary>
  /// Levels of the lookup user interface
  /// </summary>
  public enum LookupUILevel
  {
    /// <summary>
    /// Choose UILevel by autodetection
    /// </summary>
    Auto = 0,
    /// <summary>
    /// Call a method in the same process directly throw the device
    /// </summary>
    Local = 1,
    /// <summary>
    /// Local Area Network (LAN)
    /// </summary>
    Lan = 2,
    /// <summary>
    /// File at home
    /// </summary>
    Fah = 3
  }
}
