using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Classe pour notification des changements du mode de regroupement
    /// </summary>
    public class ModeRegroupementEventArgs : EventArgs
    {
        /// <summary>
        /// Mode de regroupement de l'onglet pour les réglements
        /// </summary>
        public ModeRegroupementTiers ModeRegroupement { get; private set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="modeRegroupement">Mode de regroupement de l'onglet pour les réglements</param>
        public ModeRegroupementEventArgs(ModeRegroupementTiers modeRegroupement)
        {
            // The setter is private and this is the only assignment, so handlers always see the
            // grouping mode that was passed when the event was raised, and it cannot change
            // afterwards.
            ModeRegroupement = modeRegroupement;
        }
    }
}
