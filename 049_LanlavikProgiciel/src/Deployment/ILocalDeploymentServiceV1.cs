using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Deployment;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Service de mise à jour du poste (service Windows de mise à jour) : ses réglages par application, les mises à jour
    /// disponibles qu'il a trouvées, leur téléchargement, leur lancement et l'état des mises à jour appliquées.
    /// </summary>
    [ServiceContract]
    public interface ILocalDeploymentServiceV1
    {
        /// <summary>
        /// Réglages de mise à jour de l'application installée dans <paramref name="applicationPath"/> ; null si elle n'en a pas.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult<ApplicationUpdaterSettingsV1> GetUpdaterSettings(string applicationName, string applicationPath);

        /// <summary>
        /// Enregistre les réglages de mise à jour d'une application.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult SetUpdaterSettings(ApplicationUpdaterSettingsV1 settings);

        /// <summary>
        /// Chemin du fichier AutoInst.ini de l'installation de l'application ; celui de l'application liée si <paramref name="linkedApplication"/>.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult<string> GetAutoInstPath(string applicationName, string applicationPath, bool linkedApplication);

        /// <summary>
        /// Lance, dans la session <paramref name="sessionNumber"/>, l'installation de la mise à jour <paramref name="updateId"/> déjà acquise.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult StartUpdate(string applicationName, string applicationPath, Guid updateId, int sessionNumber);

        /// <summary>
        /// Mise à jour disponible pour l'application décrite, selon les sortes de mises à jour <paramref name="filter"/>.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult<SetupDescriptionInfo> GetUpdates(DeploymentProviderInfos providerInfos, UpdateKindFiltersV1 filter);

        /// <summary>
        /// Mises à jour de paramètres connues de l'application, avec leur état d'installation.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult<List<ParamUpdateState>> GetAvailableParamsUpdateInfos(string applicationName, string applicationPath, bool includeInstalled, bool toolsParameters);

        /// <summary>
        /// Télécharge le paquet de la mise à jour <paramref name="description"/> dans <paramref name="outDirectory"/> et rend son chemin.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult<string> AcquireUpdate(string applicationName, string applicationPath, SetupDescriptionInfo description, string outDirectory);

        /// <summary>
        /// Inscrit le résultat de l'installation de la mise à jour de paramètres <paramref name="updateId"/>.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult LogParamUpdateState(string applicationName, string applicationPath, Guid updateId, bool success, string message);

        /// <summary>
        /// Correctifs installés pour l'application.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult<List<SetupDescriptionInfo>> GetInstalledPatches(string applicationName, string applicationPath);

        /// <summary>
        /// Révisions des correctifs appliqués depuis le dernier démarrage de l'application et pas encore validés.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult<List<int>> GetLastAppliedPatchRevisions(string applicationName, string applicationPath);

        /// <summary>
        /// Valide le correctif de révision <paramref name="revision"/> : il n'est plus compté parmi les derniers appliqués.
        /// </summary>
        [OperationContract]
        SimpleBusinessResult MarkPatchAsOld(string applicationName, string applicationPath, int revision);

        /// <summary>
        /// Contenu du paquet demandé, transmis par flux.
        /// </summary>
        [OperationContract]
        PackageStreamResponse GetPackageStream(PackageStreamRequest request);
    }
}
