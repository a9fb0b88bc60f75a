using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Logique d'interaction pour SuppressionEcrituresForm.xaml
    /// </summary>
    public partial class SuppressionEcrituresForm : UIForm
    {
        #region UIModule

        /// <summary>
        /// Initialise le module d'UI de la vue
        /// Méthode générée automatiquement DO NOT EDIT !!!
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = Windows.Data.UIModuleFactory.CreateModule<SuppressionEcrituresModule>();
        }

        /// <summary>
        /// Accède au module d'UI de la vue.
        /// Méthode générée automatiquement DO NOT EDIT !!!
        /// </summary>
        public new SuppressionEcrituresModule Module
        {
            get { return (SuppressionEcrituresModule)this.InternalModule; }
        }
        #endregion // UIModule

        #region Init composant

        /// <summary>
        /// Constructeur.
        /// Méthode générée automatiquement DO NOT EDIT !!!
        /// </summary>
        /// <remarks>
        /// Le constructeur BindableContent de UIForm doit être spécifié dans chaque classe fille.
        /// </remarks>
        public SuppressionEcrituresForm()
        {
            this.InitializeComponent();
            this.InitializeModule();

            this.DialogButtonClick += new DialogHostButtonClickEventHandler(this.SuppressionEcrituresForm_DialogButtonClick);
        }

        private void SuppressionEcrituresForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                e.DialogResult = Windows.DialogResult.OK;
                if (this.Module.Manager.SaveExecutedDefault(this.Module))
                {
                    this.Close();
                }
            }
        }



        #endregion // Init
    }
}
