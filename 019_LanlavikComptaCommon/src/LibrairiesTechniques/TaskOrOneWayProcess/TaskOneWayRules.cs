/*
 * Copies a task context into a COTaskContext, converting the user id and the password on the way.
 */
using System;
using Lanlavik.Progiciel.Data.Task;
using Lanlavik.Security;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    public static class TaskOneWayRules
    {
        public static COTaskContext InitializeCOTaskContext(TaskContext taskContext)
        {
            COTaskContext coTaskContext = new COTaskContext { UserLogin = taskContext.UserLogin, TaskId = taskContext.Id, QueueId = taskContext.QueueId, };

            Guid userId;

            // A UserId that does not parse as a Guid is skipped and keeps its default value.
            if (Guid.TryParse(taskContext.UserId, out userId))
            {
                coTaskContext.UserId = userId;
            }

            // A null password leaves UserCryptedPassword unset instead of being converted.
            if (taskContext.UserPassword != null)
            {
                coTaskContext.UserCryptedPassword = SecureStringHelper.ConvertToString(taskContext.UserPassword);
            }
            return coTaskContext;
        }
    }
}
