/*
 * WCF service contract with a single operation that loads the CtrlTVA entries for a given
 * TypeDossier and returns them wrapped in a BusinessResult.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    /// <summary>
    /// The contract name omits the Dynamic_ForWCF suffix, so clients see this service as
    /// IParametrageCtrlTVAService.
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IParametrageCtrlTVAService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IParametrageCtrlTVAServiceDynamic_ForWCF
    {
        [System.ServiceModel.OperationContract]
        BusinessResult<List<CtrlTVA>> ChargerListeCtrlTVA(TypeDossier typeDossier);
    }
}
