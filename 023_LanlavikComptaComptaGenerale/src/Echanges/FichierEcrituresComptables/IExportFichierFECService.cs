/*
 * Exposes one operation that runs the FEC export from an ExportFichierFECParam and returns an
 * ExportFichierFECQuestion inside a BusinessResult.
 */
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    [ServiceContract]
    [StandardFaults]
    public interface IExportFichierFECService : IServiceBase
    {
        [OperationContract]
        BusinessResult<ExportFichierFECQuestion> TraitementExportFEC(ExportFichierFECParam param);
    }
}
