namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Mode d'hébergement de l'application.
    /// </summary>
    public enum HostingType
    {
        /// <summary>
        /// Non hébergée.
        /// </summary>
        None,
        Product,
        LocalHostedApp,
        RemoteHostedApp,
        RemoteDedicatedApp,
        Fah,
        ScalableFah
    }
}
