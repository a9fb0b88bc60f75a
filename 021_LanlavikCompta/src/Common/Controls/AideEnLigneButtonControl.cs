using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Compta.Common.Controls
{
    /// <summary>
    /// Controle utilisé pour afficher un bouton d'aide en ligne
    /// </summary>
    /// <remarks>
    /// Affiche un <see cref="ExtendedButton"/> permettant d'accéder à l'aide en ligne de l'écran contenant ce controle.
    /// Le bouton a toujours le même aspect.
    /// </remarks>
    /// <example>
    /// <code lang="XAML">
    /// <Lanlavik.Compta.Common.Controls:AideEnLigneButtonControl Url = "#"/>
    /// </code>
    /// </example>
    public class AideEnLigneButtonControl : ExtendedButton
    {
        /// <summary>
        /// Propriété de dépendance utilisée pour conserver l'url de la page de l'aide en ligne
        /// </summary>
        public static readonly DependencyProperty UrlProperty =
        DependencyProperty.Register("Url", typeof(string), typeof(AideEnLigneButtonControl),
        new PropertyMetadata(null));

        /// <summary>
        /// Propriété de dépendance utilisée pour conserver l'Anchor utilisée dans l'url de la page de l'aide en ligne
        /// </summary>
        public static readonly DependencyProperty UrlAnchorProperty =
        DependencyProperty.Register("UrlAnchor", typeof(string), typeof(AideEnLigneButtonControl),
        new PropertyMetadata(null));

        /// <summary>
        /// Initialisation de l'instance de AideEnLigneButtonControl
        /// </summary>
        public AideEnLigneButtonControl()
        {     
            // The implicit style of ExtendedButton is looked up by its type key, because this
            // subclass has no style of its own; as a dynamic resource reference it follows a theme
            // change made after construction.
            this.SetResourceReference(StyleProperty, typeof(ExtendedButton));

            // Commandes
            this.Command = new DelegateCommand(OpenUrl);

            // Icone
            this.Icon = ThemeHelper.FindResource("IconeAideInternet") as ImageSource;

            // Tooltip
            this.ToolTip = ApplicationResources.Instance.GetString("AideEnLigne.Titre");
            
            // Content
            this.Content = ApplicationResources.Instance.GetString("AideEnLigne.TexteBouttonAide");
        }
        
        /// <summary>
        /// Url de la page de l'aide en ligne
        /// </summary>
        public string Url
        {
            // The value is read back from the dependency property store so bindings, styles and
            // local values all apply; the cast holds because the property is registered as string.
            get { return (string)GetValue(UrlProperty); }
            set { SetValue(UrlProperty, value); }
        }

        /// <summary>
        /// Anchor utilisée dans l'url de la page de l'aide en ligne
        /// </summary>
        public string UrlAnchor
        {
            // The anchor is kept apart from Url and the two are only passed together to
            // UrlHelper.OpenUrl, so one page address can be reused with different anchors.
            get { return (string)GetValue(UrlAnchorProperty); }
            set { SetValue(UrlAnchorProperty, value); }
        }

        /// <summary>
        /// Ouvre la page de l'aide en ligne dans le navigateur par défaut de l'utilisateur.
        /// </summary>
        /// <param name="sender">Elément appelant la commande</param>
        private void OpenUrl(object sender)
        {
            // Url and UrlAnchor are read at click time, not in the constructor, so values set
            // later from XAML or a binding are the ones used. Both default to null when never set.
            UrlHelper.OpenUrl(this.Url, this.UrlAnchor);
        }
    }
}
