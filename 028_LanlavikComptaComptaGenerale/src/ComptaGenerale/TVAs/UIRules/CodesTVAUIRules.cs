using System.Windows.Media;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIRules
{
    /// <summary>
    /// UIRules du code taux de TVA.
    /// </summary>
    public static class CodesTVAUIRules
    {
        /// <summary>
        /// Détermine la couleur du fait générateur d'un code TVA
        /// </summary>
        /// <param name="estFaitGenerateurDifferent">Vrai si on doit affichier les fait générateur différents par code.</param>
        /// <returns>La couleur du brush.</returns>
        public static SolidColorBrush DetermineFaitGenerateurBrush(bool estFaitGenerateurDifferent)
        {
            // Red flags codes whose fait générateur differs; every other case shows in black.
            return estFaitGenerateurDifferent ? Brushes.Red : Brushes.Black;
        }
    }
}
