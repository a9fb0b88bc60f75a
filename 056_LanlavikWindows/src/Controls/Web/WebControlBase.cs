using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Contrôle qui héberge un moteur web : le moteur est chargé à l'initialisation, son composant
    /// inséré dans le contrôle, puis démarré au chargement du contrôle (navigation vers l'adresse,
    /// zoom) et arrêté à son déchargement.
    /// </summary>
    public abstract class WebControlBase : UserControl
    {
        /// <summary>
        /// Identifie la propriété Address.
        /// </summary>
        public static readonly DependencyProperty AddressProperty =
            DependencyProperty.Register("Address", typeof(string), typeof(WebControlBase), new FrameworkPropertyMetadata(null, AddressChanged));

        private bool _isStarted;

        /// <summary>
        /// Initialise une nouvelle instance de WebControlBase ; le moteur est chargé par OnInit.
        /// </summary>
        protected WebControlBase()
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de WebControlBase avec le moteur donné.
        /// </summary>
        internal WebControlBase(IWebEngine webEngine)
        {
            WebEngine = webEngine;
        }

        /// <summary>
        /// Obtient le moteur web du contrôle.
        /// </summary>
        protected internal IWebEngine WebEngine { get; private set; }

        /// <summary>
        /// Obtient ou définit l'adresse affichée.
        /// </summary>
        public string Address
        {
            get { return (string)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        /// <summary>
        /// Charge le moteur, insère son composant et branche son démarrage sur le chargement du contrôle.
        /// </summary>
        protected void OnInit(object sender, EventArgs e)
        {
            if (WebEngine == null)
            {
                BusinessResult<IWebEngine> result = LoadWebEngine();
                if (!result.IsSuccess || result.Value == null)
                {
                    return;
                }
                WebEngine = result.Value;
            }

            if (WebEngine.WebComponent != null)
            {
                InsertWebComponent(WebEngine.WebComponent);
            }
            Loaded += WebControlBase_Loaded;
            Unloaded += WebControlBase_Unloaded;
        }

        private void WebControlBase_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_isStarted && WebEngine != null)
            {
                _isStarted = true;
                Startup();
            }
        }

        private void WebControlBase_Unloaded(object sender, RoutedEventArgs e)
        {
            if (_isStarted)
            {
                _isStarted = false;
                Shutdown();
            }
        }

        private static void AddressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var control = (WebControlBase)d;
            if (control._isStarted && !string.IsNullOrEmpty((string)e.NewValue))
            {
                control.Navigate((string)e.NewValue);
            }
        }

        /// <summary>
        /// Démarre le moteur : zoom, puis navigation vers l'adresse du contrôle.
        /// </summary>
        protected virtual void Startup()
        {
            SetZoomLevel();
            if (!string.IsNullOrEmpty(Address))
            {
                Navigate(Address);
            }
        }

        /// <summary>
        /// Arrête le moteur au déchargement du contrôle ; les contrôles dérivés s'y désabonnent du moteur.
        /// </summary>
        protected virtual void Shutdown()
        {
        }

        /// <summary>
        /// Affiche l'adresse donnée.
        /// </summary>
        public virtual void Navigate(string url)
        {
            WebEngine.Navigate(url);
        }

        /// <summary>
        /// Règle le zoom de la page (niveau 0 : taille normale).
        /// </summary>
        internal virtual void SetZoomLevel()
        {
            WebEngine.SetZoomLevel(0);
        }

        /// <summary>
        /// Indique si le contrôle peut être fermé.
        /// </summary>
        public abstract bool CanClose();

        /// <summary>
        /// Insère le composant visuel du moteur dans le contrôle.
        /// </summary>
        protected abstract void InsertWebComponent(UIElement webEngineComponent);

        /// <summary>
        /// Charge le moteur web du contrôle.
        /// </summary>
        internal abstract BusinessResult<IWebEngine> LoadWebEngine(IWebEngineParameters webEngineParameters = null);
    }
}
