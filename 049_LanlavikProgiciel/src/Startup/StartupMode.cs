namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Mode de lancement de l'application cliente
    /// </summary>
    public enum StartupMode
    {
        /// <summary>
        /// Mode visuel
        /// </summary>
        VisualMode = 0,

        /// <summary>
        /// Mode ligne de commande
        /// </summary>
        CommandLineMode = 1,

        /// <summary>
        /// Lancement par token
        /// </summary>
        TokenMode = 2,

        /// <summary>
        /// Lancement par code
        /// </summary>
        ByCodeMode = 3
    }
}
