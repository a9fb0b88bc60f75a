using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Vues
{
    /// <summary>
    /// Méthodes et fonctions concernant les VUES
    /// </summary>
    public static class VueRules
    {
        /// <summary>
        /// Convertit un compte avec les paramètres de la compta en cours (longueur du compte, caractère de complétion)
        /// </summary>
        /// <param name="compteSauvegarde">Le compte de la sauvegarde à convertir</param>
        /// <param name="tailleCompte">La taille du compte de la compta en cours, à utiliser pour la conversion</param>
        /// <param name="caractereCompletion">Le caractère de complétion de la compta en cours, à utiliser pour la conversion</param>
        public static string ConvertirCompte(string compteSauvegarde, int tailleCompte, char caractereCompletion = '0')
        {
            // Empty or null input is returned as is. Alphanumeric accounts are kept unchanged, and
            // only numeric accounts are resized to tailleCompte, padded with caractereCompletion,
            // which defaults to '0'.
            string res = compteSauvegarde;

            if (!string.IsNullOrEmpty(compteSauvegarde))
            {
                if (Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.EstCompteAlpha(compteSauvegarde))
                {
                    // Compte alpha
                    res = compteSauvegarde;
                }
                else
                {
                    // Compte numériques
                    res = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.CompteRules.MettreAJourLongueurCompte(compteSauvegarde, caractereCompletion, tailleCompte);
                }
            }

            return res;
        }
    }
}
