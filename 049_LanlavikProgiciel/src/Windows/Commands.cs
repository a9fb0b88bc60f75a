using System.Globalization;
using System.Windows;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Media;

namespace Lanlavik.Progiciel.Windows
{
    /// <summary>
    /// Commandes générales du client : fermeture de session, à propos, présentation des volets de la fenêtre principale.
    /// </summary>
    public static class Commands
    {
        /// <summary>
        /// Ferme la session de l'utilisateur connecté puis relance le démarrage (authentification).
        /// </summary>
        public static readonly DelegateCommand<object> LogoutCommand = new DelegateCommand<object>("Logout", typeof(Commands), parameter => Logout(), parameter => CanLogout());

        /// <summary>
        /// Affiche le nom et la version du produit.
        /// </summary>
        public static readonly DelegateCommand<object> ShowAboutCommand = new DelegateCommand<object>("ShowAbout", typeof(Commands), parameter => ShowAbout());

        /// <summary>
        /// Présente les écrans de la fenêtre principale dans un seul volet.
        /// </summary>
        public static readonly DelegateCommand<object> SinglePanelCommand = new DelegateCommand<object>("SinglePanel", typeof(Commands), parameter => SetSwapperMode(SwapperMode.SinglePanel));

        /// <summary>
        /// Partage la fenêtre principale en deux volets côte à côte.
        /// </summary>
        public static readonly DelegateCommand<object> SplitPanelVerticallyCommand = new DelegateCommand<object>("SplitPanelVertically", typeof(Commands), parameter => SetSwapperMode(SwapperMode.CutView));

        private static bool CanLogout()
        {
            return Application.Current != null && ClientContext.Current.AuthenticatedUser != null;
        }

        private static void Logout()
        {
            if (Application.Current.LogOff())
            {
                Application.Current.Started();
            }
        }

        private static void ShowAbout()
        {
            ApplicationBase application = ApplicationBase.Current;
            DialogBox.ShowMessage(string.Format(CultureInfo.CurrentCulture, "{0} {1}", application.ApplicationProductName, application.ApplicationVersion), MessageBoxButton.OK);
        }

        private static void SetSwapperMode(SwapperMode mode)
        {
            if (System.Windows.Application.Current == null || System.Windows.Application.Current.MainWindow == null)
                return;

            ItemsSwapper swapper = ExtendedVisualTreeHelper.GetChildByType<ItemsSwapper>(System.Windows.Application.Current.MainWindow);
            if (swapper != null)
            {
                swapper.Mode = mode;
            }
        }
    }
}
