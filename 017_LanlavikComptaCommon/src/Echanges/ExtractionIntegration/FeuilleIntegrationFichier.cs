using Lanlavik.ServiceModel.Streaming;
using System;
using System.IO;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Implémentation d'une feuille d'intégration.
    /// <para/>La feuille gère un flux et du mode streaming : Lecture des fichiers.
    /// </summary>
    /// <typeparam name="TContext">Contexte de transfert de données.</typeparam>
    /// <typeparam name="TSource">Type Source du contexte.</typeparam>
    /// <typeparam name="TDestination">Type destination du contexte.</typeparam>
    /// <typeparam name="TDefinition">Définition du traitement. (Un identifiant ou un objet)</typeparam>
    /// <typeparam name="TNotification">Le type de notification.</typeparam>
    /// <typeparam name="TResultat">Type du résultat de la méthode.</typeparam>
    /// <typeparam name="TMethodeStreaming">Type de la mathode d'intégration par streaming.</typeparam>
    /// <typeparam name="TParametreStreaming">Type du paramètre du streaming.</typeparam>
    /// <typeparam name="TRetourStreaming">Type du retour du streaming.</typeparam>
    public abstract class FeuilleIntegrationFichier<TContext, TSource, TDestination, TDefinition, TNotification, TResultat, TMethodeStreaming, TParametreStreaming, TRetourStreaming>
        : FeuilleExtractionIntegrationFichier<TContext, TSource, TDestination, TDefinition, TNotification, TResultat>
        where TContext : Lanlavik.Data.Transfer.DataTransferContextBase<TSource, TDestination, TDefinition>
        where TSource : Lanlavik.Data.Transfer.IVersionProvider
        where TDestination : Lanlavik.Data.Transfer.IVersionProvider
        where TDefinition : class
        where TNotification : Lanlavik.Data.Transfer.DataTransferNotificationBase, new()
        where TMethodeStreaming : MethodeIntegrationStreaming<TContext, TSource, TDestination, TDefinition, TParametreStreaming, TRetourStreaming>
        where TParametreStreaming : ParametresIntegrationStreaming<TContext, TSource, TDestination, TDefinition>, new()
        where TRetourStreaming : RetourIntegrationStreaming<TResultat>
    {

        #region Propriétés


        /// <summary>
        /// Mathode à executer pour l'intégration du flux.
        /// </summary>
        protected abstract TMethodeStreaming MethodeStreaming { get; }
        #endregion

        #region Méthodes


        /// <summary>
        /// Permet d'executer le processus d'intregration en streaming.
        /// </summary>
        /// <returns>Retourne le résultat l'intégration.</returns>
        protected sealed override Data.BusinessResult<TResultat> ExecutionParStreaming()
        {
            // Server results are merged into this new result.
            Data.BusinessResult<TResultat> resultat = new Data.BusinessResult<TResultat>();

            // On vérifie si la propriété source de contexte permet la récupération d'un répertoire de travail.
            if (!(Contexte.Source is Data.Transfer.IDirectoryProvider directoryProvider))
            {
                // The source must expose a work directory. If it does not, an InvalidCastException
                // with no message stops the job.
                throw new InvalidCastException();
            }
            // The connector is disposed last, after the file stream and the returned object.
            using (TMethodeStreaming connector = MethodeStreaming)
            {
                // On ouvre le flux sous forme de stream depuis le répertoire de traivail dont le path est définit par le nom du module d'échange.
                using (FileStream sourceStream = new FileStream(
                    Path.Combine(directoryProvider.WorkDirectory.FullName, FichierStreamingServiceHelper.DonnerNomFichier(TypeModule)), FileMode.Open))
                {

                    // On appelle la méthode défini dans le TMethodeStreamming à l'aide du paramètre TParametreStreamming.
                    using (TRetourStreaming returnStreaming = connector.Methode(new TParametreStreaming()
                    {
                        Contexte = Contexte,
                        IdentifiantTraitement = IdentifiantTraitement,
                        ModuleAppelant = TypeModule,
                        InStream = sourceStream
                    }))
                    {
                        // Server errors are merged even on failure.
                        resultat.Merge(returnStreaming.Br);
                        // Value is set only when the server call succeeds.
                        if (returnStreaming.Br.IsSuccess)
                        {
                            resultat.Value = returnStreaming.Resultat;
                        }
                    }
                }
            }
            return resultat;
        }
        #endregion

        #region Coonstructeurs
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement dans le gestionnaire de traitement.</param>
        /// <param name="gestionProgression"><see langword="true"/> pour gérér la progression.</param>
        protected FeuilleIntegrationFichier(TContext contexte, Lanlavik.Notify.INotifiable<TNotification> notifiable,
            Guid identifiantTraitement, bool gestionProgression)
            : base(contexte, notifiable, identifiantTraitement, gestionProgression)
        { }

        #endregion

    }

}
