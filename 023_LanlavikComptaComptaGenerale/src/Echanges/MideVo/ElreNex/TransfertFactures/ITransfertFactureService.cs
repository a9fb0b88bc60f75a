using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.TransfertFactures
{
    /// <summary>
    /// Interface du service de transfert de facture
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITransfertFactureService : IServiceBase
    {
        /// <summary>
        /// Vérifie si le chemin donnée peut-être utilisé pour le transfert de facture
        /// </summary>
        /// <param name="cheminRepertoire">chemin vers le répertoire de tranfert de facture</param>
        /// <returns>un businessResult avec le résultat de la vérification</returns>
        [OperationContract]
        BusinessResult ControleCheminAccessibleEnEcriture(string cheminRepertoire);
    }
}
