using System.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Progiciel.Windows.Controls
{
    /// <summary>
    /// Contrôle principal de l'application, hébergé par la fenêtre principale.
    /// </summary>
    public class ApplicationControl : ApplicationControlBase
    {
        /// <summary>
        /// Présentation des commandes (menus traditionnels ou ruban).
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(ApplicationModel), typeof(ApplicationControl), new FrameworkPropertyMetadata(ApplicationModel.Ribbon));

        /// <summary>
        /// Obtient ou définit la présentation des commandes de l'application.
        /// </summary>
        public ApplicationModel Model
        {
            get { return (ApplicationModel)GetValue(ModelProperty); }
            set { SetValue(ModelProperty, value); }
        }
    }
}
