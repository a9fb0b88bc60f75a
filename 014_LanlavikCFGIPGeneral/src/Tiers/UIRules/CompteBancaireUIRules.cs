/*
 * Builds a display label for a bank account view, and passes every IBAN and RIB calculation
 * straight through to CompteBancaireRules. The label method reads only the view's fields and a
 * localized resource; the other methods hold no state and add no logic of their own.
 */
namespace Lanlavik.CFGIP.General.Tiers.UIRules
{
    using System.Text;
    
    
    /// <summary>
    /// Règles agissant sur les consultations et vues métiers issues de l'assemblage IXLEFEN.General.UI (préfixées UI). 
    /// </summary>
    public static class CompteBancaireUIRules
    {
        /// <summary>
        /// The label is assembled in a fixed order: the optional Libelle followed by " - ", then
        /// the account reference, then a closure suffix. For example, Libelle "A" with CodeBanque
        /// "B", CodeGuichet "C" and NumeroCompte "D" gives "A - B C D".
        /// </summary>
        public static string RemplirLibelle(CompteBancaireView compteBancaire)
        {
            StringBuilder text = new StringBuilder();

            if (!string.IsNullOrEmpty(compteBancaire.Libelle))
            {
                text.Append(compteBancaire.Libelle + " - ");
            }
            // The RIB form is used only when all three parts are non-empty; if any one is missing,
            // the IBAN is appended instead, even when it is itself empty.
            if (!string.IsNullOrEmpty(compteBancaire.CodeBanque) && !string.IsNullOrEmpty(compteBancaire.CodeGuichet) && !string.IsNullOrEmpty(compteBancaire.NumeroCompte))
            {
                text.Append(compteBancaire.CodeBanque + " " + compteBancaire.CodeGuichet + " " + compteBancaire.NumeroCompte);
            }
            else
            {
                text.Append(compteBancaire.Iban);
            }
            // Any deactivation date, past or future, adds the localized closed-account text after
            // a space.
            if (compteBancaire.DateDesactivation.HasValue)
            {
                text.Append(" " + ApplicationResources.Instance.GetString("IXLEFEN.General.Tiers.CompteBancaire.CompteBancaireCloture"));
            }
            return text.ToString();
        }

        /// <summary>
        /// This method and those below pass their arguments and out parameters unchanged to
        /// CompteBancaireRules, so results and errors on invalid input are those of that class.
        /// </summary>
        public static string GenererIBAN(CompteBancaire compteBancaire)
        {
            return CompteBancaireRules.GenererIBAN(compteBancaire);
        }

        public static string CalculerCleIBAN(string codePaysISO, string codeBanque, string codeGuichet, string numeroCompte, string cleRib)
        {
            return CompteBancaireRules.CalculerCleIBAN(codePaysISO, codeBanque, codeGuichet, numeroCompte, cleRib);
        }

        public static string CalculerCleIBAN(string codePaysISO, string bban)
        {
            return CompteBancaireRules.CalculerCleIBAN(codePaysISO, bban);
        }

        public static bool ControlerChampsRIBSaisis(string etablissement, string guichet, string cle, string compte)
        {
            return CompteBancaireRules.ControlerChampsRIBSaisis(etablissement, guichet, cle, compte);
        }

        public static string CalculerCleRIB(string codeBanque, string codeGuichet, string numeroCompte)
        {
            return CompteBancaireRules.CalculerCleRIB(codeBanque, codeGuichet, numeroCompte);
        }

        public static void CalculerRIBDepuisIBAN(string iban, out string compte, out string cleRIB, out string guichet, out string etablissement)
        {
            CompteBancaireRules.CalculerRIBDepuisIBAN(iban, out compte, out cleRIB, out guichet, out etablissement);
        }

        public static char ConvertirLettreRIBEnChiffre(char letter)
        {
            return CompteBancaireRules.ConvertirLettreRIBEnChiffre(letter);
        }
    }
}
