using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.SqlClient;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.Domain
{
    /// <summary>
    /// Outils des bases de données des domaines.
    /// </summary>
    public static class DomainSqlHelper
    {
        /// <summary>
        /// Conformité de la version <paramref name="currentBaseVersion"/> de la base d'un domaine aux versions
        /// que l'application accepte (<see cref="ApplicationDescription.VersionBaseMin"/> à
        /// <see cref="ApplicationDescription.VersionBaseMax"/>) : <see cref="DatabaseStatus.NotCompliant3"/> pour une
        /// base plus récente, <see cref="DatabaseStatus.NotCompliant4"/> pour une base plus ancienne. Une borne
        /// absente ne limite pas.
        /// </summary>
        public static DatabaseStatus GetDomainStatus(ApplicationDescription applicationInfo, string currentBaseVersion)
        {
            if (applicationInfo == null)
            {
                throw new ArgumentNullException("applicationInfo");
            }

            Version baseVersion;
            if (!Version.TryParse(currentBaseVersion, out baseVersion))
            {
                throw new ArgumentException("Version de base invalide : " + currentBaseVersion, "currentBaseVersion");
            }

            baseVersion = VersionUtils.GetCompleteVersion(baseVersion);

            Version maxVersion;
            if (Version.TryParse(applicationInfo.VersionBaseMax, out maxVersion) && baseVersion > VersionUtils.GetCompleteVersion(maxVersion))
            {
                return DatabaseStatus.NotCompliant3;
            }

            Version minVersion;
            if (Version.TryParse(applicationInfo.VersionBaseMin, out minVersion) && baseVersion < VersionUtils.GetCompleteVersion(minVersion))
            {
                return DatabaseStatus.NotCompliant4;
            }

            return DatabaseStatus.Compliant;
        }

        /// <summary>
        /// Domaines d'application : sur chacune des instances SQL données qui héberge la base <paramref name="databaseName"/>
        /// (ex : "IS-CP"), le domaine <paramref name="domainId"/> de cette base. Une instance injoignable est ignorée.
        /// </summary>
        public static IEnumerable<DomainLocation> GetApplicationDomains(IEnumerable<string> dataSources, string databaseName, int domainId)
        {
            return LireDomaines(dataSources, databaseName, domainId);
        }

        /// <summary>
        /// Domaines d'application : sur chacune des instances SQL données qui héberge la base <paramref name="databaseName"/>,
        /// tous les domaines de cette base. Une instance injoignable est ignorée.
        /// </summary>
        public static IEnumerable<DomainLocation> GetApplicationDomains(IEnumerable<string> dataSources, string databaseName)
        {
            return LireDomaines(dataSources, databaseName, null);
        }

        /// <summary>
        /// Lit les domaines de la base <paramref name="databaseName"/> sur chaque instance (tous, ou le seul
        /// <paramref name="domainId"/>), avec le client fournisseur de leur licence.
        /// </summary>
        private static IEnumerable<DomainLocation> LireDomaines(IEnumerable<string> dataSources, string databaseName, int? domainId)
        {
            List<DomainLocation> domaines = new List<DomainLocation>();
            if (dataSources == null || string.IsNullOrEmpty(databaseName))
            {
                return domaines;
            }

            foreach (string dataSource in dataSources)
            {
                try
                {
                    using (ConnectBase connexion = new ConnectBase(dataSource, null, ConnectionType.PlateForme))
                    {
                        connexion.Open();
                        using (SqlCommand commande = connexion.CreateSqlCommand("SELECT DB_ID(@NomBase)"))
                        {
                            commande.Parameters.AddWithValue("@NomBase", databaseName);
                            object baseId = commande.ExecuteScalar();
                            if (baseId == null || baseId == DBNull.Value)
                            {
                                continue;
                            }
                        }

                        string requete = "SELECT d.Id, d.Nom, (SELECT TOP 1 l.ProviderClientId FROM " + NomSql(databaseName) + ".IP.Licence l WHERE l.DomainId = d.Id AND l.ApplicationName = @NomApplication AND l.ClientId = l.ProviderClientId) FROM " + NomSql(databaseName) + ".CFGIP.Domaine d WHERE @DomaineId IS NULL OR d.Id = @DomaineId ORDER BY d.Id";
                        using (SqlCommand commande = connexion.CreateSqlCommand(requete))
                        {
                            commande.Parameters.AddWithValue("@DomaineId", domainId.HasValue ? (object)domainId.Value : DBNull.Value);
                            commande.Parameters.AddWithValue("@NomApplication", databaseName);
                            using (SqlDataReader lecteur = commande.ExecuteReader())
                            {
                                while (lecteur.Read())
                                {
                                    domaines.Add(new DomainLocation
                                    {
                                        Id = lecteur.GetInt32(0),
                                        Name = lecteur.IsDBNull(1) ? null : lecteur.GetString(1),
                                        DataSource = dataSource,
                                        ProviderClientId = lecteur.IsDBNull(2) ? null : Convert.ToString(lecteur.GetValue(2), System.Globalization.CultureInfo.InvariantCulture),
                                        BaseExtendedProperties = new BaseExtendedProperties { DataBaseName = databaseName }
                                    });
                                }
                            }
                        }
                    }
                }
                catch (SqlException)
                {
                    // Instance injoignable ou base illisible : elle ne porte pas le domaine.
                }
            }

            return domaines;
        }

        /// <summary>
        /// Client fournisseur (ProviderClientId) de la licence de l'application <paramref name="applicationName"/> du domaine
        /// <paramref name="domainId"/>, lu dans la base courante ; null sans licence.
        /// </summary>
        public static string GetProviderClientIdForCurrentDomain(int domainId, string applicationName)
        {
            using (ConnectBase connexion = ConnectBase.Create())
            {
                return LireProviderClientId(connexion, domainId, applicationName);
            }
        }

        /// <summary>
        /// Client fournisseur (ProviderClientId) de la licence de l'application <paramref name="applicationName"/> du domaine
        /// donné, lu dans la base de ce domaine ; null sans licence.
        /// </summary>
        public static string GetProviderClientIdForCurrentDomain(DomainLocation domain, string applicationName)
        {
            if (domain == null)
            {
                throw new ArgumentNullException("domain");
            }

            using (ConnectBase connexion = new ConnectBase(domain.DataSource ?? ConnectBase.DefaultDataSource, domain.DataBaseName ?? applicationName, ConnectionType.PlateForme))
            {
                return LireProviderClientId(connexion, domain.Id, applicationName);
            }
        }

        /// <summary>
        /// Clients des licences de l'application <paramref name="applicationName"/> du domaine <paramref name="domainId"/>,
        /// lus dans la base courante.
        /// </summary>
        public static Collection<string> GetClientOfDomain(string applicationName, int domainId)
        {
            Collection<string> clients = new Collection<string>();
            using (ConnectBase connexion = ConnectBase.Create())
            {
                connexion.Open();
                using (SqlCommand commande = connexion.CreateSqlCommand("SELECT DISTINCT l.ClientId FROM IP.Licence l WHERE l.DomainId = @DomaineId AND l.ApplicationName = @NomApplication AND l.ClientId IS NOT NULL"))
                {
                    commande.Parameters.AddWithValue("@DomaineId", domainId);
                    commande.Parameters.AddWithValue("@NomApplication", applicationName ?? string.Empty);
                    using (SqlDataReader lecteur = commande.ExecuteReader())
                    {
                        while (lecteur.Read())
                        {
                            clients.Add(Convert.ToString(lecteur.GetValue(0), System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }
                }
            }

            return clients;
        }

        /// <summary>
        /// Lit le client fournisseur de la licence (ligne du fournisseur : ClientId = ProviderClientId).
        /// </summary>
        private static string LireProviderClientId(ConnectBase connexion, int domainId, string applicationName)
        {
            connexion.Open();
            using (SqlCommand commande = connexion.CreateSqlCommand("SELECT TOP 1 l.ProviderClientId FROM IP.Licence l WHERE l.DomainId = @DomaineId AND l.ApplicationName = @NomApplication AND l.ClientId = l.ProviderClientId"))
            {
                commande.Parameters.AddWithValue("@DomaineId", domainId);
                commande.Parameters.AddWithValue("@NomApplication", applicationName ?? string.Empty);
                object valeur = commande.ExecuteScalar();
                return valeur == null || valeur == DBNull.Value ? null : Convert.ToString(valeur, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Nom SQL délimité d'une base.
        /// </summary>
        private static string NomSql(string nom)
        {
            return "[" + nom.Replace("]", "]]") + "]";
        }
    }
}
