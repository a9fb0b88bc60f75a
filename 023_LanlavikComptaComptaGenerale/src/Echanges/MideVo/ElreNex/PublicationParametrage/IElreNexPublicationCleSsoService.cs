using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Contrat du service pour la publication de la clé SSO pour ElreNex
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IElreNexPublicationCleSsoService : IServiceBase
    {
        /// <summary>
        /// Méthode d'écriture de la clé de chiffrement
        /// </summary>
        /// <param name="ecraser">Ecraser ou non si une clé de chiffrement différente est trouvée</param>
        /// <returns>Un status de réussite de l'écriture de la clé d'API.</returns>
        [OperationContract]
        BusinessResult<bool> Publier(bool ecraser);
    }
}
