using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text.RegularExpressions;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Jokers
{
	/// <summary>
	/// Implémentation statique de la politique des interprétations des jokers.
	/// </summary>
	public static class InterpretationJokerRulesEDITDFC
	{
		/// <summary>
		/// Interprétation variables recuperees en parametre par rapport a des chaines de remplacements
		/// </summary>
		/// <param name="chaineAvecJokers">chaine a remplacer</param>
		/// <param name="valeurJokers">valeur de remplacement avec le jokers son absent on remplacera la variable avec une chaine vide</param>
		/// <param name="listeJokerAExclure">Variables non obligatoires a ne pas interpreter, comme pattern on ne peut avoir que des chemins</param>
		public static BusinessResult<string> InterpreterJokers(
				 string chaineAvecJokers,
				 ValeurJokersEDITDFC valeurJokers,
				 List<TypeJokerCheminFichierEDITDFC> listeJokerAExclure)
		{
			// Copie profonde de l'objet valeurJokers pour VSTS 168587
			ValeurJokersEDITDFC clonedValeurJokers = CloneableManager.DeepCopy(valeurJokers);

			// Invalid path characters are replaced with "_" in the copy only, so the caller's
			// values stay untouched.
			NettoyerJoker(clonedValeurJokers);

			BusinessResult<string> br = new BusinessResult<string>();
			string chaineInterprétée = chaineAvecJokers;

			// Every enum value not explicitly excluded is substituted, so a newly added joker type
			// is interpreted by default.
			List<TypeJokerCheminFichierEDITDFC> jokersAInterpreter = new List<TypeJokerCheminFichierEDITDFC>();
			foreach(TypeJokerCheminFichierEDITDFC typeJoker in Enum.GetValues(typeof(TypeJokerCheminFichierEDITDFC)))
			{
				if(!listeJokerAExclure.Contains(typeJoker))
					jokersAInterpreter.Add(typeJoker);
			}

			// Each key is used as a regex pattern, not literal text, and each replacement runs
			// under the default match timeout.
			foreach(KeyValuePair<string, string> joker in ConstruireDictionnaireJokers(clonedValeurJokers, jokersAInterpreter))
			{
				chaineInterprétée = Regex.Replace(chaineInterprétée, joker.Key, joker.Value,
					RegexOptions.None, Constants.RegexDefaultMatchTimeout);
			}

			// Excluded jokers are removed from the string, not left in place. A warning is added
			// only when the pattern actually occurred in the string.
			foreach(TypeJokerCheminFichierEDITDFC typeJoker in listeJokerAExclure)
			{
				string resourceId = EnumHelper.GetResourceId(typeJoker);
				string prevChaine = chaineInterprétée;
				chaineInterprétée = Regex.Replace(chaineInterprétée, resourceId, string.Empty, RegexOptions.None,
					Constants.RegexDefaultMatchTimeout);

				if(!string.Equals(chaineInterprétée, prevChaine))
					br.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Common.InterpretationJokers.JokerExclu", resourceId);
			}

			try
			{
				// The result must contain no invalid path characters, must be rooted, and must
				// contain no leftover '%'. Any of these counts as an invalid path, not an
				// exception for the caller.
				if(chaineInterprétée.Any(c => Path.GetInvalidPathChars().Contains(c)) || !Path.IsPathRooted(chaineInterprétée) || chaineInterprétée.Contains('%'))
					throw new ArgumentException("Chaine d'interprétation non conforme");
				// GetFullPath normalises segments such as "..". Its own path exceptions are caught
				// below as well.
				chaineInterprétée = Path.GetFullPath(chaineInterprétée);
			}
			catch(Exception exc) when(exc is ArgumentException || exc is SecurityException || exc is NotSupportedException || exc is PathTooLongException)
			{
				br.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Common.InterpretationJokers.CheminEDIInvalide");
			}
			// The value is set even when an error was recorded, so callers must check success
			// before using it.
			br.Value = chaineInterprétée;

			return br;
		}

		/// <summary>
		/// Nettoie les valeurs des jokers
		/// </summary>
		/// <param name="valeurJokers">Variables de l'entité ValeurJoker </param>
		private static void NettoyerJoker(ValeurJokersEDITDFC valeurJokers)
		{
			// The same replacement character is applied to every text joker. Dates are formatted
			// later and are not cleaned here.
			string caractere = "_";
			valeurJokers.CodeDossier = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.CodeDossier, caractere);
			valeurJokers.CodeEtat = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.CodeEtat, caractere);
			valeurJokers.CodeDestinataire = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.CodeDestinataire, caractere);
			valeurJokers.NomDestinataire = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.NomDestinataire, caractere);
			valeurJokers.Millesime = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.Millesime, caractere);
			valeurJokers.CodePED = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.CodePED, caractere);
			valeurJokers.NomPED = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.NomPED, caractere);
			valeurJokers.NumSiret = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.NumSiret, caractere);
			valeurJokers.MillesimeExo = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.MillesimeExo, caractere);
		}

		/// <summary>
		/// Interprétation variables recuperees en parametre par rapport a des chaines de remplacements
		/// </summary>
		/// <param name="chaineAvecJokers">chaine a remplacer</param>
		/// <param name="valeurJokers">valeur de remplacement avec le jokers son absent on remplacera la variable avec une chaine vide</param>
		public static BusinessResult<string> InterpreterJokers(string chaineAvecJokers, ValeurJokersEDITDFC valeurJokers)
		{
			// With nothing excluded, every joker type is substituted.
			return InterpreterJokers(chaineAvecJokers, valeurJokers, new List<TypeJokerCheminFichierEDITDFC>());
		}

		/// <summary>
		/// Construit le dictionnaire des valeurs des jokers à interpréter.
		/// </summary>
		/// <param name="valeurJokers">Valeurs complètes des jokers.</param>
		/// <param name="listeJokers">Liste des jokers recherchés.</param>
		private static Dictionary<string, string> ConstruireDictionnaireJokers(ValeurJokersEDITDFC valeurJokers,
					IEnumerable<TypeJokerCheminFichierEDITDFC> listeJokers)
		{
			var dico = new Dictionary<string, string>();
			string valeurJoker;
			foreach(TypeJokerCheminFichierEDITDFC typeJoker in listeJokers)
			{
				switch(typeJoker)
				{
					case TypeJokerCheminFichierEDITDFC.CodeDossier:
						valeurJoker = valeurJokers.CodeDossier ?? string.Empty;
						break;
					case TypeJokerCheminFichierEDITDFC.CodeEtat:
						valeurJoker = valeurJokers.CodeEtat ?? string.Empty;
						break;
					case TypeJokerCheminFichierEDITDFC.CodeDestinataire:
						valeurJoker = valeurJokers.CodeDestinataire ?? string.Empty;
						break;
					case TypeJokerCheminFichierEDITDFC.NomDestinataire:
						valeurJoker = valeurJokers.NomDestinataire ?? string.Empty;
						break;
					case TypeJokerCheminFichierEDITDFC.DateDebutPeriode:
						// The yyyyMMdd custom format gives digits only; for example, 5 March 2024
						// becomes "20240305".
						valeurJoker = string.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", valeurJokers.DateDebutPeriode);
						break;
					case TypeJokerCheminFichierEDITDFC.DateFinPeriode:
						valeurJoker = string.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", valeurJokers.DateFinPeriode);
						break;
					case TypeJokerCheminFichierEDITDFC.Millesime:
						valeurJoker = valeurJokers.Millesime ?? string.Empty;
						break;
					case TypeJokerCheminFichierEDITDFC.CodePED:
						valeurJoker = valeurJokers.CodePED ?? string.Empty;
						break;
					case TypeJokerCheminFichierEDITDFC.NomPED:
						valeurJoker = valeurJokers.NomPED ?? string.Empty;
						break;
					case TypeJokerCheminFichierEDITDFC.NumSiret:
						valeurJoker = valeurJokers.NumSiret ?? string.Empty;
						break;
					case TypeJokerCheminFichierEDITDFC.MillesimeExo:
						valeurJoker = valeurJokers.MillesimeExo ?? string.Empty;
						break;
					// Unmapped joker types are replaced with an empty string, so their placeholder
					// disappears from the path.
					default:
						valeurJoker = string.Empty;
						break;
				}
				// Add throws if two joker types share the same resource id.
				dico.Add(EnumHelper.GetResourceId(typeJoker), valeurJoker);
			}
			return dico;
		}
	}
}
