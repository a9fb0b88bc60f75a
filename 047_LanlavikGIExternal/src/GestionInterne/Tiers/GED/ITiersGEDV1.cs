/*
 * Declares a WCF service contract with two operations, each taking the external context, a target
 * Guid, a collaborator Guid and a DateTime, and returning a SimpleBusinessResultV2 that wraps a
 * GED dossier or a GED user.
 */
using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers.GED
{
    /// <summary>
    /// Contrat du service TiersGEDV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITiersGEDV1 : IServiceBase
    {
        /// <summary>
        /// Shares its last two parameters, collaborateurEntree and dateEntreeApplication, with
        /// DonneUtilisateurGED. The contract itself does not check for Guid.Empty or a default
        /// DateTime.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<DossierClientGEDV1> DonneDossierClientGED(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idDossier, System.Guid collaborateurEntree, System.DateTime dateEntreeApplication);

        /// <summary>
        /// Donne The Utilisateur Ged.
        /// </summary>
        /// <result>
        /// Donne The Utilisateur Ged.
        /// </result>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<UtilisateurGEDV1> DonneUtilisateurGED(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idCollaborateur, System.Guid collaborateurEntree, System.DateTime dateEntreeApplication);
    }
}
