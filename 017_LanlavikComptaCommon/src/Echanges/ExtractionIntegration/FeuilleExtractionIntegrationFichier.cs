using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Data;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;
using System;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Implémentation d'une feuille d'extraction ou d'intégration.ù 
    /// <para/>La feuille gère un flux et du mode streaming : avant exécution, pendant exécution, après exécution, lecture et écriture des fichiers.
    /// </summary>
    /// <typeparam name="TContext">Contexte de transfert de données.</typeparam>
    /// <typeparam name="TSource">Type Source du contexte.</typeparam>
    /// <typeparam name="TDestination">Type destination du contexte.</typeparam>
    /// <typeparam name="TDefinition">Définition du traitement. (Un identifiant ou un objet)</typeparam>
    /// <typeparam name="TNotification">Le type de notification.</typeparam>
    /// <typeparam name="TResultat">Type du résultat de la méthode.</typeparam>
    public abstract class FeuilleExtractionIntegrationFichier<TContext, TSource, TDestination, TDefinition, TNotification, TResultat>
    : Lanlavik.CFGIP.Common.Executable.FeuilleExecutableClientBase<TNotification>
        where TContext : Lanlavik.Data.Transfer.DataTransferContextBase<TSource, TDestination, TDefinition>
        where TSource : Lanlavik.Data.Transfer.IVersionProvider
        where TDestination : Lanlavik.Data.Transfer.IVersionProvider
        where TDefinition : class
        where TNotification : Lanlavik.Data.Transfer.DataTransferNotificationBase, new()
    {
        #region Propriétés

        /// <summary>
        /// Type du module pour le streaming.
        /// </summary>
        protected abstract TypeModule TypeModule { get; }

        /// <summary>
        /// Permet d'obetnir la méthode appelée pour l'intégration.
        /// </summary>
        /// <returns>La méthode à appelé.</returns>
        protected abstract Func<TContext, Guid, Data.BusinessResult<TResultat>> Methode { get; }
        /// <summary>
        /// Le contexte.
        /// </summary>
        protected TContext Contexte { get; private set; }

        /// <summary>
        /// Indique si le service est distant.
        /// </summary>
        protected bool EstServiceDistant
        {
            get
            {
                // Any configuration other than PasService counts as remote. It is read on every
                // access, so it follows the current configuration.
                return ServiceProvider.Instance.CurrentConfigurationType != Lanlavik.ServiceModel.Configuration.ConfigurationType.Local;
            }
        }
        #endregion

        #region Méthodes de réponse

        /// <summary>
        /// Permet d'executer le processus d'intregration en streaming.
        /// </summary>
        /// <returns>Retourne l'identifiant de l'intégration.</returns>
        protected abstract Data.BusinessResult<TResultat> ExecutionParStreaming();

        /// <summary>
        /// Résultat de la méthode appelée.
        /// </summary>
        public Data.BusinessResult<TResultat> Resultat { get; protected set; }

        /// <inheritdoc/>
        protected sealed override void ExecutionInterne()
        {
            // An asynchronous run copies the main singleton's service configuration first. This
            // must happen before EstServiceDistant is read, because that value depends on it.
            if (EstAsync)
            {
                ServiceProvider.Instance.ChangeConfigWithCurrentConfigOfMainSingleton();
            }
            // Remote service: the data goes through streaming. Local service: Methode is called
            // directly.
            if (EstServiceDistant)
            {
                // On passe en mode streaming
                Resultat = ExecutionParStreaming();
            }
            else
            {
                // Sinon on appelle la méthode directement
                Resultat = Methode(Contexte, IdentifiantTraitement);
            }
            // Merge des résultats de l'exécution.
            Notifiable.BusinessResult.Merge(Resultat);
            // Resultat is used without a null check, so both Methode and ExecutionParStreaming
            // must always return an instance.
            if (!Resultat.IsSuccess)
            {
                Notifiable.OnError(Resultat);
            }
        }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="notifiable">Notifieur.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement dans le gestionnaire de traitement.</param>
        /// <param name="gestionProgression"><see langword="true"/> pour gérér la progression.</param>
        protected FeuilleExtractionIntegrationFichier(TContext contexte, INotifiable<TNotification> notifiable, Guid identifiantTraitement, bool gestionProgression)
            : base(notifiable, identifiantTraitement, gestionProgression)
        {
            // Stored as given with no null check.
            Contexte = contexte;
        }
        #endregion

    }

}
