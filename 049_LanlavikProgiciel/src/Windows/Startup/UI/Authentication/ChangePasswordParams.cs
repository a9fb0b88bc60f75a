using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Progiciel.Windows.Startup.UI.Authentication
{
    /// <summary>
    /// Paramètres de la fenêtre de changement du mot de passe : utilisateur concerné, domaine et base
    /// courants, et manière de changer le mot de passe (ancien mot de passe demandé ou non,
    /// renouvellement d'un mot de passe échu).
    /// </summary>
    public class ChangePasswordParams
    {
        /// <summary>
        /// Vrai si le changement renouvelle un mot de passe échu (la fenêtre le dit à l'utilisateur).
        /// </summary>
        public bool IsPasswordExpiredReset { get; set; }

        /// <summary>
        /// Utilisateur dont le mot de passe est changé.
        /// </summary>
        public User CurrentUser { get; set; }

        /// <summary>
        /// Domaine de l'utilisateur.
        /// </summary>
        public int DomainId { get; set; }

        /// <summary>
        /// Libellé de la base courante, rappelé dans la fenêtre.
        /// </summary>
        public string DatasetLabel { get; set; }

        /// <summary>
        /// Vrai si l'ancien mot de passe doit être saisi et contrôlé avant le changement.
        /// </summary>
        public bool IsOldPasswordRequired { get; set; }
    }
}
