using System;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Represents a request to launch an external browser client with the specified URI.
    /// </summary>
    public class BrowserLaunchEvent
    {
        /// <summary>
        /// The URI is stored as given; this type only carries it and never validates or opens it.
        /// </summary>
        private readonly Uri _uri;

        /// <summary>
        /// Instantiate a new <see cref="BrowserLaunchEvent"/>.
        /// </summary>
        /// <param name="uri">The <see cref="Uri"/> to open in an external browser client.</param>
        public BrowserLaunchEvent(Uri uri)
        {
            _uri = uri;
        }

        /// <summary>
        /// The <see cref="Uri"/> to open in an external browser client.
        /// </summary>
        public Uri Uri => _uri;
    }
}
