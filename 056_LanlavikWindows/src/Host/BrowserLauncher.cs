using System;
using System.Diagnostics;

namespace Lanlavik.Windows.Host
{
    /// <summary>
    /// Provides a method for launching a browser.
    /// </summary>
    public static class BrowserLauncher
    {
        /// <summary>
        /// Provides access to the current browser launcher service.
        /// </summary>
        private static IBrowserLauncherService BrowserLauncherService
        {
            get
            {
                return UIManager.Instance.GetService(typeof(IBrowserLauncherService)) as IBrowserLauncherService;
            }
        }

        #region Test methods

        /// <summary>
        /// Provides access to the trace mode browser launcher service.
        /// </summary>
        public static TracingBrowserLauncherService Trace
        {
            get { return _traceModeService; }
        }

        /// <summary>
        /// Nested calls are counted: only the first swaps in the tracing service, and the first
        /// service seen is saved for restoring.
        /// </summary>
        public static void EnableTraceMode()
        {
            if (_traceModeSemaphore == 0)
            {
                _traceModeSavedService = BrowserLauncherService;
                _traceModeService = new TracingBrowserLauncherService();
                UIManager.Instance.RegisterService(typeof(IBrowserLauncherService), _traceModeService);
            }

            _traceModeSemaphore++;
        }

        public static void DisableTraceMode()
        {
            // The counter is decremented before it is checked, so an unbalanced call leaves it at
            // -1 after the throw.
            _traceModeSemaphore--;

            if (_traceModeSemaphore < 0)
            {
                throw new InvalidOperationException(
                    "Each call to BrowserLauncher.DisableTraceMode must be preceeded by a call to BrowserLauncher.EnableTraceMode");
            }

            if (_traceModeSemaphore == 0)
            {
                // The saved service is restored only when the last nested call ends; it may be
                // null if none was registered.
                UIManager.Instance.RegisterService(typeof(IBrowserLauncherService), _traceModeSavedService);
                _traceModeService = null;
                _traceModeSavedService = null;
            }
        }

        public static bool IsTraceMode
        {
            get { return _traceModeSemaphore > 0; }
        }

        private static int _traceModeSemaphore;
        private static IBrowserLauncherService _traceModeSavedService;
        private static TracingBrowserLauncherService _traceModeService;

        #endregion

        /// <summary>
        /// Opens the specified <see cref="System.Uri"/> using the user's default browser and the default window placement.
        /// </summary>
        /// <param name="uri">The <see cref="System.Uri"/> to open.</param>
        public static void OpenUriWithDefaultBrowser(Uri uri)
        {
            // Throws a null reference when no launcher service is registered.
            BrowserLauncherService.OpenUriWithDefaultBrowser(uri);
        }
    }
}
