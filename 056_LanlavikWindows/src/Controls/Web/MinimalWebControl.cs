using Lanlavik.Data;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Control web-ctrl qui peut être controlé par un objet XyzWebScriptController
    /// </summary>
    public partial class MinimalWebControl : WebControlBase
    {

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MinimalWebControl"/>.
        /// </summary>
        public MinimalWebControl()
        {
            InitializeComponent();
            // Base initialisation runs after InitializeComponent, as in the other web controls.
            base.OnInit(null, null);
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
            // Each engine component is added to xMainContainer.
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
            // Rien d'autre à faire que de renvoyer true.
            return true;
        }

        /// <summary>
        /// Retourne la dll web affecté au controle.
        /// </summary>
        /// <returns><see cref="BusinessResult" />.</returns>
        internal override BusinessResult<IWebEngine> LoadWebEngine(IWebEngineParameters webEngineParameters = null)
        {
            // Same factory as HtmlWebControl, but Navigate is not overridden here, so URLs can be
            // loaded.
            return ChromiumWebEngineForAngular.Instance.MakeWebEngine(webEngineParameters);
        }
        #endregion
    }
}
