/*
 * WCF service contract for parameters stored in the database, at three scopes: the domain, one
 * user in the domain identified by userId, and that user within one application identified by
 * applicationRadical. Each scope has a load operation that returns its ParameterDatabaseDto list
 * inside a BusinessResult, and a save operation that takes such a list and returns a
 * BusinessResult.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Data
{
    /// <summary>
    /// Service des paramètres enregistrés en base : ceux du domaine, d'un utilisateur du domaine, et d'un
    /// utilisateur pour une application du domaine.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParameterDatabaseService : IServiceBase
    {
        [OperationContract]
        BusinessResult<IList<ParameterDatabaseDto>> LoadDomainParametersValues();

        [OperationContract]
        BusinessResult SaveDomainParametersValues(IList<ParameterDatabaseDto> parameters);

        [OperationContract]
        BusinessResult<IList<ParameterDatabaseDto>> LoadUserDomainParametersValues(Guid userId);

        [OperationContract]
        BusinessResult SaveUserDomainParametersValues(IList<ParameterDatabaseDto> parameters, Guid userId);

        [OperationContract]
        BusinessResult<IList<ParameterDatabaseDto>> LoadUserDomainApplicationParametersValues(Guid userId, string applicationRadical);

        [OperationContract]
        BusinessResult SaveUserDomainApplicationParametersValues(IList<ParameterDatabaseDto> parameters, Guid userId, string applicationRadical);
    }
}
