using System;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Représente un identifiant associé à une période.
    /// </summary>
    public interface IPeriodique : IIdentifiable
    {
        /// <summary>
        /// Non-nullable, so every periodic entity is tied to exactly one period.
        /// </summary>
        Guid PeriodeId { get; }
    }
}
