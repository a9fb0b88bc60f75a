/*
 * Exposes one operation that imports a file described by ImportFichierParam and returns a
 * RetourImportFichier directly, not a BusinessResult.
 */
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages
{
    [ServiceContract]
    [StandardFaults]
    public interface IEchangePrestStreamingService : IServiceBase
    {
        [OperationContract]
        RetourImportFichier ImporterFichier(ImportFichierParam paramImport);
    }
}
