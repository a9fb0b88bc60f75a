using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Les services de diffusion des paramétrages dans les dossiers pour les révisions
    /// </summary>
    [ServiceContract(Name = "IDiffusionParametrageService", Namespace = "http://Lanlavik.Compta.ComptaGenerale.Administrations.Revisions")]
    [StandardFaults]
    public interface IDiffusionParametrageStreamingService : IServiceBase
    {
        /// <summary>
        /// Charger la liste
        /// </summary>
        /// <param name="parametres">parametre</param>
        /// <returns>Reponse</returns>
        [OperationContract]
        StreamResponse ChargerDonneesAffichageDiffusionParametrage(DiffusionParametrageParametres parametres);

        /// <summary>
        /// Charger paramétrage à sauvegarder
        /// </summary>
        /// <param name="parametres">parametre</param>
        /// <returns>Reponse</returns>
        [OperationContract]
        StreamResponse ChargerParametrageASauvegarder(DiffusionParametrageParametres parametres);

        /// <summary>
        /// Restaurer Programmes de travail
        /// </summary>
        /// <param name="parametre">parametre</param>
        /// <returns>Reponse</returns>
        [OperationContract]
        ResponseBase RestaurerProgTrv(StreamParameters parametre);

        /// <summary>
        /// Restaurer Feuilles de travail
        /// </summary>
        /// <param name="parametre">parametre</param>
        /// <returns>Reponse</returns>
        [OperationContract]
        ResponseBase RestaurerFeuilTrv(StreamParameters parametre);
    }
}
