using Lanlavik.Data;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Controleur d'appel des pages web dédiées à chat live.
    /// </summary>
    internal partial class ChatLiveWebInteropControl : WebControlBase
    {
        /// <summary>
        /// Apparition ou disparition du chat.
        /// </summary>
        private bool isChatVisible;

        /// <summary>
        /// Evenement du message d'un chat.
        /// </summary>
        internal event EventHandler<WebNotificationEventArgs> ChatNotificationReceived;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ChatLiveWebInteropControl"/>.
        /// </summary>
        public ChatLiveWebInteropControl()
        {
            InitializeComponent();
            // The default constructor runs base initialisation after InitializeComponent. The test
            // constructors of the other controls skip this call.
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

            // Subscribed after base.Startup so that WebEngine is used only once the base has
            // started it.
            WebEngine.JavascriptMessageReceived += WebEngine_JavascriptMessageReceived;
        }

        /// <summary>
        /// Stop la surveillance
        /// </summary>
        protected override void Shutdown()
        {
            base.Shutdown();

            // The matching unsubscribe in Shutdown keeps a restart from delivering each message to
            // this handler twice.
            WebEngine.JavascriptMessageReceived -= WebEngine_JavascriptMessageReceived;
        }

        /// <summary>
        /// Retourne la dll web affecté au controle.
        /// </summary>
        /// <returns><see cref="BusinessResult" />.</returns>
        internal override BusinessResult<IWebEngine> LoadWebEngine(IWebEngineParameters webEngineParameters = null)
        {
            // Uses the chat-specific engine factory rather than the shared Angular one.
            return ChromiumWebEngineForChatFactory.Instance.MakeWebEngine(webEngineParameters);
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
            // The user is asked only while the last chat notification said the chat was visible.
            // Cancel vetoes closing and any other answer allows it.
            if (isChatVisible)
            {
                MessageBoxResult result = DialogBox.Confirm(FrameworkResources.Instance.GetString("Host.WebInterop.ChatSessionOpened"));
                if (result == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }
            return true; // Le contrôle peut-être fermé.
        }
        #endregion

        /// <summary>
        /// Change le niveau de zoom du navigateur web
        /// </summary>
        internal override void SetZoomLevel()
        {
            // The zoom is always set to 1, whatever the user or page has set.
            this.WebEngine.SetZoomLevel(1);
        }

        private void WebEngine_JavascriptMessageReceived(object sender, WebNotificationEventArgs e)
        {
            // Null arguments and every type other than "notification" (compared
            // case-insensitively) are ignored.
            if (e != null &&
                string.Equals(e.Type, "notification", StringComparison.OrdinalIgnoreCase))
            {
                if (string.Equals(e.Action, "chat", StringComparison.OrdinalIgnoreCase))
                {
                    // Any chat action hides the chat unless its message is "visible", so an
                    // unrecognised message also clears the close confirmation.
                    isChatVisible = false;
                    if (string.Equals(e.Message, "visible", StringComparison.OrdinalIgnoreCase))
                    {
                        isChatVisible = true;
                    }
                }
                // Debug notifications still update chat visibility but are not forwarded to
                // subscribers.
                if (!e.IsForDebug)
                {
                    ChatNotificationReceived?.Invoke(this, e);
                }
            }
        }
    }
}
