namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;

    /// <summary>
    ///     Contient des informations pour le positionnement du focus sur le datagrid des mouvements
    /// </summary>
    public class PositionnerDataGridFocusMouvementEventArgs : EventArgs
    {
        #region Properties

        /// <summary>Gets or sets PositionDGFMouvement.</summary>
        public PositionnementDatagridFocusMouvement PositionDGFMouvement { get; set; }

        #endregion
    }
}
