/*
 * Forwards a queued task to the one-way task service once TaskOneWayRules has converted its
 * context. If TaskRules classifies the task id as a UI task, nothing is done.
 */
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.TaskOrOneWayProcess
{
    public static class TaskLauncher
    {

        public static void ExecuteQueueTask(Lanlavik.Progiciel.Data.Task.TaskContext taskContext)
        {
            if (!TaskRules.EstTacheUI(taskContext.Id))
            {
                ServiceProviderHelper<ITaskOneWayService>.Instance.ExecuteQueueTask(TaskOneWayRules.InitializeCOTaskContext(taskContext));
            }
        }

    }
}
