using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Executable;
using System;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Pilote pour une intégration.
    /// <para/>Le pilote instancie la feuille d'execution et lance l'algorithme.
    /// </summary>
    /// <typeparam name="TContext">Type de contexte.</typeparam>
    /// <typeparam name="TSource">Type Source du contexte.</typeparam>
    /// <typeparam name="TDestination">Type destination du contexte.</typeparam>
    /// <typeparam name="TDefinition">Type associé à la définition du traitement.</typeparam>
    /// <typeparam name="TNotification">Le type de notification.</typeparam>
    public abstract class PiloteExtractionIntegrationClientBase<TContext, TSource, TDestination, TDefinition, TNotification>
        : Lanlavik.CFGIP.Common.Executable.PiloteNotifieurExecutableClientBase<TNotification>
            where TContext : Lanlavik.Data.Transfer.DataTransferContextBase<TSource, TDestination, TDefinition>
            where TSource : Lanlavik.Data.Transfer.IVersionProvider
            where TDestination : Lanlavik.Data.Transfer.IVersionProvider
            where TDefinition : class
            where TNotification : Lanlavik.Data.Transfer.DataTransferNotificationBase, new()
    {
        #region Propriétés

        /// <summary>
        /// Notifieur.
        /// </summary>
        private readonly Lanlavik.Notify.INotifiable<TNotification> _notifiable;
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        /// <param name="mode">Mode d'exécution du traitement.</param>
        /// <param name="contexte">Contexte de transfert de données.</param>
        protected PiloteExtractionIntegrationClientBase(ModeExtractionIntegration mode, TContext contexte) : this(mode, contexte, null)
        { }

        /// <summary>
        /// Constructeur avec notifieur
        /// </summary>
        /// <param name="mode">Mode d'exécution du traitement.</param>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="notifiable">Notifieur.</param>
        protected PiloteExtractionIntegrationClientBase(ModeExtractionIntegration mode, TContext contexte, Lanlavik.Notify.INotifiable<TNotification> notifiable)
            : base(Guid.NewGuid())
        {
            // Mode and context are stored without validation.
            Mode = mode;
            Contexte = contexte;
            // A null notifier leaves the field null, so CreerNotifiable then returns null.
            if (notifiable != null)
            {
                _notifiable = notifiable;
            }
        }

        /// <summary>
        /// Constructeur par défaut avec l'ID du traitement transitée.
        /// </summary>
        /// <param name="mode">Mode d'exécution du traitement.</param>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="identifiantTraitement">Identifiant de traitement.</param>
        protected PiloteExtractionIntegrationClientBase(ModeExtractionIntegration mode, TContext contexte, Guid identifiantTraitement) : this(mode, contexte, null, identifiantTraitement)
        { }

        /// <summary>
        /// Constructeur avec notifieur et l'ID du traitement transitée.
        /// </summary>
        /// <param name="mode">Mode d'exécution du traitement.</param>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="notifiable">Notifieur.</param>
        /// <param name="identifiantTraitement">Identifiant de traitement.</param>
        protected PiloteExtractionIntegrationClientBase(ModeExtractionIntegration mode, TContext contexte, Lanlavik.Notify.INotifiable<TNotification> notifiable, Guid identifiantTraitement) : base (identifiantTraitement)
        {
            // Same setup as the constructor above, but with the process id supplied by the caller.
            Mode = mode;
            Contexte = contexte;
            if (notifiable != null)
            {
                _notifiable = notifiable;
            }
        }

        #endregion Constructeur

        /// <inheritdoc/>
        protected override Lanlavik.Notify.INotifiable<TNotification> CreerNotifiable()
        {
            // Returns the notifier given at construction, which may be null.
            return _notifiable;
        }

        /// <inheritdoc/>
        public override void Execute()
        {
            try
            {
                AvantExecution();
                // Execution is assumed to be synchronous until an asynchronous feuille is found.
                bool callApresExecutionDone = true;

                // When no executable is provided, ApresExecution still runs.
                IExecutable executable = ExecutableProvider.ObtenirExecutable();
                if (executable != null)
                {
                    // For an asynchronous feuille, ApresExecution is moved to its
                    // ExecutionTerminee event. The handler is attached before Execute so an early
                    // completion is not missed.
                    if (executable is Lanlavik.CFGIP.Common.Executable.FeuilleExecutableClientBase<TNotification> feuilleExecutableClient && feuilleExecutableClient.EstAsync)
                    {
                        feuilleExecutableClient.ExecutionTerminee += FeuilleExecutableClientBase_ExecutionTerminee;
                        callApresExecutionDone = false;
                    }
                    executable.Execute();
                }

                if (callApresExecutionDone)
                {
                    // Runs only for a synchronous run or when there is no executable.
                    ApresExecution();
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown on this thread by AvantExecution, Execute or ApresExecution
                // are all handled here.
                ComportementSurException(ex);
            }
        }

        private void FeuilleExecutableClientBase_ExecutionTerminee(object sender, EventArgs e)
        {
            // ApresExecution runs before subscribers are told, and they receive the feuille as
            // sender.
            ApresExecution();
            ExecutionTerminee?.Invoke(sender, e);
        }

        /// <inheritdoc/>
        protected override TNotification ObtenirNotificationErreur()
        {
            // Always returns default, which is null when TNotification is a reference type.
            return default;
        }

        /// <summary>
        /// Se produit lorsque l'exécution asynchrone est terminée.
        /// </summary>
        public event EventHandler ExecutionTerminee;

        #region Méthodes de gestion des entrées/sorties
        /// <summary>
        /// Mode d'exécution du traitement.
        /// </summary>
        public ModeExtractionIntegration Mode { get; private set; }

        /// <summary>
        /// Contexte de transfert de données.
        /// </summary>
        public TContext Contexte { get; set; }
        #endregion Méthodes de gestion des entrées/sorties
    }

}
