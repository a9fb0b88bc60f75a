using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Deployment;
using Lanlavik.Deployment;
using Lanlavik.GC.External.Common;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Updater
{
    /// <summary>
    /// Provider de déploiement spécifique à la compta générale.
    /// </summary>
    public class COVisuelDeploymentProvider : UIDeploymentProvider
    {
        /// <summary>
        /// Description de l'objet.
        /// </summary>
        public static readonly ObjectDescription<COVisuelDeploymentProvider> Description = new ObjectDescription<COVisuelDeploymentProvider>(ObjectScope.Local);

        /// <summary>
        /// Cached for the process lifetime: loaded on first read, and only the setter or a null
        /// assignment makes the next read reload it.
        /// </summary>
        private static BusinessResult<CO_PrefTransfPS> _prefTransfPS;
        /// <summary>
        /// Récupération des préférences des transferts de poste
        /// </summary>
        public static BusinessResult<CO_PrefTransfPS> PrefTransfPS
        {
            get
            {
                if (_prefTransfPS == null)
                {
                    ObjectContext objectContext = new ObjectContext();
                    // A failed load still yields a non-null result, so it is cached too and not
                    // retried until the property is set again.
                    _prefTransfPS = objectContext.InstanceFor<TransfertsPosteServeurPrefDataProvider>(TransfertsPosteServeurPrefDataProvider.Description).ChargerSynthese();                    
                }

                return _prefTransfPS;
            }

            set
            {
                _prefTransfPS = value;
            }
        }

        /// <summary>
        /// Lancement des mises à jour des params
        /// </summary>
        /// <param name="applicationInfos"></param>
        /// <param name="specificUpdate"></param>
        /// <returns></returns>
        public override BusinessResult LaunchParamUpdates(ApplicationDescription applicationInfos, Guid? specificUpdate)
        {
            BusinessResult result = new BusinessResult();

            // The choice dialog only appears when one specific update is targeted; a null id goes
            // straight to the base processing.
            if (specificUpdate.HasValue)
            {
                BusinessResult messageBr = UpdateDialog(specificUpdate.Value);
                result.Merge(messageBr);
            }

            // A failure while fetching the list of available updates stops all processing,
            // including the base updates.
            if (result.IsSuccess)
            {
                //Eventuellement plusieurs mises à jour en attente
                BusinessResult paramUpdate = base.LaunchParamUpdates(applicationInfos, specificUpdate);
                result.Merge(paramUpdate);

                // Traitement du destockage de l'updater si updater actif : Spécifiquement la compta sur les updates / patches
                if (result.IsSuccess && TraitementUpdateDeploiement.EstUpdaterActif())
                {
                    // Runs only after the base parameter updates succeeded, so the updater's share
                    // is unpacked after them.
                    BusinessResult updaterUpdate = TraitementUpdateDeploiement.RecupererUpdateParam(true, specificUpdate);
                    result.Merge(updaterUpdate);
                }
            }

            return result;
        }

        private BusinessResult UpdateDialog(Guid idUpdateCourant)
        {
            BusinessResult result = new BusinessResult();

            // The dialog's choice is not read back: only the fetch result is returned, and the
            // flow continues even when the dialog is cancelled.
            BusinessResult<List<ParamUpdateState>> availableParamBr = UpdaterServiceProxy.GetAvailableParamsUpdateInfos();
            result.Merge(availableParamBr);

            if (result.IsSuccess && availableParamBr.Value != null)
            {
                // An id not found in the list shows no dialog and is not treated as an error.
                ParamUpdateState updateCourant = availableParamBr.Value.FirstOrDefault(upd => upd.ParamPackageDescription.Description.Id.IsEqual(idUpdateCourant));

                if (updateCourant != null)
                {
                    SetupDescription descriptionSetup = updateCourant.ParamPackageDescription.Description;

                    UISetupChoiceForm setupDialog = new UISetupChoiceForm();
                    SetupChoiceParameter setupParam = new SetupChoiceParameter();
                    // The dialog opens with postponed timing and notification enabled as its
                    // defaults.
                    setupParam.Timing = LaunchTiming.Postpone;
                    setupParam.NotificationEnabled = true;
                    setupParam.SetupDescription = descriptionSetup;

                    setupDialog.ShowDialog(setupParam);
                }
            }

            return result;
        }

        /// <summary>
        /// Informations sur le provider de déploiement
        /// </summary>
        /// <param name="applicationInfos"></param>
        /// <returns></returns>
        public override DeploymentProviderInfos GetDeploymentProviderInfos(ApplicationDescription applicationInfos)
        {
            DeploymentProviderInfos result = base.GetDeploymentProviderInfos(applicationInfos);
            if (result != null)
            {
                // Only the patch name is overridden; every other value comes from the base
                // provider. A null result is returned as is.
                result.ApplicationInfos.PatchApplicationName = "IS-CO";
            }

            return result;
        }

        /// <summary>
        /// Lancement de l'installateur si celui ci existe.
        /// </summary>
        public override void LaunchSetupIfExist(bool isForcedUpdate = false, bool isQuietUpdate = false, bool postPatchProcess = false)
        {
            // Empêche le redémarrage automatique lorsqu'un utilisateur est connecté et l'application non exécutée en tache de fond.
            if (SetupParameters.Default.Client.DownloadEnabled.HasValue && !SetupParameters.Default.Client.DownloadEnabled.Value
                && SetupParameters.Default.Client.DownloadServer.Equals("Local")
                && SetupParameters.Default.Client.NotificationMode.Equals("Client"))
            {
                Restart = false;
            }

            //Traitement post patch
            try
            {
                // Errors here are only traced, so a failure while detecting a patch carrier never
                // blocks the installer launch. The parameter is then passed on unchanged.
                if (AcquiredPackageDescription.IsPatchCarrier
                    && TraitementUpdateDeploiement.EstUpdaterActif()
                    && SetupParameters.Default.Client.NotificationMode.Equals("Server"))
                {
                    postPatchProcess = true;
                }
            }
            catch (Exception ex)
            {
                Trace.Write("Erreur sur un traitement de l'updater : " + ex.Message, TraceLevel.Verbose);
            }

            base.LaunchSetupIfExist(isForcedUpdate, isQuietUpdate, postPatchProcess);
        }

        /// <summary>
        /// Permet de vérifier les mises à jour, de les télécharger et de les préparer pour pouvoir les installer.
        /// </summary>
        /// <param name="applicationInfos">Informations de l'application</param>
        /// <param name="filter">Filtre des mises à jour</param>
        /// <param name="br">Retour de la méthode</param>
        /// <returns>True si des mises à jour ont été trouvées.</returns>
        public override bool CheckAndPrepareAvailableUpdates(ApplicationDescription applicationInfos, UpdateKindFiltersV1 filter, out BusinessResult br)
        {
            bool result = false;
            bool resultPourGc = false;
            br = null;

            // Mises à jour via l'application GC liée
            // Il est supposé avoir un compte service (sans identité) sur l'environnement des clients SaaS.
            // Le provider de déploiement cherche alors les mises à jour sur le provider de déploiement de la gestion commerciale.
            if (ApplicationHelper.EstModeFAH)
            {
                // In hosted mode the sales-management application is looked up first. If it is not
                // linked, the flow falls back to the CO check.
                BusinessResult<DeploymentProviderInfos> infosProvCoSurGc = ObtenirDeploymentProviderInfosPourLinkedAppliGC(applicationInfos);
                if (infosProvCoSurGc.IsSuccessAndNotNull)
                {
                    resultPourGc = CheckAndPrepareAvailableUpdatesCOGC(infosProvCoSurGc.Value, filter, out br);
                    // Runtime is removed from the filter after the GC check. Only the base check
                    // below uses the filter, and only when the GC check found nothing.
                    filter &= ~UpdateKindFiltersV1.Runtime;
                }
            }

            // Mises à jour CO
            if (!resultPourGc)
            {                
                // Skipped when the GC check found updates, so br then holds the GC result. If the
                // GC check failed, its br is overwritten here.
                result = base.CheckAndPrepareAvailableUpdates(applicationInfos, filter, out br);                
            }

            return result || resultPourGc;
        }

        private BusinessResult<DeploymentProviderInfos> ObtenirDeploymentProviderInfosPourLinkedAppliGC(ApplicationDescription applicationInfos)
        {
            BusinessResult<DeploymentProviderInfos> result = new BusinessResult<DeploymentProviderInfos>();
            DeploymentProviderInfos infosProvider = GetDeploymentProviderInfos(applicationInfos);
            // The match on "IS-GC" ignores case. If nothing matches, the result is successful with
            // a null Value, which the caller treats as no link.
            result.Value = infosProvider.SetupInfos.LinkedApplicationsInfos.Find(linkedAppli => linkedAppli.ApplicationInfos.ApplicationName.Equals("IS-GC", StringComparison.OrdinalIgnoreCase));

            if (result.Value != null)
            {
                // Lancement de la connexion pour l'animateur
                BusinessResult<ApplicationUpdaterSettingsV1> settingBr = UpdaterServiceProxy.GetUpdaterSettings(applicationInfos.ApplicationName, applicationInfos.ApplicationPath);
                result.Merge(settingBr);
                if (settingBr.IsSuccess && settingBr.Value != null)
                {
                    // Sets the identity used by later update-server calls to the GC application,
                    // with the first client and model ids (both null when the lists are empty) and the
                    // layer revisions the settings already hold.
                    UpdaterServiceProxy.CurrentDeploymentProvider.SetLastAuthenticationInformations(
                            "IS-GC", result.Value.ApplicationInfos.ApplicationPath,
                            settingBr.Value.ClientIds.FirstOrDefault(),
                            new Version(result.Value.ApplicationInfos.Version),
                            IdentificationKind.WindowsSingleSignOn,
                            settingBr.Value.ModelIds.FirstOrDefault(),
                            settingBr.Value.ClientLayerRevision,
                            settingBr.Value.ServiceLayerRevision);
                }
            }

            return result;
        }

        private bool CheckAndPrepareAvailableUpdatesCOGC(DeploymentProviderInfos linkedAppli, UpdateKindFiltersV1 filter, out BusinessResult br)
        {
            bool result = false;

            // Récupération de la version de la base GC
            SimpleBusinessResultV2<Version> versionBrGc = ServiceProvider.Instance.GetService<ILicenceServiceV1>().ObtenirVersionBddGC(ExternalServicesHelper.ExternalContextV1);

            if (versionBrGc.IsSuccess && versionBrGc.Value != null)
            {
                // The GC check is compared against the GC database version, not against the
                // version carried by the linked-application info.
                linkedAppli.ApplicationInfos.CurrentBaseVersion = versionBrGc.Value.ToString();
                result = base.CheckAndPrepareAvailableUpdates(linkedAppli.ApplicationInfos, filter, out br);
            }
            else
            {
                // A missing GC version becomes a "data not found" error and no update is reported.
                br = BusinessResultHelper.CreateFrom(versionBrGc, COBusinessErrorKinds.DonneeIntrouvable);
            }

            return result;
        }
    }
}
