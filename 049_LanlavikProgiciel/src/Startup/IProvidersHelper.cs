namespace Lanlavik.Progiciel.Startup
{
    using Lanlavik.ComponentModel;
    using Lanlavik.Deployment;
    using Lanlavik.Progiciel.Authentication;
    using Lanlavik.Progiciel.Data.Licence;

    /// <summary>
    /// Defines <see cref="PlatformObject"/> providers helper and static properties.
    /// </summary>
    public static class IProvidersHelper
    {
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="IDomainsProvider"/>.
        /// </summary>
        public static RefObjectDescription<IDomainsProvider> IDomainsProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="IApplicationInfoProvider"/>.
        /// </summary>
        public static RefObjectDescription<IApplicationInfoProvider> IApplicationInfoProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="ILicenceProvider"/>.
        /// </summary>
        public static RefObjectDescription<ILicenceProvider> ProtectionProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="ILicenceInputProvider"/>.
        /// </summary>
        public static RefObjectDescription<ILicenceInputProvider> ProtectionInputProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="Deployment.IDeploymentProvider"/>.
        /// </summary>
        public static RefObjectDescription<Deployment.IDeploymentProvider> SetupProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="IBackupProvider"/>.
        /// </summary>
        public static RefObjectDescription<IBackupProvider> SavingProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="IInitializationInputProvider"/>.
        /// </summary>
        public static RefObjectDescription<IInitializationInputProvider> InitializationInputProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="IAuthenticationInputProvider"/>.
        /// </summary>
        public static RefObjectDescription<IAuthenticationInputProvider> AuthenticationInputProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="IApplicationInfoProvider"/>.
        /// </summary>
        public static RefObjectDescription<IApplicationInfoProvider> ApplicationInfoProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="IDataBaseProvider"/>.
        /// </summary>
        public static RefObjectDescription<IDataBaseProvider> DataBaseProviderDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="IClientTokensContext"/>.
        /// </summary>
        public static RefObjectDescription<IClientTokensContext> IClientTokensContextDescription { get; }
        /// <summary>
        /// Gets the <see cref="RefObjectDescription{T}"/> value associated with <see cref="IAuthentication"/>.
        /// </summary>
        public static RefObjectDescription<IAuthentication> IAuthenticationDescription { get; }
        internal static RefObjectDescription<ICredentialManagementRules> ICredentialRulesDescription { get; }

        /// <summary>
        /// Every description is created in the static constructor, so the getters never return
        /// null.
        /// </summary>
        static IProvidersHelper()
        {
            // IApplicationInfoProviderDescription and ApplicationInfoProviderDescription are two
            // separate instances of the same type.
            IDomainsProviderDescription = new RefObjectDescription<IDomainsProvider>();
            IApplicationInfoProviderDescription = new RefObjectDescription<IApplicationInfoProvider>();
            // Consumers call TranslateFor on these instances, so replacing one would discard its
            // registrations.
            IAuthenticationDescription = new RefObjectDescription<IAuthentication>();
            IClientTokensContextDescription = new RefObjectDescription<IClientTokensContext>();
            ProtectionProviderDescription = new RefObjectDescription<ILicenceProvider>();
            ProtectionInputProviderDescription = new RefObjectDescription<ILicenceInputProvider>();
            SetupProviderDescription = new RefObjectDescription<Deployment.IDeploymentProvider>();
            SavingProviderDescription = new RefObjectDescription<IBackupProvider>();
            InitializationInputProviderDescription = new RefObjectDescription<IInitializationInputProvider>();
            AuthenticationInputProviderDescription = new RefObjectDescription<IAuthenticationInputProvider>();
            ApplicationInfoProviderDescription = new RefObjectDescription<IApplicationInfoProvider>();
            DataBaseProviderDescription = new RefObjectDescription<IDataBaseProvider>();
            // Internal, because only the framework configures the credential rules.
            ICredentialRulesDescription = new RefObjectDescription<ICredentialManagementRules>();
        }
    }
}
