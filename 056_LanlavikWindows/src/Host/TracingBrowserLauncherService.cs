using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Host
{
    /// <summary>
    /// Browser launcher used in trace mode: it records each launch request instead of opening a
    /// browser.
    /// </summary>
    public sealed class TracingBrowserLauncherService : IBrowserLauncherService
    {
        private readonly List<BrowserLaunchEvent> _events = new List<BrowserLaunchEvent>();

        /// <summary>
        /// Gets the launch requests, in call order.
        /// </summary>
        public List<BrowserLaunchEvent> Events
        {
            get { return _events; }
        }

        #region IBrowserLauncherService Members

        /// <summary>
        /// Records the specified <see cref="System.Uri"/> without opening it.
        /// </summary>
        /// <param name="uri">The <see cref="System.Uri"/> to record.</param>
        public void OpenUriWithDefaultBrowser(Uri uri)
        {
            if (uri == null)
            {
                throw new ArgumentNullException("uri");
            }

            _events.Add(new BrowserLaunchEvent(uri));
        }

        #endregion
    }
}
