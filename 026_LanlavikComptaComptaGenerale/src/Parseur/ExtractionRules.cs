using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Règles de l'extraction comptable des fonctions comptables : bornes de comptes, période de travail visée par
	/// l'argument période, type réel des écritures lues.
	/// </summary>
	public static class ExtractionRules
	{
		/// <summary>
		/// Longueur à laquelle les bornes d'un intervalle de comptes sont complétées.
		/// </summary>
		public const int LongueurCompteComplete = 20;

		/// <summary>
		/// Complète une borne d'intervalle de comptes pour couvrir tous ses sous-comptes : le compte de début est complété
		/// par des '0', le compte de fin par des 'Z' (ex. "41" donne "410..." en début et "41Z..." en fin).
		/// </summary>
		/// <param name="compte">La borne saisie</param>
		/// <param name="estCompteFin">Vrai pour la borne de fin</param>
		/// <returns>La borne complétée (inchangée si vide)</returns>
		public static string CompleterCompteBancaire(string compte, bool estCompteFin)
		{
			if (string.IsNullOrWhiteSpace(compte))
			{
				return compte;
			}

			string compteNettoye = compte.Trim().ToUpperInvariant();
			if (compteNettoye.Length >= LongueurCompteComplete)
			{
				return compteNettoye;
			}

			return compteNettoye.PadRight(LongueurCompteComplete, estCompteFin ? 'Z' : '0');
		}

		/// <summary>
		/// Donne la période de travail visée par l'argument période d'une fonction comptable, parmi les périodes de travail
		/// du contexte par rang : vide ou "N" pour la période courante (rang 0), "N-1" pour la précédente, "N+1" pour la
		/// suivante, ou directement le rang.
		/// </summary>
		/// <param name="argumentPeriode">L'argument période de la fonction</param>
		/// <param name="fournisseur">Le fournisseur de valeurs (contexte)</param>
		/// <param name="instanceClasseMetierPeriodeInstanceId">L'instance évaluée (sa période est celle du contexte)</param>
		/// <returns>La période de travail ; en erreur si l'argument ou la période est inconnu</returns>
		public static BusinessResult<PeriodeContexte> ObtenirPeriodeTravail(string argumentPeriode, FournisseurValeursBase fournisseur, Guid instanceClasseMetierPeriodeInstanceId)
		{
			BusinessResult<PeriodeContexte> resultat = new BusinessResult<PeriodeContexte>();
			int? rang = ObtenirRangPeriode(argumentPeriode);
			Dictionary<int, PeriodeContexte> dicoRangPeriodeTravail = fournisseur?.Contexte?.DicoRangPeriodeTravail;
			PeriodeContexte periode;
			if (rang == null || dicoRangPeriodeTravail == null || !dicoRangPeriodeTravail.TryGetValue(rang.Value, out periode) || periode == null)
			{
				resultat.AddError(BusinessErrorKindsApplicationParametree.EvaluationImpossible, BusinessErrorResApplicationParametree.Parseur.EvaluationImpossible);
				return resultat;
			}

			resultat.Value = periode;
			return resultat;
		}

		/// <summary>
		/// Donne la période de travail du contexte qui contient la période donnée (même situation) ; la période donnée si
		/// aucune ne la contient.
		/// </summary>
		/// <param name="periode">La période recherchée</param>
		/// <param name="dicoRangPeriodeTravail">Les périodes de travail par rang</param>
		/// <returns>La période de travail</returns>
		public static PeriodeContexte ObtenirPeriodeTravailActuelle(PeriodeContexte periode, Dictionary<int, PeriodeContexte> dicoRangPeriodeTravail)
		{
			if (periode == null || dicoRangPeriodeTravail == null)
			{
				return periode;
			}

			PeriodeContexte periodeTravail = dicoRangPeriodeTravail.Values
				.Where(p => p != null && p.DateDebut <= periode.DateDebut && p.DateFin >= periode.DateFin
				            && (periode.PeriodeSituationId == null || p.PeriodeSituationId == periode.PeriodeSituationId))
				.OrderBy(p => p.DateFin - p.DateDebut)
				.FirstOrDefault();
			return periodeTravail ?? periode;
		}

		/// <summary>
		/// Donne la période (dates et situation) d'un filtre de soldes.
		/// </summary>
		/// <param name="filtre">Le filtre</param>
		/// <returns>La période du filtre</returns>
		public static PeriodeContexte ExtrairePeriodeContexte(FiltreSoldeCompte filtre)
		{
			return new PeriodeContexte
			{
				DateDebut = filtre.DateDebut,
				DateFin = filtre.DateFin,
				PeriodeSituationId = filtre.SituationId
			};
		}

		/// <summary>
		/// Donne le type d'écritures réellement lu : en extraction comptable, les écritures passées et futures sont leurs
		/// équivalents extra-comptables.
		/// </summary>
		/// <param name="typeEcriture">Le type d'écriture du contexte</param>
		/// <param name="estExtractionComptable">Vrai en extraction comptable</param>
		/// <returns>Le type d'écriture à lire</returns>
		public static TypeEcriture ObtenirTypeReelEcriture(TypeEcriture typeEcriture, bool estExtractionComptable)
		{
			if (!estExtractionComptable)
			{
				return typeEcriture;
			}

			switch (typeEcriture)
			{
				case TypeEcriture.Passee:
					return TypeEcriture.PasseeExtraComptable;
				case TypeEcriture.Future:
					return TypeEcriture.FutureExtraComptable;
				default:
					return typeEcriture;
			}
		}

		/// <summary>
		/// Rang de la période visée par un argument période ; null si l'argument n'est pas lisible.
		/// </summary>
		private static int? ObtenirRangPeriode(string argumentPeriode)
		{
			string argument = (argumentPeriode ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
			if (argument.Length > 0 && (argument[0] == 'N' || argument[0] == 'P'))
			{
				argument = argument.Substring(1);
			}

			if (argument.Length == 0)
			{
				return 0;
			}

			int rang;
			if (int.TryParse(argument, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out rang))
			{
				return rang;
			}

			return null;
		}
	}
}
