/*
 * WCF service contract for reading client companies that can be chosen, either by filter or by id,
 * and the collaborative folders of a user. Every operation takes an ExternalContextV1 first and
 * wraps its data in a SimpleBusinessResultV2.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Contrat du service ChoixEntrepriseServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IChoixEntrepriseServiceV1 : IServiceBase
    {
        /// <summary>
        /// Returns every client matching the criteres filter in a single call;
        /// LireClientsChoixEntrepriseParBloc reads the same kind of list in blocks.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1 criteres);

        /// <summary>
        /// Block read: the idSuivant returned through the out parameter is meant to be passed back
        /// as idAPartirDe on the next call, so a caller can walk the list block by block.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsChoixEntrepriseParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseFiltreV1 criteres, System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant);

        /// <summary>
        /// Reads one client by idClient; the collaborator and date are sent along with it.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1> LireClientChoixEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid collaborateurEntree, System.DateTime dateEntree, System.Guid idClient);

        /// <summary>
        /// Uses its own ClientTransfertFiltreV1 criteria but returns the same
        /// ClientChoixEntrepriseV1 items as the other list reads.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1>> LireClientsTransferts(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.ClientTransfertFiltreV1 criteres);

        /// <summary>
        /// Lists the collaborative folders for one user.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1>> LireListeDossiersCollaboratifs(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid utilisateurId);

        /// <summary>
        /// Reads a single collaborative folder, narrowed to the given entrepriseTiersId.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.ClientCollaboratifV1> LireDossierCollaboratif(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid utilisateurId, System.Guid entrepriseTiersId);
    }
}
