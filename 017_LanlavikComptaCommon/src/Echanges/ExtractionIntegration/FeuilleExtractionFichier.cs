using System;
using System.IO;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{

    /// <summary>
    /// Implémentation d'une feuille d'extraction basée sur l'envoi des résultats sous forme de fichier.
    /// </summary>
    /// <typeparam name="TContext">Contexte de transfert de données.</typeparam>
    /// <typeparam name="TSource">Type Source du contexte.</typeparam>
    /// <typeparam name="TDestination">Type destination du contexte.</typeparam>
    /// <typeparam name="TDefinition">Définition du traitement. (Un identifiant ou un objet)</typeparam>
    /// <typeparam name="TNotification">Le type de notification.</typeparam>
    /// <typeparam name="TResultat">Type du résultat de la méthode.</typeparam>
    /// <typeparam name="TMethodeStreaming">Type de la mathode d'extraction par streaming.</typeparam>
    /// <typeparam name="TParametreStreaming">Type du paramètre du streaming.</typeparam>
    /// <typeparam name="TRetourStreaming">Type du retour du streaming.</typeparam>
    public abstract class FeuilleExtractionFichier<TContext, TSource, TDestination, TDefinition, TNotification, TResultat, TMethodeStreaming, TParametreStreaming, TRetourStreaming>
        : FeuilleExtractionIntegrationFichier<TContext, TSource, TDestination, TDefinition, TNotification, TResultat>
        where TContext : Lanlavik.Data.Transfer.DataTransferContextBase<TSource, TDestination, TDefinition>
        where TSource : Lanlavik.Data.Transfer.IVersionProvider
        where TDestination : Lanlavik.Data.Transfer.IVersionProvider
        where TDefinition : class
        where TNotification : Lanlavik.Data.Transfer.DataTransferNotificationBase, new()
        where TMethodeStreaming : MethodeExtractionStreaming<TContext, TSource, TDestination, TDefinition, TResultat, TParametreStreaming, TRetourStreaming>
        where TParametreStreaming : ParametresExtractionStreaming<TContext, TSource, TDestination, TDefinition>, new()
        where TRetourStreaming : RetourExtractionStreaming<TResultat>
    {

        #region Propriétés


        /// <summary>
        /// Mathode à executer pour l'extraction du flux.
        /// </summary>
        protected abstract TMethodeStreaming MethodeStreaming { get; }
        #endregion


        #region Méthodes

        /// <summary>
        /// Permet le streaming des données du flux.
        /// Elle copie le flux vers le répertoire de travail du contexte destination en créant un fichier Xml de nom prédéfini.
        /// </summary>
        /// <param name="stream">Le stream résultant de la méthode.</param>
        private void StreamVersFichier(Stream stream)
        {
            // On vérifie si la propriété destination de contexte permet la récupération d'un répertoire de travail.
            if (!(Contexte.Destination is Data.Transfer.IDirectoryProvider directoryProvider))
            {
                // The destination must expose a work directory. If it does not, an
                // InvalidCastException with no message stops the job.
                throw new InvalidCastException();
            }
            if (!directoryProvider.WorkDirectory.Exists)
            {
                // The directory is created first because FileStream cannot create a file in a
                // missing folder.
                directoryProvider.WorkDirectory.Create();
            }

            // On copie le stream qui nous revient en fichier qui doit être nommé comme le nom prédéfini pour le type de module.

            using (System.IO.FileStream filestream = new FileStream(Path.Combine(directoryProvider.WorkDirectory.FullName, FichierStreamingServiceHelper.DonnerNomFichier(TypeModule)), System.IO.FileMode.Create))
            {
                // FileMode.Create overwrites any earlier file with the same name. The name comes
                // from TypeModule so the reading side can find the file.
                stream.CopyTo(filestream);
            }
        }


        /// <summary>
        /// Permet d'executer le processus d'intregration en streaming.
        /// </summary>
        /// <returns>Retourne l'identifiant de l'intégration.</returns>
        protected override Data.BusinessResult<TResultat> ExecutionParStreaming()
        {
            // Results from the streaming call are merged into this new result and never replace
            // it.
            Data.BusinessResult<TResultat> resultat = new Data.BusinessResult<TResultat>();
            // The returned streaming object is disposed before the connector. The stream must
            // therefore be fully copied inside the inner using.
            using (TMethodeStreaming connector = MethodeStreaming)
            {
                using (TRetourStreaming returnStreaming = connector.Methode(new TParametreStreaming()
                {
                    Contexte = Contexte,
                    IdentifiantTraitement = IdentifiantTraitement,
                    ModuleAppelant = TypeModule
                }))
                {
                    // Server errors are merged even on failure. Value and the file are set only on
                    // success, so a failed extraction writes no file.
                    resultat.Merge(returnStreaming.Br);
                    if (returnStreaming.Br.IsSuccess)
                    {
                        resultat.Value = returnStreaming.Resultat;
                        // Value is set before the copy. If the copy throws, the exception leaves
                        // this method and the result is not returned.
                        StreamVersFichier(returnStreaming.Stream);
                    }
                }
            }
            return resultat;
        }
        #endregion



        #region Constructeurs
        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement dans le gestionnaire de traitement.</param>
        /// <param name="gestionProgression"><see langword="true"/> pour gérér la progression.</param>
        protected FeuilleExtractionFichier(TContext contexte, Lanlavik.Notify.INotifiable<TNotification> notifiable,
            Guid identifiantTraitement, bool gestionProgression)
            : base(contexte, notifiable, identifiantTraitement, gestionProgression)
        { }

        #endregion
    }

}
