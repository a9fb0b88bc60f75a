using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI
{
    /// <summary>
    /// WCF contract that persists one EDI exchange. Nothing is returned beyond success or failure.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEchangeEDIService : IServiceBase
    {
        /// <summary>
        /// Permet de sauvegarder un échange EDI
        /// </summary>
        /// <param name="echangeEDI">Objet EchangeEDI</param>
        /// <returns>Retourne un BusinessResult en échec dans le cas d'une erreur technique</returns>
        [OperationContract]
        BusinessResult EnregistrerEchangeEDI(EchangeEDI echangeEDI);
    }
}
