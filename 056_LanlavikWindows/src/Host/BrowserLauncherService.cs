using System;
using System.Diagnostics;

namespace Lanlavik.Windows.Host
{
    /// <summary>
    /// Launches the browser to the specified uri.
    /// </summary>
    public class BrowserLauncherService : IBrowserLauncherService
    {
        #region IBrowserLauncherService Members

        /// <summary>
        /// Opens the specified <see cref="System.Uri"/> using the user's default browser.
        /// </summary>
        /// <param name="uri">The <see cref="System.Uri"/> to open.</param>
        public void OpenUriWithDefaultBrowser(Uri uri)
        {
            // AbsoluteUri throws for a relative Uri, so callers must pass absolute ones.
            Requires.NotNull(uri, "uri");
            Process.Start(uri.AbsoluteUri);
        }

        #endregion
    }
}
