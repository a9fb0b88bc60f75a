using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Rights;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Règles métiers relatives à la notion de compte
    /// </summary>
    public static class CompteRules
    {
        /// <summary>
        /// Longueur maximale autorisée d'un numéro de compte
        /// </summary>
        public static readonly byte NumeroLongueurMaximale = 10;

        /// <summary>
        /// Nombre de chiffres des comptes d'étalons
        /// </summary>
        public static readonly int TailleNumeroCompteEtalon = 10;

        /// <summary>
        /// Caractère de complétion d'un compte de type "0"
        /// </summary>
        public static readonly char CaractereCompletionCompte0 = '0';

        /// <summary>
        /// Caractère de complétion d'un compte de type "9"
        /// </summary>
        public static readonly char CaractereCompletionCompte9 = '9';

        /// <summary>
        /// Caractère de complétion d'un compte de type "Z"
        /// </summary>
        public static readonly char CaractereCompletionCompteZ = 'Z';


        /// <summary>
        /// Liste des caractères autorisés dans un compte
        /// </summary>
        public static string CaracteresAutorisesCompte
        {
            // Used verbatim inside a regex character class in VerifierFormatCompte, so any
            // character added here that has meaning inside brackets ('\', ']', '^', '-') must stay
            // escaped as it is. Lowercase letters are absent, so a lowercase account number fails
            // the format check.
            get { return "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789!\"#$%&'()*+,-./:;<>=?@[\\]^_{|}"; }
        }

        /// <summary>
        /// Complète un numéro de compte grâce au caractère + "taille" souhaité
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="caractereCompletion"></param>
        /// <param name="tailleCompte"></param>
        /// <returns></returns>
        public static string CompleterCompte(string compte, char caractereCompletion, int tailleCompte)
        {
            // Null and empty input come back unchanged, so callers get null back for null rather
            // than a padded string.
            if (string.IsNullOrEmpty(compte))
            {
                return compte;
            }
            // Account numbers with any non-digit character are never padded, so "401ABC" keeps its
            // length whatever tailleCompte is.
            if (EstCompteAlpha(compte))
            {
                return compte;
            }
            // Trim runs before padding, so surrounding spaces do not count toward the length.
            // Example: " 411 " with '0' and 8 gives "41100000". PadRight never shortens, so a
            // longer number comes back trimmed but not cut.
            return compte.Trim().PadRight(tailleCompte, caractereCompletion);
        }

        /// <summary>
        /// Complète le compte grâce au caractère + taille, en fonction de l'énuméré selectionné
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="completion"></param>
        /// <param name="tailleCompte"></param>
        /// <returns></returns>
        public static string CompleterCompte(string compte, CaractereCompletionCompte? completion, int tailleCompte)
        {
            // A null completion choice, or an enum value not listed below, falls back to '0'
            // padding.
            var completeCompte = completion.HasValue ? completion.Value : CaractereCompletionCompte.Compte0;
            switch (completeCompte)
            {
                case CaractereCompletionCompte.Compte0:
                    return CompleterCompte(compte, CaractereCompletionCompte0, tailleCompte);
                case CaractereCompletionCompte.Compte9:
                    return CompleterCompte(compte, CaractereCompletionCompte9, tailleCompte);
                case CaractereCompletionCompte.CompteZ:
                    return CompleterCompte(compte, CaractereCompletionCompteZ, tailleCompte);
                default:
                    return CompleterCompte(compte, CaractereCompletionCompte0, tailleCompte);
            }
        }

        /// <summary>
        /// Tronque un compte au delà de la taille demandée
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <returns></returns>
        public static string TronquerCompte(string numeroCompte, int tailleNumeroCompte)
        {
            // The number is shortened only when everything past tailleNumeroCompte is one repeated
            // fill character ('0', '9' or 'Z'). Otherwise it comes back unchanged, so no
            // significant characters are lost.
            if (numeroCompte.Length > tailleNumeroCompte)
            {
                var charZero = "";
                var char9 = "";
                var charZ = "";
                // Example: "4110000000" cut to 6 leaves a suffix of "0000", which matches four '0'
                // and gives "411000". "4110000012" cut to 6 leaves "0012", which matches no fill
                // run, so it stays whole.
                var suite = numeroCompte.Substring(tailleNumeroCompte);
                // Three fill strings are built as long as the suffix, so a single equality test
                // can compare each one.
                for (int i = 0; i < suite.Length; i++)
                {
                    charZero = charZero + CaractereCompletionCompte0;
                    char9 = char9 + CaractereCompletionCompte9;
                    charZ = charZ + CaractereCompletionCompteZ;
                }

                if ((string.Equals(charZero, suite)) || (string.Equals(char9, suite)) || (string.Equals(charZ, suite)))
                {
                    return numeroCompte.Substring(0, tailleNumeroCompte);
                }
            }
            return numeroCompte;
        }

        /// <summary>
        /// Vérifie si le compte est un compte numérique
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static bool EstCompteNumerique(string compte)
        {
            try
            {
                // Digit means any Unicode decimal digit, not only ASCII 0-9. An empty string
                // counts as numeric because All is true on an empty sequence.
                return compte.All(c => Char.IsDigit(c));
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            
        }

        public static bool EstCompteVide(string compte)
        {
            return string.IsNullOrEmpty(compte);
        }

        /// <summary>
        /// Renvoie vrai si la chaine 1 est plus petite que la chaine 2 (sans tenir compte de la casse)
        /// </summary>
        /// <param name="cptDebut"></param>
        /// <param name="cptFin"></param>
        /// <returns></returns>
        public static bool EstCompteDebutInfCompteFin(string cptDebut, string cptFin)
        {
            // Ordinal comparison without case means letters compare by code point, with no culture
            // rules. Equal bounds count as an ordered pair.
            return string.Compare(cptDebut, cptFin, StringComparison.OrdinalIgnoreCase) <= 0;
        }

        /// <summary>
        /// Vérifie si le compte est renseigné et non numérique
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static bool EstCompteAlpha(this string compte)
        {
            // Null and empty are not alpha. Any non-digit character, including punctuation, makes
            // the account alpha.
            return !compte.IsNullOrEmpty() && !EstCompteNumerique(compte);
        }
        
        /// <summary>
        /// Vérifie que le premier caractère est un chiffre.
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static bool EstPremierCarChiffre(string compte)
        {
            // Only the first character is tested, so "4ABC" passes here while EstCompteAlpha also
            // calls it alpha.
            return !compte.IsNullOrEmpty() && EstCompteNumerique(compte.Substring(0, 1));
        }

        public static bool EstRacineCompteNumerique(string compte)
        {
            // Match is not anchored at the end, so "4110ABC" passes. The number needs a first
            // digit 1-9 followed by at least two digits. A null compte makes Regex throw.
            return Regex.IsMatch(compte, @"^[1-9]{1}[0-9]{2,}", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
        }

        /// <summary>
        /// Vérifie si le début du compte, sur la taille donnée, est numérique
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="taille"></param>
        public static bool EstDebutCompteNumerique(string compte, int taille)
        {
            // A number shorter than taille is judged on its full length, so "41" with taille 3
            // counts as a numeric start.
            if (!compte.IsNullOrEmpty())
            {
                if (compte.Length >= taille)
                {
                    return EstCompteNumerique(compte.Substring(0, taille));
                }
                return EstCompteNumerique(compte);
            }
            return false;
        }

        /// <summary>
        /// Vérifie si le type de compte donné est auxiliaire.
        /// </summary>
        /// <param name="typeCompte"></param>
        /// <returns></returns>
        public static bool EstTypeCompteAuxiliaire(TypeCompte typeCompte)
        {
            // Flag-style combinations are not handled: the test is a plain equality with the
            // wanted type.
            return EstTypeCompteRecherche(typeCompte, TypeCompte.Auxiliaire);
        }

        /// <summary>
        /// Vérifie si le type de compte donné est centralisateur.
        /// </summary>
        /// <param name="typeCompte"></param>
        /// <returns></returns>
        public static bool EstTypeCompteCentralisateur(TypeCompte typeCompte)
        {
            return EstTypeCompteRecherche(typeCompte, TypeCompte.Centralisateur);
        }
        
        /// <summary>
        /// Vérifie si le type de compte donné est égal au type de compte recherché.
        /// </summary>
        /// <param name="typeCompte"></param>
        /// <param name="typeRecherche"></param>
        /// <returns></returns>
        private static bool EstTypeCompteRecherche(TypeCompte typeCompte, TypeCompte typeRecherche)
        {
            // Object.Equals boxes both enum values and compares them by value.
            return Object.Equals(typeCompte, typeRecherche);
        }

        /// <summary>
        /// Method controlling the radical compte.
        /// </summary>
        /// <param name="nouveauTypeCompte"></param>
        /// <param name="listeComptes"></param>
        /// <param name="compteCentralisateur"></param>
        /// <param name="tailleRadicalTiers"></param>
        /// <returns></returns>
        public static BusinessResult ControlerRadical(TypeCompte nouveauTypeCompte, List<Compte> listeComptes, Compte compteCentralisateur, int tailleRadicalTiers)
        {
            // Created as the bool variant but typed as the base result, so callers only read
            // errors from it.
            BusinessResult brControle = new BusinessResult<bool>();
            // Only a change to the auxiliary type is checked. Every other target type returns a
            // result with no errors.
            if (nouveauTypeCompte == TypeCompte.Auxiliaire)
            {
                // The central account must be at least as long as the tiers radical. Otherwise the
                // radical cannot be cut and a "required data" error is returned.
                if (compteCentralisateur.CompteInfosBase.Compte.Length >= tailleRadicalTiers)
                {
                    // Example: radical size 3 and central "4110000000" give "411". Each listed
                    // account must then start with "411", ignoring case.
                    string noRadicalCompCentr = compteCentralisateur.CompteInfosBase.Compte.Substring(0, tailleRadicalTiers);
                    foreach (Compte cpte in listeComptes)
                    {
                        if (cpte.CompteInfosBase.Compte.Length >= tailleRadicalTiers)
                        {
                            string noCptRadical = cpte.CompteInfosBase.Compte.Substring(0, tailleRadicalTiers);
                            if (noCptRadical.CompareTo(noRadicalCompCentr, StringComparison.OrdinalIgnoreCase) == 0)
                            {
                                continue;
                            }
                            brControle.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CorrespondanceRadicalCompteObligatoire");
                            return brControle;
                        }
                        brControle.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CorrespondanceRadicalCompteObligatoire");
                        return brControle;
                    }
                }
                else
                {
                    brControle.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CorrespondanceRadicalCompteObligatoire");
                    return brControle;
                }
            }
            return brControle;
        }

        /// <summary>
        /// Vérifie que le premier caractère est compris entre 1 et 9 inclus.
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public static bool EstPremierCaractEntre1et9(string numeroCompte)
        {
            // The regex rules out a leading '0', so the first character must be a digit from 1 to
            // 9. Null and empty give false through EstPremierCarChiffre, before Regex runs.
            return EstPremierCarChiffre(numeroCompte) && !Regex.IsMatch(numeroCompte, @"^[0]{1}",RegexOptions.None,Constants.RegexDefaultMatchTimeout);
        }

        /// <summary>
        /// Contrôle la cohérence du compte saisi en fonction du système de recherche (numérique ou alphanumérique) 
        /// utilisé et du format compte.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="tailleRadicalTiers"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <returns></returns>
        public static BusinessResult<string> ControlerCoherenceCompte(Guid dossierId, Guid exerciceId, string numeroCompte, int tailleNumeroCompte, int tailleRadicalTiers, IFournisseurDonneesParametresGeneraux fournisseurDonnees)
        {
            // Value starts as the input, so callers still see what was typed on every early error
            // return.
            BusinessResult<string> retVal = new BusinessResult<string>();
            retVal.Value = numeroCompte;

            // Empty input is rejected before any data access.
            if (string.IsNullOrEmpty(numeroCompte))
            {
                retVal.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, ComptesErrorsCodes.CompteInvalide);
                return retVal;
            }
            //Récupération du compte pour le contrôle de coherence
            BusinessResult<Compte> resultChargerCompte = fournisseurDonnees.ChargerCompteParNumero(dossierId, exerciceId, numeroCompte, NiveauContenuCompte.Aucun);
            // Errors from the lookup are merged, so a failed load stops all later branches through
            // IsSuccess.
            retVal.Merge(resultChargerCompte);
            if (resultChargerCompte.IsSuccess && resultChargerCompte.Value != null)
            {
                retVal.Value = numeroCompte;
                return retVal;
            }
            //Pouvoir entrer un compte de TVA sans retourner d'erreurs.
            if (retVal.IsSuccess && numeroCompte.Length <= 2)
            {
                BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> resultChargerTVA = fournisseurDonnees.ChargerTVA(dossierId, numeroCompte);
                retVal.Merge(resultChargerTVA);
                if (resultChargerTVA.IsSuccess && resultChargerTVA.Value != null)
                {
                    Guid compteId = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.TVARules.DonnerCompteTVAId(resultChargerTVA.Value, exerciceId);
                    // A VAT code with no account for the year falls through to the alpha and
                    // format checks below.
                    if (!compteId.IsNullOrEmpty())
                    {
                        resultChargerCompte = fournisseurDonnees.ChargerCompte(dossierId, exerciceId, compteId, NiveauContenuCompte.Base);
                        retVal.Merge(resultChargerCompte);
                        if (retVal.IsSuccess && resultChargerCompte.Value != null)
                        {
                            retVal.Value = resultChargerCompte.Value.CompteInfosBase.Compte;
                        }
                        // Returns once a VAT account id exists, even when loading it gave no
                        // account. Value then stays the typed code.
                        return retVal;
                    }
                }
            }

            // Alpha input is looked up by alpha code in the file first, then in the reference
            // catalogues.
            if (retVal.IsSuccess && EstCompteAlpha(numeroCompte)) //Si le systeme est en alpha, on vérifie que le compte existe
            {
                resultChargerCompte = fournisseurDonnees.ChargerCompteParCodeAlpha(dossierId, exerciceId, numeroCompte, NiveauContenuCompte.Base);
                retVal.Merge(resultChargerCompte);
                if (retVal.IsSuccess)
                {
                    // A file account found by alpha code replaces the input with its real number.
                    if (resultChargerCompte.Value != null)
                    {
                        retVal.Value = resultChargerCompte.Value.CompteInfosBase.Compte;
                        return retVal;
                    }

                    //Création de compte sur alpha incomplet dans le paramétrage
                    BusinessResult<List<CompteEtalon>> result = fournisseurDonnees.DonnerListeComptesEtalon(dossierId);
                    retVal.Merge(result);
                    if (result.IsSuccess && result.Value != null)
                    {
                        var cpte = RechercherCompteEtalonParCodeAlpha(numeroCompte, result.Value);
                        if (cpte != null)
                        {
                            retVal.Value = cpte.Compte;
                            return retVal;
                        }
                    }
                }                
            }

            // Input that is found nowhere falls back to the normal entry rules, which may also pad
            // numeric input to the file length.
            if (retVal.IsSuccess) //Si le systeme est en alpha ou si le compte n'existe pas on vérifie les règles de saisie classique
            {
                // ValiderNumeroCompte builds a new result, so messages merged above are not
                // carried over. That only happens on the success path, where no errors were
                // merged.
                retVal = ValiderNumeroCompte(null, dossierId, numeroCompte, tailleNumeroCompte, tailleRadicalTiers, fournisseurDonnees);
            }

            return retVal;
        }

        /// <summary>
        /// Vérifie le format du numéro de compte saisi (respect de la liste des caractères autorisés).
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public static BusinessResult VerifierFormatCompte(string numeroCompte)
        {
            // Only null is rejected here. The empty string fails the regex below, because '+'
            // needs at least one character.
            BusinessResult brFormat = new BusinessResult();
            if (numeroCompte == null)
            { 
                brFormat.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, ComptesErrorsCodes.CompteInvalide);
                return brFormat;
            }

            // The pattern is anchored at both ends, so every character must be in the allowed set.
            if (!Regex.Match(numeroCompte, @"^[" + CaracteresAutorisesCompte + "]+$", RegexOptions.None, Constants.RegexDefaultMatchTimeout).Success)
            {
                brFormat.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteFormatInvalide");
            }
            return brFormat;
        }

        /// <summary>
        /// Valide le numéro de compte saisi et le met à la longueur du dossier s'il est numérique
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="tailleRadicalTiers"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="pourSaisieIntervalle"></param>
        /// <returns></returns>
        public static BusinessResult<string> ValiderNumeroCompte(int? domaineId, Guid dossierId, string numeroCompte, int tailleNumeroCompte, int tailleRadicalTiers, IFournisseurDonneesParametresGeneraux fournisseurDonnees, bool pourSaisieIntervalle = false)
        {
            // Value starts as the input and is only replaced when a numeric number is resized.
            BusinessResult<string> retVal = new BusinessResult<string>();
            retVal.Value = numeroCompte;

            #region validation du format de compte
            // The format check runs first, so the interval and radical checks only ever see
            // allowed characters.
            retVal.Merge(VerifierFormatCompte(numeroCompte));

            if (!retVal.IsSuccess)
                return retVal;
            #endregion

            // Numbers that do not start with a digit are always invalid here. Alpha-only codes are
            // handled by callers such as ControlerCoherenceCompte before this point.
            if (EstPremierCarChiffre(numeroCompte))
            {
                //Vérifie que le compte est compris entre le compte de debut d'interval et de fin d'interval
                BusinessResult<bool> resultComptePresentDansInterval = VerifierIntervallePourSaisieNumeroCompte(domaineId, dossierId, numeroCompte, fournisseurDonnees, pourSaisieIntervalle);
                retVal.Merge(resultComptePresentDansInterval);
                // The interval error is only added when loading the intervals worked, so a load
                // failure is reported once.
                if (retVal.IsSuccess && !resultComptePresentDansInterval.Value)
                {
                    retVal.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteNonPresentIntervalles", numeroCompte);
                }
                //Vérifie que le radical du compte est numérique
                if (retVal.IsSuccess)
                {
                    // The first tailleRadicalTiers characters must be digits. For example, radical
                    // 3 accepts "411ABC" and rejects "41A000".
                    if (!EstDebutCompteNumerique(numeroCompte, tailleRadicalTiers))
                    {
                        retVal.AddError(BusinessErrorKindsCompta.Comptes.RadicalCompteNonNumerique, ComptesErrorsCodes.RadicalCompteNonNumerique, tailleRadicalTiers.ToString(CultureInfo.CurrentCulture), numeroCompte);
                    }
                    else if (EstCompteNumerique(numeroCompte))
                    {
                        //numéro de compte numérique -> modification de la longueur
                        retVal.Value = MettreAJourLongueurCompte(numeroCompte, CaractereCompletionCompte.Compte0, tailleNumeroCompte);
                    }
                    else if (numeroCompte.Length > CompteRules.NumeroLongueurMaximale)
                    {
                        retVal.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteSupp10Caracteres", numeroCompte);
                    }
                }
            }
            else
            {
                retVal.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, ComptesErrorsCodes.CompteInvalide);
            }
            return retVal;
        }

        /// <summary>
        /// Same checks as ValiderNumeroCompte with no domain, with the messages reworded for an
        /// associated account.
        /// </summary>
        public static BusinessResult<string> ValiderNumeroCompteAssocie(Guid dossierId, string numeroCompte, int tailleNumeroCompte, int tailleRadicalTiers, IFournisseurDonneesParametresGeneraux fournisseurDonnees)
        {
            var retVal = ValiderNumeroCompte(null, dossierId, numeroCompte, tailleNumeroCompte, tailleRadicalTiers, fournisseurDonnees);
            if (!retVal.IsSuccess)
            {
                // The message is built from Value, which on failure is still the typed number, and
                // formatted with the current UI language.
                string newMessage = string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetStringByLanguage(ComptesErrorsCodes.CompteAssocieInvalide, CultureInfo.CurrentUICulture), retVal.Value);
                // Si il y a des erreurs sur le format de compte ou radical non numérique, on les remplace par l'erreur Compte invalide
                if (retVal.HasViolations(BusinessErrorKindsCompta.Comptes.CompteInvalide))
                {
                    retVal.ReplaceMessage(BusinessErrorKindsCompta.Comptes.CompteInvalide, newMessage);
                }
                if (retVal.HasViolations(BusinessErrorKindsCompta.Comptes.RadicalCompteNonNumerique))
                {
                    retVal.ReplaceMessage(BusinessErrorKindsCompta.Comptes.RadicalCompteNonNumerique, newMessage);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Vérifie les valeurs du compte saisi en vérifiant le format de compte courant.
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <param name="tailleRadicalTiers"></param>
        /// <returns></returns>
        public static BusinessResult VerifierNumeroCompte(string numeroCompte, int tailleRadicalTiers)
        {
            BusinessResult brVerifierNumeroCompte = new BusinessResult();
            // Empty is checked before the format, so null never reaches the regex.
            if (EstCompteVide(numeroCompte))
            {
                brVerifierNumeroCompte.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, ComptesErrorsCodes.CompteInvalide);
                return brVerifierNumeroCompte;
            }

            BusinessResult brFormat = VerifierFormatCompte(numeroCompte);
            brVerifierNumeroCompte.Merge(brFormat);
            if (!brVerifierNumeroCompte.IsSuccess)
            {
                return brVerifierNumeroCompte;
            }

            // Once the full-number check holds, the radical check adds nothing. It is kept as a
            // separate condition.
            if (!EstPremierCaractEntre1et9(numeroCompte) ||
                !EstDebutCompteNumerique(numeroCompte, tailleRadicalTiers) ||
                !EstCompteNumerique(numeroCompte))
            {
                brVerifierNumeroCompte.AddError(BusinessErrorKindsCompta.Comptes.CompteInvalide, ComptesErrorsCodes.CompteInvalide);
                return brVerifierNumeroCompte;
            }

            return brVerifierNumeroCompte;
        }

        /// <summary>
        /// Valide la saisie d'un libellé de compte : il doit être renseigné.
        /// </summary>
        /// <param name="libelleCompte"></param>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public static BusinessResult VerifierLibelleCompte(string libelleCompte, string numeroCompte)
        {
            // The two-argument form adds the account number to the message. A null number is shown
            // as an empty string.
            BusinessResult brLibelle = new BusinessResult();
            if (VerifierLibelleCompte(libelleCompte).IsSuccess == false)
            {
                brLibelle.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Ecritures.EcrituresErrors.LibelleCompteInnexistant", numeroCompte ?? string.Empty);
            }
            return brLibelle;
        }

        /// <summary>
        /// Vérifie si le libellé de compte est renseigné.
        /// </summary>
        /// <param name="libelleCompte"></param>
        /// <returns></returns>
        public static BusinessResult VerifierLibelleCompte(string libelleCompte)
        {
            BusinessResult brLibelle = new BusinessResult();
            // A whitespace-only label counts as present, because only null and empty are rejected.
            if ((string.IsNullOrEmpty(libelleCompte)))
            {
                brLibelle.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.LibelleCptObligatoire");
            }
            return brLibelle;
        }

        /// <summary>
        /// Vérifie si le compte est autorisé en saisie selon les intervalles.
        /// </summary>
        /// <param name="domaineId"></param>
        /// <param name="dossierId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="pourSaisieIntervalle"></param>
        /// <returns></returns>
        public static BusinessResult<bool> VerifierIntervallePourSaisieNumeroCompte(int? domaineId, Guid dossierId, string numeroCompte, IFournisseurDonneesParametresGeneraux fournisseurDonnees, bool pourSaisieIntervalle = false)
        {
            // Defaults to false, so an empty file id or a failed interval load counts as "not in
            // an interval".
            BusinessResult<bool> retVal = new BusinessResult<bool>();
            retVal.Value = false;
            List<Int16> codesIntervDemandes = new List<Int16>();
            // Normal entry checks against intervals 1 and 9. Entry made for the interval setup
            // checks only interval 10.
            if (!pourSaisieIntervalle)
            {
                codesIntervDemandes.Add(IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene);
                codesIntervDemandes.Add(IntervalleRules.CodeInterv_9_ComptesDeClasse8);
            }
            else
            {
                codesIntervDemandes.Add(IntervalleRules.CodeInterv_10_CptesValidesSiCptesDeClasse8);
            }

            //Il faut vérifier que le dossier est renseigné, par exemple dans le cas d'une rémunération
            //du siret, on est dans le domaine d'intervalles, seul le code dossier est renseigné.
            if (!dossierId.IsNullOrEmpty())
            {
                var resultIntervalles = fournisseurDonnees.DonnerIntervallesPourCodes(domaineId, dossierId, codesIntervDemandes);
                retVal.Merge(resultIntervalles);
                if (resultIntervalles.IsSuccess)
                {
                    retVal.Value = IntervalleRules.EstDansIntervalle(numeroCompte, resultIntervalles.Value);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Controle l'existance d'un compte et procède à la copie en fonction de la règle suivante :
        /// Si l'on doit vérifier la coherence ou on a la présence d'un compte dans le dossier, on charge le catalogue et on controle l'existance du compte.
        /// Si l'on doit créer le compte ou si l'on doit le vérifier manuellement (récup dans la PO exemple), on charge le catalogue et on vérifie l'existance du compte.
        /// Sinon on renvoi simplement le compte présent dans le dossier.
        /// </summary> 
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="estControleSaisieEcri"></param>
        /// <param name="autoriseCreationAuto"></param>
        /// <param name="verifierDroitsCreationManuelle"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="fournisseurCreationEtalon"></param>
        /// <returns></returns>
        public static BusinessResult<Compte> ControlerExistenceCompte(Guid dossierId,
            Guid exerciceId,
            string numeroCompte,
            bool estControleSaisieEcri,
            bool autoriseCreationAuto,
            bool verifierDroitsCreationManuelle,
            int tailleNumeroCompte,
            IFournisseurDonneesParametresGeneraux fournisseurDonnees,
            IFournisseurDonneesEcritureEtalons fournisseurCreationEtalon)
        {
            // The value built here is replaced by the load result on the next step.
            BusinessResult<Compte> brControleExistence = new BusinessResult<Compte>();
            // Full content level, so a loaded or reloaded account carries every sub-part.
            NiveauContenuCompte detail = DonnerNiveauComplet();

            //On cherche le compte dans le dossier
            brControleExistence = fournisseurDonnees.ChargerCompteParNumero(dossierId, exerciceId, numeroCompte, detail);
            
            //Si on a une erreur ou le compte n'a pas besoin d'être vérifié, on sort
            if (!brControleExistence.IsSuccess || (brControleExistence.Value != null && !estControleSaisieEcri))
            {
                return brControleExistence;
            }

            //Chargement de la liste des comptes étalons
            var brListeCptEtalon = fournisseurDonnees.DonnerListeComptesEtalon(dossierId);
            brControleExistence.Merge(brListeCptEtalon);
            if (brControleExistence.IsSuccess && brListeCptEtalon.Value != null)
            {
                var brCptEtalon = new BusinessResult<CompteEtalon>();
                // Existing account: the catalogue is searched without the sub-account rights
                // check, only to read its entry permission.
                if (brControleExistence.Value != null && estControleSaisieEcri)
                {
                    //On cherche si il y a un compte équivalent dans le catalogue pour vérifier si il est en saisie
                    brCptEtalon = RechercherCompteEtalon(numeroCompte, brListeCptEtalon.Value, false, tailleNumeroCompte);
                }
                else if (brControleExistence.Value == null && (autoriseCreationAuto || verifierDroitsCreationManuelle))
                {
                    //On cherche si il y a un compte équivalent dans le catalogue qui permette la creation du compte
                    brCptEtalon = RechercherCompteEtalon(numeroCompte, brListeCptEtalon.Value, true, tailleNumeroCompte);
                }
                brControleExistence.Merge(brCptEtalon);

                if (brControleExistence.IsSuccess && brCptEtalon.Value != null)
                {
                    //Controle que le compte est autorisé en saisie
                    if (estControleSaisieEcri && !brCptEtalon.Value.CompteInfosEtalon.EstAutoriseSaisieEcri && numeroCompte.Equals(MettreAJourLongueurCompte(brCptEtalon.Value.Compte, tailleNumeroCompte)))
                    {
                        brControleExistence.AddError(BusinessErrorKindsCompta.Comptes.CompteNonAutoriseEnSaisie, ComptesErrorsCodes.CompteNonAutoriseSaisie, brCptEtalon.Value.Compte);
                    }

                    // Creation is attempted only when nothing has failed, the account is missing,
                    // and automatic creation is allowed. A rights-only check never creates.
                    if (brControleExistence.IsSuccess && brControleExistence.Value == null && autoriseCreationAuto)
                    {
                        //On procède à la création du compte
                        var brCreationCompte = fournisseurCreationEtalon.CreerCompte(dossierId,
                                                                                     exerciceId,
                                                                                     brCptEtalon.Value.Compte,
                                                                                     brCptEtalon.Value.DossierEtalonId,
                                                                                     brCptEtalon.Value.DomaineEtalonId,
                                                                                     tailleNumeroCompte);
                        brControleExistence.Merge(brCreationCompte);

                        if (brControleExistence.IsSuccess)
                        {
                            // A creation that returns no id leaves the result value null, so
                            // callers see "not found" without an error.
                            if (brCreationCompte.Value.IdResultat.HasValue)
                            {
                                //On recharge le compte
                                brControleExistence = fournisseurDonnees.ChargerCompte(dossierId,
                                                                                       exerciceId,
                                                                                       brCreationCompte.Value.IdResultat.Value,
                                                                                       detail);
                            }
                        }
                    }
                }
            }

            return brControleExistence;
        }

        /// <summary>
        /// Traduit le résultat du contrôle d'existence d'un compte en valeur de retour d'interopérabilité
        /// </summary>
        /// <param name="brCompte"></param>
        /// <returns></returns>
        public static int DonnerValeurRetourInteropControlerExistenceCompte(BusinessResult<Compte> brCompte)
        {
            if (brCompte.IsSuccess)
            {
                if (brCompte.Value != null)
                {
                    return 1;
                }
                return 0;
            }
            if (brCompte.HasViolations(BusinessErrorKindsCompta.Comptes.CompteNonAutoriseEnSaisie))
            {
                return -1;
            }
            if (brCompte.HasViolations(BusinessErrorKindsCompta.Comptes.SousCompteNonAutorise) || brCompte.HasViolations(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon))
            {
                return -2;
            }

            return -3;
        }

        /// <summary>
        /// Method vérifiant qu'un compte centralisateur est valide.
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static bool EstCompteCentralisateurValide(Compte compte)
        {
            // General and central accounts always pass. An auxiliary account passes only with a
            // non-empty central account id. CompteInfosBase must not be null.
            return compte.CompteInfosBase.TypeCompte == TypeCompte.General
                || compte.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur
                || compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire && !compte.CompteInfosCompl.CompteCentralisateurId.IsNullOrEmpty();
        }

        /// <summary>
        /// Controle les données du compte lors d'un import (vérification que le compte est autorisé en saisie)
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="listeCompteDossier"></param>
        /// <param name="listeCompteEtalon"></param>
        /// <returns></returns>
        public static BusinessResult<Compte> ControlerCompteImport(string numeroCompte, int tailleNumeroCompte, List<Compte> listeCompteDossier, List<CompteEtalon> listeCompteEtalon)
        {
            BusinessResult<Compte> brImportCompte = new BusinessResult<Compte>();

            //On cherche si la compte est saisissable en import
            brImportCompte.Value = listeCompteDossier.Where(cpte => cpte.CompteInfosBase.Compte.Equals(numeroCompte, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            if (brImportCompte.Value == null)
            {
                //On cherche le compte dans le catalogue pour vérifier si il est en saisie
                var brCptEtalon = RechercherCompteEtalon(numeroCompte, listeCompteEtalon, true, tailleNumeroCompte);
                brImportCompte.Merge(brCptEtalon);
                // A number found neither in the file nor in the catalogue gives a null value with
                // no error.
                if (brImportCompte.IsSuccess && brCptEtalon.Value != null && !brCptEtalon.Value.CompteInfosEtalon.EstAutoriseSaisieEcri)
                {
                    brImportCompte.AddError(BusinessErrorKindsCompta.Comptes.CompteNonAutoriseEnSaisie, ComptesErrorsCodes.CompteNonAutoriseSaisie, brCptEtalon.Value.Compte);
                }
            }

            return brImportCompte;
        }

        /// <summary>
        /// Met à jour la longueur du compte en fonction de la taille fourni (uniquement pour les comptes numérique)
        /// </summary>
        /// <param name="compteATester"></param>
        /// <param name="tailleCompteDossier"></param>
        /// <returns></returns>
        public static string MettreAJourLongueurCompte(string compteATester, int tailleCompteDossier)
        {
            // Uses '0' as the fill character and gives no account type, so the number is resized
            // whenever it is numeric.
            return MettreAJourLongueurCompte(compteATester, CaractereCompletionCompte.Compte0, tailleCompteDossier);
        }

        /// <summary>
        /// Method mettant à jour la longueur du compte en fonction de la taille fournie (uniquement pour les comptes numériques et non auxiliaires).
        /// </summary>
        /// <param name="compteATester"></param>
        /// <param name="tailleCompteDossier"></param>
        /// <param name="typeCompte"></param>
        /// <returns></returns>
        public static string MettreAJourLongueurCompte(string compteATester, int tailleCompteDossier, TypeCompte? typeCompte)
        {
            return MettreAJourLongueurCompte(compteATester, CaractereCompletionCompte0, tailleCompteDossier, typeCompte);
        }

        /// <summary>
        /// Met à jour la longueur du compte en fonction de la taille fournit (uniquement pour les comptes numérique)
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="enumCaractere"></param>
        /// <param name="taille"></param>
        /// <returns></returns>
        public static string MettreAJourLongueurCompte(this string compte, CaractereCompletionCompte? enumCaractere, int taille)
        {
            // Null or unknown enum values fall back to '0' padding, as in CompleterCompte.
            var caracere = enumCaractere.HasValue ? enumCaractere.Value : CaractereCompletionCompte.Compte0;
            switch (caracere)
            {
                case CaractereCompletionCompte.Compte0:
                    return MettreAJourLongueurCompte(compte, CaractereCompletionCompte0, taille);
                case CaractereCompletionCompte.Compte9:
                    return MettreAJourLongueurCompte(compte, CaractereCompletionCompte9, taille);
                case CaractereCompletionCompte.CompteZ:
                    return MettreAJourLongueurCompte(compte, CaractereCompletionCompteZ, taille);
                default:
                    return MettreAJourLongueurCompte(compte, CaractereCompletionCompte0, taille);
            }
        }

        /// <summary>
        /// Met à jour la longueur du compte en fonction de la taille fournit (uniquement pour les comptes numérique)
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="caractere"></param>
        /// <param name="taille"></param>
        /// <returns></returns>
        public static string MettreAJourLongueurCompte(string compte, char caractere, int taille)
        {
            // No account type means the account is never treated as auxiliary.
            return MettreAJourLongueurCompte(compte, caractere, taille, null);
        }

        /// <summary>
        /// Met à jour la longueur du compte en fonction de la taille fournit (uniquement pour les comptes numérique et non auxiliaires).
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="caractere"></param>
        /// <param name="taille"></param>
        /// <param name="typeCompte"></param>
        /// <returns></returns>
        public static string MettreAJourLongueurCompte(string compte, char caractere, int taille, TypeCompte? typeCompte)
        {
            // Null and empty come back unchanged.
            if (string.IsNullOrEmpty(compte))
            {
                return compte;
            }

            // Only a known auxiliary type blocks resizing. An unknown type (null) is resized.
            bool typeCompteAMettreAJour = (!typeCompte.HasValue || typeCompte != TypeCompte.Auxiliaire);
            String compteFinal = compte;
            if (compte.Length > taille)
            {
                // Any number longer than 10 is first cut to 10, alpha or not.
                if (compte.Length > NumeroLongueurMaximale)
                {
                    compteFinal = compte.Substring(0, NumeroLongueurMaximale);
                }

                // Numeric non-auxiliary numbers are then cut to the file length, which overrides
                // the 10-character cut. Example: "41100000000" with length 8 gives "41100000".
                if (EstCompteNumerique(compte) && typeCompteAMettreAJour)
                {
                    // compte.Length is greater than taille in this branch, so Math.Min always
                    // picks taille.
                    compteFinal = compte.Substring(0, Math.Min(taille, compte.Length));
                }
            }
            else if (compte.Length < taille && EstCompteNumerique(compte) && typeCompteAMettreAJour)
            {
                compteFinal = CompleterCompte(compte, caractere, taille);
            }
            return compteFinal;
        }

        /// <summary>
        /// Met à jour la longueur du compte etalon avec une taille fixe de 10. Les données dans les catalogues sont fourni avec des zéros
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public static string MettreAJourLongueurCompteEtalon(string numeroCompte)
        {
            // Catalogue numbers are stored at a fixed 10 characters with trailing '0'. Example:
            // "411" gives "4110000000".
            return MettreAJourLongueurCompte(numeroCompte, TailleNumeroCompteEtalon);
        }

        public static bool EstNumeroCompteCandidatAuxiliaire(string compte,int nbCaracRadicalTiers, List<Compte> listeComptesDossier)
        {
            // Null or empty input is never a candidate.
            if (string.IsNullOrEmpty(compte))
                return false;
            // Any alpha number is a candidate without looking at the file.
            if (EstCompteAlpha(compte))
                return true;
            // A numeric number is a candidate only when a central account in the file shares its
            // first nbCaracRadicalTiers characters. A radical size of 0 or below always gives
            // false.
            return nbCaracRadicalTiers > 0 && ObtenirCompteCentralisateur(compte, listeComptesDossier, nbCaracRadicalTiers) != null;
        }
        public static string ObtenirNumeroCompte(TypeCompte typeCompte, string numeroCompte, int longueurCompteDossier)
        {
            // Non-auxiliary numbers follow the usual resize to the file length.
            if (typeCompte != TypeCompte.Auxiliaire)
            {
                return MettreAJourLongueurCompte(numeroCompte, longueurCompteDossier);
            }

            // Auxiliary numbers are never padded, only limited to 10 characters.
            if (numeroCompte.Length > NumeroLongueurMaximale)
            {
                return numeroCompte.Substring(0, NumeroLongueurMaximale);
            }
            return numeroCompte;
        }

        /// <summary>
        /// Récupère la racine du compte (chaine sans zéro de fin)
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static string ObtenirRacineCompte(string compte)
        {
            if (string.IsNullOrEmpty(compte))
            {
                return compte;
            }
            // Only trailing '0' are removed. Example: "4110000000" gives "411". "0000" gives an
            // empty string.
            return compte.TrimEnd(CaractereCompletionCompte0);
        }

        /// <summary>
        /// Renvoie l'énuméré maximale pour un compte
        /// </summary>
        /// <returns></returns>
        public static NiveauContenuCompte DonnerNiveauComplet()
        {
            // Every content flag. DonnerNiveauContenuCache is the same set without
            // LibellesTraduits.
            return NiveauContenuCompte.Base |
                   NiveauContenuCompte.Compl |
                   NiveauContenuCompte.Exercice |
                   NiveauContenuCompte.ComplExercice |
                   NiveauContenuCompte.DonneeExtraCompta |
                   NiveauContenuCompte.Commentaire |
                   NiveauContenuCompte.ParamSaisie |
                   NiveauContenuCompte.ParamSaisieAffectation |
                   NiveauContenuCompte.LibellesTraduits |
                   NiveauContenuCompte.ZonesLibres;
        }

        /// <summary>
        /// Renvoie l'énuméré d'un compte sans les données liées à l'exercice
        /// </summary>
        /// <returns></returns>
        public static NiveauContenuCompte DonnerNiveauSansExercice()
        {
            // Parts stored without a fiscal year. Together with DonnerNiveauExercice this makes
            // the full level.
            return NiveauContenuCompte.Base |
                   NiveauContenuCompte.Compl |
                   NiveauContenuCompte.Commentaire |
                   NiveauContenuCompte.ParamSaisie |
                   NiveauContenuCompte.LibellesTraduits |
                   NiveauContenuCompte.ZonesLibres;
        }

        /// <summary>
        /// Renvoie l'énuméré pour les valeurs des comptes liées à l'exercice
        /// </summary>
        /// <returns></returns>
        public static NiveauContenuCompte DonnerNiveauExercice()
        {
            // Year-bound parts. These must be loaded again when the fiscal year changes.
            return NiveauContenuCompte.Exercice | NiveauContenuCompte.ComplExercice | NiveauContenuCompte.DonneeExtraCompta | NiveauContenuCompte.ParamSaisieAffectation;
        }

        /// <summary>
        /// Récupère le niveau de cache maximum
        /// </summary>
        /// <returns></returns>
        public static NiveauContenuCompte DonnerNiveauContenuCache()
        {
            // The cache level leaves out translated labels, so cached accounts may lack them.
            return NiveauContenuCompte.Base
                | NiveauContenuCompte.Compl
                | NiveauContenuCompte.Exercice
                | NiveauContenuCompte.ComplExercice
                | NiveauContenuCompte.DonneeExtraCompta
                | NiveauContenuCompte.Commentaire
                | NiveauContenuCompte.ParamSaisie
                | NiveauContenuCompte.ParamSaisieAffectation
                | NiveauContenuCompte.ZonesLibres;
        }

        /// <summary>
        /// Renvoi le niveau de contrôle max
        /// </summary>
        /// <returns></returns>
        public static NiveauContenuCompte DonnerNiveauCtrlCoherence()
        {
            return NiveauContenuCompte.Base | NiveauContenuCompte.Exercice | NiveauContenuCompte.Compl;
        }

        /// <summary>
        /// Vérifie si le compte dispose de toutes les sous parties nécessaires pour considérer que le compte est cohérent
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static bool VerifierNiveauContenuCache(Compte compte)
        {
            // Checks the parts of DonnerNiveauContenuCache, so translated labels are not required
            // here either.
            return compte != null &&
                   compte.CompteInfosBase != null &&
                   compte.CompteInfosCompl != null &&
                   compte.CompteInfosExercice != null &&
                   compte.CompteInfosExerciceCompl != null &&
                   compte.ListeDonneeExtraCompta != null &&
                   compte.CompteCommentaire != null &&
                   compte.CompteParamSaisie != null &&
                   compte.ListeParamSaisieAffectation != null &&
                   compte.CompteZonesLibres != null;
        }

        /// <summary>
        /// Transforme un compte en enum
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static NiveauContenuCompte DonnerNiveauContenuCompte(Compte compte)
        {
            // Each non-null part sets its flag. The result can be compared with a requested level
            // through DonnerNiveauContenuManquant.
            var retVal = NiveauContenuCompte.Aucun;
            if (compte.CompteInfosBase != null)
            {
                retVal |= NiveauContenuCompte.Base;
            }

            if (compte.CompteInfosCompl != null)
            {
                retVal |= NiveauContenuCompte.Compl;
            }

            if (compte.CompteInfosExercice != null)
            {
                retVal |= NiveauContenuCompte.Exercice;
            }

            if (compte.CompteInfosExerciceCompl != null)
            {
                retVal |= NiveauContenuCompte.ComplExercice;
            }

            if (compte.ListeDonneeExtraCompta != null)
            {
                retVal |= NiveauContenuCompte.DonneeExtraCompta;
            }

            if (compte.CompteCommentaire != null)
            {
                retVal |= NiveauContenuCompte.Commentaire;
            }

            if (compte.CompteParamSaisie != null)
            {
                retVal |= NiveauContenuCompte.ParamSaisie;
            }

            if (compte.ListeParamSaisieAffectation != null)
            {
                retVal |= NiveauContenuCompte.ParamSaisieAffectation;
            }

            if (compte.ListeLibelleTraduit != null)
            {
                retVal |= NiveauContenuCompte.LibellesTraduits;
            }
            if (compte.CompteZonesLibres != null)
            {
                retVal |= NiveauContenuCompte.ZonesLibres;
            }
            return retVal;
        }

        /// <summary>
        /// Method retournant les parties demandées du compte qui ne sont pas encore renseignées.
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="niveauDemande"></param>
        /// <returns></returns>
        public static NiveauContenuCompte DonnerNiveauContenuManquant(Compte compte, NiveauContenuCompte niveauDemande)
        {
            // Only parts that are requested and still null are returned. Aucun means nothing has
            // to be loaded.
            var retVal = NiveauContenuCompte.Aucun;
            if ((niveauDemande & NiveauContenuCompte.Base) == NiveauContenuCompte.Base && compte.CompteInfosBase == null)
            {
                retVal |= NiveauContenuCompte.Base;
            }

            if ((niveauDemande & NiveauContenuCompte.Compl) == NiveauContenuCompte.Compl && compte.CompteInfosCompl == null)
            {
                retVal |= NiveauContenuCompte.Compl;
            }

            if ((niveauDemande & NiveauContenuCompte.Exercice) == NiveauContenuCompte.Exercice && compte.CompteInfosExercice == null)
            {
                retVal |= NiveauContenuCompte.Exercice;
            }

            if ((niveauDemande & NiveauContenuCompte.ComplExercice) == NiveauContenuCompte.ComplExercice && compte.CompteInfosExerciceCompl == null)
            {
                retVal |= NiveauContenuCompte.ComplExercice;
            }

            if ((niveauDemande & NiveauContenuCompte.DonneeExtraCompta) == NiveauContenuCompte.DonneeExtraCompta && compte.ListeDonneeExtraCompta == null)
            {
                retVal |= NiveauContenuCompte.DonneeExtraCompta;
            }

            if ((niveauDemande & NiveauContenuCompte.Commentaire) == NiveauContenuCompte.Commentaire && compte.CompteCommentaire == null)
            {
                retVal |= NiveauContenuCompte.Commentaire;
            }

            if ((niveauDemande & NiveauContenuCompte.ParamSaisie) == NiveauContenuCompte.ParamSaisie && compte.CompteParamSaisie == null)
            {
                retVal |= NiveauContenuCompte.ParamSaisie;
            }

            if ((niveauDemande & NiveauContenuCompte.ParamSaisieAffectation) == NiveauContenuCompte.ParamSaisieAffectation && compte.ListeParamSaisieAffectation == null)
            {
                retVal |= NiveauContenuCompte.ParamSaisieAffectation;
            }

            if ((niveauDemande & NiveauContenuCompte.LibellesTraduits) == NiveauContenuCompte.LibellesTraduits && compte.ListeLibelleTraduit == null)
            {
                retVal |= NiveauContenuCompte.LibellesTraduits;
            }
            if ((niveauDemande & NiveauContenuCompte.ZonesLibres) == NiveauContenuCompte.ZonesLibres && compte.CompteZonesLibres == null)
            {
                retVal |= NiveauContenuCompte.ZonesLibres;
            }
            
            return retVal;
        }

        /// <summary>
        /// Complète le contenu d'un compte
        /// </summary>
        /// <param name="compteACompleter"></param>
        /// <param name="compteSource"></param>
        /// <param name="niveauACompleter"></param>
        public static void CompleterContenuCompte(Compte compteACompleter, Compte compteSource, NiveauContenuCompte niveauACompleter)
        {
            if ((niveauACompleter & NiveauContenuCompte.Base) == NiveauContenuCompte.Base)
            {
                // Base, complement, exercise, comment, entry settings and free zones are shared by
                // reference with compteSource.
                compteACompleter.CompteInfosBase = compteSource.CompteInfosBase;
            }
            if ((niveauACompleter & NiveauContenuCompte.Compl) == NiveauContenuCompte.Compl)
            {
                compteACompleter.CompteInfosCompl = compteSource.CompteInfosCompl;
            }

            if ((niveauACompleter & NiveauContenuCompte.Exercice) == NiveauContenuCompte.Exercice)
            {
                compteACompleter.CompteInfosExercice = compteSource.CompteInfosExercice;
            }
            if ((niveauACompleter & NiveauContenuCompte.ComplExercice) == NiveauContenuCompte.ComplExercice)
            {
                compteACompleter.CompteInfosExerciceCompl = compteSource.CompteInfosExerciceCompl;
            }
            if ((niveauACompleter & NiveauContenuCompte.DonneeExtraCompta) == NiveauContenuCompte.DonneeExtraCompta)
            {
                // The three lists get new list objects, so adding or removing items does not
                // affect the source. The items themselves are still shared. A null source list
                // makes AddRange throw.
                compteACompleter.ListeDonneeExtraCompta = new List<CompteDonneeExtraCompta>();
                compteACompleter.ListeDonneeExtraCompta.AddRange(compteSource.ListeDonneeExtraCompta);
            }
            if ((niveauACompleter & NiveauContenuCompte.Commentaire) == NiveauContenuCompte.Commentaire)
            {
                compteACompleter.CompteCommentaire = compteSource.CompteCommentaire;
            }
            if ((niveauACompleter & NiveauContenuCompte.ParamSaisie) == NiveauContenuCompte.ParamSaisie)
            {
                compteACompleter.CompteParamSaisie = compteSource.CompteParamSaisie;
            }

            if ((niveauACompleter & NiveauContenuCompte.ParamSaisieAffectation) == NiveauContenuCompte.ParamSaisieAffectation)
            {
                compteACompleter.ListeParamSaisieAffectation = new List<ParamSaisieAffectation>();
                compteACompleter.ListeParamSaisieAffectation.AddRange(compteSource.ListeParamSaisieAffectation);
            }
            if ((niveauACompleter & NiveauContenuCompte.LibellesTraduits) == NiveauContenuCompte.LibellesTraduits)
            {
                compteACompleter.ListeLibelleTraduit = new List<LibelleTraduit>();
                compteACompleter.ListeLibelleTraduit.AddRange(compteSource.ListeLibelleTraduit);
            }
            if ((niveauACompleter & NiveauContenuCompte.ZonesLibres) == NiveauContenuCompte.ZonesLibres)
            {
                compteACompleter.CompteZonesLibres = compteSource.CompteZonesLibres;
            }
        }

        /// <summary>
        /// Initialise un compte.
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public static Compte InitialiserCompte(Guid dossierId, Guid exerciceId, string numeroCompte)
        {
            // Only the base and exercise parts are created. Other parts stay null until filled.
            Compte compte = new Compte();
            compte.Id = Guid.NewGuid();
            compte.DossierId = dossierId;
            compte.ExerciceId = exerciceId;
            compte.CompteInfosBase = new CompteInfosBase();
            compte.CompteInfosBase.Compte = numeroCompte;
            compte.CompteInfosExercice = new CompteInfosExercice();
            return compte;
        }

        /// <summary>
        /// Vérifie si l'exercice est bien ouvert
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static BusinessResult VerifierCreationCompteExoOuvert(Guid dossierId, Guid exerciceId, IFournisseurDonneesParametresGeneraux fournisseur)
        {
            BusinessResult brValider = new BusinessResult();
            var resultVerifierExerciceOuvert = fournisseur.ExerciceEstOuvert(dossierId, exerciceId);
            brValider.Merge(resultVerifierExerciceOuvert);
            // The open check is read even if the call failed. A failed call gives the default
            // false, which adds the "year not open" error as well.
            if (!resultVerifierExerciceOuvert.Value)
            {
                brValider.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.ExerciceNonOuvert");
            }
            return brValider;
        }

        /// <summary>
        /// Vérifie que les propriétes du nouveau compte sont conformes
        /// </summary>
        /// <param name="nouveauCompte"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="fournisseur"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="tailleRadicalTiers"></param>
        /// <param name="estEnAjout"></param>
        /// <returns></returns>
        public static BusinessResult ValiderNouvelleSaisieCompte(Compte nouveauCompte, Guid dossierId, Guid exerciceId, string numeroCompte, IFournisseurDonneesParametresGeneraux fournisseur, int tailleNumeroCompte, int tailleRadicalTiers, bool estEnAjout)
        {
            return ValiderNouvelleSaisieCompte(nouveauCompte, dossierId, exerciceId, numeroCompte, fournisseur, tailleNumeroCompte, tailleRadicalTiers, estEnAjout, true);
        }
        /// <summary>
        /// Vérifie que les propriétes du nouveau compte sont conformes
        /// </summary>
        /// <param name="nouveauCompte"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="fournisseur"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="tailleRadicalTiers"></param>
        /// <param name="estEnAjout"></param>
        /// <param name="testerExerciceOuvert"></param>
        /// <returns></returns>
        public static BusinessResult ValiderNouvelleSaisieCompte(Compte nouveauCompte, Guid dossierId, Guid exerciceId, string numeroCompte, IFournisseurDonneesParametresGeneraux fournisseur, int tailleNumeroCompte, int tailleRadicalTiers, bool estEnAjout, bool testerExerciceOuvert)
        {
            BusinessResult brValider = new BusinessResult();
            nouveauCompte.DossierId = dossierId;
            nouveauCompte.ExerciceId = exerciceId;

            // Only numeric, non-auxiliary numbers longer than the file length are rejected here.
            // Alpha or auxiliary numbers may be longer.
            if (nouveauCompte.CompteInfosBase != null
                && !nouveauCompte.CompteInfosBase.Compte.IsNullOrEmpty()
                && !EstCompteAlpha(nouveauCompte.CompteInfosBase.Compte)
                && nouveauCompte.CompteInfosBase.TypeCompte != TypeCompte.Auxiliaire
                && nouveauCompte.CompteInfosBase.Compte.Length > tailleNumeroCompte)
            {
                brValider.AddError(() => nouveauCompte.CompteInfosBase.Compte, BusinessErrorKindsCompta.Comptes.CompteInvalide, ComptesErrorsCodes.CompteInvalide);
            }

            // The open-year check is done only when adding, and can be turned off by the caller.
            if (estEnAjout && testerExerciceOuvert)
            {
                var resultVerifierExerciceOuvert = fournisseur.ExerciceEstOuvert(dossierId, exerciceId);
                brValider.Merge(resultVerifierExerciceOuvert);
                // A failed call reads the default value false, so it adds "year not open" next to
                // the merged error.
                if (!resultVerifierExerciceOuvert.Value)
                {
                    brValider.AddError(() => nouveauCompte.CompteInfosBase.Compte, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.ExerciceNonOuvert");
                }
            }

            // The full entry validation runs on numeroCompte, which may differ from the number
            // stored in nouveauCompte. Its errors are attached to the account number field.
            var brValidationNumero = ValiderNumeroCompte(null, dossierId, numeroCompte, tailleNumeroCompte, tailleRadicalTiers, fournisseur);
            if (!brValidationNumero.IsSuccess)
            {
                foreach (var bv in brValidationNumero.Violations)
                {
                    brValider.AddError(() => nouveauCompte.CompteInfosBase.Compte, bv.ErrorKind, bv.Message);
                }
            }

            // Auxiliary accounts must point to an existing central account whose first
            // tailleRadicalTiers characters match their own.
            if (nouveauCompte.CompteInfosBase != null && nouveauCompte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire && nouveauCompte.CompteInfosCompl != null)
            {
                //Et aussi s'il un cpt central est renseigné
                if (!nouveauCompte.CompteInfosCompl.CompteCentralisateurId.IsNullOrEmpty())
                {
                    //On verifie que le compte central existe
                    var brCptCentr = fournisseur.ChargerCompte(dossierId, exerciceId, nouveauCompte.CompteInfosCompl.CompteCentralisateurId.Value, NiveauContenuCompte.Base);
                    brValider.Merge(brCptCentr);
                    if (brCptCentr.IsSuccess && brCptCentr.Value != null)
                    {
                        //On vérifie que le compte central est bien de type compte central
                        if (brCptCentr.Value.CompteInfosBase.TypeCompte != TypeCompte.Centralisateur)
                        {
                            brValider.AddError(() => nouveauCompte.CompteInfosCompl.CompteCentralisateurId, BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CptTypeCentralisateurObligatoire", nouveauCompte.CompteInfosBase.Compte, brCptCentr.Value.CompteInfosBase.Compte);
                        }
                        else if (nouveauCompte.CompteInfosBase.Compte.Length >= tailleRadicalTiers && brCptCentr.Value.CompteInfosBase.Compte.Length >= tailleRadicalTiers
                                && !String.Equals(nouveauCompte.CompteInfosBase.Compte.Substring(0, tailleRadicalTiers), brCptCentr.Value.CompteInfosBase.Compte.Substring(0, tailleRadicalTiers)))
                        {
                            //Le radical du compte ne correspond pas à celui du compte centralisateur
                            brValider.AddError(() => nouveauCompte.CompteInfosCompl.CompteCentralisateurId, BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.NbCaracCptCentrDiff", nouveauCompte.CompteInfosBase.Compte, tailleRadicalTiers, brCptCentr.Value.CompteInfosBase.Compte);
                        }
                    }
                    else
                    {
                        brValider.AddError(() => nouveauCompte.CompteInfosCompl.CompteCentralisateurId, BusinessErrorKindsCompta.Common.EchangeErrorsBase, ComptesErrorsCodes.CompteInexistant);
                    }
                }
                else
                {
                    brValider.AddError(() => nouveauCompte.CompteInfosCompl.CompteCentralisateurId, BusinessErrorKindsCompta.Common.EchangeErrorsBase, "ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.CompteCentralisateurObligatoire", nouveauCompte.CompteInfosBase.Compte);
                }
            }

            return brValider;
        }

        /// <summary>
        /// Recherche et contrôle le compte centralisateur à utiliser pour un compte auxiliaire à créer.
        /// Utilisé également pour l'import.
        /// </summary>
        public static BusinessResult<Compte> RechercherEtControlerCompteCentralisateurPourCompteAuxiliaire(
            Guid dossierId, Guid exerciceId, string numeroCompteACreer,
            IFournisseurDonneesParametresGeneraux fournisseur, int tailleNumeroCompte, int tailleRadicalTiers, string numeroCompteCentralisateurEtalon)
        {
            BusinessResult<Compte> brValider = new BusinessResult<Compte>();

            // Only alpha numbers whose first tailleRadicalTiers characters are digits, and no
            // more, are checked. Example: radical 3 accepts "411DUPONT" and skips "4111DUP" and
            // "41DUPONT".
            if (EstCompteAuxiliaireACreerAControler(numeroCompteACreer,tailleRadicalTiers))
            {
                //Si le compte étalon paramétré ne correspond pas à un compte centralisateur, on recherche le centralisateur le plus proche
                string cptCentralisateurEtalonModifie = MettreAJourLongueurCompte(numeroCompteCentralisateurEtalon, CaractereCompletionCompte0, tailleNumeroCompte);
                var resultCompteCentralisateurEtalon = fournisseur.ChargerCompteParNumero(dossierId, exerciceId, cptCentralisateurEtalonModifie, NiveauContenuCompte.Base);
                brValider.Merge(resultCompteCentralisateurEtalon);
                // A closest central account is searched only when the configured one exists in the
                // file but is not central. A missing configured account gives no value and no
                // error.
                if (resultCompteCentralisateurEtalon.IsSuccessAndNotNull && !EstTypeCompteCentralisateur(resultCompteCentralisateurEtalon.Value.CompteInfosBase.TypeCompte))
                {
                    //Recherche de type Compte Centralisateur selon numero compte a creer
                    brValider.MergeAll(ObtenirCompteCentralisateur(dossierId, numeroCompteACreer, fournisseur, tailleRadicalTiers));
                }
            }
            return brValider;
        }

        /// <summary>
        /// Méthode permettant de retourner le compte centralisateur le plus proche pour un compte auxiliaire à créer
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="numeroCompteACreer"></param>
        /// <param name="fournisseur"></param>
        /// <param name="tailleRadicalTiers"></param>
        /// <returns></returns>
        private static BusinessResult<Compte> ObtenirCompteCentralisateur(Guid dossierId, string numeroCompteACreer, IFournisseurDonneesParametresGeneraux fournisseur, int tailleRadicalTiers)
        {
            BusinessResult<Compte> brValider = new BusinessResult<Compte>();

            //Recherche du 1er compte centralisateur correspondant à la racine du compte à créer
            string racineCptAux = numeroCompteACreer.Substring(0, tailleRadicalTiers);
            var compteCentralisateurPlusProche = fournisseur.ObtenirCompteCentralisateurPlusProche(dossierId, racineCptAux);
            brValider.Merge(compteCentralisateurPlusProche);
            // No central account close to the radical is an error, so the caller cannot create an
            // auxiliary without one.
            if (compteCentralisateurPlusProche.IsSuccessAndNotNull)
            {
                brValider.Value = compteCentralisateurPlusProche.Value;
            }
            else
            {
                brValider.AddError(BusinessErrorKindsCompta.Comptes.CompteInexistant, ComptesErrorsCodes.AucunCompteCentralisateur, numeroCompteACreer);
            }

            return brValider;
        }

        private static bool EstCompteAuxiliaireACreerAControler(string numeroCompteACreer, int tailleRadicalTiers)
        {
            return EstCompteAlpha(numeroCompteACreer) && EstDebutCompteNumerique(numeroCompteACreer, tailleRadicalTiers) && !EstDebutCompteNumerique(numeroCompteACreer, tailleRadicalTiers + 1);
        }

        /// <summary>
        /// Initialise une saisie de compte
        /// </summary>
        /// <param name="saisieCompte"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="fournisseur"></param>
        /// <param name="infosEtalon"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="nbCaractRadical"></param>
        /// <returns></returns>
        public static BusinessResult InitialiserNouvelleSaisieCompte(SaisieCompte saisieCompte, Guid dossierId, Guid exerciceId, string numeroCompte, IFournisseurDonneesParametresGeneraux fournisseur, bool infosEtalon, short tailleNumeroCompte, int nbCaractRadical)
        {
            BusinessResult res = new BusinessResult();
            // Catalogue information is only set up when the account itself was set up with no
            // error.
            res.Merge(InitialiserNouveauCompte(saisieCompte.Compte, dossierId, exerciceId, numeroCompte, fournisseur, tailleNumeroCompte, nbCaractRadical));
            if (res.IsSuccess)
            {
                if (infosEtalon)
                {
                    InitialiserNouveauCompteInfosEtalon(saisieCompte, saisieCompte.Compte.CompteInfosBase.Compte);
                }
            }
            return res;
        }

        /// <summary>
        /// Méthode préparant la création d'un nouveau compte à partir d'un numéro de compte
        /// </summary> 
        /// <param name="nouveauCompte"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="fournisseur"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="nbCaractRadical"></param>
        /// <returns></returns>
        public static BusinessResult InitialiserNouveauCompte(Compte nouveauCompte, Guid dossierId, Guid exerciceId, string numeroCompte, IFournisseurDonneesParametresGeneraux fournisseur, short tailleNumeroCompte, int nbCaractRadical)
        {
            // Searches the file and catalogues and lets the type be derived from the number.
            return InitialiserNouveauCompte(nouveauCompte, dossierId, exerciceId, numeroCompte, fournisseur, tailleNumeroCompte, nbCaractRadical, false, null);
        }

        /// <summary>
        /// Méthode préparant la création d'un nouveau compte à partir d'un numéro de compte
        /// </summary>
        /// <param name="nouveauCompte"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="fournisseur"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="nbCaractRadical"></param>
        /// <param name="rechercherUniquementSurEtalon"></param>
        /// <param name="typeCompte"></param>
        /// <returns></returns>
        public static BusinessResult<bool> InitialiserNouveauCompte(Compte nouveauCompte, Guid dossierId, Guid exerciceId, string numeroCompte, IFournisseurDonneesParametresGeneraux fournisseur, short tailleNumeroCompte, int nbCaractRadical, bool rechercherUniquementSurEtalon, TypeCompte? typeCompte)
        {
            // Value ends true only when a near account was found and its settings were copied.
            BusinessResult<bool> retVal = new BusinessResult<bool>();
            retVal.Value = false;
            // Preferences are loaded only to stop early on failure. Their value is not read here.
            BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences.CO_PrefGenerale> preferences = fournisseur.DonnerPreferences(dossierId);
            retVal.Merge(preferences);
            if (!retVal.IsSuccess)
            {
                return retVal;
            }
            //On charge les comptes de l'étalon
            var resultEtalon = fournisseur.DonnerListeComptesEtalon(dossierId);
            retVal.Merge(resultEtalon);
            if (!retVal.IsSuccess)
            {
                return retVal;
            }

            // With rechercherUniquementSurEtalon the file list stays empty. That skips the central
            // account search, the duplicate check and the file part of the near-account search.
            List<Compte> listeCQ = new List<Compte>();
            if (!rechercherUniquementSurEtalon)
            {
                var resultCQ = fournisseur.DonnerListeComptes(dossierId, exerciceId);
                retVal.Merge(resultCQ);

                if (!retVal.IsSuccess)
                {
                    return retVal;
                }
                listeCQ = resultCQ.Value.ToList() ?? new List<Compte>();
            }

            List<CompteEtalon> listeComptesEtalons = resultEtalon.Value.ToList() ?? new List<CompteEtalon>();

            //On charge les intervalles pour savoir si la nouvelle sauvegarde est soumise au règles concernant les comptes
            //Codes des intervalles que l'on va rechercher
            List<Int16> codesIntervDemandes = new List<Int16>()
            { IntervalleRules.CodeInterv_1_CptesDebutEtFinCptaGene,
              IntervalleRules.CodeInterv_10_CptesValidesSiCptesDeClasse8,
              IntervalleRules.CodeInterv_17_ComptesAutorisesLettrage,
              IntervalleRules.CodeInterv_24_CptesComptesTVA,
              IntervalleRules.CodeInterv_2_VariationsDeStocksVente,
              IntervalleRules.CodeInterv_3_ComptesDImmobilisation,
              IntervalleRules.CodeInterv_4_ComptesDeStocks,
              IntervalleRules.CodeInterv_6_ComptesFinanciers,
              IntervalleRules.CodeInterv_23_CptesAutorisesParamCodesTVA,
              IntervalleRules.CodeInterv_5_ComptesDeTiers,
              IntervalleRules.CodeInterv_78_DateEcheanceFournisseur,
              IntervalleRules.CodeInterv_79_DateEcheanceClient,
              IntervalleRules.CodeInterv_14_CptesAdmettantCodeTVA
            };
            var resultInter = fournisseur.DonnerIntervallesPourCodes(null, dossierId, codesIntervDemandes);
            retVal.Merge(resultInter);
            if (!retVal.IsSuccess)
            {
                return retVal;
            }
            var intervalles = resultInter.Value;

            // Récuperation des intervalles
            IntervalleCompte intervalleCode17 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_17_ComptesAutorisesLettrage);
            IntervalleCompte intervalleCode24 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_24_CptesComptesTVA);
            IntervalleCompte intervalleCode2 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_2_VariationsDeStocksVente);
            IntervalleCompte intervalleCode4 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_4_ComptesDeStocks);
            IntervalleCompte intervalleCode3 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_3_ComptesDImmobilisation);
            IntervalleCompte intervalleCode6 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_6_ComptesFinanciers);
            IntervalleCompte intervalleCode23 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_23_CptesAutorisesParamCodesTVA);
            IntervalleCompte intervalleCode5 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_5_ComptesDeTiers);
            IntervalleCompte intervalleCode78 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_78_DateEcheanceFournisseur);
            IntervalleCompte intervalleCode79 = intervalles.FirstOrDefault(i => i.Code == IntervalleRules.CodeInterv_79_DateEcheanceClient);            

            //Mise à jour des propriétés du nouveau compte de la sauvegarde
            nouveauCompte.DossierId = dossierId;
            nouveauCompte.ExerciceId = exerciceId;

            // Every sub-part must exist before the defaults below are written into it.
            InitialiserNouveauCompteStructure(nouveauCompte);

            if (!numeroCompte.IsNullOrEmpty())
            {
                // Stored in upper case, so later matches against catalogues and file accounts stay
                // consistent.
                nouveauCompte.CompteInfosBase.Compte = numeroCompte.ToUpperInvariant();
                // An explicit type wins. Otherwise any non-digit character makes the account
                // auxiliary.
                if (typeCompte.HasValue)
                {
                    nouveauCompte.CompteInfosBase.TypeCompte = typeCompte.Value;
                }
                else if (Regex.Match(nouveauCompte.CompteInfosBase.Compte, @"[^0-9]+", RegexOptions.None, Constants.RegexDefaultMatchTimeout).Success)
                {
                    nouveauCompte.CompteInfosBase.TypeCompte = TypeCompte.Auxiliaire;
                }

                #region calcul du cpt central
                // When the number shares its radical with a central account in the file, the new
                // account becomes auxiliary of it.
                if (nouveauCompte.CompteInfosBase.Compte.Length >= nbCaractRadical)
                {
                    string radicalNouveauCompte = nouveauCompte.CompteInfosBase.Compte.Substring(0, nbCaractRadical);
                    // Central accounts shorter than nbCaractRadical make Substring throw, so all
                    // central accounts are expected to be at least that long.
                    List<Compte> listeCptCentra = listeCQ.FindAll(c => c.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur &&
                                                                    string.Equals(c.CompteInfosBase.Compte.Substring(0, nbCaractRadical), radicalNouveauCompte));
                    if (!listeCptCentra.IsNullOrEmpty())
                    {
                        nouveauCompte.CompteInfosBase.TypeCompte = TypeCompte.Auxiliaire;
                        // An existing central link is kept when it is one of the matching central
                        // accounts. Otherwise the first match in file order is used.
                        if (!(nouveauCompte.CompteInfosCompl.CompteCentralisateurId.HasValue && listeCptCentra.Exists(cc => cc.Id.Equals(nouveauCompte.CompteInfosCompl.CompteCentralisateurId.Value))))
                        {
                            nouveauCompte.CompteInfosCompl.CompteCentralisateurId = listeCptCentra[0].Id;
                        }
                        //On ne touche au cpt que s'il n'est composé que de chiffres
                        if (!Regex.Match(nouveauCompte.CompteInfosBase.Compte, @"[^0-9]+", RegexOptions.None, Constants.RegexDefaultMatchTimeout).Success)
                        {
                            nouveauCompte.CompteInfosBase.Compte = numeroCompte.ToUpperInvariant();
                        }
                    }
                }
                #endregion
            }
            // Only non-auxiliary numbers are resized to the file length. Auxiliary numbers keep
            // their typed length.
            if (!numeroCompte.IsNullOrEmpty() && nouveauCompte.CompteInfosBase.TypeCompte != TypeCompte.Auxiliaire)
            {
                nouveauCompte.CompteInfosBase.Compte = MettreAJourLongueurCompte(numeroCompte, tailleNumeroCompte).ToUpperInvariant();
            }

            // The duplicate check is exact and case-sensitive on the final number. Both sides are
            // in upper case at this point.
            if (listeCQ.Exists(compte => String.Equals(compte.CompteInfosBase.Compte, nouveauCompte.CompteInfosBase.Compte)))
            {
                retVal.AddError(BusinessErrorKindsCompta.Comptes.CompteDejaExistant, ComptesErrorsCodes.CompteDejaExistant, nouveauCompte.CompteInfosBase.Compte);
                return retVal;
            }

            //Vérifie que le compte existe sans exercice
            var resultSansExo = fournisseur.ChargerCompteSansExoParNumero(dossierId, nouveauCompte.CompteInfosBase.Compte);
            retVal.Merge(resultSansExo);
            if (resultSansExo.IsSuccess)
            {
                if (resultSansExo.Value != null)
                {
                    nouveauCompte.Id = resultSansExo.Value.Id;
                    nouveauCompte.CompteInfosBase = resultSansExo.Value.CompteInfosBase;
                    nouveauCompte.CompteInfosCompl = resultSansExo.Value.CompteInfosCompl;
                }
            }
            else
            {
                return retVal;
            }

            // An auxiliary account with no alpha code takes the part from the first non-digit
            // onward as its code. Example: "411DUPONT" gives "DUPONT".
            if (nouveauCompte.CompteInfosBase.CodeAlpha.IsNullOrEmpty() && nouveauCompte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire)
            {
                nouveauCompte.CompteInfosBase.CodeAlpha = Regex.Match(nouveauCompte.CompteInfosBase.Compte, @"(?:^[0-9]*)(([A-Z!»#$%&’()*+,-./:;<>=?@[\]^_{|}]+[0-9]*)+)", RegexOptions.None, Constants.RegexDefaultMatchTimeout).Groups[1].Value ?? "";
            }

            if (!nouveauCompte.CompteInfosBase.CodeAlpha.IsNullOrEmpty())
            {
                // A code already in use, or a failed check, clears the code instead of stopping
                // creation.
                var resultVerifAlpha = fournisseur.VerifierExistanceCodeAlpha(nouveauCompte, false);
                if (!resultVerifAlpha.IsSuccess || resultVerifAlpha.Value)
                {
                    nouveauCompte.CompteInfosBase.CodeAlpha = string.Empty;
                }
            }

            // Code alpha is never left null, because later string comparisons expect a value.
            if (nouveauCompte.CompteInfosBase.CodeAlpha == null)
                nouveauCompte.CompteInfosBase.CodeAlpha = "";

            //Si ce compte doit être lettrable
            if (IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode17) && !IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode24))
            {
                nouveauCompte.CompteInfosExerciceCompl.EstLettrable = true;
                nouveauCompte.CompteInfosExerciceCompl.EstDetailANNonLettres = true;
            }
            //Si c'est un compte pointable
            if ((IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode2))
                || (IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode4))
                || (IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode3))
                || (IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode6))
                || (IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode23)))
            {
                nouveauCompte.CompteInfosExerciceCompl.EstPointable = true;
            }

            // Tiers accounts (interval 5) default to VAT on debit and may copy settings from their
            // central account. Because this runs before the near-account copy, a near account
            // found later can overwrite these values.
            var resultIntervalleCode5 = InitialiserNouveauCompteIntervalleCode5(nouveauCompte, intervalleCode5, fournisseur);
            retVal.Merge(resultIntervalleCode5);
            if (!retVal.IsSuccess)
            {
                return retVal;
            }

            // Entry settings defaults. The near-account copy below can overwrite SensSaisieCpt.
            nouveauCompte.CompteParamSaisie.SensSaisieCpt = SensSaisieCpt.Aucun;
            nouveauCompte.CompteParamSaisie.EstAlimentationAutoListeLibMvt = true;
            var resultIntervalle78ou79 = InitialiserNouveauCompteIntervalle78ou79(nouveauCompte, intervalleCode78, intervalleCode79);
            retVal.Merge(resultIntervalle78ou79);
            if (!retVal.IsSuccess)
            {
                return retVal;
            }

            // Recherche des comptes avec racine proposée
            var resultComptesAvecRadical = RechercherComptesAvecRadical(nouveauCompte.CompteInfosBase.Compte, listeCQ, listeComptesEtalons, fournisseur, false, typeCompte);
            retVal.Merge(resultComptesAvecRadical);
            if (!retVal.IsSuccess)
            {
                return retVal;
            }

            Compte compteRadicalProche = resultComptesAvecRadical.Value.Count > 0 ? resultComptesAvecRadical.Value[0] : null;
            if (compteRadicalProche != null) //Il y a bien une racine identique
            {
                retVal.Value = true;
                // The exercise part is not loaded, so the year-specific label of the source is
                // never copied.
                var resultCharger = fournisseur.ChargerCompte(compteRadicalProche.DossierId, compteRadicalProche.ExerciceId, compteRadicalProche.Id, NiveauContenuCompte.Base | NiveauContenuCompte.Compl | NiveauContenuCompte.ComplExercice | NiveauContenuCompte.DonneeExtraCompta | NiveauContenuCompte.ParamSaisie | NiveauContenuCompte.ParamSaisieAffectation | NiveauContenuCompte.ZonesLibres);
                retVal.Merge(resultCharger);
                if (resultCharger.IsSuccess)
                {
                    int? sourceDomaineId = null;
                    //Récupération du compte destination complet
                    if (resultCharger.Value != null)
                    {
                        compteRadicalProche = resultCharger.Value;
                    }
                    //Récupération du numéro de domaine d'origine si le compte est recopié de l'étalon.
                    if (!compteRadicalProche.DossierId.Equals(nouveauCompte.DossierId))
                    {
                        CompteEtalon compteRadicalProcheEtalon = listeComptesEtalons.Where(cptEtalon => string.Equals(cptEtalon.Compte, compteRadicalProche.CompteInfosBase.Compte)).FirstOrDefault();
                        if (compteRadicalProcheEtalon != null)
                        {
                            sourceDomaineId = compteRadicalProcheEtalon.DomaineEtalonId;
                        }
                    }

                    retVal.Merge(InitialiserNouveauCompteCopierInfosGenerales(nouveauCompte, compteRadicalProche, sourceDomaineId, fournisseur));
                    if (!retVal.IsSuccess)
                    {
                        return retVal;
                    }

                    InitialiserNouveauCompteCopierInfosAvancees(nouveauCompte, compteRadicalProche);
                    InitialiserNouveauCompteCopierInfosParametresSaisie(nouveauCompte, compteRadicalProche);
                    InitialiserNouveauCompteCopierInfosAnalytiques(nouveauCompte, compteRadicalProche);

                    // The VAT code is created in this file only for catalogue sources. The VAT id
                    // from a file source is kept as it is.
                    if (nouveauCompte.CompteParamSaisie != null && !nouveauCompte.CompteParamSaisie.TVADefautId.IsNullOrEmpty() && sourceDomaineId.HasValue)
                    {
                        var brTVAs = fournisseur.CreerTvaDepuisEtalon(dossierId, exerciceId, nouveauCompte.CompteParamSaisie.TVADefautId.Value, compteRadicalProche.DossierId, sourceDomaineId.Value, tailleNumeroCompte);
                        retVal.Merge(brTVAs);
                        if (brTVAs.IsSuccess && brTVAs.Value != null)
                        {
                            nouveauCompte.CompteParamSaisie.TVADefautId = brTVAs.Value.IdResultat;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Vérifie que la structure du compte est cohérente, sinon ajoute les structures nécessaires.
        /// </summary>
        /// <param name="nouveauCompte"></param>
        private static void InitialiserNouveauCompteStructure(Compte nouveauCompte)
        {
            // An id that is already set, for example from an earlier pass, is kept.
            if (nouveauCompte.Id.IsNullOrEmpty())
            {
                nouveauCompte.Id = Guid.NewGuid();
            }

            if (nouveauCompte.CompteInfosBase == null)
            {
                nouveauCompte.CompteInfosBase = new CompteInfosBase();
            }

            if (nouveauCompte.CompteInfosCompl == null)
            {
                nouveauCompte.CompteInfosCompl = new CompteInfosCompl();
            }

            if (nouveauCompte.CompteInfosExercice == null)
            {
                nouveauCompte.CompteInfosExercice = new CompteInfosExercice();
            }
            if (nouveauCompte.CompteInfosExerciceCompl == null)
            {
                nouveauCompte.CompteInfosExerciceCompl = new CompteInfosExerciceCompl();
            }

            if (nouveauCompte.CompteParamSaisie == null)
            {
                nouveauCompte.CompteParamSaisie = new CompteParamSaisie();
            }

            if (nouveauCompte.CompteCommentaire == null)
            {
                nouveauCompte.CompteCommentaire = new CompteCommentaire();
            }

            if (nouveauCompte.ListeDonneeExtraCompta == null)
            {
                nouveauCompte.ListeDonneeExtraCompta = new List<CompteDonneeExtraCompta>();
            }

            if (nouveauCompte.ListeParamSaisieAffectation == null)
            {
                nouveauCompte.ListeParamSaisieAffectation = new List<ParamSaisieAffectation>();
            }
        }

        /// <summary>
        /// Gère les propriétés du compte (Type de règlement) concernées par les intervalles numéro 78 et 79.
        /// </summary>
        /// <param name="nouveauCompte"></param>
        /// <param name="intervalleCode78"></param>
        /// <param name="intervalleCode79"></param>
        /// <returns></returns>
        private static BusinessResult<bool> InitialiserNouveauCompteIntervalle78ou79(Compte nouveauCompte, IntervalleCompte intervalleCode78, IntervalleCompte intervalleCode79)
        {
            BusinessResult<bool> retVal = new BusinessResult<bool>();
            retVal.Value = false;

            //Gestion des intervalles 78 et 79 (Comptes recevant une date d'échéance fournisseur ou client)
            if (IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode78) || IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode79))
            {
                // Both branches reset the payment type. Only accounts in interval 78 or 79 also
                // have their delay settings cleared.
                nouveauCompte.CompteParamSaisie.TypeRgltId = default(TypeReglement);
                nouveauCompte.CompteParamSaisie.DelaiApresDtFacture = 0;
                nouveauCompte.CompteParamSaisie.UniteDelaiApresDtFactureId = null;
                nouveauCompte.CompteParamSaisie.TypeDelaiRgltId = null;
                nouveauCompte.CompteParamSaisie.DelaiApresFinDecade = 0;
                nouveauCompte.CompteParamSaisie.UniteDelaiApresFinDecadeId = null;
                retVal.Value = true;
            }
            else
            {
                nouveauCompte.CompteParamSaisie.TypeRgltId = default(TypeReglement);
            }

            return retVal;
        }

        /// <summary>
        /// Gère les propriétés du compte (Type de TVA) concernées par l'intervalle 5.
        /// </summary>
        /// <param name="nouveauCompte"></param>
        /// <param name="intervalleCode5"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        private static BusinessResult<bool> InitialiserNouveauCompteIntervalleCode5(Compte nouveauCompte, IntervalleCompte intervalleCode5, IFournisseurDonneesParametresGeneraux fournisseur)
        {
            BusinessResult<bool> retVal = new BusinessResult<bool>();
            retVal.Value = false;
            if (IntervalleRules.EstDansIntervalle(nouveauCompte, intervalleCode5))
            {
                retVal.Value = true;
                // A central account link must be set beforehand, for example by the radical match
                // in InitialiserNouveauCompte, for the copy below to run.
                nouveauCompte.CompteInfosExerciceCompl.EstTVADebit = true;

                if (nouveauCompte.CompteInfosCompl.CompteCentralisateurId.HasValue)
                {
                    //On recherche le compte centralisateur du compte à créer
                    var resultChargerCompte = fournisseur.ChargerCompte(nouveauCompte.DossierId, nouveauCompte.ExerciceId, nouveauCompte.CompteInfosCompl.CompteCentralisateurId.Value, NiveauContenuCompte.ComplExercice | NiveauContenuCompte.Base);
                    retVal.Merge(resultChargerCompte);
                    if (!retVal.IsSuccess)
                    {
                        return retVal;
                    }

                    if (resultChargerCompte.Value != null)
                    {
                        retVal.Merge(InitialiserNouveauCompteCopierInfosGenerales(nouveauCompte, resultChargerCompte.Value, null, fournisseur));
                        if (retVal.IsSuccess)
                        {
                            InitialiserNouveauCompteCopierInfosAvancees(nouveauCompte, resultChargerCompte.Value);
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Copie les informations générales entre deux comptes
        /// </summary>
        /// <param name="nouveauCompte"></param>
        /// <param name="compteSource"></param>
        /// <param name="domaineSourceId">Domaine à partir du quel va etre crée le compte destination si l'on part du catalogue.</param>
        /// <param name="fournisseur"></param>
        private static BusinessResult InitialiserNouveauCompteCopierInfosGenerales(Compte nouveauCompte, Compte compteSource, int? domaineSourceId, IFournisseurDonneesParametresGeneraux fournisseur)
        {
            BusinessResult retVal = new BusinessResult();
            if (compteSource != null)
            {
                // Extra data is deep-copied so that the new account does not share items with its
                // source.
                nouveauCompte.ListeDonneeExtraCompta = CloneableManager.DeepCopy(compteSource.ListeDonneeExtraCompta);

                //Catégorie
                if (compteSource.CompteInfosCompl != null)
                {
                    if (compteSource.CompteInfosCompl.CategorieId.HasValue)
                    {
                        // Inside the same file the category id is reused. From a catalogue the
                        // matching category of this file is used, and it is imported when missing.
                        if(Guid.Equals(compteSource.DossierId,nouveauCompte.DossierId))
                        {
                            nouveauCompte.CompteInfosCompl.CategorieId = compteSource.CompteInfosCompl.CategorieId;
                        }
                        else if(domaineSourceId.HasValue)
                        {
                            var brCategorie = fournisseur.ChargerCategorieDossierEquivalentEtalon(domaineSourceId.Value, compteSource.DossierId, nouveauCompte.DossierId, compteSource.CompteInfosCompl.CategorieId.Value);
                            retVal.Merge(brCategorie);
                            if (retVal.IsSuccess)
                            {
                                if (brCategorie.Value == null)
                                {
                                    var brListeCategorie = fournisseur.ImporterListeCategorieDepuisAutreDossier(domaineSourceId.Value, compteSource.DossierId, nouveauCompte.DossierId, new List<Guid> { compteSource.CompteInfosCompl.CategorieId.Value });
                                    retVal.Merge(brListeCategorie);
                                    // Only the first imported category is used. An empty import
                                    // leaves the category unset.
                                    if (retVal.IsSuccess && brListeCategorie.Value.IsNotNullOrEmpty())
                                    {
                                        nouveauCompte.CompteInfosCompl.CategorieId = brListeCategorie.Value[0].Id;
                                    }
                                }
                                else
                                {
                                    nouveauCompte.CompteInfosCompl.CategorieId = brCategorie.Value.Id;
                                }
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Initialise les comptes avec les paramètres avances du compte.
        /// </summary>
        /// <param name="nouveauCompte"></param>
        /// <param name="compteSource"></param>
        private static void InitialiserNouveauCompteCopierInfosAvancees(Compte nouveauCompte, Compte compteSource)
        {
            if (compteSource != null)
            {
                if (compteSource.CompteInfosCompl != null)
                {
                    nouveauCompte.CompteInfosCompl.EstCentralisationGL = compteSource.CompteInfosCompl.EstCentralisationGL;
                }
                if (compteSource.CompteInfosExerciceCompl != null)
                {
                    nouveauCompte.CompteInfosExerciceCompl.EstLettrable = compteSource.CompteInfosExerciceCompl.EstLettrable;
                    nouveauCompte.CompteInfosExerciceCompl.EstLettrableAuto = compteSource.CompteInfosExerciceCompl.EstLettrableAuto;
                    nouveauCompte.CompteInfosExerciceCompl.EstDetailANNonLettres = compteSource.CompteInfosExerciceCompl.EstDetailANNonLettres;
                    nouveauCompte.CompteInfosExerciceCompl.EstPointable = compteSource.CompteInfosExerciceCompl.EstPointable;
                    nouveauCompte.CompteInfosExerciceCompl.AccesAssistantRapprochement = compteSource.CompteInfosExerciceCompl.AccesAssistantRapprochement;
                    nouveauCompte.CompteInfosExerciceCompl.EstTVADebit = compteSource.CompteInfosExerciceCompl.EstTVADebit;
                }
            }
        }

        /// <summary>
        /// Initialise les comptes avec les paramètres de saisie du compte.
        /// </summary>
        /// <param name="nouveauCompte"></param>
        /// <param name="compteSource"></param>
        private static void InitialiserNouveauCompteCopierInfosParametresSaisie(Compte nouveauCompte, Compte compteSource)
        {
            if (compteSource != null)
            {
                if (compteSource.CompteParamSaisie != null)
                {
                    nouveauCompte.CompteParamSaisie.EstArretColonneTVA = compteSource.CompteParamSaisie.EstArretColonneTVA;
                    nouveauCompte.CompteParamSaisie.TVADefautId = compteSource.CompteParamSaisie.TVADefautId;
                    nouveauCompte.CompteParamSaisie.EstAccesColonneTVA = compteSource.CompteParamSaisie.EstAccesColonneTVA;
                    nouveauCompte.CompteParamSaisie.SensSaisieCpt = compteSource.CompteParamSaisie.SensSaisieCpt;
                }
            }
        }

        /// <summary>
        /// Gère les propriétés du nouveau compte (Structure si EstStructure vaut Oui) concernées par les comptes analytiques
        /// On stocke l'information simplement dans le compte, s'il a une analytique ou non
        /// </summary>
        /// <param name="nouveauCompte"></param>
        /// <param name="compteSource"></param>
        private static void InitialiserNouveauCompteCopierInfosAnalytiques(Compte nouveauCompte, Compte compteSource)
        {
            if (compteSource != null)
            {
                if (compteSource.CompteInfosCompl != null)
                {
                    nouveauCompte.CompteInfosCompl.EstStructure = compteSource.CompteInfosCompl.EstStructure;
                }
            }
        }

        /// <summary>
        /// Recherche les comptes avec la même racine que le numéro de compte spécifié
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <param name="comptesDossier"></param>
        /// <param name="comptesEtalon"></param>
        /// <param name="fournisseur"></param>
        /// <param name="toutRecuperer"></param>
        /// <param name="typeCompte"></param>
        /// <returns></returns>
        public static BusinessResult<List<Compte>> RechercherComptesAvecRadical(string numeroCompte,
                                                                                  List<Compte> comptesDossier,
                                                                                  List<CompteEtalon> comptesEtalon,
                                                                                  IFournisseurDonneesParametresGeneraux fournisseur,
                                                                                  bool toutRecuperer,
                                                                                  TypeCompte? typeCompte)
        {
            BusinessResult<List<Compte>> retVal = new BusinessResult<List<Compte>>();
            retVal.Value = new List<Compte>();

            if (!string.IsNullOrWhiteSpace(numeroCompte))
            {
                //Recherche du numéro de compte mais en ignorant les positions de fin à 0
                Match match = Regex.Match(numeroCompte, @"([A-Z0-9]*?)([0]*)$", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
                // Group 1 is the number without its trailing zeros. Example: "4110000" gives
                // "411". The lazy group with '$' makes every trailing '0' go to group 2.
                string numeroRecherche = match.Groups.Count > 0 ? match.Groups[1].Value : numeroCompte;
                // The search drops one character per pass until something matches or the root is
                // empty. Example: "41150" tries "41115" ... no: it tries "4115", then "411", then
                // "41", then "4".
                while (retVal.Value.IsNullOrEmpty() && !numeroRecherche.IsNullOrEmpty())
                {
                    //On cherche d'abord dans le dossier, en vérifiant le type de compte
                    foreach (Compte cpte in comptesDossier)
                    {
                        // Each candidate is compared after padding the root with '0' to that
                        // candidate's own length, so accounts of any length can match.
                        if (string.Equals(cpte.CompteInfosBase.Compte, CompleterCompte(numeroRecherche, CaractereCompletionCompte0, cpte.CompteInfosBase.Compte.Length)))
                        {
                            if (!typeCompte.HasValue || (typeCompte.HasValue && typeCompte.Value == cpte.CompteInfosBase.TypeCompte))
                            {
                                retVal.Value.Add(cpte);
                                if (!toutRecuperer)
                                {
                                    return retVal;
                                }
                            }
                        }
                    }

                    // Catalogue accounts are read only when nothing was found in the file at this
                    // length, or when every match is wanted.
                    if (retVal.Value.IsNullOrEmpty() || toutRecuperer)
                    {
                        //Sinon on cherche dans l'étalon
                        foreach (CompteEtalon cpteEtalon in comptesEtalon)
                        {
                            if (string.Equals(cpteEtalon.Compte, CompleterCompte(numeroRecherche, CaractereCompletionCompte0, cpteEtalon.Compte.Length)))
                            {
                                if (!typeCompte.HasValue || (typeCompte.HasValue && typeCompte.Value == cpteEtalon.TypeCompte))
                                {
                                    // Each catalogue match is loaded through the data provider. A
                                    // load failure stops the search and returns what was found so
                                    // far.
                                    var resultCompte = fournisseur.ChargerCompteEtalon(cpteEtalon.DomaineEtalonId, cpteEtalon.DossierEtalonId, cpteEtalon.CompteEtalonId);
                                    retVal.Merge(resultCompte);
                                    if (!retVal.IsSuccess)
                                    {
                                        return retVal;
                                    }

                                    retVal.Value.Add(resultCompte.Value);
                                    if (!toutRecuperer)
                                    {
                                        return retVal;
                                    }
                                }
                            }
                        }
                    }
                    numeroRecherche = numeroRecherche.Substring(0, numeroRecherche.Length - 1);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Verifie que le numéro de compte donné existe dans la liste fournie avec un type autre que centralisateur.
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <param name="listeCompte"></param>
        /// <returns></returns>
        public static bool EstCompteCentralisateurExistantAutreTypeDansListeCompte(string numeroCompte, List<Compte> listeCompte)
        {
            // True only when the number exists in the list with a type other than central. A null
            // or empty list gives false.
            return listeCompte.IsNotNullOrEmpty() && listeCompte.Any(c => c.CompteInfosBase.Compte.Equals(numeroCompte) && !c.CompteInfosBase.TypeCompte.Equals(TypeCompte.Centralisateur));
        }

        /// <summary>
        /// Initialise les informations étalons du nouveau compte
        /// </summary>
        /// <param name="saisieCompte"></param>
        /// <param name="numeroCompte"></param>
        public static void InitialiserNouveauCompteInfosEtalon(SaisieCompte saisieCompte, string numeroCompte)
        {
            // New catalogue information allows every journal type and both entry directions.
            saisieCompte.InfosEtalon = new CompteInfosEtalon();
            saisieCompte.InfosEtalon.ListeTypeJnlAutorises = new List<TypeJournal>(Enum.GetValues(typeof(TypeJournal)).Cast<TypeJournal>());
            saisieCompte.InfosEtalon.NbChiffreCreationSousCpt = 0;
            saisieCompte.InfosEtalon.EstAutoriseSaisieEcri = true;
            saisieCompte.InfosEtalon.EstAutoriseSaisieEcriCredit = true;
            saisieCompte.InfosEtalon.EstAutoriseSaisieEcriDebit = true;
            //Le compte est autorisé à la création de sous-comptes s'il est composé de caractères non numériques ou s'il se termine par un zéro
            saisieCompte.InfosEtalon.EstAutoriseCreerSousCpt = Regex.Match(numeroCompte, @"[^0-9]+", RegexOptions.None, Constants.RegexDefaultMatchTimeout).Success
                                                                || numeroCompte[numeroCompte.Length - 1] == CaractereCompletionCompte0;
            // Overwrites the 0 set above with the computed digit count.
            saisieCompte.InfosEtalon.NbChiffreCreationSousCpt = CalculerNbChiffresCreationSousCpt(numeroCompte);
        }

        /// <summary>
        /// Method returning a new instance of selected CompteInfosEtalon.
        /// </summary>
        /// <param name="compteInfosEtalon"></param>
        /// <returns></returns>
        public static CompteInfosEtalon DupliquerCompteInfosEtalon(CompteInfosEtalon compteInfosEtalon)
        {
            // Lists are copied into new list objects so that the two catalogue records can be
            // changed apart. Null lists become empty lists.
            return new CompteInfosEtalon {
                EstAutoriseCreerSousCpt = compteInfosEtalon.EstAutoriseCreerSousCpt,
                EstAutoriseSaisieEcri = compteInfosEtalon.EstAutoriseSaisieEcri,
                EstAutoriseSaisieEcriCredit = compteInfosEtalon.EstAutoriseSaisieEcriCredit,
                EstAutoriseSaisieEcriDebit = compteInfosEtalon.EstAutoriseSaisieEcriDebit,
                ListeCompteInfosEtalonAna = compteInfosEtalon.ListeCompteInfosEtalonAna != null ? compteInfosEtalon.ListeCompteInfosEtalonAna.ToList() : new List<LigneCtrlCptAnaActi>(),
                ListeTypeJnlAutorises = compteInfosEtalon.ListeTypeJnlAutorises != null ? compteInfosEtalon.ListeTypeJnlAutorises.ToList() : new List<TypeJournal>(),
                NbChiffreCreationSousCpt = compteInfosEtalon.NbChiffreCreationSousCpt
            };
        }

        /// <summary>
        /// Calcul le nombre de chiffres autorisés pour la création des sous cpt (en fonction du paramétrage du catalogue)
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <returns></returns>
        public static int CalculerNbChiffresCreationSousCpt(string numeroCompte)
        {
            //  le nombre max de chiffres pour les sous comptes ne peut dépasser la longueur du compte +1
            return Math.Min(PositionPremiereValeurAutoriseeSousCompte(numeroCompte), numeroCompte.Length + 1);
        }

        /// <summary>
        /// Recherche un compte passé en paramètre dans la liste des comptes étalon.
        /// S'il n'est pas trouvé on va à la recherche du compte immédiatement inférieur
        /// </summary>
        /// <param name="numeroRecherche"></param>
        /// <param name="listeCompteEtalon"></param>
        /// <param name="estVerificationDroitObligatoire"></param>
        /// <param name="tailleNumeroCompteDossier"></param>
        /// <returns></returns>
        public static BusinessResult<CompteEtalon> RechercherCompteEtalon(string numeroRecherche, IEnumerable<CompteEtalon> listeCompteEtalon, bool estVerificationDroitObligatoire, int tailleNumeroCompteDossier)
        {
            BusinessResult<CompteEtalon> retVal = new BusinessResult<CompteEtalon>();
            // retVal.IsSuccess is always true on a new result. The real guard is the non-empty
            // list.
            if (retVal.IsSuccess && listeCompteEtalon != null && listeCompteEtalon.Any())
            {
                // Numbers are brought to the catalogue length of 10 before the exact search.
                numeroRecherche = MettreAJourLongueurCompte(numeroRecherche, CaractereCompletionCompte.Compte0, TailleNumeroCompteEtalon);
                retVal.Value = RechercherCompteEtalonExact(numeroRecherche, listeCompteEtalon);
                if (retVal.Value == null)
                {
                    //Si la recherche ne donne rien on vérifie dans les règles du code alpha si le compte n'existe pas (affectation par défaut compte MANUELCAISSECHEQUE par ex)
                    if (EstCompteAlpha(numeroRecherche))
                    {
                        retVal.Value = RechercherCompteEtalonParCodeAlpha(numeroRecherche, listeCompteEtalon);
                    }

                    //Si on n'a toujours pas le compte on va chercher le premier compte dont la racine est identique
                    if (retVal.Value == null)
                    {
                        var cpteRacine = RechercherCompteEtalonRacine(numeroRecherche, listeCompteEtalon);
                        if (cpteRacine != null)
                        {
                            // With rights checking, a root match is returned only when sub-account
                            // creation is allowed. Otherwise the value is cleared and a creation
                            // error is added.
                            if (estVerificationDroitObligatoire)
                            {
                                //On effectue les controles uniquement quand l'utilisateur en fait la demande
                                BusinessResult<bool> autorisableACreerSouscompte = EstPossibleCreerSousCompte(numeroRecherche, cpteRacine);
                                retVal.Merge(autorisableACreerSouscompte);
                                // On success the root match is returned. On refusal the value is
                                // cleared. Callers treat a null value as "no catalogue account".
                                if (!autorisableACreerSouscompte.Value)
                                {
                                    retVal.AddError(BusinessErrorKindsCompta.Comptes.CreationInterditeParamEtalon, ComptesErrorsCodes.CreationSousCompteNonAutorisee, numeroRecherche);
                                    retVal.Value = null;
                                }
                                else
                                {
                                    retVal.Value = cpteRacine;
                                }
                            }
                            else
                            {
                                retVal.Value = cpteRacine;
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Recherche un compte étalon pour harmonisation selon une règle dérogatoire/spécifique. Recheche d'abord sur le numéro
        /// réel puis si non trouvé sur une valeur ajustée à la longueur du catalogue (cf TailleNumeroCompteEtalon)
        /// </summary>
        /// <param name="numeroRecherche"></param>
        /// <param name="listeCompteEtalon"></param>
        /// <returns></returns>
        public static CompteEtalon RechercherCompteEtalonPourHarmonisation(string numeroRecherche, IEnumerable<CompteEtalon> listeCompteEtalon)
        {
            CompteEtalon compteEtalon = null;
            if (!listeCompteEtalon.IsNullOrEmpty())
            {
                // The exact number is tried first. The padded form is tried only when the length
                // differs from 10.
                compteEtalon = RechercherCompteEtalonExact(numeroRecherche, listeCompteEtalon);
                if (compteEtalon == null && numeroRecherche.Length != TailleNumeroCompteEtalon)
                {
                    numeroRecherche = MettreAJourLongueurCompte(numeroRecherche, CaractereCompletionCompte.Compte0, TailleNumeroCompteEtalon);
                    compteEtalon = RechercherCompteEtalonExact(numeroRecherche, listeCompteEtalon);
                }
            }
            return compteEtalon;
        }

        /// <summary>
        /// Recherche dans une liste de compte catalogue si un des résultats correspond exactement au numéro recherché. Si oui le compte
        /// est renvoyé, si non null est renvoyé.
        /// </summary>
        /// <param name="numeroRecherche"></param>
        /// <param name="listeCompteEtalon"></param>
        /// <returns></returns>
        private static CompteEtalon RechercherCompteEtalonExact(string numeroRecherche, IEnumerable<CompteEtalon> listeCompteEtalon)
        {
            //Complète le numéro recherché à la longueur des comptes du catalogue
            numeroRecherche = CompleterCompte(numeroRecherche, CaractereCompletionCompte.Compte0, TailleNumeroCompteEtalon);
            return listeCompteEtalon.FirstOrDefault(c => string.Compare(c.Compte, numeroRecherche, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// Recherche dans une liste de compte étalon si un des résultats à une racine correspondant au numéro recherché. Le résultat le plus
        /// proche sera renvoyé.
        /// </summary>
        /// <param name="numeroRecherche"></param>
        /// <param name="listeCompteEtalon"></param>
        /// <returns></returns>
        public static CompteEtalon RechercherCompteEtalonRacine(string numeroRecherche, IEnumerable<CompteEtalon> listeCompteEtalon)
        {
            CompteEtalon cpteEtalon = null;

            if (!string.IsNullOrEmpty(numeroRecherche) && listeCompteEtalon != null && listeCompteEtalon.Any())
            {
                //Tri préalable des comptes du catalogue
                listeCompteEtalon = listeCompteEtalon.OrderBy(c => c.Compte);

                //On récupère uniquement les comptes commençant par le premier caractère de la racine demandée
                var listeCompteEtalonfiltree = listeCompteEtalon.Where(c => c.Compte[0].Equals(numeroRecherche[0])).ToList();

                if (!listeCompteEtalonfiltree.IsNullOrEmpty())
                {
                    // Each pass removes the last character. Example: "4115" tries a prefix of
                    // "4115000000", then "4110000000", "4100000000" and "4000000000".
                    while (cpteEtalon == null && numeroRecherche.Length > 0)
                    {
                        //Si le compte est numérique, on complète le compte et on vérifie si il existe un compte dont l'id commence par la racine demandé
                        if(!EstCompteAlpha(numeroRecherche))
                        {
                            // Numeric roots are padded to 10, so StartsWith here works as an
                            // equality test on padded catalogue numbers.
                            cpteEtalon = listeCompteEtalonfiltree.FirstOrDefault(c => c.Compte.StartsWith(CompleterCompte(numeroRecherche, CaractereCompletionCompte.Compte0, TailleNumeroCompteEtalon), StringComparison.OrdinalIgnoreCase));
                        }
                        else //Si le compte est alphanumérique, on prend le premier résultat identique
                        {
                            // Alpha roots need an exact match, ignoring case.
                            cpteEtalon = listeCompteEtalonfiltree.FirstOrDefault(c => c.Compte.Equals(numeroRecherche, StringComparison.OrdinalIgnoreCase));
                        }

                        //On tronque le numéro de recherche
                        numeroRecherche = numeroRecherche.Tronquer(numeroRecherche.Length - 1);
                    }
                }
            }
            return cpteEtalon;
        }

        /// <summary>
        /// Recherche compte dans une liste de compte à partir du code alpha fourni.
        /// </summary>
        /// <param name="codeAlpha"></param>
        /// <param name="listeComptes"></param>
        /// <returns></returns>
        private static Compte RechercherCompteParCodeAlpha(string codeAlpha, IEnumerable<Compte> listeComptes)
        {
            // Comparison ignores case. Accounts with a null code never match a non-null code.
            var cpte = listeComptes.FirstOrDefault(cpt => string.Equals(codeAlpha, cpt.CompteInfosBase.CodeAlpha, StringComparison.OrdinalIgnoreCase));
            return cpte;
        }

        /// <summary>
        /// Recherche compte dans une liste de compte étalon à partir du code alpha fourni.
        /// </summary>
        /// <param name="codeAlpha"></param>
        /// <param name="listeComptesEtalon"></param>
        /// <returns></returns>
        private static CompteEtalon RechercherCompteEtalonParCodeAlpha(string codeAlpha, IEnumerable<CompteEtalon> listeComptesEtalon)
        {
            var cpte = listeComptesEtalon.FirstOrDefault(cpt => string.Equals(codeAlpha, cpt.CodeAlpha, StringComparison.OrdinalIgnoreCase));
            return cpte;
        }

        /// <summary>
        /// Retourne le numero de compte recherché par son code alpha dans la liste fournie ou Null s il n'existe pas
        /// </summary>
        /// <param name="codeAlpha"></param>
        /// <param name="listeComptes"></param>
        /// <param name="listeComptesEtalon"></param>
        /// <returns></returns>
        private static string RechercherNumeroCompteParCodeAlpha(string codeAlpha, IEnumerable<Compte> listeComptes, IEnumerable<CompteEtalon> listeComptesEtalon)
        {
            // File accounts win over catalogue accounts for the same alpha code.
            string numeroCompte = null;
            Compte compteTr = RechercherCompteParCodeAlpha(codeAlpha, listeComptes);
            if (compteTr != null)
            {
                numeroCompte = compteTr.CompteInfosBase.Compte;
            }
            else
            {
                CompteEtalon compteEtalonTr = RechercherCompteEtalonParCodeAlpha(codeAlpha, listeComptesEtalon);
                if (compteEtalonTr != null)
                {
                    numeroCompte = compteEtalonTr.Compte;
                }
            }
            return numeroCompte;
        }

        /// <summary>
        /// Recherche le compte centralisateur d'un compte
        /// </summary>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="numeroCompte"></param>
        /// <param name="tailleNumeroCompte"></param>
        /// <param name="fournisseurDonnees"></param>
        /// <returns></returns>
        public static BusinessResult<string> RechercherCompteCentralisateurDeCompte(Guid dossierId, Guid exerciceId, string numeroCompte, int tailleNumeroCompte, IFournisseurDonneesParametresGeneraux fournisseurDonnees)
        {
            BusinessResult<string> retVal = new BusinessResult<string>();
            var resultCompteDossier = fournisseurDonnees.DonnerListeComptes(dossierId, exerciceId);
            retVal.Merge(resultCompteDossier);
            if (retVal.IsSuccess && resultCompteDossier.Value != null)
            {
                var resultEtalon = fournisseurDonnees.DonnerListeComptesEtalon(dossierId);
                retVal.Merge(resultEtalon);
                if (retVal.IsSuccess && resultEtalon.Value != null)
                {
                    // Candidates are the number itself when numeric, then each shorter numeric
                    // prefix padded with '0' to the file length. Example with length 8, "41112":
                    // "41112", "41110000", "41100000", "41000000", "40000000".
                    List<string> comptesPotentiels = new List<string>();
                    if (EstCompteNumerique(numeroCompte))
                    {
                        comptesPotentiels.Add(numeroCompte);
                    }

                    int nbCaracCpte = numeroCompte.Length;
                    for (int i = 1; i < nbCaracCpte; i++)
                    {
                        //On tronque le compte, s'il est numérique il y a des chances que ce soit un compte tiers
                        numeroCompte = numeroCompte.Tronquer(numeroCompte.Length - 1);
                        if (EstCompteNumerique(numeroCompte))
                        {
                            comptesPotentiels.Add(CompleterCompte(numeroCompte, null, tailleNumeroCompte));
                        }
                    }

                    //Avec les comptes complétés, on vérifie si l'un des comptes est centralisateur soit dans le dossier, soit dans les catalogues
                    foreach (var compte in comptesPotentiels.Distinct())
                    {
                        Compte compteDeCompte = resultCompteDossier.Value.FirstOrDefault(
                            c => string.Equals(compte, c.CompteInfosBase.Compte, StringComparison.OrdinalIgnoreCase));
                        if (compteDeCompte != null
                            && compteDeCompte.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur)
                        {
                            retVal.Value = compte;
                            break;
                        }
                        // The catalogue answer only counts when it is central and its first
                        // tailleNumeroCompte characters equal the candidate.
                        var retEtalon = RechercherCompteEtalon(compte, resultEtalon.Value, false, tailleNumeroCompte);
                        retVal.Merge(retEtalon);
                        if (retEtalon.IsSuccess && retEtalon.Value != null
                            && retEtalon.Value.TypeCompte == TypeCompte.Centralisateur
                            && string.Equals(retEtalon.Value.Compte.Substring(0, tailleNumeroCompte), compte))
                        {
                            retVal.Value = compte;
                            break;
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Recherche un compte par son numéro
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="listeCompte"></param>
        /// <param name="longueurCompteDossier"></param>
        /// <returns></returns>
        public static Compte RechercherCompteParNumero(string numero, IEnumerable<Compte> listeCompte, int longueurCompteDossier)
        {
            // An exact match is tried first. A number resized to the file length is tried second.
            Compte compte = RechercherCompteParNumero(numero, listeCompte);
            if (compte == null)
            {
                //Si compte pas trouvé, essai en retaillant le numéro à la longueur des comptes du dossier
                string numeroRetaille = CompteRules.MettreAJourLongueurCompte(numero, null, longueurCompteDossier);
                compte = listeCompte.Where(c => c.CompteInfosBase.Compte.Equals(numeroRetaille)).FirstOrDefault();
            }

            return compte;
        }

        /// <summary>
        /// Recherche un compte par son numéro.
        /// </summary>
        /// <param name="numero"></param>
        /// <param name="listeCompte"></param>
        /// <returns></returns>
        public static Compte RechercherCompteParNumero(string numero, IEnumerable<Compte> listeCompte)
        {
            // Matching is exact and case-sensitive.
            var cpte = listeCompte.Where(c => c.CompteInfosBase.Compte.Equals(numero)).FirstOrDefault();
            return cpte;
        }

        /// <summary>
        /// Renvoie la liste de numéro de compte depuis une liste d'id
        /// </summary>
        /// <param name="listeComptes"></param>
        /// <param name="listeCptId"></param>
        /// <returns></returns>
        public static List<String> DonnerListeNumeroDepuisListeId(List<Compte> listeComptes, List<Guid> listeCptId)
        {
            return listeComptes.Where(cpt => listeCptId.Contains(cpt.Id)).Select(cpt => cpt.CompteInfosBase.Compte).ToList();
        }

        /// <summary>
        /// Renvoi la liste Id depuis une liste de numero
        /// </summary>
        /// <param name="listeComptes"></param>
        /// <param name="listeNumCompte"></param>
        /// <returns></returns>
        public static List<Guid> DonnerListeIdDepuisListeNumero(List<Compte> listeComptes, List<String> listeNumCompte)
        {
            return listeComptes.Where(cpt => listeNumCompte.Contains(cpt.CompteInfosBase.Compte)).Select(cpt => cpt.Id).ToList();
        }

        public static Guid? DonnerIdDepuisNumero(List<Compte> listeComptes, String numeroCompte)
        {
            // SingleOrDefault throws when two accounts share the number. No match gives null,
            // because the projection is to Guid and a missing entry defaults to Guid.Empty... no:
            // the projection is Guid, so a missing entry gives Guid.Empty rather than null.
            return listeComptes.Where(cpt => Object.Equals(cpt.CompteInfosBase.Compte, numeroCompte)).Select(cpt => cpt.Id).SingleOrDefault();
        }

        public static Compte DonnerCompteDepuisId(List<Compte> listeComptes, Guid id)
        {
            // SingleOrDefault throws when ids repeat. No match gives null.
            return listeComptes.Where(cpt => Object.Equals(cpt.Id, id)).SingleOrDefault();
        }

        /// <summary>
        /// Méthode construisant un dictionnaire associant un id de compte à l'id de son compte centralisateur
        /// </summary>
        /// <param name="listeCompte">Liste des comptes du dossier</param>
        /// <returns></returns>
        public static Dictionary<System.Guid, System.Guid?> ConstruireDicoCptIdCptCentralisateurId(List<Compte> listeCompte)
        {
            // An account listed twice keeps the last value, because the indexer overwrites it.
            Dictionary<System.Guid, System.Guid?> dicoCptIdCptCentrId = new Dictionary<Guid, Guid?>();
            if (!listeCompte.IsNullOrEmpty())
            {
                foreach (var cpt in listeCompte)
                {
                    // Accounts with no complement part map to null.
                    dicoCptIdCptCentrId[cpt.Id] = cpt.CompteInfosCompl?.CompteCentralisateurId;
                }
            }
            return dicoCptIdCptCentrId;
        }

        public static List<System.Guid> FiltrerListeCptIdSelonDicoCptCentralisateur(Dictionary<System.Guid, System.Guid?> dicoCptIdCptCentrId, List<System.Guid> listeCptId)
        {
            // Returns null, not an empty list, when no id is given.
            List<System.Guid> retVal = null;
            if (!listeCptId.IsNullOrEmpty())
            {
                retVal = new List<Guid>(listeCptId);
                if (!dicoCptIdCptCentrId.IsNullOrEmpty())
                {
                    // Central ids of accounts outside listeCptId are removed, so a central account
                    // stays only when all its listed auxiliary accounts are in the list.
                    // List.Remove removes only the first copy of each.
                    var diff = dicoCptIdCptCentrId.Keys.Except(listeCptId);
                    if (!diff.IsNullOrEmpty())
                    {
                        foreach (var cptId in diff)
                        {
                            var cptCentrId = dicoCptIdCptCentrId[cptId];
                            if (!cptCentrId.IsNullOrEmpty())
                            {
                                retVal.Remove(cptCentrId.Value);
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Methode retournant une instance dupliquée du compte passé en paramètre.
        /// </summary>
        /// <param name="identifiantNouveauCompte"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="compte"></param>
        /// <param name="tailleNumeroCompteDossier"></param>
        /// <param name="typeCompte"></param>
        /// <returns></returns>
        public static Compte DupliquerCompte(Guid identifiantNouveauCompte, Guid dossierId, Guid exerciceId, Compte compte, int tailleNumeroCompteDossier, TypeCompte typeCompte)
        {
            // Linked ids are read up front. Empty Guids count as missing and become null in the
            // copy.
            Guid? idCompteCentralisateurASauvegarder = null;
            if (compte.CompteInfosCompl != null && !compte.CompteInfosCompl.CompteCentralisateurId.IsNullOrEmpty())
                idCompteCentralisateurASauvegarder = compte.CompteInfosCompl.CompteCentralisateurId.Value;

            Guid? idCompteLieASauvegarder = null;
            if (compte.CompteInfosCompl != null && !compte.CompteInfosCompl.CompteLieId.IsNullOrEmpty())
                idCompteLieASauvegarder = compte.CompteInfosCompl.CompteLieId.Value;

            Guid? idTvaASauvegarder = null;
            if (compte.CompteParamSaisie != null && !compte.CompteParamSaisie.TVADefautId.IsNullOrEmpty())
                idTvaASauvegarder = compte.CompteParamSaisie.TVADefautId.Value;

            Compte nouveauCompte = new Compte();
            nouveauCompte.Id = identifiantNouveauCompte;
            nouveauCompte.ExerciceId = exerciceId;
            nouveauCompte.DossierId = dossierId;
            if (compte.CompteInfosBase != null)
            {
                String numCpt = compte.CompteInfosBase.Compte.Trim();
                if (typeCompte != TypeCompte.Auxiliaire)
                {
                    // Non-auxiliary numbers are resized to the target file length. Auxiliary
                    // numbers keep their trimmed form.
                    numCpt = MettreAJourLongueurCompte(numCpt, tailleNumeroCompteDossier);
                }
                nouveauCompte.CompteInfosBase = new CompteInfosBase
                {
                    Compte = numCpt,
                    CodeAlpha = compte.CompteInfosBase.CodeAlpha,
                    TypeCompte = compte.CompteInfosBase.TypeCompte,
                    EstCompteGC = compte.CompteInfosBase.EstCompteGC
                };
            }
            if (compte.CompteInfosCompl != null)
            {
                nouveauCompte.CompteInfosCompl = new CompteInfosCompl
                {
                    EstStructure = compte.CompteInfosCompl.EstStructure,
                    EstCentralisationGL = compte.CompteInfosCompl.EstCentralisationGL,
                    CompteCentralisateurId = idCompteCentralisateurASauvegarder,
                    CompteLieId = idCompteLieASauvegarder,
                    EstPrisEnDas2 = compte.CompteInfosCompl.EstPrisEnDas2,
                    CptRefTraitement = compte.CompteInfosCompl.CptRefTraitement,
                    CategorieId = compte.CompteInfosCompl.CategorieId
                };
            }
            if (compte.CompteCommentaire != null)
            {
                nouveauCompte.CompteCommentaire = new CompteCommentaire
                {
                    Commentaire = compte.CompteCommentaire.Commentaire
                };
            }
            if (compte.CompteParamSaisie != null)
            {
                nouveauCompte.CompteParamSaisie = new CompteParamSaisie
                {
                    CompteAssocieCredit = compte.CompteParamSaisie.CompteAssocieCredit,
                    CompteAssocieDebit = compte.CompteParamSaisie.CompteAssocieDebit,
                    EstAccesColonneTVA = compte.CompteParamSaisie.EstAccesColonneTVA,
                    EstArretColonneTVA = compte.CompteParamSaisie.EstArretColonneTVA,
                    Libelle = compte.CompteParamSaisie.Libelle,
                    SensSaisieCpt = compte.CompteParamSaisie.SensSaisieCpt,
                    TVADefautId = idTvaASauvegarder,
                    TypeTauxTVADefautCode = compte.CompteParamSaisie.TypeTauxTVADefautCode,
                    TypeRgltId = compte.CompteParamSaisie.TypeRgltId,
                    UniteDelaiApresFinDecadeId = compte.CompteParamSaisie.UniteDelaiApresFinDecadeId,
                    UniteDelaiApresDtFactureId = compte.CompteParamSaisie.UniteDelaiApresDtFactureId,
                    CptBanqueRgltId = compte.CompteParamSaisie.CptBanqueRgltId,
                    TypeDelaiRgltId = compte.CompteParamSaisie.TypeDelaiRgltId,
                    DelaiApresDtFacture = compte.CompteParamSaisie.DelaiApresDtFacture,
                    DelaiApresFinDecade = compte.CompteParamSaisie.DelaiApresFinDecade,
                    EstAlimentationAutoListeLibMvt = compte.CompteParamSaisie.EstAlimentationAutoListeLibMvt
                };
                // Movement labels get new ids, so the copy does not collide with the source's
                // rows.
                if (compte.CompteParamSaisie.ListeCompteLibelleMouvement != null)
                {
                    nouveauCompte.CompteParamSaisie.ListeCompteLibelleMouvement = new List<CompteLibelleMouvement>();
                    foreach (var libelleMvt in compte.CompteParamSaisie.ListeCompteLibelleMouvement)
                    {
                        nouveauCompte.CompteParamSaisie.ListeCompteLibelleMouvement.Add(new CompteLibelleMouvement()
                        {
                            Id = Guid.NewGuid(),
                            Libelle = libelleMvt.Libelle
                        });
                    }
                }
                // Translated labels are copied only when entry settings exist, because this block
                // sits inside that check.
                if (compte.ListeLibelleTraduit != null)
                {
                    nouveauCompte.ListeLibelleTraduit = new List<LibelleTraduit>();
                    nouveauCompte.ListeLibelleTraduit.AddRange(compte.ListeLibelleTraduit);
                }
            }
            // Exercise data is copied through DupliquerCompteInfoExo, which renews the extra data
            // ids.
            var compteInfoExo = DupliquerCompteInfoExo(compte);
            nouveauCompte.CompteInfosExercice = compteInfoExo.CompteInfosExercice;
            nouveauCompte.CompteInfosExerciceCompl = compteInfoExo.CompteInfosExerciceCompl;
            nouveauCompte.ListeDonneeExtraCompta = compteInfoExo.ListeDonneeExtraCompta;

            if (compte.CompteZonesLibres != null)
            {
                if (nouveauCompte.CompteZonesLibres == null)
                {
                    nouveauCompte.CompteZonesLibres = new CompteZonesLibres();
                }
                nouveauCompte.CompteZonesLibres.ZoneLibre1 = compte.CompteZonesLibres.ZoneLibre1;
                nouveauCompte.CompteZonesLibres.ZoneLibre2 = compte.CompteZonesLibres.ZoneLibre2;
                nouveauCompte.CompteZonesLibres.ZoneLibre3 = compte.CompteZonesLibres.ZoneLibre3;
            }

            return nouveauCompte;
        }

        /// <summary>
        /// Méthode de duplication des données d'extra-comptabilité
        /// </summary>
        /// <param name="compte">Compte source</param>
        /// <returns>Nouveau compte avec les données remplies</returns>
        public static Compte DupliquerCompteInfoExo(Compte compte)
        {
            Compte nouveauCompte = new Compte();

            // Extra comptabilité
            if (compte.CompteInfosExercice != null)
            {
                // Only the label of the exercise part is carried over. Balances and other year
                // values start fresh.
                nouveauCompte.CompteInfosExercice = new CompteInfosExercice()
                {
                    Libelle = compte.CompteInfosExercice.Libelle
                };
            }

            // Complement extra comptabilité
            if (compte.CompteInfosExerciceCompl != null)
            {
                nouveauCompte.CompteInfosExerciceCompl = new CompteInfosExerciceCompl()
                {
                    EstLettrable = compte.CompteInfosExerciceCompl.EstLettrable,
                    EstLettrableAuto = compte.CompteInfosExerciceCompl.EstLettrableAuto,
                    DernierCodeLettrage = compte.CompteInfosExerciceCompl.DernierCodeLettrage,
                    EstTVADebit = compte.CompteInfosExerciceCompl.EstTVADebit,
                    EstDetailANNonLettres = compte.CompteInfosExerciceCompl.EstDetailANNonLettres,
                    EstPointable = compte.CompteInfosExerciceCompl.EstPointable,
                    IdFonctionnelCycle = compte.CompteInfosExerciceCompl.IdFonctionnelCycle,
                    AccesAssistantRapprochement = compte.CompteInfosExerciceCompl.AccesAssistantRapprochement
                };
            }

            // Données extra comptabilité
            if (compte.ListeDonneeExtraCompta != null)
            {
                nouveauCompte.ListeDonneeExtraCompta = new List<CompteDonneeExtraCompta>();
                foreach (var donneeExtraItem in compte.ListeDonneeExtraCompta)
                {
                    CompteDonneeExtraCompta nouvelleDonnee = new CompteDonneeExtraCompta
                    {
                        Id = Guid.NewGuid(),
                        Libelle = donneeExtraItem.Libelle,
                        TypeAutreDonneeCpt = donneeExtraItem.TypeAutreDonneeCpt,
                        Unite = donneeExtraItem.Unite,
                        EstSaisie = donneeExtraItem.EstSaisie,
                        EstCumulable = donneeExtraItem.EstCumulable,
                        Format = donneeExtraItem.Format
                    };
                    nouveauCompte.ListeDonneeExtraCompta.Add(nouvelleDonnee);
                }
            }
            return nouveauCompte;
        }

        /// <summary>
        /// Initialise les propriétes du compte disponible à partir du compte source.
        /// </summary>
        /// <param name="idNouveauCompte"></param>
        /// <param name="numeroNouveauCompte"></param>
        /// <param name="compteOrigine"></param>
        /// <param name="longueurCompteDossier"></param>
        public static Compte InitialiserNouveauComteDepuisCompteOrigine(Guid idNouveauCompte, string numeroNouveauCompte, Compte compteOrigine, int longueurCompteDossier)
        {
            //Reprend les propriétés du compte de manière standard 
            Compte compteInitial = DupliquerCompte(idNouveauCompte, compteOrigine.DossierId, compteOrigine.ExerciceId, compteOrigine, longueurCompteDossier, compteOrigine.CompteInfosBase.TypeCompte);
            // The number replaces the resized one from DupliquerCompte as typed, with no resizing.
            compteInitial.CompteInfosBase.Compte = numeroNouveauCompte;
            //Si le compte d'origine n'est pas auxiliaire mais que l'on veut le copier dans un compte alphanumérique
            if (CompteRules.EstCompteAlpha(numeroNouveauCompte) && compteOrigine.CompteInfosBase.TypeCompte != TypeCompte.Auxiliaire)
            {
                compteInitial.CompteInfosBase.TypeCompte = TypeCompte.Auxiliaire;
            }

            // The alpha code is cleared, so the new account does not reuse the source's unique
            // code.
            compteInitial.CompteInfosBase.CodeAlpha = null;

            if (!compteOrigine.ListeParamSaisieAffectation.IsNullOrEmpty())
                compteInitial.ListeParamSaisieAffectation = compteOrigine.ListeParamSaisieAffectation;

            return compteInitial;
        }

        /// <summary>
        /// Vérifie qu'il est possible de créer un sous-compte ou non en fonction des paramètres d'étalon saisis
        /// </summary> 
        /// <param name="numeroCompte">Compte saisi par l'utilisateur</param>
        /// <param name="listeComptesEtalon">Liste des comptes étalons</param>
        /// <returns>Possible ou non de rechercher un sous-compte</returns>
        public static bool EstPossibleCreerSousCompte(string numeroCompte, List<CompteEtalon> listeComptesEtalon)
        {
            //Si le compte ne correspond pas exactement à un compte etalon mais que l'on met une racine on regarde si l'on peut en créer un nouveau
            CompteEtalon cpteEtalon = RechercherCompteEtalonExact(numeroCompte, listeComptesEtalon);
            // An exact catalogue match, or no root match at all, counts as allowed.
            if (cpteEtalon == null)
            {
                cpteEtalon = RechercherCompteEtalonRacine(numeroCompte, listeComptesEtalon);
                if (cpteEtalon != null)
                {
                    return EstPossibleCreerSousCompte(numeroCompte, cpteEtalon).Value;
                }
            }

            //Le compte existe donc on peut le renvoyer quand même
            return true;
        }

        /// <summary>
        /// Vérifie qu'il est possible de créer un sous-compte ou non en fonction des paramètres d'étalon saisis
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <param name="listeCompteEtalon"></param>
        /// <param name="listeDossierEtalon"></param>
        /// <returns></returns>
        public static bool EstPossibleCreerSousCompte(string numeroCompte, List<CompteEtalon> listeCompteEtalon, List<DossierEtalon> listeDossierEtalon)
        {
            //Si le compte ne correspond pas exactement à un compte etalon mais que l'on met une racine on regarde si l'on peut en créer un nouveau
            CompteEtalon cptEtalon = RechercherCompteEtalonExact(numeroCompte, listeCompteEtalon);
            if (cptEtalon == null)
            {
                cptEtalon = RechercherCompteEtalonRacine(numeroCompte, listeCompteEtalon);
                if (cptEtalon != null)
                {
                    // The catalogue file whose id matches gives the blocking setting. When none
                    // matches, the check runs without a condition.
                    return EstPossibleCreerSousCompte(numeroCompte, cptEtalon, listeDossierEtalon.FirstOrDefault(d => d.Id.IsEqual(cptEtalon.DossierEtalonId))).Value;
                }
            }

            //Le compte existe donc on peut le renvoyer quand même
            return true;
        }

        /// <summary>
        /// Vérifie qu'il est possible de créer un sous-compte ou non en fonction des paramètres d'étalon saisis
        /// </summary>
        /// <param name="numeroRecherche"></param>
        /// <param name="cptEtalon"></param>
        /// <param name="dossierEtalon"></param>
        /// <returns></returns>
        public static BusinessResult<bool> EstPossibleCreerSousCompte(string numeroRecherche, CompteEtalon cptEtalon, DossierEtalon dossierEtalon)
        {
            BusinessResult<bool> bresBcreationSousCompte = new BusinessResult<bool>();
            bresBcreationSousCompte.Value = true;

            #region Controles

            // A missing catalogue account or missing catalogue information is treated as a caller
            // error and throws.
            if (cptEtalon == null || cptEtalon.CompteInfosEtalon == null)
            {
                throw new ArgumentNullException("cptEtalon", "CompteRules.CreationSousComptePossible");
            }

            #endregion

            //On valide la création de sous compte si la propriété du catalogue le permet ou sans condition (valeur par défaut).
            if ((dossierEtalon != null) ? dossierEtalon.Proprietes.CpteblocageSaisieSiCreationImpossible : true)
            {
                // No sub-account flag, or a digit count of 0, refuses creation. These are
                // warnings, so IsSuccess may stay true and callers must read Value.
                if (!cptEtalon.CompteInfosEtalon.EstAutoriseCreerSousCpt || (cptEtalon.CompteInfosEtalon.NbChiffreCreationSousCpt.HasValue && cptEtalon.CompteInfosEtalon.NbChiffreCreationSousCpt == 0))
                {
                    bresBcreationSousCompte.Value = false;
                    bresBcreationSousCompte.Violations.Add(BusinessErrorKindsCompta.Comptes.SousCompteNonAutorise, BusinessViolationLevel.Warning, ComptesErrorsCodes.CreationSousCompteNonAutorise);
                    return bresBcreationSousCompte;
                }

                if (cptEtalon.CompteInfosEtalon.NbChiffreCreationSousCpt.HasValue)
                {
                    String racineAutoriseeAuto;
                    // The allowed root is the first digit count minus one characters of the
                    // catalogue number. Example: "4110000000" with 4 gives "411", so "41150" is
                    // allowed and "41250" is refused.
                    if (cptEtalon.Compte.Length >= cptEtalon.CompteInfosEtalon.NbChiffreCreationSousCpt - 1)
                    {
                        racineAutoriseeAuto = cptEtalon.Compte.Substring(0, cptEtalon.CompteInfosEtalon.NbChiffreCreationSousCpt.Value - 1);
                    }
                    else
                    {
                        racineAutoriseeAuto = cptEtalon.Compte;
                    }
                    bresBcreationSousCompte.Value = !string.IsNullOrEmpty(numeroRecherche) && numeroRecherche.StartsWith(racineAutoriseeAuto, StringComparison.OrdinalIgnoreCase);
                    if (!bresBcreationSousCompte.Value)
                    {
                        bresBcreationSousCompte.Violations.Add(BusinessErrorKindsCompta.Comptes.SousCompteNonAutorise, BusinessViolationLevel.Warning, ComptesErrorsCodes.NbChiffreCreationSousCptImpossible);
                    }
                }
            }
            return bresBcreationSousCompte;
        }

        /// <summary>
        /// Vérifie qu'il est possible de créer un sous-compte ou non en fonction des paramètres d'étalon saisis
        /// </summary>
        /// <param name="numeroRecherche"></param>
        /// <param name="cptEtalon"></param>
        /// <returns></returns>
        public static BusinessResult<bool> EstPossibleCreerSousCompte(string numeroRecherche, CompteEtalon cptEtalon)
        {
            return EstPossibleCreerSousCompte(numeroRecherche, cptEtalon, null);
        }

        /// <summary>
        /// Retourne du numéro de chiffre où commence la première valeur autorisée (différente de zéro).
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static int PositionPremiereValeurAutoriseeSousCompte(string compte)
        {
            int nbZero = 0;

            // Reverse here is an extension on string returning a string. Trailing zeros are
            // counted from the end.
            string compteAInverser = compte.Reverse();
            for (int i = 0; i < compteAInverser.Length; i++)
            {
                if (compteAInverser[i] != '0')
                {
                    break;
                }
                nbZero++;
            }
            // Example: "4110000000" has 7 trailing zeros, so 10 - 7 + 1 = 4. An all-zero number
            // gives 1.
            return compte.Length - nbZero + 1;
        }

        /// <summary>
        /// Retourne le compte donnée extra compta du type passé en paramètre
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="typeAutreDonneeCpt"></param>
        /// <returns></returns>
        public static CompteDonneeExtraCompta ObtenirCptDonneeExtraCompta(Compte compte, TypeAutreDonneeCpt typeAutreDonneeCpt)
        {
            // Returns a new empty item when none matches, never null. With several items of the
            // type, the last one wins.
            CompteDonneeExtraCompta retVal = new CompteDonneeExtraCompta();
            if (compte.ListeDonneeExtraCompta != null)
            {
                foreach (var donnee in compte.ListeDonneeExtraCompta)
                {
                    if (donnee.TypeAutreDonneeCpt == typeAutreDonneeCpt)
                    {
                        retVal = donnee;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Méthode créant la clé d'un Compte.
        /// </summary>
        /// <param name="exerciceId"></param>
        /// <param name="compteId"></param>
        /// <returns></returns>
        public static EntityKey CreerEntityKey(Guid exerciceId, Guid compteId)
        {
            EntityKey entityKey = new EntityKey(typeof(Compte));
            // Key order is Id then ExerciceId. Accounts are keyed per fiscal year.
            entityKey.AddValue("Id", compteId);
            entityKey.AddValue("ExerciceId", exerciceId);
            return entityKey;
        }

        /// <summary>
        /// Methode filtrant les comptes correspondants au filtre sur le debit.
        /// </summary>
        /// <param name="estTVADebit"></param>
        /// <param name="cachedResult"></param>
        /// <returns></returns>
        public static IEnumerable<Compte> FiltrerComptesTVADebit(bool? estTVADebit, IEnumerable<Compte> cachedResult)
        {
            // A null filter value keeps the list as it is. Accounts with no exercise complement
            // are dropped when filtering.
            if (cachedResult != null && cachedResult.Any() && estTVADebit.HasValue)
            {
                cachedResult = cachedResult.Where(cpt => cpt.CompteInfosExerciceCompl != null && cpt.CompteInfosExerciceCompl.EstTVADebit == estTVADebit.Value);
            }
            return cachedResult;
        }

        /// <summary>
        /// Méthode filtrant la liste des comptes en fonction des argument de filtre
        /// </summary>
        /// <param name="estLettrable"></param>
        /// <param name="estLettrableAuto"></param>
        /// <param name="cachedResult"></param>
        /// <returns></returns>
        public static IEnumerable<Compte> FiltrerComptesLettrables(Boolean? estLettrable, Boolean? estLettrableAuto, IEnumerable<Compte> cachedResult)
        {
            if (cachedResult != null && cachedResult.Any())
            {
                // When both filters are true, each filter also accepts accounts that have the
                // other flag, so "letterable or auto-letterable" accounts pass.
                if (estLettrable.HasValue)
                {
                    cachedResult = cachedResult.Where(
                                    cpt => cpt.CompteInfosExerciceCompl != null
                                    && (cpt.CompteInfosExerciceCompl.EstLettrable == estLettrable.Value
                                    || (estLettrable.GetValueOrDefault() && estLettrableAuto.HasValue && estLettrableAuto.Value && cpt.CompteInfosExerciceCompl.EstLettrableAuto)));
                }
                if (estLettrableAuto.HasValue)
                {
                    cachedResult = cachedResult.Where(
                                    cpt => cpt.CompteInfosExerciceCompl != null
                                    && (cpt.CompteInfosExerciceCompl.EstLettrableAuto == estLettrableAuto.Value
                                    || (estLettrableAuto.GetValueOrDefault() && estLettrable.HasValue && estLettrable.Value && cpt.CompteInfosExerciceCompl.EstLettrable)));
                }
            }
            return cachedResult;
        }

        /// <summary>
        /// Methode filtrant la liste des comptes en fonction du cycle de révision ou des intervalles fournis.
        /// </summary>
        /// <param name="listeCompteCandidat"></param>
        /// <param name="listeIntervalleCompte"></param>
        /// <param name="cycleRevisionId"></param>
        /// <returns></returns>
        public static IEnumerable<Compte> FiltrerListeComptesCandidatsGL(IEnumerable<Compte> listeCompteCandidat, List<IntervalleCompte> listeIntervalleCompte, Guid? cycleRevisionId)
        {
            List<Compte> retVal = new List<Compte>();
            if (!listeCompteCandidat.IsNullOrEmpty())
            {
                foreach (var compteCandidat in listeCompteCandidat)
                {
                    // A cycle match wins over the intervals. An account with a cycle that differs
                    // is not checked against the intervals.
                    if (!cycleRevisionId.IsNullOrEmpty() && !compteCandidat.CompteInfosExerciceCompl.IdFonctionnelCycle.IsNullOrEmpty())
                    {
                        if (Equals(cycleRevisionId.Value, compteCandidat.CompteInfosExerciceCompl.IdFonctionnelCycle.Value))
                        {
                            retVal.Add(compteCandidat);
                        }
                    }
                    else if (!listeIntervalleCompte.IsNullOrEmpty() && IntervalleRules.EstDansIntervalle(compteCandidat.CompteInfosBase.Compte, listeIntervalleCompte))
                    {
                        retVal.Add(compteCandidat);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Methode évaluant les droits concernant le libellé du compte.
        /// </summary>
        /// <param name="exercice"></param>
        /// <param name="libelleCompte"></param>
        /// <returns></returns>
        public static RightType EvaluerDroitLibelleCompte(Exercice exercice, string libelleCompte)
        {
            if (exercice != null)
            {
                // A label is required in an open year, and in an annex year only while it is still
                // empty. Every other case is read-only.
                if (exercice.EtatExerciceId == EtatExercice.Ouvert || (exercice.EtatExerciceId == EtatExercice.Annexe && string.IsNullOrWhiteSpace(libelleCompte)))
                {
                    return RightType.Update;
                }
            }
            return RightType.ReadOnly;
        }

        /// <summary>
        /// Method testant si le type du compte est modifiable.
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="tailleNoCompte"></param>
        /// <returns></returns>
        public static bool EstTypeCompteModifiable(Compte compte, short tailleNoCompte)
        {
            //On vérifie juste le numéro de compte
            //Pour un cpt auxiliaire, le numéro doit en plus avoir la longueur des comptes du dossier
            return compte != null && compte.CompteInfosBase != null && System.Text.RegularExpressions.Regex.Match(compte.CompteInfosBase.Compte, @"^\d+$", RegexOptions.None, Constants.RegexDefaultMatchTimeout).Success
                && (compte.CompteInfosBase.TypeCompte != TypeCompte.Auxiliaire ||
                    (compte.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire && !string.IsNullOrEmpty(compte.CompteInfosBase.Compte) && compte.CompteInfosBase.Compte.Length == tailleNoCompte));
        }

        /// <summary>
        /// Method testant si le type de compte est modifiable.
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="tailleNoCompte"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static BusinessResult EstTypeCompteModifiable(Compte compte, short tailleNoCompte, IFournisseurDonneesComptesBase fournisseur)
        {
            BusinessResult retVal = new BusinessResult();
            bool estTypeCompteNonModifiable = false;
            if (compte != null)
            {
                // Only auxiliary and central accounts can be blocked. General accounts always
                // pass.
                switch (compte.CompteInfosBase.TypeCompte)
                {
                    case TypeCompte.Auxiliaire:
                        estTypeCompteNonModifiable = string.IsNullOrEmpty(compte.CompteInfosBase.Compte)
                                                        || !Regex.Match(compte.CompteInfosBase.Compte, @"^\d+$", RegexOptions.None, Constants.RegexDefaultMatchTimeout).Success
                                                        || (compte.CompteInfosBase.Compte.Length != tailleNoCompte);
                        break;
                    case TypeCompte.Centralisateur:
                        // A central account with at least one auxiliary account cannot change
                        // type, because its auxiliary accounts would lose their central link.
                        BusinessResult<bool> resComptes = fournisseur.CompteCentralisateurAComptesAuxiliaires(compte.DossierId, compte.Id);
                        retVal.Merge(resComptes);
                        estTypeCompteNonModifiable = (retVal.IsSuccess && resComptes.Value);
                        break;
                }

            }
            if (estTypeCompteNonModifiable)
            {
                retVal.AddError(() => compte.CompteInfosBase.TypeCompte, BusinessErrorKindsCompta.Common.DonneeIncorrecte,
                                    ComptesErrorsCodes.TypeCompteNonModifiable);
            }
            return retVal;
        }

        /// <summary>
        /// Method testant si le type du compte est valide.
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static BusinessResult EstTypeCompteVerifie(Compte compte)
        {
            // Typed as a bool result, but the value is never set. Only errors matter.
            BusinessResult<bool> retVal = new BusinessResult<bool>();
            if (!EstCompteCentralisateurValide(compte))
            {
                retVal.AddError(() => compte.CompteInfosCompl.CompteCentralisateurId, BusinessErrorKindsCompta.Comptes.CompteCentralisateurObligatoire,
                                    ComptesErrorsCodes.CompteCentralisateurObligatoire);
            }
            return retVal;
        }

        /// <summary>
        /// Method testant si le compte lié existe et est différent du compte courant.
        /// </summary>
        /// <param name="compteIdEnCours"></param>
        /// <param name="compteId"></param>
        /// <param name="dossierId"></param>
        /// <param name="exerciceId"></param>
        /// <param name="fournisseur"></param>
        /// <returns></returns>
        public static BusinessResult<bool> EstCompteLieCompteCourant(Guid compteIdEnCours, Guid compteId, Guid dossierId, Guid exerciceId, IFournisseurDonneesComptes fournisseur)
        {
            BusinessResult<bool> brEstCompteLie = new BusinessResult<bool>();
            brEstCompteLie.Value = false;
            // An empty id means no linked account, which is valid, and Value stays false.
            if (!compteId.IsNullOrEmpty())
            {
                // The provider result replaces the starting one, so its messages are kept.
                brEstCompteLie = fournisseur.CompteExiste(dossierId, exerciceId, compteId);
                if (brEstCompteLie.IsSuccess)
                {
                    if (!brEstCompteLie.Value)
                    {
                        brEstCompteLie.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CompteInexistant");
                        // Value true here means "an error was raised", not "the account exists".
                        brEstCompteLie.Value = true;
                    }
                    else if (Guid.Equals(compteIdEnCours, compteId))
                    {
                        brEstCompteLie.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePCForm.CompteSimilaireCoursParametrage");
                        brEstCompteLie.Value = true;
                    }
                }
            }
            return brEstCompteLie;
        }

        /// <summary>
        /// Method retournant les lignes d'affectation analytique du compte fourni pour l'axe de recherche transmis en paramètre.
        /// </summary>
        /// <param name="compte"></param>
        /// <param name="axeRechercheId"></param>
        /// <returns></returns>
        public static IEnumerable<ILigneAffectationAnalytique> ObtenirAffectationsAnalytiques(Compte compte, Guid axeRechercheId)
        {
            IEnumerable<ILigneAffectationAnalytique> retVal = null;
            if (compte != null && compte.ListeParamSaisieAffectation != null && compte.ListeParamSaisieAffectation.Count > 0)
            {
                ParamSaisieAffectation affectation = compte.ListeParamSaisieAffectation.FirstOrDefault(a => a.AxeId.IsEqual(axeRechercheId));
                if (affectation != null)
                {
                    retVal = affectation.ListeLigneAffectationAnalytique;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Create a new instance of SaisieCompteInfosTiers from ConteneurSaisieTiers instance
        /// </summary>
        /// <param name="tiers"></param>
        /// <returns></returns>
        public static SaisieCompteInfosTiers ConstruireSaisieCompteInfosTiers(ConteneurSaisieTiers tiers)
        {
            SaisieCompteInfosTiers saisieCompteInfosTiers = new SaisieCompteInfosTiers();
            if (tiers != null)
            {
                // An enterprise wins over a natural person when both are present.
                if (tiers.Entreprise != null)
                {
                    CompleterSaisieCompteInfosTiers(saisieCompteInfosTiers, tiers.Entreprise);
                }
                else
                {
                    CompleterSaisieCompteInfosTiers(saisieCompteInfosTiers, tiers.PersonnePhysique);
                }

                CompleterSaisieCompteInfosTiersAvecSpecificitesRoleTiers(saisieCompteInfosTiers, tiers);
            }
            return saisieCompteInfosTiers;
        }

        /// <summary>
        ///  Method filling entity SaisieCompteInfosTiers from entreprise
        /// </summary>
        /// <param name="tiersACompleter"></param>
        /// <param name="entreprise"></param>
        private static void CompleterSaisieCompteInfosTiers(SaisieCompteInfosTiers tiersACompleter, Entreprise entreprise)
        {
            if (entreprise != null)
            {
                tiersACompleter.Id = entreprise.Id;
                tiersACompleter.Coordonnees = entreprise.Coordonnees;
                if (entreprise.Description != null)
                {
                    tiersACompleter.InfosIdentification = new SaisieCompteInfosTiersIdentification();
                    tiersACompleter.Adresse = entreprise.Description.AdresseSiegeSocial;
                    // Named enterprises use their trade name. Other types use the person's last
                    // name.
                    if (entreprise.Description.TypeEntreprise == TypeDenomination.Societe)
                    {
                        tiersACompleter.InfosIdentification.NomDenomination = entreprise.Description.Denomination;
                    }
                    else
                    {
                        tiersACompleter.InfosIdentification.NomDenomination = entreprise.Description.Nom;
                    }
                    tiersACompleter.InfosIdentification.Titre = entreprise.Description.Titre;
                    tiersACompleter.InfosIdentification.TypeDenominationTiersId = entreprise.Description.TypeEntreprise;
                    tiersACompleter.InfosIdentification.Prenom = entreprise.Description.Prenom;
                    tiersACompleter.InfosIdentification.NomCommercial = entreprise.Description.NomCommercial;
                    tiersACompleter.InfosIdentification.CategorieJuridiqueCodeInsee = entreprise.Description.CategorieJuridique;
                }
            }
        }

        /// <summary>
        /// Method filling entity SaisieCompteInfosTiers from personne
        /// </summary>
        /// <param name="tiersACompleter"></param>
        /// <param name="personne"></param>
        private static void CompleterSaisieCompteInfosTiers(SaisieCompteInfosTiers tiersACompleter, PersonnePhysique personne)
        {
            if (personne != null)
            {
                tiersACompleter.Id = personne.Id;
                tiersACompleter.Coordonnees = personne.Coordonnees;
                tiersACompleter.InfosIdentification = new SaisieCompteInfosTiersIdentification();
                // The usage name wins. Birth name is the fallback when it is missing or blank.
                if (personne.Description == null || string.IsNullOrWhiteSpace(personne.Description.NomUsage))
                {
                    tiersACompleter.InfosIdentification.NomDenomination = personne.NomNaissance;
                }
                else
                {
                    tiersACompleter.InfosIdentification.NomDenomination = personne.Description.NomUsage;
                }
                tiersACompleter.InfosIdentification.Prenom = personne.Prenom;

                if (personne.Description != null)
                {
                    tiersACompleter.Adresse = personne.Description.Adresse;
                    tiersACompleter.InfosIdentification.Titre = personne.Description.Titre;
                }
            }
        }

        /// <summary>
        /// Method filling entity SaisieCompteInfosTiers specifically for role tiers client, fournisseur, coopérateur et salarié
        /// </summary>
        /// <param name="tiersACompleter"></param>
        /// <param name="tiersSource"></param>
        private static void CompleterSaisieCompteInfosTiersAvecSpecificitesRoleTiers(SaisieCompteInfosTiers tiersACompleter, ConteneurSaisieTiers tiersSource)
        {
            // Only the first role present is used, in the order client, supplier, cooperator,
            // employee.
            if (tiersSource.Client != null)
            {
                tiersACompleter.Code = tiersSource.Client.Code;
                tiersACompleter.RoleTiersId = EnumRoleTiers.Client;
                if (tiersSource.Client.PerimetreId.HasValue)
                {
                    tiersACompleter.PerimetreId = tiersSource.Client.PerimetreId.Value;
                }
            }
            else if (tiersSource.Fournisseur != null)
            {
                tiersACompleter.Code = tiersSource.Fournisseur.Code;
                tiersACompleter.RoleTiersId = EnumRoleTiers.Fournisseur;
                if (tiersSource.Fournisseur.PerimetreId.HasValue)
                {
                    tiersACompleter.PerimetreId = tiersSource.Fournisseur.PerimetreId.Value;
                }
            }
            else if (tiersSource.Cooperateur != null)
            {
                tiersACompleter.Code = tiersSource.Cooperateur.Code;
                tiersACompleter.RoleTiersId = EnumRoleTiers.Cooperateur;
                tiersACompleter.PerimetreId = tiersSource.Cooperateur.PerimetreId;
            }
            else if (tiersSource.Salarie != null)
            {
                tiersACompleter.Code = tiersSource.Salarie.Code;
                tiersACompleter.RoleTiersId = EnumRoleTiers.Salarie;
                tiersACompleter.PerimetreId = tiersSource.Salarie.PerimetreId;
            }
        }

        /// <summary>
        /// On vérifie que les 2 premiers caractères des 2 comptes sont identiques sinon on renvoi erreur.
        /// </summary>
        /// <param name="noCompteOrigine"></param>
        /// <param name="noCompteDestinataire"></param>
        /// <returns></returns>
        public static BusinessResult<bool> ControleCptProposeANbCaracRadicalIdentiqueCptExistant(string noCompteOrigine, string noCompteDestinataire)
        {
            BusinessResult<bool> resultats = new BusinessResult<bool>();
            // Numbers shorter than two characters skip the check and pass.
            if (noCompteOrigine.Length >= 2 && noCompteDestinataire.Length >= 2)
            {
                string radicauCptOrigine = noCompteOrigine.Substring(0, 2);
                string radicauCptDestinataire = noCompteDestinataire.Substring(0, 2);

                if (!Object.Equals(radicauCptOrigine, radicauCptDestinataire))
                {
                    resultats.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.RadicauxCptsDifferents", radicauCptOrigine);
                }
            }

            return resultats;
        }

        /// <summary>
        /// Verifie que le compte centralisateur commence par 3 caractère de la racine
        /// </summary>
        /// <param name="noCompteCentralisateur"></param>
        /// <param name="noCompteDestinataire"></param>
        /// <returns></returns>
        public static BusinessResult<bool> ControleCptProposeCommencePar3CaracIdentiqCptCentralisateur(string noCompteCentralisateur, string noCompteDestinataire)
        {
            BusinessResult<bool> resultats = new BusinessResult<bool>();
            // An empty central number is an error, because an auxiliary account always needs one.
            // Short numbers skip the three-character check.
            if (!noCompteCentralisateur.IsNullOrEmpty())
            {
                if (noCompteCentralisateur.Length >= 3 && noCompteDestinataire.Length >= 3)
                {
                    string premiers3CaracCptCentra = noCompteCentralisateur.Substring(0, 3);
                    string premiers3CaracCptDest = noCompteDestinataire.Substring(0, 3);

                    if (!Object.Equals(premiers3CaracCptCentra, premiers3CaracCptDest))
                    {
                        resultats.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.3PremiersCaracCompteCentralisateur", premiers3CaracCptCentra);
                    }
                }
            }
            else
            {
                resultats.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.CptAuxTjsRattacheCptCentralisateur");
            }

            return resultats;
        }

        /// <summary>
        /// Verifie la taille du compte auxilliaire sup à la taille du radical
        /// </summary>
        /// <param name="noCompteDestinataire"></param>
        /// <param name="nbCaracRadicalTiers"></param>
        /// <returns></returns>
        public static BusinessResult ControleTailleCptAuxSupRadical(string noCompteDestinataire, int nbCaracRadicalTiers)
        {
            BusinessResult resultats = new BusinessResult();

            // An auxiliary number must be strictly longer than the radical. Example: radical 3
            // refuses "411" and accepts "4111".
            if (noCompteDestinataire.Length <= nbCaracRadicalTiers)
            {
                resultats.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.TailleCptAuxSupRadical", nbCaracRadicalTiers);
            }

            return resultats;
        }

        /// <summary>
        /// Verifie que le radical du compte centralisateur est conservé s'il possède des comptes auxiliaires
        /// </summary>
        /// <param name="noCompteOrigine"></param>
        /// <param name="noCompteDest"></param>
        /// <param name="nbCaracRadicalTiers"></param>
        /// <param name="possedeCptAux"></param>
        /// <returns></returns>
        public static BusinessResult ControleTailleCptCentraSupRadical(string noCompteOrigine, string noCompteDest, int nbCaracRadicalTiers, bool possedeCptAux)
        {
            BusinessResult resultats = new BusinessResult();
            // Both numbers must be at least nbCaracRadicalTiers long, or Substring throws. The
            // check itself only applies when auxiliary accounts exist.
            string racineCptOrigine = noCompteOrigine.Substring(0, nbCaracRadicalTiers);
            string racineCptDest = noCompteDest.Substring(0, nbCaracRadicalTiers);

            if (possedeCptAux && !String.Equals(racineCptOrigine, racineCptDest))
            {
                resultats.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.TailleCptCentraSupRadical", noCompteOrigine, racineCptOrigine);
            }

            return resultats;
        }

        /// <summary>
        /// Verifie que le compte de destination est centralisateur si le compte d'origine possède des comptes auxiliaires
        /// </summary>
        /// <param name="estCompteDestCentralisateur"></param>
        /// <param name="cptOriPossedeCompteAuxiliaire"></param>
        /// <param name="noCompteOrigine"></param>
        /// <returns></returns>
        public static BusinessResult VerifieEstCompteCentralisateurAvecCompteAuxiliaire(bool estCompteDestCentralisateur, bool cptOriPossedeCompteAuxiliaire, string noCompteOrigine)
        {
            BusinessResult resultats = new BusinessResult();

            if (!estCompteDestCentralisateur && cptOriPossedeCompteAuxiliaire)
            {
                resultats.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.CptCentraAvecCptAux", noCompteOrigine);
            }

            return resultats;
        }

        /// <summary>
        /// Permet d'obtenir la liste complete des comptes auxilliaires associé à compteCentralisateur
        /// </summary>
        /// <param name="listeCompte"> La liste des comptes du dossier</param>
        /// <param name="compteCentralisateur">Le compte centralisateur pour lequel les comptes auxiliaires sont à renvoyer</param>
        /// <returns></returns>
        public static List<Compte> ObtenirListeCompteAuxiliaireCompteCentralisateur(List<Compte> listeCompte, Compte compteCentralisateur)
        {
            // Guid.Equals here is object.Equals, so a null central id never matches.
            return listeCompte.Where(c => c.CompteInfosCompl != null
                                       && Guid.Equals(c.CompteInfosCompl.CompteCentralisateurId, compteCentralisateur.Id)).ToList();
        }

        /// <summary>
        /// Verifie que le compte n'est pas un GC
        /// </summary>
        /// <param name="compte"></param>
        public static BusinessResult EstCompteGC(Compte compte)
        {
            BusinessResult resultats = new BusinessResult();

            if (compte != null && compte.CompteInfosBase != null && compte.CompteInfosBase.EstCompteGC)
            {
                resultats.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.RecodificationDepuisGC");
            }

            return resultats;
        }

        /// <summary>
        /// Vérifie si le type de compte passé en paramètre correspond à un compte de tiers et auxiliaire
        /// </summary>        
        /// <param name="estCompteTiers"></param>
        /// <param name="estCompteAuxilliaire"></param>
        /// <returns></returns>
        public static BusinessResult EstCompteTiersAuxilliaire(bool estCompteTiers, bool estCompteAuxilliaire)
        {
            BusinessResult resultats = new BusinessResult();

            if (!(estCompteTiers && estCompteAuxilliaire))
            {
                resultats.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.CompteTiersAuxiliaire");
            }

            return resultats;
        }


        /// <summary>
        /// Verifie que le compte de destination est autorisé dans les comptes TVA si le compte d'origine est reférencé dans un code TVA.
        /// </summary>
        /// <param name="noCompteDestination"></param>
        /// <param name="estCptOrigineReferenceDsTVA"></param>
        /// <param name="intervalleATester"></param>
        /// <param name="noCompteOrigine"></param>
        /// <returns></returns>
        public static BusinessResult EstCptDestAutoriseTVA(string noCompteDestination, bool estCptOrigineReferenceDsTVA, IntervalleCompte intervalleATester, string noCompteOrigine)
        {
            BusinessResult resultats = new BusinessResult();

            if (estCptOrigineReferenceDsTVA && !IntervalleRules.EstDansIntervalle(noCompteDestination, intervalleATester))
            {
                resultats.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.RecodificationCompte.CptDestAutoriseTVA", noCompteOrigine);
            }
            return resultats;
        }

        /// <summary>
        /// Creation de la nouvelle liste d'association pour un nouveau compte en fonction d'une liste à dupliquer. Le dossier,
        /// le compte et l'axe associés sont remplacés par leurs correspondants.
        /// </summary>
        /// <param name="listeADupliquer"></param>
        /// <param name="dossierCibleId"></param>
        /// <param name="dicoCorrespIdAxe"></param>
        /// <param name="dicoCorrespIdCompte"></param>
        /// <returns></returns>
        public static List<LigneCtrlCptAnaActi> DupliquerListeCtrlCptAnaActi(List<LigneCtrlCptAnaActi> listeADupliquer, Guid dossierCibleId, Dictionary<Guid, Guid> dicoCorrespIdAxe, Dictionary<Guid, Guid> dicoCorrespIdCompte)
        {
            List<LigneCtrlCptAnaActi> nouvelleListe = null;
            if (listeADupliquer != null && listeADupliquer.HasElement())
            {
                nouvelleListe = new List<LigneCtrlCptAnaActi>();
                foreach (var itemAssocitationACopier in listeADupliquer)
                {
                    // The items are changed in place and reused, so the source list sees the new
                    // file, account and axis ids.
                    itemAssocitationACopier.DossierId = dossierCibleId;
                    Guid nvelIdCompte;
                    Guid nvelIdAxe;
                    // Ids with no mapping keep their old value.
                    if (dicoCorrespIdCompte.TryGetValue(itemAssocitationACopier.CompteId, out nvelIdCompte))
                    {
                        itemAssocitationACopier.CompteId = nvelIdCompte;
                    }
                    if (dicoCorrespIdAxe.TryGetValue(itemAssocitationACopier.AnaAxeId, out nvelIdAxe))
                    {
                        itemAssocitationACopier.AnaAxeId = nvelIdAxe;
                    }
                    nouvelleListe.Add(itemAssocitationACopier);
                }
            }
            // Returns null, not an empty list, for an empty input.
            return nouvelleListe;
        }

        /// <summary>
        /// Creation de la nouvelle liste d'association pour un nouveau compte en fonction d'une liste à dupliquer (Cas des cptes clonés)
        /// Le compte associé est remplacé par le compte cible.
        /// </summary>
        /// <param name="listeADupliquer"></param>
        /// <param name="compteCibleId"></param>
        /// <returns></returns>
        public static List<LigneCtrlCptAnaActi> DupliquerListeCtrlCptAnaActi(List<LigneCtrlCptAnaActi> listeADupliquer, Guid compteCibleId)
        {
            List<LigneCtrlCptAnaActi> nouvelleListe = null;
            if (listeADupliquer != null && listeADupliquer.HasElement())
            {
                nouvelleListe = new List<LigneCtrlCptAnaActi>();
                foreach (var itemAssocitationACopier in listeADupliquer)
                {
                    // As above, the source items are changed in place.
                    itemAssocitationACopier.CompteId = compteCibleId;
                    nouvelleListe.Add(itemAssocitationACopier);
                }
            }
            return nouvelleListe;
        }

        /// <summary>
        /// Mise à jour de l'ordre en fonction des nouveau ListeCtrlCptAnaActi delete ou add
        /// </summary>
        /// <param name="listeCtrlCptAnaActi"></param>
        public static void MettreAjourOrdreListeCtrlCptAnaActi(List<LigneCtrlCptAnaActi> listeCtrlCptAnaActi)
        {
            if (listeCtrlCptAnaActi != null)
            {
                // Order numbers restart from 1 and follow list order.
                short ordre = 1;
                foreach (var item in listeCtrlCptAnaActi)
                {
                    item.Ordre = ordre++;
                }
            }
        }

        private static int TriParNumeroCompte(Compte cpt1, Compte cpt2)
        {
            // Ordinal sort, so digits come before letters and upper case before lower case.
            return cpt1.CompteInfosBase.Compte.CompareTo(cpt2.CompteInfosBase.Compte, StringComparison.Ordinal);
        }

        private static int TriParNumeroCompteEtalon(CompteEtalon cpt1, CompteEtalon cpt2)
        {
            return cpt1.Compte.CompareTo(cpt2.Compte, StringComparison.Ordinal);
        }

        /// <summary>
        /// Methode retournant les bornes de comptes
        /// </summary>
        /// <param name="fournisseurDonnees"></param>
        /// <param name="dossierId"></param>
        /// <param name="estEtalon"></param>
        /// <param name="exerciceId"></param>
        /// <returns></returns>
        public static BusinessResult<List<string>> RechercheBornesCompte(IFournisseurDonneesParametresGeneraux fournisseurDonnees, Guid dossierId, bool estEtalon, Guid? exerciceId)
        {
            BusinessResult<List<string>> results = new BusinessResult<List<string>>();
            results.Value = new List<string>();
            if (!estEtalon)
            {
                // The fiscal year is needed to read file accounts, but not catalogue accounts.
                if (!exerciceId.HasValue)
                {
                    throw new ArgumentException("ExerciceId is missing");
                }
                var resultCompteDossier = fournisseurDonnees.DonnerListeComptes(dossierId, exerciceId.Value);
                results.Merge(resultCompteDossier);
                if (resultCompteDossier.IsSuccess && resultCompteDossier.Value != null && resultCompteDossier.Value.Count > 0)
                {
                    // The provider's list is sorted in place, and the first and last numbers
                    // become the lower and upper bounds.
                    resultCompteDossier.Value.Sort(TriParNumeroCompte);
                    results.Value.Add(resultCompteDossier.Value.First().CompteInfosBase.Compte);
                    results.Value.Add(resultCompteDossier.Value.Last().CompteInfosBase.Compte);
                }
            }
            else
            {
                var resultCompteEtalon = fournisseurDonnees.DonnerListeComptesEtalon(dossierId);
                results.Merge(resultCompteEtalon);
                if (resultCompteEtalon.IsSuccess && resultCompteEtalon.Value != null && resultCompteEtalon.Value.Count > 0)
                {
                    resultCompteEtalon.Value.Sort(TriParNumeroCompteEtalon);
                    results.Value.Add(resultCompteEtalon.Value.First().Compte);
                    results.Value.Add(resultCompteEtalon.Value.Last().Compte);
                }
            }
            return results;
        }

        /// <summary>
        /// Find the first central compte whose radical matches the given account number
        /// </summary>
        /// <param name="numeroCompte"></param>
        /// <param name="listeCompte"></param>
        /// <param name="nbCaracRadicalTiers"></param>
        /// <returns></returns>
        public static Compte ObtenirCompteCentralisateur(string numeroCompte, List<Compte> listeCompte, int nbCaracRadicalTiers)
        {
            Compte compteCentralisateur = null;
            if (!listeCompte.IsNullOrEmpty())
            {
                //On prend le premier compte central existant
                var radicalNouveauCompte = numeroCompte.Length >= nbCaracRadicalTiers ? numeroCompte.Substring(0, nbCaracRadicalTiers) : numeroCompte;
                if (!string.IsNullOrEmpty(radicalNouveauCompte))
                {
                    //Detection des comptes centralisateurs commencant par racine
                    compteCentralisateur = listeCompte.FindAll(c => c.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur && string.Equals(c.CompteInfosBase.Compte.Substring(0, nbCaracRadicalTiers), radicalNouveauCompte)).OrderBy(c => c.CompteInfosBase.Compte).FirstOrDefault();
                }
            }

            return compteCentralisateur;
        }

        /// <summary>
        /// Test whether on compte auxiliaire et on compte  centralisateur est valide en fonction du radical tiers
        /// </summary>
        /// <param name="compteCentralisateur"></param>
        /// <param name="compteAuxiliaire"></param>
        /// <param name="nbCaracRadicalTiers"></param>
        /// <returns></returns>
        public static bool EstCptCentralisateurCptAuxiliaireValide(Compte compteCentralisateur, Compte compteAuxiliaire, int nbCaracRadicalTiers)
        {
            string noCptCentralisateur = compteCentralisateur.CompteInfosBase.Compte;
            string noCptCompteAuxiliaire = compteAuxiliaire.CompteInfosBase.Compte;

            // Both types must be right and both numbers at least as long as the radical, with the
            // radicals equal and case-sensitive.
            return compteCentralisateur.CompteInfosBase.TypeCompte == TypeCompte.Centralisateur
                    && compteAuxiliaire.CompteInfosBase.TypeCompte == TypeCompte.Auxiliaire
                    && noCptCentralisateur.Length >= nbCaracRadicalTiers
                    && noCptCompteAuxiliaire.Length >= nbCaracRadicalTiers
                    && Object.Equals(noCptCentralisateur.Substring(0, nbCaracRadicalTiers), noCptCompteAuxiliaire.Substring(0, nbCaracRadicalTiers));
        }

        public static BusinessResult ValiderChargementListeCompte(int nombreCompte)
        {
            BusinessResult businessResult = new BusinessResult();

            // More than NBOPERATIONMAX (1000) accounts is refused. Exactly 1000 passes.
            if (nombreCompte > NBOPERATIONMAX)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.TVAs.Parametrages.Erreurs.ErreurNombreCompteTropEleve");
            }
            return businessResult;
        }

        public static readonly int LIMITEPAGINATION = 2000;

        public static readonly int NBOPERATIONMAX = 1000;

        public static readonly int NBLIBMAX = 50;

        /// <summary>
        /// Test whether Compte n'excede pas 10 cars
        /// </summary>
        /// <param name="compte"></param>
        /// <returns></returns>
        public static BusinessResult EstTailleCompteAutorise(string compte)
        {
            BusinessResult businessResult = new BusinessResult();

            // A null account passes, because the lifted comparison gives false.
            if (compte?.Length > 10)
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.TailleCompteNonValide");
            }

            return businessResult;
        }

        public static List<Guid> ObtenirListeExerciceCreation(Guid exerciceCibleId, List<Exercice> listeExercice)
        {
            List<Guid> listeExerciceConcernee = new List<Guid>();
            // In an open year the account is created for every open year. Otherwise only for the
            // target year. ObtenirExercice must find the target year.
            if (ExerciceRules.ObtenirExercice(listeExercice, exerciceCibleId).EtatExerciceId == EtatExercice.Ouvert)
            {
                listeExerciceConcernee.AddRange(listeExercice.Where(e => e.EtatExerciceId == EtatExercice.Ouvert).Select(e => e.Id).ToList());
            }
            else
            {
                listeExerciceConcernee.Add(exerciceCibleId);
            }
            return listeExerciceConcernee;
        }

        public static BusinessResult ControlerCompteCentralisateurSansDependance(List<Compte> listeCompteCentralisateurAModifier, List<Guid> listeCptCentralisateurId)
        {
            BusinessResult ctrlCptCentralisateur = new BusinessResult();


            // The first central account that is in the protected list stops the check with one
            // error.
            if (listeCompteCentralisateurAModifier != null && listeCompteCentralisateurAModifier.Count > 0 && listeCptCentralisateurId != null && listeCptCentralisateurId.Count > 0)
            {
                foreach (Compte cpt in listeCompteCentralisateurAModifier)
                {
                    foreach (Guid compteId in listeCptCentralisateurId)
                    {
                        if (cpt.Id.Equals(compteId))
                        {
                            ctrlCptCentralisateur.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.ComptesErrors.CompteCentralisateurAssocieCompteAuxiliaireNonModifiable", cpt.CompteInfosBase.Compte);
                            return ctrlCptCentralisateur;
                        }
                    }
                }
            }

            return ctrlCptCentralisateur;
        }

        public static void ModifierTypeCompte(TypeCompte nouveauTypeCompte, List<Compte> listeComptesAModifier, Guid? compteCentralisateurId)
        {
            if (listeComptesAModifier != null && listeComptesAModifier.Count > 0)
            {
                // General and central types lose their central link. The auxiliary type takes the
                // given central id, which may be null.
                if (nouveauTypeCompte == TypeCompte.General || nouveauTypeCompte == TypeCompte.Centralisateur)
                {
                    foreach (Compte cpt in listeComptesAModifier)
                    {
                        cpt.CompteInfosBase.TypeCompte = nouveauTypeCompte;
                        cpt.CompteInfosCompl.CompteCentralisateurId = null;
                    }
                }
                else
                {
                    foreach (Compte cpt in listeComptesAModifier)
                    {
                        cpt.CompteInfosBase.TypeCompte = nouveauTypeCompte;
                        cpt.CompteInfosCompl.CompteCentralisateurId = compteCentralisateurId != null ? compteCentralisateurId : null;
                    }
                }
            }
        }

        public static BusinessResult<String> VerifierCompleterTailleCodeCompte(string code, int tailleNumeroCompte, int tailleRadicalTiersForce, string codeRadicalClient, string codeRadicalFournisseur)
        {
            BusinessResult<String> bResult = new BusinessResult<string>();
            // Codes that start with neither tiers radical are handled as accounts of the file
            // length. A null code throws on StartsWith.
            if (!code.StartsWith(codeRadicalClient) && !code.StartsWith(codeRadicalFournisseur))
            {
                // The error arguments are the forced radical size and the code.
                if (code.IsNullOrEmpty() || code.Length > tailleNumeroCompte)
                {
                    bResult.AddError(() => code, COBusinessErrorKinds.DonneeIncorrecte, tailleRadicalTiersForce.ToString(CultureInfo.CurrentCulture), code);
                }
                // Si le code est plus court, on le complète à la longueur du dossier actuel.
                else if (code.Length < tailleNumeroCompte)
                {
                    // Shorter codes are padded with '0' only when numeric. Alpha codes come back
                    // unchanged.
                    bResult.Value = MettreAJourLongueurCompte(code, tailleNumeroCompte);
                }
                else
                {
                    bResult.Value = code;
                }
            }
            else
            {
                //Verif taille compte
                if (code.Length > 10)
                {
                    bResult.AddError(() => code, COBusinessErrorKinds.DonneeIncorrecte, tailleRadicalTiersForce.ToString(CultureInfo.CurrentCulture), code);
                }
                bResult.Value = code;
            }
            return bResult;
        }

        public static BusinessResult AlimenterCptRefTraitement(Compte compte, IFournisseurDonneesParametresGeneraux fournisseurDonnees)
        {
            BusinessResult brValider = new BusinessResult();
            if (compte.CompteInfosBase!=null && compte.CompteInfosCompl!=null)
            {
                // An auxiliary account takes its central account's number as reference. Others
                // take their own number.
                if (compte.CompteInfosBase.TypeCompte==TypeCompte.Auxiliaire)
                {
                    // No central id gives Guid.Empty. The reference then stays as it was when
                    // nothing is loaded.
                    BusinessResult<Compte> brCompte = fournisseurDonnees.ChargerCompte(compte.DossierId, compte.ExerciceId, compte.CompteInfosCompl.CompteCentralisateurId.HasValue ? compte.CompteInfosCompl.CompteCentralisateurId.Value : Guid.Empty, NiveauContenuCompte.Base);
                    brValider.Merge(brCompte);
                    if (brValider.IsSuccess && brCompte.Value!=null)
                    {
                        compte.CompteInfosCompl.CptRefTraitement = brCompte.Value.CompteInfosBase.Compte;
                    }
                }
                else
                {
                    compte.CompteInfosCompl.CptRefTraitement = compte.CompteInfosBase.Compte;
                }
            }
            return brValider;
        }
    }
}
