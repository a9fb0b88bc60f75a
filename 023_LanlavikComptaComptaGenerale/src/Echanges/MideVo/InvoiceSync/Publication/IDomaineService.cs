using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.Publication
{
    /// <summary>
    /// Service métier pour gérer la publication domaine avec Invoice-Sync
    /// </summary>
    [ServiceContract]
    [StandardFaults()]
    public interface IDomaineService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant d'envoyer la nouvelle clé SSO vers Invoice-Sync
        /// </summary>
        /// <returns>Un objet métier si une erreur a lieu, ou une erreur technique si un problème est survenu au moment de la publication</returns>
        [OperationContract]
        BusinessResult PublierNouvelleCleSSO();
    }
}
