/*
 * Purges queue tasks through ITaskManagerService. Running tasks are purged by owner id, Waiting
 * tasks by purge time, and any other status does nothing. Any exception is caught and traced at
 * Error level instead of being thrown.
 */
namespace Lanlavik.Progiciel.Task
{
    using System;

    using Lanlavik.Data.Task;
    using Lanlavik.Diagnostics;
    using Lanlavik.Progiciel.Domain;
    using Lanlavik.ServiceModel;

    internal class PurgeQueueTaskExecutor
    {
        private static Type _lastExceptionType;

        private PurgeQueueTaskExecutor()
        {
        }

        public static void Purge(int purgeTime, QueueTaskStatus queueTaskStatusToPurge, Guid ownerId)
        {
            // Tracing is on during the service call only at Verbose level; the finally block turns
            // it back on.
            Trace.IsEnabled = Trace.CurrentTraceLevel >= TraceLevel.Verbose;

            try
            {
                // Appel de la méthode métier
                switch (queueTaskStatusToPurge)
                {
                    case QueueTaskStatus.Running:
                        ServiceProviderHelper<ITaskManagerService>.Instance.PurgeRunningQueueTask(ownerId);
                        break;
                    case QueueTaskStatus.Waiting:
                        ServiceProviderHelper<ITaskManagerService>.Instance.PurgeWaitingQueueTask(purgeTime);
                        break;
                }
            }
            catch (Exception ex)
            {
                // An exception is written only when its type differs from the stored one.
                if (_lastExceptionType == null ||
                    _lastExceptionType != ex.GetType())
                {
                    _lastExceptionType = ex.GetType();
                    Trace.IsEnabled = true;
                    Trace.Write(ex, TraceLevel.Error);
                }
            }
            finally
            {
                Trace.IsEnabled = true;
            }

            // Cleared after each completed call, so the next call compares against null and logs
            // its first exception.
            _lastExceptionType = null;
        }
    }
}
