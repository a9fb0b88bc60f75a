using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Windows.Input;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Control web-ctrl qui peut être controlé par un objet XyzWebScriptController
    /// </summary>
    public partial class HtmlWebControl : WebControlBase
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="HtmlWebControl"/>.
        /// </summary>
        public HtmlWebControl()
        {
            InitializeComponent();
            // The default constructor obtains its engine through base initialisation.
            base.OnInit(null, null);
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="HtmlWebControl"/>.
        /// Cet overload du contructeur est destiné à un usage unit-testing.
        /// </summary>
        /// <param name="webEngine">Instance de <see cref="WebEngineBase" /> dédiée au test unitaire.</param>
        internal HtmlWebControl(IWebEngine webEngine) : base(webEngine)
        {
            // The test constructor does not call OnInit. The engine is supplied by the caller
            // instead of a factory.
            InitializeComponent();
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
        /// Affiche un code HTML
        /// </summary>
        /// <param name="html">Code HTML</param>
        public void DisplayHtml(string html)
        {
            // Navigate always throws, so this is the only way to put content in this control.
            this.WebEngine.LoadHtmlContent(html);
        }

        /// <summary>
        /// Impossible sur un contrôle de ce type
        /// </summary>
        /// <param name="url">URL</param>
        /// <exception cref="InvalidOperationException">Lance toujours cette exception.</exception>
        public override void Navigate(string url)
        {
            // Callers must use DisplayHtml. URL navigation is refused for every input, including
            // null.
            throw new InvalidOperationException();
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
            // Shares the Angular engine factory singleton with MinimalWebControl and
            // LanlavikAppWebInteropControl.
            return ChromiumWebEngineForAngular.Instance.MakeWebEngine(webEngineParameters);
        }
        #endregion
    }
}
