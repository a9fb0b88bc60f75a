using System;
using System.Runtime.Serialization;

namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Désignation d'un domaine (application, version, client, domaine et jeu de données) auprès des services
    /// de sauvegarde.
    /// </summary>
    [DataContract]
    public class DomainFilter
    {
        /// <summary>
        /// Désigne le domaine <paramref name="idDomain"/> du client pour l'application et la version données.
        /// </summary>
        public DomainFilter(RadicalApplication radicalApplication, Version versionApplication, string clientIdentity, int idDomain, string datasetLabel)
            : this(radicalApplication, versionApplication, clientIdentity, idDomain, datasetLabel, null)
        {
        }

        /// <summary>
        /// Désigne le domaine avec la version du serveur SQL de sa base.
        /// </summary>
        public DomainFilter(RadicalApplication radicalApplication, Version versionApplication, string clientIdentity, int idDomain, string datasetLabel, Version sqlServerVersion)
        {
            RadicalApplication = radicalApplication;
            VersionApplication = versionApplication;
            ClientIdentity = clientIdentity;
            IdDomain = idDomain;
            DatasetLabel = datasetLabel;
            SqlServerVersion = sqlServerVersion;
        }

        /// <summary>
        /// Désigne le domaine d'une sauvegarde.
        /// </summary>
        public DomainFilter(Lanlavik.Progiciel.Data.Backup.BackupDescription description)
            : this(description.RadicalApplication, description.BaseVersion, description.ClientIdentity, description.IdDomain, description.BaseLabel, description.VersionSqlServer)
        {
        }

        /// <summary>
        /// Application.
        /// </summary>
        [DataMember]
        public RadicalApplication RadicalApplication { get; private set; }

        /// <summary>
        /// Version de l'application.
        /// </summary>
        [DataMember]
        public Version VersionApplication { get; private set; }

        /// <summary>
        /// Identifiant du client.
        /// </summary>
        [DataMember]
        public string ClientIdentity { get; private set; }

        /// <summary>
        /// Identifiant du domaine (-1 : aucun).
        /// </summary>
        [DataMember]
        public int IdDomain { get; private set; }

        /// <summary>
        /// Jeu de données du domaine.
        /// </summary>
        [DataMember]
        public string DatasetLabel { get; private set; }

        /// <summary>
        /// Version du serveur SQL de la base du domaine.
        /// </summary>
        [DataMember]
        public Version SqlServerVersion { get; private set; }
    }
}
