using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// WCF contract mapping account numbers to their database ids. Numbers are passed as a HashSet,
    /// so duplicates are collapsed before the call. The operation returns the Dictionary directly
    /// and takes a BusinessResult by reference. That parameter is documented as
    /// carrying the count of items processed.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICompteGeneralService : IServiceBase
    {
        /// <summary>
        /// Charger les correspondances des identifiants de comptes selon son nombre d'occurrences, les 100 plus utilisés
        /// </summary>
        /// <param name="numerosComptes">
        /// Déclarant une liste contenant les numéros des comptes à rechercher pour recupérer leur id respectif
        /// </param>
        /// <param name="dossierId">
        /// Déclarant l'identifiant du dossier en cours
        /// </param>
        /// <param name="idDomaine">
        /// Déclarant l'informations sur le domaine courant de l'utilisateur connecté
        /// </param>
        /// <param name="businessResult">        
        /// Déclarant le businessresult afin de récupérer le nombre d'éléments traité par le service
        /// </param>
        /// <returns>Retourne la correspondance Numéro Compte et son ID de la BDD CoCFGI</returns>
        [OperationContract]
        Dictionary<string, Guid> RecupererIdComptesDepuisNumerosComptesSansConnexion(HashSet<string> numerosComptes, Guid dossierId, int idDomaine, ref BusinessResult businessResult);
    }
}
