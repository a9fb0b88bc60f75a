using Lanlavik.Data;
using Lanlavik.Data.Deployment;
using Lanlavik.Deployment;
using Lanlavik.Logging;
using System.IO.Compression;
using System.Resources;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Provider disponible en mode command line
    /// </summary>
    public class CommandDeploymentProvider : DeploymentProviderBase
    {

        /// <summary>
        /// Description de type objet.
        /// </summary>
        public new static ComponentModel.ObjectDescription<CommandDeploymentProvider> Description = new ComponentModel.ObjectDescription<CommandDeploymentProvider>(ComponentModel.ObjectScope.Local);

        /// <summary>
        /// Constructeur
        /// </summary>
        public CommandDeploymentProvider()
             
        {
        }
        /// <summary>
        /// Vérifie la présence de mises à jour, s'il y a , prépare leur installation 
        /// </summary>
        /// <param name="applicationInfos">be<see cref="ApplicationDescription"/> actuelle utilisée par l'application et nécessaire au déploiement </param>
        /// <param name="filter"><see cref="UpdateKindFiltersV1"/> Permet de sélectionner les updates à télécharger et à installer</param>
        /// <param name="br"><see cref="BusinessResult"/> de l'éxécution de la méthode.</param>
        /// <returns>True s'il y a des updates , false sinon </returns>
        public override bool CheckAndPrepareAvailableUpdates(ApplicationDescription applicationInfos, UpdateKindFiltersV1 filter, out BusinessResult br)
        {
            base.CheckAndPrepareAvailableUpdates(applicationInfos, filter, out br);
            return false;
        }
        /// <summary>
        /// Launch setup to continue the installation Process.
        /// </summary>
        /// <param name="isForcedUpdate">Indique si la mise à jour est une MAJ forcée.</param>
        /// <param name="isQuietUpdate">Définit le fonctionnement du setup de Mise à jour.</param>
        /// <param name="postPatchProcess">Indique si le processus de mise à jour est dans le cadre d'un process
        /// pour la post installation de patch.
        /// </param>
        public override void LaunchSetupIfExist(bool isForcedUpdate = false, bool isQuietUpdate = false , bool postPatchProcess=false)
        {
            if (CommandLineHelper.GetBooleanFlag(DeploymentConst.ForceUpdateFlag, defaultValue: false))
                base.LaunchSetupIfExist(isForcedUpdate, isQuietUpdate, postPatchProcess);
        }
    }
}
