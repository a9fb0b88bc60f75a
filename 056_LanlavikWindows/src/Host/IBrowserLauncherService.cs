namespace Lanlavik.Windows.Host
{
  using System;

  /// <summary>
  /// Browser service
  /// </summary>
  public interface IBrowserLauncherService
  {
    /// <summary>
    /// Opens an URI with the default browser of the user
    /// </summary>
    /// <param name="uri">URI</param>
    void OpenUriWithDefaultBrowser(Uri uri);
  }
}
