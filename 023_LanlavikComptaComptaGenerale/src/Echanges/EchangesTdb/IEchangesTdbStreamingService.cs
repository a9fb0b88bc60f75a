/*
 * Pairs an argument-free TDB export with a TDB import that reads a saved stream from
 * StreamParameters; each returns its own result type.
 */
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
    [ServiceContract]
    [StandardFaults]
    public interface IEchangesTdbStreamingService : IServiceBase
    {
        [OperationContract]
        RetourExporterTDB ExporterTDB();

        [OperationContract]
        RetourImporterTDB ImporterTDB(StreamParameters sauvegardeAImporter);
    }
}
