using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.Interfaces
{
    /// <summary>
    /// Interface de gestion des dates
    /// </summary>
    public interface IDate
    {
        /// <summary>
        /// Propriété date
        /// </summary>
        DateTime? Date { get; set; }
    }
}
