using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    /// <summary>
    /// Contrat du service OutilsCollaboratifsClientServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IOutilsCollaboratifsClientServiceV1 : IServiceBase
    {
        /// <summary>
        /// Lit le paramétrage de l'application web de l'espace client
        /// </summary>
        /// <param name="context">Contexte d'exploitation</param>
        /// <param name="idClient">Identifiant du client</param>
        /// <returns>
        /// Le résultat de l'opération. Si celui ci est correct, la propriété est DonneesMetier contient le paramétrage pour l'application web.
        /// Sinon, la propriété Exception contient l'exception remontée par le serveur, ainsi que les avertissements dans la propriété Avertissements.
        /// </returns>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.OutilsCollaboratifsClientV1> LireParametrageClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient);
    }
}
