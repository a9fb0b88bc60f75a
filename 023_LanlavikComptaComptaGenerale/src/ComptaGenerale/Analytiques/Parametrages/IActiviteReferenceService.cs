using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Interface du service WCF des activity references
    /// </summary>
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IActiviteReferenceService : Lanlavik.ServiceModel.IServiceBase
    {
        #region Activité référence
        /// <summary>
        /// Charge la liste des activité de business pour un dossier donné
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Résultat de la méthode</returns>
        [OperationContract]
        BusinessResult<List<ActiviteReference>> ChargerListeActiviteReference(Guid dossierId);
        #endregion


    }
}
