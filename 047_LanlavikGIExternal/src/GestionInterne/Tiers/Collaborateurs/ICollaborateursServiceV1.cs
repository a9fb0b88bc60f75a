using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Collaborateurs
{
    /// <summary>
    /// Contrat du service CollaborateursServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICollaborateursServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge un collaborateur a partir de son id
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="idCollaborateur">id du collaborateur</param>
        /// <returns>Le collaborateur loadé</returns>
        [OperationContract]
        SimpleBusinessResultV2<CollaborateurV1> LireCollaborateur(ExternalContextV1 context, Guid idCollaborateur);

        /// <summary>
        /// Lit l'intégralité des collaborateurs (lourd)
        /// </summary>
        /// <param name="context">Le contexte</param>
        /// <returns>Le résultat de l'appel de service</returns>
        [OperationContract]
        SimpleBusinessResultV2<List<CollaborateurV1>> LireListeCollaborateurs(ExternalContextV1 context);

        /// <summary>
        /// Lit les collaborateurs correspondant aux critères de recherche
        /// </summary>
        /// <param name="context">Le contexte</param>
        /// <param name="criteres">Les critères de recherche</param>
        /// <returns>Le résultat de l'appel de service</returns>
        [OperationContract(Name = "LireListeCollaborateurs2")]
        SimpleBusinessResultV2<List<CollaborateurV1>> LireListeCollaborateurs(ExternalContextV1 context, CollaborateurFiltreV1 criteres);

        /// <summary>
        /// Retourne un collaborateur en fonction de son code.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="codeCollaborateur"></param>
        /// <returns></returns>
        [OperationContract]
        SimpleBusinessResultV2<CollaborateurV1> LireCollaborateurSelonCode(ExternalContextV1 context, String codeCollaborateur);
    }
}
