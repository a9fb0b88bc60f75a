using System;

namespace Lanlavik.Data
{
    /// <summary>
    /// Instance SQL Server.
    /// </summary>
    [Serializable]
    public class SqlServerInstance
    {
        /// <summary>
        /// Nom de l'instance (serveur\instance).
        /// </summary>
        public string Name { get; set; }

        public Version Version { get; set; }
    }
}
