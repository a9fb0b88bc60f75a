using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TaskOrOneWayProcess
{
    /// <summary>
    /// Service de gestion du statut d'un OneWayProcess : enregistrement, lecture et annulation
    /// </summary>
    public interface IOneWayProcessStatusService
    {
        /// <summary>
        /// Enregistre le statut du OneWayProcess
        /// </summary>
        /// <param name="oneWayProcess">OneWayProcess et son statut</param>
        /// <returns>
        ///     <see cref="BusinessResult" />
        /// </returns>
        BusinessResult SaveStatus(OneWayProcess oneWayProcess);

        /// <summary>
        /// Lit le OneWayProcess et son statut
        /// </summary>
        /// <param name="domainId">Identifiant du domaine</param>
        /// <param name="paramId">Identifiant du OneWayProcess</param>
        /// <returns>Le OneWayProcess</returns>
        BusinessResult<OneWayProcess> LoadOneWayProcess(int domainId, Guid paramId);

        /// <summary>
        /// Demande l'annulation du OneWayProcess
        /// </summary>
        /// <param name="domainId">Identifiant du domaine</param>
        /// <param name="paramId">Identifiant du OneWayProcess</param>
        /// <returns>
        ///     <see cref="BusinessResult" />
        /// </returns>
        BusinessResult Cancel(int domainId, Guid paramId);
    }
}
