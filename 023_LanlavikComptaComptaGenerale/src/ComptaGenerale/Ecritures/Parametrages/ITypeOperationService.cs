/*
 * WCF contract with one parameterless operation that returns the full list of operation types
 * wrapped in a BusinessResult.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    [ServiceContract]
    [StandardFaults]
    public interface ITypeOperationService : IServiceBase
    {
        [OperationContract]
        BusinessResult<List<TypeOperation>> ChargerListeTypesOperation();

    }
}
