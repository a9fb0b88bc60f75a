using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using Lanlavik.IO;
using Lanlavik.Notify;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{

    public static class RulesPiloteEchangeBasique
    {
        #region [Public] Méthodes publiques

        /// <summary>
        /// Méthode de traitement à appeler avant l'exécution du traitement d'extraction ou d'intégration.
        /// </summary>
        /// <typeparam name="TSource">Type de la source de données.</typeparam>
        /// <typeparam name="TDestination">Type de la destination de données.</typeparam>
        /// <typeparam name="TDefinition">Définition du contexte d'exécution.</typeparam>
        /// <typeparam name="TNotification">Type de la notification.</typeparam>
        /// <param name="domaineId">Identifiant du domaine courant.</param>
        /// <param name="estTortaliaLive">Indique si l'application courante est Tortalia Live.</param>
        /// <param name="estMachineEmploye">Définit si la machine courante est de type employé.</param>
        /// <param name="modeEchange">Indique le sens de l'échange (Extraction OU Intégration).</param>
        /// <param name="contexte">Contexte d'exécution.</param>
        /// <param name="repertoireTravail">Répertoire de travail.</param>
        /// <param name="notifiable">Objet permettant la remontée de notifications ou d'erreurs durant l'exécution.</param>
        /// <param name="estApplicationParametreeServiceDistant">Indique si l'application est paramaétrée pour fonctionner avec un service distant.</param>
        public static void AvantExecutionTraitement<TSource, TDestination, TDefinition, TNotification>(int domaineId, bool estTortaliaLive, bool estMachineEmploye, ModeExtractionIntegration modeEchange, ContexteEchangeBasique<TSource, TDestination, TDefinition> contexte, DirectoryInfo repertoireTravail, INotifiable<TNotification> notifiable, bool estApplicationParametreeServiceDistant)
            where TSource : IVersionProviderEchangeBasique
            where TDestination : IVersionProviderEchangeBasique
            where TDefinition : DefinitionEchangeBasique
            where TNotification : NotificationEchangeBasique, new()
        {
            try
            {
                // En-tête pour le rapport.
                if (notifiable is IGestionRapportEchangeBasique)
                {
                    StringBuilder sbIntro = new StringBuilder();
                    if (modeEchange == ModeExtractionIntegration.Extraction)
                    {
                        sbIntro.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportEnteteExtraction", CultureInfo.CurrentUICulture), DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
                    }
                    else
                    {
                        sbIntro.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportEnteteIntegration", CultureInfo.CurrentUICulture), RulesEchangeBasique.DonnerNomReferenceFichierTraiterPourRapport(contexte.Definition), DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
                    }
                    sbIntro.AppendLine(ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportLigneSeparation", CultureInfo.CurrentUICulture));
                    ((IGestionRapportEchangeBasique)notifiable).CreerRapport(sbIntro.ToString());
                }

                if (modeEchange == ModeExtractionIntegration.Integration)
                {
                    // Opérations supplémentaires pour une intégration

                    // Vérifier qu'on a un conteneur valide à intégrer
                    if (File.Exists(contexte.Definition.CheminFichierEchange))
                    {
                        if (RulesEchangeBasique.EstFichierEchangeValide(contexte.Definition.CheminFichierEchange, contexte.Definition.IdentifiantEchange))
                        {
                            // Préparer les données pour le traitement
                            PrepareIntegrationFichier(domaineId, estTortaliaLive, estMachineEmploye, modeEchange, contexte, repertoireTravail, notifiable, estApplicationParametreeServiceDistant);
                        }
                        else
                        {
                            OnError(notifiable, COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurFichierEchangeNonValide", CultureInfo.CurrentUICulture, RulesEchangeBasique.DonnerNomReferenceFichierTraiterPourRapport(contexte.Definition)));
                        }
                    }
                    else
                    {
                        OnError(notifiable, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurFichierImportNonTrouve", CultureInfo.CurrentUICulture, contexte.Definition.CheminFichierEchange));
                    }
                }
            }
            catch (Exception ex)
            {
                notifiable.OnError(ex, default(TNotification));
            }
        }

        /// <summary>
        /// Méthode de traitement à appeler après l'exécution du traitement d'extraction ou d'intégration.
        /// </summary>
        /// <typeparam name="TSource">Type de la source de données.</typeparam>
        /// <typeparam name="TDestination">Type de la destination de données.</typeparam>
        /// <typeparam name="TDefinition">Définition du contexte d'exécution.</typeparam>
        /// <typeparam name="TNotification">Type de la notification.</typeparam>
        /// <param name="modeEchange">Indique le sens de l'échange (Extraction OU Intégration).</param>
        /// <param name="contexte">Contexte d'exécution.</param>
        /// <param name="repertoireTravail">Répertoire de travail.</param>
        /// <param name="notifiable">Objet permettant la remontée de notifications ou d'erreurs durant l'exécution.</param>
        /// <param name="estApplicationParametreeServiceDistant">Indique si l'application est paramaétrée pour fonctionner avec un service distant.</param>
        public static void ApresExecutionTraitement<TSource, TDestination, TDefinition, TNotification>(ModeExtractionIntegration modeEchange, ContexteEchangeBasique<TSource, TDestination, TDefinition> contexte, DirectoryInfo repertoireTravail, INotifiable<TNotification> notifiable, bool estApplicationParametreeServiceDistant)
            where TSource : IVersionProviderEchangeBasique
            where TDestination : IVersionProviderEchangeBasique
            where TDefinition : DefinitionEchangeBasique
            where TNotification : NotificationEchangeBasique, new()
        {
            try
            {
                if (modeEchange == ModeExtractionIntegration.Extraction)
                {
                    // Préparer le conteneur final de l'extraction.
                    // ------- Etape 1 : Extraire le contenu du répertoire de travail pour le mettre à disposition pour le service distant.
                    bool extractionDistantReussie = true;
                    if (estApplicationParametreeServiceDistant)
                    {
                        extractionDistantReussie = ExtrairePackageServiceDistant(repertoireTravail, notifiable);
                    }

                    // -------- Etape 2 : Lancer une exception si le fichier DataTransfer n'a pas été généré !
                    // Le fichier DataTransfer est toujours généré lors de l'extraction, normalement.
                    // Si le fichier est manquant, on lance une erreur car l'extraction n'est pas correcte (écart de destination ou autre)
                    if (extractionDistantReussie && !File.Exists(Path.Combine(repertoireTravail.FullName, CstEchangeBasique.FichierDataTransfer)))
                    {
                        extractionDistantReussie = false;
                        OnError(notifiable, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurFichierExportNonGenere", CultureInfo.CurrentUICulture));
                    }

                    // ------- Etape 3 : Créer le fichier contenant tous les éléments produits par l'extraction au terme du traitement.
                    if (extractionDistantReussie)
                    {
                        bool extractionDistantCreationFichySucces = GenererConteneurFinalExtraction(modeEchange, repertoireTravail, contexte.Definition.FichiersPackage);
                        if (extractionDistantCreationFichySucces)
                        {
                            // ------- Etape 4 : Copier le fichier produit à l'emplacement du fichier de transfert
                            //           Si le répertoire n'existe pas, on le créé.
                            // On ajoute la signature AVANT le déplacement du fichier résultat d'extraction.
                            SignatureEchangesRules.AjouterSignatureDansArchive(new FileInfo(Path.Combine(repertoireTravail.FullName, CstEchangeBasique.FichierConteneurGlobal)));

                            string directoryPath = Path.GetDirectoryName(contexte.Definition.CheminFichierEchange);
                            if (!string.IsNullOrEmpty(directoryPath) && !Directory.Exists(directoryPath))
                            {
                                Directory.CreateDirectory(directoryPath);
                            }
                            File.Copy(Path.Combine(repertoireTravail.FullName, CstEchangeBasique.FichierConteneurGlobal), contexte.Definition.CheminFichierEchange, true);
                        }
                        else
                        {
                            OnError(notifiable, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurCreationFichierResultatExport", CultureInfo.CurrentUICulture));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                notifiable.OnError(ex, default(TNotification));
            }
            finally
            {
                // Appeler la finalisation.
                FinaliserTraitement(modeEchange, repertoireTravail, notifiable);
            }
        }

        /// <summary>
        /// Finaliser le traitement effectué.
        /// </summary>
        /// <typeparam name="TNotification">Type de la notification.</typeparam>
        /// <param name="modeEchange">Indique le sens de l'échange (Extraction OU Intégration).</param>
        /// <param name="repertoireTravail">Répertoire de travail.</param>
        /// <param name="notifiable">Objet permettant la remontée de notifications ou d'erreurs durant l'exécution.</param>
        public static void FinaliserTraitement<TNotification>(ModeExtractionIntegration modeEchange, DirectoryInfo repertoireTravail, INotifiable<TNotification> notifiable)
            where TNotification : NotificationEchangeBasique, new()
        {
            try
            {
                // Fermer le dialogue de progression.
                if (notifiable is IGestionProgressionEchangeBasique)
                {
                    ((IGestionProgressionEchangeBasique)notifiable).FermerFenetreProgression();
                }
            }
            finally
            {
                // On détruit le répertoire temporaire de travail s'il existe.
                if (repertoireTravail != null && repertoireTravail.Exists)
                {
                    repertoireTravail.Delete(true);
                }

                // Pied pour le rapport.
                if (notifiable is IGestionRapportEchangeBasique)
                {
                    StringBuilder sbIntro = new StringBuilder();
                    sbIntro.AppendLine(ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportLigneSeparation", CultureInfo.CurrentUICulture));

                    if (modeEchange == ModeExtractionIntegration.Extraction)
                    {
                        sbIntro.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportPiedExtraction", CultureInfo.CurrentUICulture), DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
                    }
                    else
                    {
                        sbIntro.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportPiedIntegration", CultureInfo.CurrentUICulture), DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
                    }
                    ((IGestionRapportEchangeBasique)notifiable).CloturerRapport(sbIntro.ToString());
                }

                if (notifiable is IGestionRapportVisuelleEchangeBasique)
                {
                    ((IGestionRapportVisuelleEchangeBasique)notifiable).AfficherRapport();
                }
            }
        }

        /// <summary>
        /// Créer le répertoire de travail pour un echange basique.
        /// </summary>
        /// <param name="traitementId">Identifiant du traitement.</param>
        /// <returns>Le répertoire temporaire de travail.</returns>
        public static DirectoryInfo CreerRepertoireTravail(Guid traitementId)
        {
            DirectoryInfo repertoireTravail = new DirectoryInfo(Path.Combine(Path.GetTempPath(), "EchangeBasique-" + traitementId.ToString()));
            repertoireTravail.Create();
            return repertoireTravail;
        }
        #endregion

        #region [Private] Méthodes privées
        private static bool GenererConteneurFinalExtraction(ModeExtractionIntegration modeEchange, DirectoryInfo repertoireTravail, List<string> fichiersSpecifiquesPackage)
        {
            return CreerPackageEchange(modeEchange, repertoireTravail, CstEchangeBasique.FichierConteneurGlobal, fichiersSpecifiquesPackage);
        }

        private static bool CreerPackagePourServiceDistant(ModeExtractionIntegration modeEchange, DirectoryInfo repertoireTravail, List<string> fichiersSpecifiquesPackage)
        {
            return CreerPackageEchange(modeEchange, repertoireTravail, FichierStreamingServiceHelper.DonnerNomFichier(TypeModule.EchangeBasique), fichiersSpecifiquesPackage);
        }

        private static bool CreerPackageEchange(ModeExtractionIntegration modeEchange, DirectoryInfo repertoireTravail, string nomFichierPackage, List<string> fichiersSpecifiquesPackage)
        {
            bool creationReussie = false;
            if (repertoireTravail.Exists)
            {
                using (IFileSetWriter fsw = FileSetHelper.CreateFileSetWriter(Path.Combine(repertoireTravail.FullName, nomFichierPackage), FileSetMode.Create, FileSetCompressionLevel.Fast))
                {
                    if (File.Exists(Path.Combine(repertoireTravail.FullName, CstEchangeBasique.FichierDataTransfer)))
                    {
                        fsw.AddFile(CstEchangeBasique.FichierDataTransfer, Path.Combine(repertoireTravail.FullName, CstEchangeBasique.FichierDataTransfer));
                        creationReussie = true;
                    }
                    if (modeEchange == ModeExtractionIntegration.Extraction)
                    {
                        if (File.Exists(Path.Combine(repertoireTravail.FullName, CstEchangeBasique.FichierParametresTransfert)))
                        {
                            fsw.AddFile(CstEchangeBasique.FichierParametresTransfert, Path.Combine(repertoireTravail.FullName, CstEchangeBasique.FichierParametresTransfert));
                        }
                        else
                        {
                            creationReussie = false;
                        }
                    }
                    if (!EnumerableHelper.IsEmpty(fichiersSpecifiquesPackage))
                    {
                        foreach (string nomFichierSpecific in fichiersSpecifiquesPackage)
                        {
                            if (File.Exists(Path.Combine(repertoireTravail.FullName, nomFichierSpecific)))
                            {
                                fsw.AddFile(nomFichierSpecific, Path.Combine(repertoireTravail.FullName, nomFichierSpecific));
                            }
                        }
                    }
                    fsw.Save();
                }
            }
            return creationReussie;
        }

        /// <summary>
        /// Méthode qui permet d'extraire le contenu du package ramené depuis le Serveur d'échanges pour mettre à jours ces données dans le répertoire de l'application.
        /// </summary>
        /// <typeparam name="TNotification">Type de notification associé au processus</typeparam>
        /// <param name="repertoireTravail">Répertoire de travail de l'application.</param>
        /// <param name="notifiable">Objet de gestion des notifications.</param>
        /// <returns>True si l'opération de récupération s'est bien déroulée.</returns>
        private static bool ExtrairePackageServiceDistant<TNotification>(DirectoryInfo repertoireTravail, INotifiable<TNotification> notifiable)
            where TNotification : NotificationEchangeBasique, new()
        {
            string fichierTelecharge = Path.Combine(repertoireTravail.FullName, FichierStreamingServiceHelper.DonnerNomFichier(TypeModule.EchangeBasique));
            if (File.Exists(fichierTelecharge) && new FileInfo(fichierTelecharge).Length > 0)
            {
                try
                {
                    FileSetHelper.ExtractFileSet(fichierTelecharge, repertoireTravail.FullName);
                }
                catch (FileSetException)
                {
                    BusinessResult brEchec = new BusinessResult();
                    brEchec.AddError(0, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurExceptionExtractionPackageDistant", CultureInfo.CurrentUICulture));
                    notifiable.OnError(brEchec);
                    return false;
                }
            }
            else
            {
                BusinessResult brEchec = new BusinessResult();
                brEchec.AddError(0, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurPackageDistantNonTrouve", CultureInfo.CurrentUICulture));
                notifiable.OnError(brEchec);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Action à réaliser afin de préparer toutes les informations nécessaire pour l'intégration d'un fichier.
        /// </summary>
        /// <typeparam name="TSource">Type de la source de données.</typeparam>
        /// <typeparam name="TDestination">Type de la destination de données.</typeparam>
        /// <typeparam name="TDefinition">Définition du contexte d'exécution.</typeparam>
        /// <typeparam name="TNotification">Type de la notification.</typeparam>
        /// <param name="domaineId">Identifiant du domaine courant.</param>
        /// <param name="estTortaliaLive">Indique si l'application courante est Tortalia Live.</param>
        /// <param name="estMachineEmploye">Définit si la machine courante est de type employé.</param>
        /// <param name="modeEchange">Indique le sens de l'échange (Extraction OU Intégration).</param>
        /// <param name="contexte">Contexte d'exécution.</param>
        /// <param name="repertoireTravail">Répertoire de travail.</param>
        /// <param name="notifiable">Objet permettant la remontée de notifications ou d'erreurs durant l'exécution.</param>
        /// <param name="estApplicationParametreeServiceDistant">Indique si l'application est paramétrées pour fonctionner avec un service distant.</param>
        private static void PrepareIntegrationFichier<TSource, TDestination, TDefinition, TNotification>(int domaineId, bool estTortaliaLive, bool estMachineEmploye, ModeExtractionIntegration modeEchange, ContexteEchangeBasique<TSource, TDestination, TDefinition> contexte, DirectoryInfo repertoireTravail, INotifiable<TNotification> notifiable, bool estApplicationParametreeServiceDistant)
            where TSource : IVersionProviderEchangeBasique
            where TDestination : IVersionProviderEchangeBasique
            where TDefinition : DefinitionEchangeBasique
            where TNotification : NotificationEchangeBasique, new()
        {
            // Etape 1 : Charger le fichier sélectionné par l'utilisateur pour l'intégrer
            string cheminFichierTemporaire = Path.Combine(repertoireTravail.FullName, CstEchangeBasique.FichierConteneurGlobal);
            File.Copy(contexte.Definition.CheminFichierEchange, cheminFichierTemporaire, true);

            // Etape 2 : Dézipper le fichier sélectionné afin de récupérer son contenu
            ExtraireConteneurInitialIntegration(repertoireTravail, cheminFichierTemporaire, notifiable);
            BusinessResult<bool> controleSignature = SignatureEchangesRules.ControlerSignature(new FileInfo(Path.Combine(repertoireTravail.FullName, CstEchangeBasique.FichierConteneurGlobal)));
            if ((controleSignature.IsSuccess && controleSignature.Value) || (estMachineEmploye && CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.POSTESL, false)))
            {
                ValiderEtPreparerParametresEchange(domaineId, estTortaliaLive, estMachineEmploye, modeEchange, contexte, repertoireTravail, notifiable, estApplicationParametreeServiceDistant);
            }
            else
            {
                OnError(notifiable, COBusinessErrorKinds.DonneeIncorrecte, controleSignature.GetAllViolationMessages());
            }
        }

        /// <summary>
        /// Charger le paramétrage de l'échange basique.
        /// </summary>
        /// <typeparam name="TSource">Type de la source de données.</typeparam>
        /// <typeparam name="TDestination">Type de la destination de données.</typeparam>
        /// <typeparam name="TDefinition">Définition du contexte d'exécution.</typeparam>
        /// <typeparam name="TNotification">Type de la notification.</typeparam>
        /// <param name="domaineId">Identifiant du domaine courant.</param>
        /// <param name="estTortaliaLive">Indique si l'application courante est Tortalia Live.</param>
        /// <param name="estMachineEmploye">Définit si la machine courante est de type employé.</param>
        /// <param name="modeEchange">Indique le sens de l'échange (Extraction OU Intégration).</param>
        /// <param name="contexte">Contexte d'exécution.</param>
        /// <param name="repertoireTravail">Répertoire de travail.</param>
        /// <param name="notifiable">Objet permettant la remontée de notifications ou d'erreurs durant l'exécution.</param>
        /// <param name="estApplicationParametreeServiceDistant">Indique si l'application est paramaétrée pour fonctionner avec un service distant.</param>
        private static void ValiderEtPreparerParametresEchange<TSource, TDestination, TDefinition, TNotification>(int domaineId, bool estTortaliaLive, bool estMachineEmploye, ModeExtractionIntegration modeEchange, ContexteEchangeBasique<TSource, TDestination, TDefinition> contexte, DirectoryInfo repertoireTravail, INotifiable<TNotification> notifiable, bool estApplicationParametreeServiceDistant)
            where TSource : IVersionProviderEchangeBasique
            where TDestination : IVersionProviderEchangeBasique
            where TDefinition : DefinitionEchangeBasique
            where TNotification : NotificationEchangeBasique, new()
        {
            // Récuperer le fichier .xml des droits (si existant)
            ParametresEchangeBasique paramsEchange = RulesEchangeBasique.LireFichierParametresEchange(repertoireTravail.FullName, estTortaliaLive, domaineId);
            if (paramsEchange != null)
            {
                // Affecter les droits à la configuration
                contexte.Definition.ParametrageDroits = paramsEchange.GestionDroits;

                // Affecter à la source la version des données du fichier d'échange.
                TSource source = contexte.Source;
                source.Version = COVersionHelper.ConvertFrom(paramsEchange.VersionDonnees);

                // S'il n'y a pas de droits on ne continue pas le traitement
                if (RulesEchangeBasique.EstRemonteeEchangePossible(contexte.Definition.ParametrageDroits, domaineId, estMachineEmploye))
                {
                    if (estApplicationParametreeServiceDistant && !CreerPackagePourServiceDistant(modeEchange, repertoireTravail, contexte.Definition.FichiersPackage))
                    {
                        OnError(notifiable, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurPreparationFichierTransfertServeur", CultureInfo.CurrentUICulture, RulesEchangeBasique.DonnerNomReferenceFichierTraiterPourRapport(contexte.Definition)));
                    }
                }
                else
                {
                    OnError(notifiable, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurDomaineNonAutorise", CultureInfo.CurrentUICulture, RulesEchangeBasique.DonnerNomReferenceFichierTraiterPourRapport(contexte.Definition)));
                }
            }
            else
            {
                OnError(notifiable, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurChargementFichierParametresEchange", CultureInfo.CurrentUICulture, RulesEchangeBasique.DonnerNomReferenceFichierTraiterPourRapport(contexte.Definition)));
            }
        }

        /// <summary>
        /// Méthode d'extraction du conteneur d'import pour préparer l'intégration
        /// </summary>
        /// <param name="repertoireTravail">Répertoire de travail temporaire</param>
        /// <param name="nomFichier">Nom du fichier à extraire</param>
        /// <param name="notifiable">Objet permettant la remontée de notifications ou d'erreurs durant l'exécution.</param>
        private static void ExtraireConteneurInitialIntegration<TNotification>(DirectoryInfo repertoireTravail, string nomFichier, INotifiable<TNotification> notifiable)
            where TNotification : NotificationEchangeBasique, new()
        {
            try
            {
                FileSetHelper.ExtractFileSet(nomFichier, repertoireTravail.FullName);
            }
            catch (FileSetException)
            {
                BusinessResult brEchec = new BusinessResult();
                brEchec.AddError(0, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.ErreurExceptionExtractionFichierAIntegrer", CultureInfo.CurrentUICulture));
                notifiable.OnError(brEchec);
            }
        }

        private static void OnError<TNotification>(INotifiable<TNotification> notifiable, string messageErreur)
            where TNotification : NotificationEchangeBasique, new()
        {
            OnError(notifiable, BusinessErrorKinds.Empty, messageErreur);
        }

        private static void OnError<TNotification>(INotifiable<TNotification> notifiable, int errorKind, string messageErreur)
            where TNotification : NotificationEchangeBasique, new()
        {
            BusinessResult bResult = new BusinessResult();
            bResult.AddError(errorKind, messageErreur);
            notifiable.OnError(bResult);
        }
        #endregion
    }
}
