namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.IO;
    using Lanlavik.Progiciel.Data.Treatment;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Classe qui gère les transferts des mises à jour entre postes et serveurs : réception depuis le serveur source
    /// (central, serveur de rattachement ou autre serveur), intégration sur le poste courant, envoi des mises à jour
    /// locales vers le serveur destination et suppression physique.
    /// Les accès aux serveurs distants passent par des méthodes virtuelles que la classe host du "setup"
    /// (<see cref="GestionTransfMaJSetup"/>) redéfinit pour utiliser les services externes.
    /// </summary>
    public class GestionTransfMaJ : GestionTransfertBase
    {
        #region variables locales
        /// <summary>
        /// Type du poste source (le poste duquel on réalise la mise à jour).
        /// </summary>
        protected TypePoste _typePosteSource;

        /// <summary>
        /// Monitor des transferts
        /// </summary>
        private IMoniteurTransfPS _moniteurTransfPS;

        /// <summary>
        /// Contexte du moniteur des transferts
        /// </summary>
        private ContexteMoniteurTransfPS _contexte;

        /// <summary>
        /// Fournisseur de données du serveur
        /// </summary>
        private ServeurDataProvider _serveurDataProvider;

        /// <summary>
        /// Paramètres de l'action en cours
        /// </summary>
        private TransfPSParametreActionMaJ _parametreAction;

        /// <summary>
        /// Identifiant du transfert
        /// </summary>
        private Guid _identifiantTransfert = Guid.Empty;

        /// <summary>
        /// Identifiant de la mise à jour en cours de traitement
        /// </summary>
        private string _idMiseAJourCourante = string.Empty;

        /// <summary>
        /// Chemin du répertoire des dossiers par défaut (utilisé si les paramètres de l'action ne le précisent pas)
        /// </summary>
        private readonly string _cheminDossiers;

        /// <summary>
        /// Mises à jour reçues lors de la dernière réception
        /// </summary>
        private readonly List<MiseAJour> _misesAJourRecues = new List<MiseAJour>();
        #endregion variables locales

        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public GestionTransfMaJ()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="cheminDossiers">Chemin du répertoire des dossiers du poste courant.</param>
        public GestionTransfMaJ(string cheminDossiers)
        {
            _cheminDossiers = cheminDossiers;
            _serveurDataProvider = null;
            _moniteurTransfPS = null;
            _contexte = null;
            _parametreAction = null;
            _typePosteSource = TypePoste.Aucun;
            FichierRapport = null;
            CheminFichierRapport = string.Empty;
            PrefTransfPS = null;
        }
        #endregion Constructeurs

        #region Propriétés
        /// <summary>
        /// Indique que le contrôle de cohérence de version avec le serveur central a déjà été réalisé par l'appelant.
        /// </summary>
        public bool EstControleVersionDejaRealise { get; set; }

        /// <summary>
        /// Moniteur pour les transferts
        /// </summary>
        public IMoniteurTransfPS MoniteurTransfPS
        {
            get
            {
                if (null == _moniteurTransfPS)
                {
                    _moniteurTransfPS = InstanceFor(MoniteurDescription);
                    _moniteurTransfPS.RequestState += MoniteurTransfPSRequestState;
                }
                return _moniteurTransfPS;
            }
        }

        /// <summary>
        /// Fournisseur de données du serveur
        /// </summary>
        public ServeurDataProvider ServeurDataProvider
        {
            get
            {
                if (null == _serveurDataProvider)
                {
                    _serveurDataProvider = InstanceFor(ServeurDataProvider.Description);
                }
                return _serveurDataProvider;
            }
        }
        #endregion Propriétés

        #region Moniteur
        /// <summary>
        /// Mise à jour des informations du moniteur;
        /// </summary>
        /// <param name="sender">Object ayant généré l'événement</param>
        /// <param name="e">Arguments d'évènement</param>
        private void MoniteurTransfPSRequestState(object sender, Lanlavik.ComponentModel.ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS> e)
        {
            if (null == e.Context)
            {
                e.CurrentValue = null;
                return;
            }

            if (e.Context.DebuteTraitementNouvelElement || null == e.CurrentValue)
            {
                e.Context.DebuteTraitementNouvelElement = false;
                e.CurrentValue = new TreatmentReport
                {
                    FunctionalId = _identifiantTransfert,
                    DomainId = ClientContext.Current.DomainId,
                    Grouping = _idMiseAJourCourante
                };
                RapportTraitementHelper.ModifierType(e.CurrentValue, EnumTreatmentType.TransfertPosteServeur);
            }
            if (null != _contexte)
            {
                e.CurrentValue.Comment = _contexte.RapportTransfertGlobal.ToCharArray();
                e.CurrentValue.TreatmentState = _contexte.EtatTransfertGlobal;
            }
        }

        /// <summary>
        /// Démarre le suivi visuel de l'action.
        /// </summary>
        private void DebuteSuivi(bool suiviVisuel, string cleTitre, TransfPSParametreActionMaJ parametreAction)
        {
            _identifiantTransfert = Guid.NewGuid();
            _contexte = null;
            if (suiviVisuel)
            {
                string titreProcessus = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm." + cleTitre, CultureInfo.CurrentUICulture);
                _contexte = new ContexteMoniteurTransfPS(titreProcessus, parametreAction);
                _contexte.NbrEtapesTotal = 100;
                MoniteurTransfPS.Launch(_contexte);
            }
        }

        /// <summary>
        /// Actualise l'avancée du suivi (sans effet hors suivi visuel).
        /// </summary>
        private void MajSuivi(int indexMiseAJour, int nbMisesAJour, MiseAJour miseAJour)
        {
            if (_contexte != null)
            {
                _idMiseAJourCourante = miseAJour.IdMiseAJour;
                _contexte.DebuteTraitementNouvelElement = true;
                _contexte.AvanceeGlobalePrecedente = _contexte.AvanceeGlobale;
                _contexte.AvanceeGlobale = nbMisesAJour > 0 ? (_contexte.NbrEtapesTotal * indexMiseAJour) / (double)nbMisesAJour : 0;
                _contexte.RapportTransfertGlobal = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementMiseAJour", CultureInfo.CurrentUICulture, indexMiseAJour + 1, nbMisesAJour, miseAJour.NomFichier);
                MoniteurTransfPS.Update();
            }
        }

        /// <summary>
        /// Termine le suivi selon le résultat obtenu.
        /// </summary>
        private void FinSuivi(BusinessResult resultat, bool abandon)
        {
            if (_contexte != null)
            {
                _contexte.AvanceeGlobalePrecedente = _contexte.AvanceeGlobale;
                _contexte.AvanceeGlobale = _contexte.NbrEtapesTotal;
                _contexte.EtatTransfertGlobal = abandon ? TreatmentState.Canceled : (resultat.IsSuccess ? TreatmentState.Success : TreatmentState.Error);
                _contexte.RapportTransfertGlobal = resultat.IsSuccess ? string.Empty : resultat.Format();
                MoniteurTransfPS.Update();
                MoniteurTransfPS.StopProgress();
            }
        }

        /// <summary>
        /// Indique si l'utilisateur a demandé l'abandon du traitement (via le moniteur ou le fichier d'arrêt).
        /// </summary>
        private bool EstAbandonDemande()
        {
            if (_contexte != null && _contexte.DemandeAbandon)
            {
                return true;
            }
            return _parametreAction != null && !string.IsNullOrEmpty(_parametreAction.CheminRepertoireRapport)
                && File.Exists(Path.Combine(_parametreAction.CheminRepertoireRapport, FormatNomFichierArretUtilisateur));
        }
        #endregion Moniteur

        #region Préférences et rapport
        /// <summary>
        /// Charge une seule fois les préférences du poste courant. En cas d'échec, PrefTransfPS reste nul et l'erreur est retournée.
        /// </summary>
        /// <returns>Résultat du chargement</returns>
        public BusinessResult InitPrefTransfPS()
        {
            BusinessResult resultat = new BusinessResult();
            if (PrefTransfPS == null)
            {
                BusinessResult<CO_PrefTransfPS> preferences = ServeurDataProvider.ChargeParametrageTransfPSPosteCourant();
                if (!preferences.IsSuccess)
                {
                    resultat.Merge(preferences);
                }
                else
                {
                    PrefTransfPS = preferences.Value;
                }
            }
            return resultat;
        }

        /// <summary>
        /// Ouvre le fichier de rapport dans le répertoire demandé (aucun rapport si le répertoire est vide).
        /// </summary>
        private void InitialiseFichierRapport(string cheminRepertoireRapport, string cleLigneDemarrage)
        {
            FinEcritureRapport();
            if (string.IsNullOrEmpty(cheminRepertoireRapport))
            {
                return;
            }

            string fichierArret = Path.Combine(cheminRepertoireRapport, FormatNomFichierArretUtilisateur);
            try
            {
                if (!Directory.Exists(cheminRepertoireRapport))
                {
                    Directory.CreateDirectory(cheminRepertoireRapport);
                }
                if (File.Exists(fichierArret))
                {
                    File.Delete(fichierArret);
                }

                DateTime maintenant = DateTime.Now;
                CheminFichierRapport = Path.Combine(cheminRepertoireRapport, string.Format(
                    CultureInfo.InvariantCulture,
                    FormatNomFichierRapport,
                    maintenant.Year.ToString("d", CultureInfo.CurrentCulture),
                    maintenant.Month.ToString("d", CultureInfo.CurrentCulture),
                    maintenant.Day.ToString("d", CultureInfo.CurrentCulture),
                    maintenant.Hour.ToString("d", CultureInfo.CurrentCulture),
                    maintenant.Minute.ToString("d", CultureInfo.CurrentCulture)));
                FichierRapport = new StreamWriter(CheminFichierRapport, false);
                FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport." + cleLigneDemarrage, CultureInfo.CurrentUICulture, maintenant.ToShortDateString(), maintenant.ToShortTimeString()));
            }
            catch (Exception ex)
            {
                FinEcritureRapport();
                Lanlavik.Diagnostics.Trace.Write(ex, Lanlavik.Diagnostics.TraceLevel.Error, Lanlavik.Diagnostics.ExceptionUserImpact.Silent);
            }
        }

        /// <summary>
        /// Ecrit le résultat d'une mise à jour dans le fichier de rapport ouvert.
        /// </summary>
        private void UpdateFichierRapport(RapportMiseAJour rapport, MiseAJour miseAJour)
        {
            if (FichierRapport != null)
            {
                FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneRapportMiseAJour", CultureInfo.CurrentUICulture, miseAJour.NomFichier, miseAJour.TypeMiseAJour, rapport.Statut, rapport.Commentaire));
            }
        }

        /// <summary>
        /// Ecrit la ligne de fin et ferme le fichier de rapport.
        /// </summary>
        private void FinaliseFichierRapport(int nbMisesAJour)
        {
            if (FichierRapport != null)
            {
                FichierRapport.WriteLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.FichierRapport.LigneFinRapportMiseAJour", CultureInfo.CurrentUICulture, DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString(), nbMisesAJour));
            }
            FinEcritureRapport();
        }

        /// <summary>
        /// Ferme le fichier de rapport s'il est ouvert.
        /// </summary>
        protected override void FinEcritureRapport()
        {
            if (FichierRapport != null)
            {
                FichierRapport.Flush();
                FichierRapport.Dispose();
                FichierRapport = null;
            }
        }

        /// <summary>
        /// Déterminer le sujet de l'email du rapport : réception ou envoi des mises à jour.
        /// </summary>
        /// <returns>Sujet de l'email</returns>
        protected override string DeterminerSujetEMail()
        {
            string cleTitre = _parametreAction is TransfPSParametreEnvoieMaJ ? "TitreEnvoiMiseAJour" : "TitreReceptionMiseAJour";
            return ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm." + cleTitre, CultureInfo.CurrentUICulture);
        }
        #endregion Préférences et rapport

        #region Réception des mises à jour
        /// <summary>
        /// Réception et intégration sur le poste courant des mises à jour proposées par le serveur source des paramètres.
        /// </summary>
        /// <param name="suiviVisuel">Vrai pour suivre le traitement dans le moniteur.</param>
        /// <param name="parametreReceptionMaJ">Paramètres de la réception.</param>
        /// <returns>Le rapport de chaque mise à jour traitée.</returns>
        public BusinessResult<List<RapportMiseAJour>> ReceptionMaJViaTransfertPS(bool suiviVisuel, TransfPSParametreReceptionMaJ parametreReceptionMaJ)
        {
            if (null == parametreReceptionMaJ)
            {
                throw new ArgumentNullException("parametreReceptionMaJ", "Sans paramétrage, la réception des mises à jour ne peut avoir lieu !");
            }

            BusinessResult<List<RapportMiseAJour>> retour = new BusinessResult<List<RapportMiseAJour>> { Value = new List<RapportMiseAJour>() };
            _parametreAction = parametreReceptionMaJ;
            _misesAJourRecues.Clear();

            retour.Merge(InitPrefTransfPS());
            if (!retour.IsSuccess)
            {
                return retour;
            }

            if (!EstControleVersionDejaRealise)
            {
                retour.Merge(TransfPSServiceProxy.VerifierCoherenceVersionServeurCentral(ClientContext.Current, PrefTransfPS, !suiviVisuel, false, true, TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(PrefTransfPS)));
                if (!retour.IsSuccess)
                {
                    return retour;
                }
                EstControleVersionDejaRealise = true;
            }

            BusinessResult<ServeurTransfert> serveurSource = ChargerServeurSourceMiseAJour(parametreReceptionMaJ);
            retour.Merge(serveurSource);
            if (!retour.IsSuccess || serveurSource.Value == null)
            {
                return retour;
            }

            InitialiseFichierRapport(parametreReceptionMaJ.CheminRepertoireRapport, "LigneDemarrageRapport_ReceptionMiseAJour");
            DebuteSuivi(suiviVisuel, "TitreReceptionMiseAJour", parametreReceptionMaJ);
            bool abandon = false;
            try
            {
                List<string> codesDossiers = parametreReceptionMaJ.CodesDossiers ?? new List<string>();
                retour.Merge(ReceptionMisesAJourDepuisServeur(serveurSource.Value, parametreReceptionMaJ.TypesMiseAJour, codesDossiers, parametreReceptionMaJ.CodeCollaborateur, ObtenirCheminDossiers(parametreReceptionMaJ), retour.Value, out abandon));
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurExecutionReceptionMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurExecutionReceptionMaJ", ex.Message);
            }
            finally
            {
                if (!string.IsNullOrEmpty(parametreReceptionMaJ.CheminRepertoireRapport))
                {
                    AjouterErreurFichierRapport(CheminFichierRapport, retour);
                    FinaliseFichierRapport(retour.Value.Count);
                }
                FinSuivi(retour, abandon);
            }
            return retour;
        }

        /// <summary>
        /// Intègre sur le poste courant les mises à jour en attente sur la machine indiquée (par exemple après la réception de dossiers).
        /// </summary>
        /// <param name="suiviVisuel">Vrai pour suivre le traitement dans le moniteur.</param>
        /// <param name="machine">Machine détenant les mises à jour.</param>
        /// <param name="typeMiseAJour">Type des mises à jour ; <see cref="TypeMiseAJour.Automatique"/> laisse le choix selon le poste et les dossiers.</param>
        /// <param name="codesDossiers">Codes des dossiers concernés.</param>
        /// <returns>Le résultat de l'intégration.</returns>
        public BusinessResult IntegrerMiseAJour(bool suiviVisuel, ServeurTransfert machine, TypeMiseAJour typeMiseAJour, List<string> codesDossiers)
        {
            BusinessResult retour = new BusinessResult();
            if (machine == null)
            {
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
                return retour;
            }

            retour.Merge(InitPrefTransfPS());
            if (!retour.IsSuccess)
            {
                return retour;
            }

            TransfPSParametreReceptionMaJ parametre = new TransfPSParametreReceptionMaJ
            {
                CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login,
                NomServeurAutre = machine.NomServeur,
                WindowsMode = false,
                CheminApplicatif = Path.GetDirectoryName(PathUtils.GetCurrentAssemblyPath()),
                CheminDossiers = _cheminDossiers,
                CheminRepertoireRapport = string.Empty,
                CodesDossiers = codesDossiers ?? new List<string>()
            };
            if (typeMiseAJour != TypeMiseAJour.Automatique)
            {
                parametre.TypesMiseAJour.Add(typeMiseAJour);
            }
            _parametreAction = parametre;
            _misesAJourRecues.Clear();

            ServeurTransfert serveurSource = machine;
            // Une machine décrite par son seul nom (le poste courant par exemple) est complétée par son paramétrage.
            if (string.IsNullOrEmpty(machine.Url))
            {
                BusinessResult<ServeurTransfert> caracteristiques = ChargeCaracteristiquesServeur(machine.NomServeur, ContexteTypeServeur.Transfert);
                retour.Merge(caracteristiques);
                if (!retour.IsSuccess || caracteristiques.Value == null)
                {
                    return retour;
                }
                serveurSource = caracteristiques.Value;
            }

            DebuteSuivi(suiviVisuel, "TitreReceptionMiseAJour", parametre);
            bool abandon = false;
            List<RapportMiseAJour> rapports = new List<RapportMiseAJour>();
            try
            {
                retour.Merge(ReceptionMisesAJourDepuisServeur(serveurSource, parametre.TypesMiseAJour, parametre.CodesDossiers, parametre.CodeCollaborateur, ObtenirCheminDossiers(parametre), rapports, out abandon));
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurExecutionReceptionMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurExecutionReceptionMaJ", ex.Message);
            }
            finally
            {
                FinSuivi(retour, abandon);
            }
            return retour;
        }

        /// <summary>
        /// Vérifie puis réceptionne les mises à jour de setup (et les mises à jour standard demandées) depuis le serveur central.
        /// </summary>
        /// <param name="suiviVisuel">Vrai pour suivre le traitement dans le moniteur.</param>
        /// <param name="prefTransfPS">Préférences de transfert du poste courant.</param>
        /// <param name="versionServeur">Version du serveur central dont le setup est attendu (vide : toute version).</param>
        /// <param name="typesMiseAJour">Types de mises à jour à réceptionner en plus du setup (vide : types par défaut du poste).</param>
        /// <param name="versionsCoherentes">Vrai si la version du poste est celle du serveur central : les services courants sont alors utilisés, sinon les services externes du "setup".</param>
        /// <param name="miseajourSetup">Vrai si une mise à jour de setup a été reçue.</param>
        /// <param name="serviceProviderCentral">Fournisseur du service central (sauf fournisseur par défaut).</param>
        /// <returns>Vrai si une mise à jour de setup a été reçue, avec les erreurs éventuelles.</returns>
        public static BusinessResult<bool> VerifierEtReceptionMaJSetup(bool suiviVisuel, CO_PrefTransfPS prefTransfPS, string versionServeur, List<TypeMiseAJour> typesMiseAJour, bool versionsCoherentes, out bool miseajourSetup, ServiceProvider serviceProviderCentral = null)
        {
            miseajourSetup = false;
            BusinessResult<bool> retour = new BusinessResult<bool> { Value = false };

            if (prefTransfPS == null || !TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(prefTransfPS))
            {
                return retour;
            }

            TransfPSParametreReceptionMaJ parametre = new TransfPSParametreReceptionMaJ
            {
                CodeCollaborateur = ClientContext.Current.AuthenticatedUser.Login,
                NomServeurAutre = string.Empty,
                WindowsMode = false,
                CheminApplicatif = Path.GetDirectoryName(PathUtils.GetCurrentAssemblyPath()),
                CheminDossiers = Path.GetDirectoryName(Lanlavik.Configuration.SetupParameters.Default.Client.ApplicationParamsDirectoryPath),
                CheminRepertoireRapport = string.Empty,
                SourceTransfert = DestinationTransfert.ServeurPrincipal
            };
            if (typesMiseAJour != null && typesMiseAJour.Count > 0)
            {
                parametre.TypesMiseAJour.AddRange(typesMiseAJour);
                if (!parametre.TypesMiseAJour.Contains(TypeMiseAJour.Setup))
                {
                    parametre.TypesMiseAJour.Add(TypeMiseAJour.Setup);
                }
            }

            using (GestionTransfMaJ gestion = versionsCoherentes ? new GestionTransfMaJ() : new GestionTransfMaJSetup())
            {
                gestion.PrefTransfPS = prefTransfPS;
                gestion.EstControleVersionDejaRealise = true;
                if (serviceProviderCentral != null)
                {
                    gestion.ServeurDataProvider.ServiceProviderCentral = serviceProviderCentral;
                }
                gestion.VersionSetupAttendue = versionServeur;

                BusinessResult<List<RapportMiseAJour>> reception = gestion.ReceptionMaJViaTransfertPS(suiviVisuel, parametre);
                retour.Merge(reception);

                miseajourSetup = gestion._misesAJourRecues.Any(maj => maj.TypeMiseAJour == TypeMiseAJour.Setup);
            }
            retour.Value = miseajourSetup;
            return retour;
        }

        /// <summary>
        /// Version du setup attendue (vide : pas de filtre sur la version des setups).
        /// </summary>
        private string VersionSetupAttendue { get; set; }

        /// <summary>
        /// Détermine le serveur source des mises à jour selon les paramètres et le type du poste courant.
        /// </summary>
        private BusinessResult<ServeurTransfert> ChargerServeurSourceMiseAJour(TransfPSParametreReceptionMaJ parametre)
        {
            BusinessResult<ServeurTransfert> retour = new BusinessResult<ServeurTransfert>();
            DestinationTransfert source = parametre.SourceTransfert.HasValue ? parametre.SourceTransfert.Value : DestinationTransfert.Indefini;

            if ((source == DestinationTransfert.ServeurSecondaire || source == DestinationTransfert.AutreServeur) && !string.IsNullOrWhiteSpace(parametre.NomServeurAutre))
            {
                // L'autre serveur doit être défini dans le paramétrage des serveurs.
                retour.Merge(VerifierExistenceServeurParametre(parametre.NomServeurAutre));
                if (retour.IsSuccess)
                {
                    BusinessResult<ServeurTransfert> serveur = ChargeCaracteristiquesServeur(parametre.NomServeurAutre, ContexteTypeServeur.Transfert);
                    retour.Merge(serveur);
                    retour.Value = serveur.Value;
                }
            }
            else if (PrefTransfPS.TypePoste != TypePoste.Serveur && !string.IsNullOrEmpty(parametre.CodeCollaborateur) && source != DestinationTransfert.ServeurPrincipal)
            {
                // Un poste reçoit ses mises à jour du serveur de rattachement de son collaborateur, à défaut du serveur central.
                BusinessResult<ServeurTransfert> serveur = ChargeCaracteristiquesServeurRattachementColla(parametre.CodeCollaborateur);
                if (serveur.IsSuccess && serveur.Value != null)
                {
                    retour.Value = serveur.Value;
                }
            }

            if (retour.IsSuccess && retour.Value == null)
            {
                BusinessResult<ServeurTransfert> serveurCentral = ChargeCaracteristiquesServeurCentral();
                retour.Merge(serveurCentral);
                retour.Value = serveurCentral.Value;
            }

            if (retour.IsSuccess && retour.Value == null)
            {
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurFournirCaracteristiquesServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
            }
            return retour;
        }

        /// <summary>
        /// Obtient le fournisseur de services du serveur source (celui en cache s'il correspond, sinon un nouveau).
        /// </summary>
        private BusinessResult<ServiceProvider> ObtenirFournisseurServiceServeur(ServeurTransfert serveur)
        {
            BusinessResult<ServiceProvider> retour = new BusinessResult<ServiceProvider>();
            retour.Value = ObtenirServiceProviderSiDejaPresentEnCache(ClientContext.Current, serveur, ServeurDataProvider.VersionServiceDistant);
            if (retour.Value == null && !string.IsNullOrEmpty(serveur.Url))
            {
                retour = TransfPSServiceProxy.ObtientServiceProviderTransfertAutreServeur(ClientContext.Current, serveur, ServeurDataProvider.VersionServiceDistant);
            }
            return retour;
        }

        /// <summary>
        /// Réceptionne et intègre les mises à jour du serveur source, type par type.
        /// </summary>
        private BusinessResult ReceptionMisesAJourDepuisServeur(ServeurTransfert serveurSource, List<TypeMiseAJour> typesDemandes, List<string> codesDossiers, string codeCollaborateur, string cheminDossiers, List<RapportMiseAJour> rapports, out bool abandon)
        {
            BusinessResult retour = new BusinessResult();
            abandon = false;

            BusinessResult<ServiceProvider> fournisseur = ObtenirFournisseurServiceServeur(serveurSource);
            retour.Merge(fournisseur);
            if (!retour.IsSuccess)
            {
                return retour;
            }
            ServiceProvider fournisseurService = fournisseur.Value;

            retour.Merge(DeterminerTypePosteSource(serveurSource, fournisseurService));

            BusinessResult<bool> serviceDisponible = VerifierRecupererServiceTransfPSService(fournisseurService, serveurSource.ModeTransfertAgence);
            retour.Merge(serviceDisponible);
            if (!retour.IsSuccess || !serviceDisponible.Value)
            {
                return retour;
            }

            ServiceProvider fournisseurStreaming = fournisseurService ?? ServeurDataProvider.ServiceProviderCentral;
            if (fournisseurStreaming == null || !VerifierAccessTransfPSMiseAJourStreamingService(fournisseurStreaming))
            {
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
                return retour;
            }

            TypePoste typePosteCourant = PrefTransfPS.TypePoste.GetValueOrDefault();
            ModeStockageCollab modeStockage = PrefTransfPS.ModeStockageCollaborateur.GetValueOrDefault();
            string nomPosteCourant = string.IsNullOrEmpty(PrefTransfPS.NomPoste) ? Environment.MachineName : PrefTransfPS.NomPoste;

            // Le poste est-il le serveur de rattachement des dossiers collaboratifs demandés ?
            bool estServeurRattachementDossierColla = false;
            if (codesDossiers.Count > 0)
            {
                BusinessResult<Dictionary<string, CaracteristiquesServeur>> serveurs = ChargerServeurs(codeCollaborateur, codesDossiers);
                if (serveurs.IsSuccess && serveurs.Value != null)
                {
                    estServeurRattachementDossierColla = serveurs.Value.Values.Any(caracteristiques => caracteristiques != null && caracteristiques.EstServeurRattachementDossierColla
                        && caracteristiques.ServeurTransfert != null && string.Equals(caracteristiques.ServeurTransfert.NomServeur, nomPosteCourant, StringComparison.OrdinalIgnoreCase));
                }
            }

            List<TypeMiseAJour> types = TransfertPSRules.ObtenirFiltreTypesMisesAjour(typePosteCourant, typesDemandes, codesDossiers, false, estServeurRattachementDossierColla, PrefTransfPS);
            List<string> collaborateurs = new List<string>();
            if (!string.IsNullOrEmpty(codeCollaborateur))
            {
                collaborateurs.Add(codeCollaborateur);
            }

            // Recherche des mises à jour proposées par le serveur source.
            List<MiseAJour> misesAJour = new List<MiseAJour>();
            foreach (TypeMiseAJour type in types)
            {
                BusinessResult<List<MiseAJour>> liste = FournirListeMisesAJour(fournisseurService, serveurSource.ModeTransfertAgence, serveurSource.NomServeur, nomPosteCourant, typePosteCourant, type, codesDossiers, collaborateurs, null, modeStockage);
                retour.Merge(liste);
                if (liste.Value != null)
                {
                    misesAJour.AddRange(liste.Value.Where(maj => maj != null && !misesAJour.Any(dejaPresente => dejaPresente.IdMiseAJour == maj.IdMiseAJour)));
                }
            }
            if (!retour.IsSuccess)
            {
                return retour;
            }

            // Un setup n'est reçu que pour la version attendue, s'il y en a une.
            if (!string.IsNullOrEmpty(VersionSetupAttendue))
            {
                misesAJour.RemoveAll(maj => maj.TypeMiseAJour == TypeMiseAJour.Setup
                    && !string.Equals(TransfertPSRules.ExtraireVersionDepuisNomFichier(maj.NomFichier), VersionSetupAttendue, StringComparison.OrdinalIgnoreCase));
            }

            string cheminBaseRepertoireMaJ = ObtenirCheminBaseStockage(cheminDossiers, typePosteCourant, nomPosteCourant);
            List<MiseAJour> misesAJourTraitees = new List<MiseAJour>();
            for (int index = 0; index < misesAJour.Count; index++)
            {
                if (EstAbandonDemande())
                {
                    abandon = true;
                    break;
                }
                MiseAJour miseAJour = misesAJour[index];
                MajSuivi(index, misesAJour.Count, miseAJour);

                RapportMiseAJour rapport = ReceptionMiseAJour(fournisseurService, fournisseurStreaming, serveurSource, miseAJour, nomPosteCourant, modeStockage, cheminBaseRepertoireMaJ, retour);
                if (rapport != null)
                {
                    rapports.Add(rapport);
                    UpdateFichierRapport(rapport, miseAJour);
                    misesAJourTraitees.Add(miseAJour);
                }
            }

            // Les états des mises à jour traitées sont répercutés sur le serveur central.
            if (misesAJourTraitees.Count > 0)
            {
                retour.Merge(MiseAJourDonneesServeurCentral(typePosteCourant, misesAJourTraitees));
            }
            return retour;
        }

        /// <summary>
        /// Réceptionne une mise à jour, la stocke puis l'intègre sur le poste courant et met à jour son historique sur le serveur source.
        /// </summary>
        /// <returns>Le rapport de la mise à jour, null si elle était déjà intégrée sur le poste.</returns>
        private RapportMiseAJour ReceptionMiseAJour(ServiceProvider fournisseurService, ServiceProvider fournisseurStreaming, ServeurTransfert serveurSource, MiseAJour miseAJour, string nomPosteCourant, ModeStockageCollab modeStockage, string cheminBaseRepertoireMaJ, BusinessResult resultatGlobal)
        {
            // Une mise à jour déjà terminée pour ce poste (selon l'historique central) n'est pas reçue une seconde fois.
            BusinessResult<List<HistoMiseAJour>> historique = ChargerListeHistoriqueMiseAJourServeurCentral(miseAJour.IdMiseAJour);
            if (historique.IsSuccess && historique.Value != null
                && historique.Value.Any(histo => histo != null && histo.EstTerminee && string.Equals(histo.NomPosteDest, nomPosteCourant, StringComparison.OrdinalIgnoreCase)))
            {
                return null;
            }

            RapportMiseAJour rapport = new RapportMiseAJour { IdMiseAJour = miseAJour.IdMiseAJour };
            BusinessResult resultat = new BusinessResult();

            // Réception du fichier de la mise à jour.
            RetourReceptionMiseAJourStream reception = AppelReceptionMiseAJour(fournisseurStreaming, new ParametresReceptionMiseAJourStream { IdMiseAJour = miseAJour.IdMiseAJour });
            using (reception)
            {
                if (reception.Br != null)
                {
                    resultat.Merge(reception.Br);
                }
                MiseAJour miseAJourRecue = reception.MiseAJour ?? miseAJour;
                if (resultat.IsSuccess && reception.Stream == null)
                {
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionFichierMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecfichierMaJNonTrouve", miseAJour.IdMiseAJour, miseAJour.NomFichier);
                }

                if (resultat.IsSuccess)
                {
                    BusinessResult<string> chemin = TransfertPSRules.ObtientCheminAccesMiseAJour(miseAJourRecue, cheminBaseRepertoireMaJ, modeStockage);
                    resultat.Merge(chemin);
                    if (resultat.IsSuccess)
                    {
                        resultat.Merge(StockerFichierMiseAJour(reception.Stream, chemin.Value, miseAJourRecue));
                    }
                }

                if (resultat.IsSuccess)
                {
                    miseAJour = miseAJourRecue;
                    miseAJour.NomPosteDest = nomPosteCourant;
                    miseAJour.EtatMiseAJour = EtatMiseAJour.Recue;
                    _misesAJourRecues.Add(miseAJour);

                    // Le setup est installé par l'updater : il est seulement stocké ici.
                    HistoMiseAJour histo;
                    if (miseAJour.TypeMiseAJour == TypeMiseAJour.Setup)
                    {
                        miseAJour.EtatMiseAJour = EtatMiseAJour.Terminee;
                        histo = TransfertPSRules.CreerHistoriqueMiseAJour(miseAJour, nomPosteCourant, serveurSource.NomServeur, true);
                    }
                    else
                    {
                        BusinessResult<HistoMiseAJour> integration = ServiceProviderHelper<ITransfPSService>.Instance.IntegrationMiseAJour(serveurSource, nomPosteCourant, miseAJour, modeStockage);
                        resultat.Merge(integration);
                        miseAJour.EtatMiseAJour = integration.IsSuccess ? EtatMiseAJour.Terminee : EtatMiseAJour.NonTraite;
                        histo = integration.Value ?? TransfertPSRules.CreerHistoriqueMiseAJour(miseAJour, nomPosteCourant, serveurSource.NomServeur, integration.IsSuccess);
                    }
                    MajHistoriqueSurServeurDistant(fournisseurService, resultat, miseAJour, histo);
                }
            }

            rapport.EtatMiseAJour = miseAJour.EtatMiseAJour;
            rapport.Statut = resultat.IsSuccess ? TypeStatutRapportTransfPS.Ok : TypeStatutRapportTransfPS.Erreur;
            rapport.Commentaire = resultat.IsSuccess ? miseAJour.NomFichier : resultat.Format();
            resultatGlobal.Merge(resultat);
            return rapport;
        }

        /// <summary>
        /// Ecrit le flux reçu dans le répertoire de stockage de la mise à jour.
        /// </summary>
        private static BusinessResult StockerFichierMiseAJour(Stream flux, string repertoire, MiseAJour miseAJour)
        {
            BusinessResult retour = new BusinessResult();
            try
            {
                if (!Directory.Exists(repertoire))
                {
                    Directory.CreateDirectory(repertoire);
                }
                string cheminFichier = SecurePath.SecureCombine(new[] { repertoire, miseAJour.NomFichier });
                using (FileStream fichier = new FileStream(cheminFichier, FileMode.Create, FileAccess.Write))
                {
                    StreamHelper.CopyStream(flux, fichier);
                }
                if (miseAJour.DateFichier.HasValue)
                {
                    File.SetLastWriteTime(cheminFichier, miseAJour.DateFichier.Value);
                }
                miseAJour.RepertoireDestination = repertoire;
            }
            catch (IOException ex)
            {
                Trace.Write(ex);
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurEcritureFichier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurEcritureFichierMiseAJour", miseAJour.NomFichier, ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Trace.Write(ex);
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurEcritureFichier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurEcritureFichierMiseAJour", miseAJour.NomFichier, ex.Message);
            }
            return retour;
        }

        /// <summary>
        /// Chemin de base du stockage des mises à jour reçues : le répertoire des mises à jour du serveur courant s'il est paramétré,
        /// sinon le répertoire de transfert des dossiers.
        /// </summary>
        private string ObtenirCheminBaseStockage(string cheminDossiers, TypePoste typePosteCourant, string nomPosteCourant)
        {
            if (typePosteCourant == TypePoste.Serveur)
            {
                BusinessResult<ServeurTransfert> serveurCourant = ChargeCaracteristiquesServeur(nomPosteCourant, ContexteTypeServeur.ServeurDestinationTransfert);
                if (serveurCourant.IsSuccess && serveurCourant.Value != null && !string.IsNullOrEmpty(serveurCourant.Value.RepertoireMaj))
                {
                    return serveurCourant.Value.RepertoireMaj;
                }
            }
            return TransfertPSRules.ObtientCheminBaseAccesMiseAJour(cheminDossiers);
        }

        /// <summary>
        /// Chemin des dossiers de l'action, à défaut celui donné à la construction, à défaut celui de l'application.
        /// </summary>
        private string ObtenirCheminDossiers(TransfPSParametreActionMaJ parametre)
        {
            if (!string.IsNullOrEmpty(parametre.CheminDossiers))
            {
                return parametre.CheminDossiers;
            }
            if (!string.IsNullOrEmpty(_cheminDossiers))
            {
                return _cheminDossiers;
            }
            return Path.GetDirectoryName(Lanlavik.Configuration.SetupParameters.Default.Client.ApplicationParamsDirectoryPath);
        }
        #endregion Réception des mises à jour

        #region Envoi des mises à jour
        /// <summary>
        /// Envoie au serveur destination les mises à jour présentes sur le poste courant.
        /// </summary>
        /// <param name="suiviVisuel">Vrai pour suivre le traitement dans le moniteur.</param>
        /// <param name="parametreEnvoieMaJ">Paramètres de l'envoi.</param>
        /// <returns>Le rapport de chaque mise à jour envoyée.</returns>
        public BusinessResult<List<RapportMiseAJour>> EnvoyerMiseAJourAvecSuiviTransfert(bool suiviVisuel, TransfPSParametreEnvoieMaJ parametreEnvoieMaJ)
        {
            if (null == parametreEnvoieMaJ)
            {
                throw new ArgumentNullException("parametreEnvoieMaJ", "Sans paramétrage, l'envoi des mises à jour ne peut avoir lieu !");
            }

            BusinessResult<List<RapportMiseAJour>> retour = new BusinessResult<List<RapportMiseAJour>> { Value = new List<RapportMiseAJour>() };
            _parametreAction = parametreEnvoieMaJ;

            retour.Merge(InitPrefTransfPS());
            if (!retour.IsSuccess)
            {
                return retour;
            }

            // Destination : le serveur nommé, à défaut le serveur central.
            BusinessResult<ServeurTransfert> destination;
            if (!string.IsNullOrWhiteSpace(parametreEnvoieMaJ.NomServeurDestination))
            {
                destination = ServeurDataProvider.ChargeCaracteristiquesServeur(parametreEnvoieMaJ.NomServeurDestination, ContexteTypeServeur.Transfert);
            }
            else
            {
                destination = ChargeCaracteristiquesServeurCentral();
            }
            retour.Merge(destination);
            if (!retour.IsSuccess || destination.Value == null)
            {
                if (retour.IsSuccess)
                {
                    retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDestination, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurDestination");
                }
                return retour;
            }

            InitialiseFichierRapport(parametreEnvoieMaJ.CheminRepertoireRapport, "LigneDemarrageRapport_EnvoiMiseAJour");
            DebuteSuivi(suiviVisuel, "TitreEnvoiMiseAJour", parametreEnvoieMaJ);
            bool abandon = false;
            try
            {
                BusinessResult<ServiceProvider> fournisseur = ObtenirFournisseurServiceServeur(destination.Value);
                retour.Merge(fournisseur);
                ServiceProvider fournisseurStreaming = fournisseur.Value ?? ServeurDataProvider.ServiceProviderCentral;
                if (retour.IsSuccess && fournisseurStreaming != null)
                {
                    retour.Merge(EnvoiMisesAJour(fournisseurStreaming, destination.Value, parametreEnvoieMaJ, retour.Value, out abandon));
                }
                else if (retour.IsSuccess)
                {
                    retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurDestination");
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurTransfertMiseAJour, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurEnvoiMiseAJour", ex.Message);
            }
            finally
            {
                if (!string.IsNullOrEmpty(parametreEnvoieMaJ.CheminRepertoireRapport))
                {
                    AjouterErreurFichierRapport(CheminFichierRapport, retour);
                    FinaliseFichierRapport(retour.Value.Count);
                }
                FinSuivi(retour, abandon);
            }
            return retour;
        }

        /// <summary>
        /// Recherche les mises à jour locales et les stocke une à une sur le serveur destination.
        /// </summary>
        private BusinessResult EnvoiMisesAJour(ServiceProvider fournisseurStreaming, ServeurTransfert destination, TransfPSParametreEnvoieMaJ parametre, List<RapportMiseAJour> rapports, out bool abandon)
        {
            BusinessResult retour = new BusinessResult();
            abandon = false;

            TypePoste typePosteCourant = PrefTransfPS.TypePoste.GetValueOrDefault();
            ModeStockageCollab modeStockage = PrefTransfPS.ModeStockageCollaborateur.GetValueOrDefault();
            string nomPosteCourant = string.IsNullOrEmpty(PrefTransfPS.NomPoste) ? Environment.MachineName : PrefTransfPS.NomPoste;
            string cheminBaseRepertoireMaJ = TransfertPSRules.ObtientCheminBaseAccesMiseAJour(ObtenirCheminDossiers(parametre));

            List<TypeMiseAJour> types = TransfertPSRules.ObtenirFiltreTypesMisesAjour(typePosteCourant, parametre.TypesMiseAJour, parametre.CodesDossiers, false, false, PrefTransfPS);
            List<MiseAJour> misesAJour = new List<MiseAJour>();
            foreach (TypeMiseAJour type in types)
            {
                BusinessResult<System.Collections.ObjectModel.ReadOnlyCollection<MiseAJour>> trouvees = TransfertPSRules.RechercherMisesAJour(type, modeStockage, cheminBaseRepertoireMaJ);
                retour.Merge(trouvees);
                if (trouvees.Value != null)
                {
                    misesAJour.AddRange(trouvees.Value);
                }
            }
            if (!retour.IsSuccess)
            {
                return retour;
            }

            ITransfPSMiseAJourStreamingService service = fournisseurStreaming.GetService<ITransfPSMiseAJourStreamingService>();
            if (service == null)
            {
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurDestination");
                return retour;
            }
            try
            {
                for (int index = 0; index < misesAJour.Count; index++)
                {
                    if (EstAbandonDemande())
                    {
                        abandon = true;
                        break;
                    }
                    MiseAJour miseAJour = misesAJour[index];
                    MajSuivi(index, misesAJour.Count, miseAJour);

                    miseAJour.NomPosteOrigine = nomPosteCourant;
                    miseAJour.NomServeurDest = destination.NomServeur;
                    miseAJour.EtatMiseAJour = EtatMiseAJour.EnCoursEnvoiRecep;
                    string cheminFichier = SecurePath.SecureCombine(new[] { cheminBaseRepertoireMaJ, miseAJour.EmplacementFichier, miseAJour.NomFichier });

                    BusinessResult resultat = new BusinessResult();
                    ParametresStockageMiseAJourStream parametresStockage = new ParametresStockageMiseAJourStream
                    {
                        MiseAJour = miseAJour,
                        CheminCompletMiseAJour = cheminFichier,
                        DateCreationFichier = File.GetCreationTime(cheminFichier),
                        ModeStockageCollab = modeStockage
                    };
                    try
                    {
                        using (FileStream fichier = new FileStream(cheminFichier, FileMode.Open, FileAccess.Read))
                        {
                            parametresStockage.InStream = fichier;
                            using (RetourStockageMiseAJourStream retourStockage = service.StockageMiseAJour(parametresStockage))
                            {
                                if (retourStockage.Br != null)
                                {
                                    resultat.Merge(retourStockage.Br);
                                }
                            }
                        }
                    }
                    catch (IOException ex)
                    {
                        Trace.Write(ex);
                        resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionFichierMaJ, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecfichierMaJNonTrouve", miseAJour.IdMiseAJour, cheminFichier);
                    }

                    // Une mise à jour stockée sur le serveur destination quitte le poste.
                    if (resultat.IsSuccess)
                    {
                        miseAJour.EtatMiseAJour = EtatMiseAJour.EnAttente;
                        TransfertPSRules.SupprimerFichier(cheminFichier, miseAJour);
                    }
                    else
                    {
                        miseAJour.EtatMiseAJour = EtatMiseAJour.NonTraite;
                    }

                    RapportMiseAJour rapport = new RapportMiseAJour
                    {
                        IdMiseAJour = miseAJour.IdMiseAJour,
                        EtatMiseAJour = miseAJour.EtatMiseAJour,
                        Statut = resultat.IsSuccess ? TypeStatutRapportTransfPS.Ok : TypeStatutRapportTransfPS.Erreur,
                        Commentaire = resultat.IsSuccess ? miseAJour.NomFichier : resultat.Format()
                    };
                    rapports.Add(rapport);
                    UpdateFichierRapport(rapport, miseAJour);
                    retour.Merge(resultat);
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
            return retour;
        }
        #endregion Envoi des mises à jour

        #region Suppression
        /// <summary>
        /// Supprime physiquement le fichier d'une mise à jour sur le poste courant.
        /// </summary>
        /// <param name="miseAJour">La mise à jour dont le fichier est à supprimer.</param>
        /// <returns>Succès ou détail de l'erreur.</returns>
        public BusinessResult SupprimerPhysiquementMiseAJour(MiseAJour miseAJour)
        {
            BusinessResult retour = new BusinessResult();
            if (miseAJour == null)
            {
                return retour;
            }

            ITransfPSMiseAJourStreamingService service = ServiceProviderHelper<ITransfPSMiseAJourStreamingService>.Instance;
            if (service == null)
            {
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurDestination");
                return retour;
            }
            try
            {
                service.SupprimerPhysiquementMiseAJour(miseAJour.IdMiseAJour, miseAJour.NomFichier, miseAJour.EmplacementFichier);
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                retour.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurSuppressionDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurSuppressionMiseAJour", miseAJour.NomFichier, ex.Message);
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
            return retour;
        }
        #endregion Suppression

        #region Accès aux serveurs (redéfinis par le setup)
        /// <summary>
        /// Méthode permettant de charger les caractéristiques du serveur central.
        /// </summary>
        /// <returns>Le résultat métier contenant les caractéristiques du serveur central.</returns>
        protected virtual BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeurCentral()
        {
            return ServeurDataProvider.ChargeCaracteristiquesServeurCentral();
        }

        /// <summary>
        /// Méthode permettant de charger les caractéristiques d'un serveur.
        /// </summary>
        /// <param name="nomServeur">Le nom du serveur pour lequel on souhaite charger les caractéristiques.</param>
        /// <param name="typeServeur">Le type du serveur.</param>
        /// <returns>Le résultat métier contenant le serveur en question.</returns>
        protected virtual BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeur(string nomServeur, ContexteTypeServeur typeServeur)
        {
            return ServeurDataProvider.ChargeCaracteristiquesServeur(nomServeur, typeServeur);
        }

        /// <summary>
        /// Méthode permettant de charger les caractéristiques du serveur de rattachement d'un collaborateur.
        /// </summary>
        /// <param name="codeCollaborateur">Le code du collaborateur pour lequel on souhaite récupérer le serveur de rattachement.</param>
        /// <returns>Le résultat métier contenant le serveur de rattachement.</returns>
        protected virtual BusinessResult<ServeurTransfert> ChargeCaracteristiquesServeurRattachementColla(string codeCollaborateur)
        {
            return ServeurDataProvider.ChargeCaracteristiquesServeurRattachementColla(codeCollaborateur);
        }

        /// <summary>
        /// Méthode permettant de charger une liste des serveurs.
        /// </summary>
        /// <param name="codeCollaborateur">Le code du collaborateur pour lequel on souhaite récupérer le serveur de rattachement.</param>
        /// <param name="codesDossier">Les codes des dossiers pour lesquels on souhaite récupérer les serveurs.</param>
        /// <returns>Le résultat métier contenant les serveurs par code dossier.</returns>
        protected virtual BusinessResult<Dictionary<string, CaracteristiquesServeur>> ChargerServeurs(string codeCollaborateur, List<string> codesDossier)
        {
            return ServeurDataProvider.ChargerServeurs(codeCollaborateur, codesDossier);
        }

        /// <summary>
        /// Permet de déterminer le type de poste source (le poste duquel on réalise la mise à jour).
        /// </summary>
        /// <param name="serveurDeMiseAJour">Les caractéristiques du serveur de mise à jour.</param>
        /// <param name="fournisseurService">Le service provider permettant de récupérer les services serveur.</param>
        protected virtual BusinessResult DeterminerTypePosteSource(ServeurTransfert serveurDeMiseAJour, ServiceProvider fournisseurService)
        {
            BusinessResult businessResult = new BusinessResult();

            if (serveurDeMiseAJour.ModeTransfertAgence == ModeTransfertAgence.ServeurDistant && fournisseurService != null)
            {
                _typePosteSource = TypePoste.Serveur;

                ITransfPSService transfertPSService = fournisseurService.GetService<ITransfPSService>();
                if (transfertPSService == null)
                {
                    businessResult.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
                }
                else
                {
                    TypePoste typePosteServeur;
                    BusinessResult<string> nomPoste = transfertPSService.ObtientNomEtTypePosteCourant(out typePosteServeur);
                    businessResult.Merge(nomPoste);
                    _typePosteSource = nomPoste.IsSuccess ? typePosteServeur : TypePoste.Aucun;
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant de récupérer la liste des mises à jour à réaliser.
        /// </summary>
        /// <param name="provider">Le service provider à utiliser (correspond au service provider du serveur source).</param>
        /// <param name="modeTransfertAgence">Le mode de transfert du serveur source.</param>
        /// <param name="nomPosteSource">Le nom du poste source.</param>
        /// <param name="nomPosteDestination">Le nom du poste destination.</param>
        /// <param name="typePosteDestination">Le type du poste destination.</param>
        /// <param name="typeMiseAJour">Le type des mises à jour.</param>
        /// <param name="listeDossiers">La liste des dossiers pour lesquels on souhaite récupérer les mises à jour correspondantes.</param>
        /// <param name="listeCollaborateurs">La liste des collaborateurs pour lesquels on souhaite récupérer les mises à jour correspondantes.</param>
        /// <param name="liensSiteServeur">Les liens entre les clés primaires des serveurs/sites distants et celles du serveur/site courant.</param>
        /// <param name="modeStockageCollaborateur">Le mode de stockage des collaborateurs.</param>
        /// <returns>Le résultat métier contenant la liste des mises à jour à réaliser.</returns>
        protected virtual BusinessResult<List<MiseAJour>> FournirListeMisesAJour(ServiceProvider provider, ModeTransfertAgence modeTransfertAgence, string nomPosteSource, string nomPosteDestination, TypePoste typePosteDestination, TypeMiseAJour typeMiseAJour, List<string> listeDossiers, List<string> listeCollaborateurs, List<LienSiteServeur> liensSiteServeur, ModeStockageCollab modeStockageCollaborateur)
        {
            BusinessResult<List<MiseAJour>> résultat = new BusinessResult<List<MiseAJour>>();
            BusinessResult<ITransfPSService> service = RecupererServiceTransfPSService(provider, modeTransfertAgence);
            résultat.Merge(service);
            if (service.IsSuccess && service.Value != null)
            {
                BusinessResult<List<MiseAJour>> serviceResult = service.Value.FournirListeMisesAJourModeTransfer(nomPosteSource, nomPosteDestination, typePosteDestination, typeMiseAJour, listeDossiers, listeCollaborateurs, liensSiteServeur, modeStockageCollaborateur, modeTransfertAgence);
                résultat.Merge(serviceResult);
                résultat.Value = serviceResult.Value;
            }
            return résultat;
        }

        /// <summary>
        /// Méthode permettant de réaliser l'appel du service de réception distante.
        /// </summary>
        /// <param name="serviceProvider">Le service provider permettant d'accéder au service distant.</param>
        /// <param name="parametresReception">Les paramètres de réception.</param>
        /// <returns>Le retour de la réception de la mise à jour (le flux est copié en mémoire).</returns>
        protected virtual RetourReceptionMiseAJourStream AppelReceptionMiseAJour(ServiceProvider serviceProvider, ParametresReceptionMiseAJourStream parametresReception)
        {
            RetourReceptionMiseAJourStream serviceResponse = new RetourReceptionMiseAJourStream();
            serviceResponse.Br = new BusinessResult();

            ITransfPSMiseAJourStreamingService transfPSMiseAJourService = serviceProvider.GetService<ITransfPSMiseAJourStreamingService>();
            try
            {
                using (RetourReceptionMiseAJourStream remoteServiceResponse = transfPSMiseAJourService.ReceptionMiseAJour(parametresReception))
                {
                    if (remoteServiceResponse.Br != null)
                    {
                        serviceResponse.Br.Merge(remoteServiceResponse.Br);
                    }
                    serviceResponse.MiseAJour = remoteServiceResponse.MiseAJour;
                    if (remoteServiceResponse.Stream != null)
                    {
                        serviceResponse.Stream = new MemoryStream();
                        StreamHelper.CopyStream(remoteServiceResponse.Stream, serviceResponse.Stream);
                        serviceResponse.Stream.Position = 0;
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(transfPSMiseAJourService);
            }
            return serviceResponse;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour l'historique sur le serveur source.
        /// </summary>
        /// <param name="provider">Le service provider utilisé pour récupérer le service sur le serveur distant.</param>
        /// <param name="result">Le résultat métier dans lequel il faudrait remonter les erreurs.</param>
        /// <param name="miseAJourActualisee">L'objet contenant les informations de mise à jour.</param>
        /// <param name="historiqueMiseAJour">Les informations d'historique de MAJ.</param>
        protected virtual void MajHistoriqueSurServeurDistant(ServiceProvider provider, BusinessResult result, MiseAJour miseAJourActualisee, HistoMiseAJour historiqueMiseAJour)
        {
            if (provider != null)
            {
                ITransfPSService transfertPSService = provider.GetService<ITransfPSService>();
                if (transfertPSService != null)
                {
                    result.Merge(transfertPSService.FinReceptionMiseAJour(miseAJourActualisee));
                    result.Merge(transfertPSService.MajHistoriqueMiseAJour(historiqueMiseAJour));
                }
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer le fournisseur de service en cache (s'il y en a un pour le serveur).
        /// </summary>
        /// <param name="clientContext">Le contexte client concerné.</param>
        /// <param name="serveurDeMiseAJour">Les informations concernant le serveur de mise à jour concerné.</param>
        /// <param name="versionServiceDistant">La version du service concernée</param>
        /// <returns>Le service provider trouvé en cache, null sinon.</returns>
        protected virtual ServiceProvider ObtenirServiceProviderSiDejaPresentEnCache(ClientContext clientContext, ServeurTransfert serveurDeMiseAJour, string versionServiceDistant)
        {
            return ServeurDataProvider.ObtenirServiceProviderSiDejaPresentEnCache(clientContext ?? ClientContext.Current, serveurDeMiseAJour, versionServiceDistant, false);
        }

        /// <summary>
        /// Méthode permettant de vérifier si le service de réception des mises à jour en flux est présent ou non.
        /// </summary>
        /// <param name="serviceProvider">Le service provider du serveur.</param>
        /// <returns>Vrai si le service est présent.</returns>
        protected virtual bool VerifierAccessTransfPSMiseAJourStreamingService(ServiceProvider serviceProvider)
        {
            ITransfPSMiseAJourStreamingService transfPSMiseAJourService = serviceProvider.GetService<ITransfPSMiseAJourStreamingService>();
            try
            {
                return transfPSMiseAJourService != null;
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(transfPSMiseAJourService);
            }
        }

        /// <summary>
        /// Méthode permettant de vérifier si le service de transfert est présent ou non.
        /// </summary>
        /// <param name="provider">Le service provider du serveur source.</param>
        /// <param name="modeTransfertAgence">Le mode de transfert du serveur source.</param>
        /// <returns>Vrai si le service est présent, avec les erreurs de recherche.</returns>
        protected virtual BusinessResult<bool> VerifierRecupererServiceTransfPSService(ServiceProvider provider, ModeTransfertAgence modeTransfertAgence)
        {
            BusinessResult<ITransfPSService> transfPSService = RecupererServiceTransfPSService(provider, modeTransfertAgence);
            BusinessResult<bool> résultat = new BusinessResult<bool>();
            résultat.Merge(transfPSService);
            résultat.Value = (transfPSService.Value != null);
            return résultat;
        }

        /// <summary>
        /// Méthode permettant de mettre à jour les données du serveur central.
        /// </summary>
        /// <param name="typePoste">Le type du poste de mise à jour.</param>
        /// <param name="listeMiseAJour">La liste des mises à jour réalisées.</param>
        /// <returns>Le résultat métier contenant les erreurs de mise à jour s'il y en a.</returns>
        protected virtual BusinessResult MiseAJourDonneesServeurCentral(TypePoste typePoste, List<MiseAJour> listeMiseAJour)
        {
            BusinessResult businessResult = new BusinessResult();
            if (typePoste != TypePoste.Serveur)
            {
                ITransfPSService servicesCentral = ServeurDataProvider.ServicesCentral;
                if (servicesCentral == null)
                {
                    businessResult.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                }
                else
                {
                    businessResult.Merge(servicesCentral.ModifierListeMiseAJour(listeMiseAJour));
                }
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant de vérifier qu'un serveur est bien défini dans le paramétrage.
        /// </summary>
        /// <param name="nomServeur">Le nom du serveur dont on veut s'assurer qu'il est bien défini.</param>
        /// <returns>Succès si le serveur est défini.</returns>
        protected virtual BusinessResult VerifierExistenceServeurParametre(string nomServeur)
        {
            BusinessResult businessResult = new BusinessResult();
            // Hors serveur, le paramétrage des serveurs est celui du serveur central.
            ITransfPSService service = PrefTransfPS != null && PrefTransfPS.TypePoste != TypePoste.Serveur
                ? ServeurDataProvider.ServicesCentral
                : ServiceProviderHelper<ITransfPSService>.Instance;
            if (service == null)
            {
                businessResult.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
            }
            else
            {
                businessResult.Merge(service.VerifierExistenceServeurParametre(nomServeur));
            }
            return businessResult;
        }

        /// <summary>
        /// Méthode permettant de charger l'historique d'une mise à jour sur le serveur central.
        /// </summary>
        /// <param name="idMiseAJour">L'identifiant de la mise à jour pour laquelle charger l'historique.</param>
        /// <returns>Le résultat métier contenant la liste des historiques.</returns>
        protected virtual BusinessResult<List<HistoMiseAJour>> ChargerListeHistoriqueMiseAJourServeurCentral(string idMiseAJour)
        {
            BusinessResult<List<HistoMiseAJour>> businessResult = new BusinessResult<List<HistoMiseAJour>>();
            ITransfPSService servicesCentral = ServeurDataProvider.ServicesCentral;
            if (servicesCentral == null)
            {
                businessResult.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
            }
            else
            {
                BusinessResult<List<HistoMiseAJour>> serviceResponse = servicesCentral.ChargerListeHistoriqueMiseAJour(idMiseAJour);
                businessResult.Merge(serviceResponse);
                businessResult.Value = serviceResponse.Value;
            }
            return businessResult;
        }

        /// <summary>
        /// Récupère le service de transfert : celui du serveur source en mode serveur distant, sinon celui du serveur central.
        /// </summary>
        private BusinessResult<ITransfPSService> RecupererServiceTransfPSService(ServiceProvider provider, ModeTransfertAgence modeTransfertAgence)
        {
            BusinessResult<ITransfPSService> résultat = new BusinessResult<ITransfPSService>();
            if (provider != null && modeTransfertAgence == ModeTransfertAgence.ServeurDistant)
            {
                résultat.Value = provider.GetService<ITransfPSService>();
                if (résultat.Value == null)
                {
                    résultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurSource");
                }
            }
            else
            {
                résultat.Value = ServeurDataProvider.ServicesCentral;
                if (résultat.Value == null)
                {
                    résultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionServiceServeurCentral");
                }
            }
            return résultat;
        }
        #endregion Accès aux serveurs (redéfinis par le setup)
    }
}
