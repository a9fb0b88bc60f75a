namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;

    /// <summary>
    ///     Contient des informations pour le positionnement du focus sur le petit modal d'écriture
    /// </summary>
    public class PositionnerFocusEcritureEventArgs : EventArgs
    {
        #region Properties

        /// <summary>Gets or sets PositionEcriture.</summary>
        public PositionnementFocusEcriture PositionEcriture { get; set; }

        #endregion
    }
}
