using System;
using System.ComponentModel;

namespace Lanlavik.ComponentModel
{
    /// <summary>
    /// Écran qui accueille un assistant et le prévient de sa fermeture.
    /// </summary>
    public interface IWizardControlHost
    {
        /// <summary>
        /// Fermeture demandée (annulable).
        /// </summary>
        event CancelEventHandler Closing;

        /// <summary>
        /// Écran fermé.
        /// </summary>
        event EventHandler Closed;
    }
}
