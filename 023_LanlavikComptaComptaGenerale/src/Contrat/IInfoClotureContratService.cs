using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Service contract for contract closing info; it only exposes saving, and the outcome is
    /// reported through the out BusinessResult, with no return value.
    /// </summary>
    [ServiceContract, StandardFaults]
    public interface IInfoClotureContratService : IServiceBase
    {
        /// <summary>
        /// Mettre à jour ou ajouter un Info cloture Contrat
        /// </summary>
        /// <param name="infoClotureContrat"></param>
        /// <param name="businessResult"></param>
        [OperationContract]
        void EnregistrerInfoClotureContrat(InfoClotureContrat infoClotureContrat, out BusinessResult businessResult);
    }
}
