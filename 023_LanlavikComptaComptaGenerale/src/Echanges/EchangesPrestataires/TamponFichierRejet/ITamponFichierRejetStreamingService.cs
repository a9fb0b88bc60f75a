/*
 * Exposes one operation that loads the rejected-file buffer named by its parameter and returns a
 * FichierRejetStreamResponse directly, not a BusinessResult.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.TamponFichierRejet
{
    [ServiceContract]
    [StandardFaults]
    public interface ITamponFichierRejetStreamingService : IServiceBase
    {
        [OperationContract]
        FichierRejetStreamResponse ChargerTamponFichierRejet(ParamChargerFichierRejet paramChargerTamponFichierRejet);
    }
}
