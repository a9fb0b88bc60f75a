using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Executable;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.IO;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Feuille pour le piloteur de l'intégration.
    /// <para/>La feuille gère la partie streaming.
    /// </summary>
    /// <typeparam name="TContext">Type de contexte.</typeparam>
    /// <typeparam name="TSource">Type Source du contexte.</typeparam>
    /// <typeparam name="TDestination">Type destination du contexte.</typeparam>
    /// <typeparam name="TDefinition">Type associé à la définition du traitement.</typeparam>
    /// <typeparam name="TNotification">Le type de notification.</typeparam>
    public abstract class FeuillePiloteExtractionIntegrationClientFichierBase<TContext, TSource, TDestination, TDefinition, TNotification> :
        FeuillePiloteExtractionIntegrationClientBase<TContext, TSource, TDestination, TDefinition, TNotification>

    where TContext : Lanlavik.Data.Transfer.DataTransferContextBase<TSource, TDestination, TDefinition>
    where TSource : Lanlavik.Data.Transfer.IVersionProvider
    where TDestination : Lanlavik.Data.Transfer.IVersionProvider
    where TDefinition : class
    where TNotification : Lanlavik.Data.Transfer.DataTransferNotificationBase, new()
    {
        #region Atributs

        /// <summary>
        /// Le répertoire de travail.
        /// </summary>
        protected DirectoryInfo _repertoireTravail;
        #endregion

        #region Propriétés

        /// <summary>
        /// Type de module pour la gestion du streaming de fichier.
        /// </summary>
        protected abstract TypeModule TypeModule { get; }

        /// <summary>
        /// Permet d'obtenir le mode d'exécution.
        /// </summary>
        protected ModeExtractionIntegration Mode { get; private set; }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur avec valeur par défaut pour la gestion de la progression.
        /// </summary>
        /// <param name="notifiable">Notifieur.</param>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="mode">Mode d'exécution.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement dans le gestionnaire de traitement.</param>
        protected FeuillePiloteExtractionIntegrationClientFichierBase(Lanlavik.Notify.INotifiable<TNotification> notifiable, TContext contexte, ModeExtractionIntegration mode, System.Guid identifiantTraitement)
            : this(notifiable, contexte, mode, identifiantTraitement, true)
        { }

        /// <summary>
        /// Evaluated once, at construction and before the constructor body runs. Later
        /// configuration changes do not affect this pilot, unlike EstServiceDistant in
        /// FeuilleExtractionIntegrationFichier.
        /// </summary>
        private readonly bool _estServiceDistant = ServiceProvider.Instance.CurrentConfigurationType != Lanlavik.ServiceModel.Configuration.ConfigurationType.Local;

        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="notifiable">Notifieur.</param>
        /// <param name="contexte">Contexte de transfert de données.</param>
        /// <param name="mode">Mode d'exécution.</param>
        /// <param name="identifiantTraitement">Identifiant du traitement dans le gestionnaire de traitement.</param>
        /// <param name="gestionProgression">Gestion de la progression.</param>
        protected FeuillePiloteExtractionIntegrationClientFichierBase(INotifiable<TNotification> notifiable, TContext contexte, ModeExtractionIntegration mode, Guid identifiantTraitement, bool gestionProgression)
            : base(notifiable, contexte, identifiantTraitement, gestionProgression)
        {
            // Mode is not validated here. An unknown value only fails in AvantExecutionDerivee.
            Mode = mode;
        }
        #endregion

        #region Méthodes

        /// <inheritdoc/>
        protected override void AvantExecutionDerivee()
        {

            // Base preparation runs before the mode-specific step.
            base.AvantExecutionDerivee();

            switch (this.Mode)
            {
                case ModeExtractionIntegration.Extraction:
                    AvantExtraction();
                    break;
                case ModeExtractionIntegration.Integration:
                    AvantIntegration();
                    break;
                default:
                    // An unknown mode stops the run before any execution takes place.
                    throw new InvalidOperationException("Le mode d'exécution n'existe pas");
            }
        }

        /// <summary>
        /// Permet de gérer le répertoire de travail.
        /// </summary>
        /// <param name="directoryProvider">Le fournisseur du répertoire de travail.</param>
        private void GestionRepertoireTravail(Data.Transfer.IDirectoryProvider directoryProvider)
        {
            // The local directory is kept here and cleared on the context so the processing does
            // not use the local path. The matching "after" step puts it back. A second call before
            // that restore would save null.
            _repertoireTravail = directoryProvider.WorkDirectory;
            directoryProvider.WorkDirectory = null;
        }

        /// <summary>
        /// Extraction from a remote service: the destination directory is set aside until the file
        /// comes back.
        /// </summary>
        private void AvantExtraction()
        {
            // Extraction
            // On supprime le repertoire de travail en cas de service distant puisque le serveur enverra le fichier résultant de l'extraction.
            // Ceci permet d'éviter l'échange du flux.
            if (_estServiceDistant)
            {
                // Throws InvalidCastException if the destination does not implement
                // IDirectoryProvider.
                GestionRepertoireTravail((Data.Transfer.IDirectoryProvider)Contexte.Destination);
            }
        }

        /// <summary>
        /// Integration from a remote service: the source directory is set aside and the file is
        /// sent before execution.
        /// </summary>
        private void AvantIntegration()
        {
            // Intégration
            // Dans le cas ou le service est distant on remplace le répertoire de travail par
            // un répertoire temporraire pour le flux.
            // En effet l'appel est fait par le superviseur client et non pas directement par winDev : on reste donc sur notre code pour échanger le flux.

            if (_estServiceDistant)
            {
                // On sauvegarde dans une variable de classe au cas où en rappelMontrerPlusTard on fait une autre intégration.
                GestionRepertoireTravail((Data.Transfer.IDirectoryProvider)Contexte.Source);
                // The file is read from the saved directory, after the context's directory has
                // been cleared.
                EnvoiFichierParStreaming();
            }
        }

        /// <inheritdoc/>
        protected override void ApresExecutionDerivee()
        {
            // Base cleanup runs before the mode-specific step.
            base.ApresExecutionDerivee();

            switch (this.Mode)
            {
                case ModeExtractionIntegration.Extraction:
                    ApresExtraction();
                    break;
                case ModeExtractionIntegration.Integration:
                    ApresIntegration();
                    break;
                default:
                    throw new InvalidOperationException("Le mode d'exécution n'existe pas");
            }

        }
        /// <summary>
        /// Action sur la gestion après intégration.
        /// </summary>
        private void ApresIntegration()
        {
            // The derived hook runs before the source directory is restored and before the server
            // work directory is deleted.
            ApresIntegration(_estServiceDistant);
            if (_estServiceDistant)
            {
                ((Data.Transfer.IDirectoryProvider)this.Contexte.Source).WorkDirectory = _repertoireTravail;
                // Deletes the server-side work directory tied to this process id, once the local
                // directory has been restored.
                ServiceProviderHelper<IExtractionIntegrationService>.Instance.SupprimerRepertoireTravail(this.IdentifiantTraitement);
            }
        }
        /// <summary>
        /// Permet de retourvenir au bon répertoire après intégration.
        /// </summary>
        /// <param name="estServiceDistant">Indique si le service est distant.</param>
        protected virtual void ApresIntegration(bool estServiceDistant)
        {}

        /// <summary>
        /// Action sur la gestion du service après extraction.
        /// </summary>
        private void ApresExtraction()
        {
            if (_estServiceDistant)
            {
                // The file must be received before the server work directory is deleted.
                ReceptionFichierParStreamingApresExtraction();
                ServiceProviderHelper<IExtractionIntegrationService>.Instance.SupprimerRepertoireTravail(this.IdentifiantTraitement);
            }
        }

        /// <summary>
        /// Envoi par streaming le fichier de flux.
        /// </summary>
        private void EnvoiFichierParStreaming()
        {
            // The process id and module type tell the server where to store the file.
            ParametresEnvoiFichierStream param = new ParametresEnvoiFichierStream { ModuleAppelant = TypeModule, IdentifiantTraitement = IdentifiantTraitement };
            IFichierStreamingService streamingService = ServiceProviderHelper<IFichierStreamingService>.Instance;
            try
            {
                // FileMode.Open requires the file to exist. If it is missing,
                // FileNotFoundException is thrown before any service call.
                using (FileStream streamSource = new FileStream(Path.Combine(_repertoireTravail.FullName, FichierStreamingServiceHelper.DonnerNomFichier(TypeModule)), FileMode.Open))
                {
                    param.InStream = streamSource;
                    // The service is checked before sending, while the source stream is open.
                    streamingService.Check(new ParametersBase());
                    streamingService.EnvoyerFichier(param);
                }
            }
            finally
            {
                // The streaming service is released even when the send fails.
                ServiceStreamingHelper.LibererServiceStreaming(streamingService);
            }
        }

        /// <summary>
        /// Récupère le fichier du flux.
        /// </summary>
        private void ReceptionFichierParStreamingApresExtraction()
        {
            ((Data.Transfer.IDirectoryProvider)Contexte.Destination).WorkDirectory = this._repertoireTravail;
            // The directory is restored on the context before the file is written into it.
            ReceptionFichierParStreaming(this.TypeModule);
        }

        /// <summary>
        /// Permet de récupérer le fichier via le flux.
        /// </summary>
        protected virtual void ReceptionFichierParStreaming(TypeModule typeModule)
        {
            // Same process id and module type as on the sending side, so the server returns the
            // matching file.
            ParametresReceptionFichierStream param = new ParametresReceptionFichierStream { ModuleAppelant = typeModule, IdentifiantTraitement = IdentifiantTraitement };
            IFichierStreamingService streamingService = ServiceProviderHelper<IFichierStreamingService>.Instance;
            try
            {
                using (RetourReceptionFichier returnService = streamingService.RecevoirFichier(param))
                {
                    // A null return writes nothing and reports nothing.
                    if (returnService != null)
                    {
                        // An error is reported, but the stream is still copied to the file after
                        // it.
                        if (returnService.Br != null && !returnService.Br.IsSuccess)
                        {
                            Notifiable.OnError(returnService.Br);
                        }
                        // The saved directory may not exist yet, so it is created before writing.
                        if (!_repertoireTravail.Exists)
                        {
                            _repertoireTravail.Create();
                        }
                        // FileMode.Create overwrites any previous file with that name.
                        using (FileStream streamDestination = new FileStream(Path.Combine(_repertoireTravail.FullName, FichierStreamingServiceHelper.DonnerNomFichier(typeModule)), FileMode.Create))
                        {
                            returnService.Stream.CopyTo(streamDestination);
                        }
                    }
                }
            }
            finally
            {
                // The streaming service is released even when receiving fails.
                ServiceStreamingHelper.LibererServiceStreaming(streamingService);
            }
        }
        #endregion
    }

}
