using System;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Demande de changement d'un contexte local : Cancel à vrai refuse le changement.
    /// </summary>
    public class LocalUIContextChangingEventArgs : EventArgs
    {
        /// <summary>
        /// Vrai pour refuser le changement.
        /// </summary>
        public bool Cancel { get; set; }
    }
}
