namespace Lanlavik.CFGIP.Common
{
    /// <summary>
    /// Service de gestion de base
    /// </summary>
    public interface IGestionBase
    {
        /// <summary>
        /// Méthode TestConnection
        /// </summary>
        /// <returns>La connectionString</returns>
        string TestConnection();
    }
}
