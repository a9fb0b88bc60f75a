namespace Lanlavik.Progiciel.Data.DashBoard
{
    /// <summary>
    /// Contexte d'affichage d'un message de l'écran d'accueil.
    /// </summary>
    public enum DisplayContext
    {
        /// <summary>
        /// Message propre à l'utilisateur.
        /// </summary>
        Utilisateur,

        /// <summary>
        /// Message commun au domaine.
        /// </summary>
        Domaine
    }
}
