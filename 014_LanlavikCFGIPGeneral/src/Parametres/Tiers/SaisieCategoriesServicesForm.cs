namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using System;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;

    /// <summary>
    /// Formulaire de saisie des catégories des services
    /// </summary>
    public partial class SaisieCategoriesServicesForm : UIForm
    {
        private void InitializeModule()
        {
            // Stored through InternalModule, so the Module getter casts it back; assigning any
            // other module type there would make that cast throw.
            this.Module = new SaisieCategoriesServicesModule();
        }

        /// <summary>
        /// Gets or sets the module.
        /// </summary>
        public SaisieCategoriesServicesModule Module
        {
            get
            {
                return (SaisieCategoriesServicesModule)this.InternalModule;
            }

            set
            {
                this.InternalModule = value;
            }
        }


        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieCategoriesServicesForm"/>.
        /// </summary>
        public SaisieCategoriesServicesForm()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent and precede the subscription below, since Module is
            // null until this call runs.
            this.InitializeModule();
            // The module only raises the event; printing lives here because the grid
            // xListeCategories belongs to the form, not the module.
            this.Module.ImprimeListeCategoriesService += Module_ImprimeListeCategoriesService;
        }

        /// <summary>
        /// Survient lorsqu'on souhaite imprimer la liste des catégories de service
        /// </summary>
        /// <param name="sender">L'object declancheur.</param>
        /// <param name="e">les arguments.</param>
        private void Module_ImprimeListeCategoriesService(object sender, EventArgs e)
        {
            ImpressionGrilleHelper.ImprimeGrille(xListeCategories, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieCategoriesServicesForm.TitreImpressionListeCategoriesService"));
        }
    }
}
