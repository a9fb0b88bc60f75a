/*
 * A WCF service contract for reading clients, transferred clients and collaborative folders. Every
 * operation takes an ExternalContextV1 as its first argument and wraps its data in a
 * SimpleBusinessResultV2. The list reads share the ClientChoixEntrepriseV1 item type, so callers
 * can handle their results the same way.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Contrat du service ChoixEntrepriseServiceV2.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IChoixEntrepriseServiceV2 : IServiceBase
    {
        /// <summary>
        /// Lists clients using the V2 filter type, while the next two operations use
        /// ClientChoixEntrepriseFiltreV1.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireListeClientChoixEntreprise(ExternalContextV1 context, ClientChoixEntrepriseFiltreV2 criteres);

        [OperationContract]
        SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsChoixEntreprise(ExternalContextV1 context, ClientChoixEntrepriseFiltreV1 criteres);

        /// <summary>
        /// The out Guid? idSuivant is a second reply value returned beside the result, and
        /// idAPartirDe is the matching input for a later block.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsChoixEntrepriseParBloc(ExternalContextV1 context, ClientChoixEntrepriseFiltreV1 criteres, Guid? idAPartirDe, out Guid? idSuivant);

        [OperationContract]
        SimpleBusinessResultV2<ClientChoixEntrepriseV1> LireClientChoixEntreprise(ExternalContextV1 context, CriteresLireClientChoixEntrepriseV2 criteres);

        [OperationContract]
        SimpleBusinessResultV2<List<ClientChoixEntrepriseV1>> LireClientsTransferts(ExternalContextV1 context, ClientTransfertFiltreV1 criteres);

        [OperationContract]
        SimpleBusinessResultV2<List<ClientCollaboratifV1>> LireListeDossiersCollaboratifs(ExternalContextV1 context, Guid utilisateurId);

        /// <summary>
        /// Both ids are Guids, so swapping utilisateurId and entrepriseTiersId still compiles but
        /// sends the wrong values.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<ClientCollaboratifV1> LireDossierCollaboratif(ExternalContextV1 context, Guid utilisateurId, Guid entrepriseTiersId);

        [OperationContract]
        SimpleBusinessResultV2<List<UtilisateurComptaCollaboratifV1>> LireListeUtilisateursCollaboratifsPourDossier(ExternalContextV1 context, Guid entrepriseTiersId);

        [OperationContract]
        SimpleBusinessResultV2<bool> EstUtilisateurGedCollaboratif(ExternalContextV1 context, Guid utilisateurId);
    }
}
