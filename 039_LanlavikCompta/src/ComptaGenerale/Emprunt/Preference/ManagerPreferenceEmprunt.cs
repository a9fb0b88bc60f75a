using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Preference
{
    /// <summary>
    /// Fonctions des préférences modules des emprunts
    /// </summary>
    public static class IdentifiantFonctionsPreferenceEmprunt
    {
        /// <summary>
        /// Clôture si non visé
        /// </summary>
        public static readonly string ClotureSiNonVise = "RIGHT_PREF_EMPRUNT_ClotureSiNonVise";

        /// <summary>
        /// Création d'un radical à partir du PC
        /// </summary>
        public static readonly string CreationRadicalPC = "RIGHT_PREF_EMPRUNT_CreationRadicalPC";

        /// <summary>
        /// Gestion des analytiques dans les ecriture d'OD de clôture
        /// </summary>
        public static readonly string GestionAnaEcritureODCloture = "RIGHT_PREF_EMPRUNT_GestionAnaEcritureODCloture";

        /// <summary>
        /// Gestion des analytiques dans les ecriture d'OD de remboursement
        /// </summary>
        public static readonly string GestionAnaEcritureRembt = "RIGHT_PREF_EMPRUNT_GestionAnaEcritureRembt";

        /// <summary>
        /// Emprunts rattachés à une assurance
        /// </summary>
        public static readonly string GestionAss = "RIGHT_PREF_EMPRUNT_GestionAss";

        /// <summary>
        /// Calcul et comptabilisation de la charge d'assurance
        /// </summary>
        public static readonly string GestionCalculChgeAss = "RIGHT_PREF_EMPRUNT_GestionCalculChgeAss";

        /// <summary>
        /// Calcul et comptabilisation des frais
        /// </summary>
        public static readonly string GestionCalculChgeFrais = "RIGHT_PREF_EMPRUNT_GestionCalculChgeFrais";

        /// <summary>
        /// Emprunts rattachés à une catégorie
        /// </summary>
        public static readonly string GestionCategorie = "RIGHT_PREF_EMPRUNT_GestionCategorie";

        /// <summary>
        /// Controle de l'ecart de capital (Inférieur à 1 euros)
        /// </summary>
        public static readonly string GestionControleEcartCapitalVisa = "RIGHT_PREF_EMPRUNT_GestionControleEcartCapitalVisa";

        /// <summary>
        /// Ecritures de capital de retard
        /// </summary>
        public static readonly string GestionEcritureCapitalRetard = "RIGHT_PREF_EMPRUNT_GestionEcritureCapitalRetard";

        /// <summary>
        /// Ecritures d'intérêts de retard
        /// </summary>
        public static readonly string GestionEcritureInteretRetard = "RIGHT_PREF_EMPRUNT_GestionEcritureInteretRetard";

        /// <summary>
        /// ODClôture - Ecriture de clôture entreprise
        /// </summary>
        public static readonly string GestionEcritureODClotureEntreprise = "RIGHT_PREF_EMPRUNT_GestionEcritureODClotureEntreprise";

        /// <summary>
        /// ODClôture - Ecriture de clôture associé
        /// </summary>
        public static readonly string GestionEcritureODClotureAssocie = "RIGHT_PREF_EMPRUNT_GestionEcritureODClotureAssocie";

        /// <summary>
        /// Liaison avec le PC - Une écriture de remboursement ou d'écriture par tériode
        /// </summary>
        public static readonly string GestionEcritureRembt = "RIGHT_PREF_EMPRUNT_GestionEcritureRembt";

        /// <summary>
        /// Ecritures de remboursement par échéance
        /// </summary>
        public static readonly string GestionEcritureRembtParEcheance = "RIGHT_PREF_EMPRUNT_GestionEcritureRembtParEcheance";

        /// <summary>
        /// Emprunts rattachés à un autre emprunt
        /// </summary>
        public static readonly string GestionFrais = "RIGHT_PREF_EMPRUNT_GestionFrais";

        /// <summary>
        /// Emprunts rattachés à un groupe
        /// </summary>
        public static readonly string GestionGroupe = "RIGHT_PREF_EMPRUNT_GestionGroupe";

        /// <summary>
        /// Gestion des intérêts non déductibles
        /// </summary>
        public static readonly string GestionInteretNonDeductible = "RIGHT_PREF_EMPRUNT_GestionInteretNonDeductible";

        /// <summary>
        /// Consultation du mode de remboursement
        /// </summary>
        public static readonly string GestionModeRembt = "RIGHT_PREF_EMPRUNT_GestionModeRembt";

        /// <summary>
        /// Affichage d'un numéro d'ordre pour les échéances
        /// </summary>
        public static readonly string GestionNumeroOrdre = "RIGHT_PREF_EMPRUNT_GestionNumeroOrdre";

        /// <summary>
        /// Gestion du prêt et de l'épargne
        /// </summary>
        public static readonly string GestionObjet = "RIGHT_PREF_EMPRUNT_GestionObjet";

        /// <summary>
        /// Transfert d'une dette classée du long terme vers le court terme
        /// </summary>
        public static readonly string GestionTransfertLiasse = "RIGHT_PREF_EMPRUNT_GestionTransfertLiasse";

        /// <summary>
        /// Transfert d'une dette classée d'une autre séquence
        /// </summary>
        public static readonly string GestionTransfertEcritureAssocie = "RIGHT_PREF_EMPRUNT_GestionTransfertEcritureAssocie";

        /// <summary>
        /// Remboursements associé
        /// </summary>
        public static readonly string GestionEcritureRembtAssocie = "RIGHT_PREF_EMPRUNT_GestionEcritureRembtAssocie";
    }

    /// <summary>
    /// Reference-counted shared holder of the loan preferences for the current accounting file.
    /// Each AllouerFonctions call must be balanced by one DesallouerFonctions call. The feature
    /// switches are removed only when the last reference is released.
    /// </summary>
    public class ManagerPreferenceEmprunt
	{
		/// <summary>
		/// sépare le radical des qui sont des radical uniquement concernés par le pc et ne doivent pas
		/// créer de liaisons comptables à la validation
		/// </summary>
		private const char SeparateurListeRadicalNonControle = ';';
		/// <summary>
		/// Instance du singleton
		/// </summary>
		private static ManagerPreferenceEmprunt _instance;
		/// <summary>
		/// compteur de références sur l'instance
		/// </summary>
		private int _compteurReferences = 0;
		/// <summary>
		/// nombre d'allocations dont le chargement a échoué (sans instance), à rendre par les désallocations
		/// </summary>
		private static int _allocationsSansInstance = 0;
		/// <summary>
		/// entité de préference
		/// </summary>
		private CO_PrefEmprunt _entitePreference;
		/// <summary>
		/// Accesseur entité de préférence
		/// </summary>
		public CO_PrefEmprunt EntitePreference
		{
			// This is null until a load succeeds, and again after the last release.
			get { return _entitePreference; }
		}
		/// <summary>
		/// retourne l'instance
		/// </summary>
		/// <value>The instance.</value>
		public static ManagerPreferenceEmprunt Instance
		{
			// This is null before the first allocation, after a failed load and after the count
			// falls to zero. Static callers that dereference it directly must run only between a
			// successful allocate and its matching release.
			get { return _instance; }
		}
		/// <summary>
		/// alloue l'instance
		/// </summary>

		private static void AllouerInstance()
		{
			// Only the first caller loads the preferences and pushes the switches. Later callers
			// just increment the reference count.
			if (_instance == null)
			{
				_instance = new ManagerPreferenceEmprunt();
				// Preferences are fetched for the file currently open in the default UI context.
				// Changing files needs a Refresh or a release and reallocation to pick up the new
				// values.
				BusinessResult<CO_PrefEmprunt> result = ServiceProviderHelper<IEmpruntService>.Instance.ChargerSynthesePreferenceValeur(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
				// A result with violations, or with no value, publishes no instance and skips the
				// switch update; the allocation is counted apart so that its release stays matched.
				if (!result.HasViolations() && result.Value != null)
				{
					// Pour chaque valeur qui est null on met a une chaine vide
					if (result.Value.ListeRadicalNonControle == null)
					{
						// Text preferences are normalised to empty strings so later code can split
						// or compare them without null checks. Refresh does not repeat this
						// normalisation.
						result.Value.ListeRadicalNonControle = String.Empty;
					}
					if (result.Value.CptDetteFinanciere == null)
					{
						result.Value.CptDetteFinanciere = String.Empty;
					}
					if (result.Value.JournalEcritureRembt == null)
					{
						result.Value.JournalEcritureRembt = String.Empty;
					}
					if (result.Value.JournalEcritureRembtAssocie == null)
					{
						result.Value.JournalEcritureRembtAssocie = String.Empty;
					}
					if (result.Value.JournalEcritureRembtSit == null)
					{
						result.Value.JournalEcritureRembtSit = String.Empty;
					}
					if (result.Value.JournalEcritureRembtSitAssocie == null)
					{
						result.Value.JournalEcritureRembtSitAssocie = String.Empty;
					}
					if (result.Value.JournalODClotureExtAssocie == null)
					{
						result.Value.JournalODClotureExtAssocie = String.Empty;
					}
					if (result.Value.JournalODClotureExtEntr == null)
					{
						result.Value.JournalODClotureExtEntr = String.Empty;
					}
					if (result.Value.JournalODClotureSitAssocie == null)
					{
						result.Value.JournalODClotureSitAssocie = String.Empty;
					}
					if (result.Value.JournalODClotureSitEntr == null)
					{
						result.Value.JournalODClotureSitEntr = String.Empty;
					}
					if (result.Value.LibelleEnteteEcritureRembt == null)
					{
						result.Value.LibelleEnteteEcritureRembt = String.Empty;
					}
					if (result.Value.LibelleEnteteODCloture == null)
					{
						result.Value.LibelleEnteteODCloture = String.Empty;
					}
					if (result.Value.LibelleMvtEcritureRembt == null)
					{
						result.Value.LibelleMvtEcritureRembt = String.Empty;
					}
					if (result.Value.LibelleMvtODCloture == null)
					{
						result.Value.LibelleMvtODCloture = String.Empty;
					}
					if (result.Value.ListeRadicalExcluCompta == null)
					{
						result.Value.ListeRadicalExcluCompta = String.Empty;
					}
					// The entity is stored before MettreAJourFonctions because that method reads
					// it through _instance.
					_instance._entitePreference = result.Value;
				}
				else
				{
					// The early return skips MettreAJourFonctions, which would dereference the
					// null entity. The unloaded instance is dropped so a later allocation loads again.
					_instance = null;
					_allocationsSansInstance++;
					return;
				}
				MettreAJourFonctions();
			}
			// The count is incremented on every successful call, including the first. For example,
			// two allocations followed by one release keep the instance alive with a count of 1.
			Instance._compteurReferences++;
		}
		/// <summary>
		/// dé-alloue l'instance
		/// </summary>
		private static void FreeInstance()
		{
			// A release first takes back an allocation whose load failed, so it does not drop a
			// reference taken by a later successful allocation.
			if (_allocationsSansInstance > 0)
			{
				_allocationsSansInstance--;
				return;
			}
			// A release with no instance is ignored, so extra releases do nothing.
			if (_instance == null)
			{
				return;
			}
			_instance._compteurReferences--;
			// Using <= 0 also catches a count that was never incremented, so cleanup still runs.
			if (_instance._compteurReferences <= 0)
			{
				// The switches are removed before the instance is cleared. This is the last point
				// where the shared registry is touched for this file.
				SupprimerFonctions();
				// The entity is cleared explicitly so any code still holding the old instance sees
				// no stale preferences.
				_instance._entitePreference = null;
				_instance = null;
			}
		}
		/// <summary>
		/// Allouer les fonctions
		/// </summary>
		public static void AllouerFonctions()
		{
			// This is the public entry point. Each call takes one reference that
			// DesallouerFonctions must release.
			AllouerInstance();
		}
		/// <summary>
		/// Désallouer les fonctions
		/// </summary>
		public static void DesallouerFonctions()
		{
			// Releases one reference. Cleanup happens only when the count reaches zero.
			FreeInstance();
		}
		/// <summary>
		/// Rafraichir les fonctions
		/// </summary>
		public static void Refresh()
		{
			// Refresh never creates the instance. Without a prior allocation it does nothing.
			if (_instance == null)
			{
				return;
			}
			// Reloads for the file currently open in the UI context. Unlike allocation, null text
			// fields are kept as null here.
			BusinessResult<CO_PrefEmprunt> result = ServiceProviderHelper<IEmpruntService>.Instance.ChargerSynthesePreferenceValeur(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId);
			// On failure the previous entity and switch states are kept unchanged.
			if (!result.HasViolations() && result.Value != null)
			{
				// The entity is replaced before the switches are recomputed, because
				// MettreAJourFonctions reads it.
				_instance._entitePreference = result.Value;
			}
			else
			{
				return;
			}
			// The reference count is not touched, so Refresh can be called any number of times.
			MettreAJourFonctions();
		}
		/// <summary>
		/// Met à jour les valeurs des fonctions en fonction des préférences du domaine de saisie
		/// </summary>
		private static void MettreAJourFonctions()
		{
			// Clôture si non visé
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.ClotureSiNonVise, _instance.EntitePreference.ClotureSiNonVise.GetValueOrDefault());

			// Création d'un radical à partir du PC
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.CreationRadicalPC, _instance.EntitePreference.CreationRadicalPC.GetValueOrDefault());

			// Gestion des analytiques dans les ecriture d'OD de clôture
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionAnaEcritureODCloture, _instance.EntitePreference.GestionAnaODCloture.GetValueOrDefault());

			// Gestion des analytiques dans les ecriture d'OD de remboursement
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionAnaEcritureRembt, _instance.EntitePreference.GestionAnaEcritureRembt.GetValueOrDefault());

			// Emprunts rattachés à une assurance
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionAss, _instance.EntitePreference.GestionAss.GetValueOrDefault());

			// Calcul et comptabilisation de la charge d'assurance
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionCalculChgeAss, _instance.EntitePreference.GestionCalculChgeAss.GetValueOrDefault());

			// Calcul et comptabilisation des frais
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionCalculChgeFrais, _instance.EntitePreference.GestionCalculChgeFrais.GetValueOrDefault());

			// Emprunts rattachés à une catégorie
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionCategorie, _instance.EntitePreference.GestionCategorie.GetValueOrDefault());

			// Controle de l'ecart de capital (Inférieur à 1 euros)
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionControleEcartCapitalVisa, _instance.EntitePreference.CtrlEcartCapitalVisa.GetValueOrDefault());

			// Ecritures de capital de retard
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureCapitalRetard, _instance.EntitePreference.GestionEcritureCapitalRetard.GetValueOrDefault());

			// Ecritures d'intérêts de retard
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureInteretRetard, _instance.EntitePreference.GestionEcritureInteretRetard.GetValueOrDefault());

			// ODClôture - Ecriture de clôture entreprise
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureODClotureEntreprise, _instance.EntitePreference.GestionODClotureEntr.GetValueOrDefault());

			// Liaison avec le PC - Une écriture de remboursement ou d'écriture par tériode
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureRembt, _instance.EntitePreference.GestionEcritureRembt.GetValueOrDefault());

			// Ecritures de remboursement par échéance
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureRembtParEcheance, _instance.EntitePreference.GestionEcritureRembtEcheance.GetValueOrDefault());

			// Emprunts rattachés à un autre emprunt
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionFrais, _instance.EntitePreference.GestionFrais.GetValueOrDefault());

			// Emprunts rattachés à un groupe
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionGroupe, _instance.EntitePreference.GestionGroupe.GetValueOrDefault());

			// Gestion des intérêts non déductibles
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionInteretNonDeductible, _instance.EntitePreference.GestionInteretNonDeductible.GetValueOrDefault());

			// Consultation du mode de remboursement
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionModeRembt, _instance.EntitePreference.GestionModeRembt.GetValueOrDefault());

			// Affichage d'un numéro d'ordre pour les échéances
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionNumeroOrdre, _instance.EntitePreference.GestionNumeroOrdre.GetValueOrDefault());

			// Gestion du prêt et de l'épargne
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionObjet, _instance.EntitePreference.GestionObjet.GetValueOrDefault());

			// Transfert d'une dette classée du long terme vers le court terme
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionTransfertLiasse, _instance.EntitePreference.GestionTransfertLiasse.GetValueOrDefault());

			// Ecriture de clôture de la clôture associé
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureODClotureAssocie, _instance.EntitePreference.GestionODClotureAssocie.GetValueOrDefault());

			// Ecriture d'emprunt associé
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureRembtAssocie, _instance.EntitePreference.GestionEcritureRembtAssocie.GetValueOrDefault());

			// Transfert d'une dette classée d'une autre séquence
			bool etatFonctionCategorie = !_instance.EntitePreference.GestionCategorie.GetValueOrDefault();
			// This stays false when ChoixListeGere is null, so in that case only the category
			// preference decides the switch.
			bool visibiliteBoutonAutreSequence = false;

			if ((_instance.EntitePreference != null) && (_instance.EntitePreference.ChoixListeGere != null))
			{
				// The result is true when the managed list does not contain GestionSituation.
				visibiliteBoutonAutreSequence = !_instance.EntitePreference.ChoixListeGere.Exists(e => e.Equals(EnumCategorieEmprunt.GestionSituation));
			}
			// Equivalent to GestionCategorie AND (the list contains GestionSituation). For
			// example, with GestionCategorie true and a list holding GestionSituation the switch
			// is on. With GestionCategorie false, or a null list, or a list without
			// GestionSituation, it is off.
			bool etatFonctionTransfertEcritAssocie = !(etatFonctionCategorie || visibiliteBoutonAutreSequence);

			// This switch is derived from two preferences instead of mapped one to one, so editing
			// either source preference changes it.
			FunctionManagerHelper.MiseAJourFonction(IdentifiantFonctionsPreferenceEmprunt.GestionTransfertEcritureAssocie, etatFonctionTransfertEcritAssocie);
		}
		/// <summary>
		/// Permet d'obtenir les radicaux non controlé
		/// </summary>
		/// <returns>Radicaux non controlé à la validation comptable</returns>
		public static string[] ObtenirRadicauxNonControles()
		{
			// Null, not an empty array, means there are no unchecked radicals. Callers must test
			// for null.
			string[] radicauxNonControles = null;
			// Without a loaded instance, null and empty strings all give the null
			// result.
			if (Instance != null && Instance.EntitePreference != null && !String.IsNullOrEmpty(Instance.EntitePreference.ListeRadicalNonControle))
			{
				// For example, "401;512" gives {"401","512"}. A trailing ";" as in "401;" yields
				// an extra empty entry, because String.Split keeps empty parts.
				radicauxNonControles = Instance.EntitePreference.ListeRadicalNonControle.Split(SeparateurListeRadicalNonControle);
				if (radicauxNonControles != null && radicauxNonControles.Length == 0)
				{
					radicauxNonControles = null;
				}
			}
			return radicauxNonControles;
		}
		/// <summary>
		/// Supprime les fonctions
		/// </summary>
		private static void SupprimerFonctions()
		{
			// Clôture si non visé
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.ClotureSiNonVise);

			// Création d'un radical à partir du PC
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.CreationRadicalPC);

			// Gestion des analytiques dans les ecriture d'OD de clôture
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionAnaEcritureODCloture);

			// Gestion des analytiques dans les ecriture d'OD de remboursement
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionAnaEcritureRembt);

			// Emprunts rattachés à une assurance
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionAss);

			// Calcul et comptabilisation de la charge d'assurance
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionCalculChgeAss);

			// Calcul et comptabilisation des frais
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionCalculChgeFrais);

			// Emprunts rattachés à une catégorie
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionCategorie);

			// Controle de l'ecart de capital (Inférieur à 1 euros)
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionControleEcartCapitalVisa);

			// Ecritures de capital de retard
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureCapitalRetard);

			// Ecritures d'intérêts de retard
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureInteretRetard);

			// ODClôture - Ecriture de clôture entreprise
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureODClotureEntreprise);

			// Liaison avec le PC - Une écriture de remboursement ou d'écriture par tériode
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureRembt);

			// Ecritures de remboursement par échéance
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureRembtParEcheance);

			// Emprunts rattachés à un autre emprunt
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionFrais);

			// Emprunts rattachés à un groupe
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionGroupe);

			// Gestion des intérêts non déductibles
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionInteretNonDeductible);

			// Consultation du mode de remboursement
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionModeRembt);

			// Affichage d'un numéro d'ordre pour les échéances
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionNumeroOrdre);

			// Gestion du prêt et de l'épargne
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionObjet);

			// Transfert d'une dette classée du long terme vers le court terme
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionTransfertLiasse);

			// Ecriture de clôture de la clôture associé
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureODClotureAssocie);

			// Transfert d'une dette classée d'une autre séquence
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionTransfertEcritureAssocie);

			// Ecritures d'emprunt associé
			FunctionManagerHelper.SupprimerFonction(IdentifiantFonctionsPreferenceEmprunt.GestionEcritureRembtAssocie);
		}
	}
}
