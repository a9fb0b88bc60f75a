namespace Lanlavik.Progiciel.Configuration
{
    /// <summary>
    /// Type d'un emplacement de sauvegarde web.
    /// </summary>
    public enum WebLocationType
    {
        /// <summary>
        /// Non précisé.
        /// </summary>
        Undefined
    }
}
