namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;

    /// <summary>
    ///     Contient des informations pour le positionnement du focus sur le petit modal de mouvement
    /// </summary>
    public class PositionnerFocusMouvementEventArgs : EventArgs
    {
        #region Properties

        /// <summary>Gets or sets PositionMouvement.</summary>
        public PositionnementFocusMouvement PositionMouvement { get; set; }

        #endregion
    }
}
