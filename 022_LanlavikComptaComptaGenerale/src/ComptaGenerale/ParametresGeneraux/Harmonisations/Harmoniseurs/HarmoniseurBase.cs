/*
 * Gives every harmoniser the same run sequence. Execute reports the start, calls the subclass's
 * ExecuteInterne, merges its result into one notification, then reports progress or an error. The
 * notification is built once per instance and reused for the start, progress and error callbacks.
 * Any failure, including an unsuccessful result, is rethrown after it is reported.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    /// <summary>
    /// Règles applicables aux objets venant de l'harmonisation
    /// </summary>
    internal abstract class HarmoniseurBase : NotifierLeafExecutableBase<NotifiableHarmonisation, NotificationHarmonisation>
    {
        private NotificationHarmonisation _notificationCourante;
        protected ParametresExecutionHarmo ParametresExecution { get; private set; }
        /// <summary>
        /// Built on first access from the execution parameters and the subclass's
        /// MessageTraitement, so that property must already work when Execute begins.
        /// </summary>
        protected NotificationHarmonisation NotificationCourante
        {
            get
            {
                if (_notificationCourante == null)
                {
                    _notificationCourante = new NotificationHarmonisation()
                    {
                        Scenario = this.ParametresExecution.Scenario,
                        CodeDossier = ParametresExecution.CodeDossier,
                        Message = MessageTraitement,
                        BusinessResult = new BusinessResult()
                    };
                }
                return _notificationCourante;
            }
        }
        protected abstract string MessageTraitement { get; }
        protected HarmoniseurBase(ParametresExecutionHarmo parametresExecution, NotifiableHarmonisation notifiable)
        {
            ParametresExecution = parametresExecution;
            this.Notifiable = notifiable;
        }
        /// <summary>
        /// Execution du harmonisateur
        /// </summary>
        public sealed override void Execute()
        {
            Notifiable.OnStart(NotificationCourante);
            try
            {
                NotificationCourante.BusinessResult.Merge(ExecuteInterne());
                if (NotificationCourante.BusinessResult.IsSuccess)
                {
                    Notifiable.OnProgress(NotificationCourante);
                }
                else
                {
                    // An unsuccessful result is turned into an exception so that the caller stops.
                    // The catch below reports it through the accumulated business result rather
                    // than through the exception.
                    throw new HarmonisationDossierException();
                }
            }
            catch (Exception ex)
            {
                // Business failures are reported with their result messages, and unexpected
                // exceptions with the exception and the notification. In both cases the original
                // exception is rethrown with its stack trace.
                if (ex is HarmonisationDossierException)
                {
                    ((NotifiableBase<NotificationHarmonisation>)Notifiable).OnError(NotificationCourante.BusinessResult);
                }
                else
                {
                    ((NotifiableBase<NotificationHarmonisation>)Notifiable).OnError(ex, NotificationCourante);
                }
                throw;
            }
        }
        protected abstract BusinessResult ExecuteInterne();
    }
}
