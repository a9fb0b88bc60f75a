using Lanlavik.Windows.Host;

namespace Lanlavik.Progiciel.Windows.Host
{
    /// <summary>
    /// Fenêtre principale du progiciel, qui accueille le contrôle de l'application (<see cref="Controls.ApplicationControl"/>).
    /// </summary>
    public class ApplicationControlHost : ApplicationControlHostBase
    {
    }
}
