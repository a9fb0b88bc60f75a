using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.External.Common
{
    /// <summary>
    /// Contrat du service des entreprises facturantes de la gestion commerciale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEntrepriseFacturanteServiceV1 : IServiceBase
    {
        /// <summary>
        /// Nombre d'entreprises facturantes déjà présentes dans la gestion commerciale.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<int> ObtenirNbEntreprises(ExternalContextV1 context);
    }
}
