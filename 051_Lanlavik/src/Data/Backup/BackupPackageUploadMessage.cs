using System;
using System.IO;
using System.ServiceModel;

namespace Lanlavik.Data.Backup
{
    /// <summary>
    /// Paquet envoyé au serveur pour le traitement de restauration qui l'attend.
    /// </summary>
    [MessageContract]
    public class BackupPackageUploadMessage
    {
        /// <summary>
        /// Traitement de restauration.
        /// </summary>
        [MessageHeader]
        public Guid IdProcess { get; set; }

        /// <summary>
        /// Contenu du paquet.
        /// </summary>
        [MessageBodyMember]
        public Stream Content { get; set; }
    }
}
