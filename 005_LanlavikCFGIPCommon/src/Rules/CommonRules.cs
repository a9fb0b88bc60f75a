namespace Lanlavik.CFGIP.Common.Rules
{
    using System.Reflection;

    /// <summary>
    /// Règles communes aux applications.
    /// </summary>
    public static class CommonRules
    {
        /// <summary>
        /// Numéro de version de l'application (version de l'assembly).
        /// </summary>
        public static string NumeroVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
    }
}
