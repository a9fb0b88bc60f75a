using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Service externe des harmonisations de dossier
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IHarmonisationDossierServiceV1 : IServiceBase
    {
        /// <summary>
        /// Indique si une harmonisation automatique est en attente sur le dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<bool> ExisteHarmonisationAutoEnAttente(ExternalContextV1 context, string codeDossier);

        /// <summary>
        /// Identifiant de la dernière harmonisation du dossier
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<Guid?> ObtenirDerniereHarmonisationId(ExternalContextV1 context, string codeDossier);
    }
}
