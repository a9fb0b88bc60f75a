using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs
{
    /// <summary>
    /// Arguments de l'évènement du changement de mode d'affichage de l'analytique.
    /// </summary>
    public class ModeAffichageGLAnalytiqueChangedEventArgs: EventArgs
    {
        /// <summary>
        /// The value is set only by the constructor and exposed read-only, so handlers cannot
        /// change the mode carried by an event.
        /// </summary>
        private bool _regroupementParActiviteUniquement;

        /// <summary>
        /// Indique si le regroupement se fait par activité uniquement.
        /// </summary>
        public bool RegroupementParActiviteUniquement
        {
            get { return _regroupementParActiviteUniquement; }
        }

        /// <summary>
        /// Argument de l'évènement du changement de mode d'affichage de l'analytique.
        /// </summary>
        /// <param name="regroupementParActiviteUniquement">Indique si le regroupement se fait par activité uniquement.</param>
        public ModeAffichageGLAnalytiqueChangedEventArgs( bool regroupementParActiviteUniquement )
        {
            // When this is false, grouping is not limited to activity alone.
            _regroupementParActiviteUniquement = regroupementParActiviteUniquement;
        }
    }
}
