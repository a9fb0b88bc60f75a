/*
 * Represents an error raised during a backup or restore, holding an optional text about the
 * software behind it in addition to what the package exception base holds. The text survives
 * serialization because GetObjectData writes it under a fixed key and the protected constructor
 * reads it back.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Data.Package;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Erreur d'une sauvegarde ou d'une restauration.
    /// </summary>
    [Serializable]
    public class BackupException : PackageException
    {
        /// <summary>
        /// Key shared by GetObjectData and the deserialization constructor; both must use the same
        /// name or the value is lost.
        /// </summary>
        private const string SoftWareInformationKey = "SoftWareInformation";

        /// <summary>
        /// The cast selects the string overload of the base constructor.
        /// </summary>
        public BackupException()
            : base((string)null)
        {
        }

        public BackupException(string message)
            : base(message)
        {
        }

        public BackupException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected BackupException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads back the value written by GetObjectData.
            SoftWareInformation = info.GetString(SoftWareInformationKey);
        }

        /// <summary>
        /// Informations sur le logiciel à l'origine de l'erreur.
        /// </summary>
        public string SoftWareInformation { get; set; }

        /// <summary>
        /// Sérialise l'erreur avec les informations sur le logiciel.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base data goes first, then the software text.
            base.GetObjectData(info, context);
            info.AddValue(SoftWareInformationKey, SoftWareInformation);
        }
    }
}
