using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities.Reseller;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.EInvoicing.Contracts.Reseller
{
    /// <summary>
    /// Interface service Reseller
    /// </summary>
    [ServiceContract(Name = "IResellerService")]
    [StandardFaults]
    public interface IResellerServiceDynamic_ForWCF
    {
        #region CreerResellersEtUser

        /// <summary>
        /// CreerResellersEtUser
        /// </summary>
        [OperationContract]
        BusinessResult<Guid> CreerResellersEtUser(PostResellerAndUserDto postResellerAndUserDto);

        #endregion
    }
}
