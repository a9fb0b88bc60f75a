namespace Lanlavik.Windows.Host
{

  /// <summary>
  /// DialogHostButtonClickEventHandler
  /// </summary>
  /// <param name="sender">The sender</param>
  /// <param name="e">DialogHostButtonClickEventArgs</param>
  public delegate void DialogHostButtonClickEventHandler(object sender, DialogHostButtonClickEventArgs e);
}
