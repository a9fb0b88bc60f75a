using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// WCF contract listing account groups for a folder. The origin is nullable, and the
    /// BusinessResult is returned through an out parameter alongside the list.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IGroupeService : IServiceBase
    {
        /// <summary>
        /// Méthode de chargement de liste de groupe de compte
        /// </summary>
        /// <param name="dossierId">Déclarant l'identifiant du dossier à charger</param>
        /// <param name="origine">Déclarant l'origine du groupe de compte à charger</param>
        /// <param name="br">Déclarant l'objet businessResult à alimenter</param>
        /// <returns>Liste allégée de groupe de compte de la base</returns>
        [OperationContract]
        List<GroupePourListe> ChargerListe(Guid dossierId, EnumGroupeOrigine? origine, out BusinessResult br);
    }
}
