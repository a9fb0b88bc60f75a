using System;
using Lanlavik.Data;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Represents the event data for <see cref="WaitControllerAsync{TData}.DoWork"/>.
    /// </summary>
    public class WaitWorkEventArgs<T> : EventArgs where T : WaitControllerParams<T>
    {
        /// <summary>
        /// Stays null unless a DoWork handler assigns it; that null then reaches Finished as the
        /// result.
        /// </summary>
        private BusinessResult? _result;
        /// <summary>
        /// Setting this marks the run as cancelled once the handlers return; it does not stop a
        /// handler that is still running.
        /// </summary>
        private bool _cancel;
        private T _param;

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitWorkEventArgs{T}" /> class.
        /// </summary>
        /// <param name="param">The parameter.</param>
        public WaitWorkEventArgs(T param)
        {
            // The parameter can be null when the worker argument is not a TParam, because the
            // caller builds it with an "as" cast.
            _param = param;
        }

        /// <summary>
        /// Gets or sets the result of the asynchronous process.
        /// </summary>
        /// <value>
        /// The result of the asynchronous process.
        /// </value>
        public BusinessResult? Result
        {
            get => _result;
            set => _result = value;
        }

        /// <summary>
        /// Gets or sets if the process must be canceled.
        /// </summary>
        /// <value>
        /// true when the process must be canceled; otherwise, false.
        /// </value>
        public bool Cancel
        {
            get => _cancel;
            set => _cancel = value;
        }

        /// <summary>
        /// Gets the process parameter.
        /// </summary>
        public T Param
        {
            get => _param;
            // Only code in this assembly can replace the parameter after construction.
            internal set => _param = value;
        }
    }
}
