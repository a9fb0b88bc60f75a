using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients
{
    /// <summary>
    /// Contrat du service ClientsServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IClientsServiceV1 : IServiceBase
    {
        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 SupprimerClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient);

        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.String> LireCodeDossierInitialisationPourCategorieRevenu(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.String codeCategorieRevenu);

        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>> LireCarnetAdresses(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.CriteresListeCarnetAdressesV1 criteres);

        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.TiersCarnetAdressesV1>> LireCarnetAdressesParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, Lanlavik.GI.External.GestionInterne.Tiers.Clients.CriteresListeCarnetAdressesV1 criteres, System.Guid idAPartirDe, out System.Guid idSuivant);

        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV1>> LireListeClientsParBloc(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Nullable<System.Guid> idAPartirDe, out System.Nullable<System.Guid> idSuivant);

        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.SocieteV1> LireSocieteParDefautPourClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient);

        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 CalculNumeroAttestation(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid idClient, System.DateTime dateFinExercice);

        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientV3> LireClient(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid clientId);

        /// <inheritdoc />
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.GI.External.GestionInterne.Tiers.Clients.ClientRapportTraitementV1>> LireListeClientsRapportTraitement(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Collections.Generic.IList<System.String> listeClients);
    }
}
