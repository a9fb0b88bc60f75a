using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// Contrat du service ParametresStreamingServiceV1 : importation de fichiers streamés.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametresStreamingServiceV1 : IServiceBase
    {
        /// <summary>
        /// Importation fichier streamé pour le PIC modules (Administration,Fintel,etc)
        /// </summary>
        [OperationContract]
        global::Lanlavik.GI.External.Streaming.ResponseGIBaseExterne ImporterFichierPIC(global::Lanlavik.GI.External.Streaming.StreamParametersGIExterne streamFichierPic);

        /// <summary>
        /// Importation fichier streamé pour le GVU modules
        /// </summary>
        [OperationContract]
        global::Lanlavik.GI.External.Streaming.ResponseGIBaseExterne ImporterFichierGVU(global::Lanlavik.GI.External.Streaming.StreamParametersGIExterne streamFichierGvu);
    }
}
