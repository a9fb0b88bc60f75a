/*
 * A WCF contract for reading company data, either one company shaped by a ContenuDPEntrepriseV1 or
 * several companies by id.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Contrat du service DPEntrepriseServiceV2.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDPEntrepriseServiceV2 : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV1> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV1 contenu);

        /// <summary>
        /// Takes many company ids in one call and returns one InformationEntrepriseV1 list.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.IList<Lanlavik.GI.External.GestionInterne.Tiers.InformationEntrepriseV1>> LireListeInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Collections.Generic.IList<System.Guid> listeEntrepriseId);
    }
}
