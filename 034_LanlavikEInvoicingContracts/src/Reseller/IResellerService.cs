/*
 * Declares a WCF service contract whose single operation creates a reseller together with its
 * user, both sent in one combined DTO.
 */
using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Reseller;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.EInvoicing.Contracts.Reseller
{
    /// <summary>
    /// Contrat du service ResellerService.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IResellerService : IServiceBase
    {
        /// <summary>
        /// The reseller and its user travel in one PostResellerAndUserDto, and the result carries
        /// one Guid.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Guid> CreerResellersEtUser(Lanlavik.EInvoicing.Entities.Reseller.PostResellerAndUserDto postResellerAndUserDto);
    }
}
