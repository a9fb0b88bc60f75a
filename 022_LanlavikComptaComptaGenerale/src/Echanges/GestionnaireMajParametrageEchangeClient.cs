using System;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Domaine;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Gestionnaire de mise à jour du paramétrage d'échange côté poste client : les lectures et
    /// enregistrements passent par les services du serveur pour le dossier courant.
    /// </summary>
    public class GestionnaireMajParametrageEchangeClient : IGestionnaireMajParametrageEchange
    {
        private readonly Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier _dossierCourant;

        private readonly string _typeDossierCourant;

        /// <summary>
        /// Initialise le gestionnaire pour le dossier courant.
        /// </summary>
        /// <param name="dossierCourant">Dossier courant</param>
        /// <param name="typeDossierCourant">Type du dossier courant</param>
        public GestionnaireMajParametrageEchangeClient(Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier dossierCourant, string typeDossierCourant)
        {
            _dossierCourant = dossierCourant;
            _typeDossierCourant = typeDossierCourant;
        }

        /// <summary>
        /// Accesseur sur le flag EstVersionPrestataire
        /// </summary>
        public bool EstVersionPrestataire
        {
            get { return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire; }
        }

        /// <summary>
        /// Le type du dossier courant (Etalon ou dossier client)
        /// </summary>
        public string TypeDossierCourant
        {
            get { return _typeDossierCourant; }
        }

        /// <summary>
        /// Accesseur sur le dossier courant
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier DossierCourant
        {
            get { return _dossierCourant; }
        }

        /// <summary>
        /// Est ce une base de donnee collaborative
        /// </summary>
        public BusinessResult<bool> EstBaseCollaborative(int domaineId)
        {
            return ServiceProviderHelper<IParametreService>.Instance.DonnerParametreBaseCollaborative(domaineId);
        }

        /// <summary>
        /// Lire le perimetre du dossier
        /// </summary>
        public BusinessResult<Perimetre> LirePerimetreDossier(int domaineId, Guid dossierId)
        {
            return ServiceProviderHelper<IPerimetreService>.Instance.LirePerimetreDossier(domaineId, dossierId);
        }

        /// <summary>
        /// Ajouter Perimetre
        /// </summary>
        public BusinessResult AjouterPerimetre(Perimetre perimetre)
        {
            return ServiceProviderHelper<IPerimetreService>.Instance.AjouterPerimetre(perimetre);
        }

        /// <summary>
        /// Donner un perimetre par domaineId
        /// </summary>
        public BusinessResult<Perimetre> DonnerPerimetreParDomaineId(int domaineId)
        {
            var perimetreDataProvider = new ObjectContext(null).InstanceFor(PerimetreDataProvider.DefaultDescription);
            return perimetreDataProvider.DonnerPerimetreParDomaineId(domaineId);
        }

        /// <summary>
        /// Lire un droit perimetre
        /// </summary>
        public BusinessResult<DroitPerimetre> LireDroitPerimetre(Guid perimetreDomaineCourantId, Guid perimetreDomaineRecuId)
        {
            return ServiceProviderHelper<IPerimetreService>.Instance.LireDroitPerimetre(perimetreDomaineCourantId, perimetreDomaineRecuId);
        }

        /// <summary>
        /// Ajouter un droit perimetre
        /// </summary>
        public BusinessResult AjouterDroitPerimetre(DroitPerimetre droit)
        {
            return ServiceProviderHelper<IPerimetreService>.Instance.AjouterDroitPerimetre(droit);
        }

        /// <summary>
        /// Renvoyer une entreprise
        /// </summary>
        public BusinessResult<Entreprise> LireEntreprise(Guid id)
        {
            return ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(id);
        }

        /// <summary>
        /// Enregistrer une entreprise
        /// </summary>
        public BusinessResult EnregistrerEntreprise(Entreprise entreprise)
        {
            BusinessResult resultat;
            ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.EnregistreEntreprise(entreprise, out resultat);
            return resultat ?? new BusinessResult();
        }

        /// <summary>
        /// Enregistrer un dossier entreprise
        /// </summary>
        public BusinessResult EnregistrerDossierEntp(DossierEntreprise dossierEntreprise)
        {
            BusinessResult resultat;
            ServiceProviderHelper<IDossierEntrepriseService>.Instance.EnregistrerDossierEntp(dossierEntreprise, out resultat);
            return resultat ?? new BusinessResult();
        }

        /// <summary>
        /// Enregistrer les preferences valeurs du dossier
        /// </summary>
        public BusinessResult EnregistrerPreferenceValeur(Guid dossierId, CO_PrefGenerale preference)
        {
            var contexte = new ContextePreference
            {
                IdDossierCourant = dossierId,
                EstDossierCourantEtalon = _dossierCourant != null && _dossierCourant.EstEtalon,
                ModeFonctionnement = ModeFonctionnementPreference.Dossier
            };

            return ServiceProviderHelper<IPrefGeneraleService>.Instance.EnregistrerPreferenceValeur(contexte, dossierId, preference);
        }

        /// <summary>
        /// Charger un agregat de preferences valeurs dans le but de les manipuler
        /// </summary>
        public BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(ContextePreference contexte)
        {
            return ServiceProviderHelper<IPrefGeneraleService>.Instance.ChargerAggregatPreferenceValeur(contexte, contexte.IdDossierCourant);
        }

        /// <summary>
        /// Enregistrer les preferences valeurs
        /// </summary>
        public BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, CO_PrefGenerale preference)
        {
            return ServiceProviderHelper<IPrefGeneraleService>.Instance.EnregistrerPreferenceValeur(contexte, contexte.IdDossierCourant, preference);
        }

        /// <summary>
        /// Met à jour la cle de confiance
        /// </summary>
        public BusinessResult MettreAJourCleConfiance(int domaineId, Guid dossierId, string cleConfiancePrestataireDecrypt, bool estPrestataire)
        {
            return ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.MettreAJourCleConfiance(domaineId, dossierId, cleConfiancePrestataireDecrypt, estPrestataire);
        }
    }
}
