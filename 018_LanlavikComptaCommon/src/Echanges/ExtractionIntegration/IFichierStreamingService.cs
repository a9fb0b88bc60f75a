using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration
{
    /// <summary>
    /// Service d'échanges de fichiers en streaming entre le poste et le serveur
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IFichierStreamingService : IServiceBase
    {
        /// <summary>
        /// Vérifie la disponibilité du service avant un envoi
        /// </summary>
        [OperationContract]
        ResponseBase Check(ParametersBase parametres);

        /// <summary>
        /// Envoie le fichier du module appelant dans le répertoire de travail du traitement sur le serveur
        /// </summary>
        [OperationContract]
        RetourEnvoiFichier EnvoyerFichier(ParametresEnvoiFichierStream parametres);

        /// <summary>
        /// Reçoit le fichier du module appelant depuis le répertoire de travail du traitement sur le serveur
        /// </summary>
        [OperationContract]
        RetourReceptionFichier RecevoirFichier(ParametresReceptionFichierStream parametres);
    }
}
