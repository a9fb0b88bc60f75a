/*
 * Creates and deletes accounting files from the client side. Each public entry point opens a
 * treatment report, runs controls and remote service calls, and sends the change to the native
 * side through InitialisationDossierInteropServiceSender. It then closes the report as Success or
 * Warning and saves it through IInitialisationDossierService. Results are BusinessResult objects
 * merged step by step, and most steps run only while the merged result is still successful.
 * IntegrerFichierInd and TraiterFichierInd read semicolon-separated .ind files in which each line
 * asks for a creation ("I" in field 12) or a deletion ("S") and pass it to InitialiserDossier or
 * SupprimerDossier. A deletion also marks the file as deleted on the web fixed-asset referential
 * when that module is active for the file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.InitialisationDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.Interop;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
using System.Threading.Tasks;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Helper;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;


namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Classe d'initialisation des dossiers.
    /// </summary>
    public static class InitialisationDossierManager
    {

        #region MethodesPublics

        /// <summary>
        /// Supprimer le dossier via client WCF on y construit un objet BusinessResult
        /// PARAMETRAGE GENERAUX / Entreprise / Suppression détail dossier
        /// </summary>
        /// <param name="param">Les paramètres d'initialisation du dossier</param>
        /// <returns>Un objet BusinessResult</returns>
        public static BusinessResult SupprimerDossier(ParamInitialisationDossier param)
        {
            // br collects the violations of every step; each later step tests br.IsSuccess, so a
            // failure skips the remaining steps but still reaches the report closing below.
            BusinessResult br = new BusinessResult();

            string login = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login;
            //Création du rapport de traitements
            TreatmentReport treatmentReport = RapportTraitementHelper.Creer(ClientContext.Current.DomainId, param.Code, login, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierRapport.SuppressionDossier", System.Globalization.CultureInfo.CurrentUICulture, param.Code), System.Environment.MachineName, EnumTreatmentType.SuppressionDossier, Guid.NewGuid());

            try
            {
                // Resolved first, before anything is deleted, and kept for the web step at the
                // end; its Value stays null when the file is not loaded or the web fixed-asset
                // module is not active.
                BusinessResult<Guid?> brGetAccountingFileId = ObtenirAccountingFileId(param.Code);
                br.Merge(brGetAccountingFileId);

                //Controles
                if (br.IsSuccess)
                {
                    // Runs the deletion controls with the client-side data provider; any violation
                    // here stops the deletion before the native side is called.
                    BusinessResult brControleSuppressionDossier = InitialisationDossierRules.ControlerSuppressionDossier(param.Code, new FournisseurDonneesInitDossierClient());
                    br.Merge(brControleSuppressionDossier);
                }

                //Suppression des dossiers en sql serveur
                if (br.IsSuccess)
                {
                    using (InitialisationDossierInteropServiceSender interopServiceSender = new InitialisationDossierInteropServiceSender())
                    {
                        // Passing true sets SuppressionDossier and makes the sender skip the
                        // exercise dates, so a param holding only Code, as TraiterFichierInd
                        // builds it, is enough here.
                        br.Merge(interopServiceSender.InitialiserDossierInterop(param, ClientContext.Current.DataBaseName, login, true));
                    }
                }

                // The web referential is updated only when the id was actually returned, that is
                // when the module was active and the service answered; Value.Value unwraps the
                // nullable Guid.
                if (br.IsSuccess && brGetAccountingFileId.IsSuccessAndNotNull)
                {
                    br.Merge(DefinirDateSuppressionModuleImmobilisationWeb(brGetAccountingFileId.Value.Value));
                }
            }
            catch (Exception ex)
            {
                // The exception becomes an ErreurInattendue violation instead of propagating, so
                // the report is still closed and saved; it is raised again as
                // COInitialisationDossierException only after the saving below.
                br.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.ErreurInattendue", ex.Message);
            }





            // Any result that is not a success closes the report as Warning, not as a failure, and
            // the result's violations are attached to it.
            if (br.IsSuccess)
            {
                RapportTraitementHelper.TerminerRapport(treatmentReport, Lanlavik.Progiciel.Data.Treatment.TreatmentState.Success);
            }
            else
            {
                RapportTraitementHelper.TerminerRapport(treatmentReport, Lanlavik.Progiciel.Data.Treatment.TreatmentState.Warning);
                RapportTraitementHelper.AjouterErreur(treatmentReport, br);
            }


            // The report is saved whether or not the deletion worked, and a failure to save it is
            // merged into br as well.
            BusinessResult brEnregistrerTraitementRapport = ServiceProviderHelper<IInitialisationDossierService>.Instance.EnregistrerRapportTraitement(treatmentReport);
            br.Merge(brEnregistrerTraitementRapport);

            //Remonte une exception le traitement ne doit pas se poursuivre
            if (br.HasViolations(COBusinessErrorKinds.ErreurInattendue))
            {
                // Only the message of the first unexpected-error violation is carried. Callers get
                // no BusinessResult in this case, and the throw also leaves the per-line loop of
                // TraiterFichierInd.
                throw new COInitialisationDossierException((from v in br.Violations where v.ErrorKind == COBusinessErrorKinds.ErreurInattendue select v).First().Message);
            }

            return br;
        }
        /// <summary>
        /// Loads the file by code, then asks IDossierEntrepriseService for its web accounting file
        /// id only when EstModuleImmobilisationWebActif returns true; otherwise the result's Value
        /// keeps its default null.
        /// </summary>
        private static BusinessResult<Guid?> ObtenirAccountingFileId(string codeDossier)
        {
            BusinessResult<Guid?> br = new BusinessResult<Guid?>();


            BusinessResult<Dossier> brChargerDossier = new Lanlavik.ComponentModel.ObjectContext().InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierParCode(codeDossier);
            br.Merge(brChargerDossier);

            if (brChargerDossier.IsSuccessAndNotNull)
            {
                BusinessResult<bool> brEstModuleImmobilisationWebActif = EstModuleImmobilisationWebActif(brChargerDossier.Value.Id);
                br.Merge(brEstModuleImmobilisationWebActif);

                if (br.IsSuccess && brEstModuleImmobilisationWebActif.Value)
                {
                    br.MergeAll(ServiceProviderHelper<IDossierEntrepriseService>.Instance.ObtenirAccountingFileId(brChargerDossier.Value.Id));
                }
            }

            return br;
        }
        /// <summary>
        /// Reads the general preferences summary of the file and derives the flag with
        /// ModuleAccesImmobilisationsVersWebRules.EstActivable; Value stays false when the summary
        /// fails to load or is null.
        /// </summary>
        private static BusinessResult<bool> EstModuleImmobilisationWebActif(Guid dossierId)
        {
            BusinessResult<bool> br = new BusinessResult<bool>();
            BusinessResult<CO_PrefGenerale> brChargerSynthese = new Lanlavik.ComponentModel.ObjectContext().InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(dossierId);
            br.Merge(brChargerSynthese);
            if (brChargerSynthese.IsSuccessAndNotNull)
            {
                br.Value = ModuleAccesImmobilisationsVersWebRules.EstActivable(brChargerSynthese.Value);
            }

            return br;
        }
        private static BusinessResult DefinirDateSuppressionModuleImmobilisationWeb(Guid accountingFileId)
        {
            BusinessResult brRetour = new BusinessResult();

            // Opens the API connection for this accounting file id; its errors are merged, so a
            // failed connection is reported without any web call being made.
            BusinessResult<IApiConnectManager> brConnexion = ConnexionMsalHelper.CreerConnexionMsalAvecAccountingFileId(accountingFileId);
            brRetour.Merge(brConnexion);

            if (brConnexion.IsSuccessAndNotNull)
            {
                // Task.Run moves the await off the calling thread before GetResult blocks, so the
                // continuation does not wait on the caller's synchronization context. The lambda
                // merges into brRetour, which is returned only after GetResult has come back.
                Task.Run(async () =>
                {
                    BusinessResult brTraitement = await MigrateurReferentielVersWeb.DefinirDateSuppressionDossier(new ConnecteurReferentielWeb(brConnexion.Value, ClientContext.Current.InstalledLicence), accountingFileId);
                    brRetour.Merge(brTraitement);
                }).GetAwaiter().GetResult();
            }

            return brRetour;
        }

        /// <summary>
        /// Initialiser le dossier via client WCF on y construit un objet BusinessResult
        /// PARAMETRAGE GENERAUX / Entreprise / Création dossier
        /// </summary>
        /// <param name="param">Les paramètres d'initialisation du dossier</param>
        /// <returns>Un objet BusinessResult</returns>
        public static BusinessResult InitialiserDossier(ParamInitialisationDossier param)
        {
            BusinessResult br = new BusinessResult();
            // Set only when the remote creation returns a non-empty id; at the end it is used to
            // remove the company record when a later step has failed.
            Guid? idEntreprise = null;
            string login = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login;

            //Création du rapport de traitements
            TreatmentReport treatmentReport = RapportTraitementHelper.Creer(ClientContext.Current.DomainId, param.Code, login, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierRapport.CreationDossier", System.Globalization.CultureInfo.CurrentUICulture, param.Code), System.Environment.MachineName, EnumTreatmentType.SuppressionDossier, Guid.NewGuid());

            try
            {
                //Affichage du wait cursor
                Wait.EnableWaitStatus();

                // The inner try/finally hides the wait cursor even when the check or the service
                // call throws; the outer catch then turns the exception into an error.
                try
                {
                    //Contrôler l'accès au service de transfert entre poste et serveur
                    BusinessResult brCheckTransfertPSAccessible = CheckTransfertPSAccessible();
                    // CheckTransfertPSAccessible has already cleared the missing-server-address
                    // violation, so only other transfer-service errors block the creation.
                    br.Merge(brCheckTransfertPSAccessible);
                    if (br.IsSuccess)
                    {
                        // Links the server-side creation to this report's id before the service is
                        // called.
                        param.RapportTraitementId = treatmentReport.Id;
                        BusinessResult<Guid> brCreationDossier = ServiceProviderHelper<IInitialisationDossierService>.Instance.InitialiserDossier(login, param, false);
                        br.Merge(brCreationDossier);

                        // An empty Guid counts as no creation, so idEntreprise stays null and no
                        // rollback is attempted later.
                        if (brCreationDossier.IsSuccess && !GuidHelper.IsNullOrEmpty(brCreationDossier.Value))
                        {
                            idEntreprise = brCreationDossier.Value;
                        }
                    }
                }
                finally
                {
                    //Masquage du wait cursor
                    Wait.DisableWaitStatus();
                }

                //Création des dossiers en sql serveur
                if (br.IsSuccess && ApplicationHelper.EstInteropAutorise)
                {
                    // The native-side creation runs only when interop is allowed and the remote
                    // creation succeeded; passing false sends the exercise dates.
                    using (InitialisationDossierInteropServiceSender interopServiceSender = new InitialisationDossierInteropServiceSender())
                    {
                        br.Merge(interopServiceSender.InitialiserDossierInterop(param, ClientContext.Current.DataBaseName, login, false));
                    }

                }




                if (br.IsSuccess)
                {
                    //Initialisation de l'emplacement (directory : dossier de travail)
                    BusinessResult brInitialiserEmplacementDossier;
                    // A failure to set the workspace location, thrown or returned, is written into
                    // the report comment and errors and added to br as a warning, not an error.
                    try
                    {
                        brInitialiserEmplacementDossier = InitialiserEmplacementDossier(param.Code);
                    }
                    catch (Exception exception)
                    {
                        //En cas d'échec, on laisse les traitements se poursuivre
                        brInitialiserEmplacementDossier = new BusinessResult();
                        brInitialiserEmplacementDossier.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.AnnulationTraitementInitEmplacementDossier, exception.Message);
                    }
                    //En cas d'échec, on laisse les traitements se poursuivre
                    if (!brInitialiserEmplacementDossier.IsSuccess)
                    {
                        RapportTraitementHelper.CompleterCommentaireRapport(treatmentReport, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.ErreurInitialisationEmplacement", System.Globalization.CultureInfo.CurrentUICulture, param.Code), true);
                        RapportTraitementHelper.AjouterErreur(treatmentReport, brInitialiserEmplacementDossier);
                        br.AddWarning(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.AnnulationTraitementInitEmplacementDossier, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.ErreurInitialisationEmplacement", param.Code);
                    }
                }
            }
            catch (Exception ex)
            {
                br.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.ErreurInattendue", ex.Message);
            }


            // When the whole creation is not a success, the report is closed as Warning and the
            // company record is removed if an id was obtained.
            if (br.IsSuccess)
            {
                RapportTraitementHelper.TerminerRapport(treatmentReport, Lanlavik.Progiciel.Data.Treatment.TreatmentState.Success);
            }
            else
            {
                RapportTraitementHelper.TerminerRapport(treatmentReport, Lanlavik.Progiciel.Data.Treatment.TreatmentState.Warning);
                RapportTraitementHelper.AjouterErreur(treatmentReport, br);

                //Suppression de l'enregistrement en table si les tables ont été créées
                if (!GuidHelper.IsNullOrEmpty(idEntreprise))
                {
                    // The last argument is true in every operating mode except Poste.
                    br.Merge(ServiceProviderHelper<ISuppressionEntrepriseService>.Instance.SuppressionEntreprise(idEntreprise.Value, false, ApplicationHelper.ModeFonctionnement != Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Poste));
                }
            }


            // Saved on success and failure alike. Unlike SupprimerDossier, unexpected errors stay
            // in the returned br and are not raised again.
            BusinessResult brEnregistrerTraitementRapport = ServiceProviderHelper<IInitialisationDossierService>.Instance.EnregistrerRapportTraitement(treatmentReport);
            br.Merge(brEnregistrerTraitementRapport);


            return br;
        }
        /// <summary>
        /// intègre et traite un fichier .ind pour création ou suppression de dossier
        /// </summary>
        /// <param name="repertoireMaj">le répertoire de mise à jour</param>
        /// <returns>le Guid du rapport de traitement de la tache d'intégrations</returns>
        public static Guid? IntegrerFichierInd(string repertoireMaj)
        {
            // Stays null when the folder is missing or holds no .ind file, which tells the caller
            // that no report was created.
            Guid? rapportTraitementId = null;

            List<string> listeFichierInd = new List<string>();
            //Chercher les fichiers .ind
            string filtreRechercheFichierInd = string.Format(System.Globalization.CultureInfo.InvariantCulture, "*.ind");
            // The existence check keeps Directory.GetFiles from throwing on a missing folder; only
            // the top level is searched.
            if (System.IO.Directory.Exists(repertoireMaj))
            {
                listeFichierInd.AddRange(System.IO.Directory.GetFiles(repertoireMaj, filtreRechercheFichierInd, System.IO.SearchOption.TopDirectoryOnly));
            }

            if (listeFichierInd.HasElement<string>())
            {
                bool erreur = false;
                string login = Lanlavik.Progiciel.ServiceModel.ClientContext.Current.AuthenticatedUser.Login;
                // The same Guid is given to Creer and set on treatmentReport.Id, so the returned
                // id matches the saved report.
                rapportTraitementId = Guid.NewGuid();
                TreatmentReport treatmentReport = RapportTraitementHelper.Creer(ClientContext.Current.DomainId, string.Empty, login, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierRapport.IntegrationFichierInd", System.Globalization.CultureInfo.CurrentUICulture), System.Environment.MachineName, EnumTreatmentType.SuppressionDossier, rapportTraitementId);
                treatmentReport.Id = rapportTraitementId.Value;
                // One text is shared by all files and holds the per-file header and the per-line
                // outcomes written by TraiterFichierInd.
                StringBuilder rapport = new StringBuilder();
                //Transformer et interpreter le fichier
                foreach (string fichierInd in listeFichierInd)
                {
                    rapport.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierRapport.TraitementDonneesFichier", System.Globalization.CultureInfo.CurrentUICulture, fichierInd));

                    //Traiter le fichier .ind
                    List<string> listeLigneNonTraitees = TraiterFichierInd(fichierInd, rapport);

                    //Créer le fichier des lignes non traitées
                    if (listeLigneNonTraitees.HasElement<string>())
                    {
                        // Failed lines are written next to the source under the same name with a
                        // .DNI extension, for example maj\a.ind gives maj\a.DNI; any such file
                        // turns the report into Warning.
                        System.IO.File.WriteAllLines(System.IO.Path.ChangeExtension(fichierInd, ".DNI"), listeLigneNonTraitees);
                        erreur = true;
                    }

                    //Supprimer le .ind
                    System.IO.File.Delete(fichierInd);
                }

                // The collected text of all files becomes the report comment before the report is
                // closed and saved.
                treatmentReport.Comment = rapport.ToString().ToCharArray();
                RapportTraitementHelper.TerminerRapport(treatmentReport, erreur ? Lanlavik.Progiciel.Data.Treatment.TreatmentState.Warning : Lanlavik.Progiciel.Data.Treatment.TreatmentState.Success);
                ServiceProviderHelper<IInitialisationDossierService>.Instance.EnregistrerRapportTraitement(treatmentReport);
                return rapportTraitementId;
            }

            return rapportTraitementId;
        }
        /// <summary>
        /// Permet de traiter un fichier IND (traitement des données : Lignes acceptées/ non acceptées)
        /// </summary>
        /// <param name="fichier">fichier IND tracté</param>
        /// <returns>Un objet BusinessResult</returns>
        public static BusinessResult TraiterFichierInd(string fichier)
        {
            // Entry point for callers without a report of their own: any unprocessed line becomes
            // one DonneeIncorrecte error whose message is the whole collected report text.
            BusinessResult busResTraitement = new BusinessResult();
            StringBuilder rapport = new StringBuilder();
            if (TraiterFichierInd(fichier, rapport).Count > 0)
            {
                busResTraitement.AddError(COBusinessErrorKinds.DonneeIncorrecte, rapport.ToString());
            }
            return busResTraitement;
        }


        #endregion

        #region MethodesPrivees
        /// <summary>
        /// Permet de traiter un fichier IND (traitement des données : Lignes acceptées/ non acceptées)
        /// </summary>
        /// <param name="fichier">fichier IND tracté</param>
        /// <returns>Les lignes non traitées</returns>
        public static List<string> TraiterFichierInd(string fichier, StringBuilder rapport)
        {
            // The first pass reads the whole file only so that StreamReader settles
            // CurrentEncoding, which moves off Encoding.Default when a byte order mark is found;
            // the file is then reopened with that encoding.
            Encoding encodage = Encoding.Default;
            using (System.IO.StreamReader str = new System.IO.StreamReader(fichier, Encoding.Default))
            {
                str.ReadToEnd();
                encodage = str.CurrentEncoding;
            }
            //ouverture du fichier
            System.IO.StreamReader sr = null;
            if (encodage == null)
            {
                sr = new System.IO.StreamReader(fichier);
            }
            else
            {
                sr = new System.IO.StreamReader(fichier, encodage);
            }

            List<string> listeLignePasTraite = new List<string>();
            string ligne = string.Empty;
            string[] tabParam;
            bool estSuppresion = false;

            while ((ligne = sr.ReadLine()) != null)
            {
                BusinessResult busResLigne = new BusinessResult();
                // Fields are split on ';' with no quoting. Field 0 is the file code and field 12
                // the operation letter, so a line with fewer than 13 fields is rejected as
                // FormatINDIncorrect.
                tabParam = ligne.Split(';');
                if (tabParam.Length >= 13)
                {
                    // Creation path: the line is parsed by InterpreterLigneFichierInd and
                    // controlled, then, in Poste mode only, created on the local GI clients before
                    // InitialiserDossier. Each step runs only while busResLigne is still a
                    // success.
                    if (String.Equals(tabParam[12], "I", StringComparison.OrdinalIgnoreCase))
                    {
                        //INITIALISATION
                        //Récupération des informations de la ligne temporaire
                        BusinessResult<ParamInitialisationDossier> busResLigneTemporaire = InitialisationDossierRules.InterpreterLigneFichierInd(tabParam);
                        busResLigne.Merge(busResLigneTemporaire);
                        if (busResLigne.IsSuccess && busResLigneTemporaire.Value != null)
                        {
                            busResLigne.Merge(InitialisationDossierRules.ControlerInitialisationDossier(busResLigneTemporaire.Value, false, new FournisseurDonneesInitDossierClient()));
                            if (busResLigne.IsSuccess)
                            {
                                if (ApplicationHelper.ModeFonctionnement == Lanlavik.Compta.Common.Enumerations.ModeFonctionnementApplication.Poste)
                                {
                                    string login = ClientContext.Current.AuthenticatedUser.Login;

                                    //Création des dossiers en sql serveur
                                    using (InitialisationDossierInteropServiceSender interopServiceSender = new InitialisationDossierInteropServiceSender())
                                    {
                                        busResLigne.Merge(interopServiceSender.CreerClientGI(busResLigneTemporaire.Value, ClientContext.Current.DataBaseName, login));
                                    }
                                }
                                if (busResLigne.IsSuccess)
                                {
                                    //Création Dossier
                                    busResLigne.Merge(InitialiserDossier(busResLigneTemporaire.Value));
                                }
                            }
                        }
                        // estSuppresion only chooses which success message is written to the
                        // report for this line.
                        estSuppresion = false;
                    }
                    else if (String.Equals(tabParam[12], "S", StringComparison.OrdinalIgnoreCase))
                    {
                        //SUPPRESSION
                        ParamInitialisationDossier param = new ParamInitialisationDossier();
                        // A deletion needs only the code taken from field 0.
                        param.Code = tabParam[0];
                        busResLigne.Merge(SupprimerDossier(param));
                        estSuppresion = true;

                    }
                }
                else
                {
                    busResLigne.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierErrors.FormatINDIncorrect");
                }


                // Each line is judged on its own, so one failed line does not stop the next ones
                // from being processed.
                if (!busResLigne.IsSuccess)
                {
                    //Le traitement n'a pas réussi on ajoute une ligne au fichier des lignes non traitées
                    listeLignePasTraite.Add(ligne);
                    // The report gets the line's first violation message; tabParam[0] holds the
                    // whole line when it contained no ';'.
                    rapport.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierRapport.CreationDossierEchec", System.Globalization.CultureInfo.CurrentUICulture, tabParam[0], busResLigne.AllViolations().First().Message));
                }
                else
                {
                    rapport.AppendLine(ApplicationResources.Instance.GetStringByLanguage(estSuppresion ? "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierRapport.SuppressionDossierReussie" : "ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierRapport.CreationDossierReussie", System.Globalization.CultureInfo.CurrentUICulture, tabParam[0]));
                }

            }
            sr.Close();
            return listeLignePasTraite;

        }
        /// <summary>
        /// Initialise l'emplacement (directory : dossier de travail) d'un dossier
        /// </summary>
        /// <param name="codeDossier">Code du dossier pour lequel on initialise l'emplacement</param>
        /// <returns>Un objet BusinessResult</returns>
        private static BusinessResult InitialiserEmplacementDossier(string codeDossier)
        {
            BusinessResult brInitialiserEmplacementDossier = new BusinessResult();

            // When the central transfer server provider cannot be obtained, its errors are not
            // merged, so the returned result carries none of them and no location is set.
            BusinessResult<Lanlavik.ServiceModel.ServiceProvider> brServiceProviderMiseAJourAMV = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current);
            if (brServiceProviderMiseAJourAMV.IsSuccess)
            {
                //Initialiser le dossier
                TypePoste poste;
                // The current station's name and type come from its local settings; poste is
                // filled through the out parameter.
                string nomPoste = TransfPSHelper.ObtientParametrageNomPosteCourant(out poste);
                brInitialiserEmplacementDossier.Merge(TransfPSHelper.InitialiserEmplacementDossier(ClientContext.Current.AuthenticatedUser.Login, nomPoste, poste, codeDossier, null, null, 1, 1, brServiceProviderMiseAJourAMV, new List<string>()));
            }

            return brInitialiserEmplacementDossier;
        }

        /// <summary>
        /// Contrôler l'accès au service de transfert entre poste et serveur
        /// </summary>
        private static BusinessResult CheckTransfertPSAccessible()
        {
            // The provider lookup serves here only as a reachability check. The
            // server-address-not-set violation is cleared so that an unconfigured address does not
            // block creation, while other errors still do.
            BusinessResult brCheckTransfertPSAccessible = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current);
            brCheckTransfertPSAccessible.Clear(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAdresseServeurNonParametree);

            return brCheckTransfertPSAccessible;
        }





        #endregion

    }
}
