using System.Runtime.Serialization;
using Lanlavik.Data;
using Lanlavik.Data.Process;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// État d'un fichier de sauvegarde à inscrire dans l'historique des sauvegardes.
    /// </summary>
    [DataContract]
    public class BackupStatusInfo
    {
        /// <summary>
        /// État <paramref name="state"/> du fichier, avec le résultat de l'opération qui l'a produit.
        /// </summary>
        public BackupStatusInfo(bool isLocalFile, WorkStateProcessus state, BusinessResult result)
        {
            IsLocalFile = isLocalFile;
            State = state;
            Result = result;
        }

        /// <summary>
        /// Le fichier est (ou était) dans l'emplacement local de travail.
        /// </summary>
        [DataMember]
        public bool IsLocalFile { get; private set; }

        /// <summary>
        /// État du fichier.
        /// </summary>
        [DataMember]
        public WorkStateProcessus State { get; private set; }

        /// <summary>
        /// Résultat de l'opération ; null s'il n'y en a pas.
        /// </summary>
        [DataMember]
        public BusinessResult Result { get; private set; }
    }
}
