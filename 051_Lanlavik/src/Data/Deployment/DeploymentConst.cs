namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Noms de fichiers, de répertoires, de sections d'autoinst et options de ligne de commande
    /// utilisés par le déploiement des packages d'installation.
    /// </summary>
    public static class DeploymentConst
    {
        #region Fichiers et répertoires

        /// <summary>
        /// Nom de l'exécutable d'installation contenu dans un package.
        /// </summary>
        public const string SetupName = "setup.exe";

        /// <summary>
        /// Masque du lanceur d'installation double (client et services) contenu dans un package.
        /// </summary>
        public const string DualSetupLauncher = "DualSetupLauncher*.exe";

        /// <summary>
        /// Fichier ini de l'extracteur natif d'un package : sa section « setup » donne la commande
        /// d'installation.
        /// </summary>
        public const string NativeStubFile = "NativeSelfExtractorStub.ini";

        /// <summary>
        /// Nom du fichier temporaire d'un package téléchargé.
        /// </summary>
        public const string TempFilename = "package.tmp";

        /// <summary>
        /// Répertoire d'extraction temporaire d'un package.
        /// </summary>
        public const string TempExtractDirectory = "Extract";

        /// <summary>
        /// Répertoire de la dernière installation extraite.
        /// </summary>
        public const string LastSetupDirectory = "LastSetup";

        /// <summary>
        /// Répertoire de sauvegarde de la dernière installation extraite.
        /// </summary>
        public const string LastSetupDirectoryBackup = "LastSetupBackup";

        /// <summary>
        /// Répertoire de destination des patchs.
        /// </summary>
        public const string PatchDestinationFolder = "Patches";

        /// <summary>
        /// Extension des fichiers de modèle d'installation.
        /// </summary>
        public const string SetupModeleExtention = ".mdl";

        #endregion

        #region Autoinst et modèles

        /// <summary>
        /// Section de l'autoinst décrivant les couches installées.
        /// </summary>
        public const string AutoInstLayerSection = "Layers";

        /// <summary>
        /// Clé de la couche client dans la section des couches.
        /// </summary>
        public const string AutoInstClientLayerKey = "Client";

        /// <summary>
        /// Clé de la couche base de données dans la section des couches.
        /// </summary>
        public const string AutoInstDatabaseLayerKey = "Database";

        /// <summary>
        /// Clé de la couche services dans la section des couches.
        /// </summary>
        public const string AutoInstServicesLayerKey = "Services";

        /// <summary>
        /// Valeur d'une couche présente.
        /// </summary>
        public const string AutoInstLayerPresentValue = "1";

        /// <summary>
        /// Section de l'autoinst donnant le modèle.
        /// </summary>
        public const string AutoInstModelSection = "Model";

        /// <summary>
        /// Clé de l'identifiant du modèle dans l'autoinst.
        /// </summary>
        public const string AutoInstModelKey = "ModelId";

        /// <summary>
        /// Section d'un fichier de modèle donnant sa clé.
        /// </summary>
        public const string ModelKeySection = "Model";

        /// <summary>
        /// Clé d'un fichier de modèle.
        /// </summary>
        public const string ModelKey = "Key";

        /// <summary>
        /// Identifiant de modèle indiquant qu'aucun modèle n'est à appliquer.
        /// </summary>
        public const string NoModelKey = "NONE";

        #endregion

        #region Options de l'installation

        /// <summary>
        /// Option donnant le fichier de modèle ({0}).
        /// </summary>
        public const string SetupOptionsWithModel = "-Model \"{0}\"";

        /// <summary>
        /// Option relançant l'application ({0}) après l'installation.
        /// </summary>
        public const string SetupOptionsWithRestart = "-Restart \"{0}\"";

        /// <summary>
        /// Option donnant le fichier autoinst ({0}).
        /// </summary>
        public const string SetupOptionsAutoInst = "-AutoInst \"{0}\"";

        /// <summary>
        /// Option attendant la fin de l'application avant l'installation.
        /// </summary>
        public const string SetupOptionsWithWaiting = "-Wait";

        /// <summary>
        /// Option quittant l'installation sans confirmation.
        /// </summary>
        public const string SetupOptionsQuitWithoutConfirm = "-Quit";

        /// <summary>
        /// Option de la ligne de commande d'une installation planifiée.
        /// </summary>
        public const string ScheduledInstallationFlag = "PLANNED";

        /// <summary>
        /// Option de la ligne de commande forçant la mise à jour.
        /// </summary>
        public const string ForceUpdateFlag = "FORCEUPDATE";

        #endregion
    }
}
