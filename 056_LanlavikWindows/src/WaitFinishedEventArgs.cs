using System;
using Lanlavik.Data;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Represents the event data for <see cref="WaitControllerAsync{TParam}.Finished"/>.
    /// </summary>
    public class WaitFinishedEventArgs : EventArgs
    {
        private readonly BusinessResult _result;
        private readonly bool _isCanceled;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitFinishedEventArgs" /> class.
        /// </summary>
        /// <param name="result">The result of the asynchronous process.</param>
        /// <param name="isCanceled">if set to <c>true</c> when the process was canceled.</param>
        public WaitFinishedEventArgs(BusinessResult result, bool isCanceled)
        {
            // The result can be null: the completion handler passes e.Result cast as
            // BusinessResult, which is null when the worker set no result.
            _result = result;
            // True only for a cancellation reported by the worker; an exception is reported
            // through an error in Result with this flag false.
            _isCanceled = isCanceled;
        }

        /// <summary>
        /// Gets the result of the asynchronous process.
        /// </summary>
        public BusinessResult Result => _result;

        /// <summary>
        /// Gets the value signifying whether the process was canceled or is in error.
        /// </summary>
        public bool IsCanceled => _isCanceled;
    }
}
