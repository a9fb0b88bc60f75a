/*
 * Runs a one-way server operation and keeps a gauge-style wait dialog up to date until the
 * operation reaches a final state. Execute checks its arguments, opens the dialog and launches the
 * operation through OneWayProcessLauncher, passing the status service's SaveStatus. It then polls
 * in a loop: CheckCancel sends a user cancel request to the service, and Progress sleeps, reloads
 * the process record and moves the gauge and label. The loop stops once the status leaves Newed,
 * WaitingForUserAction and Running, and EndExecution judges that final state. Every sub-result is
 * merged into one BusinessResult, and the wait service is stopped in a finally block.
 */
using System;
using System.Text;
using System.Threading;

using Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess;
using Lanlavik.Data;
using Lanlavik.Data.Process;

namespace Lanlavik.Compta.Common.LibrairiesTechniques
{
    /// <summary>
    /// Méthodes de dialogue avec l'utilisateur
    /// </summary>
    public static class OneWayProcessUIManager
    {
        /// <summary>
        /// Execution de la méthode On Way avec dialogue progrès utilisateur
        /// </summary>
        /// <typeparam name="TParametreMetier">Paramètre Métier</typeparam>
        /// <param name="oneWayMethod">Méthode On Way</param>
        /// <param name="statusService">Service de gestion du statut du On Way</param>
        /// <param name="paramMetier">Paramètre Métier</param>
        /// <param name="paramTechnique">Paramètre Technique</param>
        /// <returns>Résultat de l'execution</returns>
        public static BusinessResult Execute<TParametreMetier>(Action<int, Guid, TParametreMetier> oneWayMethod, IOneWayProcessStatusService statusService, TParametreMetier paramMetier, OneWayProcess paramTechnique)
            where TParametreMetier : class
        {
            // Uses a 900 ms refresh interval, the same pause EndExecution makes before a finished
            // dialog closes.
            return OneWayProcessUIManager.Execute(oneWayMethod, statusService, paramMetier, paramTechnique, 900);
        }

