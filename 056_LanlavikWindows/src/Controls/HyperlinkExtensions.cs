using System;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using Lanlavik.Windows.Host;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Extensions of the class <see cref="Hyperlink"/>.
    /// </summary>
    public static class HyperlinkExtensions
    {
        /// <summary>
        /// Adds the handlers to standard <see cref="Hyperlink" /> RequestNavigate event if the uri is a full file path.
        /// </summary>
        public static void ConfigureStandardRequestNavigate(this Hyperlink link)
        {
            // Every call adds another handler, so configuring the same link twice opens the target
            // twice per click.
            if (link == null)
            {
                throw new ArgumentNullException("link");
            }

            link.RequestNavigate += Hyperlink_RequestNavigate;
        }

        private static void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // modify '/' by '\' : it's mandatory to have a full file path !
            string uri = e.Uri.ToString();
            // The raw Uri text is completed into a full path before a new Uri is built from it, so
            // relative or slash-separated file links reach the launcher as full paths.
            uri = Lanlavik.IO.PathUtils.CompletePath(uri);

            // Only Win32Exception is shown to the user as a warning; any other exception,
            // including one raised while building the Uri, propagates to the caller.
            try
            {
                BrowserLauncher.OpenUriWithDefaultBrowser(new Uri(uri));
            }
            catch (Win32Exception win32Exception)
            {
                DialogBox.Warning(win32Exception.Message);
            }
        }
    }
}
