/*
 * Declares a one-operation WCF contract: ChargerContexte takes a dossier id and a
 * ContexteTravailEdition and returns the DonneeParamCTX data inside a BusinessResult instead of
 * through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.GestionContexte
{
    /// <summary>
    /// Contrat du service IDPContexteService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDPContexteService : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Contexte.DonneeParamCTX> ChargerContexte(System.Guid idDossier, Lanlavik.Compta.Common.DonneeParametrees.ContexteTravailEdition contexte);
    }
}
