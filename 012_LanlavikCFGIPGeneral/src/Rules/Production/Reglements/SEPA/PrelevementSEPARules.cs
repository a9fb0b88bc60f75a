using System;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Rules.Production.Reglements.SEPA
{
    /// <summary>
    /// Règles des coordonnées bancaires des prélèvements et virements SEPA : nettoyage et contrôle de l'IBAN.
    /// </summary>
    public static class PrelevementSEPARules
    {
        private const int LongueurMinimaleIBAN = 15;
        private const int LongueurMaximaleIBAN = 34;

        /// <summary>
        /// IBAN débarrassé de ses séparateurs (espaces, tirets), en majuscules ; null reste null.
        /// </summary>
        /// <param name="iban">IBAN saisi</param>
        public static string NetoyageIBAN(string iban)
        {
            if (iban == null)
            {
                return null;
            }
            return new string(iban.Where(c => !char.IsWhiteSpace(c) && c != '-').ToArray()).ToUpperInvariant();
        }

        /// <summary>
        /// Contrôle l'IBAN (les espaces sont ignorés) : deux lettres de pays, deux chiffres de clé, de 15 à 34 caractères
        /// alphanumériques et une clé modulo 97 égale à 1. Un IBAN invalide ajoute une erreur au résultat ; un IBAN vide
        /// n'est pas contrôlé.
        /// </summary>
        /// <param name="iban">IBAN à contrôler</param>
        /// <param name="businessResult">Résultat qui reçoit l'erreur</param>
        public static void ValidationIBAN(string iban, BusinessResult businessResult)
        {
            Requires.NotNull(businessResult, "businessResult");

            if (string.IsNullOrWhiteSpace(iban))
            {
                return;
            }
            if (!EstIBANValide(new string(iban.Where(c => !char.IsWhiteSpace(c)).ToArray()).ToUpperInvariant()))
            {
                businessResult.AddError(BusinessErrorKindsCFGIP.PrelevementSEPAIBANInvalide,
                    "CFGIP.General.Rules.Production.Reglements.SEPA.PrelevementSEPARules.IBANInvalide", iban);
            }
        }

        private static bool EstIBANValide(string iban)
        {
            if (iban.Length < LongueurMinimaleIBAN || iban.Length > LongueurMaximaleIBAN)
            {
                return false;
            }
            if (!EstLettre(iban[0]) || !EstLettre(iban[1]) || !char.IsDigit(iban[2]) || !char.IsDigit(iban[3]))
            {
                return false;
            }
            if (!iban.All(c => char.IsDigit(c) || EstLettre(c)))
            {
                return false;
            }

            // Les quatre premiers caractères passent en fin, chaque lettre devient un nombre (A = 10 ... Z = 35),
            // et le reste de la division par 97 se calcule chiffre à chiffre.
            string reordonne = iban.Substring(4) + iban.Substring(0, 4);
            int reste = 0;
            foreach (char c in reordonne)
            {
                string chiffres = char.IsDigit(c) ? c.ToString() : (c - 'A' + 10).ToString(System.Globalization.CultureInfo.InvariantCulture);
                foreach (char chiffre in chiffres)
                {
                    reste = (reste * 10 + (chiffre - '0')) % 97;
                }
            }
            return reste == 1;
        }

        private static bool EstLettre(char c)
        {
            return c >= 'A' && c <= 'Z';
        }
    }
}
