using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// WCF contract listing lending organisations for a folder. It follows the same shape as the
    /// group list contract: a nullable origin, and the BusinessResult returned through an out
    /// parameter alongside the list.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IOrganismePreteurService : IServiceBase
    {
        /// <summary>
        /// Méthode de chargement de liste des organismes préteurs
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier à charger</param>
        /// <param name="origine">Déclarant l'origine du groupe de compte à charger</param>
        /// <param name="br">Déclarant l'objet businessResult à alimenter</param>
        /// <returns>Liste des organismes préteurs de la base</returns>
        [OperationContract]
        List<OrganismePreteurPourListe> ChargerListe(Guid dossierId, EnumOrganismePreteurOrigine? origine, out BusinessResult br);
    }

}
