using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.RechercheForme;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Form permettant de saisir les critères servant à la recherche des formes
    /// </summary>
    public partial class RechercheFormeForm
    {
        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public RechercheFormeForm() : base()
        {
            // The module is created before the ParamChanged handler is attached, so Module is
            // already set when the first parameter arrives.
            this.InitializeComponent();
            this.InitializeModule();
            this.ParamChanged += RechercheFormeForm_ParamChanged;

            this.DialogButtonClick += RechercheFormeForm_DialogButtonClick;
        }

        /// <summary>
        /// Methode évènementielle
        /// </summary>
        /// <param name="sender">Objet émetteur</param>
        /// <param name="e">Evènement</param>
        private void RechercheFormeForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // Only Cancel closes the window here; any other button result is left to the base
            // dialog handling.
            if (e.DialogResult == global::Lanlavik.Windows.DialogResult.Cancel)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Module associé au form
        /// </summary>
        public RechercheFormeModule Module
        {
            get { return (RechercheFormeModule)this.InternalModule; }
        }

        #region Méthode(s) privée(s)

        /// <summary>
        /// Initialisation du module associé au formulaire
        /// </summary>
        private void InitializeModule()
        {
            // InternalModule backs the Module property, so nothing may read Module before this
            // call.
            this.InternalModule = UIModuleFactory.CreateModule<RechercheFormeModule>();
        }

        /// <summary>
        /// Méthode évènementiel de changement de paramète de la fenêtre
        /// </summary>
        private void RechercheFormeForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter of another type gives null through "as", and null then becomes the
            // module's current entity.
            Module.InitialiserContext(e.Param as ParamRechercheForme);
        }
        #endregion
    }
}
