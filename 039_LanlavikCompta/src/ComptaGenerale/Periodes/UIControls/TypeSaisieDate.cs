using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.UIControls
{
    /// <summary>
    /// Type de la boite de dialogue de période d'affichage.
    /// </summary>
    public enum TypeSaisieDate
    {
        /// <summary>
        /// Selects whether the dialog asks for a start date, an end date or a date range.
        /// </summary>
        DateDebut,
        DateFin,
        IntervalleDate
    }
}
