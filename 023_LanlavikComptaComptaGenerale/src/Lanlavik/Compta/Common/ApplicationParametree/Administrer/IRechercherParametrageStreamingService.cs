using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System.ServiceModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Streaming search contract: both operations return a StreamResponse and take the same
    /// ParametreOptionsRechercheParametrage object. One searches by keyword, the other searches for
    /// uses of a given element. Search options belong in that parameter object so the signatures
    /// stay stable for clients.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRechercherParametrageStreamingService : IServiceBase
    {
        /// <summary>
        /// Rechercher dans différents paramétrages selon la recherche en entrée un mot clé
        /// </summary>
        /// <param name="parametres">objet contenant tout les paramètres nécessaires à la recherche</param>
        /// <returns></returns>
        [OperationContract]
        StreamResponse RechercherParametrage(ParametreOptionsRechercheParametrage parametres);
        /// <summary>
        /// Rechercher dans différents paramétrages selon un éléments en entrée l'utilisation de cet élément
        /// </summary>
        /// <param name="parametres">objet contenant tout les paramètres nécessaires à la recherche</param>
        /// <returns></returns>
        [OperationContract]
        StreamResponse RechercherParametrageUtilisantElement(ParametreOptionsRechercheParametrage parametres);
    }
}
