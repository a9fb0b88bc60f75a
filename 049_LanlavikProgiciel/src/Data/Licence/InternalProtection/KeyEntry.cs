using System;

namespace Lanlavik.Progiciel.Data.Licence.InternalProtection
{
    /// <summary>
    /// Clé de chiffrement ou de signature d'une licence interne, lue au moment de son emploi.
    /// </summary>
    public class KeyEntry
    {
        /// <summary>
        /// Lecture de la clé.
        /// </summary>
        public Func<byte[]> GetKey { get; set; }
    }
}
