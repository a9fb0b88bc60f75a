using Lanlavik.Data;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Controller des pages web dédiées à jesigne expert.
    /// </summary>
    public partial class JesigneExpertWebInteropControl : WebControlBase
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="JesigneExpertWebInteropControl"/>.
        /// </summary>
        public JesigneExpertWebInteropControl()
        {
            InitializeComponent();
            // Base initialisation runs after InitializeComponent, as in the other web controls.
            base.OnInit(null, null);
        }

        /// <summary>
        /// Retourne la dll web affecté au controle.
        /// </summary>
        /// <returns><see cref="BusinessResult" />.</returns>
        internal override BusinessResult<IWebEngine> LoadWebEngine(IWebEngineParameters webEngineParameters = null)
        {
            // The engine comes from the factory dedicated to this control, not from the shared
            // Angular factory.
            return ChromiumWebEngineForJesigneExpertFactory.Instance.MakeWebEngine(webEngineParameters);
        }

        #region WebControl Implementation

        /// <summary>
        /// Affecte l'objet destiné à controler le navigateur web-ctrl
        /// aux controlers script xyz et surveille 
        /// </summary>
        protected override void Startup()
        {
            base.Startup();
        }

        /// <summary>
        /// Stop la surveillance
        /// </summary>
        protected override void Shutdown()
        {
            base.Shutdown();
        }

        /// <summary>
        /// Permet d'ajouter le composant web engine.
        /// </summary>
        /// <param name="webEngineComponent">Composant web engine.</param>
        protected override void InsertWebComponent(UIElement webEngineComponent)
        {
            this.xMainContainer.Children.Add(webEngineComponent);
        }

        /// <summary>
        /// Méthode permettant de contrôler la fermeture en cours du formulaire qui appelle cette page Web.
        /// </summary>
        /// <returns>
        /// true pour accepter la fermeture; sinon, false.
        /// </returns>
        public override bool CanClose()
        {
            // Closing is never vetoed, even with a page loaded.
            return true;// Le contrôle peut-être fermé.
        }


        #endregion
    }
}
