using System.Windows;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Extension de placement d'un formulaire : au chargement du formulaire, la fenêtre qui l'héberge est centrée
    /// sur sa cible de placement, la fenêtre propriétaire ou, à défaut, la fenêtre principale de l'application.
    /// </summary>
    public class UIFormPlacementExtender
    {
        /// <summary>
        /// Attache l'extension au formulaire : le placement se fait à son premier chargement.
        /// </summary>
        /// <param name="formulaire">Formulaire à placer</param>
        public void Attacher(UIFormBase formulaire)
        {
            if (formulaire != null)
                formulaire.Loaded += Formulaire_Loaded;
        }

        private void Formulaire_Loaded(object sender, RoutedEventArgs e)
        {
            UIFormBase formulaire = (UIFormBase)sender;
            formulaire.Loaded -= Formulaire_Loaded;

            Window fenetre = Window.GetWindow(formulaire);
            if (fenetre == null)
                return;

            Window cible = fenetre.Owner;
            if (cible == null && Application.Current != null)
                cible = Application.Current.MainWindow;
            if (cible == null || cible == fenetre || cible.WindowState == WindowState.Minimized)
                return;

            fenetre.Left = cible.Left + (cible.ActualWidth - fenetre.ActualWidth) / 2;
            fenetre.Top = cible.Top + (cible.ActualHeight - fenetre.ActualHeight) / 2;
        }
    }
}
