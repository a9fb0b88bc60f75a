using System;

namespace Lanlavik.Windows.Data
{
    /// <summary>
    /// Libération d'un contexte local par l'un de ses utilisateurs.
    /// </summary>
    public class LocalUIContextDetachingEventArgs : EventArgs
    {
        public LocalUIContextDetachingEventArgs(object owner)
        {
            Owner = owner;
        }

        /// <summary>
        /// Utilisateur qui libère le contexte.
        /// </summary>
        public object Owner { get; private set; }
    }
}
