using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GC.External.GestionCom.Compta.Harmonisation
{
    /// <summary>
    /// Contrat du service d'harmonisation des codes (comptes, journaux, TVA, analytique) de la gestion commerciale.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IHarmonisationServiceV1 : IServiceBase
    {
        /// <summary>
        /// Remplace, dans l'entreprise donnée, les anciens codes par les nouveaux.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 Harmoniser(ExternalContextV1 context, HarmoniserParamsV1 parametres);
    }
}
