using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.IO;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux
{
    /// <summary>
    /// Client-side entry point for general settings: forwards account, range, preference and VAT
    /// requests to secondary providers or services, and clears the current file's category caches
    /// after an import adds categories.
    /// </summary>
    public class FournisseurDonneesParametresGeneraux : BusinessDataProviderBase, IFournisseurDonneesParametresGeneraux
    {
        /// <summary>
        /// The scope given here decides how instances of this provider are shared, and the
        /// secondary providers below are reached through whichever instance that scope yields.
        /// </summary>
        private static BusinessDataProviderDescription<FournisseurDonneesParametresGeneraux> _description = new BusinessDataProviderDescription<FournisseurDonneesParametresGeneraux>(Lanlavik.ComponentModel.ObjectScope.Application);

        /// <summary>
        /// Description du fournisseur de données
        /// </summary>
        public static new BusinessDataProviderDescription<FournisseurDonneesParametresGeneraux> Description
        {
            get { return _description; }
        }

        #region Fournisseurs de données secondaires
        /// <summary>
        /// Permet d'obtenir l'instance  du fournisseur de données secondaire exercices
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider ExerciceDataProvider
        {
            // Each secondary provider is obtained through InstanceFor with its own description, so
            // its lifetime follows that description rather than this provider.
            get { return this.InstanceFor<ExerciceDataProvider>(Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.ExerciceDataProvider.Description); }
        }

        /// <summary>
        /// Permet d'obtenir l'instance  du fournisseur de données secondaire intervalles
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesDataProvider IntervallesDataProvider
        {
            get { return this.InstanceFor<IntervallesDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervallesDataProvider.Description); }
        }

        /// <summary>
        /// Permet d'obtenir l'instance  du fournisseur de données secondaire comptes
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider CompteDataProvider
        {
            get { return this.InstanceFor<CompteDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteDataProvider.Description); }
        }

        /// <summary>
        /// Permet d'obtenir l'instance  du fournisseur de données secondaire préférences générales
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider PreferenceDataProvider
        {
            get { return this.InstanceFor<PrefGeneraleDataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.PrefGeneraleDataProvider.Description); }
        }

        /// <summary>
        /// Permet d'obtenir l'instance  du fournisseur de données secondaire de TVA
        /// </summary>
        public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVADataProvider TVADataProvider
        {
            get { return this.InstanceFor<TVADataProvider>(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVADataProvider.Description); }
        }
        #endregion

        #region Interafce
        #region Intervalles

        /// <summary>
        /// Retourne la liste des intervalles pour les code fournis
        /// </summary>
        /// <param name="domaineId">L'id du domaine</param>
        /// <param name="dossierId">Le code du dossier</param>
        /// <param name="codes">La liste des codes à rechercher</param>
        /// <returns>Une BusinessResult contenant la liste des IntervalleCompte ou un message d'erreur s'il n'y a pas de résultat</returns>
        public BusinessResult<List<IntervalleCompte>> DonnerIntervallesPourCodes(int? domaineId, Guid dossierId, List<short> codes)
        {
            // Forwards to the ranges provider; what comes back for an empty code list is decided
            // there.
            return IntervallesDataProvider.ListeCodeVersIntervalle(domaineId, dossierId, codes);
        }

        #endregion

        #region Exercice
        /// <summary>
        /// Vérifie si l'exercice est ouvert OU clos provisoire
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>True si l'exercice est ouvert OU clos provisoire, false sinon</returns>
        public BusinessResult<bool> ExerciceEstOuvert(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<bool> results = new BusinessResult<bool>();
            results.Value = false;

            BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> recherche =
                ExerciceDataProvider.ChargerExercice(dossierId, exerciceId);
            // Merging first carries the load's errors and messages into the returned result, so
            // the early return below still reports why the exercise could not be read.
            results.Merge(recherche);

            // On a failed load or a missing exercise the result keeps Value false set above, so a
            // caller cannot tell "closed" from "not found" by Value alone and must check IsSuccess
            // and the merged messages.
            if (!results.IsSuccess || recherche.Value == null)
                return results;

            // An exercise counts as open when its state is Ouvert or when it is provisionally
            // closed; any other state, including a definitive close, gives false.
            results.Value = (recherche.Value.EtatExerciceId == EtatExercice.Ouvert || recherche.Value.EstClosProvisoire);

            return results;
        }
        #endregion

        #region Compte

        /// <summary>
        /// Vérifie si le code alpha du compte fournie en paramètre existe déja dans une autre compte du dossier
        /// </summary>
        /// <param name="compte">Instance du compte</param>
        /// <param name="estComptePresentSurExo">True si le compte est présent sur l'exope Sinon false</param>
        /// <returns>True si le code alpha du compte fournie en paramètre existe déja dans une autre compte du dossier  SINON false.</returns>
        public BusinessResult<bool> VerifierExistanceCodeAlpha(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte compte, bool estComptePresentSurExo)
        {
            // Goes straight to the account service rather than through the cached account
            // provider, so the check reflects the service's current data.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.VerifierExistanceCodeAlpha(compte, estComptePresentSurExo);
        }


        /// <summary>
        /// Charge les propriétés d'un compte en lisant la BdD.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="compteId">Identifiant du compte à charger.</param>
        /// <param name="niveauContenuCompte">Niveau du contenu du compte à charger</param>
        /// <returns>Charge les propriétés d'un compte passé en paramètre</returns>
        public BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompte(Guid dossierId, Guid exerciceId, Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            // The content level argument is not passed on, so the account is loaded the same way
            // whatever level is asked for.
            return CompteDataProvider.ChargerCompteParId(dossierId, exerciceId, compteId);
        }


        /// <summary>
        /// Charge un compte à partir de son numéro.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="numeroCompte">Numéro de compte.</param>
        /// <param name="niveauContenuCompte">Niveau du contenu du compte à charger</param>
        /// <returns>Le compte</returns>
        public BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParNumero(Guid dossierId, Guid exerciceId, string numeroCompte, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            // The content level argument is not passed on here either; only the file, exercise and
            // number select the account.
            return CompteDataProvider.ChargerCompteParNumero(dossierId, exerciceId, numeroCompte);
        }


        /// <summary>
        /// Charge le compte étalon au domaine et identifiant  donnée
        /// </summary>
        /// <param name="domaineEtalonId">Identifiant du domaine du compte</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="compteId">Identifiant du compte à charger.</param>
        /// <returns>L'intance du compte étalon</returns>
        public BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteEtalon(int domaineEtalonId, System.Guid dossierId, Guid compteId)
        {
            // The service takes the file id before the reference domain id, the reverse of this
            // method's parameter order.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.ChargerCompteDepuisEtalon(dossierId, domaineEtalonId, compteId);
        }

        /// <summary>
        /// Donner la liste des comptes pour un dossier et un exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Une liste de comptes</returns>
        public BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> DonnerListeComptes(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>> results = new BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>>();

            var listeRecherche = CompteDataProvider.ChargerListeCompte(dossierId, exerciceId);
            results.Merge(listeRecherche);

            // A null list from the load becomes an empty list, so callers can iterate without a
            // null check even when the load failed; the failure is still visible through the
            // merged messages.
            results.Value = listeRecherche.Value != null ? listeRecherche.Value.ToList() : new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte>();

            return results;
        }


        /// <summary>
        /// Donner la liste des comptes entalons pour un  dossier étalon donnée
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Une liste de comptes</returns>
        public BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteEtalon>> DonnerListeComptesEtalon(Guid dossierId)
        {
            BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteEtalon>> results = new BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteEtalon>>();

            var listeRecherche = CompteDataProvider.ChargerListeCompteEtalon(dossierId);
            results.Merge(listeRecherche);

            // As in DonnerListeComptes, a null Value from ChargerListeCompteEtalon becomes an empty
            // list, so the merged errors from a failed load are still returned to the caller.
            results.Value = listeRecherche.Value != null ? listeRecherche.Value.ToList() : new List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteEtalon>();

            return results;
        }


        /// <summary>
        /// Charge un compte, indépendamment de l'exercice, à partir de son numéro.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="numeroCompte">Numéro de compte.</param>
        /// <returns>un compte</returns>
        public BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteSansExoParNumero(Guid dossierId, string numeroCompte)
        {
            // Looks up the account without an exercise, through the service rather than the
            // per-exercise account provider.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.ChargerCompteSansExoParNumero(dossierId, numeroCompte);
        }

        /// <summary>
        /// Charge un compte à partir de son code Alpha.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="codeAlpha">Code Alpha.</param>
        /// <param name="niveauContenuCompte">Niveau du contenu du compte à charger</param>
        /// <returns>Le compte</returns>
        public BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ChargerCompteParCodeAlpha(Guid dossierId, Guid exerciceId, string codeAlpha, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte)
        {
            // The content level argument is ignored; the lookup uses only the file, exercise and
            // alpha code.
            return CompteDataProvider.ChargerCompteParCodeAlpha(dossierId, exerciceId, codeAlpha);
        }

        /// <summary>
        /// Permet de récupérer le Centralisateur le plus proche pour un compte fourni en paramêtre
        /// </summary>       
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="radicalNouveauCompte">Le radical du nouveau compte</param>
        /// <returns> Returne le Centralisateur le plus proche rattaché à un auxiliaire </returns>
        public BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Compte> ObtenirCompteCentralisateurPlusProche(Guid dossierId, string radicalNouveauCompte)
        {
            // The lookup of the nearest centralising account is left to the account service; this
            // method only forwards the file and the radical.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ICompteService>.Instance.ObtenirCompteCentralisateurPlusProche(dossierId, radicalNouveauCompte);
        }
        #endregion

        #region Prefrences Generales

        /// <summary>
        /// Retourne les préférences générales d'un dossier
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Les préférences générales</returns>
        public BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> DonnerPreferences(Guid dossierId)
        {
            return PreferenceDataProvider.ChargerSynthese(dossierId);
        }

        #endregion

        #region TVA
        /// <summary>
        /// Charger la TVA correspondant au code fourni
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="codeTVA">Code du tva à charger </param>
        /// <returns>Une BusinessResult contenant la TVA ou un message d'erreur en cas d' échec</returns>
        public BusinessResult<TVA> ChargerTVA(Guid dossierId, string codeTVA)
        {
            return TVADataProvider.ChargerTVA(dossierId, codeTVA);
        }

        /// <summary>
        ///   Charger la TVA correspondante au code fourni en paramétre
        /// </summary>
        /// <param name="domaineEtalonId">Etalon Id</param>
        /// <param name="dossierEtalonId">identifiant du dossier etalon</param>
        /// <param name="codeTVA">Code tva</param>
        /// <returns>La TVA</returns>
        public BusinessResult<TVA> ChargerTVAEtalon(int domaineEtalonId, Guid dossierEtalonId, string codeTVA)
        {
            // Reads the VAT code from the reference file through the VAT service, not through the
            // current file's VAT provider.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ITVAService>.Instance.ChargerTvaParCode(domaineEtalonId, dossierEtalonId, codeTVA);
        }

        /// <summary>
        /// Méthode pour cloner une TVA depuis un dossier étalon 
        /// </summary>
        /// <param name="dossierCibleId">Id du dossier ciblé</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="tvaEtalonId">Id de la TVA à cloner</param>
        /// <param name="dossierEtalonId">Id du dossier étalon</param>
        /// <param name="domaineEtalonId">Id du domaine étalon</param>
        /// <param name="tailleNumeroCompteDossier">Taille des numéros de comptes du dossier cible</param>
        /// <returns>Retourne le résultat de la création</returns>
        public BusinessResult<ResultatCreation> CreerTvaDepuisEtalon(Guid dossierCibleId, System.Guid exerciceId,
            Guid tvaEtalonId, Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier)
        {
            // The target file's account number length is passed along so the service can build
            // account numbers of the right size when creating the VAT code.
            return Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ITVAService>.Instance.CreerTvaDepuisEtalon(dossierCibleId, exerciceId, tvaEtalonId, dossierEtalonId, domaineEtalonId, tailleNumeroCompteDossier);
        }
        #endregion

        #region Rubriques et Catégories
        public BusinessResult<List<Categorie>> ImporterListeCategorieDepuisAutreDossier(int domaineSourceId, Guid dossierSourceId, Guid dossierDestId, List<Guid> listeAjoutCategorieId)
        {
            // The destination domain is always taken from the current client context, so the
            // destination file must belong to that domain; only the source domain is chosen by the
            // caller.
            var res = Lanlavik.ServiceModel.ServiceProviderHelper<ICategorieService>.Instance.ImporterListeCategorieRetour(
                domaineSourceId,
                dossierSourceId,
                ClientContext.Current.DomainId,
                dossierDestId,
                listeAjoutCategorieId,
                true);

            // Caches are cleared only when the import succeeded and returned at least one
            // category; an empty or failed import leaves the cached lists untouched.
            if (res.IsSuccess && res.Value.IsNotNullOrEmpty())
            {
                //On vide les caches car des catégories ont été ajoutées au dossier
                InstanceFor<RubriqueDataProviderDossierCourant>(RubriqueDataProviderDossierCourant.Description).ViderCache();
                // Both the rubric and the category caches of the current file are emptied, since
                // after an import either list could otherwise serve stale entries to later reads.
                InstanceFor<CategorieDataProviderDossierCourant>(CategorieDataProviderDossierCourant.Description).ViderCache();
            }

            return res;
        }

        public BusinessResult<Categorie> ChargerCategorieDossierEquivalentEtalon(int domaineEtalonId, Guid etalonId, Guid dossierId, Guid idCategorieEtalon)
        {
            // As with the import, the file domain comes from the current client context while the
            // reference domain is given by the caller.
            return Lanlavik.ServiceModel.ServiceProviderHelper<ICategorieService>.Instance.ChargerCategorieDossierEquivalentEtalon(
                domaineEtalonId,
                etalonId,
                ClientContext.Current.DomainId,
                dossierId,
                idCategorieEtalon);
        }
        #endregion

        #endregion
    } // FournisseurDonneesParametresGeneraux
}
