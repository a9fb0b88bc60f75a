using System.Windows;
using System.Windows.Controls;
using Lanlavik.Data.Deployment;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Fenêtre qui présente une mise à jour disponible (titre, version, informations) et demande à
    /// l'utilisateur de l'installer maintenant ou plus tard.
    /// </summary>
    public class UISetupChoiceForm : UIForm
    {
        private readonly TextBlock _titre = new TextBlock { FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock _informations = new TextBlock { TextWrapping = TextWrapping.Wrap, Margin = new Thickness(0, 4, 0, 8) };
        private readonly TextBlock _question = new TextBlock { TextWrapping = TextWrapping.Wrap };
        private readonly CheckBox _notification = new CheckBox { Content = "Me prévenir des prochaines mises à jour", Margin = new Thickness(0, 8, 0, 0) };

        /// <summary>
        /// Crée la fenêtre.
        /// </summary>
        public UISetupChoiceForm()
        {
            Title = "Mise à jour disponible";
            StackPanel panel = new StackPanel { Margin = new Thickness(8), MinWidth = 400 };
            panel.Children.Add(_titre);
            panel.Children.Add(_informations);
            panel.Children.Add(_question);
            panel.Children.Add(_notification);
            Content = panel;
        }

        /// <summary>
        /// Propose la mise à jour donnée ; une mise à jour imposée (<paramref name="forced"/>) est seulement
        /// annoncée et s'installe.
        /// </summary>
        /// <returns><see cref="SetupAction.PerformSetup"/> si la mise à jour est à installer maintenant.</returns>
        public static SetupAction Show(SetupDescription setupDescription, bool forced)
        {
            SetupChoiceParameter parameter = new SetupChoiceParameter
            {
                SetupDescription = setupDescription,
                Timing = forced ? LaunchTiming.Immediate : LaunchTiming.Postpone,
                NotificationEnabled = true
            };

            using (UISetupChoiceForm form = new UISetupChoiceForm())
            {
                if (forced)
                {
                    form.Afficher(parameter, "Cette mise à jour est obligatoire : elle va être installée.");
                    form.ShowDialog(DialogHostButton.OK);
                }
                else
                {
                    form.ShowDialog(parameter);
                }
            }

            return parameter.Timing == LaunchTiming.Immediate ? SetupAction.PerformSetup : SetupAction.None;
        }

        /// <summary>
        /// Affiche la mise à jour de <paramref name="parameter"/> en modal ; le choix (installer maintenant
        /// ou plus tard, être prévenu ou non) est rendu dans <paramref name="parameter"/>.
        /// </summary>
        public void ShowDialog(SetupChoiceParameter parameter)
        {
            Afficher(parameter, "Voulez-vous installer cette mise à jour maintenant ?");
            Lanlavik.Windows.DialogResult result = ShowDialog(DialogHostButton.YesNo);
            parameter.Timing = result == Lanlavik.Windows.DialogResult.Yes ? LaunchTiming.Immediate : LaunchTiming.Postpone;
            parameter.NotificationEnabled = _notification.IsChecked == true;
        }

        private void Afficher(SetupChoiceParameter parameter, string question)
        {
            SetupDescription description = parameter.SetupDescription ?? new SetupDescription();
            _titre.Text = string.IsNullOrEmpty(description.Version) ? description.Title : description.Title + " (" + description.Version + ")";
            _informations.Text = description.Information;
            _question.Text = question;
            _notification.IsChecked = parameter.NotificationEnabled;
        }
    }
}
