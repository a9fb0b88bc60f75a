/*
 * Builds a small window with two combo boxes, one listing the theme identifiers and one listing
 * the command presentations, each preselected with the value currently in effect. Changing either
 * selection applies the choice at once, by loading the theme or by setting the model on the
 * running application control. It then writes the choice into the UI section of the default
 * parameters and saves them. One window is kept in a static field that the Closed handler clears,
 * so the next request builds a fresh one.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Themes;

namespace Lanlavik.Progiciel.Windows.Controls
{
    /// <summary>
    /// Fenêtre des options d'affichage : le thème de l'application et la présentation de ses commandes
    /// (menus traditionnels ou ruban). Le choix est appliqué aussitôt et enregistré dans
    /// <see cref="Parameters"/> (section UI).
    /// </summary>
    public class OptionsPopup : UIForm
    {
        /// <summary>
        /// Cleared by the Closed handler set in Instance, so a closed window is never handed out
        /// again.
        /// </summary>
        private static OptionsPopup _instance;

        private readonly ComboBox _themes;
        private readonly ComboBox _models;

        /// <summary>
        /// Fenêtre unique des options d'affichage ; une nouvelle est créée après la fermeture de la précédente.
        /// </summary>
        public static OptionsPopup Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new OptionsPopup();
                    // The lambda clears the static field rather than a local, so after closing,
                    // the next read of Instance creates a new window instead of returning the
                    // closed one.
                    _instance.Closed += (sender, e) => _instance = null;
                }

                return _instance;
            }
        }

        private OptionsPopup()
        {
            Title = "Options d'affichage";

            // SelectedItem is set in the initializer before SelectionChanged is subscribed, so
            // this initial selection does not run AppliquerTheme.
            _themes = new ComboBox { ItemsSource = Enum.GetValues(typeof(ThemeIds)), SelectedItem = ThemeHelper.Theme, Margin = new Thickness(0, 2, 0, 8) };
            _themes.SelectionChanged += (sender, e) => AppliquerTheme();

            // Falls back to Ribbon when there is no application or no application control, so the
            // combo box still starts with a selection.
            ApplicationModel modelCourant = Application.Current != null && Application.Current.ApplicationControl != null
                ? Application.Current.ApplicationControl.Model
                : ApplicationModel.Ribbon;
            _models = new ComboBox { ItemsSource = Enum.GetValues(typeof(ApplicationModel)), SelectedItem = modelCourant, Margin = new Thickness(0, 2, 0, 8) };
            _models.SelectionChanged += (sender, e) => AppliquerModele();

            StackPanel panel = new StackPanel { Margin = new Thickness(8), MinWidth = 260 };
            panel.Children.Add(new TextBlock { Text = "Thème" });
            panel.Children.Add(_themes);
            panel.Children.Add(new TextBlock { Text = "Présentation des commandes" });
            panel.Children.Add(_models);
            Content = panel;
        }

        private void AppliquerTheme()
        {
            // Comparing with the active theme skips the reload and the save when the selection
            // already matches the theme in use.
            if (_themes.SelectedItem is ThemeIds theme && theme != ThemeHelper.Theme)
            {
                ThemeHelper.Load(theme);
                Parameters.Default.UI.Skin = theme.ToString();
                Parameters.Default.Save();
            }
        }

        private void AppliquerModele()
        {
            if (_models.SelectedItem is ApplicationModel model)
            {
                // Without an application control, the choice is only written to the parameters and
                // saved.
                if (Application.Current != null && Application.Current.ApplicationControl != null)
                {
                    Application.Current.ApplicationControl.Model = model;
                }

                Parameters.Default.UI.ApplicationModelUser = model.ToString();
                Parameters.Default.Save();
            }
        }
    }
}
