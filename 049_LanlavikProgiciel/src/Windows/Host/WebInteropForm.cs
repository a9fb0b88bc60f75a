using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using Lanlavik.Windows.Controls.Web;

namespace Lanlavik.Progiciel.Windows.Host
{
    /// <summary>
    /// Formulaire qui héberge une page web de l'application et dialogue avec elle : commandes envoyées à la page
    /// (<see cref="ExecuteToWebWorld(string)"/>) et commandes reçues de la page (<see cref="ExecuteToManagedWorld"/>).
    /// </summary>
    public class WebInteropForm : UIForm
    {
        private readonly LanlavikAppWebInteropControl _webControl;

        private Dictionary<string, string> _parametresPage;

        /// <summary>
        /// Formulaire vide, dont le contrôle web charge la page demandée.
        /// </summary>
        public WebInteropForm()
        {
            _webControl = new LanlavikAppWebInteropControl();
            _webControl.ExecuteToManagedWorld += WebControl_ExecuteToManagedWorld;
            Content = _webControl;
            _webControl.Loaded += WebControl_Loaded;
            _webControl.Unloaded += WebControl_Unloaded;
        }

        /// <summary>
        /// Commande reçue de la page web.
        /// </summary>
        public event EventHandler<ExecuteToManagedWorldEventArgs> ExecuteToManagedWorld;

        /// <summary>
        /// Choisit, pour chaque fenêtre surgissante demandée par la page, si elle s'ouvre dans le navigateur
        /// du poste (true) ou dans l'application (false) ; sans prédicat, elles s'ouvrent toutes dans le navigateur.
        /// </summary>
        public Func<PopupOpeningEventArgs, bool> OpenPopupInBrowserPredicate { get; set; }

        /// <summary>
        /// Envoie une commande sans argument à la page web ; retourne sa réponse.
        /// </summary>
        public string ExecuteToWebWorld(string command)
        {
            return ExecuteToWebWorld(command, new string[0]);
        }

        /// <summary>
        /// Envoie une commande et ses arguments à la page web ; retourne sa réponse.
        /// </summary>
        public string ExecuteToWebWorld(string command, string[] args)
        {
            return _webControl.ExecuteToWebWorld(command, args);
        }

        /// <summary>
        /// Prépare la page à afficher : son adresse, les paramètres remis à son contexte d'interopérabilité une fois
        /// le moteur chargé, et le blocage de la fermeture tant qu'elle a des modifications en cours.
        /// </summary>
        internal void PreparerPage(string adresse, Dictionary<string, string> parametres, bool bloquerFermeture, string messageFermeture)
        {
            _webControl.DisableFormClosingOnPendingChange = bloquerFermeture;
            _webControl.DisableFormClosingOnPendingChangeMessage = messageFermeture;
            _parametresPage = parametres;
            _webControl.Address = adresse;
        }

        private void WebControl_ExecuteToManagedWorld(object sender, ExecuteToManagedWorldEventArgs e)
        {
            ExecuteToManagedWorld?.Invoke(this, e);
        }

        /// <summary>
        /// Le choix des fenêtres surgissantes est branché après le démarrage du moteur (qui les envoie toutes au
        /// navigateur), pour passer après lui.
        /// </summary>
        private void WebControl_Loaded(object sender, RoutedEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                if (_webControl.WebEngine != null)
                {
                    _webControl.WebEngine.PopupOpening -= WebEngine_PopupOpening;
                    _webControl.WebEngine.PopupOpening += WebEngine_PopupOpening;
                    if (_parametresPage != null)
                    {
                        _webControl.SetInteropContext(_parametresPage);
                    }
                }
            }), DispatcherPriority.Loaded);
        }

        private void WebControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_webControl.WebEngine != null)
            {
                _webControl.WebEngine.PopupOpening -= WebEngine_PopupOpening;
            }
        }

        private void WebEngine_PopupOpening(object sender, PopupOpeningEventArgs e)
        {
            if (OpenPopupInBrowserPredicate != null)
            {
                e.IsPopupInExternalBrowser = OpenPopupInBrowserPredicate(e);
            }
        }
    }
}
