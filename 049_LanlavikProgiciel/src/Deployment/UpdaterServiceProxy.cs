using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Data.Internal;
using Lanlavik.Deployment;
using Lanlavik.Progiciel.Startup;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Configuration;
using Trace = Lanlavik.Diagnostics.Trace;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Accès du client au service de mise à jour du poste (<see cref="ILocalDeploymentServiceV1"/>) pour l'application en
    /// cours (<see cref="ConfigDeployment.ApplicationInformations"/>) ; un service injoignable donne un résultat en échec.
    /// </summary>
    public static class UpdaterServiceProxy
    {
        /// <summary>
        /// Service de mise à jour du poste.
        /// </summary>
        public static ILocalDeploymentServiceV1 LocalDeploymentService
        {
            get { return ServiceProviderHelper<ILocalDeploymentServiceV1>.Instance; }
        }

        /// <summary>
        /// Fournisseur de déploiement de l'application en cours.
        /// </summary>
        public static DeploymentProviderBase CurrentDeploymentProvider
        {
            get { return new ObjectContext().InstanceFor(IProvidersHelper.SetupProviderDescription) as DeploymentProviderBase; }
        }

        /// <summary>
        /// Informations de déploiement de l'application en cours ; null sans fournisseur ou sans installation connue.
        /// </summary>
        public static DeploymentProviderInfos CurrentProviderInfos
        {
            get
            {
                DeploymentProviderBase provider = CurrentDeploymentProvider;
                return provider == null ? null : provider.GetDeploymentProviderInfos(ConfigDeployment.ApplicationInformations);
            }
        }

        /// <summary>
        /// Chemin du fichier AutoInst.ini de l'installation de l'application en cours ; null s'il n'est pas connu.
        /// </summary>
        public static string AutoInstPath
        {
            get { return GetAutoInstPath(false); }
        }

        /// <summary>
        /// Chemin du fichier AutoInst.ini de l'application liée ; null s'il n'est pas connu.
        /// </summary>
        public static string LinkedAutoInstPath
        {
            get { return GetAutoInstPath(true); }
        }

        /// <summary>
        /// Réglages de mise à jour de l'application installée dans <paramref name="applicationPath"/>.
        /// </summary>
        public static BusinessResult<ApplicationUpdaterSettingsV1> GetUpdaterSettings(string applicationName, string applicationPath)
        {
            return Call(service => service.GetUpdaterSettings(applicationName, applicationPath));
        }

        /// <summary>
        /// Enregistre les réglages de mise à jour d'une application.
        /// </summary>
        public static void SetUpdaterSettings(ApplicationUpdaterSettingsV1 settings)
        {
            BusinessResult result = Call(service => service.SetUpdaterSettings(settings));
            if (!result.IsSuccess)
            {
                Trace.WriteLine(result.GetAllViolationMessages());
            }
        }

        /// <summary>
        /// Mise à jour disponible pour l'application décrite.
        /// </summary>
        public static BusinessResult<SetupDescriptionInfo> GetUpdates(DeploymentProviderInfos providerInfos, UpdateKindFiltersV1 filter)
        {
            return Call(service => service.GetUpdates(providerInfos, filter));
        }

        /// <summary>
        /// Mises à jour de paramètres de l'application en cours ; les installées aussi si <paramref name="includeInstalled"/>, celles des
        /// paramètres d'outils si <paramref name="toolsParameters"/>.
        /// </summary>
        public static BusinessResult<List<ParamUpdateState>> GetAvailableParamsUpdateInfos(bool includeInstalled = false, bool toolsParameters = false)
        {
            ApplicationDescription application = ConfigDeployment.ApplicationInformations;
            return Call(service => service.GetAvailableParamsUpdateInfos(application?.ApplicationName, application?.ApplicationPath, includeInstalled, toolsParameters));
        }

        /// <summary>
        /// Télécharge le paquet de la mise à jour dans <paramref name="outDirectory"/> et rend son chemin.
        /// </summary>
        public static BusinessResult<string> AcquireUpdate(SetupDescriptionInfo description, string outDirectory)
        {
            ApplicationDescription application = ConfigDeployment.ApplicationInformations;
            return Call(service => service.AcquireUpdate(application?.ApplicationName, application?.ApplicationPath, description, outDirectory));
        }

        /// <summary>
        /// Inscrit le résultat de l'installation d'une mise à jour de paramètres.
        /// </summary>
        public static BusinessResult LogParamUpdateState(Guid updateId, bool success, string message)
        {
            ApplicationDescription application = ConfigDeployment.ApplicationInformations;
            return Call(service => service.LogParamUpdateState(application?.ApplicationName, application?.ApplicationPath, updateId, success, message));
        }

        /// <summary>
        /// Correctifs installés pour l'application en cours.
        /// </summary>
        public static BusinessResult<List<SetupDescriptionInfo>> GetInstalledPatches()
        {
            ApplicationDescription application = ConfigDeployment.ApplicationInformations;
            return Call(service => service.GetInstalledPatches(application?.ApplicationName, application?.ApplicationPath));
        }

        /// <summary>
        /// Révisions des correctifs appliqués et pas encore validés ; vide si le service ne les donne pas.
        /// </summary>
        public static List<int> LastAppliedPatchRevisions()
        {
            ApplicationDescription application = ConfigDeployment.ApplicationInformations;
            BusinessResult<List<int>> result = Call(service => service.GetLastAppliedPatchRevisions(application?.ApplicationName, application?.ApplicationPath));
            return result.IsSuccess && result.Value != null ? result.Value : new List<int>();
        }

        /// <summary>
        /// Valide le correctif de révision <paramref name="revision"/>.
        /// </summary>
        public static void MarkPatchAsOld(int revision)
        {
            ApplicationDescription application = ConfigDeployment.ApplicationInformations;
            BusinessResult result = Call(service => service.MarkPatchAsOld(application?.ApplicationName, application?.ApplicationPath, revision));
            if (!result.IsSuccess)
            {
                Trace.WriteLine(result.GetAllViolationMessages());
            }
        }

        /// <summary>
        /// Contenu du paquet <paramref name="description"/> ; son résultat porte l'erreur si le service ne le donne pas.
        /// </summary>
        public static PackageStreamResponse GetStreamResponse(SetupFileLocation fileLocation, SetupDescription description)
        {
            try
            {
                PackageStreamResponse response = LocalDeploymentService.GetPackageStream(new PackageStreamRequest { FileLocation = fileLocation, Description = description });
                if (response.Br == null)
                {
                    response.Br = new BusinessResult();
                }

                return response;
            }
            catch (CommunicationException exception)
            {
                return new PackageStreamResponse { Br = Unreachable<object>(exception) };
            }
        }

        private static string GetAutoInstPath(bool linkedApplication)
        {
            ApplicationDescription application = ConfigDeployment.ApplicationInformations;
            if (application == null)
            {
                return null;
            }

            BusinessResult<string> result = Call(service => service.GetAutoInstPath(application.ApplicationName, application.ApplicationPath, linkedApplication));
            return result.IsSuccess ? result.Value : null;
        }

        private static BusinessResult Call(Func<ILocalDeploymentServiceV1, SimpleBusinessResult> call)
        {
            try
            {
                SimpleBusinessResult answer = call(LocalDeploymentService);
                BusinessResult result = new BusinessResult();
                if (answer != null && !answer.IsSuccess)
                {
                    result.AddError(BusinessErrorKinds.DeploymentRef.DeploymentRefBase, ResourceTypes.Framework, answer.ErrorMessage);
                }

                return result;
            }
            catch (CommunicationException exception)
            {
                return Unreachable<object>(exception);
            }
        }

        private static BusinessResult<T> Call<T>(Func<ILocalDeploymentServiceV1, SimpleBusinessResult<T>> call)
        {
            try
            {
                SimpleBusinessResult<T> answer = call(LocalDeploymentService);
                BusinessResult<T> result = new BusinessResult<T>();
                if (answer != null)
                {
                    result.Value = answer.Value;
                    if (!answer.IsSuccess)
                    {
                        result.AddError(BusinessErrorKinds.DeploymentRef.DeploymentRefBase, ResourceTypes.Framework, answer.ErrorMessage);
                    }
                }

                return result;
            }
            catch (CommunicationException exception)
            {
                return Unreachable<T>(exception);
            }
        }

        private static BusinessResult<T> Unreachable<T>(CommunicationException exception)
        {
            Trace.Write(exception);
            BusinessResult<T> result = new BusinessResult<T>();
            result.AddError(BusinessErrorKinds.DeploymentRef.DeploymentRefBase, ResourceTypes.Framework, "Windows.Deployment.Deployment.UpdaterServiceUnavailable", exception.Message);
            return result;
        }
    }
}
