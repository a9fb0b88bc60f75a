namespace Lanlavik.Windows
{
    /// <summary>
    /// Lanceur d'un formulaire : indique si le formulaire est ouvert pour un test d'ouverture (UIFormProxy).
    /// </summary>
    public interface IUILauncher
    {
        /// <summary>
        /// Vrai quand le formulaire est lancé pour un test : les éditions se chargent alors avec leurs valeurs par défaut.
        /// </summary>
        bool LaunchUIForTest { get; }
    }
}
