using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Parametres
{
    /// <summary>
    /// Contrat du service ParametresStreamingServiceV1 : importation des fichiers streamés des médias GI.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametresStreamingServiceV1 : IServiceBase
    {
        /// <summary>
        /// Importation fichier streamé pour le PIC modules (Administration,Fintel,etc)
        /// </summary>
        /// <param name="streamFichierPic">Objet contenant entête et zone de données du flux streamé</param>
        /// <returns>Objet de retour contenant statut et message du streaming</returns>
        [OperationContract]
        global::Lanlavik.GI.External.Streaming.ResponseGIBaseExterne ImporterFichierPIC(global::Lanlavik.GI.External.Streaming.StreamParametersGIExterne streamFichierPic);

        /// <summary>
        /// Importation fichier streamé pour le GVU modules
        /// </summary>
        /// <param name="streamFichierGvu">Objet contenant entête et zone de données du flux streamé</param>
        /// <returns>Objet de retour contenant statut et message du streaming</returns>
        [OperationContract]
        global::Lanlavik.GI.External.Streaming.ResponseGIBaseExterne ImporterFichierGVU(global::Lanlavik.GI.External.Streaming.StreamParametersGIExterne streamFichierGvu);
    }
}
