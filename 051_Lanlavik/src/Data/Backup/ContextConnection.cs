using System.Runtime.Serialization;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Base de données visée par une restauration : son instance SQL Server et son nom.
    /// </summary>
    [DataContract]
    public class ContextConnection
    {
        /// <summary>
        /// Instance SQL Server ; vide pour celle du domaine courant.
        /// </summary>
        [DataMember]
        public string DataSource { get; set; }

        /// <summary>
        /// Nom de la base.
        /// </summary>
        [DataMember]
        public string BaseName { get; set; }
    }
}
