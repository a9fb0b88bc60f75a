using System;
using System.Runtime.Serialization;
using Lanlavik.Data.Backup;
using Lanlavik.Progiciel.Configuration;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Emplacement où se rangent et se recherchent les sauvegardes.
    /// </summary>
    [DataContract]
    public class BackupLocation
    {
        /// <summary>
        /// Emplacement <paramref name="id"/> de la sorte <paramref name="locationKind"/>.
        /// </summary>
        public BackupLocation(Guid id, BackupLocationKind locationKind, BackupLocationDescriptionPath description)
        {
            Id = id;
            LocationKind = locationKind;
            Description = description;
            WebLocationType = WebLocationType.Undefined;
        }

        /// <summary>
        /// Identifiant de l'emplacement.
        /// </summary>
        [DataMember]
        public Guid Id { get; private set; }

        /// <summary>
        /// Sorte d'emplacement (local, serveur, FTP, web...).
        /// </summary>
        [DataMember]
        public BackupLocationKind LocationKind { get; private set; }

        /// <summary>
        /// Libellé, machine et chemin de l'emplacement.
        /// </summary>
        [DataMember]
        public BackupLocationDescriptionPath Description { get; private set; }

        /// <summary>
        /// Type d'emplacement web, pour un emplacement <see cref="BackupLocationKind.WebLocation"/>.
        /// </summary>
        [DataMember]
        public WebLocationType WebLocationType { get; set; }
    }
}
