/*
 * Declares the WCF contract IScenarioActuPrefUtilService, whose only operation Actualiser takes
 * one ScenarioActuPrefUtil and answers with a bare BusinessResult.
 */
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    [ServiceContract(Name = "IScenarioActuPrefUtilService")]
    [StandardFaults]
    public interface IScenarioActuPrefUtilServiceDynamic_ForWCF
    {
        [OperationContractAttribute]
        BusinessResult Actualiser(ScenarioActuPrefUtil scenario);
    }
}
