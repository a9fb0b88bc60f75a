using System.Runtime.Serialization;
using Lanlavik.Progiciel.Data.Backup;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Arguments de la génération d'une sauvegarde.
    /// </summary>
    [DataContract]
    public class GenerateArgs
    {
        /// <summary>
        /// Description de la sauvegarde à générer.
        /// </summary>
        [DataMember]
        public BackupDescription ContainerRootDescription { get; set; }

        /// <summary>
        /// Emplacement où ranger la sauvegarde.
        /// </summary>
        [DataMember]
        public BackupLocation LocationToStoreBackup { get; set; }

        /// <summary>
        /// La sauvegarde remplace la plus ancienne du domaine dans l'emplacement.
        /// </summary>
        [DataMember]
        public bool ReplaceOldBackup { get; set; }

        /// <summary>
        /// Le support de l'emplacement est vérifié avant l'écriture.
        /// </summary>
        [DataMember]
        public bool VerifyMedium { get; set; }

        /// <summary>
        /// Destination choisie par l'utilisateur.
        /// </summary>
        [DataMember]
        public BackupUserDestination UserDestination { get; set; }
    }
}