        /// <summary>
        /// Each loop turn sleeps nbMilliSecondesRafraichissement in Progress before reloading the
        /// status, so this value sets both the polling rate and how soon a cancel click is acted
        /// on.
        /// </summary>
        public static BusinessResult Execute<TParametreMetier>(Action<int, Guid, TParametreMetier> oneWayMethod, IOneWayProcessStatusService statusService, TParametreMetier paramMetier, OneWayProcess paramTechnique, int nbMilliSecondesRafraichissement)
            where TParametreMetier : class
        {
            // Vérification des paramètres
            OneWayProcessUIManager.CheckParameters(oneWayMethod, statusService, paramMetier, paramTechnique);

            Wait.ShowWaitStatus();

            BusinessResult BResult = new BusinessResult();

            Wait curWait = new Wait();
            // The cancel button is offered only for a cancelable process; CheckCancel tests
            // IsCancelable again before sending any request.
            WaitOptions cancel = paramTechnique.IsCancelable ? WaitOptions.Cancelable : WaitOptions.None;

            try
            {
                // The gauge spans TotalStepNumber steps: Progress advances it by deltas, and
                // EndExecution sets it to the end on success.
                curWait.Start(WaitDialogMode.Jauge, cancel, paramTechnique.TotalStepNumber, paramTechnique.Title, paramTechnique.CurrentStepLabel);

                // Excution du oneWay avec mise à jour du statut
                BResult.Merge(OneWayProcessLauncher.ExecuteOneWay(oneWayMethod, statusService.SaveStatus, paramMetier, paramTechnique));

                // When the launch failed, no polling happens and the launch errors are returned.
                if (BResult.IsSuccess)
                {
                    BusinessResult<OneWayProcess> brStatusOneWay = new BusinessResult<OneWayProcess>();

                    WorkStateProcessus status;
                    // isCanceling carries across loop turns, so the service receives a cancel
                    // request at most once; after one succeeds, Progress shows the cancel message.
                    Boolean isCanceling = false;

                    // Boucle d'execution du traitement
                    do
                    {
                        // Vérification d'une demande d'annulation
                        BusinessResult<bool> brIsCanceling = OneWayProcessUIManager.CheckCancel(paramTechnique.DomainId, paramTechnique.Id, paramTechnique.IsCancelable, isCanceling, curWait, statusService);
                        BResult.Merge(brIsCanceling);
                        isCanceling = brIsCanceling.Value;

                        // A refused cancel request ends polling at once; treating it as Cancelled
                        // means EndExecution adds no state error, and the errors merged above stay
                        // in BResult.
                        if (!brIsCanceling.IsSuccess)
                        {
                            status = WorkStateProcessus.Cancelled; 

                            break;
                        }

                        // Boucle d'attente de la progression
                        brStatusOneWay = OneWayProcessUIManager.Progress(paramTechnique.DomainId, paramTechnique.Id, isCanceling, curWait, nbMilliSecondesRafraichissement, statusService);
                        BResult.Merge(brStatusOneWay);

                        // Rafraichissement du statut
                        if (brStatusOneWay.IsSuccess && brStatusOneWay.Value!=null) 
                        {
                            status = brStatusOneWay.Value.Status;
                        }
                        else 
                        {
                            status = WorkStateProcessus.Cancelled; 

                            break;
                        } 
                    }
                    while (status == WorkStateProcessus.Newed || status == WorkStateProcessus.WaitingForUserAction || status ==  WorkStateProcessus.Running); 

                    // The loaded record carries its own BusinessResult, merged only when a record
                    // exists; after an early break this can be the previous turn's record.
                    if (brStatusOneWay.Value != null)
                    {
                        BResult.Merge(brStatusOneWay.Value.BusinessResult);
                    }
                
                    // Adds an error only for a final state other than Cancelled, Error or
                    // Finished.
                    BResult.Merge(OneWayProcessUIManager.EndExecution(status, curWait, paramTechnique.TotalStepNumber));
                }
            }
            finally
            {
                // Runs on every exit, exceptions included, and logs the success flag gathered so
                // far.
                Diagnostics.Trace.WriteLine("Resultat du lancement du traitement asynchrone : " + BResult.IsSuccess, Diagnostics.TraceLevel.Warning);

                // Closes the wait dialog on every path out of the try block.
                Wait.DefaultWaitService.Stop();
            }

            return BResult;
        }

        /// <summary>
        /// Vérification des paramètres
        /// Mise a part du scope de la boucle d'exécution pour éviter des comportements bizarres
        /// </summary>
        /// <typeparam name="TParametreMetier"></typeparam>
        /// <param name="oneWayMethod"></param>
        /// <param name="statusService"></param>
        /// <param name="paramMetier"></param>
        /// <param name="paramTechnique"></param>
        private static void CheckParameters<TParametreMetier>(Action<int, Guid, TParametreMetier> oneWayMethod, IOneWayProcessStatusService statusService, TParametreMetier paramMetier, OneWayProcess paramTechnique)
            where TParametreMetier : class
        {
            ArgumentHelper.CheckIsNull("oneWayMethod", oneWayMethod);
            ArgumentHelper.CheckIsNull("statusService", statusService);
            ArgumentHelper.CheckIsNull("paramMetier", paramMetier);
            ArgumentHelper.CheckIsNull("paramTechnique", paramTechnique);
        }

