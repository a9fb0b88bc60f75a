using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Static rules on a data definition's format and value: text and long-integer formats hold a
    /// digit count, and decimal formats hold "integer digits, decimal digits" such as "5,2".
    /// </summary>
    public static class DonneeDefinitionRules
    {
        /// <summary>
        /// Vérification du format de la donnée définition saisie ou non
        /// </summary>
        /// <param name="typeDonnee">Type de la donnée définition</param>
        /// <param name="format">Mettre null si le format est NULL</param>
        /// <returns>EnumVerificationFormat.FormatValide si le format est OK, EnumVerificationFormat.FormatHorsLimites si le format est hors limites,
        /// sinon EnumVerificationFormat.FormatIncorrect.
        /// </returns>
        public static EnumVerificationFormat VerifierFormat(EnumTypeDonnee typeDonnee, string format)
        {
            string motif = string.Empty;
            switch (typeDonnee)
            {
                case EnumTypeDonnee.Decimal:
                    // Either separator is accepted here. The invariant parse in the Decimal branch
                    // below only reads '.', so a format typed with ',' is read with '.' in its
                    // place.
                    motif = @"^\d*[,.]\d*$";
                    break;
                case EnumTypeDonnee.String:
                case EnumTypeDonnee.Entier:
                    // Text and long-integer formats are a bare digit count. An empty string also
                    // matches this pattern, but blank formats are rejected further down.
                    motif = @"^\d*$";
                    break;
                default:
                    // Types with no format (dates, plain integers and so on) are valid only when
                    // no format was given. Any format on them comes back as FormatIncorrect.
                    if (string.IsNullOrWhiteSpace(format))
                    {
                        return EnumVerificationFormat.FormatValide;
                    }
                    return EnumVerificationFormat.FormatIncorrect;
            }

            // Format validé ($ pour valider que c'est la fin de la chaine sinon pas ok si valeurs finissant par autre chose que des chiffre)
            Regex regex = new Regex(motif, RegexOptions.None, Constants.RegexDefaultMatchTimeout);

            // Vérification Null car format = VARCHAR
            if (string.IsNullOrWhiteSpace(format))
            {
                return EnumVerificationFormat.FormatIncorrect;
            }

            // Vérification Format
            if (!regex.IsMatch(format))
            {
                return EnumVerificationFormat.FormatIncorrect;
            }

            // From here the format matches its pattern and is not blank, so the parses below read
            // only digits and one separator.
            switch (typeDonnee)
            {
                case EnumTypeDonnee.Decimal:
                    // The integer part is the number of integer digits and GetDecimalPart gives
                    // the number of decimal digits. Both are checked against the general limits.
                    decimal chiffre = decimal.Parse(format.Replace(',', '.'), CultureInfo.InvariantCulture);
                    if ((int)chiffre < GeneralesRules.PartieEntiereLongueurMinimale
                        || (int)chiffre > GeneralesRules.PartieEntiereLongueurMaximale
                        || NumericHelperBrameRio.GetDecimalPart(chiffre) > GeneralesRules.PartieDecimaleLongueurMaximale)
                    {
                        return EnumVerificationFormat.FormatHorsLimites;
                    }
                    break;
                case EnumTypeDonnee.Entier:
                    int chiffreEntier = int.Parse(format, CultureInfo.InvariantCulture);
                    if (chiffreEntier < GeneralesRules.PartieEntiereLongueurMinimale
                        || chiffreEntier > GeneralesRules.PartieEntiereLongueurMaximale)
                    {
                        return EnumVerificationFormat.FormatHorsLimites;
                    }
                    break;
                case EnumTypeDonnee.String:
                    // A text length must be at least 1, so a format of "0" is FormatHorsLimites even
                    // though it matches the pattern.
                    int texte = int.Parse(format, CultureInfo.InvariantCulture);
                    if (texte < 1 || texte > GeneralesRules.ChampTexteLongueurMaximale)
                    {
                        return EnumVerificationFormat.FormatHorsLimites;
                    }
                    break;
            }

            return EnumVerificationFormat.FormatValide;
        }

        /// <summary>
        /// Vérification de la valeur de la donnée définition non saisie
        /// </summary>
        /// <param name="typeDonnee">Type de la donnée définition</param>
        public static bool VerifierValeur(EnumTypeDonnee typeDonnee, string format, decimal? valeur)
        {
            // The value is only checked against a format that is itself valid. A missing value
            // always passes.
            if (VerifierFormat(typeDonnee, format) != EnumVerificationFormat.FormatValide)
            {
                return false;
            }
            if (!valeur.HasValue)
            {
                return true;
            }

            string[] valeurs;
            decimal digitsBefore;

            switch (typeDonnee)
            {
                case EnumTypeDonnee.Decimal:
                    digitsBefore = decimal.Parse(format.Replace(',', '.'), CultureInfo.InvariantCulture);
                    // The value is split on the current culture's separator because it is
                    // formatted with that culture. The format, by contrast, is parsed invariantly.
                    valeurs = valeur.Value.ToString(CultureInfo.CurrentCulture).Split(new string[] { CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator }, StringSplitOptions.None);
                    // Split never returns an empty array, so this branch is never taken.
                    if (valeurs.Length == 0)
                    {
                        return true;
                    }
                    string entier = valeurs.Length > 0 ? valeurs[0] : string.Empty;
                    string decimalNumber = valeurs.Length > 1 ? valeurs[1] : string.Empty;
                    // With format 5.2, the value 12345.67 passes, while 123456.7 fails on its six
                    // integer digits.
                    return VerifierTailleEntier(entier,(int)digitsBefore) && VerifierTailleEntier(decimalNumber,NumericHelperBrameRio.GetDecimalPart(digitsBefore));
                case EnumTypeDonnee.Entier:
                    digitsBefore = int.Parse(format, CultureInfo.InvariantCulture);
                    // The invariant string includes any '-' sign, so a negative value uses up one
                    // of the allowed digits.
                    return VerifierTailleEntier(valeur.Value.ToString(CultureInfo.InvariantCulture), (int)digitsBefore);
            }

            return true;
        }

        private static bool VerifierTailleEntier(string nombreEnChaine, int nombreDeChiffre)
        {
            // An empty or blank part, such as a missing decimal part, always fits.
            return string.IsNullOrWhiteSpace(nombreEnChaine) || nombreEnChaine.Length <= nombreDeChiffre;
        }

        /// <summary>
        /// Text value overload: the value's length must not exceed the length held in the format.
        /// </summary>
        public static bool VerifierValeur(EnumTypeDonnee typeDonnee, string format, string valeur)
        {
            if (VerifierFormat(typeDonnee, format) != EnumVerificationFormat.FormatValide)
            {
                return false;
            }

            if (string.IsNullOrEmpty(valeur))
            {
                return true;
            }

            int longueur = int.Parse(format, CultureInfo.InvariantCulture);
            return longueur >= valeur.Length;
        }

        /// <summary>
        /// Vérification si le changement de type est autorisé
        /// </summary>
        public static EnumModificationType EstChangementTypeDonneeAutorise(EnumTypeDonnee ancienTypeDonnee, EnumTypeDonnee nouveauTypeDonnee)
        {
            // Only Date can become any type, and EntierLong can become only Decimal. Every other
            // change of type is forbidden. Keeping the same type is always allowed.
            if (!ancienTypeDonnee.Equals(nouveauTypeDonnee))
            {
                switch (ancienTypeDonnee)
                {
                    case EnumTypeDonnee.Date:
                        return EnumModificationType.ModificationAutorise;
                    case EnumTypeDonnee.Entier:
                        return EnumTypeDonnee.Decimal == nouveauTypeDonnee ? EnumModificationType.ModificationAutorise : EnumModificationType.ModificationInterdite;
                    default:
                        return EnumModificationType.ModificationInterdite;
                }
            }
            return EnumModificationType.ModificationAutorise;
        }

        /// <summary>
        /// Vérification si le changement de format est autorisé
        /// </summary>
        /// <param name="typeDonneeCommun">Type de la donnée définition</param>
        /// <param name="ancienFormat">Mettre null si le format est NULL</param>
        /// <param name="nouveauFormat">Mettre null si le format est NULL</param>
        public static EnumModificationFormat EstChangementFormatAutorise(EnumTypeDonnee typeDonneeCommun, string ancienFormat, string nouveauFormat)
        {
            EnumModificationFormat modificationFormat = EnumModificationFormat.ModificationAutorise;

            // Pas d'ancien format d'où pas de donnée saisie donc changement autorisé
            if (string.IsNullOrWhiteSpace(ancienFormat))
            {
                return modificationFormat;
            }

            // Format Invalide
            if (VerifierFormat(typeDonneeCommun, nouveauFormat) != EnumVerificationFormat.FormatValide)
            {
                // An invalid new format or an invalid old format both give FormatIncorrect.
                return EnumModificationFormat.FormatIncorrect;
            }

            // Ancien format non valide
            if (VerifierFormat(typeDonneeCommun, ancienFormat) != EnumVerificationFormat.FormatValide)
            {
                return EnumModificationFormat.FormatIncorrect;
            }

            switch (typeDonneeCommun)
            {
                case EnumTypeDonnee.String:
                    int nouveauFormatCharchamp = int.Parse(nouveauFormat, CultureInfo.InvariantCulture);
                    int anciennouveauFormatCharchamp = int.Parse(ancienFormat, CultureInfo.InvariantCulture);
                    if (nouveauFormatCharchamp >= anciennouveauFormatCharchamp)
                    {
                        return EnumModificationFormat.ModificationAutorise;
                    }
                    modificationFormat = EnumModificationFormat.ReductionTailleChaineInterdite;
                    break;
                case EnumTypeDonnee.Decimal:
                    decimal chiffreInt = decimal.Parse(nouveauFormat.Replace(',', '.'), CultureInfo.InvariantCulture);
                    decimal ancienChiffreInt = decimal.Parse(ancienFormat.Replace(',', '.'), CultureInfo.InvariantCulture);
                    // Neither part may shrink. If only the decimal part shrinks, the code below
                    // still reports ModificationAutorise, because only a smaller integer part gives
                    // ModificationPartieEntiereInterdite.
                    if ((int)chiffreInt >= (int)ancienChiffreInt && NumericHelperBrameRio.GetDecimalPart(chiffreInt) >= NumericHelperBrameRio.GetDecimalPart(ancienChiffreInt))
                    {
                        return EnumModificationFormat.ModificationAutorise;
                    }
                    modificationFormat = (int)chiffreInt < (int)ancienChiffreInt ? EnumModificationFormat.ModificationPartieEntiereInterdite : EnumModificationFormat.ModificationAutorise;
                    break;
                case EnumTypeDonnee.Entier:
                    int chiffreEntier = int.Parse(nouveauFormat, CultureInfo.InvariantCulture);
                    int ancienChiffreEntier = int.Parse(ancienFormat, CultureInfo.InvariantCulture);
                    if (chiffreEntier >= ancienChiffreEntier)
                    {
                        return EnumModificationFormat.ModificationAutorise;
                    }
                    // Shrinking a long-integer format reports ModificationPartieEntiereInterdite.
                    modificationFormat = EnumModificationFormat.ModificationPartieEntiereInterdite;
                    break;
                default:
                    // Only reached for types that have no format, which by now must have a blank
                    // old format, so this line is in practice not reached.
                    modificationFormat = string.IsNullOrWhiteSpace(nouveauFormat) ? EnumModificationFormat.ModificationAutorise : EnumModificationFormat.FormatIncorrect;
                    break;
            }

            return modificationFormat;
        }
    }
}
