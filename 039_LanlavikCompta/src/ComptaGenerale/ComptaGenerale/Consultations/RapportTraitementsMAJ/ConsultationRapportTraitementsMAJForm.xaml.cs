namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ
{
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Formulaire de la consultation du rapport des traitements de mise à jour
    /// </summary>
    public partial class ConsultationRapportTraitementsMAJForm : COSaisieAvecFiltreFormBase
    {
        /// <summary>
        /// Initialisation du module interne
        /// </summary>
        private void InitializeModule()
        {
            // Must run before BaseInitialize, which reaches the module through
            // COSaisieAvecFiltreModule.
            this.InternalModule = UIModuleFactory.CreateModule<ConsultationRapportTraitementsMAJModule>();
        }

        #region Proprietes

        /// <summary>
        /// Accesseur typé sur le module
        /// </summary>
        public ConsultationRapportTraitementsMAJModule Module
        {
            get
            {
                // Direct cast: the module is always created as
                // ConsultationRapportTraitementsMAJModule by InitializeModule.
                return (ConsultationRapportTraitementsMAJModule)this.InternalModule;
            }
        }

        /// <summary>
        /// Instance de COSaisieAvecFiltreModule associé
        /// </summary>
        protected override ICOSaisieAvecFiltreModule COSaisieAvecFiltreModule
        {
            get
            {
                return this.Module;
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ConsultationRapportTraitementsMAJForm()
        {
            // Order matters: components, then the module, then the base initialization that uses
            // both.
            this.InitializeComponent();

            this.InitializeModule();

            this.BaseInitialize();
        }

        #endregion

    }
}
