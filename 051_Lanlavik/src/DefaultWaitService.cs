/*
 * A do-nothing IWaitService: each getter returns a fixed neutral value (null, empty string, 0,
 * WaitOptions.None, false), and each setter and method ignores its input, so callers can run a
 * wait sequence with no display and no state.
 */
using System;
using Lanlavik;

namespace Lanlavik
{
    /// <summary>
    /// Service d'attente par défaut, sans aucun effet
    /// </summary>
    internal class DefaultWaitService : IWaitService
    {
        #region Implementation de IWaitService

        /// <summary>
        /// A value written here is discarded, so reading it back always gives null.
        /// </summary>
        public object Status
        {
            get { return null; }
            set { }
        }

        public string Title
        {
            get { return string.Empty; }
            set { }
        }

        public int MaximumStep
        {
            get { return 0; }
        }

        public int Position
        {
            get { return 0; }
            set { }
        }

        public WaitOptions Options
        {
            get { return WaitOptions.None; }
        }

        public int Deep
        {
            get { return 0; }
        }

        /// <summary>
        /// Stays false even after Start, because no state is kept.
        /// </summary>
        public bool Active
        {
            get { return false; }
        }

        /// <summary>
        /// Always reports no cancellation, so loops that poll it run to the end.
        /// </summary>
        public bool CheckCancel()
        {
            return false;
        }

        public void DisableCancel()
        {
        }

        public void DisableWaitStatus()
        {
        }

        public void EnableWaitStatus()
        {
        }

        public void Progress(int step)
        {
        }

        public void ProgressOne()
        {
        }

        public void ProgressTo(int step)
        {
        }

        public void ShowWaitStatus()
        {
        }

        /// <summary>
        /// Arguments are ignored, so MaximumStep and Title keep their fixed values afterwards.
        /// </summary>
        public void Start(WaitOptions options, int maximumStep, string title, object firstStatus)
        {
        }

        public void Start(WaitDialogMode displayMode, WaitOptions options, int maximumStep, string title, object firstStatus)
        {
        }


        public void Stop()
        {
        }
        #endregion
    }
}
