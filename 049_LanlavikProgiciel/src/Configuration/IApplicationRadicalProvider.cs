namespace Lanlavik.Progiciel.Configuration
{
    /// <summary>
    /// Interface for conger application radical provider.
    /// </summary>
    internal interface IApplicationRadicalProvider
    {
        /// <summary>
        /// Gets a radical of application name.
        /// </summary>
        /// <returns>The radical of application name.</returns>
        string GetApplicationRadical();
    }
}
