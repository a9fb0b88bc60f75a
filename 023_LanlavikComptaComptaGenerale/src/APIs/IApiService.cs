using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.APIs
{
    /// <summary>
    /// Contrat du service des API de la comptabilité générale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IApiService : IServiceBase
    {
        /// <summary>
        /// Indique si le service répond.
        /// </summary>
        /// <returns>Vrai quand le service est joignable.</returns>
        [OperationContract]
        bool IsAlive();
    }
}
