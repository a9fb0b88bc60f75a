using System.Runtime.Serialization;
using Lanlavik.Progiciel.Data.Backup;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Arguments de la restauration d'une sauvegarde.
    /// </summary>
    [DataContract]
    public class RestoreArgs
    {
        /// <summary>
        /// Restauration dans le domaine courant, ou dans un nouveau domaine si <paramref name="restoreNewDomain"/>.
        /// </summary>
        public RestoreArgs(bool restoreNewDomain)
        {
            RestoreNewDomain = restoreNewDomain;
            ContextConnection = new ContextConnection();
        }

        /// <summary>
        /// La sauvegarde est restaurée dans un nouveau domaine.
        /// </summary>
        [DataMember]
        public bool RestoreNewDomain { get; set; }

        /// <summary>
        /// Fichier de la sauvegarde à restaurer.
        /// </summary>
        [DataMember]
        public PackageFileInfo BackupFileInfo { get; set; }

        /// <summary>
        /// Libellé du nouveau jeu de données.
        /// </summary>
        [DataMember]
        public string NewDataSetLabel { get; set; }

        /// <summary>
        /// Base de données restaurée.
        /// </summary>
        [DataMember]
        public ContextConnection ContextConnection { get; set; }
    }
}
