using System;
using System.Linq;
using Lanlavik.Data.Package;
using Lanlavik.Progiciel.Data.Backup;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Préparation des arguments d'une sauvegarde.
    /// </summary>
    public static class ArgsHelper
    {
        /// <summary>
        /// Information métier de la description qui porte le libellé du jeu de données sauvegardé.
        /// </summary>
        public static readonly Guid DataSetLabelInfoId = new Guid("90C91AD2-FA36-49D6-9516-CE8D570F6F85");

        /// <summary>
        /// Réglages par défaut : la sauvegarde ne remplace pas une autre, le support est vérifié, sans destination
        /// utilisateur ; la description porte l'utilisateur connecté.
        /// </summary>
        public static void CreateDefaultDescription(GenerateArgs args)
        {
            Requires.NotNull(args, "args");
            args.ReplaceOldBackup = false;
            args.VerifyMedium = true;
            args.UserDestination = BackupUserDestination.None;

            if (args.ContainerRootDescription != null && string.IsNullOrEmpty(args.ContainerRootDescription.UserName)
                && ClientContext.Current != null && ClientContext.Current.AuthenticatedUser != null)
            {
                args.ContainerRootDescription.UserName = ClientContext.Current.AuthenticatedUser.Login;
            }
        }

        /// <summary>
        /// Complète la description d'une sauvegarde de domaine : le libellé du jeu de données sauvegardé.
        /// </summary>
        public static void UpdateDescriptionForDomainBackup(GenerateArgs args)
        {
            Requires.NotNull(args, "args");
            BackupDescription description = args.ContainerRootDescription;
            if (description == null)
            {
                return;
            }

            BusinessInfo dataSetLabel = description.BusinessInfos.FirstOrDefault(info => info.Id == DataSetLabelInfoId);
            if (dataSetLabel == null)
            {
                dataSetLabel = new BusinessInfo(DataSetLabelInfoId, "DataSetLabel");
                description.AddBusinessInfo(dataSetLabel);
            }

            dataSetLabel.Value = description.BaseLabel;
        }

        /// <summary>
        /// Complète la description d'une sauvegarde de domaine lancée par <paramref name="triggerType"/>.
        /// </summary>
        public static void UpdateDescriptionForDomainBackup(GenerateArgs args, BackupTriggerType triggerType)
        {
            Requires.NotNull(args, "args");
            if (args.ContainerRootDescription != null)
            {
                args.ContainerRootDescription.TriggerType = triggerType;
            }

            UpdateDescriptionForDomainBackup(args);
        }
    }
}
