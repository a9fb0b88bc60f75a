using System.Windows;
using System.Windows.Media;
using Lanlavik.Compta.Common.LibrairiesTechniques;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Compta.Common.Controls
{
    /// <summary>
    /// Action dédiée pour afficher un bouton d'aide en ligne dans un toolBar
    /// </summary>
    /// <remarks>
    /// Affiche un <see cref="ToolBarButtonAction"/> permettant d'accéder à l'aide en ligne de l'écran contenant ce controle.
    /// Le bouton a toujours le même aspect.
    /// </remarks>
    /// <example>
    /// <code lang="XAML">
    ///  <Image.ToolBar>
    ///     <ToolBar>
    ///         <Image.Mode>
    ///             <MenuMode>
    ///                 <MenuModeSettings>
    ///                     <MenuModeSettingDisplayCaption Value="true" />
    ///                 </MenuModeSettings>
    ///             </MenuMode>
    ///         </Image.Mode>
    ///         <!-- Aide en ligne -->
    ///        <Lanlavik.Compta.Common.Controls:ToolBarButtonActionAideEnLigne Url = "#" />
    ///     </ToolBar>
    /// </Image.ToolBar>
    /// </code>
    /// </example>
    public class ToolBarButtonActionAideEnLigne : ToolBarButtonAction
    {
        /// <summary>
        /// Propriété de dépendance du libellé du lien vers l'aide en ligne
        /// </summary>
        public static readonly DependencyProperty LibelleLienProperty =
        DependencyProperty.Register("LibelleLien", typeof(string), typeof(ToolBarButtonActionAideEnLigne),
        new PropertyMetadata(null, (d, e) =>
        {
            // Un libellé donné remplace le texte par défaut du bouton.
            if (!string.IsNullOrEmpty((string)e.NewValue))
                ((ToolBarButtonActionAideEnLigne)d).Header = e.NewValue;
        }));

        /// <summary>
        /// Libellé du lien vers l'aide en ligne, texte du bouton
        /// </summary>
        public string LibelleLien
        {
            get { return (string)GetValue(LibelleLienProperty); }
            set { SetValue(LibelleLienProperty, value); }
        }

        /// <summary>
        /// Propriété de dépendance utilisée pour conserver l'url de la page de l'aide en ligne
        /// </summary>
        public static readonly DependencyProperty UrlProperty =
        DependencyProperty.Register("Url", typeof(string), typeof(ToolBarButtonActionAideEnLigne),
        new PropertyMetadata(null));

        /// <summary>
        /// Propriété de dépendance utilisée pour conserver l'Anchor utilisée dans l'url de la page de l'aide en ligne
        /// </summary>
        public static readonly DependencyProperty UrlAnchorProperty =
        DependencyProperty.Register("UrlAnchor", typeof(string), typeof(ToolBarButtonActionAideEnLigne),
        new PropertyMetadata(null));

        /// <summary>
        /// Initialisation de l'instance de ToolBarButtonActionAideEnLigne
        /// </summary>
        public ToolBarButtonActionAideEnLigne()
        {            
            // Commandes
            this.Command = new DelegateCommand(OpenUrl);

            // Icone
            this.Icon = ThemeHelper.FindResource("IconeAideInternet") as ImageSource;
            
            // Texte du bouton
            this.Header = ApplicationResources.Instance.GetString("AideEnLigne.Titre");
        }

        /// <summary>
        /// Url de la page de l'aide en ligne
        /// </summary>
        public string Url
        {
            // The getter goes through GetValue rather than a field, so values coming from XAML, a
            // style or a binding are returned. The cast to string matches the registered type.
            get { return (string)GetValue(UrlProperty); }
            // SetValue writes a local value, which takes precedence over a style setter for this
            // property.
            set { SetValue(UrlProperty, value); }
        }

        /// <summary>
        /// Anchor utilisée dans l'url de la page de l'aide en ligne
        /// </summary>
        public string UrlAnchor
        {
            // The anchor is stored apart from Url, so several toolbar actions can point at one
            // help page with different anchors. Joining the two is left to UrlHelper.OpenUrl.
            get { return (string)GetValue(UrlAnchorProperty); }
            set { SetValue(UrlAnchorProperty, value); }
        }

        /// <summary>
        /// Ouvre la page de l'aide en ligne dans le navigateur par défaut de l'utilisateur.
        /// </summary>
        /// <param name="sender">Elément appelant la commande</param>
        private void OpenUrl(object sender)
        {
            // Url and UrlAnchor are read when the command runs, so a value bound after
            // construction is taken into account. If neither is set, both arrive as null, the
            // registered default.
            UrlHelper.OpenUrl(this.Url, this.UrlAnchor);
        }
    }
}
