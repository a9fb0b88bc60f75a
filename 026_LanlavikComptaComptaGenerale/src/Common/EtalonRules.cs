using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
	/// <summary>
	/// Static rules for template ("étalon") files: a presence check that feeds a BusinessResult,
	/// and recognition of standard template codes, with or without the usage-interval check.
	/// </summary>
	public static class EtalonRules
	{
		#region Méthodes publiques statiques

		/// <summary>
		/// Récupère les violations liées à l'absence d'étalon dans le dossier ou l'état d'édition
		/// </summary>
		/// <param name="DossierEtalon">vaut vrai si le dossier courant est un étalon</param>
		/// <param name="EtalonPresActif">vaut vrai si un étalon est présent parmi les états actifs</param>
		/// <param name="br">Le business result résultant de la vérification</param>
		public static void ObtenirValiditeEtalonDansBusinessResult(bool DossierEtalon, bool EtalonPresActif, out Data.BusinessResult br)
		{
			br = new Data.BusinessResult();
			// The violation is raised only when both flags are false. If the current file is
			// itself a template, or a template is among the active states, no violation is
			// recorded.
			if(!DossierEtalon && !EtalonPresActif)
				br.Violations.Add(BusinessErrorKindsCompta.Common.EtalonAbsentOuNonMouline, Data.BusinessViolationLevel.Error,
					EtalonErrorsCode.EtalonAbsentOuNonMouline);
		}

		/// <summary>
		/// Obtient la liste des étalons standards pour lesquels il ne faut pas de contrôle de l'intervalle.
		/// </summary>
		public static IEnumerable<string> ListeEtalonStandardSansIntervalle => _listeEtalonStandardSansIntervalle;

		/// <summary>
		/// Obtient la liste des étalons standards pour lesquels il faut un contrôle de l'intervalle.
		/// </summary>
		public static IEnumerable<string> ListeEtalonStandardAvecIntervalle => _listeEtalonStandardAvecIntervalle;

		/// <summary>
		/// Obtient la liste des étalons standard.
		/// </summary>
		private static readonly string[] _listeEtalonStandardSansIntervalle = new string[]
		{
			"STDBAA",
			"STDBATI",
			"STDBOUL",
			"STDCOIF",
			"STDESTH",
			"STDHCR",
			"STDOPTI",
			"STDPHAR",
			"STDSUPE",
			"STDMSS",
			"STDBIAA",
			"STDTABA",
			"STDCOOP",
			"STDMFR",
			"STDTIER",
			"STDBADO",
			"STDBIAD",
			"STDBIDO"
		};

		/// <summary>
		/// Obtient la liste des étalons standard.
		/// </summary>
		private static readonly string[] _listeEtalonStandardAvecIntervalle = new string[]
		{
			"STDBA",
			"STDBIC",
			"STDASS",
			"STDBAI",
			"STDBNC",
			"STDM22",
			"STDBIAG",
			"STDSCI"
		};

		/// <summary>
		/// Détermine si un code étalon est contenu dans une liste.
		/// </summary>
		/// <param name="liste">Liste des codes étalons standards.</param>
		/// <param name="codeEtalon">Code étalon à examiner.</param>
		/// <returns>Vrai si le code étalon est standard, sinon faux.</returns>
		private static bool EstEtalonDansListe(this IEnumerable<string> liste, string codeEtalon)
		{
			// A null list or a null/empty code is never a match, so the public checks return false
			// rather than throw.
			if(liste == null || string.IsNullOrEmpty(codeEtalon))
				return false;

			// The match ignores case, so "stdbic" counts as standard just like "STDBIC".
			foreach(string code in liste)
				if(string.Equals(code, codeEtalon, StringComparison.OrdinalIgnoreCase))
					return true;

			return false;
		}

		/// <summary>
		/// Détermine si un code étalon est standard.
		/// </summary>
		/// <param name="codeDossierEtalon">Code étalon à examiner.</param>
		/// <returns>Vrai si le code étalon est standard, sinon faux.</returns>
		public static bool EstDossierStandard(string codeDossierEtalon)
		{
			// The with-interval set, export codes included, is tested first. A code that is in
			// neither list is not standard.
			return EstEtalonStandardAvecIntervalle(codeDossierEtalon) ||
				EstEtalonDansListe(ListeEtalonStandardSansIntervalle, codeDossierEtalon);
		}

		/// <summary>
		/// Détermine si un code étalon est standard et doit être contrôlé avec l'intervalle d'utilisation.
		/// </summary>
		/// <param name="codeDossierEtalon">Code étalon à examiner.</param>
		/// <returns>Vrai si le code étalon est standard est qu'il doit être contrôlé.</returns>
		public static bool EstEtalonStandardAvecIntervalle(string codeDossierEtalon)
		{
			// The per-country export codes all require the interval check. Adding a country means
			// adding another call here; there is no separate list for them.
			return EstEtalonDansListe(ListeEtalonStandardAvecIntervalle, codeDossierEtalon) ||
				EstCodeEtalonStandardExport(codeDossierEtalon, "BEL") ||
				EstCodeEtalonStandardExport(codeDossierEtalon, "CHE") ||
				EstCodeEtalonStandardExport(codeDossierEtalon, "NLD") ||
				EstCodeEtalonStandardExport(codeDossierEtalon, "ITA") ||
				EstCodeEtalonStandardExport(codeDossierEtalon, "ESP") ||
				EstCodeEtalonStandardExport(codeDossierEtalon, "PRT") ||
				EstCodeEtalonStandardExport(codeDossierEtalon, "CAN") ||
				EstCodeEtalonStandardExport(codeDossierEtalon, "GBR");
		}

		/// <summary>
		/// Détermine si un code étalon est standard d'export.
		/// </summary>
		/// <param name="codeDossier">Code étalon à examiner.</param>
		/// <param name="codePays">Code du pays recherché.</param>
		/// <returns>Vrai si le code étalon est standard d'export, sinon faux.</returns>
		private static bool EstCodeEtalonStandardExport(string codeDossier, string codePays)
		{
			// An export code needs at least the "STD" prefix, one middle character and a
			// three-character suffix, so anything shorter than 7 characters is rejected before any
			// Substring call.
			if(string.IsNullOrEmpty(codeDossier) || codeDossier.Length < 7)
				return false;

			// The country code is turned into its reference domain number, and the code's last
			// three characters are compared with that number.
			int valeurDomaine = CFGIP.Common.Rules.DomaineRules.DonneDomaineReferentiel(codePays);

			// Unlike the list lookup, this comparison is ordinal and case-sensitive, so the prefix
			// must be exactly upper-case "STD". The domain number is formatted invariantly; if it
			// has fewer than three digits, it can never equal the three-character suffix.
			return (codeDossier.Substring(0, 3).Equals("STD") &&
				codeDossier.Substring(codeDossier.Length - 3, 3).Equals(valeurDomaine.ToString(CultureInfo.InvariantCulture)));
		}

		#endregion Méthodes publiques statiques
	}
}
