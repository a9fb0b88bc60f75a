/*
 * Clears a DispatcherOperation held by the caller through a ref parameter, so the caller can test
 * it for null before queuing another; ResetIfTerminated leaves a still-running operation in place,
 * while Reset aborts it first.
 */
using System.Windows.Threading;

namespace Lanlavik.Windows
{
    /// <summary>
    /// Méthode utilitaires Dispatcher.
    /// </summary>
    internal static class DispatcherOperationUtils
    {
        internal static void ResetIfTerminated(ref DispatcherOperation op)
        {
            if (op != null && IsTerminated(op))
            {
                op = null;
            }
        }

        internal static void Reset(ref DispatcherOperation op)
        {
            if (op != null)
            {
                op.Abort();
                op = null;
            }
        }

        private static bool IsTerminated(DispatcherOperation op)
        {
            var status = op.Status;

            // Pending and Executing operations count as not terminated, so they are kept.
            return status == DispatcherOperationStatus.Completed || status == DispatcherOperationStatus.Aborted;
        }
    }
}
