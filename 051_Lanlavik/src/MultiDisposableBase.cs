using System;

namespace Lanlavik
{
    /// <summary>
    /// Handle multidispose for this class (only real dispose when count is zero)
    /// </summary>
    /// <remarks>User class should call super constructor to initialize the count, or if used as is at constructor, the first ref is already initialized</remarks>
    public class MultiDisposableBase : IDisposable
    {
        /// <summary>
        /// Starts at 1 from the constructor; each AddRef needs its own matching Dispose call.
        /// </summary>
        private int _refCounter;
        private bool _disposed;

        /// <summary>
        /// Increase the reference counter of this instance
        /// </summary>
        protected void AddRef()
        {
            _refCounter++;
        }

        /// <summary>
        /// Constructor that initialize the disposal counter to 1
        /// </summary>
        public MultiDisposableBase()
        {
            _disposed = false;
            _refCounter = 0;
            AddRef();
        }

        /// <summary>
        /// Release the instance, real free only if counter is equal zero
        /// </summary>
        public void Dispose()
        {
            // Only the call that brings the counter to 0 or below runs cleanup. Later calls still
            // reach Dispose(bool), where the _disposed flag keeps cleanup to a single run.
            _refCounter--;
            if (_refCounter > 0) return;
            Dispose(true);
            // Finalization is suppressed only after real cleanup. An instance never released to 0
            // is finalized with Dispose(false), which skips DisposeManagedResources.
            System.GC.SuppressFinalize(this);
        }

        // Do not make this method virtual.
        // A derived class should not be able to override this method.
        private void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (!_disposed)
            {
                // If disposing equals true, dispose all managed
                // and unmanaged resources.
                if (disposing)
                {
                    // Dispose managed resources.
                    DisposeManagedResources();
                }

                // Call the appropriate methods to clean up
                // unmanaged resources here.
                // If disposing is false,
                // only the following code is executed.
                DisposeUnmanagedResources();

                // Note disposing has been done.
                _disposed = true;
            }
        }

        /// <summary>
        /// Dispose managed resources
        /// </summary>
        protected virtual void DisposeManagedResources()
        { }

        /// <summary>
        /// Dispose unmanaged resources
        /// </summary>
        protected virtual void DisposeUnmanagedResources()
        { }

        /// <summary>
        /// Dispose the object.The Dispose method can be called multiple time.
        /// </summary>
        ~MultiDisposableBase()
        {
            // Do not re-create Dispose clean-up code here.
            // Calling Dispose(false) is optimal in terms of
            // readability and maintainability.
            Dispose(false);
        }
    }
}
