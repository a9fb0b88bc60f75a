using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
    /// <summary>
    /// Service externe du choix des entreprises de la comptabilité
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IChoixEntrepriseServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge la liste des entreprises où l'utilisateur a un droit d'accès
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<EntiteChoixEntrepriseV1>> ChargerListeChoixEntreprise(ExternalContextV1 context, string connexionUtilisateur);
    }
}
