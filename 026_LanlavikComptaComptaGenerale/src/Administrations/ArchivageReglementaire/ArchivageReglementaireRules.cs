using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.IO;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ArchivageReglementaire
{
    /// <summary>
    /// Classe des RG liées à l'archivage réglementaire
    /// </summary>
    public static class ArchivageReglementaireRules
    {
        /// <summary>
        /// Culture propre utilisé pour les exports de chiffres
        /// Pour corriger IWCO-6452
        /// </summary>
        private static CultureInfo cultureFr = new CultureInfo("Fr-Fr", false)
        {
            NumberFormat = new NumberFormatInfo()
            {
                CurrencyDecimalSeparator = ",",
                CurrencyGroupSeparator = string.Empty,
                NumberDecimalSeparator = ",",
                NumberGroupSeparator = string.Empty,
                PercentDecimalSeparator = ",",
                PercentGroupSeparator = string.Empty
            }
        };

        /// <summary>
        /// Donner une date sous le format yyyyMMDD
        /// </summary>
        /// <param name="dateAConvertir">Date à convertir</param>
        /// <returns>Retourne la date sous le format yyyyMMDD</returns>
        public static string DonnerDate(DateTime? dateAConvertir)
        {
            var dateStr = string.Empty;
            if(dateAConvertir.HasValue)
                dateStr = dateAConvertir.Value.ToString("yyyyMMdd");

            return dateStr;
        }

        /// <summary>
        /// Donner le compte converti dans le bon format  au format variable
        /// </summary>
        /// <param name="compteAConvertir">Compte à convertir</param>
        /// <returns>Retourne le collectif client au format variable</returns>
        public static string DonnerCompte(string compteAConvertir, int longueurCompte)
        {
            string compte = compteAConvertir;
            // Only accounts starting with 40 or 41 are rewritten; the account must have at least
            // three characters or Char.IsLetter throws. Null input throws on StartsWith.
            if (compteAConvertir.StartsWith("40") || compteAConvertir.StartsWith("41"))
            {
                // S'il y a une lettre en position 3(position3 = 2) du compte
                if (Char.IsLetter(compteAConvertir, 2))
                {
                    // Example: "40ABC" becomes "401ABC"; if that exceeds longueurCompte (say 5) it
                    // is cut back to "401AB".
                    compte = compteAConvertir.Insert(2, "1");
                    if (compte.Length > longueurCompte)
                    {
                        compte = compte.Tronquer(longueurCompte);
                    }
                }
            }

            return compte;
        }

        /// <summary>
        /// Retourner Une chaine be caractère sans tabulations ni pipe
        /// </summary>
        /// <param name="chaineANettoyer">Chaine de caractère à nettoyer</param>
        /// <returns>Chaine de caractère nettoyée</returns>
        public static string NettoyerLibelle(string chaineANettoyer)
        {
            if (!string.IsNullOrEmpty(chaineANettoyer))
            {
                // remplacement des tabulations in situ.
                chaineANettoyer = chaineANettoyer.Replace('\t', ' ');
                // remplacement des pipes pour ne pas casser l'aspect csv du fichier
                chaineANettoyer = chaineANettoyer.Replace('|', ' ');
            }

            return chaineANettoyer;
        }

        /// <summary>
        /// Donner le montant
        /// </summary>
        /// <param name="montant">Montant à convertir</param>
        /// <param name="estObligatoire">Est obligatoire</param>
        /// <returns></returns>
        public static string DonnerMontant(Decimal? montant, bool estObligatoire)
        {
            var montantStr = string.Empty;

            // Mandatory amounts print "0,00" when null; optional ones stay empty. Example: 1234.5
            // gives "1234,50", since the culture above has a comma decimal separator and no group
            // separator.
            if (estObligatoire || montant.HasValue)
            {
                montantStr = montant.GetValueOrDefault().ArrondirMontant().ToString("0.00", cultureFr);
            }

            return montantStr;
        }

        public static bool EstArchivageAccessible(ModeFonctionnementApplication modeFonctionnement, bool estModeFAH)
        {
            // Archiving is unavailable only when both conditions hold: user-space mode and FAH
            // mode.
            return !Equals(modeFonctionnement, ModeFonctionnementApplication.EspaceUtilisateur) || !estModeFAH;
        }
    }
}
