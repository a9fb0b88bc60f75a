namespace Lanlavik.CFGIP.General.Annuaire
{
    using System;
    using System.Linq;
    using System.ServiceModel;
    using Lanlavik.CFGIP.Common;
    using Lanlavik.CFGIP.General.Parametres.Ged;
    using Lanlavik.Configuration;
    using Lanlavik.Data;
    using Lanlavik.Diagnostics;
    using Lanlavik.GED.Authentication;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Configuration;

    /// <summary>
    /// Fournit un service externe.
    /// </summary>
    internal sealed class GEDExternalServiceProvider : IDisposable
    {
        /// <summary>
        /// Contexte externe par défaut.
        /// </summary>
        private ExternalContextV1 backupExternalContext;

        /// <summary>
        /// Contexte externe courant.
        /// </summary>
        private ExternalContextV1 currentExternalContext;

        /// <summary>
        /// Paramétrage de la GED.
        /// </summary>
        private ParametrageGed settingsGed;

        /// <summary>
        /// Initializes a new instance of the <see cref="GEDExternalServiceProvider"/> class.
        /// </summary>
        public GEDExternalServiceProvider()
        {
        }

        /// <summary>
        /// Réinitialise le mot de passe d'un utilisateur.
        /// </summary>
        /// <param name="login">Identifiant de l'utilisateur dont le mot de passe est à réinitialiser.</param>
        /// <param name="newPassword">Nouveau mot de passe.</param>
        /// <returns>Un résultat d'opération métier.</returns>
        public BusinessResult ResetPassword(string login, string newPassword)
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<ParametrageGed> loadSettingsGed = GEDExternalServiceProvider.LoadSettingsGed();
            result.Merge(loadSettingsGed);
            // A successful load with a null value still ends here, returning a result with no
            // violations and no reset attempt.
            if (!result.IsSuccess || loadSettingsGed.Value == null)
            {
                // On this path and the one below, no backup has been taken yet, so Dispose leaves
                // the caller's context untouched.
                return result;
            }

            this.settingsGed = loadSettingsGed.Value;
            // When updating the document system is not allowed, the method returns the merged load
            // result as success without calling the service.
            if (!this.settingsGed.AutoriseMajGED)
            {
                return result;
            }

            // The backup must be taken before PrepareExternalContext overwrites
            // ServiceContext.Current. Dispose restores it only if it exists, so the caller's
            // context stays switched until this provider is disposed.
            this.BackupCurrentContext();
            this.PrepareExternalContext();

            result.Merge(this.DoResetPassword(login, newPassword));
            return result;
        }

        /// <summary>
        /// Ajoute une violation de règle dues à un problème lors de la réinitialisation du mot de passe.
        /// </summary>
        /// <param name="businessResult">Résultat métier sur lequel ajouter la violation.</param>
        private static void AddPasswordResetViolation(BusinessResult businessResult)
        {
            Requires.NotNull(businessResult, "businessResult");

            // A generic warning is used when no violation detail is available from the service.
            businessResult.AddWarning(BusinessErrorKindsCFGIP.TiersGED, "CFGIP.Common.AnnuaireErreurs.ErreurReinitiationMotDePasseGED");  // % "Le mot de passe de l'utilisateur n'a pas pu être initialisé pour la gestion documentaire."
        }

        /// <summary>
        /// Sauvegarde le contexte de service courant.
        /// </summary>
        private void BackupCurrentContext()
        {
            this.backupExternalContext = new ExternalContextV1();

            ServiceContext.Current.CopyToExternalContext(this.backupExternalContext);
        }

        /// <summary>
        /// Réinitialise le mot de passe d'un utilisateur.
        /// </summary>
        /// <param name="login">Identifiant de l'utilisateur dont le mot de passe est à réinitialiser.</param>
        /// <param name="newPassword">Nouveau mot de passe.</param>
        /// <returns>Un résultat d'opération métier.</returns>
        private BusinessResult DoResetPassword(string login, string newPassword)
        {
            BusinessResult result = new BusinessResult();
            try
            {
                BusinessResult<IAuthenticationExternalServiceV1> loadAuthenticationService = this.GetAuthenticationService();
                result.Merge(loadAuthenticationService);
                // The check uses HasViolations rather than IsSuccess, so any warning from the
                // lookup stops the reset.
                if (loadAuthenticationService.HasViolations() || loadAuthenticationService.Value == null)
                {
                    return result;
                }

                // The reset is sent with currentExternalContext, which carries the prepared
                // dataset label and user id rather than the backup.
                SimpleBusinessResultV2 resetPasswordResult = loadAuthenticationService.Value.ResetPassword(this.currentExternalContext, login, newPassword);
                if (resetPasswordResult.Violations.Any())
                {
                    // Each violation is traced with its details and turned into a warning that
                    // keeps the service's ErrorKind. The reset failure is therefore reported as a
                    // warning, not an error.
                    foreach (SimpleViolationV2 violation in resetPasswordResult.Violations)
                    {
                        Trace.WriteLine(ApplicationResources.Instance.GetString("CFGIP.Common.AnnuaireErreurs.TraceErreurReinitiationMotDePasseGED", login/* 0: Login utilisateur*/, violation.Level/* 1: Niveau*/, BusinessErrorKinds.GetNameOfId(violation.ErrorKind)/* 2: ErrorKind*/, violation.Message/* 3: Message*/));  // % "Erreur lors de l'appel au service d'authentification : Utilisateur = {0}, Niveau = {1}, Type d'erreur = {2}, Message = {3}."
                        result.AddWarning(violation.ErrorKind, "CFGIP.Common.AnnuaireErreurs.ErreurReinitiationMotDePasseGED");  // % "Le mot de passe de l'utilisateur n'a pas pu être initialisé pour la gestion documentaire."
                    }
                }
            }
            catch (FaultException e)
            {
                // Only FaultException is turned into a warning. Other exceptions propagate to the
                // caller, and the context is still restored only through Dispose.
                Trace.Write(e);
                AddPasswordResetViolation(result);
            }

            return result;
        }

        /// <summary>
        /// Charge le proxy du service de gestion de l'authentification.
        /// </summary>
        /// <returns>Un résultat d'opération métier.</returns>
        private BusinessResult<IAuthenticationExternalServiceV1> GetAuthenticationService()
        {
            // The setting is parsed case-insensitively. An unknown name throws here, outside any
            // catch in this class.
            ConfigurationType configurationType = (ConfigurationType)Enum.Parse(typeof(ConfigurationType), SetupParameters.Default.Service.DefaultConsumeConfigurationType, true);
            BusinessResult<IAuthenticationExternalServiceV1> result = this.GetAuthenticationService(configurationType);

            //// Si le chargement avec la configuration ConfigurationType.Client a échoué, il faut essayer
            //// avec la configuration ConfigurationType.Server.
            if (result.HasViolations() && configurationType == ConfigurationType.Client)
            {
                // The fallback applies only when the configured type is Client. The Server
                // attempt's result replaces the Client one, so the earlier violations are not
                // kept.
                result = this.GetAuthenticationService(ConfigurationType.Server);
            }

            return result;
        }

        /// <summary>
        /// Charge le proxy du service de gestion de l'authentification.
        /// </summary>
        /// <param name="configurationType">Type de configuration de ServiceModel.</param>
        /// <returns>Un résultat d'opération métier.</returns>
        private BusinessResult<IAuthenticationExternalServiceV1> GetAuthenticationService(ConfigurationType configurationType)
        {
            BusinessResult<IAuthenticationExternalServiceV1> result = new BusinessResult<IAuthenticationExternalServiceV1>();

            IAuthenticationExternalServiceV1 authenticationService = null;
            try
            {
                ServiceProvider serviceProvider = this.GetServiceProvider(configurationType);
                authenticationService = serviceProvider.GetService<IAuthenticationExternalServiceV1>();
            }
            catch (ContractNotExistException e)
            {
                Trace.Write(e);
                AddPasswordResetViolation(result);
            }
            catch (NoExternalApplicationAcceptingCurrentContextException e)
            {
                Trace.Write(e);
                AddPasswordResetViolation(result);
            }
            catch (NoExternalApplicationFoundException e)
            {
                Trace.Write(e);
                AddPasswordResetViolation(result);
            }

            // Value is set only when none of the three lookup exceptions occurred, so callers can
            // test HasViolations or a null Value.
            if (!result.HasViolations())
            {
                result.Value = authenticationService;
            }

            return result;
        }

        /// <summary>
        /// Charge le libellé de jeu de données courant à partir du nom de la base de donnée.
        /// </summary>
        /// <returns>Le libellé recherché.</returns>
        private string GetDatasetLabel()
        {
            // settingsGed is set only in ResetPassword after a successful load, so this method
            // must not be called before that.
            Requires.NotNull(this.settingsGed, "settingsGed");

            string datasetLabel = string.Empty;

            if (!string.IsNullOrEmpty(this.settingsGed.NomBase))
            {
                // Only the text after the last dash is kept. For example, "Serveur - Dossier A"
                // gives "Dossier A", and "a-b-c" gives "c". A name with no dash gives an empty
                // label.
                string[] splittedDbName = this.settingsGed.NomBase.Split('-');
                if (splittedDbName.Count() > 1)
                {
                    datasetLabel = splittedDbName.Last().Trim();
                }
            }

            return datasetLabel;
        }

        /// <summary>
        /// Charge le paramétrage concernant la GED.
        /// </summary>
        /// <returns>Les paramètres souhaités.</returns>
        private static BusinessResult<ParametrageGed> LoadSettingsGed()
        {
            return CFGIPAnnuaireDal.LireParametrageGed();
        }

        /// <summary>
        /// Permet de récupérer le fournisseur de service.
        /// </summary>
        /// <param name="configurationType">Type de configuration de ServiceModel.</param>
        /// <returns>Le fournisseur de service.</returns>
        private ServiceProvider GetServiceProvider(ConfigurationType configurationType)
        {
            // PrepareExternalContext must have run first, because the dataset label is read from
            // currentExternalContext.
            Requires.NotNull(this.currentExternalContext, "currentExternalContext");

            ClientContext clientContext = new ClientContext();

            clientContext.CopyFrom(ServiceContext.Current);
            // DomainId is assigned explicitly after CopyFrom, so the value from
            // ServiceContext.Current always wins here.
            clientContext.DomainId = ServiceContext.Current.DomainId;

            // A null label keeps whatever CopyFrom produced, while an empty label from
            // GetDatasetLabel still overrides it.
            if (this.currentExternalContext.DataSetLabel != null)
            {
                clientContext.DataSetLabel = this.currentExternalContext.DataSetLabel;
            }

            if (clientContext.Password.IsNotNullOrEmpty())
            {
                // The caller's password is copied by CopyFrom and must not travel to the external
                // service, so it is cleared before the provider is built.
                clientContext.Password = null;
            }

            // Un service Ged externe peut avoir un contexte avec DataBaseName ET DomaineId
            // caluculé, par ace que le DomainId vient du même serveur Ged que le DataBaseName.
            // A l'inverse un service Ged externalisé sur un serveur Desk ne recevra que le
            // DataBaseName, car le DomainId est caluculé en fonction des informations
            // du jeu de données de Desk.
            if (clientContext.DomainId > 0)
            {
                // When a positive DomainId is known, DataBaseName is dropped so the service
                // receives only one way to identify the dataset.
                clientContext.DataBaseName = null;
            }

            return new ServiceProvider(SetupParameters.Default.Service.DefaultConsumeConfigurationName, configurationType, clientContext);
        }

        /// <summary>
        /// Prépare le contexte de sérvice à la gestion documentaire.
        /// </summary>
        private void PrepareExternalContext()
        {
            this.currentExternalContext = new ExternalContextV1();

            ServiceContext.Current.CopyToExternalContext(this.currentExternalContext);

            // Le jeu de données et l'id de l'utilisateur à externaliser doivent
            // être positionnés avant de copier le nouveau contexte dans le contexte
            // de service courant.
            this.currentExternalContext.DataSetLabel = this.GetDatasetLabel();
            this.currentExternalContext.UserId = "5f95f5ec-c4d7-4fcf-be83-c9b1b4bdaf7e";

            // From here on, ServiceContext.Current carries the dataset label and user id set above
            // until ResetCurrentContext copies the backup back.
            ServiceContext.Current.CopyFromExternalContext(this.currentExternalContext);
        }

        /// <summary>
        /// Réinitialise le contexte de service courant.
        /// </summary>
        private void ResetCurrentContext()
        {
            if (this.backupExternalContext != null)
            {
                // The restore copies the backup into the current context rather than replacing it,
                // so fields absent from ExternalContextV1 are not rolled back.
                ServiceContext.Current.CopyFromExternalContext(this.backupExternalContext);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Fonction appelée à la fermeture du provider.
        /// </summary>
        public void Dispose()
        {
            this.ResetCurrentContext();
        }

        #endregion
    }
}
