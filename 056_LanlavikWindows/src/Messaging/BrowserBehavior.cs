using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Classe servant d'attache Xaml pour le navigateur.
    /// </summary>
    public static class BrowserBehavior
    {
        /// <summary>
        /// Emplacement de l'attache Xaml.
        /// </summary>
        public static readonly DependencyProperty HtmlProperty = DependencyProperty.RegisterAttached("Html", typeof(string), typeof(BrowserBehavior), new FrameworkPropertyMetadata(OnHtmlChanged));


        /// <summary>
        /// Récupération de l'attache Xaml.
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <returns></returns>
        [AttachedPropertyBrowsableForType(typeof(DependencyObject))]
        public static string GetHtml(DependencyObject dependencyObject)
        {
            // Only WebBrowser targets are supported; on any other object the getter returns an
            // empty string and the setter does nothing.
            WebBrowser browserObject = dependencyObject as WebBrowser;
            if (browserObject != null)
            {
                return (string)browserObject.GetValue(BrowserBehavior.HtmlProperty);
            }
            return string.Empty;
        }


        /// <summary>
        /// Setter de l'attache Xaml.
        /// </summary>
        /// <param name="dependencyObject"></param>
        /// <param name="value"></param>
        public static void SetHtml(DependencyObject dependencyObject, string value)
        {
            WebBrowser browserObject = dependencyObject as WebBrowser;
            if (browserObject != null)
            {
                browserObject.SetValue(BrowserBehavior.HtmlProperty, value);
            }
        }


        /// <summary>
        /// Méthode s'executant lorsque la valeur de la propriété d'attache est modifiée.
        /// </summary>
        /// <param name="dependencyObject">Objet permettant d'accéder au navigateur.</param>
        /// <param name="e">La nouvelle valeur pour la propriété attachée.</param>
        static void OnHtmlChanged(DependencyObject dependencyObject, DependencyPropertyChangedEventArgs e)
        {
            WebBrowser browserObject = dependencyObject as WebBrowser;

            if (browserObject != null)
            {
                // Forcage de la balise meta, sinon les requêtes d'encodages ne passent pas
                string htmlToNavigate = "<meta http-equiv='Content-Type' content='text/html;charset=UTF-8'>" + e.NewValue?.ToString();
                // The concatenation is never null, so the SpaceHtml fallback is never used; a null
                // value shows just the meta tag.
                browserObject.NavigateToString(htmlToNavigate != null ? htmlToNavigate : MessageHelper.SpaceHtml);
            }
        }
    }
}
