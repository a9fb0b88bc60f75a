namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// État de la base de données d'un domaine.
    /// </summary>
    public enum DataBaseState
    {
        /// <summary>
        /// Base ouverte.
        /// </summary>
        Opened,

        /// <summary>
        /// Base fermée (fermeture automatique du serveur SQL).
        /// </summary>
        Closed
    }
}