        /// <summary>
        /// Vérification d'une demande d'annulation par l'utilisateur
        /// et gestion du statut en conséquence
        /// </summary>
        /// <param name="domainId"></param>
        /// <param name="paramId"></param>
        /// <param name="isCancelable"></param>
        /// <param name="isCanceling"></param>
        /// <param name="wait"></param>
        /// <param name="statusService"></param>
        /// <returns></returns>
        private static BusinessResult<bool> CheckCancel(int domainId, Guid paramId, bool isCancelable, bool isCanceling, Wait wait, IOneWayProcessStatusService statusService)
        {
            BusinessResult<bool> brIsCanceling = new BusinessResult<Boolean>();
            brIsCanceling.Value = isCanceling;

            // Because of the short-circuit, the dialog is queried only while no cancel is pending,
            // so a second click sends no second Cancel.
            if (isCancelable && !isCanceling && wait.CheckCancel())
            {
                
                BusinessResult curBusinessResult = statusService.Cancel(domainId,paramId);
                brIsCanceling.Merge(curBusinessResult);
                
                if (curBusinessResult.IsSuccess)
                {
                    brIsCanceling.Value = true;
                    Diagnostics.Trace.WriteLine("Demande d'annulation par l'utilisateur", Diagnostics.TraceLevel.Warning);
                }
                else
                {
                    // On refusal, Value keeps the value passed in, and this error makes Execute
                    // stop polling.
                    brIsCanceling.AddError(COBusinessErrorKinds.ErreurInattendue, "Common.LibrairiesTechniques.TaskOrOneWayProcess.TaskOrOneWayProcess.ErreurInattendue");
                }
            }

            return brIsCanceling;
        }

        /// <summary>
        /// Boucle d'attente de la progression
        /// </summary>
        /// <param name="domainId"></param>
        /// <param name="paramId"></param>
        /// <param name="isCancelling"></param>
        /// <param name="wait"></param>
        /// <param name="nbMilliSecondesRafraichissement"></param>
        /// <param name="statusService"></param>
        private static BusinessResult<OneWayProcess> Progress(int domainId, Guid paramId, bool isCancelling, Wait wait, int nbMilliSecondesRafraichissement, IOneWayProcessStatusService statusService)
        {
            // Sleeps before reading, so the status service is queried once per refresh interval.
            Thread.Sleep(nbMilliSecondesRafraichissement);

            BusinessResult<OneWayProcess> brStatusOneWay = statusService.LoadOneWayProcess(domainId, paramId);

            if (brStatusOneWay.IsSuccess)
            {
                 // While a cancel is pending, the localized cancel message replaces the step label
                 // sent by the server.
                 string status = isCancelling ? canceledByUserStatus : brStatusOneWay.Value.CurrentStepLabel;

                // The gauge only moves forward by a delta: step 7 with position 4 advances it by
                // 3, while a step at or below the position leaves it unchanged.
                if (brStatusOneWay.Value.CurrentStepNumber > wait.Position)
                {
                    wait.Progress(brStatusOneWay.Value.CurrentStepNumber - wait.Position);
                }

                // The label is reassigned only when its text differs under an ordinal comparison.
                if (!String.Equals((String)wait.Status, status, StringComparison.Ordinal))
                {
                    wait.Status = status;
                }
            }

            return brStatusOneWay;
        }

        /// <summary>
        /// Fin du traitement du On Way en fonction de son statut
        /// </summary>
        /// <param name="state"></param>
        /// <param name="wait"></param>
        /// <param name="totalStepNumber"></param>
        /// <returns>Résultat de l'exuction</returns>
        private static BusinessResult EndExecution(WorkStateProcessus state, Wait wait, int totalStepNumber)
        {
            BusinessResult brExecution = new BusinessResult(); 

            switch (state)
            {
                // Cancelled and Error leave the gauge where it stopped and add no error here.
                case WorkStateProcessus.Cancelled:
                case WorkStateProcessus.Error:
                    break;
                case WorkStateProcessus.Finished:
                    // Fills the gauge and holds it for 900 ms, so the full bar is visible before
                    // the finally block in Execute stops the wait service.
                    wait.Position = totalStepNumber;
                    Thread.Sleep(900);
                    break;
                default:
                    // The loop in Execute exits only on states outside Newed, WaitingForUserAction
                    // and Running, so this branch reports any other state as out of range.
                    brExecution.AddError(COBusinessErrorKinds.ValeurHorsIntervalle, "Common.LibrairiesTechniques.TaskOrOneWayProcess.TaskOrOneWayProcess.ErreurEtat");
                    break;
            }

            return brExecution;
        }

        // Message affiché lorsque l'utilisateur annule le traitement
        static string canceledByUserStatus = ApplicationResources.Instance.GetString("Common.LibrairiesTechniques.TaskOrOneWayProcess.TaskOrOneWayProcess.AnnulationUtilisateur");

    }
}
