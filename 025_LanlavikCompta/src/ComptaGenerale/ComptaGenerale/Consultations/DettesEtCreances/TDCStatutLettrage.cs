using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
    /// <summary>
    /// Statut de lettrage d'un mouvement du tableau des dettes et créances.
    /// </summary>
    [Flags]
    public enum TDCStatutLettrage
    {
        /// <summary>
        /// Mouvement partiellement lettré.
        /// </summary>
        LettragePartiel = 1
    }
}
