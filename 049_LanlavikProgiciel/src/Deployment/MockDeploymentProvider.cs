/*
 * Stands in for the deployment provider with inert members. Each check and launch method returns
 * false or an empty BusinessResult, the info and key getters return null, and the void methods do
 * nothing. No member reads or changes UpdateIsStarted, so no state links one call to another and
 * calls may come in any order.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Deployment;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Compression;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Mock for the emulation of the Deployment Provider.
    /// </summary>
    public class MockDeploymentProvider : IDeploymentProvider
    {
        /// <summary>
        /// Description of the object.
        /// </summary>
        public static ObjectDescription<MockDeploymentProvider> Description = new ObjectDescription<MockDeploymentProvider>(ObjectScope.Local);

        /// <summary>
        /// Plain auto-property that starts false; only an outside caller ever changes it.
        /// </summary>
        public bool UpdateIsStarted { get; set; }

        /// <summary>
        /// Checks and prepares available updates
        /// </summary>
        public bool CheckAndPrepareAvailableUpdates(ApplicationDescription applicationInfos, UpdateKindFiltersV1 filter, out BusinessResult br)
        {
            // The patch, centralized and param launches hand back a new BusinessResult, but this
            // out result is null, so callers reading br must check for null first.
            br = null;
            return false;
        }

        public void LaunchSetupIfExist(bool isForcedUpdate = false, bool isQuietUpdate = false, bool postPatchProcess = false)
        {
        }

        public void GetSetupRunContext()
        {
        }

        public void CancelSetup()
        {
        }

        /// <summary>
        /// Obtient les informations utiles sur le provider
        /// </summary>
        /// <param name="applicationInfos">Instance des information de l'application</param>
        /// <returns>Un objet <see cref="DeploymentProviderInfos"/> contenant  les informations utiles sur le provider en cours d'utilisation</returns>
        public DeploymentProviderInfos GetDeploymentProviderInfos(ApplicationDescription applicationInfos)
        {
            // Returns null rather than an empty DeploymentProviderInfos, so callers that
            // dereference the result need a null check.
            return null;
        }

        public void SetLastAuthenticationInformations(string applicationName, string applicationPath, string clientId, Version currentVersion, IdentificationKind identificationKind, string modelId, int clientLayerRevision, int serviceRevision)
        {
        }

        public string GetModelKey()
        {
            // No model key exists here, so callers get null, not an empty string.
            return null;
        }

        public bool CheckAndPreparePatchUpdates(ApplicationDescription applicationInfos, out BusinessResult br)
        {
            // Like the update check, the out result is null; false means no patch is pending.
            br = null;
            return false;
        }

        public bool CheckAndInformAboutLackingNotificationMeans(string applicationName, string applicationPath)
        {
            return false;
        }

        public BusinessResult LaunchParamUpdates(ApplicationDescription applicationInfos, Guid? specificUpdate = null)
        {
            return new BusinessResult();
        }

        public bool HasPendingUpdates()
        {
            return false;
        }

        public BusinessResult PostPatchProcess()
        {
            return new BusinessResult();
        }

        public bool LaunchPatchUpdates(ApplicationDescription applicationInfo, out BusinessResult patchResult)
        {
            // No errors are added to this result, so callers get it together with false, meaning
            // nothing was launched.
            patchResult = new BusinessResult();
            return false;
        }

        public bool LaunchCentralizedUpdates(ApplicationDescription applicationInfo, out BusinessResult updateResult)
        {
            updateResult = new BusinessResult();
            return false;
        }
    }
}
