/*
 * Finishes a transfer between posts and server and copies transfer settings onto this machine. It
 * closes the report with a singular or plural end line, and it checks for or deletes a user-stop
 * marker file in the report folder. Preferences come either from a local parametrage file or from
 * the central server's services, and each is saved again through the local service under this
 * machine's name. The cached transfer preferences are cleared after successful saves, and
 * collaborative parametrage is merged into the local copy except on a server post. After a
 * successful, uncancelled send, the dossier gets its last-send date and central location recorded
 * and is switched to Reception, while the reception entry points start a monitor (100 steps per
 * dossier) and turn exceptions into business errors.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Editions.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using System;
using System.Globalization;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    /// <summary>
    ///     Gestion des "Transferts entre postes et serveur".
    /// </summary>
    public partial class GestionTransfPS : GestionTransfertBase
    {
        #region Méthodes

        #region Méthodes concernant les erreurs

        /// <summary>
        /// Writes the closing report line: exactly one dossier uses the singular resource, and any
        /// other count, such as 0 or 3, uses the plural one, which also receives the count. Both
        /// show the current short date and time. FinEcritureRapport runs even when no report file
        /// is open.
        /// </summary>
        private void FinaliseFichierRapport(int nbDossiers)
        {
            if (FichierRapport != null)
            {
                if (nbDossiers == 1)
                {
                    string messageFinDossiersTraite = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneFinRapportEnvoiSingulier", CultureInfo.CurrentUICulture, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
                    FichierRapport.WriteLine(messageFinDossiersTraite);
                }
                else
                {
                    string messageFinDossiersTraite = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneFinRapportEnvoi", CultureInfo.CurrentUICulture, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), nbDossiers);
                    FichierRapport.WriteLine(messageFinDossiersTraite);
                }
            }

            FinEcritureRapport();

        }

        /// <summary>
        /// Uses the number of dossiers in the current action, so _parametreAction and its
        /// CodesDossiers must be set before this is called.
        /// </summary>
        private void FinaliseFichierRapport()
        {
            FinaliseFichierRapport(_parametreAction.CodesDossiers.Count);
        }

        #endregion

        #region Méthodes diverses

        /// <summary>
        /// Removes the user-stop marker file named by FormatNomFichierArretUtilisateur from the
        /// report folder. A null or empty folder is ignored, and the existence check means a
        /// missing file is not an error.
        /// </summary>
        private static void DeleteFichierArretUtilisateur(string cheminRepertoireRapport)
        {
            if (string.IsNullOrEmpty(cheminRepertoireRapport))
            {
                return;
            }

            string fichier = Path.Combine(cheminRepertoireRapport, FormatNomFichierArretUtilisateur);

            if (File.Exists(fichier))
            {
                File.Delete(fichier);
            }
        }

        /// <summary>
        /// Looks for the same marker file that DeleteFichierArretUtilisateur removes. A null or
        /// empty folder counts as no stop request instead of being combined into a path.
        /// </summary>
        private static bool FichierArretUtilisateurPresent(string cheminRepertoireRapport)
        {
            if (string.IsNullOrEmpty(cheminRepertoireRapport))
            {
                return false;
            }

            string fichier = Path.Combine(cheminRepertoireRapport, FormatNomFichierArretUtilisateur);

            return File.Exists(fichier);
        }

        /// <summary>
        /// Appends the localized user-stop line to the report, and does nothing when no report file
        /// is open.
        /// </summary>
        private void UpdateFichierRapportArretUtilisateur()
        {
            if (FichierRapport != null)
            {
                string messageRapport = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneRapportArretUtilisateur", CultureInfo.CurrentUICulture);

                FichierRapport.WriteLine(messageRapport);
            }
        }

        /// <summary>
        /// Imports this machine's settings from the parametrage file found from the program path.
        /// When no path is found, the result is an empty success with no error. Otherwise three
        /// saves run in order (transfer preferences, edition preferences, then collaborative
        /// parametrage), and each is skipped once an earlier step has failed.
        /// </summary>
        private BusinessResult<CO_PrefImportTPS> ChargementPreferencePosteCourantDepuisFichier(TransfPSParametreEnvoi parametreAction)
        {
            BusinessResult<CO_PrefImportTPS> result = new BusinessResult<CO_PrefImportTPS>();

            string fichierParametrable = TransfertPSRules.ObtenirCheminFichierParametrage(ApplicationHelper.ProgramPath);
            if (!StringHelper.IsNullOrEmpty(fichierParametrable))
            {
                result = TransfertPSRules.LireFichierParametragePS(fichierParametrable);

                // Both checks are needed because the saves below dereference result.Value and its
                // PreferencesTranfPS.
                if (result.IsSuccess && result.Value != null)
                {
                    //Enregistrement du Poste
                    result.Merge(ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.EnregistrerPreferenceValeur(new ContextePreference
                    {
                        ContextePrefTransfPS = new ContextePreferenceTransfPS { TypePoste = result.Value.PreferencesTranfPS.TypePoste.GetValueOrDefault() },
                        ModeFonctionnement = ModeFonctionnementPreference.Processing
                    }, Environment.MachineName, 0, result.Value.PreferencesTranfPS));

                    //Recharger le cache de PrefTransfPS
                    if (result.IsSuccess)
                    {
                        // Clears the cached transfer preferences once the new record for
                        // Environment.MachineName has been saved, so they are not served from the
                        // old cache.
                        InstanceFor<TransfertsPosteServeurPrefDataProvider>().InvaliderCache();

                        //Enregistrement des Préférences d'édition
                        result.Merge(ServiceProviderHelper<IPrefEditionService>.Instance.EnregistrerPreferenceValeur(new ContextePreference
                        {
                            ContextePrefTransfPS = new ContextePreferenceTransfPS { TypePoste = result.Value.PreferencesTranfPS.TypePoste.GetValueOrDefault() },
                            ModeFonctionnement = ModeFonctionnementPreference.Processing
                        }, Environment.MachineName, 0, result.Value.PreferencesEdition));
                    }

                    if (result.IsSuccess)
                    {
                        // The post type here comes from the PrefTransfPS property. For a Serveur
                        // post or a null ParamCollaboratifTPS, the merge does nothing and adds no
                        // error.
                        result.Merge(FusionnerEtEnregistrerParametrageCollaboratif(result.Value.ParamCollaboratifTPS, PrefTransfPS.TypePoste.Value));
                    }
                }
                else
                {
                    // A failed or empty read is replaced by a fresh result, so the errors from
                    // reading the file are not passed on. The only error reported is the
                    // missing-parametrage one, and none is reported when the destination is
                    // ChangerCSCoHostingServeur.
                    result = new BusinessResult<CO_PrefImportTPS>();
                    if (parametreAction.DestinationTransfert != DestinationTransfert.ChangerCSCoHostingServeur)
                    {
                        result.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurPasDeParametrage");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Met à jour les parametre commun à partir du serveur central.
        /// </summary>
        /// <param name="typePosteCourant">Type de poste de l'entreprise courant.</param>
        /// <param name="providerCentral">Service provider serveur central.</param>
        /// <returns>Resultat de la mise à jour.</returns>
        public BusinessResult MiseAJourParametrageCommunDepuisServeurCentral(TypePoste typePosteCourant, ServiceProvider providerCentral = null)
        {
            // Déterminer le service hébergeant les Prefs
            BusinessResult result = new BusinessResult();

            // Uses the given provider, or asks the proxy for the central transfer server's
            // provider when none is given. If that fails or yields null, nothing is updated, and
            // because those errors are not merged the method returns an empty success.
            BusinessResult<ServiceProvider> resultHebergeur = ObtenirServiceProviderCentral(providerCentral);
            if (resultHebergeur.IsSuccess && resultHebergeur.Value != null)
            {
                // Only a WebTransf post reads with the WebTransf mask; every other post type,
                // Serveur included, uses PosteClient.
                MasqueTransfert masqueTransfert;

                // Déterminer le masque en fonction du poste courant
                if (typePosteCourant == TypePoste.WebTransf)
                {
                    masqueTransfert = MasqueTransfert.WebTransf;
                }
                else
                {
                    masqueTransfert = MasqueTransfert.PosteClient;
                }

                // The mask's numeric value is the identifier passed to every load and save below,
                // so each local record is saved under the same mask it was read with.
                int idMasque = EnumHelper.GetNumericValue(masqueTransfert);

                // One context, with Processing mode and the current post type, is shared by every
                // load and save in this method and by MiseAJourPreferencesEditions.
                ContextePreference contextePreferences = new ContextePreference
                {
                    ModeFonctionnement = ModeFonctionnementPreference.Processing,
                    ContextePrefTransfPS = new ContextePreferenceTransfPS
                    {
                        TypePoste = typePosteCourant,
                    }
                };

                // PrefTransfPS
                ITransfertsPosteServeurPrefService tPSPrefService = resultHebergeur.Value.GetService<ITransfertsPosteServeurPrefService>();
                // If the central provider does not expose this service, the step is skipped
                // without error and the next family of preferences is still processed.
                if (tPSPrefService != null)
                {
                    BusinessResult<AggregatPreferenceValeur<CO_PrefTransfPS>> resultPrefPS =
                        tPSPrefService.ChargerAggregatPreferenceValeur(contextePreferences, Environment.MachineName, idMasque);

                    // Load errors are merged so the caller sees them, but they do not stop the web
                    // transfer, edition and collaborative updates that follow.
                    result.Merge(resultPrefPS);

                    if (resultPrefPS.IsSuccess && resultPrefPS.Value != null)
                    {
                        // Only the master value of the aggregate is kept. Saving it through the
                        // local provider for this machine's name is what makes the central setting
                        // local.
                        CO_PrefTransfPS pref = resultPrefPS.Value.PreferenceValeurMaitre;

                        // Forcer l'enregistrement POSTE
                        result.Merge(ServiceProviderHelper<ITransfertsPosteServeurPrefService>.Instance.EnregistrerPreferenceValeur(contextePreferences, Environment.MachineName, idMasque, pref));

                        // result gathers every step so far, so one earlier failure also prevents
                        // this cache clear.
                        if (result.IsSuccess)
                        {
                            //Recharger le cache de PrefTransfPS
                            InstanceFor<TransfertsPosteServeurPrefDataProvider>().InvaliderCache();
                        }
                    }
                }

                // WebTransfPrefService
                IWebTransfertPrefService wtPrefService = resultHebergeur.Value.GetService<IWebTransfertPrefService>();
                // Applies the same load-centrally, save-locally sequence to the web transfer
                // preferences.
                if (wtPrefService != null)
                {
                    BusinessResult<AggregatPreferenceValeur<CO_PrefWebTransf>> resultWebTransf =
                        wtPrefService.ChargerAggregatPreferenceValeur(contextePreferences, Environment.MachineName, idMasque);

                    result.Merge(resultWebTransf);

                    if (resultWebTransf.IsSuccess && resultWebTransf.Value != null)
                    {
                        CO_PrefWebTransf pref = resultWebTransf.Value.PreferenceValeurMaitre;

                        // Forcer l'enregistrement POSTE

                        result.Merge(ServiceProviderHelper<IWebTransfertPrefService>.Instance.EnregistrerPreferenceValeur(contextePreferences, Environment.MachineName, idMasque, pref));

                        // This checks the accumulated result, so a failure in the
                        // transfer-preference step also skips this cache clear even when this save
                        // succeeded.
                        if (result.IsSuccess)
                        {
                            //Recharger le cache de PrefTransfPS
                            InstanceFor<TransfertsPosteServeurPrefDataProvider>().InvaliderCache();
                        }
                    }
                }

                //PrefEdition
                result.Merge(MiseAJourPreferencesEditions(resultHebergeur.Value, contextePreferences, idMasque));

                //Parametre collaboratif
                result.Merge(MiseAJourParamCollaboratif(resultHebergeur.Value, typePosteCourant));

            }

            return result;
        }

        /// <summary>
        /// Wraps a given provider in a success result without contacting anything. Otherwise it
        /// resolves the central transfer server's provider for the current client context, and that
        /// result may carry errors.
        /// </summary>
        private static BusinessResult<ServiceProvider> ObtenirServiceProviderCentral(ServiceProvider providerCentral)
        {
            BusinessResult<ServiceProvider> result;

            if (providerCentral == null)
            {
                result = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, null);
            }
            else
            {
                result = new BusinessResult<ServiceProvider> { Value = providerCentral };
            }

            return result;
        }

        /// <summary>
        /// Copies the master value of the central edition preferences into the local store for this
        /// machine under the given mask. A provider without the edition service gives an empty
        /// success.
        /// </summary>
        private BusinessResult MiseAJourPreferencesEditions(ServiceProvider serviceProvider, ContextePreference contextePreferences, int idMasque)
        {
            BusinessResult result = new BusinessResult();

            IPrefEditionService prefEditionService = serviceProvider.GetService<IPrefEditionService>();
            if (prefEditionService != null)
            {
                BusinessResult<AggregatPreferenceValeur<CO_PrefDomaineEdition>> resultPrefEdition =
                    prefEditionService.ChargerAggregatPreferenceValeur(contextePreferences, Environment.MachineName, idMasque);

                result.Merge(resultPrefEdition);

                if (resultPrefEdition.IsSuccess && resultPrefEdition.Value != null)
                {
                    CO_PrefDomaineEdition pref = resultPrefEdition.Value.PreferenceValeurMaitre;

                    // Forcer l'enregistrement POSTE
                    result.Merge(ServiceProviderHelper<IPrefEditionService>.Instance.EnregistrerPreferenceValeur(contextePreferences, Environment.MachineName, idMasque, pref));

                    // This result holds only this method's load and save, so failures earlier in
                    // the caller do not stop this cache clear.
                    if (result.IsSuccess)
                    {
                        //Recharger le cache de PrefTransfPS
                        InstanceFor<TransfertsPosteServeurPrefDataProvider>().InvaliderCache();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Server posts are skipped entirely. For other posts, the collaborative parametrage is
        /// loaded from the source provider and merged locally, and a null loaded value leaves only
        /// the load result.
        /// </summary>
        private static BusinessResult MiseAJourParamCollaboratif(ServiceProvider serviceProvider, TypePoste typePosteCourant)
        {
            BusinessResult result = new BusinessResult();

            if (typePosteCourant != TypePoste.Serveur)
            {
                ITransfertsPosteServeurService paramService = serviceProvider.GetService<ITransfertsPosteServeurService>();
                if (paramService != null)
                {
                    BusinessResult<TransPSParamCollaboratif> resultParamCollaboratifTPS = paramService.ChargerParamCollaboratif();
                    result.Merge(resultParamCollaboratifTPS);
                    if (resultParamCollaboratifTPS.IsSuccess && resultParamCollaboratifTPS.Value != null)
                    {
                        result.Merge(FusionnerEtEnregistrerParametrageCollaboratif(resultParamCollaboratifTPS.Value, typePosteCourant));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Methode de traitement + sauvegarde serveur (si besoin pour l'application) du paramétrage collaboratif à partir du serveur central.
        /// </summary>
        /// <param name="paramCollaboratifServeur">Ojet du collaboratif provenant du serveur source.</param>
        /// <param name="typePosteCourant">Type du poste courant.</param>
        /// <returns>Résultat de la méthode.</returns>
        public static BusinessResult FusionnerEtEnregistrerParametrageCollaboratif(TransPSParamCollaboratif paramCollaboratifServeur, TypePoste typePosteCourant)
        {
            BusinessResult result = new BusinessResult();

            // For a server post or a null source, nothing is loaded or saved, and an empty success
            // is returned.
            if (typePosteCourant != TypePoste.Serveur && paramCollaboratifServeur != null)
            {
                // Charger le paramétrage collaboratif du serveur de destination
                BusinessResult<ParamCollaboratif> paramCollaboratifResult = ServiceProviderHelper<IParamCollaboratifService>.Instance.ChargerParametrageCollaboratif();
                result.Merge(paramCollaboratifResult);

                // If the local parametrage cannot be loaded, nothing is merged or saved and only
                // the load errors are returned.
                if (paramCollaboratifResult.IsSuccess)
                {
                    // A null local parametrage is treated as a new, empty one, so the source
                    // values are merged into it and saved as the first local copy.
                    ParamCollaboratif paramCollaboratifServeurDestination = paramCollaboratifResult.Value ?? new ParamCollaboratif();

                    // Fusionner le paramétrage collaboratif serveur destination avec le distant
                    TransfPSPrefRules.TransfererParamCollaboratifV1VersParamCollaboratif(paramCollaboratifServeur, paramCollaboratifServeurDestination);

                    // Mettre à jour les parametre dans la base
                    result.Merge(ServiceProviderHelper<IParamCollaboratifService>.Instance.EnregistrerParametrageCollaboratif(paramCollaboratifServeurDestination));
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Permet d'actualiser les informations de transfert de dossier.
        /// </summary>
        /// <param name="resultatEnvoi">Résultat de l'envoi du dossier.</param>
        /// <param name="estAnnule">Si le transfert du dossier a été annulé.</param>
        private void ActualiseFinEnvoiDossier(BusinessResult resultatEnvoi, bool estAnnule)
        {
            // Only a successful and uncancelled dossier is updated. A failed or cancelled one
            // keeps its last-send date, central location and state.
            if (resultatEnvoi.IsSuccess && !estAnnule)
            {
                // Mettre à jour la date du dernier envoi
                BusinessResult<DossierTransfert> resultDossierTransfert = ServiceProviderHelper<ITransfPSService>.Instance.ChargerDossierTransfert(CodeDossierCourant);
                // If loading the record fails, the date is not written, but the central location
                // update below still runs.
                if (resultDossierTransfert.IsSuccess)
                {
                    DossierTransfert dossierTransfert = null;
                    // A dossier with no stored record gets a new one keyed by its code, so the
                    // first send also creates the record.
                    if (resultDossierTransfert.Value == null)
                    {
                        dossierTransfert = new DossierTransfert { CodeDossier = CodeDossierCourant };
                    }
                    else
                    {
                        dossierTransfert = resultDossierTransfert.Value;
                    }

                    dossierTransfert.DateDernierEnvoi = DateTime.Now;

                    // The save's result is not merged into resultatEnvoi, so a failed date save
                    // does not turn the send into a failure.
                    ServiceProviderHelper<ITransfPSService>.Instance.EnregistrerDossierTransfert(dossierTransfert);
                }

                // Maj emplacement dossier coté central
                if (resultatEnvoi.IsSuccess && _parametreAction.TypeTransfert == TypeDossierTransfert.Envoi)
                {
                    // Without central services, the location update is skipped but the state
                    // change below still runs.
                    if (ServeurDataProvider != null && ServeurDataProvider.ServicesCentral != null)
                    {
                        string nomServeur = string.Empty;
                        string nomPoste = string.Empty;

                        // A known destination machine records its server name with an empty post
                        // name. Otherwise the web transfer post name is recorded with an empty
                        // server name.
                        if (_machineDestination != null)
                        {
                            nomServeur = _machineDestination.NomServeur;
                        }
                        else
                        {
                            nomPoste = TransfPSHelper.NomPosteWebTransfert;
                        }

                        EmplacementDossier emplacementDossier = new EmplacementDossier
                        {
                            CodeDossier = CodeDossierCourant,
                            NomServeur = nomServeur,
                            NomPoste = nomPoste,
                            CodeCollaborateur = _parametreAction.CodeCollaborateur
                        };
                        // The transfer identifier is sent in the "D" format of 32 hyphenated
                        // digits. Errors are merged into resultatEnvoi, so the caller sees them
                        // and the state change below is skipped.
                        resultatEnvoi.Merge(ServeurDataProvider.ServicesCentral.MajEmplacementDossier(_identifiantTransfert.ToString("D"), emplacementDossier));
                    }

                    // The dossier is marked Reception only when the send and the central location
                    // update both succeeded.
                    if (resultatEnvoi.IsSuccess)
                    {
                        // Modifier l'état du dossier
                        resultatEnvoi.Merge(ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(CodeDossierCourant, TypeDossierTransfert.Reception));
                    }
                }
            }
        }

        /// <summary>
        /// Permet de lancer une réception des données d'un dossier.
        /// </summary>
        /// <param name="parametreAction">Paramètre de l'action.</param>
        /// <returns>Résultat du processus de réception.</returns>
        public BusinessResult SuitReceptionDossierDepuisTransfertPS(TransfPSParametreReception parametreAction)
        {
            // Both argument checks run before any tracking identifier or monitor context is
            // created.
            if (parametreAction == null)
            {
                throw new ArgumentNullException(nameof(parametreAction), "Sans paramétrage, la réception(s) ne peut(peuvent) avoir lieu !");
            }

            if (parametreAction.CodesDossiers == null)
            {
                throw new ArgumentException("Le(les) dossier(s) à traiter, doit(doivent) être fourni.", nameof(parametreAction));
            }

            // Each call gets a new tracking identifier.
            IdentifiantSuivi = Guid.NewGuid();
            string titreMoniteur = string.Empty;
            // More than one dossier uses the multiple-reception title, and one or zero dossiers
            // use the single title.
            if (parametreAction.CodesDossiers.Count > 1)
            {
                titreMoniteur = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.TitreReceptionMultiple", CultureInfo.CurrentUICulture);
            }
            else
            {
                titreMoniteur = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.TitreReceptionSimple", CultureInfo.CurrentUICulture);
            }
            // _contexte is the field handed to the monitor, and its dossier list drives the step
            // count below.
            _contexte = new ContexteMoniteurTransfPS(titreMoniteur, parametreAction);

            // The progress budget is 100 steps per dossier, taken from the context's list; for
            // example, 3 dossiers give 300 steps.
            _contexte.NbrEtapesTotal = 100 * _contexte.ListeCodesDossiers.Count;

            // The monitor is launched before the reception itself starts.
            MoniteurTransfPS.Launch(_contexte);

            return ReceptionDossierDepuisTransfertPSSansSuivi(parametreAction);
        }

        /// <summary>
        /// Permet de lancer une réception des données d'un dossier sans qu'il y ait de paramétrage de suivi d'action.
        /// </summary>
        /// <param name="parametreAction">Paramètre de l'action.</param>
        /// <returns>Résultat du processus de réception.</returns>
        public BusinessResult ReceptionDossierDepuisTransfertPSSansSuivi(TransfPSParametreReception parametreAction)
        {
            // Only null is rejected here; CodesDossiers is checked by
            // SuitReceptionDossierDepuisTransfertPS and not by this method.
            if (parametreAction == null)
            {
                throw new ArgumentNullException(nameof(parametreAction), "Sans paramétrage, la réception(s) ne peut(peuvent) avoir lieu !");
            }
            BusinessResult result = new BusinessResult();

            // After the argument check, any exception from ReceptionDossierDepuisTransfertPS is
            // traced and becomes a server-service error that carries its message, so this method
            // returns a result instead of throwing.
            try
            {
                result.Merge(ReceptionDossierDepuisTransfertPS(parametreAction));
            }
            catch (Exception ex)
            {
                Trace.Write(ex, TraceLevel.Verbose, ExceptionUserImpact.ApplicationContinuedAfterDialogBox);
                result.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionObtentionServiceServeurSource", ex.Message);
            }

            return result;
        }

        #endregion
    }
}
