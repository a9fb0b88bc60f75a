using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Fournisseur des balances lues pour les fonctions comptables des formules : la balance d'un filtre est lue une fois
	/// (cache de l'extraction comptable), puis filtrée sur les intervalles de comptes.
	/// </summary>
	public abstract class FournisseurExtractionComptableBase
	{
		#region Champs

		/// <summary>
		/// Balances déjà lues, par clé de filtre.
		/// </summary>
		private readonly Dictionary<string, List<ExtractionBalance>> _cacheBalances = new Dictionary<string, List<ExtractionBalance>>();

		#endregion Champs

		#region Méthodes publiques

		/// <summary>
		/// Charge la balance du filtre (dates, situation, type d'écriture, intervalles de comptes) auprès de la source.
		/// </summary>
		/// <param name="filtre">Le filtre</param>
		/// <param name="dossierId">Le dossier</param>
		/// <param name="estExportComptesAuxiliaires">Vrai pour les comptes auxiliaires</param>
		/// <param name="typeOuClasseJournal">Le type ou la classe des journaux lus (tous si null)</param>
		/// <returns>Les lignes de balance</returns>
		public abstract BusinessResult<List<ExtractionBalance>> ChargerBalancePourCalculSolde(FiltreSoldeCompte filtre, Guid dossierId, bool estExportComptesAuxiliaires, EnumTypeOuClasseJournal? typeOuClasseJournal);

		/// <summary>
		/// Donne la balance du filtre, lue une fois puis reprise du cache, restreinte aux intervalles de comptes du filtre.
		/// </summary>
		/// <param name="filtre">Le filtre</param>
		/// <param name="dossierId">Le dossier</param>
		/// <param name="typeOuClasseJournal">Le type ou la classe des journaux lus (tous si null)</param>
		/// <returns>Les lignes de balance des comptes du filtre</returns>
		public virtual BusinessResult<List<ExtractionBalance>> ChargerBalanceFiltree(FiltreSoldeCompte filtre, Guid dossierId, EnumTypeOuClasseJournal? typeOuClasseJournal = null)
		{
			BusinessResult<List<ExtractionBalance>> resultat = ChargerBalanceDepuisCache(filtre, dossierId, false, typeOuClasseJournal);
			if (resultat.IsSuccess && resultat.Value != null)
			{
				resultat.Value = FiltrerListeExtractionBalance(resultat.Value, filtre.ListeIntervalleDeCompte);
			}

			return resultat;
		}

		/// <summary>
		/// Donne le libellé du compte du filtre (premier intervalle) dans la balance du filtre, lue une fois puis reprise
		/// du cache ; null si le compte n'y figure pas ou si la lecture échoue.
		/// </summary>
		/// <param name="filtre">Le filtre ciblant le compte</param>
		/// <param name="estExportComptesAuxiliaires">Vrai pour les comptes auxiliaires</param>
		/// <returns>Le libellé, ou null</returns>
		public string ObtenirLibelleCompteDepuisCacheExtractionComptable(FiltreSoldeCompte filtre, bool estExportComptesAuxiliaires)
		{
			BusinessResult<List<ExtractionBalance>> balance = ChargerBalanceDepuisCache(filtre, DossierIdCache, estExportComptesAuxiliaires, null);
			if (!balance.IsSuccess || balance.Value == null)
			{
				return null;
			}

			return FiltrerListeExtractionBalance(balance.Value, filtre.ListeIntervalleDeCompte).Select(b => b.LibCompte).FirstOrDefault();
		}

		/// <summary>
		/// Vide le cache des balances lues.
		/// </summary>
		public void InvaliderCache()
		{
			_cacheBalances.Clear();
		}

		#endregion Méthodes publiques

		#region Méthodes protégées

		/// <summary>
		/// Dossier des dernières balances lues (utilisé pour les libellés de comptes).
		/// </summary>
		protected Guid DossierIdCache { get; private set; }

		/// <summary>
		/// Garde les lignes de balance dont le compte est dans l'un des intervalles (bornes comprises, comparées sans
		/// les espaces) ; un intervalle sans compte de fin ne retient que son compte de début. Sans intervalle, toutes
		/// les lignes sont gardées.
		/// </summary>
		/// <param name="listeBalance">Les lignes de balance</param>
		/// <param name="listeIntervalleDeCompte">Les intervalles de comptes</param>
		/// <returns>Les lignes retenues, dans leur ordre</returns>
		protected static List<ExtractionBalance> FiltrerListeExtractionBalance(List<ExtractionBalance> listeBalance, List<IntervalleDeCompte> listeIntervalleDeCompte)
		{
			if (listeBalance == null)
			{
				return new List<ExtractionBalance>();
			}

			if (listeIntervalleDeCompte == null || listeIntervalleDeCompte.Count == 0)
			{
				return listeBalance.ToList();
			}

			return listeBalance.Where(b => b != null && listeIntervalleDeCompte.Any(i => EstDansIntervalle(b.Compte, i))).ToList();
		}

		#endregion Méthodes protégées

		#region Méthodes privées

		private BusinessResult<List<ExtractionBalance>> ChargerBalanceDepuisCache(FiltreSoldeCompte filtre, Guid dossierId, bool estExportComptesAuxiliaires, EnumTypeOuClasseJournal? typeOuClasseJournal)
		{
			BusinessResult<List<ExtractionBalance>> resultat = new BusinessResult<List<ExtractionBalance>>();
			string cle = string.Join("|", dossierId, filtre.DateDebut.Ticks, filtre.DateFin.Ticks, filtre.SituationId, filtre.EcritureType, estExportComptesAuxiliaires, typeOuClasseJournal,
				string.Join(";", (filtre.ListeIntervalleDeCompte ?? new List<IntervalleDeCompte>()).Select(i => i?.CompteDebut + "-" + i?.CompteFin)));
			List<ExtractionBalance> balance;
			if (_cacheBalances.TryGetValue(cle, out balance))
			{
				resultat.Value = balance;
				return resultat;
			}

			BusinessResult<List<ExtractionBalance>> lue = ChargerBalancePourCalculSolde(filtre, dossierId, estExportComptesAuxiliaires, typeOuClasseJournal);
			resultat.Merge(lue);
			if (resultat.IsSuccess)
			{
				resultat.Value = lue.Value ?? new List<ExtractionBalance>();
				_cacheBalances[cle] = resultat.Value;
				DossierIdCache = dossierId;
			}

			return resultat;
		}

		private static bool EstDansIntervalle(string compte, IntervalleDeCompte intervalle)
		{
			if (compte == null || intervalle == null || string.IsNullOrWhiteSpace(intervalle.CompteDebut))
			{
				return false;
			}

			string compteNettoye = compte.Trim();
			string debut = intervalle.CompteDebut.Trim();
			if (string.IsNullOrWhiteSpace(intervalle.CompteFin))
			{
				return string.Equals(compteNettoye, debut, StringComparison.OrdinalIgnoreCase);
			}

			return string.Compare(compteNettoye, debut, StringComparison.OrdinalIgnoreCase) >= 0
			       && string.Compare(compteNettoye, intervalle.CompteFin.Trim(), StringComparison.OrdinalIgnoreCase) <= 0;
		}

		#endregion Méthodes privées
	}
}
