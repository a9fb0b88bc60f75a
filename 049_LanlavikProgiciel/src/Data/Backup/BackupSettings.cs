using System.Runtime.Serialization;
using Lanlavik.Progiciel.Data.Domain;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Réglages des sauvegardes d'un domaine.
    /// </summary>
    [DataContract]
    public class BackupSettings
    {
        /// <summary>
        /// Domaine réglé.
        /// </summary>
        [DataMember]
        public DomainFilter DomainFilter { get; set; }

        /// <summary>
        /// Actions de sauvegarde autorisées.
        /// </summary>
        [DataMember]
        public BackupAuthorizedActions AuthorizedActions { get; set; }

        /// <summary>
        /// La sauvegarde à la fermeture du domaine est active.
        /// </summary>
        [DataMember]
        public bool IsEndDomainBackupActive { get; set; }

        /// <summary>
        /// Nombre de sauvegardes de fermeture conservées avant que la plus ancienne soit supprimée.
        /// </summary>
        [DataMember]
        public int EndDomainTurnOver { get; set; }
    }
}
