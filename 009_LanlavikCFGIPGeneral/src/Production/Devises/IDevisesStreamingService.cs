using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.CFGIP.General.Production.Devises
{
    /// <summary>
    /// Expose les services liés à gestion streaming des devises
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDevisesStreamingService : IServiceBase
    {
        /// <summary>
        /// Intègre des taux de conversion depuis un fichier de taux
        /// </summary>
        /// <param name="streamParameters">contient le stream d'un fichier Excel contenant les taux</param>
        /// <returns>
        /// Retourne si ok et si ok un BusinessResult contenant un bloque de résultat pour chaque ligne à réimputer 
        /// </returns>
        [OperationContract]
        ResponseBase EnregistrerTauxConversion(ImportTauxBancaireFiscalStreamParameters streamParameters);
    }
}
