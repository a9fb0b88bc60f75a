using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Forme WCF du contrat ITypeOperationService (ses opérations et celles des contrats dont il hérite), servie par les adaptateurs
    /// </summary>
    [ServiceContract(Name = "ITypeOperationService")]
    [StandardFaults]
    public interface ITypeOperationServiceDynamic_ForWCF
    {
        [OperationContract]
        BusinessResult<List<TypeOperation>> ChargerListeTypesOperation();
    }
}
