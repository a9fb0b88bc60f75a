[assembly: System.Reflection.AssemblyVersion("25.20.9.0")]
[assembly: System.Reflection.AssemblyInformationalVersion("25.20.9.0 (01/08/2026 00:00:00)")]

namespace Lanlavik.Compta
{
    using System;
    using System.Windows;
    using System.Windows.Threading;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.UIContracts.Menus;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Startup;
    using Lanlavik.Progiciel.Windows.Startup.Providers;
    using Lanlavik.ServiceModel.Activation;
    using Lanlavik.Windows.Host;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// Application du client Compta : l'application de la comptabilité (<see cref="COApplication"/>) avec
    /// ses fournisseurs du démarrage ; sa fenêtre principale est <see cref="Main"/>.
    /// </summary>
    public class App : COApplication
    {
        /// <summary>
        /// Point d'entrée du client Compta.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            InternalMainBase<App>();
        }

        /// <summary>
        /// Nom commercial de l'application.
        /// </summary>
        public override string ApplicationProductName
        {
            get { return MasterInformations.ApplicationName; }
        }

        /// <summary>
        /// Date d'expiration du produit. Les sources ne donnent aucune date d'expiration du produit : la
        /// date retenue est la plus ancienne, que la vérification de la licence refuse toujours.
        /// </summary>
        public override DateTime ExpiryDate
        {
            get { return DateTime.MinValue; }
        }

        /// <summary>
        /// Version minimale d'activation : la version de l'application.
        /// </summary>
        public override Version ActivationMinVersion
        {
            get { return ApplicationVersion; }
        }

        /// <summary>
        /// Fournisseur des services du démarrage.
        /// </summary>
        protected override IObjectDescription ServiceProviderDescription
        {
            get { return new ObjectDescription<DefaultServiceProvider>(ObjectScope.Application); }
        }

        /// <summary>
        /// Fournisseur des domaines (bases) de la comptabilité.
        /// </summary>
        protected override IObjectDescription DomainsProviderDescription
        {
            get { return CODomainsProvider.Description; }
        }

        /// <summary>
        /// Fournisseur des sauvegardes du démarrage (restauration d'un nouveau domaine).
        /// </summary>
        protected override IObjectDescription SavingProviderDescription
        {
            get { return UIBackupProvider.Description; }
        }

        /// <summary>
        /// Fournisseur de base de données du démarrage (création du domaine).
        /// </summary>
        protected override IObjectDescription DataBaseProviderDescription
        {
            get { return DataBaseProvider.Description; }
        }

        /// <summary>
        /// Fournisseur des entrées utilisateur de la vérification de licence.
        /// </summary>
        protected override IObjectDescription LicenceInputProviderDescription
        {
            get { return UILicenceInputProvider.Description; }
        }

        /// <summary>
        /// Entrées utilisateur du démarrage : celles de la comptabilité en mode visuel.
        /// </summary>
        protected override IObjectDescription GetInitializationInputProviderDescription(StartupMode mode)
        {
            if (mode == StartupMode.VisualMode)
            {
                return COInitialisationInputProvider.Description;
            }

            return base.GetInitializationInputProviderDescription(mode);
        }

        /// <summary>
        /// Entrées utilisateur de l'authentification : celles de la comptabilité en mode visuel.
        /// </summary>
        protected override IObjectDescription GetAuthenticationInputProviderDescription(StartupMode mode)
        {
            if (mode == StartupMode.VisualMode)
            {
                return ComptaUIAuthenticationInputProvider.ComptaDescription;
            }

            return base.GetAuthenticationInputProviderDescription(mode);
        }

        /// <summary>
        /// Enregistre les ressources du cadre, puis les ressources métier de la comptabilité.
        /// </summary>
        protected override void DoRegister()
        {
            base.DoRegister();
            ApplicationResources.Instance.RegisterAssembly("CO.Res.Localized.Dll", "CO.Res.Localized");
        }

        /// <summary>
        /// Lance le démarrage une fois chargée la fenêtre principale, que l'application ouvre après
        /// <see cref="OnStartup"/> (<see cref="System.Windows.Application.StartupUri"/>).
        /// </summary>
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            // Les transferts poste/serveur lancés depuis les écrans suivent leur avancement dans le moniteur visuel.
            Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.GestionTransfertBase.MoniteurDescription.TranslateFor(
                Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSVisuel.Description);

            // Le fournisseur métier de la comptabilité, qui choisit le fournisseur des mises à jour du mode de démarrage.
            FournisseurMetierComptaGeneApplicationManager.SetInstance(Lanlavik.Compta.ComptaGenerale.FournisseurMetierComptaGeneApplication.Instance);
            FournisseurMetierComptaGeneApplicationManager.InitialiserCommandDeploymentProvider(IsVisualApplication);

            Dispatcher.BeginInvoke(new Func<BusinessResult>(LaunchStartingProcess), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Une fois l'application démarrée, donne à la fenêtre principale le ruban du mode de fonctionnement
        /// de la licence installée : les actions du générateur d'états et de l'application paramétrée, que
        /// les deux rubans montrent par leurs sources, puis le ruban prestataire ou le ruban individuel.
        /// </summary>
        protected override void Start()
        {
            base.Start();

            new ToolBarActionBrameRio();
            UIManager.Instance.ToolBarSource = ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire
                ? (ToolBarRootAction)new ToolBarActionPrest()
                : new ToolBarActionIndiv();
        }
    }
}
