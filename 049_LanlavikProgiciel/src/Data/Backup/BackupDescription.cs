using System;
using System.Runtime.Serialization;
using Lanlavik.Data.Package;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Data.ServiceModel;

namespace Lanlavik.Progiciel.Data.Backup
{
    /// <summary>
    /// Description de la racine d'une sauvegarde : le domaine sauvegardé, sa base, l'origine et le contenu de la sauvegarde.
    /// </summary>
    [DataContract]
    public class BackupDescription : ContainerRootDescription
    {
        /// <summary>
        /// Décrit la sauvegarde du domaine <paramref name="domainFilter"/>.
        /// </summary>
        public BackupDescription(DomainFilter domainFilter, BackupTriggerType triggerType, BackupContentType contentType)
        {
            Requires.NotNull(domainFilter, "domainFilter");
            RadicalApplication = domainFilter.RadicalApplication;
            BaseVersion = domainFilter.VersionApplication;
            ClientIdentity = domainFilter.ClientIdentity;
            IdDomain = domainFilter.IdDomain;
            BaseLabel = domainFilter.DatasetLabel;
            VersionSqlServer = domainFilter.SqlServerVersion;
            TriggerType = triggerType;
            ContentType = contentType;
            CreationDate = DateTime.Now;
        }

        /// <summary>
        /// Application sauvegardée.
        /// </summary>
        [DataMember]
        public RadicalApplication RadicalApplication { get; private set; }

        /// <summary>
        /// Version de la base sauvegardée.
        /// </summary>
        [DataMember]
        public Version BaseVersion { get; private set; }

        /// <summary>
        /// Identité du client.
        /// </summary>
        [DataMember]
        public string ClientIdentity { get; private set; }

        /// <summary>
        /// Domaine sauvegardé.
        /// </summary>
        [DataMember]
        public int IdDomain { get; private set; }

        /// <summary>
        /// Libellé du jeu de données sauvegardé.
        /// </summary>
        [DataMember]
        public string BaseLabel { get; private set; }

        /// <summary>
        /// Version du serveur SQL de la base sauvegardée.
        /// </summary>
        [DataMember]
        public Version VersionSqlServer { get; private set; }

        /// <summary>
        /// Origine de la sauvegarde.
        /// </summary>
        [DataMember]
        public BackupTriggerType TriggerType { get; set; }

        /// <summary>
        /// Contenu de la sauvegarde.
        /// </summary>
        [DataMember]
        public BackupContentType ContentType { get; private set; }

        /// <summary>
        /// Date de la sauvegarde.
        /// </summary>
        [DataMember]
        public DateTime CreationDate { get; private set; }

        /// <summary>
        /// Utilisateur qui a lancé la sauvegarde.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
    }
}
