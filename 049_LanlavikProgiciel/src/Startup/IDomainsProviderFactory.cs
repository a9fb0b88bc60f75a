namespace Lanlavik.Progiciel.Startup
{
    /// <summary>
    /// Fabrique des gestionnaires de domaines fonctionnels
    /// </summary>
    public interface IDomainsProviderFactory
    {
        /// <summary>
        /// Returns a domains provider; each call may yield a new instance.
        /// </summary>
        IDomainsProvider CreateInstance();
    }
}
