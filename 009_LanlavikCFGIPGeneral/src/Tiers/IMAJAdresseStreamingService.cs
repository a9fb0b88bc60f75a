using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Interface pour le service de mise à jour des adresses de tiers par fichier
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IMAJAdresseStreamingService : IServiceBase
    {
        /// <summary>
        /// Mettre à jour des adresses de tiers par fichier
        /// </summary>
        /// <param name="streamFichier">ParamètreStreaming</param>
        /// <returns>Retourne si ok ou non</returns>
        [OperationContract]
        ResponseBase MettreAJourAdressesParFichierStreaming(MajAdresseTiersStreamParameters streamFichier);
    }
}
