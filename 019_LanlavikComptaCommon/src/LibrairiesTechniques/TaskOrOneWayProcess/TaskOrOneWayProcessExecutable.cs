/*
 * Runs one task or one-way process and keeps its recorded status in step with the work. Execute
 * marks the work Running, calls the supplied method with the stored parameters, and turns any
 * exception into an error. It then picks the final state from StatusManager.Status, which is read
 * after the work rather than taken from a local flag, runs the optional finalisation, and writes
 * that final state through the same manager.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Data.Process;


namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    public class TaskOrOneWayProcessExecutable<T> : ITaskOrOneWayProcessExecutable where T : class, new()
    {
        protected T Task { get; private set; }
        protected object Parametres { get; private set; }
        protected ITaskOrOneWayProcessStatusManager<T> StatusManager { get; private set; }
        protected Func<object, BusinessResult> ExecuteMethod { get; private set; }

        /// <summary>
        /// Stores the four values as given, with no null checks; a null executeMethod or
        /// statusManager only shows up once Execute runs.
        /// </summary>
        public TaskOrOneWayProcessExecutable(T task, object parametres, ITaskOrOneWayProcessStatusManager<T> statusManager, Func<object, BusinessResult> executeMethod)
        {
            Task = task;
            Parametres = parametres;
            StatusManager = statusManager;
            ExecuteMethod = executeMethod;
        }

        /// <summary>
        /// Exectue la tache.
        /// Pour exécuter un traitement meme annulé il faut le mettre dans la methodeDeFinalisation
        /// </summary>
        /// <param name="methodeDeFinalisation">si null exécuter un traitement meme si annulé le jour du BT</param>
        /// <returns>le endExecute de la tache  parent(class proprietaire du champs task) </returns>
        public BusinessResult Execute(Func<BusinessResult, BusinessResult> methodeDeFinalisation = null)
        {
            BusinessResult br = new BusinessResult();
            try
            {
                br.Merge(UpdateStatus(WorkStateProcessus.Running, ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.TaskOrOneWayProcess.TaskOrOneWayProcess.RunningTaskDescription")));
                // If the Running update fails, the work method is skipped; if the manager's status
                // then still reads Newed, the switch below closes it as Cancelled.
                if (br.IsSuccess)
                {
                    br.Merge(ExecuteMethod(Parametres));
                }

            }
            catch (AggregateException ae)
            {
                // Each inner exception of an AggregateException becomes its own error, so a
                // failure wrapped by a task keeps every message.
                ae.InnerExceptions.ForEach(e => br.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message));
            }
            catch (Exception ex)
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }
            finally
            {
                WorkStateProcessus workStateProcessus = StatusManager.Status;
                string comment = ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.TaskOrOneWayProcess.TaskOrOneWayProcess.EndTaskDescription");
                // Any state other than Newed or Running is written back unchanged, with the plain
                // end comment.
                switch (workStateProcessus)
                {
                    // Still Newed means the task never reached Running, and it is then
                    // closed as Cancelled.
                    case WorkStateProcessus.Newed:
                        workStateProcessus = WorkStateProcessus.Cancelled;
                        break;
                    case WorkStateProcessus.Running:
                        if (br.IsSuccess)
                        {
                            workStateProcessus = WorkStateProcessus.Finished;
                        }
                        else
                        {
                            workStateProcessus = WorkStateProcessus.Cancelled;
                            comment += ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.TaskOrOneWayProcess.TaskOrOneWayProcess.ErrorDescription", br.GetAllViolationMessages());
                        }
                        break;
                }

                // The finalisation runs after the final state is chosen, so errors it returns are
                // merged into the result but cannot change that state.
                if (methodeDeFinalisation != null)
                {
                    br.Merge(methodeDeFinalisation(br));
                }
                // Runs after success, failure or exception; an exception thrown by the
                // finalisation or by this update leaves the finally block and is not turned into
                // an error.
                br.Merge(UpdateStatus(workStateProcessus, comment));
            }

            return br;
        }

        protected BusinessResult UpdateStatus(WorkStateProcessus etat, string commentaire)
        {
            return StatusManager.UpdateStatus(etat, commentaire);
        }  
    }
}
