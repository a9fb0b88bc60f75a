namespace Lanlavik.Resources
{
    /// <summary>
    /// Source d'une ressource textuelle.
    /// </summary>
    public enum ResourcesSource
    {
        /// <summary>
        /// Ressources du framework (<see cref="FrameworkResources"/>).
        /// </summary>
        Framework,
        /// <summary>
        /// Ressources métier de l'application (<see cref="ApplicationResources"/>).
        /// </summary>
        Application,
        /// <summary>
        /// Ressources composites des thèmes.
        /// </summary>
        Composite,
        /// <summary>
        /// Ressources multilingues.
        /// </summary>
        MultiLangue,
        /// <summary>
        /// Ressources lues dans un fichier XML.
        /// </summary>
        Xml,
    }
}
