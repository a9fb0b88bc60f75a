/*
 * Finds a bank account in a list by its business identifiers. It uses the French bank, branch and
 * account numbers with the RIB key when all three numbers are present, and falls back to IBAN plus
 * BIC otherwise. It returns the first match or null.
 */
using Lanlavik.CFGIP.General.Tiers;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.CompteBancaire
{
    /// <summary>
    /// Règles sur les comptes bancaires
    /// </summary>
    public static class CompteBancaireRules
    {
        /// <summary>
        /// Rechercher le compte bancaire en fonction de ses identifiants fonctionnels
        /// </summary>
        /// <param name="listeCompteBancaire"></param>
        public static Lanlavik.CFGIP.General.Tiers.CompteBancaire RechercherCompteBancaireParIdFonctionnel(List<Lanlavik.CFGIP.General.Tiers.CompteBancaire> listeCompteBancaire, string codeBanque, string codeGuichet, string numeroCompte, string cleRib, string iBan, string codeBic)
        {   
            // If any of bank code, branch code or account number is empty, the domestic
            // identifiers are ignored. Matching then uses IBAN and BIC, ignoring case; a null IBAN
            // or BIC matches only an account whose field is also null.
            if (string.IsNullOrEmpty(codeBanque) || string.IsNullOrEmpty(codeGuichet) || string.IsNullOrEmpty(numeroCompte))
            {
                return listeCompteBancaire.FirstOrDefault(c => string.Equals(c.Iban, iBan, System.StringComparison.OrdinalIgnoreCase)
                                                    && string.Equals(c.CodeBic, codeBic, System.StringComparison.OrdinalIgnoreCase));
            }
            else
            {                
                // A missing RIB key is computed from the three numbers by the shared tiers rules,
                // so a caller without the key still matches an account stored with it.
                string cle = string.IsNullOrEmpty(cleRib) ? Lanlavik.CFGIP.General.Tiers.CompteBancaireRules.CalculerCleRIB(codeBanque, codeGuichet, numeroCompte) : cleRib;

                // All four fields must match, ignoring case. A supplied but wrong RIB key finds
                // nothing, even if the other three numbers match.
                return listeCompteBancaire.FirstOrDefault(c => string.Equals(c.CodeBanque, codeBanque, System.StringComparison.OrdinalIgnoreCase)
                                                      && string.Equals(c.CodeGuichet, codeGuichet, System.StringComparison.OrdinalIgnoreCase) 
                                                      && string.Equals(c.NumeroCompte, numeroCompte, System.StringComparison.OrdinalIgnoreCase)                                                           
                                                      && string.Equals(c.CleRib, cle, System.StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
