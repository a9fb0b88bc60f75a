using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Common.Liste;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Service WCF de gestion des organismes prêteurs
    /// </summary>
    [System.ServiceModel.ServiceContract(Name = "IOrganismePreteurService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IOrganismePreteurServiceDynamic_ForWCF
    {
        /// <summary>
        /// Charge les organismes prêteurs
        /// </summary>
        /// <param name="dossierId">l'id du dossier</param>
        /// <param name="origine">origine des organismes prêteurs à charger</param>
        /// <param name="br">BusinessResult mis à jour</param>      
        /// <returns>Les organismes prêteurs chargés</returns>
        [System.ServiceModel.OperationContract]
        List<OrganismePreteurPourListe> ChargerListe(Guid dossierId, EnumOrganismePreteurOrigine? origine, out BusinessResult br);
    }
}
