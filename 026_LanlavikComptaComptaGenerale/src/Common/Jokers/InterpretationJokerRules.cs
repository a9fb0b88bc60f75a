/*
 * Turns a GED path template containing joker tokens into a full file path. InterpreterJokers
 * cleans a copy of the joker values with NettoyerJoker, keeps every joker not excluded, and gets
 * one token-to-value pair per joker from ConstruireDictionnaireJokers. It replaces each token with
 * its value, deletes the excluded tokens with a warning, then normalizes the result with
 * Path.GetFullPath. The class is static and keeps no state, so calls are independent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Security;
using System.Text.RegularExpressions;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.PDF;
using Lanlavik.Data;
using Regex = System.Text.RegularExpressions.Regex;

namespace Lanlavik.Compta.ComptaGenerale.Common.Jokers
{
    /// <summary>
    /// Classe métier permettant la manipulation des jokers du paramétrage de GED.
    /// </summary>
    public static class InterpretationJokerRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Interprétation du paramétrage avec les jokers en un chemin valide.
        /// </summary>
        /// <param name="chaineAvecJokers">Paramétrage</param>
        /// <param name="valeurJokers">Information à utilisé lors de l'interprétation</param>
        /// <param name="listeJokerAExclure">Liste des jokers à ne pas remplacer.</param>
        /// <returns>Chemin du fichier final.</returns>
        public static BusinessResult<string> InterpreterJokers(string chaineAvecJokers, ValeurJokers valeurJokers, List<TypeJokerCheminFichier> listeJokerAExclure)
        {
            // NettoyerJoker rewrites fields in place, so it is handed the object returned by
            // DeepCopy rather than the caller's valeurJokers.
            ValeurJokers valeurJokersNettoyés = Lanlavik.Data.CloneableManager.DeepCopy(valeurJokers);
            // Cleaning happens before the dictionary is built, so the eleven text fields listed in
            // NettoyerJoker reach the path only after their invalid characters have been replaced
            // with "_".
            NettoyerJoker(valeurJokersNettoyés);

            // Warnings from excluded jokers and errors from path normalization are collected on
            // this result.
            BusinessResult<string> result = new BusinessResult<string>();
            string chemin = chaineAvecJokers;

            // The replacement list holds every TypeJokerCheminFichier value minus those in
            // listeJokerAExclure; a null listeJokerAExclure throws NullReferenceException at the
            // Contains call, so callers must pass at least an empty list.
            List<TypeJokerCheminFichier> listeJokerARemplacer = new List<TypeJokerCheminFichier>();
            foreach (TypeJokerCheminFichier typeJokerCheminFichier in Enum.GetValues(typeof(TypeJokerCheminFichier)))
            {
                if (!listeJokerAExclure.Contains(typeJokerCheminFichier))
                {
                    listeJokerARemplacer.Add(typeJokerCheminFichier);
                }
            }
            
            // Each key is used as a regular-expression pattern and each value as a replacement
            // string, so metacharacters in a key and "$" sequences in a value keep their regex
            // meaning.
            foreach (KeyValuePair<string, string> cleValeur in ConstruireDictionnaireJokers(valeurJokersNettoyés, listeJokerARemplacer))
            {
                // A replacement running longer than Constants.RegexDefaultMatchTimeout throws
                // RegexMatchTimeoutException, which this method does not catch.
                chemin = Regex.Replace(chemin, cleValeur.Key, cleValeur.Value, RegexOptions.None, Constants.RegexDefaultMatchTimeout);
            }

            // Excluded jokers are not left as raw tokens: their text is deleted from the path, so
            // an excluded token never reaches Path.GetFullPath.
            foreach (TypeJokerCheminFichier joker in listeJokerAExclure)
            {
                // Same key helper as in ConstruireDictionnaireJokers, so the token deleted here is
                // the exact text the replacement pass would have matched.
                string keyExclusion = Lanlavik.Data.EnumHelper.GetResourceId(joker);
                string cheminAvant = chemin;
                chemin = Regex.Replace(chemin, keyExclusion, string.Empty, RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                // The warning is raised only when the deletion changed the path. An excluded joker
                // present twice produces one warning, and one absent from the template produces
                // none.
                if (!string.Equals(chemin, cheminAvant))
                {
                    result.AddWarning(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Common.InterpretationJokers.JokerExclu", keyExclusion);
                }
            }

            // GetFullPath resolves a relative result against the process current directory and
            // normalizes separators; an unusable path is turned into an error instead of an
            // exception.
            try
            {
                // An unusable path raises one of the four caught exceptions. Each is reported as
                // the same CheminInvalide error carrying the exception message.
                chemin = Path.GetFullPath(chemin);
            }
            catch (ArgumentException exception)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Common.InterpretationJokers.CheminInvalide", exception.Message);
            }
            catch (SecurityException exception)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Common.InterpretationJokers.CheminInvalide", exception.Message);
            }
            catch (NotSupportedException exception)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Common.InterpretationJokers.CheminInvalide", exception.Message);
            }
            catch (PathTooLongException exception)
            {
                result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Common.InterpretationJokers.CheminInvalide", exception.Message);
            }

            // The value is set even when an error was added, in which case it holds the path
            // before normalization; callers must check IsSuccess before using it.
            result.Value = chemin;

            return result;
        }

        /// <summary>
        /// Interprétation du paramétrage avec les jokers en un chemin valide, sans joker exclu.
        /// </summary>
        /// <param name="chaineAvecJokers">Paramétrage</param>
        /// <param name="valeurJokers">Information à utilisé lors de l'interprétation</param>
        /// <returns>Chemin du fichier final.</returns>
        public static BusinessResult<string> InterpreterJokers(string chaineAvecJokers, ValeurJokers valeurJokers)
        {
            // Passing an empty exclusion list means every joker is replaced and the exclusion loop
            // adds no warning.
            return InterpreterJokers(chaineAvecJokers, valeurJokers, new List<TypeJokerCheminFichier>());
        }

        #endregion

        #region Méthodes privées
        /// <summary>
        /// Néttoyer les jokers en supprimant tous les caractères non valides
        /// </summary>
        /// <param name="valeurJokers">Les valeurs à nettoyer</param>
        private static void NettoyerJoker(ValeurJokers valeurJokers)
        {
            // Each listed field is replaced by what DirectoryHelper.RemplacerCaracteresInvalides
            // returns for it with "_" as the replacement text.
            string remplacement = "_";
            valeurJokers.CategorieRevenu = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.CategorieRevenu, remplacement);
            valeurJokers.CodeEtat = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.CodeEtat, remplacement);
            valeurJokers.CollaResp = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.CollaResp, remplacement);
            valeurJokers.Destinataire = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.Destinataire, remplacement);
            valeurJokers.CodeDossier = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.CodeDossier, remplacement);
            valeurJokers.FormeJuridique = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.FormeJuridique, remplacement);
            valeurJokers.Groupe = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.Groupe, remplacement);
            valeurJokers.NomDossier = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.NomDossier, remplacement);
            valeurJokers.LibEtat = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.LibEtat, remplacement);
            valeurJokers.Millesime = DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.Millesime, remplacement);
            valeurJokers.CodeUtilisateurCourant= DirectoryHelper.RemplacerCaracteresInvalides(valeurJokers.CodeUtilisateurCourant, remplacement);
        }


        /// <summary>
        /// Construire le dictionnaire
        /// </summary>
        /// <param name="valeurJokers">Donnée à utilisé pour chaque jokers</param>
        /// <param name="listeJokers">Liste des jokers à traité</param>
        private static Dictionary<string, string> ConstruireDictionnaireJokers(ValeurJokers valeurJokers, IEnumerable<TypeJokerCheminFichier> listeJokers)
        {
            // One entry is added per joker in listeJokers; Add throws ArgumentException if two
            // jokers yield the same resource id.
            Dictionary<string, string> dictionnaire = new Dictionary<string, string>();
            
            foreach(TypeJokerCheminFichier joker in listeJokers)
            {
                string valeur;

                switch(joker)
                {
                    // Date jokers are formatted with the current culture: "yyyy" gives the
                    // four-digit year, "MM" and "dd" give the month and day zero-padded to two
                    // digits, so day 5 of month 3 yields "05" and "03".
                    case TypeJokerCheminFichier.DateDebutExoY:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyy}", valeurJokers.DateDebutExo);
                        break;
                    case TypeJokerCheminFichier.DateFinExoY:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyy}", valeurJokers.DateFinExo);
                        break;
                    case TypeJokerCheminFichier.DateDebutPeriodeY:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyy}", valeurJokers.DateDebutPeriode);
                        break;
                    case TypeJokerCheminFichier.DateFinPeriodeY:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyy}", valeurJokers.DateFinPeriode);
                        break;
                    case TypeJokerCheminFichier.CategorieRevenu:
                        // Text jokers fall back to an empty string, so a null field deletes its
                        // token from the path instead of failing.
                        valeur = valeurJokers.CategorieRevenu ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.CodeEtat:
                        valeur = valeurJokers.CodeEtat ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.ResponsableDossier:
                        valeur = valeurJokers.CollaResp ?? string.Empty;
                        break;
                    // For the same date, "yyyyMMdd" concatenates the year, month and day parts of
                    // the single-part jokers; "yyyyMM" below drops the day.
                    case TypeJokerCheminFichier.DateDebutExoYMD:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", valeurJokers.DateDebutExo);
                        break;
                    case TypeJokerCheminFichier.DateFinExoYMD:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", valeurJokers.DateFinExo);
                        break;
                    case TypeJokerCheminFichier.DateDebutPeriodeYMD:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", valeurJokers.DateDebutPeriode);
                        break;
                    case TypeJokerCheminFichier.DateFinPeriodeYMD:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyyMMdd}", valeurJokers.DateFinPeriode);
                        break;
                    case TypeJokerCheminFichier.Destinataire:
                        valeur = valeurJokers.Destinataire ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.CodeDossier:
                        valeur = valeurJokers.CodeDossier ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.DateFinExoYM:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyyMM}", valeurJokers.DateFinExo);
                        break;
                    case TypeJokerCheminFichier.DateFinPeriodeYM:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:yyyyMM}", valeurJokers.DateFinPeriode);
                        break;
                    case TypeJokerCheminFichier.FormeJuridique:
                        valeur = valeurJokers.FormeJuridique ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.Groupe:
                        valeur = valeurJokers.Groupe ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.DateDebutExoD:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:dd}", valeurJokers.DateDebutExo);
                        break;
                    case TypeJokerCheminFichier.DateFinExoD:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:dd}", valeurJokers.DateFinExo);
                        break;
                    case TypeJokerCheminFichier.DateDebutPeriodeD:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:dd}", valeurJokers.DateDebutPeriode);
                        break;
                    case TypeJokerCheminFichier.DateFinPeriodeD:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:dd}", valeurJokers.DateFinPeriode);
                        break;
                    case TypeJokerCheminFichier.NomDossier:
                        valeur = valeurJokers.NomDossier ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.LibEtat:
                        valeur = valeurJokers.LibEtat ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.Millesime:
                        valeur = valeurJokers.Millesime ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.DateDebutExoM:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:MM}", valeurJokers.DateDebutExo);
                        break;
                    case TypeJokerCheminFichier.DateFinExoM:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:MM}", valeurJokers.DateFinExo);
                        break;
                    case TypeJokerCheminFichier.DateDebutPeriodeM:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:MM}", valeurJokers.DateDebutPeriode);
                        break;
                    case TypeJokerCheminFichier.DateFinPeriodeM:
                        valeur = string.Format(CultureInfo.CurrentCulture, "{0:MM}", valeurJokers.DateFinPeriode);
                        break;
                    // NumSiret and Site are copied as given, since NettoyerJoker does not rewrite
                    // either of them.
                    case TypeJokerCheminFichier.NumSiret:
                        valeur = valeurJokers.NumSiret ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.Site:
                        valeur = valeurJokers.Site ?? string.Empty;
                        break;
                    case TypeJokerCheminFichier.CodeUtilisateurCourant:
                        valeur = valeurJokers.CodeUtilisateurCourant ?? string.Empty;
                        break;
                    // An enum value with no case here maps to an empty string, so its token is
                    // removed from the path.
                    default:
                        valeur = string.Empty;
                        break;
                }
                // The key is the joker's resource id, which InterpreterJokers then uses as the
                // pattern to find in the template.
                dictionnaire.Add(Lanlavik.Data.EnumHelper.GetResourceId(joker), valeur);
            }
            // Entries are enumerated by InterpreterJokers in one pass, so a value that itself
            // contains another joker's token can be replaced again by a later entry.
            return dictionnaire;
        }

        #endregion Méthodes privées
    }
}
