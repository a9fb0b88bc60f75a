using System.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.GI.External.EIC
{
    /// <summary>
    /// Contrat du service LienISAEDIServiceV1 : les droits de l'extranet (sites, groupes, secteurs,
    /// rôles, compétences et collaborateurs).
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ILienISAEDIServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge les paramètres de droit des utilisateurs.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<BellatroDroitsV1> ObtenirParametrageDroits(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);
    }
}
