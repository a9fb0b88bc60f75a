using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.LienPFIGC
{
    /// <summary>
    /// Service externe de communication du secret de la plateforme d'intermédiation à la gestion commerciale - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IGestionSecretPfiPourGCServiceV1 : IServiceBase
    {
        /// <summary>
        /// Autorise le partage du secret en demandant un code temporaire.
        /// </summary>
        /// <param name="context">Contexte externe.</param>
        /// <param name="domaineId">Identifiant du domaine.</param>
        [OperationContract]
        SimpleBusinessResultV2<string> AutoriserPartageSecret(ExternalContextV1 context, int domaineId);

        /// <summary>
        /// Fournit le secret du domaine.
        /// </summary>
        /// <param name="context">Contexte externe.</param>
        /// <param name="domaineId">Identifiant du domaine.</param>
        [OperationContract]
        SimpleBusinessResultV2<byte[]> FournirSecret(ExternalContextV1 context, int domaineId);

        /// <summary>
        /// Récupère le secret du domaine au moyen du code d'autorisation.
        /// </summary>
        /// <param name="context">Contexte externe.</param>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="codeAutorisation">Code d'autorisation temporaire.</param>
        [OperationContract]
        SimpleBusinessResultV2 RecupererSecret(ExternalContextV1 context, int domaineId, string codeAutorisation);

        /// <summary>
        /// Récupère la clef de confiance d'un dossier.
        /// </summary>
        /// <param name="context">Contexte externe.</param>
        /// <param name="domaineId">Identifiant du domaine.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        [OperationContract]
        SimpleBusinessResultV2<string> RecupererClefConfiance(ExternalContextV1 context, int domaineId, Guid dossierId);
    }
}
