using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Domaine
{
    /// <summary>
    /// Interface du service Domaine utilisée pour transmettre des opérations à ElreNex
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDomaineService : IServiceBase
    {
        /// <summary>
        /// Méthode permettant de créer un domaine dans ElreNex
        /// </summary>
        /// <param name="infosDomaine">Informations des authentifications et base de données à communiquer à ElreNex</param>
        /// <param name="rapportId">guid du rapport global à mettre à jour</param>
        /// <returns>Retourne un objet métier indiquant le résultat de l'opération</returns>
        [OperationContract]
        BusinessResult CreerDomaine(InfosDomaine infosDomaine, Guid rapportId);

        /// <summary>
        /// Méthode permettant de récupérer les informations d'un domaine sous ElreNex
        /// </summary>
        [OperationContract]
        BusinessResult<InfosDomaine> ObtenirInfosDomaine();

        /// <summary>
        /// Méthode permettant d'activer ou de désactiver le support PFD d'ElreNex
        /// </summary>
        /// <param name="pfd">Actif (true) ou inactif (false) sur ElreNex</param>
        [OperationContract]
        BusinessResult ActiverPfdDomaine(bool pfd);
    }
}
