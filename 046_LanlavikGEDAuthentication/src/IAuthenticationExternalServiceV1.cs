/*
 * Declares a WCF service contract with three operations, each taking an ExternalContextV1 and
 * answering with a SimpleBusinessResultV2.
 */
using System;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GED.Authentication
{
    /// <summary>
    /// Contrat du service AuthenticationExternalServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IAuthenticationExternalServiceV1 : IServiceBase
    {
        /// <summary>
        /// Only Authenticate returns data: its result wraps an ExternalContextV1, the same type as
        /// its context argument. The two password operations return only an outcome.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Progiciel.ServiceModel.ExternalContextV1> Authenticate(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, AuthenticationInfo info);

        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 ChangePassword(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, string oldPassword, string newPassword);

        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 ResetPassword(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, string userLogin, string newPassword);
    }
}
