using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// Service externe des échanges collaboratifs
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IEchangesCollaboratifServiceV1 : IServiceBase
    {
        /// <summary>
        /// Indique si l'installation est de type base dupliquée
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<bool> EstTypeInstallationBaseDupliquee(ExternalContextV1 contexte);

        /// <summary>
        /// Publie l'entreprise vers la base dupliquée
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 PublieEntrepriseVersBaseDupliquee(ExternalContextV1 contexte, string utilisateur, Guid idEntreprise);
    }
}
