/*
 * Holds the rules for lettering codes: the character sets and length limits, the step to the next
 * code, and checks on a single code, on the shared layout of two codes and on the order of a start
 * and an end code. Incrementing works like an odometer over uppercase letters and digits and
 * leaves the other authorised characters where they are. Each method reports problems as errors on
 * the BusinessResult it returns, and callers read IsSuccess. The methods share no state beyond the
 * read-only constants.
 */
using System;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    public static class CodeLettrageRules
    {
        #region CONSTANTES

        /// <summary>
        /// IncrementerCodeLettrage only changes these characters, and they are the only ones an
        /// automatic code may contain.
        /// </summary>
        public static readonly string CaractereLettrageIncrementable = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
        /// <summary>
        /// The special set is a const declared below, so its value is already fixed while this
        /// static field initialises; manual codes may use any character from either set.
        /// </summary>
        public static readonly string CaractereLettrageAutorise = CaractereLettrageIncrementable + caractereLettrageSpecial;
        public static readonly int TailleMaxiCodeLettrageManuel = 3; // Longueur maxi en saisie du code de lettrage
        public static readonly int TailleCodeMaxi = 5;
        public static readonly int TailleCodeLettrageAuto = 3; // Longueur fixe du code de lettrage automatique (AAA  à ZZZ);
        /// <summary>
        /// An empty or null code increments to this value, and "ZZZ" wraps back to it without an
        /// error.
        /// </summary>
        public static readonly string PremierCodeLettrageAuto = "AAA"; //Premier code de lettrage automatique
        public static readonly string DernierCodeLettrageAuto = "ZZZ"; //Dernier code de lettrage automatique
        /// <summary>
        /// These are lowercase letters and punctuation. Manual codes may use them, incrementing
        /// leaves them unchanged so a carry passes over them, and automatic codes refuse them.
        /// </summary>
        const string caractereLettrageSpecial = "abcdefghijklmnopqrstuvwxyz&@+'*/-,!$%().:;<=>?";
        private const int tailleCodeMini = 1;


        #endregion CONSTANTES

        #region Lettrage auto par code


        /// <summary>
        /// Permet d'incrémenter un code de lettrage
        /// </summary>
        /// <param name="codeCourant">Le code à incrémenter</param>
        /// <returns>Le code de lettrage après incrémentation</returns>
        public static BusinessResult<string> IncrementerCodeLettrage(string codeCourant)
        {
            BusinessResult<string> br = new BusinessResult<string>();

            // A missing code starts the sequence at the first automatic code instead of failing.
            if (string.IsNullOrEmpty(codeCourant))
            {
                br.Value = CodeLettrageRules.PremierCodeLettrageAuto;
                return br;
            }

            char[] tab = codeCourant.ToCharArray();
            bool termine = false;

            // The loop walks from right to left with a carry: 'Z' becomes 'A' and '9' becomes '0',
            // and the loop moves one place left. Any other letter or digit goes up by one and ends
            // the loop. For example, "AZ9" gives '9'->'0', 'Z'->'A', 'A'->'B', so the result is
            // "BA0", and "A+Z" gives "B+A".
            for (int i = codeCourant.Length - 1; (!termine && (i >= 0)); i--)
            {
                char c = codeCourant[i];
                // char.IsUpper accepts any Unicode uppercase letter, not only A to Z.
                if (char.IsUpper(c) || char.IsDigit(c))
                {
                    if (c == 'Z')
                        tab[i] = 'A';
                    else if (c == '9')
                        tab[i] = '0';
                    else
                    {
                        // Adding one to the code point turns 'A' into 'B' and '3' into '4'. This
                        // branch is reached only for characters other than 'Z' and '9'.
                        tab[i] = (char)(char.ConvertToUtf32(codeCourant, i) + 1);
                        termine = true;
                    }
                }
                else if (caractereLettrageSpecial.IndexOf(c) != -1)
                {
                    // On conserve le caractère spécial
                    tab[i] = c;
                }
                else
                {
                    // A character that is in neither set stops the walk, and Value stays unset
                    // because the IsSuccess check below fails.
                    br.AddError(BusinessErrorKindsCompta.Lettrage.CodeLettrageCaractNonAutorise, LettrageErrorsCodes.CodeLettrageCaractNonAutorise, c);
                    break;
                }
            }

            if (br.IsSuccess)
            {
                br.Value = new string(tab);

                // An unchanged result means no letter or digit was found, as with "+&". A full
                // carry such as "ZZZ" gives "AAA", which differs from the input, so no error is
                // raised.
                if (br.Value.Equals(codeCourant))
                {
                    br.AddError(BusinessErrorKindsCompta.Lettrage.CodeLettrageNonIncrementable, LettrageErrorsCodes.CodeLettrageNonIncrementable, codeCourant);
                }
            }

            return br;
        }

        public static bool EstCodeLettrageIncrementable(string code)
        {
            // Only the last character decides: "+A" counts as incrementable, and "A+" does not.
            return !(code.IsNullOrEmpty()) && Regex.IsMatch(code, @"[A-Z0-9]$", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
        }

        public static BusinessResult VerifierStructureCodeLettrage(string code1, string code2)
        {
            BusinessResult br = new BusinessResult();
            // Codes of different lengths fail at once. At equal length, a position may differ only
            // if both characters are uppercase letters or digits, so special characters must match
            // in place. For example, "A+1" against "C+7" passes, and "A+1" against "A-1" fails.
            if (code1.Length == code2.Length)
            {
                for (int i = 0; i < code1.Length; i++)
                {
                    if (code1[i] != code2[i])
                    {
                        if (CodeLettrageRules.CaractereLettrageIncrementable.Contains(code1[i].ToString()))
                        {
                            if (CodeLettrageRules.CaractereLettrageIncrementable.Contains(code2[i].ToString()))
                            {
                                continue;
                            }
                        }
                        br.AddError(BusinessErrorKindsCompta.Lettrage.CodeLettrageStructureDifferente, LettrageErrorsCodes.CodeLettrageStructureDifferente);
                        break;
                    }
                }
            }
            else
            {
                br.AddError(BusinessErrorKindsCompta.Lettrage.CodeLettrageLongueurDifferente, LettrageErrorsCodes.CodeLettrageLongueurDifferente);
            }
            return br;
        }

        #endregion

        #region Vérification de la structure d'un code de lettrage
        public static BusinessResult VerifierCodeLettrage(string codeLettrage)
        {
            // A manual code must have 1 to TailleCodeMaxi characters, all taken from the full
            // authorised set.
            return VerifierCodeLettrageGenerique(codeLettrage, tailleCodeMini, TailleCodeMaxi, false);
        }

        /// <summary>
        /// Permet de vérifier la structure d'un code de lettrage automatique
        /// </summary>
        /// <param name="codeLettrage">Le code a vérifier</param>
        /// <returns>BR isSuccess ou Not</returns>
        public static BusinessResult VerifierCodeLettrageAutomatique(string codeLettrage)
        {
            // An automatic code must have exactly three characters, each an uppercase letter or a
            // digit.
            return VerifierCodeLettrageGenerique(codeLettrage, TailleCodeLettrageAuto, TailleCodeLettrageAuto, true);
        }

        private static BusinessResult VerifierCodeLettrageGenerique(string codeLettrage, int tailleMini, int tailleMaxi, bool estLettrageAuto)
        {
            BusinessResult br = new BusinessResult();

            if (StringHelper.IsNullOrEmpty(codeLettrage))
            {
                br.AddError(BusinessErrorKindsCompta.Lettrage.CodeLettrageVide, LettrageErrorsCodes.CodeLettrageVide);
            }
            else
            {
                // Length errors and a character error can build up on the same result. The
                // character loop still runs when the length is wrong, but it stops after the first
                // bad character.
                if (codeLettrage.Length < tailleMini)
                {
                    br.AddError(BusinessErrorKindsCompta.Lettrage.CodeLettrageTropCourt, LettrageErrorsCodes.CodeLettrageTropCourt, tailleMini);
                }
                if (codeLettrage.Length > tailleMaxi)
                {
                    br.AddError(BusinessErrorKindsCompta.Lettrage.CodeLettrageTailleMaxiDepassee, LettrageErrorsCodes.CodeLettrageTailleMaxiDepassee, tailleMaxi);
                }

                for (int i = 0; i < codeLettrage.Length; i++)
                {
                    string codeAutorise = estLettrageAuto ? CodeLettrageRules.CaractereLettrageIncrementable : CodeLettrageRules.CaractereLettrageAutorise;

                    if (codeAutorise.IndexOf(codeLettrage[i]) == -1)
                    {
                        br.AddError(BusinessErrorKindsCompta.Lettrage.CodeLettrageCaractNonAutorise, LettrageErrorsCodes.CodeLettrageCaractNonAutorise, codeLettrage[i]);
                        break;
                    }
                }
            }

            return br;
        }

        public static BusinessResult VerifierOrdre(string codeLettrageDebut, string codeLettrageFin)
        {
            BusinessResult br = new BusinessResult();

            // The ordinal comparison follows code points, so digits sort before uppercase letters
            // and those sort before lowercase. For example, "A9" comes before "AA", even though
            // incrementing "A9" gives "B0".
            if (string.Compare(codeLettrageDebut, codeLettrageFin, StringComparison.Ordinal) > 0)
            {
                br.AddError(BusinessErrorKindsCompta.Lettrage.CodeLettrageFinInferieurDebut, LettrageErrorsCodes.CodeLettrageFinInferieurDebut);
            }

            return br;
        }

        public static string ObtenirDernierCodeLettrAuto()
        {
            return CodeLettrageRules.DernierCodeLettrageAuto;
        }

        #endregion

    }
}
