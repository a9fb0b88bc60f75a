namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    using System;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;

    /// <summary>
    /// Formulaire de la saisie des activités
    /// </summary>
    public partial class SaisieActiviteForm : UIForm
    {
        private void InitializeModule()
        {
            this.Module = new SaisieActiviteModule();
        }

        /// <summary>
        /// Gets or sets the module.
        /// </summary>
        public SaisieActiviteModule Module
        {
            get
            {
                return (SaisieActiviteModule)this.InternalModule;
            }

            set
            {
                this.InternalModule = value;
            }
        }


        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieActiviteForm"/>.
        /// </summary>
        public SaisieActiviteForm()
        {
            // Must run before InitializeModule and the subscription, which need the module and the
            // grid xListeActivites in place.
            this.InitializeComponent();
            this.InitializeModule();
            // The module raises the print request; the form handles it because only the form holds
            // the activity grid.
            this.Module.ImprimeListeActivites += Module_ImprimeListeActivites;
        }

        /// <summary>
        /// Retourne la valeur par défaut indiquant si un formulaire peut implique la gestion des scrollbars.
        /// </summary>
        public override bool IsScrollableDefault
        {
            get
            {
                // Scrollbars are turned off for this form by default, so the grid has to handle
                // its own scrolling.
                return false;
            }
        }

        /// <summary>
        /// Survient lors de la demande d'impression de la liste des activités 
        /// </summary>
        /// <param name="sender">L'object declancheur.</param>
        /// <param name="e">les arguments.</param>
        private void Module_ImprimeListeActivites(object sender, EventArgs e)
        {
            ImpressionGrilleHelper.ImprimeGrille(xListeActivites, ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Tiers.SaisieActiviteForm.TitreImpressionListeActivites"));
        }
    }
}
