/*
 * Fetches the queue tasks to execute from ITaskManagerService and returns the result's Value. A
 * thrown exception is caught and traced at Error level when its type differs from the stored one,
 * and the empty list prepared beforehand is returned instead. Tracing follows the Verbose level
 * during the call and is turned back on afterwards.
 */
namespace Lanlavik.Progiciel.Task
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Data;
    using Lanlavik.Data.Task;
    using Lanlavik.Diagnostics;
    using Lanlavik.Progiciel.Domain;
    using Lanlavik.ServiceModel;

    public static class TaskLauncherManager
    {
        private static Type _lastExceptionType;

        public static IEnumerable<QueueTaskDescription> ExecuteQueueTasks(GetQueueTasksToExecuteParameters execParams)
        {
            BusinessResult<IEnumerable<QueueTaskDescription>> br = new BusinessResult<IEnumerable<QueueTaskDescription>>();
            // This is the fallback returned when the service call throws, because br is then never
            // reassigned.
            br.Value = new List<QueueTaskDescription>();

            Trace.IsEnabled = Trace.CurrentTraceLevel >= TraceLevel.Verbose;

            try
            {
                // Appel de la méthode métier
                br = ServiceProviderHelper<ITaskManagerService>.Instance.GetQueueTasksToExecute(execParams);
            }
            catch (Exception ex)
            {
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

            _lastExceptionType = null;

            return br.Value;
        }
    }
}
