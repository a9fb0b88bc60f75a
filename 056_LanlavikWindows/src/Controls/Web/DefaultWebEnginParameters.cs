namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Paramètres par défaut du Web Engine.
    /// </summary>
    internal class DefaultWebEnginParameters : IWebEngineParameters
    {
        /// <summary>
        /// Indique si l'extension PDF du Web Engine est désactivée.
        /// </summary>
        /// <value>Toujours <c>true</c>.</value>
        public bool disablePdfExtension => true;
    }
}
