/*
 * Declares a service contract with two operations, one reading the CTI parameter set and one
 * saving it, each answering with a business result.
 */
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.CTI
{
    [ServiceContract]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface ICTIService : Lanlavik.ServiceModel.IServiceBase
    {

        [OperationContract]
        Data.BusinessResult<ParametrageCTI> LireParametresCti();

        [OperationContract]
        Data.BusinessResult EnregistreParametresCti(ParametrageCTI parametres);

    }
}
