using Lanlavik.Data.Deployment;

namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Paramètre de la fenêtre de choix d'une mise à jour (<see cref="UISetupChoiceForm"/>) ; la fenêtre y
    /// rend le choix de l'utilisateur.
    /// </summary>
    public class SetupChoiceParameter
    {
        /// <summary>
        /// Mise à jour proposée.
        /// </summary>
        public SetupDescription SetupDescription { get; set; }

        /// <summary>
        /// Moment de l'installation : proposé à l'ouverture, choisi à la fermeture.
        /// </summary>
        public LaunchTiming Timing { get; set; }

        /// <summary>
        /// Indique si l'utilisateur veut être prévenu des mises à jour suivantes.
        /// </summary>
        public bool NotificationEnabled { get; set; }
    }
}
