namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    using System;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamLocalSynchroReleveBancaire;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Interaction logic for SaisieParamLocalSynchroReleveBancaireForm.xaml
    /// </summary>
    public partial class SaisieParamLocalSynchroReleveBancaireForm : UIForm
    {
        /// <summary>
        /// Initialisation du module V3
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieParamLocalSynchroReleveBancaireModule>();
        }

        /// <summary>
        /// Retour de type V3 de InternalModule
        /// </summary>
        public SaisieParamLocalSynchroReleveBancaireModule Module
        {
            get
            {
                // The cast assumes InternalModule was set by InitializeModule; if it has been
                // replaced by another module type, this throws.
                return (SaisieParamLocalSynchroReleveBancaireModule)this.InternalModule;
            }
        }

        /// <summary>
        /// Constructeur form
        /// </summary>
        public SaisieParamLocalSynchroReleveBancaireForm()
        {
            InitializeComponent();

            // The module must exist before ParamChanged can fire, since the handler goes through
            // Module.
            this.InitializeModule();

            this.ParamChanged += new EventHandler<ParamChangeEventArgs>(SaisieParamLocalSynchroReleveBancaireForm_ParamChanged);
        }

        /// <summary>
        /// Repere le changement d'un paramètre de navigation
        /// </summary>
        /// <param name="sender">expediteur</param>
        /// <param name="e">evenement</param>
        private void SaisieParamLocalSynchroReleveBancaireForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Other parameter types sent through navigation are ignored by this screen.
            if (e.Param is ParamReleveBancaireFrs)
            {
                // Si le changement de paramètre correspond à l'ouverture de cette form en mode modale, il faut en tenir compte.
                this.Module.RecupererParametreModale((ParamReleveBancaireFrs)e.Param);
            }
        }
    }

    /// <summary>
    /// Classe Module
    /// </summary>
    public class SaisieParamLocalSynchroReleveBancaireModule : UIItemModule<ParamReleveBancaireFrs, ParamReleveBancaireFrsView>
    {
        /// <summary>
        /// Constructeur static
        /// </summary>
        static SaisieParamLocalSynchroReleveBancaireModule()
        {
        }

        /// <summary>
        /// Récupère le paramètre passé en modal (valeurs par défaut + mise à jour du manager)
        /// </summary>
        /// <param name="param">le paramètre passé</param>
        public void RecupererParametreModale(ParamReleveBancaireFrs param)
        {
            // The folders default to siblings of the database's parent directory, so DataBaseName
            // must be a path with a parent; a root path would make Parent null and throw here.
            string cheminDataBase = new DirectoryInfo(ClientContext.Current.DataBaseName).Parent.FullName;
            // Only blank values are filled, so folders the user or caller already set are kept;
            // whitespace-only counts as blank.
            if (string.IsNullOrWhiteSpace(param.RepertoireATraiter))
            {
                // Input, archive and error defaults all use the Boa provider type, whatever
                // provider the passed parameter concerns.
                param.RepertoireATraiter = Path.Combine(
                    cheminDataBase,
                    ParametrageAutomatiqueReleveBancaireRules.DonnerRepertoireEntreeDefaut(
                        TypeFournisseurReleveBancaire.Boa));
            }

            if (string.IsNullOrWhiteSpace(param.RepertoireArchivage))
            {
                param.RepertoireArchivage = Path.Combine(
                    cheminDataBase,
                    ParametrageAutomatiqueReleveBancaireRules.DonnerRepertoireArchivageDefaut(
                        TypeFournisseurReleveBancaire.Boa));
            }

            if (string.IsNullOrWhiteSpace(param.RepertoireEnErreur))
            {
                param.RepertoireEnErreur = Path.Combine(
                    cheminDataBase,
                    ParametrageAutomatiqueReleveBancaireRules.DonnerRepertoireEnErreurDefaut(
                        TypeFournisseurReleveBancaire.Boa));
            }

            // The defaults are written before the move, so the screen shows the completed
            // parameter rather than the blank one.
            this.Manager.MoveCurrentTo(param);
        }
    }
}
