using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Sites
{
    /// <summary>
    /// Contrat du service SitesServiceV1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISitesServiceV1 : IServiceBase
    {
        /// <summary>
        /// Lit la liste des sites
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<System.Collections.Generic.List<SiteV1>> LireListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);
    }
}
