namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Data;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Service pour la gestion des descriptons d'espèces
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDescriptionEspeceService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des espèces de la devise euro du dossier (pour Ecriture de caisse \ Ajout Plusieurs caisses simultanées)
        /// </summary>
        /// <param name="listeDevise">liste des devises</param>
        /// <returns>la liste des Description d'espece</returns>
        [OperationContract]
        BusinessResult<IList<DescriptionEspece>> ChargerListeDescriptionEspece(IList<string> listeDevise);
    }
}
