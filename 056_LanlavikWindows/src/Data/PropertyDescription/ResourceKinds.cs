namespace Lanlavik.Windows.Data.PropertyDescription
{
    /// <summary>
    /// Nature d'une ressource décrite par ResourceDescriptionAttribute.
    /// </summary>
    public enum ResourceKinds
    {
        /// <summary>
        /// Chaîne du fichier de ressources local
        /// </summary>
        LocalString
    }
}
