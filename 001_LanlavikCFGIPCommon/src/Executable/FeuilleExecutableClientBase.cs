using Lanlavik.Executable;
using Lanlavik.Notify;
using System;
using System.ComponentModel;

namespace Lanlavik.CFGIP.Common.Executable
{
    /// <summary>
    /// Classe parente des composants gérant l'exécution de fonctionnalité Client (sans spécificité particulière relativement à l'utilisateur)  
    /// - Gestion de progression  
    /// - Exécution asynchrone / synchrone  
    /// </summary>
    /// <typeparam name="TNotification">Le type de notification utilisé</typeparam>
    public abstract class FeuilleExecutableClientBase<TNotification> : NotifierLeafExecutableBase<TNotification>, IDisposable
        where TNotification : NotificationBase, new()
    {

        /// <summary>
        /// Gère la progression du traitement, notamment dans le cas d'une exécution en tâche de fond
        /// </summary>
        private GestionnaireDeProgressionBdd<TNotification> _gestionnaireProgressionBdd;

        /// <summary>
        /// Le travailleur d'arrière-plan utilisé pour déclencher l'exécution en tâche de fond
        /// </summary>
        private BackgroundWorker _backgroundWorker;

        /// <summary>
        /// L'identifiant du traitement à exécuter
        /// </summary>
        public Guid IdentifiantTraitement { get; private set; }

        /// <summary>
        /// Indique si le traitement est exécuté en tâche de fond
        /// </summary>
        public bool EstAsync { get; private set; }

        /// <summary>
        /// Raised only in background mode. The synchronous path never raises it.
        /// </summary>
        public event EventHandler ExecutionTerminee;

        /// <summary>
        /// Exécute le traitement interne de la méthode, branchée sur un backgroundworker en cas de traitement asynchrone
        /// </summary>
        protected abstract void ExecutionInterne();

        /// <summary>
        /// Constructeur de la classe <see cref="FeuilleExecutableClientBase{TNotification}"/> sans notification
        /// </summary>
        /// <param name="identifiantTraitement">L'identifiant du traitement à exécuter</param>
        public FeuilleExecutableClientBase(Guid identifiantTraitement) : this(null, identifiantTraitement, false) { }
        
        /// <summary>
        /// Constructeur de la classe <see cref="FeuilleExecutableClientBase{TNotification}"/>
        /// </summary>
        /// <param name="notifiable">Le receveur de notifications</param>
        /// <param name="identifiantTraitement">L'identifiant du traitement à exécuter</param>
        protected FeuilleExecutableClientBase(INotifiable<TNotification> notifiable, Guid identifiantTraitement) : this(notifiable, identifiantTraitement, true) { }

        /// <summary>
        /// Constructeur de la classe <see cref="FeuilleExecutableClientBase{TNotification}"/>
        /// </summary>
        /// <param name="notifiable">Le receveur de notifications</param>
        /// <param name="identifiantTraitement">L'identifiant du traitement à exécuter</param>
        /// <param name="gestionProgression">Indique si l'exécution doit être en tâche de fond (avec gestion de la progression)</param>
        protected FeuilleExecutableClientBase(INotifiable<TNotification> notifiable, Guid identifiantTraitement, bool gestionProgression)
        {
            if (gestionProgression)
            {
                // A background run reports its progress through the notifiable, so it cannot be
                // null in that mode.
                if (notifiable == null)
                {
                    throw new ArgumentNullException("notifiable");
                }
                _gestionnaireProgressionBdd = new GestionnaireDeProgressionBdd<TNotification>(identifiantTraitement, notifiable);

                //Le composant en arrière plan est là pour éviter le gel de l'interface pendant l'exécution d'un traitement trop long.
                _backgroundWorker = new BackgroundWorker();
                _backgroundWorker.DoWork += BackgroundWorker_DoWork;
                _backgroundWorker.RunWorkerCompleted += _backgroundWorker_RunWorkerCompleted;
            }
            // Without progress handling no worker or manager exists, and Execute runs everything
            // on the calling thread.
            this.EstAsync = gestionProgression;
            this.Notifiable = notifiable;
            this.IdentifiantTraitement = identifiantTraitement;
        }

        void _backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // In background mode the cleanup happens here, after the worker finishes, and not in
            // Execute.
            ApresExecution();
            EventHandler handler = ExecutionTerminee;
            if (handler != null)
            {
                // Sender is the BackgroundWorker. If ExecutionInterne threw, BackgroundWorker puts
                // the exception in e.Error, and ApresExecution has still run.
                handler(sender, e);
            }

            // Reading of the progress started in Execute is stopped only here, after the progress
            // row has been deleted and subscribers notified.
            _gestionnaireProgressionBdd.StopperLecture();

            // Without any subscriber, a failure of ExecutionInterne is raised here, as on the
            // synchronous path.
            if (handler == null && e.Error != null)
            {
                throw new InvalidOperationException("L'exécution du traitement en arrière-plan a échoué.", e.Error);
            }
        }

        /// <summary>
        /// Evenement déclenché au début du thread en arrière-plan.
        /// </summary>
        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            //Execution du traitement en arrière plan
            ExecutionInterne();
        }

        protected void AvantExecution()
        {
            //Création de la progression du traitement en base
            if (_gestionnaireProgressionBdd != null)
            {
                _gestionnaireProgressionBdd.CreerProgressionTraitement();
            }

            AvantExecutionDerivee();
        }

        protected void ApresExecution()
        {
            // The derived hook runs before the progress row is deleted, the reverse of
            // AvantExecution where the row is created first.
            ApresExecutionDerivee();

            if (_gestionnaireProgressionBdd != null)
            {
                //Suppression de la progression du traitement en base
                _gestionnaireProgressionBdd.SupprimerProgressionTraitement();
            }
        }

        protected virtual void AvantExecutionDerivee() { }

        protected virtual void ApresExecutionDerivee() { }


        public override void Execute()
        {
            // The progress row is created before the worker starts, so the reading below has a row
            // to follow.
            AvantExecution();
            if (_gestionnaireProgressionBdd != null)
            {
                //Démarrage du traitement en arrière plan
                _backgroundWorker.RunWorkerAsync();

                //Affichage synchrone 
                _gestionnaireProgressionBdd.LancerLecture();
            }
            else 
            {
                // If ExecutionInterne throws here, ApresExecution and its derived hook are
                // skipped.
                ExecutionInterne();
                ApresExecution();
            }
        }

        #region Implémentation de IDisposable

        /// <summary>
        /// Libère les ressources utilisées.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // No finalizer is shown; this follows the standard dispose pattern for derived
            // classes.
            System.GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Libère le travailleur d'arrière-plan
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_backgroundWorker != null)
                {
                    // The worker exists only when progress handling was requested.
                    _backgroundWorker.Dispose();
                }   
            }
        }

        #endregion
    }
}
