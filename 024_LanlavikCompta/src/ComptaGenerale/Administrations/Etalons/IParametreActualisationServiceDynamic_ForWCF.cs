/*
 * Declares the WCF contract IParametreActualisationService, whose only operation returns the
 * ParametreActualisation list wrapped in a BusinessResult.
 */
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    [ServiceContract(Name = "IParametreActualisationService")]
    [StandardFaults]
    public interface IParametreActualisationServiceDynamic_ForWCF
    {
        [OperationContractAttribute]
        BusinessResult<List<ParametreActualisation>> ChargerListeParametreActualisation();
    }
}
