using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Configurations;
using Lanlavik.Compta.Common.EmailsNotification;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif;
using Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.IO;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur;
using Lanlavik.GI.External.GestionInterne.Tiers.Clients;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    public class PublicationFichierRules
    {
        #region Constantes

        /// <summary>
        /// ID identifiant le traitement de publication de fichier pour CP.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2211:NonConstantFieldsShouldNotBeVisible", Justification = "Performances")]
        public static readonly Guid ID_PUBLICATION_FICHIER = new Guid("0C4567BD-A682-49DE-AD73-7C210B92A656");

        private const string EXTENSION_RIB = ".RIB";
        private const string EXTENSION_ECR = ".ECR";
        private const string EXTENSION_DEX = ".DEX";

        #endregion Constantes

        #region Attributs

        private readonly int domaineId;
        private readonly Utilisateur utilisateur;
        private readonly InstalledLicence installedLicence;

        private readonly IFournisseurDonneesPublicationFichiers _fournisseurDonneesPublicationFichiers;
        private readonly IFournisseurEchangeCollaboratifPublicationFichier _fournisseurCollaboratif;
        private readonly IFournisseurDonneesConfigInstallation _fournisseurDonneesConfigInstallation;
        private readonly IFournisseurParametrageGED _fournisseurParametrageGED;
        private readonly EnvoyeurMailNotificationBase _envoyeurMail;
        private readonly ITransitionVersPlateformeHelper _transitionVersPlateformeHelper;
        private readonly PiloteEnvoyeurFichierPlateforme _piloteEnvoyeurFichierPlateforme;

        private readonly TreatmentReport _rapportTraitement;

        private bool _estAvecAvertissement;
        private bool _estAvecErreur;

        private List<string> _listeAdresseMailClientDossier;
        private List<string> _listeAdresseMailComptableDossier;

        private string _libelleDossier;
        private string _nomSocieteEmettrice;

        private DPEntreprise _dpEntreprise;

        private ParamDocumentGed _parametrageGed;

        private ClientV2 _clientV2DossierCourant;

        #endregion Attributs

        #region Constructeur

        public PublicationFichierRules(int domaineId,
                                       Utilisateur utilisateur,
                                       InstalledLicence installedLicence,
                                       IFournisseurDonneesPublicationFichiers fournisseurDonneesPublicationFichiers,
                                       IFournisseurEchangeCollaboratifPublicationFichier fournisseurCollaboratif,
                                       IFournisseurDonneesConfigInstallation fournisseurDonneesConfigInstallation,
                                       IFournisseurParametrageGED fournisseurParametrageGED,
                                       EnvoyeurMailNotificationBase envoyeurMail,
                                       ITransitionVersPlateformeHelper transitionVersPlateformeHelper)
        {
            this.domaineId = domaineId;
            this.utilisateur = utilisateur;
            this.installedLicence = installedLicence;
            
            _fournisseurDonneesPublicationFichiers = fournisseurDonneesPublicationFichiers;
            _fournisseurCollaboratif = fournisseurCollaboratif;
            _fournisseurDonneesConfigInstallation = fournisseurDonneesConfigInstallation;
            _fournisseurParametrageGED = fournisseurParametrageGED;
            _envoyeurMail = envoyeurMail;
            _transitionVersPlateformeHelper = transitionVersPlateformeHelper;

            // The platform pilot is built once, with the user's and the machine's context, and
            // reused for every file of the run.
            ContexteEchangeFichierPlateforme contexte = ObtenirContexteEchangeFichierPlateforme(domaineId, utilisateur, installedLicence);
            _piloteEnvoyeurFichierPlateforme = new PiloteEnvoyeurFichierPlateforme(_fournisseurDonneesPublicationFichiers, contexte, null);

            // Création du rapport de traitement
            _rapportTraitement = RapportTraitementHelper.Creer(
                domaineId,
                null,
                utilisateur.Identification.Login,
                ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.TitreRapport", CultureInfo.CurrentUICulture),
                Environment.MachineName,
                EnumTreatmentType.PublicationFichiers);
        }

        /// <summary>
        /// This constructor only supports resolving the TPS path and the checks it uses. The
        /// report, the platform pilot and the other providers stay null, so the publication methods
        /// cannot be used with it.
        /// </summary>
        public PublicationFichierRules(
            IFournisseurEchangeCollaboratifPublicationFichier fournisseurCollaboratif,
            IFournisseurDonneesConfigInstallation fournisseurDonneesConfigInstallation) 
        {           
            _fournisseurCollaboratif = fournisseurCollaboratif;
            _fournisseurDonneesConfigInstallation = fournisseurDonneesConfigInstallation;
        }

        #endregion Constructeur

        #region Public

        #region DonnerTypePublication

        /// <summary>
        /// Permet de donner le type de publication dont dépendra la publication d'un fichier.
        /// </summary>
        /// <param name="dossier">Valeur du dossier.</param>
        /// <param name="typeComptaClient">Type de comptabilité du dossier.</param>
        /// <returns>Type de publication pour un dossier donné.</returns>
        internal BusinessResult<TypePublicationFichier?> DonnerTypePublication(Dossier dossier, TypeComptaClient typeComptaClient)
        {
            // Accounting types not listed here keep a null value. Their files other than .DEX are
            // then reported as not configured for synchronisation.
            var res = new BusinessResult<TypePublicationFichier?> { Value = null };
            
            switch (typeComptaClient)
            {
                case TypeComptaClient.Consultation:
                    res.Value = TypePublicationFichier.Consultation;
                    break;
                case TypeComptaClient.ModeManager:
                case TypeComptaClient.SiteCentralCompta:
                case TypeComptaClient.Neant:
                case TypeComptaClient.Mixte:
                    // These types never go to the platform. They are published to the
                    // collaborative base or to production.
                    res.MergeAll(DonnerTypePublicationHorsPlateforme(dossier, typeComptaClient));
                    break;
                case TypeComptaClient.TortaliaAutonome:
                    res.MergeAll(DonnerTypePublicationTortaLiaAutonome(dossier));
                    break;
            }

            return res;
        }

        /// <summary>
        /// Détermine le type de publication pour un dossier en comptabilité autonome.
        /// </summary>
        /// <param name="dossier">Valeur du dossier.</param>
        /// <returns>Type de publication plateforme si la synchronisation est possible.</returns>
        private BusinessResult<TypePublicationFichier?> DonnerTypePublicationTortaLiaAutonome(Dossier dossier)
        {
            var res = new BusinessResult<TypePublicationFichier?>();

            // Any pending move to the platform is completed first. The platform is chosen only if
            // that step succeeded and synchronisation is possible. Otherwise the value stays null.
            res.Merge(_transitionVersPlateformeHelper.TerminerTransitionVersPlateformeSiNecessaire(dossier.Id, dossier.Code));

            if (res.IsSuccess && _piloteEnvoyeurFichierPlateforme.EstSynchroPlateformePossible(dossier.DomaineId, dossier.Id))
            {
                res.Value = TypePublicationFichier.Plateforme;
            }

            return res;
        }

        #endregion DonnerTypePublication

        #region ObtenirCheminRepertoireTPS

        /// <summary>
        /// Indique si le répertoire TPS est paramétré sur le serveur.
        /// </summary>
        /// <param name="serveurTransfert">Paramétrage du serveur de transfert.</param>
        /// <returns>Vrai si le répertoire TPS est paramétré sur le serveur.</returns>
        internal static bool EstRepertoireTPSParametreSurServeur(ServeurTransfert serveurTransfert)
        {
            // Null settings count as not set. The server folder is used only in server transfer
            // mode with a non-blank update folder.
            return serveurTransfert != null
                && serveurTransfert.ModeTransfertAgence == ModeTransfertAgence.Serveur
                && !string.IsNullOrWhiteSpace(serveurTransfert.RepertoireMaj);
        }

        /// <summary>
        /// Permet d'obtenir le dossier physique TPS en fonction du type d'installation
        /// </summary>
        /// <returns></returns>
        public BusinessResult<string> ObtenirCheminRepertoireTPS()
        {
            var res = new BusinessResult<string>();

            var resParametrageServeurTransfert = _fournisseurCollaboratif.ChargerParametrageServeurTransfert();
            res.Merge(resParametrageServeurTransfert);

            if (res.IsSuccess)
            {
                bool estRepertoireTPSParametreSurServeur = EstRepertoireTPSParametreSurServeur(resParametrageServeurTransfert.Value);

                var miseAJour = new MiseAJour { TypeMiseAJour = TypeMiseAJour.Envoi };
                // Without a server folder, the TPS path is built from the installation's dossiers
                // folder.
                if (estRepertoireTPSParametreSurServeur)
                {
                    res.MergeAll(TransfertPSRules.ObtientCheminAccesMiseAJour(miseAJour, resParametrageServeurTransfert.Value.RepertoireMaj, ModeStockageCollab.Serveur));
                }
                else
                {
                    res.MergeAll(TransfertPSRules.ObtientCheminAccesMiseAJour(ApplicationRules.ObtenirCheminRepertoireDossiers(_fournisseurDonneesConfigInstallation), miseAJour, ModeStockageCollab.Serveur));
                }
            }

            return res;
        }

        #endregion ObtenirCheminRepertoireTPS

        #region PublierFichierDansRepertoireTPS
        /// <summary>
        /// Publier un fichier dans dans le répertoire source du TPS.
        /// </summary>
        /// <param name="cheminFichier">Fichier à publier</param>
        internal BusinessResult PublierFichierDansRepertoireTPS(string cheminFichier)
        {
            var res = new BusinessResult();

            var brCheminRepertoireTPS = ObtenirCheminRepertoireTPS();
            res.Merge(brCheminRepertoireTPS);

            if (res.IsSuccess)
            {
                // An empty path is turned into an explicit error instead of attempting a copy to
                // an undefined destination.
                if (brCheminRepertoireTPS.Value.IsNullOrEmpty())
                {
                    res.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.PublicationFichier.CheminRepertoireTPSIndeterminable");
                }
                else
                {
                    res.Merge(EchangesRules.CopierFichierDansRepertoireDestination(cheminFichier, brCheminRepertoireTPS.Value));
                }
            }

            return res;
        }

        #endregion PublierFichierDansRepertoireTPS

        #region PrepareFichier

        /// <summary>
        /// Définit l'ensemble des fichier qu'il y a à publier.
        /// </summary>
        /// <param name="paramPublicationFichier"></param>
        /// <returns>Dictionnaire des chemins absolues des fichiers par dossier
        /// keyvalue -> CodeDossier
        /// keyValue.value lists de CheminFichier par dossier
        /// </returns>
        internal Dictionary<string, List<string>> ObtenirListeFichierAPublier(ParamPublicationFichier paramPublicationFichier)
        {
            var dicoFichierAPublier = new Dictionary<string, List<string>>();

            foreach (string itFichier in ObtenirListeFichier(paramPublicationFichier))
            {
                EstFichierAPublier(dicoFichierAPublier, itFichier);
            }

            return dicoFichierAPublier;
        }

        /// <summary>
        /// Permet d'obtenir la liste des fichiers issu des répertoires définit dans le paramétrage.
        /// </summary>
        /// <param name="paramPublicationFichier">Paramétrage publication fichier.</param>
        /// <returns>la liste des fichiers issu des répertoires définit dans le paramétrage.</returns>
        private IEnumerable<string> ObtenirListeFichier(ParamPublicationFichier paramPublicationFichier)
        {
            IEnumerable<string> liste = new List<string>();

            // With no flow type selected, no folder is scanned and the list is empty.
            if (paramPublicationFichier.ListeTypeFluxFichier.IsNotNullOrEmpty())
            {
                foreach (string itRepertoire in paramPublicationFichier.ListeRepertoireATraiter)
                {
                    var listeAAjouter = new List<string>();
                    List<string> listeExtension = null;
                    foreach (TypeFluxFichier itTypeFluxFichier in paramPublicationFichier.ListeTypeFluxFichier)
                    {
                        // The entries flow type covers both .ECR and .DEX, so selecting it also
                        // picks up dematerialised files.
                        listeExtension = ObtenirListeExtension(itTypeFluxFichier);
                        if (listeExtension.IsNotNullOrEmpty())
                        {
                            listeAAjouter.AddRange(listeExtension);
                        }
                    }

                    if (listeAAjouter.IsNotNullOrEmpty())
                    {
                        // Subfolders are searched too.
                        var brRecupListeFichier = FichierHelper.GetFiles(itRepertoire, listeAAjouter, SearchOption.AllDirectories);
                        if (brRecupListeFichier.IsSuccess)
                        {
                            // Union removes paths found twice when configured folders overlap.
                            liste = liste.Union(brRecupListeFichier.Value);
                        }
                        else
                        {
                            // An unreadable folder is only a warning. The other folders are still
                            // scanned.
                            AjouterLigneRapportAvertissement(ApplicationResources.Instance.GetStringByLanguage(
                                "ComptaGenerale.Echanges.PublicationFichier.RepertoireNonAccessible",
                                CultureInfo.CurrentUICulture,
                                itRepertoire,
                                ObtenirListeMessageBusinessResult(brRecupListeFichier)));
                        }
                    }
                }
            }

            return liste;
        }

        /// <summary>
        /// Détermine si le fichier doit être publié.
        /// </summary>
        /// <param name="dicoFichierAPublier">Dictionnaire des fichiers à publier.</param>
        /// <param name="fichier">Fichier.</param>
        private void EstFichierAPublier(Dictionary<string, List<string>> dicoFichierAPublier, string fichier)
        {
            // Files whose extension matches no flow type are ignored without a report line.
            if (ObtenirTypeFluxFichier(fichier).HasValue)
            {
                string codeDossier = ObtenirCodeDossier(fichier);
                if (!string.IsNullOrWhiteSpace(codeDossier))
                {
                    if (dicoFichierAPublier.Keys.Contains(codeDossier))
                    {
                        dicoFichierAPublier[codeDossier].Add(fichier);
                        return;
                    }

                    dicoFichierAPublier.Add(codeDossier, new List<string> { fichier });
                    return;
                }

                AjouterLigneRapportAvertissement(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.FichierCodeDossierIndetermine", CultureInfo.CurrentUICulture, Path.GetFileName(fichier)));
            }
        }        

        /// <summary>
        /// Permet d'obtenir le code dossier à partir d'un nom de fichier.
        /// </summary>
        /// <param name="fichier">Nom du fichier.</param>
        /// <returns>le code dossier à partir d'un nom de fichier.</returns>
        public static string ObtenirCodeDossier(string fichier)
        {
            // The dossier code is the part of the file name, without its extension, before the
            // first separator, trimmed. '-' is searched first, then '.', then '_'. So "AB12-X.ECR"
            // gives "AB12", "AB12.01.ECR" gives "AB12", "AB12_X.RIB" gives "AB12", and "A_B-C.ECR"
            // gives "A_B" because '-' wins. A name with no separator gives null, and the caller
            // reports it as a warning.
            string codeDossier = null;

            string nomFichier = Path.GetFileNameWithoutExtension(fichier);
            int index = nomFichier.IndexOf('-');
            if (index >= 0)
            {
                codeDossier = nomFichier.Substring(0, index).Trim();
            }
            else
            {
                index = nomFichier.IndexOf('.');
                if (index >= 0)
                {
                    codeDossier = nomFichier.Substring(0, index).Trim();
                }
                else
                {
                    index = nomFichier.IndexOf('_');
                    if (index >= 0)
                    {
                        codeDossier = nomFichier.Substring(0, index).Trim();
                    }
                }
            }

            return codeDossier;
        }
        #endregion PrepareFichier

        #endregion Public

        #region Internal
        /// <summary>
        /// Obtient la liste des extensions en fonction du type de fichier.
        /// </summary>
        /// <param name="typeFluxFichier">Type de fichier.</param>
        /// <returns>la liste des extensions en fonction du type de fichier.</returns>
        private static List<string> ObtenirListeExtension(TypeFluxFichier typeFluxFichier)
        {
            var liste = new List<string>();

            switch (typeFluxFichier)
            {
                case TypeFluxFichier.Ecritures:
                    liste.Add(EXTENSION_ECR);
                    liste.Add(EXTENSION_DEX);
                    break;
                case TypeFluxFichier.RelevesBancaires:
                    liste.Add(EXTENSION_RIB);
                    break;
            }

            return liste;
        }

        /// <summary>
        /// Permet de lancer la publication d'une liste de paramétrage fichier.
        /// </summary>
        /// <param name="listeParamPublicationFichier">Liste de paramétrage des fichiers à publier.</param>
        public BusinessResult Publier(List<ParamPublicationFichier> listeParamPublicationFichier)
        {
            var br = new BusinessResult();

            try
            {
                if (listeParamPublicationFichier.IsNotNullOrEmpty())
                {
                    foreach (ParamPublicationFichier itParamPublicationFichier in listeParamPublicationFichier)
                    {
                        br.Merge(PublierParametrage(itParamPublicationFichier));

                        // Processing stops at the first settings set that fails. Later sets are
                        // not processed, but the report still covers everything already done.
                        if (!br.IsSuccess)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.Write(ex);
                br.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);
            }

            if (!br.IsSuccess)
            {
                AjouterLigneRapportErreur(br);
            }
            // The returned result is replaced by the result of saving the report. Publication
            // errors are kept in the report, not in the value returned to the caller. The report
            // is always finished and saved, even after an exception.
            br = GenererRapport();

            return br;
        }

        /// <summary>
        /// Permet de publier les fichiers relatifs à un paramétrage de publication fichier.
        /// </summary>
        /// <param name="paramPublicationFichier">Paramétrage de publication fichier.</param>
        private BusinessResult PublierParametrage(ParamPublicationFichier paramPublicationFichier)
        {
            var br = new BusinessResult();

            // Each settings set is framed by a start line and an end line in the report. The end
            // line is written even when a dossier failed.
            AjouterLigneRapport(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.DebutTraitementParametrage", CultureInfo.CurrentUICulture, paramPublicationFichier.Libelle));

            Dictionary<string, List<string>> dicoFichierAPublier = ObtenirListeFichierAPublier(paramPublicationFichier);

            foreach (var itDicoFichierAPublier in dicoFichierAPublier)
            {
                br.Merge(PublierDossier(paramPublicationFichier, itDicoFichierAPublier.Key, itDicoFichierAPublier.Value));

                // A failed dossier stops the remaining dossiers of this settings set. A dossier
                // only fails through data loading or mail preparation, not through a single file's
                // publication outcome.
                if (!br.IsSuccess)
                {
                    break;
                }
            }

            AjouterLigneRapport(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.FinTraitementParametrage", CultureInfo.CurrentUICulture, paramPublicationFichier.Libelle));

            return br;
        }

        /// <summary>
        /// Permet de publier les fichiers relatifs un dossier.
        /// </summary>
        /// <param name="paramPublicationFichier">Paramétrage de publication fichier.</param>
        /// <param name="codeDossier">Code dossier.</param>
        /// <param name="listeFichier">Liste des fichiers.</param>
        private BusinessResult PublierDossier(ParamPublicationFichier paramPublicationFichier, string codeDossier, List<string> listeFichier)
        {
            var br = new BusinessResult();

            // Récupération des informations Dossier
            var brDossier = _fournisseurDonneesPublicationFichiers.DonnerDossier(codeDossier);
            // A dossier code with no matching dossier is only a warning, and its files stay in
            // place.
            if (brDossier.IsSuccess && brDossier.Value != null)
            {
                // Récupération du type de compta du dossier
                var brTypeComptaClient = _fournisseurCollaboratif.ChargerTypeComptaClient(brDossier.Value.Id);
                br.Merge(brTypeComptaClient);

                if (br.IsSuccess)
                {
                    // A dossier without an accounting type is skipped without a report line.
                    if (brTypeComptaClient.Value.HasValue)
                    {
                        // Détermine le type de publication
                        var brTypePublication = DonnerTypePublication(brDossier.Value, brTypeComptaClient.Value.Value);
                        br.Merge(brTypePublication);

                        if (br.IsSuccess)
                        {
                            TypePublicationFichier? typePublication = brTypePublication.Value;
                            TypePublicationFichier? typePublicationDematerialise = PublicationFichierRules.DonnerTypePublicationBaseProduction(brDossier.Value);

                            // Publie les fichiers
                            foreach (string itFichier in listeFichier)
                            {
                                br.Merge(PublierFichier(paramPublicationFichier, brDossier.Value, itFichier, typePublication, typePublicationDematerialise));
                            }
                        }
                    }
                }
            }
            else
            {
                AjouterLigneRapportAvertissement(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.DossierNonTrouve", CultureInfo.CurrentUICulture, codeDossier));
            }

            // Ne pas garder l'information de client en mémoire pour éviter de confondre dans l'envoi ou pas du mail
            _clientV2DossierCourant = null;

            return br;
        }

        /// <summary>
        /// Détermine le type de publication hors plateforme (base collaborative ou base production).
        /// </summary>
        /// <param name="dossier"></param>
        /// <returns></returns>
        private BusinessResult<TypePublicationFichier?> DonnerTypePublicationHorsPlateforme(Dossier dossier, TypeComptaClient typeCompta)
        {
            var returnBr = new BusinessResult<TypePublicationFichier?> { Value = null };

            var estMobilite = false;
            // Site central and manager modes never count as mobility, so they always go to
            // production.
            if (typeCompta != TypeComptaClient.SiteCentralCompta && typeCompta != TypeComptaClient.ModeManager)
            {
                var dossierCollaboratif = _fournisseurCollaboratif.ChargerDossierCollaboratif(dossier.Id);

                bool DosMobilite = DossierClientCollaboratifRules.EstDossierCollaboratifModuleActif(dossierCollaboratif, TypeModuleComptaCollaboratif.Mobilite);
                BusinessResult<bool> isbasedediee = EchangesCollaboratifRules.EstBaseDediee(_fournisseurCollaboratif);

                returnBr.Merge(isbasedediee);

                if (returnBr.IsSuccess)
                {
                    // Mobility requires both a dedicated base and the mobility module on the
                    // dossier. If the dedicated-base check fails, the result carries the error but
                    // the value below still falls back to production.
                    estMobilite = isbasedediee.Value && DosMobilite;
                }
            }

            if (estMobilite)
            {
                returnBr.Value = DonnerTypePublicationBaseCollaborative(dossier.Id);
            }
            else
            {
                returnBr.Value = PublicationFichierRules.DonnerTypePublicationBaseProduction(dossier);
            }

            return returnBr;
        }

        internal static TypePublicationFichier DonnerTypePublicationBaseProduction(Dossier dossier)
        {   
            TypePublicationFichier res;

            // Original dossiers are published directly to the production base. The other dossiers
            // take the dematerialised path through the TPS folder.
            if (new DossierRules().EstDossierOriginal(dossier))
            {
                res= TypePublicationFichier.BaseProduction;
            }
            else
            {
                res= TypePublicationFichier.RepertoireTPS;
            }
            return res;
        }
        /// <summary>
        /// Permet de donner le type de publication dont dépendra la publication d'un fichier.
        /// </summary>
        private TypePublicationFichier? DonnerTypePublicationBaseCollaborative(Guid dossierId)
        {
            TypePublicationFichier? publicationFichier = null;

            // Récupération de l'information pour petit saut chez GI. 
            var estDossierPublie = EchangesCollaboratifRules.EstDossierPublie(_fournisseurCollaboratif, dossierId);
            // A failed check leaves null. A published dossier goes to the collaborative base, and
            // an unpublished one is dropped in the TPS folder as dematerialised production.
            if (estDossierPublie.IsSuccess)
            {
                if (estDossierPublie.Value)
                {
                    publicationFichier = TypePublicationFichier.BaseCollaborative;
                }
                else
                {
                    publicationFichier = TypePublicationFichier.RepertoireTPS;
                }
            }

            return publicationFichier;
        }
        /// <summary>
        /// Détermine le type de flux en fonction de l'extension du fichier.
        /// </summary>
        /// <param name="fichier">Fichier à tester.</param>
        /// <returns>Le type de flux en fonction de l'extension du fichier.</returns>
        private static TypeFluxFichier? ObtenirTypeFluxFichier(string fichier)
        {
            TypeFluxFichier? typeFlux = null;
            // Extensions are compared in upper case with the invariant culture, so ".ecr" and
            // ".Ecr" are also recognised.
            switch (Path.GetExtension(fichier).ToUpper(CultureInfo.InvariantCulture))
            {
                case EXTENSION_ECR:
                    typeFlux = TypeFluxFichier.Ecritures;
                    break;
                case EXTENSION_RIB:
                    typeFlux = TypeFluxFichier.RelevesBancaires;
                    break;
                case EXTENSION_DEX:
                    typeFlux = TypeFluxFichier.Dematerialise;
                    break;
            }

            return typeFlux;
        }

        /// <summary>
        /// Permet de publier un fichier.
        /// </summary>
        /// <param name="paramPublicationFichier">Paramétrage de publication fichier.</param>
        /// <param name="dossier">Dossier.</param>
        /// <param name="fichier">Fichier.</param>
        /// <param name="typePublicationFichierParDefaut">Type de publication.</param>        
        /// <param name="typePublicationFichierDematerialise">Type de publication Dematerialisé.</param>
        internal BusinessResult PublierFichier(ParamPublicationFichier paramPublicationFichier,
                                        Dossier dossier,
                                        string fichier,
                                        TypePublicationFichier? typePublicationFichierParDefaut,
                                        TypePublicationFichier? typePublicationFichierDematerialise)
        {
            var bRes = new BusinessResult();
            TypeFluxFichier? typeFluxFichier = ObtenirTypeFluxFichier(fichier);

            if (typeFluxFichier.HasValue)
            {
                //Définition du type de publication si l'on est en dématérialisation et ECR GED.

                TypePublicationFichier? typePublicationFichier = null;
                // Dematerialised entries (.DEX) always follow the production-base type computed
                // from the dossier, whatever the dossier's default type. This includes dossiers
                // whose default type is null.
                if (typeFluxFichier == TypeFluxFichier.Dematerialise)
                {
                    typePublicationFichier = typePublicationFichierDematerialise;
                }
                else if (typeFluxFichier == TypeFluxFichier.RelevesBancaires && !typePublicationFichierParDefaut.Equals(TypePublicationFichier.Plateforme))
                {
                    typePublicationFichier = TypePublicationFichier.Consultation;
                }
                else
                {
                    typePublicationFichier = typePublicationFichierParDefaut;
                }
                
                // A null type here means the dossier could not be placed in any publication mode,
                // for example an accounting type not handled in DonnerTypePublication. The file is
                // left in place and only a warning is reported.
                if (typePublicationFichier.HasValue)
                {
                    //Initialisations des informations complémentaires pour l'envoi du mail.
                    bRes.Merge(InitialiserInformationMailDossier(paramPublicationFichier, dossier, typePublicationFichier, typeFluxFichier));

                    switch (typePublicationFichier)
                    {
                        case TypePublicationFichier.Consultation: // Rien à faire, on ne souhaite pas faire d'acitions si le client est en consultation
                            break;
                        case TypePublicationFichier.Plateforme:
                            PublierPlateForme(dossier, fichier, typeFluxFichier, paramPublicationFichier);
                            break;
                        case TypePublicationFichier.BaseCollaborative:
                            PublierSurBaseCollaborative(dossier, fichier, typeFluxFichier, paramPublicationFichier);
                            break;
                        case TypePublicationFichier.BaseProduction:
                            PublierSurBaseProduction(dossier, fichier, typeFluxFichier, paramPublicationFichier);
                            break;
                        case TypePublicationFichier.RepertoireTPS:  // cas export direct d'un client Mobilité (Collaboratif)
                            PublierDansRepertoireTPS(dossier, fichier, paramPublicationFichier);
                            break;
                    }
                }
                else
                {
                    AjouterLigneRapportAvertissement(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.DossierNonConfigureSynchronisation", CultureInfo.CurrentUICulture, dossier.Code));
                }
            }

            return bRes;
        }

        /// <summary>
        /// Verifie la présence des bonnes informations de paramétrage GED pour la prise en compte d'un fichier de type ECR dématérialisé.
        /// </summary>
        /// <returns></returns>
        private BusinessResult VerifierPresenceFichierParametrage(TypeFluxFichier? typeFluxFichier)
        {
            var brRes = new BusinessResult();

            //Paramétrage de l'accès à la plateforme.
            if (typeFluxFichier.HasValue && typeFluxFichier.Equals(TypeFluxFichier.Dematerialise)
                && _parametrageGed == null)
            {
                BusinessResult<ParamDocumentGed> resParamGed = _fournisseurParametrageGED.ObtenirParamDocumentGed();
                brRes.Merge(resParamGed);
                if (brRes.IsSuccess)
                    _parametrageGed = resParamGed.Value;
            }
            
            return brRes;
        }

        /// <summary>
        /// Permet de publier un fichier dans le répertoire source du TPS.
        /// </summary>
        /// <param name="dossier">Dossier.</param>
        /// <param name="fichier">Fichier.</param>
        /// <param name="paramPublicationFichier">Paramétrage de publication.</param>
        private void PublierDansRepertoireTPS(Dossier dossier, string fichier, ParamPublicationFichier paramPublicationFichier)
        {
            var bRes = new BusinessResult<bool>();

            //Dépose le fichier dans le répertoire source du TPS
            bRes.Merge(PublierFichierDansRepertoireTPS(fichier));

            if (bRes.IsSuccess)
            {
                // Permet de savoir si le fichier a bien été déposé dans le répertoire source du TPS
                bRes.Value = bRes.IsSuccess;

                if (bRes.IsSuccess)
                {
                    bRes.Merge(FaireApresTraitementFichier(fichier, paramPublicationFichier));
                }
            }

            // An Ok report line needs both a successful result and a true value.
            CompleterRapportTraitement(ObtenirEtatRapportTraitementDepuisBr(bRes.IsSuccess, bRes.Value), dossier.Code, fichier, bRes.GetAllViolationMessages());
        }

        /// <summary>
        /// Permet de publier un fichier sur la base production.
        /// </summary>
        /// <param name="dossier">Dossier.</param>
        /// <param name="fichier">Fichier.</param>
        /// <param name="typeFluxFichier">Type du fichier.</param>
        /// <param name="paramPublicationFichier">Paramétrage de publication.</param>
        private void PublierSurBaseProduction(Dossier dossier, string fichier, TypeFluxFichier? typeFluxFichier, ParamPublicationFichier paramPublicationFichier)
        {
            var bRes = new BusinessResult<bool>();
            BusinessResult<string> brCheminRepertoireTPS= ObtenirCheminRepertoireTPS();
            bRes.Merge(brCheminRepertoireTPS);
            //Détermine le paramétrage des documents dématérialisés.
            if (bRes.IsSuccess)
            {
                // GED settings are loaded only for .DEX files and only once per instance. They are
                // then cached in _parametrageGed.
                BusinessResult brVerifPresenceFichierParam = VerifierPresenceFichierParametrage(typeFluxFichier);
                bRes.Merge(brVerifPresenceFichierParam);
            }
            // Publie le fichier sur la base production.
            if (bRes.IsSuccess)
            {
                // The TPS path must be resolved first, because the production base publication
                // receives it.
                BusinessResult<bool> brPublierSurBaseProd = _fournisseurCollaboratif.PublierFichierSurBaseProduction(dossier, fichier, (TypeFluxFichier)typeFluxFichier, brCheminRepertoireTPS.Value, _parametrageGed);
                bRes.MergeAll(brPublierSurBaseProd);

                if (bRes.IsSuccess)
                {
                    bRes.Merge(FaireApresTraitementFichier(fichier, paramPublicationFichier));

                    // envoi des mail pour l'état OK.
                    if (brPublierSurBaseProd.Value)
                    {
                        bRes.Merge(EnvoyerMailApresTraitement(dossier, fichier, paramPublicationFichier, TypePublicationFichier.BaseProduction));
                    }
                    else
                    {
                        bRes.Merge(EnvoyerMailRejet(dossier.Code, TypePublicationFichier.BaseProduction));
                    }
                }
            }
            CompleterRapportTraitement(ObtenirEtatRapportTraitementDepuisBr(bRes.IsSuccess, bRes.Value), dossier.Code, fichier, bRes.GetAllViolationMessages());

        }

        /// <summary>
        /// Permet de publier un fichier sur la base collaborative.
        /// </summary>
        /// <param name="dossier">Dossier.</param>
        /// <param name="fichier">Fichier.</param>
        /// <param name="typeFluxFichier">Type du fichier.</param>
        /// <param name="paramPublicationFichier">Paramétrage de publication.</param>
        private void PublierSurBaseCollaborative(Dossier dossier, string fichier, TypeFluxFichier? typeFluxFichier, ParamPublicationFichier paramPublicationFichier)
        {
            var bRes = new BusinessResult();
            // Starts as Error so that a failed call, or a missing report, is reported as an error.
            TreatmentState etatRapportTraitement = TreatmentState.Error;
            bool rejetCorrectementTraite = false;

            var brPublierSurBaseColla = _fournisseurCollaboratif.PublierFichierSurBaseCollaborative(dossier, fichier, (TypeFluxFichier)typeFluxFichier);
            bRes.Merge(brPublierSurBaseColla);

            if (bRes.IsSuccess)
            {

                if (brPublierSurBaseColla.Value != null)
                {
                    etatRapportTraitement = brPublierSurBaseColla.Value.TreatmentState;
                    // Si l'etat du rapport est en erreur -> traiter le fichier rejeté
                    if (etatRapportTraitement.Equals(TreatmentState.Error))
                    {
                        var brcheminRepCourant = ObtenirCheminRepertoireTPS();   // Obtenir le chemin absolu vers le répertoire source du TPS

                        bRes.Merge(brcheminRepCourant);
                        if (bRes.IsSuccess)
                        {
                            var brTraitementFichierRejet = _fournisseurCollaboratif.TraiterFichierRejet(brcheminRepCourant.Value, brPublierSurBaseColla.Value.Id);
                            bRes.Merge(brTraitementFichierRejet);

                            if (brTraitementFichierRejet.Value)
                            {
                                rejetCorrectementTraite = brTraitementFichierRejet.Value;
                                bRes.Merge(EnvoyerMailRejet(dossier.Code, TypePublicationFichier.BaseCollaborative));
                            }
                        }

                    }

                    if (bRes.IsSuccess)
                    {
                        // Only Success, or Error with the reject handled, lead to archiving. A
                        // Warning state leaves the source file in place, so it will be picked up
                        // again by the next run.
                        if (etatRapportTraitement.Equals(TreatmentState.Success) || (etatRapportTraitement.Equals(TreatmentState.Error) && rejetCorrectementTraite))
                        {
                            bRes.Merge(FaireApresTraitementFichier(fichier, paramPublicationFichier));
                        }
                    }
                    // envoi des mail pour l'état OK.
                    if (!etatRapportTraitement.Equals(TreatmentState.Error))
                    {
                        bRes.Merge(EnvoyerMailApresTraitement(dossier, fichier, paramPublicationFichier, TypePublicationFichier.BaseCollaborative));
                    }
                }
                else
                {
                    bRes.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.PublicationFichier.RapportTraitementAbsent");
                }
            }

            // The report line follows the collaborative base's own treatment state, not this
            // result. A failed call before any state was returned keeps the initial Error.
            CompleterRapportTraitement(ObtenirEtatRapportTraitementDepuisEtatRapportTraitement(etatRapportTraitement), dossier.Code, fichier, bRes.GetAllViolationMessages());
        }

        /// <summary>
        /// Permet de publier un fichier sur la plateforme
        /// </summary>
        /// <param name="dossier">Dossier.</param>
        /// <param name="fichier">Fichier.</param>
        /// <param name="typeFluxFichier">Type du fichier.</param>
        /// <param name="paramPublicationFichier">Paramétrage de publication.</param>
        private void PublierPlateForme(Dossier dossier, string fichier, TypeFluxFichier? typeFluxFichier, ParamPublicationFichier paramPublicationFichier)
        {
            var bRes = new BusinessResult<bool>();

            // The pilot is shared by every file of the run. Exactly one file is added, executed
            // and read back as the first entry.
            _piloteEnvoyeurFichierPlateforme.AjouterFichier(dossier.Code, Path.GetFileName(fichier), Path.GetDirectoryName(fichier), (TypeFluxFichier)typeFluxFichier);
            bRes.Value = _piloteEnvoyeurFichierPlateforme.Executer();
            bRes.Merge(_piloteEnvoyeurFichierPlateforme.Fichiers.First().BusinessResult);
            // The processed list is cleared so that the next Executer call does not send this file
            // again.
            _piloteEnvoyeurFichierPlateforme.ViderListeFichierTraite();

            // The file is only archived and mail only sent when the result has no errors and the
            // pilot reported success.
            if (bRes.IsSuccess && bRes.Value)
            {
                bRes.Merge(FaireApresTraitementFichier(fichier, paramPublicationFichier));
                bRes.Merge(EnvoyerMailApresTraitement(dossier, fichier, paramPublicationFichier, TypePublicationFichier.Plateforme));
            }

            CompleterRapportTraitement(ObtenirEtatRapportTraitementDepuisBr(bRes.IsSuccess, bRes.Value), dossier.Code, fichier, bRes.GetAllViolationMessages());
        }

        /// <summary>
        /// Obtient le contexte de publication sur la plateforme.
        /// </summary>
        /// <param name="domaineId">Valeur du domaine.</param>
        /// <param name="utilisateur">Utilisateur connecté</param>
        /// <param name="installedLicence">Valeur de la license installée</param>
        /// <returns>le contexte de publication sur la plateforme.</returns>
        public static ContexteEchangeFichierPlateforme ObtenirContexteEchangeFichierPlateforme(int domaineId, Utilisateur utilisateur, InstalledLicence installedLicence)
        {
            ModeFonctionnementApplication mode = ApplicationRules.DonnerModeFonctionnementApplication(installedLicence);

            return new ContexteEchangeFichierPlateforme
            {
                CodeUtilisateur = utilisateur.Identification.Login,
                DomaineId = domaineId,
                EstVersionPrestataire = mode == ModeFonctionnementApplication.Prestataire,
                NomPoste = Environment.MachineName,
                VersionCourante = Assembly.GetExecutingAssembly().GetName().Version,
                UtilisateurId = utilisateur.Id
            };
        }

        #endregion Internal

        #region Privée

        #region Mail
        /// <summary>
        /// Permet d'initialiser les informations mails du dossier courant.
        /// </summary>
        /// <param name="paramPublicationFichier">Paramétrage de publication.</param>
        /// <param name="dossier">Dossier.</param>
        /// <param name="typePublication">type de publication.</param>
        /// <param name="typeFluxFichier">Type de flux du fichier.</param>
        internal BusinessResult InitialiserInformationMailDossier(ParamPublicationFichier paramPublicationFichier,
                                                                 Dossier dossier,
                                                                 TypePublicationFichier? typePublication,
                                                                 TypeFluxFichier? typeFluxFichier)
        {
            var bRes = new BusinessResult();

            BusinessResult brResInfosClient = ObtenirInformationsClientGI(dossier, paramPublicationFichier, (TypePublicationFichier)typePublication, (TypeFluxFichier)typeFluxFichier);
            bRes.Merge(brResInfosClient);

            if (bRes.IsSuccess)
            {
                // The dossier label is needed in the mail bodies. It is loaded only if the client
                // data loaded correctly.
                bRes.Merge(ObtenirLibelleDossierDepuisEntrepriseId(dossier.DossierEntreprise.EntrepriseId));
            }

            return bRes;
        }

        /// <summary>
        /// Récupère le libellé du dossier à partir de l'entreprise.
        /// </summary>
        /// <param name="entrepriseId">Identifiant de l'entreprise.</param>
        /// <returns></returns>
        internal BusinessResult ObtenirLibelleDossierDepuisEntrepriseId(Guid entrepriseId)
        {
            var bRes = new BusinessResult();

            var brEntreprise = _fournisseurDonneesPublicationFichiers.DonnerEntrepriseDescriptionInfosComptables(entrepriseId);
            bRes.Merge(brEntreprise);

            // A missing company keeps the previous label.
            if (bRes.IsSuccess && brEntreprise.Value != null)
            {
                _libelleDossier = brEntreprise.Value.LibelleDossierTortalia;
            }

            return bRes;
        }

        /// <summary>
        /// Récupére les informations du client GI
        /// </summary>
        /// <param name="dossier"></param>
        /// <param name="paramPublicationFichier"></param>
        /// <param name="typePublication"></param>
        /// <param name="typeFluxFichier"></param>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "A revoir plus tard")]
        internal BusinessResult ObtenirInformationsClientGI(Dossier dossier,
                                                           ParamPublicationFichier paramPublicationFichier,
                                                           TypePublicationFichier typePublication,
                                                           TypeFluxFichier typeFluxFichier)
        {
            BusinessResult br = new BusinessResult();

            _listeAdresseMailComptableDossier = new List<string>();
            // Clients get no mail for TPS drops or for dematerialised entries. Accountant and
            // client addresses are rebuilt from scratch for every file.
            bool envoiQuestionnaireClient = paramPublicationFichier.EstEnvoiMailClient && typePublication != TypePublicationFichier.RepertoireTPS && !typeFluxFichier.Equals(TypeFluxFichier.Dematerialise);
            _listeAdresseMailClientDossier = new List<string>();

            // Appel le service pour résupérer le client associé au dossier
            if (_clientV2DossierCourant == null)
            {
                BusinessResult<ClientV2> brClient = _fournisseurCollaboratif.ChargerDonneesClient(dossier.Id, ContenuClientV1.Identification | ContenuClientV1.OutilsCollaboratifs);
                br.Merge(brClient);
                _clientV2DossierCourant = brClient.Value;
            }
            if (br.IsSuccess && _clientV2DossierCourant != null && _clientV2DossierCourant.Affectations.IsNotNullOrEmpty())
            {
                // Récupération de la société emettrice post on traite le bloc outil collaboratifs du client maintenant concernant la sté emettrice
                AffectationClientV1 affectationClient = _clientV2DossierCourant.Affectations.FirstOrDefault(c => c.Defaut);
                if(affectationClient != null)
                { 
                    Guid idSocieteEmettrice = affectationClient.SocieteId;
                    BusinessResult<ClientV2> clientSociete = _fournisseurCollaboratif.ChargerDonneesClient(idSocieteEmettrice, ContenuClientV1.Identification);
                    br.Merge(clientSociete);

                    if (br.IsSuccess && clientSociete.Value != null && clientSociete.Value.Identification != null)
                    {
                        this._nomSocieteEmettrice = clientSociete.Value.Identification.Nom;
                    }
                }
            }

            if (br.IsSuccess)
            {
                // The accountants' list is always built, because rejection mails depend on it even
                // when normal mails to accountants are turned off.
                br.Merge(this.ConstruireListeMailComptable(_clientV2DossierCourant, dossier.DossierEntreprise.Id));
            }

            if (br.IsSuccess && envoiQuestionnaireClient)
            {
                br.Merge(this.ConstruireListeMailClients(_clientV2DossierCourant, dossier.DossierEntreprise.Id));
            }

            return br;
        }
        /// <summary>
        /// Permet de construire la liste des mails du collaborateur.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "A revoir plus tard")]
        private BusinessResult ConstruireListeMailComptable(ClientV2 client, Guid entrepriseId)
        {
            var bRes = new BusinessResult();

            // Collaborators from the client's collaborative tools take priority. The main
            // collaborator of the permanent dossier is used only when the client has none.
            if (client != null && client.OutilsCollaboratifs != null && client.OutilsCollaboratifs.CollaborateursOutilsCollaboratifs != null && client.OutilsCollaboratifs.CollaborateursOutilsCollaboratifs.Any())
            {
                this._listeAdresseMailComptableDossier.AddRange(client.OutilsCollaboratifs.CollaborateursOutilsCollaboratifs.Select(m => m.Email));
            }
            else //Appel du découpage dossier permanent si outils collaboratifs total absent.
            {
                bRes.Merge(InitialiserDPEntrepriseSiBesoin(entrepriseId));

                if (bRes.IsSuccess)
                {
                    if (_dpEntreprise?.CollaPrincipal != null && _dpEntreprise.CollaPrincipal.CoordColla != null)
                    {
                        if (!string.IsNullOrWhiteSpace(_dpEntreprise.CollaPrincipal.CoordColla.EMail))
                        {
                            this._listeAdresseMailComptableDossier.Add(_dpEntreprise.CollaPrincipal.CoordColla.EMail);
                        }
                    }
                }
            }

            return bRes;
        }
        /// <summary>
        /// Permet de construire la liste des mails des clients.
        /// </summary>
        /// <returns></returns>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "A revoir plus tard")]
        private BusinessResult ConstruireListeMailClients(ClientV2 client, Guid entrepriseId)
        {
            var bRes = new BusinessResult();

            //Récupération des associés du client
            if (client != null && client.OutilsCollaboratifs != null && client.OutilsCollaboratifs.AssociesContactsOutilsCollaboratifs != null && client.OutilsCollaboratifs.AssociesContactsOutilsCollaboratifs.Any())
            {
                this._listeAdresseMailClientDossier.AddRange(client.OutilsCollaboratifs.AssociesContactsOutilsCollaboratifs.Select(m => m.Email));
            }
            else //Appel du découpage dossier permanent si outils collaboratifs total absent.
            {
                bRes.Merge(InitialiserDPEntrepriseSiBesoin(entrepriseId));

                if (bRes.IsSuccess)
                {
                    // Récupération de l'adresse mail du dirigeant.
                    if (_dpEntreprise?.CoordEntreprise != null)
                    {
                        if (!string.IsNullOrWhiteSpace(_dpEntreprise.CoordEntreprise.EMail))
                        {
                            this._listeAdresseMailClientDossier.Add(_dpEntreprise.CoordEntreprise.EMail);
                        }
                    }
                }
            }

            return bRes;
        }
        /// <summary>
        /// Déclenche le chargement du découpage dossier permanent si non fait précédemment.
        /// </summary>
        /// <param name="entrepriseId"></param>
        /// <returns></returns>
        private BusinessResult InitialiserDPEntrepriseSiBesoin(Guid entrepriseId)
        {
            var bRes = new BusinessResult<DPEntreprise>();

            // The permanent dossier is cached for one company and reloaded only when the company
            // changes. After a failed load it is cleared, so old data is never reused.
            if (_dpEntreprise == null || !GuidHelper.IsEqual(entrepriseId, _dpEntreprise.Id))
            {
                var brDpEntreprise = _fournisseurDonneesPublicationFichiers.DonnerDPEntreprise(entrepriseId);
                bRes.Merge(brDpEntreprise);

                if (bRes.IsSuccess)
                {
                    _dpEntreprise = brDpEntreprise.Value;
                }
                else
                {
                    _dpEntreprise = null;
                }
            }

            return bRes;
        }
        #endregion

        /// <summary>
        /// Permet de faire le traitement après publication des différents fichiers.
        /// </summary>
        /// <param name="fichier">Fichier.</param>
        /// <param name="paramPublicationFichier">Paramétrage de publication fichier.</param>
        internal static BusinessResult FaireApresTraitementFichier(string fichier, ParamPublicationFichier paramPublicationFichier)
        {
            // This runs only after a successful publication, or after a rejection that was handled
            // correctly. It either moves the file into the archive or deletes it.
            var bRes = new BusinessResult();

            if (!string.IsNullOrWhiteSpace(paramPublicationFichier.RepertoireArchivage))
            {
                if (Directory.Exists(paramPublicationFichier.RepertoireArchivage))
                {
                    string nomFichier = Path.GetFileName(fichier);
                    string nomComplet = Path.Combine(paramPublicationFichier.RepertoireArchivage, nomFichier);
                    if (File.Exists(nomComplet))
                    {
                        // If the archive already holds a file with the same name, the new one gets
                        // a "yyyyMMddHHmm_" prefix in invariant culture. Two clashes within the
                        // same minute produce the same prefixed name again.
                        nomComplet = Path.Combine(paramPublicationFichier.RepertoireArchivage, DateTime.Now.ToString("yyyyMMddHHmm", CultureInfo.InvariantCulture) + "_" + nomFichier);
                    }

                    bRes.Merge(FichierHelper.MoveFile(fichier, nomComplet));
                    if (!bRes.IsSuccess)
                    {
                        bRes.CompleteMessage(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.RepertoireArchivageNonAccessible", CultureInfo.CurrentUICulture, paramPublicationFichier.RepertoireArchivage));
                    }
                }
                else
                {
                    // If the archive folder is set but missing, an error is recorded and the
                    // source file is still deleted. The file is therefore not kept anywhere.
                    bRes.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Echanges.PublicationFichier.RepertoireArchivageNonAccessible", paramPublicationFichier.RepertoireArchivage);
                    bRes.Merge(FichierHelper.DeleteFile(fichier));
                }
            }
            else
            {
                // Without an archive folder, a published file is deleted so that the next run does
                // not publish it again.
                bRes.Merge(FichierHelper.DeleteFile(fichier));
            }

            return bRes;
        }

        /// <summary>
        /// Permet de gérer l'envoi du mail après publication.
        /// </summary>
        /// <param name="dossier">Valeur du dossier.</param>
        /// <param name="fichier">Valeur du fichier en cours de publication.</param>
        /// <param name="paramPublicationFichier">Valeur du paramétrage de la publication.</param>
        internal BusinessResult EnvoyerMailApresTraitement(Dossier dossier, string fichier, ParamPublicationFichier paramPublicationFichier, TypePublicationFichier typePublication)
        {
            var res = new BusinessResult();

            // Client mails are never sent for TPS drops, whatever the setting.
            bool envoiMailClient = paramPublicationFichier.EstEnvoiMailClient && typePublication != TypePublicationFichier.RepertoireTPS;

            if (envoiMailClient || paramPublicationFichier.EstEnvoiMailComptable)
            {
                TypeFluxFichier? typeFluxFichier = ObtenirTypeFluxFichier(fichier);
                // Files with an unknown extension send no mail.
                if (typeFluxFichier.HasValue)
                {
                    res.Merge(PreparerEtEnvoyerMail((TypeFluxFichier)typeFluxFichier,
                                            dossier.Code,
                                            paramPublicationFichier.EstEnvoiMailComptable,
                                            envoiMailClient));
                }
            }

            return res;
        }

        private BusinessResult PreparerEtEnvoyerMail(TypeFluxFichier typeFluxFichier,
                                                     string codeDossier,
                                                     bool estEnvoiMailComptable,
                                                     bool estEnvoiMailClient)
        {
            string objet = DonnerObjetMailSelonTypeFluxFichier(typeFluxFichier);
            string corpsMail = DonnerCorpsMailSelonTypeFluxFichier(typeFluxFichier, codeDossier);
            var br = new BusinessResult();
            // Without a subject or a body for the flow type, nothing is sent and the result stays
            // successful.
            if (!string.IsNullOrWhiteSpace(objet) && !string.IsNullOrWhiteSpace(corpsMail))
            {
                var brMail = new BusinessResult();

                // Clients and accountants each get their own mail. Both sends are attempted, and
                // if either fails the failure text is added once.
                if (estEnvoiMailClient && _listeAdresseMailClientDossier.IsNotNullOrEmpty())
                {
                    brMail.Merge(_envoyeurMail.EnvoyerMail(objet, corpsMail, _listeAdresseMailClientDossier));
                }

                if (estEnvoiMailComptable && _listeAdresseMailComptableDossier.IsNotNullOrEmpty())
                {
                    brMail.Merge(_envoyeurMail.EnvoyerMail(objet, corpsMail, _listeAdresseMailComptableDossier));
                }

                if (!brMail.IsSuccess)
                {
                    brMail.CompleteMessage(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.EchecEnvoiMail", CultureInfo.CurrentUICulture));
                }

                br.Merge(brMail);
            }

            return br;
        }

        /// <summary>
        /// Permet de gérer l'envoi du mail lorsque le fichier est rejeté.
        /// </summary>
        /// <param name="codeDossier">Valeur du code du dossier.</param>
        /// <param name="typePublication">type de publication du fichier.</param>
        internal BusinessResult EnvoyerMailRejet(string codeDossier, TypePublicationFichier typePublication)
        {
            var br = new BusinessResult();
            string objet = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.ObjetMailEcritureRejet", CultureInfo.CurrentUICulture);
            string corpsMail = DonnerCorpsMailFichierRejet(codeDossier, typePublication);

            // Rejection mails go to accountants only. Types other than collaborative and original
            // production have no body, so no mail is sent for them.
            if (objet.IsNotNullOrEmpty() && corpsMail.IsNotNullOrEmpty() && _listeAdresseMailComptableDossier.IsNotNullOrEmpty())
            {
                var brMail = _envoyeurMail.EnvoyerMail(objet, corpsMail, _listeAdresseMailComptableDossier);

                if (!brMail.IsSuccess)
                {
                    brMail.CompleteMessage(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.EchecEnvoiMail", CultureInfo.CurrentUICulture));
                }

                br.Merge(brMail);
            }

            return br;
        }

        /// <summary>
        /// Permet de donner le corps du mail de rejet suivant le type de publication.
        /// </summary>
        /// <param name="codeDossier">Valeur du code dossier.</param>
        /// <param name="typePublication">type de publication du fichier.</param>
        /// <returns></returns>
        internal string DonnerCorpsMailFichierRejet(string codeDossier, TypePublicationFichier typePublication)
        {
            string corpsMail = null;

            switch (typePublication)
            {
                case TypePublicationFichier.BaseCollaborative:
                    corpsMail = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.CorpsMailEcritureRejetBaseCollaborative", CultureInfo.CurrentUICulture, codeDossier, _libelleDossier, _nomSocieteEmettrice);
                    break;
                case TypePublicationFichier.BaseProduction:
                    corpsMail = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.CorpsMailEcritureRejetBaseProduction", CultureInfo.CurrentUICulture, codeDossier, _libelleDossier, _nomSocieteEmettrice);
                    break;
            }

            return corpsMail;
        }

        /// <summary>
        /// Permet de donner le corps du mail suivant le type de flux du fichier.
        /// </summary>
        /// <param name="typeFluxFichier">Valeur du type de flux du fichier.</param>
        /// <param name="codeDossier">Valeur du code du dossier.</param>
        /// <returns></returns>
        internal string DonnerCorpsMailSelonTypeFluxFichier(TypeFluxFichier typeFluxFichier, string codeDossier)
        {
            string corpsMail = null;
            switch (typeFluxFichier)
            {
                case TypeFluxFichier.Ecritures:
                case TypeFluxFichier.Dematerialise:
                    // Entry mails show the code, the dossier label and the issuing company. Bank
                    // statement mails show only the code and the label.
                    corpsMail = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.CorpsMailEcriture", CultureInfo.CurrentUICulture, codeDossier, _libelleDossier, _nomSocieteEmettrice);
                    break;
                case TypeFluxFichier.RelevesBancaires:
                    corpsMail = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.CorpsMailReleveBancaire", CultureInfo.CurrentUICulture, codeDossier, _libelleDossier);
                    break;
            }

            return corpsMail;
        }

        /// <summary>
        /// Permet de donner l'objet du mail suivant le type de flux du fichier.
        /// </summary>
        /// <param name="typeFluxFichier">Valeur du type de flux du fichier.</param>
        /// <returns></returns>
        internal static string DonnerObjetMailSelonTypeFluxFichier(TypeFluxFichier typeFluxFichier)
        {
            string objet = null;
            switch (typeFluxFichier)
            {
                case TypeFluxFichier.Ecritures:
                case TypeFluxFichier.Dematerialise:
                    objet = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.ObjetMailEcriture", CultureInfo.CurrentUICulture);
                    break;
                case TypeFluxFichier.RelevesBancaires:
                    objet = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.ObjetMailReleveBancaire", CultureInfo.CurrentUICulture);
                    break;
            }

            return objet;
        }
        #region Rapport
        /// <summary>
        /// Permet de générer le rapport de publication.
        /// </summary>
        private BusinessResult GenererRapport()
        {
            var br = new BusinessResult();

            // The overall state uses Error over Warning over Success. It is based on flags
            // collected during the whole run, not on the returned results.
            TreatmentState etat;
            if (_estAvecErreur)
            {
                etat = TreatmentState.Error;
            }
            else if (_estAvecAvertissement)
            {
                etat = TreatmentState.Warning;
            }
            else
            {
                etat = TreatmentState.Success;
            }

            RapportTraitementHelper.TerminerRapport(_rapportTraitement, etat);

            br.Merge(_fournisseurDonneesPublicationFichiers.EnregistrerRapport(_rapportTraitement));

            return br;
        }

        /// <summary>
        /// Ajouter une ligne au rapport.
        /// </summary>
        /// <param name="message">Message affiché (contexte : "récupération du code dossier depuis le fichier en cours de publication",...).</param>
        private void AjouterLigneRapport(string message)
        {
            string textLigne = message + Environment.NewLine;
            RapportTraitementHelper.CompleterCommentaireRapport(_rapportTraitement, textLigne);
        }

        /// <summary>
        /// Ajouter une ligne au rapport en erreur
        /// </summary>
        /// <param name="br">Résultat dont les messages sont ajoutés au rapport.</param>
        private void AjouterLigneRapportErreur(BusinessResult br)
        {
            if (br != null && br.HasViolations())
            {
                // Error and warning lines are indented with a tab, under the start and end lines
                // of each settings set.
                string textLigne = "\t" + ObtenirListeMessageBusinessResult(br) + Environment.NewLine;
                RapportTraitementHelper.CompleterCommentaireRapport(_rapportTraitement, textLigne);
            }

            // The error flag is set even when the result has no messages to write.
            _estAvecErreur = true;
        }

        /// <summary>
        /// Ajouter une ligne au rapport en avertissement
        /// </summary>
        /// <param name="message">Message affiché (contexte : "récupération du code dossier depuis le fichier en cours de publication",...).</param>
        private void AjouterLigneRapportAvertissement(string message)
        {
            if (!string.IsNullOrWhiteSpace(message))
            {
                string textLigne = "\t" + message + Environment.NewLine;
                RapportTraitementHelper.CompleterCommentaireRapport(_rapportTraitement, textLigne);
            }
    
            // The warning flag is set even when the message is empty and no line is written.
            _estAvecAvertissement = true;
        }

        internal void CompleterRapportTraitement(EtatRapportTraitementEchanges etatRapportTraitementEchanges, string codeDossier, string fichier, string violations)
        {
            // The line format is "code : file : state", with " : violations" added when there are
            // any. An empty code or file name is left out together with its separator.
            string message = "\t" + (!string.IsNullOrWhiteSpace(codeDossier) ? codeDossier + " : " : string.Empty);
            message += !string.IsNullOrWhiteSpace(fichier) ? Path.GetFileName(fichier) + " : " : string.Empty;
            switch (etatRapportTraitementEchanges)
            {
                case EtatRapportTraitementEchanges.Ok:
                    message += ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.OK", CultureInfo.CurrentUICulture);
                    break;
                case EtatRapportTraitementEchanges.Erreur:
                    message += ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.KO", CultureInfo.CurrentUICulture);

                    break;
                case EtatRapportTraitementEchanges.Avertissement:
                    message += ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.PublicationFichier.TermineAvecAvertissements", CultureInfo.CurrentUICulture);
                    break;
            }

            
            // Any violation message turns on the run's warning flag, even on a line reported as
            // Ok, for example a mail that failed after a successful publication.
            if (violations.IsNotNullOrEmpty())
            {
                message += " : " + violations + Environment.NewLine;
                _estAvecAvertissement = true;
            }
            else
            {
                message += Environment.NewLine;
            }

            RapportTraitementHelper.CompleterCommentaireRapport(_rapportTraitement, message);
        }

        /// <summary>
        /// Obtient l'état de traitement depuis les résulats du BusinessResult<bool>.
        /// </summary>
        /// <param name="isBrSucces">Valeur indiquant si le BR<bool> est en erreur.</param>
        /// <param name="isValueOK">Valeur indiquant si le BR<bool>.Value est à true.</param>
        /// <returns>l'état de traitement depuis les résulats du BusinessResult<bool>.</returns>
        private static EtatRapportTraitementEchanges ObtenirEtatRapportTraitementDepuisBr(bool isBrSucces, bool isValueOK)
        {
            // Ok only when the call succeeded and its value is true. A successful call returning
            // false counts as an error.
            return (isBrSucces && isValueOK) ? EtatRapportTraitementEchanges.Ok : EtatRapportTraitementEchanges.Erreur;
        }

        /// <summary>
        /// Obtient l'état de traitement depuis un treatmentState.
        /// </summary>
        /// <param name="treatmentState">etat du traitment.</param>
        /// <returns>l'état de traitement correspondant au treatmentState.</returns>
        private static EtatRapportTraitementEchanges ObtenirEtatRapportTraitementDepuisEtatRapportTraitement(TreatmentState treatmentState)
        {
            // Any state other than Error or Warning is reported as Ok.
            EtatRapportTraitementEchanges etatRapportTraitementEchanges = EtatRapportTraitementEchanges.Ok;
            switch (treatmentState)
            {
                case TreatmentState.Error:
                    etatRapportTraitementEchanges = EtatRapportTraitementEchanges.Erreur;
                    break;
                case TreatmentState.Warning: 
                    etatRapportTraitementEchanges = EtatRapportTraitementEchanges.Avertissement;
                    break;
            }

            return etatRapportTraitementEchanges;
        }

        /// <summary>
        /// Permet d'obtenir la liste des messages d'erreur du business result.
        /// </summary>
        /// <param name="br">business result.</param>
        /// <returns>la liste des messages d'erreur du business result.</returns>
        private static string ObtenirListeMessageBusinessResult(BusinessResult br)
        {
            var strListeMessage = new StringBuilder();
            if (br != null && br.HasViolations())
            {
                foreach (var itViolation in br.AllViolations())
                {
                    // Messages are separated by one space, and the text ends with a trailing
                    // space. An empty or null result gives an empty string.
                    strListeMessage.Append(itViolation.Message + " ");
                }
            }

            return strListeMessage.ToString();
        }
        #endregion
        #endregion Privée
    }
}
