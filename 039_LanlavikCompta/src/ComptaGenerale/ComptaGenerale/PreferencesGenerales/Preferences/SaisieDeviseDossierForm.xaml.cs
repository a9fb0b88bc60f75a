/*
 * Code-behind for the dossier currency entry form: the constructor builds the XAML components,
 * then creates its module through UIModuleFactory, and the Module property exposes that module
 * with its concrete type.
 */
using System.Reflection;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Preferences;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;



namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    /// <summary>
    /// Saisie des devises du dossier
    /// </summary>
    public partial class SaisieDeviseDossierForm : UIForm
    {
        #region Gestion de l'arbre des processus

        /// <summary>
        /// Méthode d'initialisation du module.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieDeviseDossierModule>();
        }

        /// <summary>
        /// Module de la classe
        /// </summary>
        public new SaisieDeviseDossierModule Module
        {
            get
            {
                // Casts the base InternalModule, so this is null until InitializeModule runs and
                // throws InvalidCastException if a module of another type was assigned.
                return (SaisieDeviseDossierModule)this.InternalModule;
            }
        }
        #endregion

        #region Constructor

        public SaisieDeviseDossierForm()
            : base()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the module is created once the form's controls
            // exist.
            InitializeModule();
        }
        #endregion
    }
}
