using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes
{
    /// <summary>
    /// Periods are looked up within a dossier: each call takes the dossier id alongside the period
    /// or exercise id.
    /// </summary>
    public interface IFournisseurPeriode
    {
        /// <summary>
        /// Charge une période par son id
        /// </summary>
        BusinessResult<Periode> ChargerPeriodeParId(Guid dossierId, Guid periodeId);

        /// <summary>
        /// Charge la période correspondant à l'exercice sur l'exercice spécifié pour le dossier spécifié (contexte DATACONTEXTPFD rajouté)
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice dont on veut charger la période d'exercice hors situation</param>
        BusinessResult<Periode> ChargerPeriodeExerciceHorsSituation(Guid dossierId, Guid exerciceId);

    }
}
