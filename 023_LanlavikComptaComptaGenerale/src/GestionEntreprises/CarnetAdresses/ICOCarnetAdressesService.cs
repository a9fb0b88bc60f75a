namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.CarnetAdresses
{
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;

    /// <summary>
    /// Contrat de service
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICOCarnetAdressesService : IServiceBase
    {
        #region Méthodes

        /// <summary>
        /// Retourne la liste des carnets d'adresses entreprise filtrée via le critère passé en paramètre.
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Objet de recherche.</param>
        /// <returns>Retourne la liste des carnets d'adresses.</returns>
        [OperationContract]
        BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses);

        /// <summary>
        /// Retourne de nombres de faults.
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Objet de recherche.</param>
        /// <returns>Retourne de nombres de faults.</returns>
        [OperationContract]
        BusinessResult<int> LireNombresAppelsServices(CriteresListeCarnetAdresses criteresListeCarnetAdresses);

        /// <summary>
        /// Retourne la liste des carnets d'adresses entreprise filtrée via le critère passé en paramètre.
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Objet de recherche.</param>
        /// <param name="idAPartirDe">Id à partir de lequel il faut charger</param>
        /// <param name="idSuivant">(out) Id suivant avec lequel il faudra rappeler le service pour continuer</param>
        /// <returns>Retourne la liste des carnets d'adresses.</returns>
        [OperationContract]
        BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(CriteresListeCarnetAdresses criteresListeCarnetAdresses, Guid idAPartirDe, out Guid idSuivant);

        #endregion
    }
}
