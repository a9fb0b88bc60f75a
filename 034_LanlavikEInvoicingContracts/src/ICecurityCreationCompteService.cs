/*
 * WCF service contract with one synchronous operation that takes a list of platform users, a SIRET
 * and a company Guid, and returns a BusinessResult wrapping a SyntheseCreationCompteCecurity.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
    /// <summary>
    /// Contrat du service CecurityCreationCompteService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICecurityCreationCompteService : IServiceBase
    {
        [OperationContract]
        global::Lanlavik.Data.BusinessResult<global::Lanlavik.EInvoicing.Entities.Cecurity.SyntheseCreationCompteCecurity> CreationCompteCecurity(global::System.Collections.Generic.List<global::Lanlavik.Progiciel.Data.Domain.User> users, string siret, global::System.Guid entrepriseId);
    }
}
