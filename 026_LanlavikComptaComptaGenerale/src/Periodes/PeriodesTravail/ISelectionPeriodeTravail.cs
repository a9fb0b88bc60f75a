using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
    /// <summary>
    /// Permet d'obtenir la période d'exercice de travail
    /// </summary>
    public interface ISelectionPeriodeTravail
    {
        /// <summary>
        /// Permet d'obtenir (réobtenir) le premier exercice ouvert du dossier spécifié en paramètres
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        Lanlavik.Data.BusinessResult<Periodes.Exercices.Exercice> DonnerPremierExoOuvert(Guid dossierId);
    }
}
