using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    /// <summary>
    /// WCF contract returning access URLs for external portals. Each operation takes no parameters
    /// and returns the URL, which includes a token, inside a BusinessResult.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IAccesExternesService : IServiceBase
    {
        /// <summary>
        /// Service pour Obtenir l'URL avec token pour accès au portail Jenji
        /// </summary>
        /// <returns>Resultat de l'url contenu dans le business result</returns>
        [OperationContract]
        BusinessResult<string> ObtenirUrlJenji();

        /// <summary>
        /// Service pour Obtenir l'URL avec token pour accès au portail CYNEBEX-FACT
        /// </summary>
        /// <returns>Resultat de l'url contenu dans le business result</returns>
        [OperationContract]
        BusinessResult<string> ObtenirUrlCynebexFact();
    }
}
