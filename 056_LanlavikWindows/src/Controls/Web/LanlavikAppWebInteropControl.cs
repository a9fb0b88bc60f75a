using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Controleur d'appel des pages web dédiées à lanlavik app.
    /// </summary>
    public partial class LanlavikAppWebInteropControl : WebControlBase
    {
        /// <summary>
        /// Raised with the engine, not this control, as sender.
        /// </summary>
        internal event EventHandler<ExecuteToManagedWorldEventArgs> ExecuteToManagedWorld;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="LanlavikAppWebInteropControl"/>.
        /// </summary>
        public LanlavikAppWebInteropControl()
        {
            // Unlike the other web controls, this default constructor does not call base.OnInit.
            InitializeComponent();
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="LanlavikAppWebInteropControl"/>.
        /// Cet overload du contructeur est destiné à un usage unit-testing.
        /// </summary>
        /// <param name="webEngine">Instance de <see cref="WebEngineBase" /> dédiée au test unitaire.</param>
        internal LanlavikAppWebInteropControl(IWebEngine webEngine) : base(webEngine)
        {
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

            // Both handlers are attached after base.Startup and removed again in Shutdown, so a
            // restart does not double them.
            WebEngine.ExecuteToManagedWorld += this.WebEngine_ExecuteToManagedWorld;
            WebEngine.PopupOpening += this.WebEngine_PopupOpening;
        }

        /// <summary>
        /// Every popup goes to the default external browser, whatever its URL or frame name.
        /// </summary>
        private void WebEngine_PopupOpening(object sender, PopupOpeningEventArgs e)
        {
            // on veut utiliser l'explorateur Web par défaut portant ZALNETRO App.
            e.IsPopupInExternalBrowser = true;
        }

        /// <summary>
        /// Stop la surveillance
        /// </summary>
        protected override void Shutdown()
        {
            base.Shutdown();

            WebEngine.ExecuteToManagedWorld -= this.WebEngine_ExecuteToManagedWorld;
            WebEngine.PopupOpening -= this.WebEngine_PopupOpening;
        }

        /// <summary>
        /// Permet d'ajouter le composant web engine.
        /// </summary>
        /// <param name="webEngineComponent">Composant web engine.</param>
        protected override void InsertWebComponent(UIElement webEngineComponent)
        {
            // Without a container the engine component is not inserted and no error is raised.
            if (this.xMainContainer != null)
            {
                this.xMainContainer.Children.Add(webEngineComponent);
            }
        }

        #endregion

        /// <summary>
        /// Bloquer la fermeture du contrôle si active
        /// </summary>
        internal bool DisableFormClosingOnPendingChange { get; set; }

        /// <summary>
        /// Message à afficher à l'utilisateur lors de la fermeture du contrôle si active. <see cref="LanlavikAppWebInteropControl.DisableFormClosingOnPendingChange"/>
        /// </summary>
        internal string DisableFormClosingOnPendingChangeMessage { get; set; }

        /// <summary>
        /// Méthode permettant de contrôler la fermeture en cours du formulaire qui appelle cette page Web.
        /// </summary>
        /// <returns>
        /// true pour accepter la fermeture; sinon, false.
        /// </returns>
        public override bool CanClose()
        {
            // Pending changes are checked by asking the loaded page.
            if (this.HasPendingChanges())
            {
                string message;
                // In blocking mode closing is always refused after an OK-only message. Otherwise
                // Cancel vetoes and any other answer allows closing.
                if (this.DisableFormClosingOnPendingChange)
                {
                    message = "Host.WebInterop.BlockClosingOnPendingChange";
                    // A custom message replaces the default key and is still passed through the
                    // resource lookup.
                    if (!string.IsNullOrEmpty(this.DisableFormClosingOnPendingChangeMessage))
                    {
                        message = this.DisableFormClosingOnPendingChangeMessage;
                    }
                    var result = DialogBox.ShowMessage(FrameworkResources.Instance.GetString(message), MessageBoxButton.OK);
                    return false;
                }
                else
                {
                    MessageBoxResult result = DialogBox.Confirm(FrameworkResources.Instance.GetString("Host.WebInterop.PendingChangesMessage"));
                    if (result == MessageBoxResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            return true; // Le contrôle peut-être fermé.
        }

        /// <summary>
        /// Retourne true si le web engine possède des changements en cours non sauvegardés.
        /// </summary>
        /// <returns>
        ///   <c>true</c> le web engine possède des changements en cours non sauvegardés; sinon, <c>false</c>.
        /// </returns>
        public bool HasPendingChanges()
        {
            // With no address loaded, no script call is made and no pending changes are reported.
            if (this.Address != null)
            {
                // The method name is sent as both command and interop key, with one empty
                // argument.
                var responseEngineHasPendingChanges = this.ExecuteToWebWorld(nameof(HasPendingChanges), new string[] { string.Empty }, nameof(HasPendingChanges));
                // Any response containing "True" (case-sensitive) counts, for example "True" or
                // "[True]". "true" does not.
                if (responseEngineHasPendingChanges.IsNotNullOrEmpty() && responseEngineHasPendingChanges.Contains("True"))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Evénement déclenché à l'appel d'exécuter des requêtes vers le monde managé
        /// </summary>
        internal void WebEngine_ExecuteToManagedWorld(object sender, ExecuteToManagedWorldEventArgs e)
        {
            // Forwards the original sender and arguments unchanged to subscribers.
            this.ExecuteToManagedWorld?.Invoke(sender, e);
        }

        /// <summary>
        /// Méthode permetttant d'executer des commandes apssées en paramètres
        /// </summary>
        /// <param name="command">commande</param>
        /// <param name="args">arguments</param>
        /// <param name="keyInterop">clé de la fonction d'éxectution de la méthode</param>
        /// <returns>Réponse du monde web, ou une chaîne vide.</returns>
        public string ExecuteToWebWorld(string command, string[] args, string keyInterop = "ExecuteToWebWorld")
        {
            // args must be non-null even for commands that take no arguments.
            Requires.NotNull(args, "args");

            // With no engine the result is an empty string, which callers cannot tell apart from
            // an empty reply.
            return this.WebEngine?.ExecuteToWebWorld(keyInterop, command, args) ?? string.Empty;
        }

        /// <summary>
        /// Permet d'envoyer au WebEngine les informations accessible en forçant le monde Javascript
        /// </summary>
        /// <param name="information">Informations (Clé/Valeur) dédiées au contexte d'interop</param>
        internal void SetInteropContext(Dictionary<string, string> information)
        {
            // WebEngine must already exist when this is called.
            this.WebEngine.SetInteropContext(information);
        }

        /// <summary>
        /// Mutateur pour injecter le script donnant au webEngine la capacité identifier faire la différence entre un navigateur géré par isagridesktop le navigateur standard (ex : chrome)
        /// </summary>
        public void InjectBenderIdentifierWebScript()
        {
            // Does nothing while no engine exists.
            WebEngine?.InjectBenderIdentifierWebScript();
        }

        /// <summary>
        /// Retourne la dll web affecté au controle.
        /// </summary>
        /// <returns><see cref="BusinessResult" />.</returns>
        internal override BusinessResult<IWebEngine> LoadWebEngine(IWebEngineParameters webEngineParameters = null)
        {
            // Shares the Angular engine factory singleton with HtmlWebControl and
            // MinimalWebControl.
            return ChromiumWebEngineForAngular.Instance.MakeWebEngine(webEngineParameters);
        }
    }
}
