using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{
    /// <summary>
    /// WCF contract that checks one dossier's consistency. Findings are returned as a
    /// TreatmentReport inside the result, so a successful call can still report problems.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICtrlCoherenceService : IServiceBase
    {
        /// <summary>
        /// Contrôle la cohérence d'un dossier
        /// </summary>
        /// <param name="dossierId">Dossier à contrôler</param>
        /// <returns>Un treatmentreport en fonction du résultat du contrôle</returns>
        [OperationContract]
        BusinessResult<TreatmentReport> ControlerCoherenceDossier(Guid dossierId);
    }
}
