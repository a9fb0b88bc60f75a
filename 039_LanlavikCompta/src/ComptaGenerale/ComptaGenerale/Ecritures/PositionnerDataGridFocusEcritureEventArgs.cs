namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using System;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.GestionFocus;

    /// <summary>
    ///     Contient des informations pour le positionnement du focus sur le datagrid des écritures
    /// </summary>
    public class PositionnerDataGridFocusEcritureEventArgs : EventArgs
    {
        #region Properties

        /// <summary>Gets or sets PositionDGFEcriture.</summary>
        public PositionnementDatagridFocusEcriture PositionDGFEcriture { get; set; }

        #endregion
    }
}
