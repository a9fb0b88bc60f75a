using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    /// <summary>
    /// Service en charge de la liste des tiers dans carnet d'adresse
    /// </summary>
    [ServiceContract]
    [ServiceModel.StandardFaults]
    public interface ICarnetAdressesService : ServiceModel.IServiceBase
    {
        /// <summary>
        /// Lit la liste des donnes des tiers qui vont s'afficher dans le carnet d'adresses
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Critere pour aficher les tiers dans le carnet d'adresse</param>
        /// <returns>la liste des tiers dans carnet d'adresse</returns>
        [OperationContract]
        BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdresses(CriteresListeCarnetAdresses criteresListeCarnetAdresses);

        /// <summary>
        /// Lit le nombre d'appels de services web que la vue de gestion nécessite
        /// allant jusqu'à 3 limité. Le 3ème appel web ne sera pas effectué même s'il y a encore des résultats. 
        /// Le call center doit alors affiner ses critères de recherche
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Critere pour aficher les tiers dans le carnet d'adresse</param>
        /// <returns>le nombre d'appels de services web que la vue de gestion nécessite: 0,1,2 ou 3</returns>
        [OperationContract]
        BusinessResult<int> LireNombresAppelsServices(CriteresListeCarnetAdresses criteresListeCarnetAdresses);

        /// <summary>
        /// Lit la liste de tous les tiers (set) à partir d'un bloc en utilisant l'ID de début et l'ID de fin pour chaque document 
        /// </summary>
        /// <param name="criteresListeCarnetAdresses">Critere pour aficher les tiers dans le carnet d'adresse</param>
        /// <param name="idAPartirDe">IDAPartirDe</param>
        /// <param name="idSuivant">IDSuivant</param>
        /// <returns>la liste des tiers dans carnet d'adresse à partir du bloc</returns>
        [OperationContract]
        BusinessResult<List<TiersCarnetAdresses>> LireListeCarnetAdressesParBloc(CriteresListeCarnetAdresses criteresListeCarnetAdresses, Guid idAPartirDe, out Guid idSuivant);
    }
}
