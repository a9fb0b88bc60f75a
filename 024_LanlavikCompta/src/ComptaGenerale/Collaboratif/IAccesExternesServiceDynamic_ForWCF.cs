using Lanlavik.Compta.ComptaGenerale.Administrations.Droits;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Collaboratif
{
    /// <summary>
    /// Service WCF chargé d'offrir des méthodes pour récupérer l'adresse de certains sites externes liés à Compta'Exo Web Edition (Jenji, Cynebex...)
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IAccesExternesService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IAccesExternesServiceDynamic_ForWCF
    {
        /// <summary>
        /// Méthode permettant de récupérer l'url permettant d'accéder à un client Jenji depuis l'url de base dossier
        /// </summary>        
        /// <returns>Le résultat de la récupération</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<string> ObtenirUrlJenji();

        /// <summary>
        /// Méthode permettant de récupérer l'url du site externe Cynebex Fact
        /// </summary>
        /// <returns>Le résultat de la récupération</returns>
        [System.ServiceModel.OperationContract]
        BusinessResult<string> ObtenirUrlCynebexFact();
    }
}
