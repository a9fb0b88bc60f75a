/*
 * Event arguments that carry one SaisieEcritureGrille, given at construction.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class FocusGrilleEventArgs : EventArgs
    {
        public FocusGrilleEventArgs(SaisieEcritureGrille grille)
        {
            Grille = grille;
        }

        /// <summary>
        /// The private setter leaves the grid as the constructor set it, null included.
        /// </summary>
        public SaisieEcritureGrille Grille { get; private set;}
    }
}
