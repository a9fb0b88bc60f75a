/*
 * Client-side twin of IDPContexteService, published under that same contract name with the
 * identical ChargerContexte operation but without IServiceBase, so this single operation makes up
 * its whole contract.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.GestionContexte
{
    /// <summary>
    /// Contrat du service IDPContexteServiceDynamic_ForWCF
    /// </summary>
    [ServiceContract(Name = "IDPContexteService")]
    [StandardFaults]
    public interface IDPContexteServiceDynamic_ForWCF
    {
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.Contexte.DonneeParamCTX> ChargerContexte(System.Guid idDossier, Lanlavik.Compta.Common.DonneeParametrees.ContexteTravailEdition contexte);
    }
}
