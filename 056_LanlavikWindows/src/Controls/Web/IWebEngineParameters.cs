namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Paramètres d'initialisation d'un moteur web.
    /// </summary>
    public interface IWebEngineParameters
    {
        /// <summary>
        /// Indique si l'extension d'affichage des PDF du moteur est désactivée.
        /// </summary>
        bool disablePdfExtension { get; }
    }
}
