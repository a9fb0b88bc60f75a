using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// WCF contract computing module and entity visas for a folder and fiscal year. The visas come
    /// back as a string, and the BusinessResult is an out parameter, so callers must check it
    /// separately from the returned value.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEchangeService : IServiceBase
    {
        /// <summary>
        /// Méthode pour obtenir les visas des modules
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="dateFinExercice">Date fin exercice comptable</param>
        /// <returns>string correspondant aux visas calculés</returns>
        [OperationContract]
        string ObtenirVisasModules(Guid dossierId, DateTime dateFinExercice, out BusinessResult br);

        /// <summary>
        /// Méthode pour obtenir les visas eentité (Client)
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="dateDebutExercice">Date début exercice comptable</param>
        /// <param name="dateFinExercice">Date fin exercice comptable</param>
        /// <returns>string correspondant aux visas calculés</returns>
        [OperationContract]
        string ObtenirVisasEntite(Guid dossierId, DateTime dateDebutExercice, DateTime dateFinExercice, out BusinessResult br);
    }
}
