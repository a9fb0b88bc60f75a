/*
 * Keeps one shared, reference-counted copy of the contract preferences for the dossier of the
 * default UI context, loaded through the contract service, and publishes its yes/no settings to
 * the function manager as enabled or disabled function ids. Callers pair each AllouerFonctions
 * with a DesallouerFonctions. The first successful allocation loads the preferences and publishes
 * the functions, later ones only add a reference, and the last release removes the functions and
 * drops the instance. Refresh reloads and republishes in place while an instance exists. A static
 * counter records failed loads, so their matching releases are absorbed without touching live
 * references.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat.SaisieCompteContrat;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Contrat.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows;


namespace Lanlavik.Compta.ComptaGenerale.Contrat.Preference
{
    /// <summary>
    /// Gestion du manager des préférences contrat
    /// </summary>
    public partial class ManagerPreferenceContrat
    {
        #region Constants

        /// <summary>
        /// Séparateur de la liste des radicaux non controlé
        /// </summary>
        private const char SeparateurListeRadicalNonControle = ';';

        #endregion Constants

        #region Attributes

        /// <summary>
        /// Shared instance, also returned by Instance; it is null before any successful allocation,
        /// after a failed load and after the last release.
        /// </summary>
        private static ManagerPreferenceContrat _instance;

        /// <summary>
        /// Number of successful allocations not yet released; the instance is torn down when a
        /// release brings it to zero or below.
        /// </summary>
        private int _compteurReferences;

        /// <summary>
        /// Nombre d'allocations dont le chargement a échoué (sans instance), à rendre par les désallocations.
        /// </summary>
        private static int _allocationsSansInstance;

        /// <summary>
        /// Preferences loaded from the service; replaced by Refresh on a successful reload and
        /// cleared on the last release.
        /// </summary>
        private CO_PrefContrat _entitePreference;

        #endregion Attributes

        #region Properties

        /// <summary>
        /// Entité préférences Contrat
        /// </summary>
        public CO_PrefContrat EntitePreference
        {
            get { return _entitePreference; }
        }

        /// <summary>
        /// Récupère l'instance unique du "Manager des fonctions".
        /// </summary>
        public static ManagerPreferenceContrat Instance => _instance;

        #endregion Properties

        #region Methods

        #region Blocs Methods

        /// <summary>
        /// Allocation de l'instance statique.
        /// </summary>
        private static void AllouerInstance()
        {
            // Only the first allocation, or one made after the instance was dropped, calls the
            // service; otherwise only the counter at the end moves.
            if (_instance == null)
            {
                //Création du MG mémoire
                _instance = new ManagerPreferenceContrat();

                //Chargement des préférences 
                BusinessResult<CO_PrefContrat> results =
                    ServiceProviderHelper<IContratService>.Instance.ChargerSynthesePreferenceValeur(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                // When loading fails, the instance is cleared and the method returns before the
                // count is increased, so a later call loads again.
                if (!results.HasViolations() && results.Value != null)
                {
                    // After a successful load, each of these text fields that came back null is
                    // replaced with an empty string, so right after allocation they read as empty
                    // rather than null.
                    if (results.Value.CptAmort == null) results.Value.CptAmort = string.Empty;
                    if (results.Value.CptChgeFinanciere == null) results.Value.CptChgeFinanciere = string.Empty;
                    if (results.Value.JournalEcritureLoyerExt == null) results.Value.JournalEcritureLoyerExt = string.Empty;
                    if (results.Value.JournalEcritureLoyerSit == null) results.Value.JournalEcritureLoyerSit = string.Empty;
                    if (results.Value.JournalEcritureRetraitement == null) results.Value.JournalEcritureRetraitement = string.Empty;
                    if (results.Value.JournalODClotureExt == null) results.Value.JournalODClotureExt = string.Empty;
                    if (results.Value.JournalODClotureSit == null) results.Value.JournalODClotureSit = string.Empty;
                    if (results.Value.LibelleEnteteEcritureLoyer == null) results.Value.LibelleEnteteEcritureLoyer = string.Empty;
                    if (results.Value.LibelleEnteteEcritureRetraitement == null) results.Value.LibelleEnteteEcritureRetraitement = string.Empty;
                    if (results.Value.LibelleEnteteODCloture == null) results.Value.LibelleEnteteODCloture = string.Empty;
                    if (results.Value.LibelleMvtEcritureLoyer == null) results.Value.LibelleMvtEcritureLoyer = string.Empty;
                    if (results.Value.LibelleMvtEcritureRetraitement == null) results.Value.LibelleMvtEcritureRetraitement = string.Empty;
                    if (results.Value.LibelleMvtODCloture == null) results.Value.LibelleMvtODCloture = string.Empty;
                    if (results.Value.ListeRadicalExcluCompta == null) results.Value.ListeRadicalExcluCompta = string.Empty;
                    if (results.Value.ListeRadicalNonControle == null) results.Value.ListeRadicalNonControle = string.Empty;

                    // The entity is stored before MettreAJourFonctions runs, because that method
                    // reads every flag through _instance.EntitePreference.
                    _instance._entitePreference = results.Value;
                }
                else
                {
                    _instance = null;
                    // No functions were published on this path, so nothing needs removing; the
                    // recorded count waits for the paired DesallouerFonctions.
                    _allocationsSansInstance++;
                    return;
                }

                // Mise à jour de la liste des fonctions dans le FunctionManager
                MettreAJourFonctions();
            }

            // Reached when an instance already existed and after a fresh successful load, so a new
            // instance starts at a count of 1 and each further allocation adds one.
            _instance._compteurReferences++;
        }

        /// <summary>
        /// Desallocation de l'instance statique.
        /// </summary>
        private static void FreeInstance()
        {
            // A release first takes back an allocation whose load failed, so it does not drop a
            // reference taken by a later successful allocation.
            if (_allocationsSansInstance > 0)
            {
                // Example: a failed load then a successful one leave this counter at 1 and the
                // reference count at 1; the first release only brings this counter to 0, and the
                // second release tears the instance down.
                _allocationsSansInstance--;
                return;
            }
            // A release with no instance and no pending failed allocation does nothing, so an
            // extra release does not throw.
            if (_instance == null)
            {
                return;
            }
            _instance._compteurReferences--;
            // Only the last release removes the published functions; earlier releases leave the
            // functions and the entity in place.
            if (_instance._compteurReferences <= 0)
            {
                // Supprimer les fonctions
                SupprimerFonctions();

                // Cleared before the instance is dropped, so a caller still holding the old
                // manager sees no preferences.
                _instance._entitePreference = null;

                _instance = null;
            }
        }

        #endregion Blocs Methods

        #region FonctionManager Methods

        /// <summary>
        /// Gérer l'allocation des fonctions des préférences du Contrat
        /// </summary>
        public static void AllouerFonctions()
        {
            // Each call must be matched by exactly one DesallouerFonctions, including calls whose
            // load failed.
            AllouerInstance();
        }

        /// <summary>
        /// Gérer la désallocation des fonctions des préférences du Contrat
        /// </summary>
        public static void DesallouerFonctions()
        {
            FreeInstance();
        }

        /// <summary>
        /// Méthode de rafraichissement du service contrat
        /// </summary>
        public static void Refresh()
        {
            // Refresh never creates an instance or changes the reference count; without a live
            // allocation it does nothing.
            if (Instance == null)
            {
                return;
            }
            //Chargement des préférences Contrat
            BusinessResult<CO_PrefContrat> results =
                ServiceProviderHelper<IContratService>.Instance.ChargerSynthesePreferenceValeur(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

            // On a failed reload, the previously loaded entity and the published functions stay as
            // they were.
            if (!results.HasViolations() && results.Value != null)
            {
                // The new entity is stored as the service returned it, then the functions are
                // republished from it.
                _instance._entitePreference = results.Value;
            }
            else
            {
                return;
            }

            // Mettre à jour les fonctions
            MettreAJourFonctions();
        }

        /// <summary>
        /// Mise à jours de la liste des fonctions dans le FunctionManager
        /// </summary>
        private static void MettreAJourFonctions()
        {
            // Needs _instance and its entity to be set, which both callers ensure beforehand.
            // Comparing with == true publishes a flag that is null as disabled.
            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.ClotureSiNonVise, _instance.EntitePreference.ClotureSiNonVise == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.CreationRadicalPC, _instance.EntitePreference.CreationRadicalPC == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionAnaEcritureLoyer, _instance.EntitePreference.GestionAnaEcritureLoyer == true);

            // Ids and entity properties do not always share a name. This id reads
            // GestionAnaODCloture, and the visa-gap, OD-closure and start-of-year charge ids below
            // read CtrlEcartVisa, GestionODCloture and GestionChgeDebutExerciceSit.
            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionAnaEcritureODCloture, _instance.EntitePreference.GestionAnaODCloture == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionAnaEcritureRetraitement, _instance.EntitePreference.GestionAnaEcritureRetraitement == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionAss, _instance.EntitePreference.GestionAss == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionCalculChgeAss, _instance.EntitePreference.GestionCalculChgeAss == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionCalculChgeLoyer, _instance.EntitePreference.GestionCalculChgeLoyer == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionCalculChgePrest, _instance.EntitePreference.GestionCalculChgePrest == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionChgeDebutExerciceSituation, _instance.EntitePreference.GestionChgeDebutExerciceSit == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionCoefficientSIG, _instance.EntitePreference.GestionCoefficientSIG == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionControleEcartVisa, _instance.EntitePreference.CtrlEcartVisa == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionEcritureLoyer, _instance.EntitePreference.GestionEcritureLoyer == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionEcritureODCloture, _instance.EntitePreference.GestionODCloture == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionEcritureRetraitement, _instance.EntitePreference.GestionEcritureRetraitement == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionGroupe, _instance.EntitePreference.GestionGroupe == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionImmo, _instance.EntitePreference.GestionImmo == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionNumeroOrdre, _instance.EntitePreference.GestionNumeroOrdre == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionPlafonnementDeductLoyers, _instance.EntitePreference.GestionPlafonnementDeductLoyers == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionPrest, _instance.EntitePreference.GestionPrest == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionTransfertLiasse, _instance.EntitePreference.GestionTransfertLiasse == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionTVANonRecuperable, _instance.EntitePreference.GestionTvaNonRecuperable == true);

            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionTypeBien, _instance.EntitePreference.GestionTypeBien == true);

            // This id has no flag of its own in the entity; its value is derived from three other
            // settings through the property below.
            FunctionManagerHelper.MiseAJourFonction(
                IdentifiantFonctionsPreferenceContrat.GestionEcrituresCloture, GestionEcrituresCloture);
        }

        /// <summary>
        /// Indicateur du droit ou non d'activer l'identifiant correspondant
        /// </summary>
        private static bool GestionEcrituresCloture
        {
            get
            {
                // True when any one of the three settings is true. For example,
                // GestionTransfertLiasse alone set to true enables the id, while all three false
                // or null disable it.
                return _instance.EntitePreference.GestionEcritureRetraitement == true ||
                       _instance.EntitePreference.GestionODCloture == true ||
                       _instance.EntitePreference.GestionTransfertLiasse == true;
            }
        }

        #endregion

        #region Divers

        /// <summary>
        /// Renvoi le tableau de chaine de caractères contenant les radicaux non contrôlés
        /// </summary>
        public static string[] ObtenirRadicauxNonControles()
        {
            // Returns null when there is no instance or the list is null or empty; otherwise it
            // returns the list split on ';'. For example "401;411" gives two entries, and "401;"
            // gives "401" plus an empty last entry, because Split keeps empty entries by default.
            string[] TabRadicaux = null;
            if (ManagerPreferenceContrat.Instance != null && !string.IsNullOrEmpty(ManagerPreferenceContrat.Instance.EntitePreference.ListeRadicalNonControle))
            {
                TabRadicaux = ManagerPreferenceContrat.Instance.EntitePreference.ListeRadicalNonControle.Split(SeparateurListeRadicalNonControle);
                if (TabRadicaux != null && TabRadicaux.Length == 0)
                {
                    TabRadicaux = null;
                }
            }

            return TabRadicaux;
        }

        /// <summary>
        /// Méthode permettant de supprimer les fonctions existantes dans le FunctionManager
        /// </summary>
        private static void SupprimerFonctions()
        {
            // Removes function ids from the function manager one call at a time; called only from
            // FreeInstance on the last release.
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.ClotureSiNonVise);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.CreationRadicalPC);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionAnaEcritureLoyer);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionAnaEcritureODCloture);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionAnaEcritureRetraitement);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionAss);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionCalculChgeAss);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionCalculChgeLoyer);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionCalculChgePrest);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionChgeDebutExerciceSituation);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionCoefficientSIG);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionControleEcartVisa);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionEcritureLoyer);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionEcritureODCloture);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionEcritureRetraitement);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionGroupe);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionImmo);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionNumeroOrdre);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionPlafonnementDeductLoyers);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionPrest);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionTransfertLiasse);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionTVANonRecuperable);
            FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceContrat.GestionTypeBien);
        }

        /// <summary>
        /// Renvoie les droits donnés, ou aucun droit si la colonne n'est pas affichée
        /// </summary>
        public static RightType PreferenceToRightType(bool isAfficheColonne, RightType droits)
        {
            // Example: with isAfficheColonne false the result is RightType.None, whatever droits
            // holds; with true, droits is returned unchanged.
            RightType droitType = droits;
            if (!isAfficheColonne)
                droitType = RightType.None;

            return droitType;
        }

        #endregion Divers

        #endregion Methods
    }
}
