namespace Lanlavik.Windows.Media
{
    /// <summary>
    /// Mode de rendu graphique de l'application.
    /// </summary>
    public enum ApplicationRenderMode
    {
        /// <summary>
        /// Rendu par défaut de WPF (matériel si disponible).
        /// </summary>
        Default = 0,

        /// <summary>
        /// Rendu choisi selon les capacités de la machine.
        /// </summary>
        Auto,

        /// <summary>
        /// Rendu logiciel uniquement.
        /// </summary>
        Software
    }
}
