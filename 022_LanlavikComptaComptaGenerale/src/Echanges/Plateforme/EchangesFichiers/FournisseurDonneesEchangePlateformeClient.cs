namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.DonneeParametrees;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
    using Lanlavik.Compta.ComptaGenerale.Migrations.GEF;
    using Lanlavik.Compta.ComptaGenerale.Transverses.PlateformeIntermediation;
    using Lanlavik.Compta.External.Common;
    using Lanlavik.Compta.Plateforme.Accesseurs;
    using Lanlavik.Compta.Plateforme.Accesseurs.EchangesFichiers;
    using Lanlavik.Compta.Plateforme.Accesseurs.Transverses;
    using Lanlavik.Data;
    using Lanlavik.GI.External.GestionInterne.Parametres;
    using Lanlavik.Progiciel.Data.Treatment;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.Progiciel.Treatment;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Streaming;
    using System;
    using System.Collections.Generic;
    using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
    using DossierParamPlateformeIntermediation = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.DossierParamPlateformeIntermediation;
    using IDossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService;
    using NiveauContenuDossier = Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier;

    /// <summary>
    /// Fournisseur de données des échanges de fichiers avec la plateforme, côté poste client : les données du dossier
    /// viennent des services de l'application, les fichiers passent par l'accesseur de la plateforme.
    /// </summary>
    public class FournisseurDonneesEchangePlateformeClient : IFournisseurDonneesEchangePlateformeReception, IFournisseurDonneesPublicationFichiers
    {
        /// <summary>
        /// Description pour l'injection de dépendance.
        /// </summary>
        public static readonly ObjectDescription<FournisseurDonneesEchangePlateformeClient> Description = new ObjectDescription<FournisseurDonneesEchangePlateformeClient>(ObjectScope.Application);

        /// <summary>
        /// Accesseur des échanges de fichiers de la plateforme, créé au premier appel.
        /// </summary>
        private EchangeFichierAccesseur _accesseur;

        /// <summary>
        /// Accesseur des échanges de fichiers : secrets des domaines par le service de la plateforme d'intermédiation,
        /// adresse selon la licence installée.
        /// </summary>
        private EchangeFichierAccesseur Accesseur
        {
            get
            {
                if (_accesseur == null)
                {
                    var contexte = new ContexteAccesseur(ServiceProviderHelper<IPlateformeIntermediationService>.Instance,
                                                         new FournisseurAdressePlateforme(ClientContext.Current.InstalledLicence));
                    _accesseur = new EchangeFichierAccesseur(contexte);
                }

                return _accesseur;
            }
        }

        #region IFournisseurDonneesEchangePlateformeBase

        /// <summary>
        /// Enregistre le rapport de traitement.
        /// </summary>
        public BusinessResult EnregistrerRapport(TreatmentReport rapport)
        {
            var result = new BusinessResult();
            var parametres = new TreatmentReportParameters { TreatmentReports = new List<TreatmentReport> { rapport } };
            using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(parametres))
            {
                result.Merge(response.Br);
            }

            return result;
        }

        /// <summary>
        /// Charge l'entête du dossier de code donné.
        /// </summary>
        public BusinessResult<Dossier> DonnerDossier(string codeDossier)
        {
            return ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(codeDossier, NiveauContenuDossier.DonneesDossierEtDossierEntreprise);
        }

        /// <summary>
        /// Charge l'entête du dossier d'identifiant donné.
        /// </summary>
        public BusinessResult<Dossier> DonnerDossier(Guid dossierId)
        {
            return ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, NiveauContenuDossier.DonneesDossierEtDossierEntreprise);
        }

        /// <summary>
        /// Charge le périmètre du dossier.
        /// </summary>
        public BusinessResult<Perimetre> DonnerPerimetreDossier(Guid dossierId)
        {
            return ServiceProviderHelper<CFGIP.Common.IPerimetreService>.Instance.LirePerimetreParIdDossier(dossierId);
        }

        /// <summary>
        /// Charge le périmètre d'identifiant donné.
        /// </summary>
        public BusinessResult<Perimetre> DonnerPerimetre(Guid perimetreId)
        {
            return ServiceProviderHelper<CFGIP.Common.IPerimetreService>.Instance.LirePerimetre(perimetreId);
        }

        /// <summary>
        /// Charge les liens étalon du dossier.
        /// </summary>
        public BusinessResult<List<LienDossierEtalon>> DonnerLiensEtalonDossier(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeLienDossierEtalon(dossierId);
        }

        /// <summary>
        /// Charge les liens étalon du dossier de code donné.
        /// </summary>
        public BusinessResult<List<LienDossierEtalon>> DonnerLiensEtalonDossier(int domaineId, string codeDossier)
        {
            var result = new BusinessResult<List<LienDossierEtalon>>();
            BusinessResult<Guid> dossierId = ServiceProviderHelper<IDossierService>.Instance.ObtenirIdDossierParCode(codeDossier);
            result.Merge(dossierId);
            if (result.IsSuccess)
            {
                BusinessResult<List<LienDossierEtalon>> liens = DonnerLiensEtalonDossier(domaineId, dossierId.Value);
                result.Merge(liens);
                result.Value = liens.Value;
            }

            return result;
        }

        /// <summary>
        /// Charge le paramétrage du dossier pour la plateforme.
        /// </summary>
        public BusinessResult<DossierParamPlateformeIntermediation> DonnerDossierPlateforme(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<IDossierService>.Instance.ChargerParamDossierPlateforme(domaineId, dossierId);
        }

        /// <summary>
        /// Charge les préférences générales du dossier.
        /// </summary>
        public BusinessResult<CO_PrefGenerale> DonnerPrefGenerale(Guid dossierId)
        {
            return new ObjectContext().InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description).ChargerSynthese(dossierId);
        }

        /// <summary>
        /// Enregistre les préférences générales du dossier.
        /// </summary>
        public BusinessResult EnregistrerPrefGenerale(Guid dossierId, CO_PrefGenerale prefGenerale)
        {
            return new GestionnairePrefGeneraleClient().EnregistrerPreferenceValeur(dossierId, prefGenerale);
        }

        /// <summary>
        /// Charge les informations comptables de l'entreprise.
        /// </summary>
        public BusinessResult<EntrepriseDescriptionInfosComptables> DonnerEntrepriseDescriptionInfosComptables(Guid entrepriseTiersId)
        {
            var result = new BusinessResult<EntrepriseDescriptionInfosComptables>();
            BusinessResult<Entreprise> entreprise = ServiceProviderHelper<CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(entrepriseTiersId);
            result.Merge(entreprise);
            result.Value = entreprise.Value?.Description?.InformationsComptables;
            return result;
        }

        /// <summary>
        /// Charge l'identification de l'utilisateur.
        /// </summary>
        public BusinessResult<Utilisateur> DonnerInfosUtilisateur(Guid utilisateurId)
        {
            return ServiceProviderHelper<IUtilisateursService>.Instance.LireUtilisateur(utilisateurId, ContenuUtilisateur.Identification);
        }

        /// <summary>
        /// Chemin du répertoire du dossier ; vide si le service ne le donne pas.
        /// </summary>
        public string ObtenirCheminDossier(string codeDossier)
        {
            BusinessResult<string> repertoire = ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossier(codeDossier);
            return repertoire.IsSuccess && repertoire.Value != null ? repertoire.Value : string.Empty;
        }

        /// <summary>
        /// Lit un token de la plateforme pour le domaine.
        /// </summary>
        public BusinessResult<TokenTortaliaLive> LireTokenPlateforme(int domaineId, string token)
        {
            return Accesseur.LireTokenPlateforme(domaineId, token);
        }

        #endregion

        #region IFournisseurDonneesEchangePlateformeEnvoie

        /// <summary>
        /// Dépose un fichier sur la plateforme.
        /// </summary>
        public BusinessResult EnvoyerFichier(ParamEnvoiFichier paramEnvoiFichier, INotificationProgression notificationProgression)
        {
            return Accesseur.EnvoyerFichier(paramEnvoiFichier, notificationProgression);
        }

        /// <summary>
        /// Obtient le token TortaLiaLive du dossier, avec la clé de confiance de son paramétrage plateforme.
        /// </summary>
        public BusinessResult<string> ObtenirTokenTortaliaLive(int domaineId, Guid dossierId, string codeDossier, string libelleDossier)
        {
            var result = new BusinessResult<string>();
            BusinessResult<DossierParamPlateformeIntermediation> paramDossier = DonnerDossierPlateforme(domaineId, dossierId);
            result.Merge(paramDossier);
            if (result.IsSuccess && paramDossier.Value != null)
            {
                var dossierPlateforme = new DossierPlateforme
                {
                    DomaineId = domaineId,
                    DossierId = dossierId,
                    CodeDossier = codeDossier,
                    CleConfiance = paramDossier.Value.CleConfiance
                };
                BusinessResult<string> token = Accesseur.ObtenirTokenTortaliaLive(dossierPlateforme, libelleDossier);
                result.Merge(token);
                result.Value = token.Value;
            }

            return result;
        }

        #endregion

        #region IFournisseurDonneesEchangePlateformeReception

        /// <summary>
        /// Télécharge un fichier de la plateforme.
        /// </summary>
        public BusinessResult<string> ObtenirFichier(ParamReceptionFichier parametre, INotificationProgression notification)
        {
            return Accesseur.ObtenirFichier(parametre, notification);
        }

        /// <summary>
        /// Liste les fichiers à recevoir pour le dossier.
        /// </summary>
        public BusinessResult<List<Fichier>> ObtenirListeFichierAReceptionner(ParamListeFichierDossier parametre, INotificationProgression notification)
        {
            return Accesseur.ObtenirListeFichierAReceptionner(parametre, notification);
        }

        /// <summary>
        /// Accuse la réception du fichier auprès de la plateforme.
        /// </summary>
        public BusinessResult NotifierPlateformeReceptionfichier(ParamReceptionFichier parametre, INotificationProgression notification)
        {
            return Accesseur.AccuseReceptionFichier(parametre, notification);
        }

        /// <summary>
        /// Historise le fichier reçu.
        /// </summary>
        public BusinessResult EntregistrerSynchroFichierRecu(Fichier fichierPlateforme)
        {
            return ServiceProviderHelper<IHistoSynchroFichierPlateformeService>.Instance.EnregistrerFichierRecu(fichierPlateforme);
        }

        /// <summary>
        /// Liste les sauvegardes étalon publiées.
        /// </summary>
        public BusinessResult<List<Fichier>> ListerFichiersEtalon(ParamListeFichierEtalon param)
        {
            return ServiceProviderHelper<IEchangesPlateformeService>.Instance.ListerFichiersEtalon(param);
        }

        /// <summary>
        /// Charge le périmètre du domaine.
        /// </summary>
        public BusinessResult<Perimetre> DonnerPerimetreDomaine(int domaineId)
        {
            return new ObjectContext().InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(domaineId);
        }

        /// <summary>
        /// Vérifie le lien entre le domaine courant et le périmètre, et l'ajoute s'il manque.
        /// </summary>
        public BusinessResult VerifierEtAjouterLienDomaineCourant(int domaineId, Guid perimetreId)
        {
            return ServiceProviderHelper<Transverses.Perimetres.IPerimetreService>.Instance.VerifierEtAjouterLienDomaineCourant(domaineId, perimetreId);
        }

        #endregion

        #region IFournisseurDonneesPublicationFichiers

        /// <summary>
        /// Charge les paramètres de notification de la gestion interne.
        /// </summary>
        public BusinessResult<ParametresNotificationV1> DonnerParametresNotification()
        {
            return BusinessResultHelper.CreateFrom(ServiceProvider.Instance.GetService<IParametresServiceV1>().LireParametresNotifications(ExternalServicesHelper.ExternalContextV1), COSimpleBusinessResultV2.Erreur);
        }

        /// <summary>
        /// Charge le dossier permanent de l'entreprise.
        /// </summary>
        public BusinessResult<DPEntreprise> DonnerDPEntreprise(Guid entrepriseTiersId)
        {
            return ServiceProviderHelper<IDonneeParametreeDPEtContexteService>.Instance.ChargerDPEntreprise(entrepriseTiersId);
        }

        /// <summary>
        /// Change l'état d'un fichier sur la plateforme.
        /// </summary>
        public BusinessResult ModifierEtatFichier(ParamModifierEtat parametre)
        {
            return Accesseur.ModifierEtatFichier(parametre);
        }

        #endregion
    }
}
