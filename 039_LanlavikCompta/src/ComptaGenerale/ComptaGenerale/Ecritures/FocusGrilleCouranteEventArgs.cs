namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;

    /// <summary>
    ///     Contient des informations sur la grille courante lors d'un changement de focus
    /// </summary>
    public class FocusGrilleCouranteEventArgs : EventArgs
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets GrilleCourante.
        /// </summary>
        public SaisieEcritureGrille? GrilleCourante { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether EstSurColonneCompte.
        /// </summary>
        public bool EstSurColonneCompte { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether EstSaisieActive.
        /// </summary>
        public bool EstSaisieActive { get; set; }

        #endregion
    }
}
